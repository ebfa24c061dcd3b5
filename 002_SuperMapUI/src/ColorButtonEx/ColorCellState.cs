/*
 * Three drawing states for a color cell, numbered zero to two.
 */
namespace SuperMap.UI.ColorButtonEx
{
	internal enum ColorCellState
	{
	Normal,			// 0
	Hot,			// 1
	Select,			// 2
	}
}
