/*
 * Window z-order positions, valued as the matching Win32 HWND constants.
 */
namespace SuperMap.UI
{
	internal enum ZOrderPos
	{ 
		HWND_TOP=0,
		HWND_BOTTOM=1,
		HWND_TOPMOST=-1,
		HWND_NOTOPMOST=-2,
	}
}
