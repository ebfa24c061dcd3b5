/*
 * 3D marker symbol that draws by handing each Bitmap or Graphics request to a marker symbol built
 * over the same native symbol and library. Drawing onto a native graphics pointer is not handed on
 * and returns false.
 */
namespace SuperMap.Data{
	public partial class SymbolMarker3D : Symbol{
		internal override void ClearHandle(){
			base.ClearHandle();
		}
		/// <summary>
		/// A new SymbolMarker is created on each call, over this symbol's native pointer and its
		/// current library, so each Draw uses the library in effect at that moment.
		/// </summary>
		internal unsafe SymbolMarker GetInternalSymbolMarker(){
			return SymbolMarker.CreateInteranlObjectForMarker3D((UGC.UGMarkerSymbol*)(this.m_pUGSymbol), this.m_symbolLibrary);
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]public override bool Draw(System.Drawing.Bitmap bitmap, Point2Ds points, GeoStyle style){
			return this.GetInternalSymbolMarker().Draw(bitmap, points, style);
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]public override bool Draw(System.Drawing.Graphics graphics, Point2Ds points, GeoStyle style){
			return this.GetInternalSymbolMarker().Draw(graphics, points, style);
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]public override bool Draw(System.Drawing.Bitmap bitmap, Geometry geometry){
			return this.GetInternalSymbolMarker().Draw(bitmap, geometry);
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]public override bool Draw(System.Drawing.Graphics graphics, Geometry geometry){
			return this.GetInternalSymbolMarker().Draw(graphics, geometry);
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]internal unsafe override bool Draw(UGC.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style){
			// This overload always returns false without drawing.
			return false;
		}
		public override SymbolType Type{
			get{
				return SymbolType.Marker3D;
			}
		}
		/// <summary>
		/// 释放非托管资源。
		/// </summary>
		private void DisposeManaged(){
			// Throws InvalidOperationException when the symbol is marked as not disposable;
			// otherwise only the library reference is dropped here.
			if( !this.m_isDisposable ){
				throw new System.InvalidOperationException(SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.CannotDispose));
			}
			this.m_symbolLibrary = null;
		}
		/// <summary>
		/// 释放非托管资源。
		/// </summary>
		private void DisposeUnmanaged(){
			this.m_symbolLibrary = null;
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing){
			if( disposing ){
				// base.Dispose runs in the finally block even when DisposeManaged throws.
				try{
					this.DisposeManaged();
				}
				finally {
					base.Dispose(true);
				}
			}
			else{
				try{
					this.DisposeUnmanaged();
				}
				finally {
					base.Dispose(false);
				}
			}
		}
	}
}
