/*
 * Holds settings for a pipe theme layer, with an optional link to the Layer3D it belongs to.
 */
namespace SuperMap.Realspace
{
   using SuperMap.Data;

   /// <summary>
   /// 管线专题图层参数接口类。
   /// </summary>
   public partial class PipeLayerSettings
   {
      ModelSymbolMatchMode m_modelSymMatchMode;
      Layer3D m_layer3D;

      /// <summary>
      /// PipeLayerSettings 类/结构的构造函数。
      /// </summary>
      /// <param name="pipeLayerSettings">管线专题图层类。</param>
      public PipeLayerSettings(PipeLayerSettings pipeLayerSettings)
      {
         // Copies only the match mode, through the property; the layer link stays null.
         this.MatchSymMatchMode = pipeLayerSettings.MatchSymMatchMode;
      }

      /// <summary>
      /// PipeLayerSettings 类/结构的构造函数。
      /// </summary>
      public PipeLayerSettings()
      {
         m_modelSymMatchMode = ModelSymbolMatchMode.None;
         m_layer3D = null;
      }

      internal PipeLayerSettings(Layer3D layer3D)
      {
         // Sets only the layer link; the match mode field is not assigned here.
         m_layer3D = layer3D;
      }

      internal virtual void Reset(PipeLayerSettings pipeLayerSettings)
      {
         this.MatchSymMatchMode = pipeLayerSettings.MatchSymMatchMode;
      }

      internal virtual void ClearHandle()
      {
         // Drops only the layer link and keeps the match mode.
         m_layer3D = null;
      }
   }
}
