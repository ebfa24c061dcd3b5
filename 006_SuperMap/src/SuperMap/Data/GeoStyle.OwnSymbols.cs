using System;

namespace SuperMap.Data
{
	public partial class GeoStyle
	{
		/// <summary>
		/// Every own-symbol accessor goes through this property, so a disposed style throws before
		/// any native call.
		/// </summary>
		private unsafe UGC.UGStyle* CheckedHandle
		{
			get
			{
				if (m_pUGStyle == null)
				{
					throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pUGStyle;
			}
		}

		// A symbol the style carries itself, rather than an ID in a library; a copy of it, or null.
		private unsafe Symbol GetOwnSymbol(string kind)
		{
			UGC.UGSymbol* pSymbol = UGC.UGStyle.GetOwnSymbol(CheckedHandle, kind);
			return pSymbol == null ? null : Symbol.CreateInstance(pSymbol, null, true);
		}

		private unsafe void SetOwnSymbol(string kind, Symbol symbol)
		{
			// A null symbol is passed as a null handle.
			UGC.UGStyle.SetOwnSymbol(CheckedHandle, kind, symbol == null ? null : symbol.ugcHandle);
		}

		/// <summary>风格自带的点符号；没有时为 null。</summary>
		public SymbolMarker GetSymbolMarker() { return GetOwnSymbol("Marker") as SymbolMarker; }
		/// <summary>
		/// The kind string in each setter must match the one in its getter, or a symbol that was
		/// set would not be found again.
		/// </summary>
		public void SetSymbolMarker(SymbolMarker symbol) { SetOwnSymbol("Marker", symbol); }
		/// <summary>风格自带的线型符号；没有时为 null。</summary>
		public SymbolLine GetSymbolLine() { return GetOwnSymbol("Line") as SymbolLine; }
		public void SetSymbolLine(SymbolLine symbol) { SetOwnSymbol("Line", symbol); }
		/// <summary>风格自带的填充符号；没有时为 null。</summary>
		public SymbolFill GetSymbolFill() { return GetOwnSymbol("Fill") as SymbolFill; }
		public void SetSymbolFill(SymbolFill symbol) { SetOwnSymbol("Fill", symbol); }
	}
}
