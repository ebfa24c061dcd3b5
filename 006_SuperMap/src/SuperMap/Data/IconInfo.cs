using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	/// <summary>
	/// The icon description user32's CreateIconIndirect and GetIconInfo exchange.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct IconInfo
	{
		public bool fIcon;
		public int xHotspot;
		public int yHotspot;
		public IntPtr hbmMask;
		public IntPtr hbmColor;
	}
}
