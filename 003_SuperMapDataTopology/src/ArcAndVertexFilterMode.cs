/*
 * Lists five filter modes, numbered one to five, for arc and vertex filtering.
 */
namespace SuperMap.Data.Topology
{
    public enum ArcAndVertexFilterMode
    {
        None = 1,
        Arc = 2,
        Vertex = 3,
        ArcAndVertex = 4,
        ArcOrVertex = 5,
    }
}
