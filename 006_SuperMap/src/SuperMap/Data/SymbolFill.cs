/*
 * Wraps a native fill symbol made of stacked fill bases, and keeps a managed list of
 * SymbolFillBase wrappers whose positions match the native bases one for one. To draw a geometry,
 * the code turns it into region parts and fills each part with the geometry's own style, either on
 * a Graphics or on a Graphics made from a Bitmap. The reorder and remove methods change the native
 * order first and then repeat the same move on the managed list, so index i in the list keeps
 * naming native base i. Every public member checks m_pUGSymbol first and throws
 * ObjectDisposedException once it is null. ClearHandle or disposal empties the wrapper list and
 * cuts each wrapper off from native memory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>填充符号。</para>
    /// <para>
    /// SymbolFill提过对Fill符号对象的常规和高级操作包括：
    /// <list type="bullet">
    /// <item>
    /// <term>1、 符号填充</term>
    /// </item>
    /// <item>
    /// <term>2、 符号填充单一颜色符号获取或者设置，使用前需要判断是否是单一符号，使用IsSolidFill方法进行判断</term>
    /// </item>
    /// <item>
    /// <term>3、 符号填充风格基准填充的基本操作</term>
    /// </item>
    /// </list>
    /// </para> 
    /// </summary>
    public partial class SymbolFill:Symbol
    {
        /// <summary>
        /// Wrappers for the native fill bases, held in native order. The indexer, IndexOf and
        /// Remove read this list rather than the native symbol, so every change to the native order
        /// must be mirrored here. It is set to null by ClearHandle and by disposal.
        /// </summary>
        private List<SymbolFillBase> m_symbolFillBases;

        /// <summary>
        /// 对象初始化
        /// </summary>
        private unsafe void InitManagedField()
        {
            // Rebuilds the list from scratch, reading the native count once and wrapping each base
            // in order. For a native symbol with three bases, the list ends as wrappers of native
            // bases 0, 1 and 2.
            m_symbolFillBases = new List<SymbolFillBase>();
            int i;

            UGFillSymbol* pFillSymbol =(UGFillSymbol*)this.m_pUGSymbol;

            int length = UGC.UGFillSymbol.GetCount(pFillSymbol);
            for (i = 0; i < length; i++)
            {
                this.m_symbolFillBases.Add(new SymbolFillBase(UGC.UGFillSymbol.Get(pFillSymbol, i), false));
            }
        }

        /// <summary>
        /// 使用符号填充几何对象
        /// </summary>
        /// <param name="bitmap">用来显示符号的位图</param>
        /// <param name="geometry">用符号填充的几何对象</param>
        /// <returns>符号是否填充成功的标志，成功返回true，失败返回false。</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Draw(System.Drawing.Bitmap bitmap, Geometry geometry)
        {
            bool result = false;
            if (this.m_pUGSymbol == null)
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));

            // The Graphics is created over the bitmap for this call only, and the finally block
            // disposes it even when the inner Draw throws, so no GDI+ object outlives the call.
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            try
            {
                result = this.Draw(graphics, geometry);
            }
            finally { if (graphics != null) graphics.Dispose(); }

            return result;
        }

        /// <summary>
        /// 在指定的图形环境上使用符号填充几何对象
        /// </summary>
        /// <param name="graphics">用来显示符号的图形环境</param>
        /// <param name="geometry">用符号填充的几何对象</param>
        /// <returns>符号是否填充成功的标志，成功返回true，失败返回false。</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Draw(System.Drawing.Graphics graphics, Geometry geometry)
        {
            // Both the symbol and the geometry must still hold native handles. A geometry without
            // one is reported as ObjectDisposedException under the parameter name geometry.
            if (this.m_pUGSymbol == null)
            {
                throw new System.ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            if (geometry.ugcHandle == null)
            {
                throw new System.ObjectDisposedException("geometry", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            bool result;
            // Only regions and the closed shapes listed below can be filled; any other geometry
            // type returns false without drawing anything.
            switch (geometry.Type)
            {
                case GeometryType.GeoRegion:
                    GeoRegion region = geometry as GeoRegion;
                    int partCount = region.PartCount;
                    // Starts at true, so a region with zero parts reports success; each part then
                    // ANDs its own result in.
                    result = true;
                    for (int i = 0; i < partCount; i++)
                    {
                        // The part's Draw is evaluated before the &&, so a failing part does not
                        // stop later parts from being drawn. If parts return true, false and true,
                        // all three are drawn and the result is false.
                        result = (this.Draw(graphics, region[i], geometry.Style) && result);
                    }
                    break;
                case GeometryType.GeoRect:
                case GeometryType.GeoRoundRect:
                case GeometryType.GeoCircle:
                case GeometryType.GeoEllipse:
                case GeometryType.GeoPie:
                case GeometryType.GeoChord:
                    GeoRegion geoRegion;
                    // These shapes are first converted to a region, and only its first part is
                    // filled, using the original geometry's style.
                    geoRegion = geometry.ToRegion(36);
                    result = this.Draw(graphics, geoRegion[0], geometry.Style);
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 在指定的图形环境上使用位图对象显示填充图形。
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool Draw(System.Drawing.Bitmap bitmap, SymbolFill symbolFill, SymbolLibrary dependingLib, Point2Ds points, GeoStyle style)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
            }
            if (symbolFill.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("symbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            bool result;
            // Draws through a library other than the symbol's own. The library field is swapped to
            // dependingLib for the points-based Draw and put back in the finally block, so the
            // symbol's own Library is restored even when drawing throws.
            SymbolLibrary symbolLibrary = symbolFill.Library;
            result = false;
            try
            {
                symbolFill.m_symbolLibrary = dependingLib;
                result = symbolFill.Draw(bitmap, points, style);
            }
            finally
            {
                symbolFill.m_symbolLibrary = symbolLibrary;
            }
            return result;
        }

        internal override void ClearHandle()
        {
            // Each wrapper's handle is cleared before the list is dropped, so wrappers still held
            // by callers no longer refer to this symbol's native bases. The base class's
            // ClearHandle runs afterwards.
            if (m_symbolFillBases != null)
            {
                foreach (SymbolFillBase tmpSymbolFillBase in m_symbolFillBases)
                {
                    tmpSymbolFillBase.ClearHandle();
                }
                m_symbolFillBases.Clear();
                m_symbolFillBases = null;
            }
            base.ClearHandle();
        }

        /// <summary>
        /// 判断当前符号对象是否为单一填充
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe bool IsSolidFill()
        {
            UGSymbol* pUGSymbol = this.m_pUGSymbol;
            if (pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            // The native check returns a byte, and any nonzero value counts as a solid fill.
            byte returnValue = UGFillSymbol.IsSolid((UGFillSymbol*)pUGSymbol);
            return (returnValue != 0 ? true : false);
        }

        internal unsafe System.Drawing.Color GetSolidColor()
        {
            if (this.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            // Transparent is the result for a symbol that is not a solid fill. For a solid fill,
            // the color is the background color of native fill base 0, converted to a
            // System.Drawing.Color.
            System.Drawing.Color result = System.Drawing.Color.Transparent;
            if (this.IsSolidFill())
            {
                result = Convertor.ToColor(UGFillSymbolBase.GetBackColor(UGFillSymbol.Get((UGFillSymbol*)this.m_pUGSymbol, 0)));
            }
            return result;
        }

        internal unsafe void SetSolidColor(System.Drawing.Color color)
        {
            if (this.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            // For a fill that is not solid, the call does nothing and reports nothing. For a solid
            // fill, it writes the color as the background color of native fill base 0.
            if (this.IsSolidFill())
            {
                UGFillSymbolBase.SetBackColor(UGFillSymbol.Get((UGFillSymbol*)this.m_pUGSymbol, 0), Convertor.ToUGColor(color));
            }
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private void DisposeManaged()
        {
            // A symbol marked as not disposable throws InvalidOperationException on an explicit
            // Dispose; the Dispose override still calls the base Dispose in its finally block.
            if (!this.m_isDisposable)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeUnmanaged();
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private void DisposeUnmanaged()
        {
            // Clears the wrappers the same way ClearHandle does, then drops the library reference;
            // the native symbol memory is not touched here.
            if (m_symbolFillBases != null)
            {
                foreach (SymbolFillBase tmpSymbolFillBase in m_symbolFillBases)
                {
                    tmpSymbolFillBase.ClearHandle();
                }
                m_symbolFillBases.Clear();
                m_symbolFillBases = null;
            }

            this.m_symbolLibrary = null;
        }
        /// <summary>
        /// 指定索引处的填充基准。
        /// </summary>
        public unsafe SymbolFillBase this[int index]{
            get{
                // Reads the managed wrapper list, so an index outside 0 to Count-1 throws
                // ArgumentOutOfRangeException from List<T>. Each read at the same index returns
                // the same wrapper object.
                if (this.m_pUGSymbol == null)
                    throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                
                return m_symbolFillBases[index];
            }
            set{
                if (this.m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                // The existing wrapper at index receives value through Reset instead of being
                // replaced. The list therefore keeps the same wrapper object at that position, and
                // references obtained earlier from the getter are still the ones in the list.
                m_symbolFillBases[index].Reset(value);
            }
        }
        /// <summary>
        /// 获取填充符号的数目：，由填充基准组成。
        /// </summary>
        public unsafe int Count{
            get{
                UGSymbol* pUGSymbol = this.m_pUGSymbol;
                if (pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                // Count comes from the native symbol, not from the managed list, and the reorder
                // methods use it for their range checks.
                return UGC.UGFillSymbol.GetCount((UGFillSymbol*)pUGSymbol);
            }
        }
        /// <summary>
        /// 移除指定位置的填充基准。
        /// </summary>
        /// <param name="index">填充基准的位置。</param>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            if (this.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }

            // The wrapper is cut off from native memory and dropped from the list before the
            // native base is removed, which keeps list index i matched to native index i after the
            // removal. An index outside the list throws ArgumentOutOfRangeException before any
            // native call is made.
            m_symbolFillBases[index].ClearHandle();
            m_symbolFillBases.RemoveAt(index);
            byte returnValue = UGC.UGFillSymbol.Remove((UGFillSymbol*)this.m_pUGSymbol, index);
            return (returnValue != 0 ? true : false);
        }
        /// <summary>
        /// 返回fillBase在填充符号中的位置。
        /// </summary>
        /// <param name="fillBase">填充基准对象。</param>
        public unsafe int IndexOf(SymbolFillBase fillBase)
        {
            if (this.m_pUGSymbol == null)
            {
                throw new System.ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            // Searches the managed list, so the result matches a native index only while the list
            // mirrors the native order. A result of -1 means fillBase is not in this symbol's
            // list.
            return m_symbolFillBases.IndexOf(fillBase);
        }
        /// <summary>
        /// 将指定的填充基准上移一层。
        /// </summary>
        /// <param name="index">要上移的填充基准的索引。</param>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool BringForward(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            // Valid indexes are 0 to Count-1; anything else falls through to
            // ArgumentOutOfRangeException.
            if (index >= 0 && index < Count)
            {
                // Index 0 is already the top layer, so it returns true without a native call.
                bool result = index == 0;

                if (!result)
                {
                    // When the native move fails, the method returns false and leaves the managed
                    // list as it was.
                    if (UGC.UGFillSymbol.BringForward((UGFillSymbol*)m_pUGSymbol, index) == 0)  
                    {
                        return false;
                    }
                    result = true;
                    // Mirrors the native move. With wrappers [A, B, C] and index 2, C is removed
                    // and inserted at 1, giving [A, C, B].
                    SymbolFillBase tmpSymbolFillBase=m_symbolFillBases[index];
                    m_symbolFillBases.RemoveAt(index);
                    m_symbolFillBases.Insert(index-1,tmpSymbolFillBase);
                }
                return result;
            }
            throw new ArgumentOutOfRangeException("index", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentOutOfRange));
        }
        /// <summary>
        /// 将指定的填充基准下移一层。
        /// </summary>
        /// <param name="index">要下移的填充基准的索引。</param>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool SendBackward(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            if (index >= 0 && index < Count)
            {
                // The last index is already the bottom layer and returns true with no native call;
                // with Count 3, that is index 2.
                bool result = index == Count - 1;
                if (!result)
                {
                    if (UGC.UGFillSymbol.SendBackward((UGFillSymbol*)m_pUGSymbol, index) == 0) 
                    {
                        return false;
                    }
                    result = true;
                    // With [A, B, C] and index 0, A is removed and inserted at 1, giving [B, A,
                    // C].
                    SymbolFillBase tmpSymbolFillBase=m_symbolFillBases[index];
                    m_symbolFillBases.RemoveAt(index);
                    m_symbolFillBases.Insert(index + 1, tmpSymbolFillBase);
                }
                return result;
            }
            throw new ArgumentOutOfRangeException("index", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentOutOfRange));
        }
        /// <summary>
        /// 将指定位置的填充基准移至最上层。
        /// </summary>
        /// <param name="index">要上移的填充符号的索引。</param>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool BringToFront(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            if (index >= 0 && index < Count)
            {
                // Index 0 is already at the front, so it returns true with nothing moved.
                bool result = index == 0;

                if (!result)
                {
                    if (UGC.UGFillSymbol.BringToFront((UGFillSymbol*)this.m_pUGSymbol, index) == 0)
                    {
                        return false;
                    }
                    result = true;
                    // With [A, B, C] and index 2, the result is [C, A, B].
                    SymbolFillBase tmpSymbolFillBase = m_symbolFillBases[index];
                    m_symbolFillBases.RemoveAt(index);
                    m_symbolFillBases.Insert(0, tmpSymbolFillBase);
                }
                return result;
            }
            throw new ArgumentOutOfRangeException("index", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentOutOfRange));
        }
        /// <summary>
        /// 将指定位置的填充符号移至最下层。
        /// </summary>
        /// <param name="index">要下移的填充符号的索引。</param>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool SendToBack(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            if (index >= 0 && index < Count)
            {
                // The last index is already at the back and needs no move.
                bool result = index == Count - 1;
                if (!result)
                {
                    if (UGC.UGFillSymbol.SendToBack((UGFillSymbol*)m_pUGSymbol, index) == 0) 
                    {
                        return false;
                    }
                    result = true;
                    // The wrapper is appended after removal, so with [A, B, C] and index 0 the
                    // result is [B, C, A].
                    SymbolFillBase tmpSymbolFillBase = m_symbolFillBases[index];
                    m_symbolFillBases.RemoveAt(index);
                    m_symbolFillBases.Add(tmpSymbolFillBase);
                }
                return result;
            }
            throw new ArgumentOutOfRangeException("index", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentOutOfRange));
        }
        /// <summary>
        /// 获取符号的类型为SymbolType.Fill。
        /// </summary>
        public override SymbolType Type{
            get{
                return SymbolType.Fill;
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            // On an explicit Dispose, the managed cleanup may throw for a non-disposable symbol,
            // and the finally block still runs base.Dispose(true). On the finalizer path, only the
            // wrapper list and the library reference are cleared before base.Dispose(false).
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }
}
