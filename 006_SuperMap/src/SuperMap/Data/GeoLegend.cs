/*
 * Wraps a native legend geometry. Alongside it, the class keeps managed wrappers for the title,
 * item and sub-item text styles and the background style, plus the map name and workspace the
 * legend belongs to. The native-pointer constructor creates those wrappers through
 * RefreshManagedMembers. Margins, column count, size and note corner are read and written directly
 * on the native object. Style setters copy the given style into the existing wrapper instead of
 * replacing it. Disposal clears the wrappers' handles before the base class disposes the geometry,
 * and every public property and Clone call CheckIsNotDisposed first.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// 专题图图例对象，该对象包含文字样式，背景样式。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 专题图图例对象，它用于表示专题图上比例尺几何对象在专题图中对应点的位置、以及图例附近的文
    /// 字样式。使用方式如下：
    /// </para>
    /// <para>
    /// （1）通过 Layer 类的 CreateLegend 方法创建 GeoLegend。如果原有的 GeoLegend 无法满足要
    /// 求，可以通过 Layer 类的 DestroyLegend 方法销毁原来的 GeoLegend。
    /// 注意：大多数公用属性由专题图类创建，只有少部分属性由图例类创建，但是他们使用之前还需要调用 
    /// Layer 类的 ApplySetting 方法进行设置之后才有效，例如图例的标题、标题框风格。
    /// </para>
    /// <para>
    /// （2）调用 GeoLegend 类自身的成员方法设置自身属性，例如设置图例的标题，设置图例的宽高，设置图
    /// 例的关系，等等。
    /// </para>
    /// <para>
    /// （3）调用 Layer 类的 ApplySetting 方法将设置的 GeoLegend 类内部的属性保存到专题图内部，使得它
    /// 显示在地图图像上。
    /// </para>
    /// <para>
    /// GeoLegend 类不能自动更新，如果更改设置之后，必须调用 Layer 类的 ApplySetting 方法后，图例的改变才
    /// 会反应到专题图上，用户才能看到图例风格的改变。
    /// </para>
    /// </remarks>
    [SerializableAttribute]
    public partial class GeoLegend : Geometry
    {
        /// <summary>
        /// Managed wrappers over the native legend's style objects. Their handles are cleared on
        /// ClearHandle and on disposal, and the setters reset them in place rather than reassigning
        /// the fields.
        /// </summary>
        private TextStyle m_titleStyle;
        private TextStyle m_itemTextStyle;
        private TextStyle m_subItemTextStyle;
        private GeoStyle m_backGroundStyle;
        /// <summary>
        /// Cleared together with the style wrappers during disposal, but not by ClearHandle.
        /// </summary>
        private GeoCompound m_innerGeometry;
        /// <summary>
        /// Never null after RefreshManagedMembers, which stores a null name as an empty string.
        /// </summary>
        private string m_mapName;
        /// <summary>
        /// RefreshManagedMembers overwrites it only with non-null values; SetWorkspace can set any
        /// value, and disposal sets it to null.
        /// </summary>
        private Workspace m_workspace;
        private string[] m_itemNames;
        /// <summary>
        /// False by default; the native-pointer constructor sets it to true.
        /// </summary>
        private bool isNeedReload = false;

        /// <summary>
        /// Each call replaces all four style fields with new wrappers built from the native
        /// legend's style objects. A null mapName is stored as an empty string. A null workspace
        /// leaves the current one in place, so the native-pointer constructor, which passes null,
        /// leaves m_workspace null.
        /// </summary>
        private unsafe void RefreshManagedMembers(UGC.UGGeoLegend* pUGGeoLegend, string mapName, Workspace workspace)
        {
            this.m_titleStyle = TextStyle.CreateUGCManagedInstance(UGC.UGGeoLegend.GetTitleTextStyle(pUGGeoLegend));
            this.m_itemTextStyle = TextStyle.CreateUGCManagedInstance(UGC.UGGeoLegend.GetTextStyle(pUGGeoLegend));
            this.m_subItemTextStyle = TextStyle.CreateUGCManagedInstance(UGC.UGGeoLegend.GetSubTextStyle(pUGGeoLegend));
            this.m_backGroundStyle = GeoStyle.CreateUGCManagedInstance(UGC.UGGeoLegend.GetBackGroundStyle(pUGGeoLegend));
            if (mapName == null)
            {
                mapName = string.Empty;
            }
            m_mapName = mapName;
            if (workspace != null)
            {
                m_workspace = workspace;
            }
        }

        /// <summary>
        /// 用指定的地图、数据源与标题文字创建一个新的图例对象。
        /// </summary>
        /// <param name="mapName">专题图图例对象所依赖的地图名。</param>
        /// <param name="workspace">专题图图例对象所依赖的工作空间。</param>
        /// <param name="title">专题图图例对象的标题文字内容。</param>
        /// <exception cref="System.ArgumentNullException">
        ///	参数 workspace 为 null (在 Visual Basic 中是 Nothing)。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 参数 workspace 的引擎状态不为 EngineState.Data。
        /// </exception>
        /// <overloads>
        /// <summary>
        /// 用指定的地图、数据源与标题文字创建一个新的图例对象。
        /// </summary>
        /// </overloads>
        public GeoLegend(string mapName, Workspace workspace, string title)
            : this(mapName, workspace)
        {
            // Title is assigned after the two-argument constructor has run. If that assignment
            // throws, the finally block disposes the legend instead of leaving a half-built
            // object.
            bool flag2 = false;
            try
            {
                this.Title = title;
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 根据所给的地理几何对象构建一个图例对象。
        /// </summary>
        /// <param name="pUGGeoLegend">要封装的图例地理对象。</param>
        /// <param name="cloneable">指定是否保留地理几何对象的保留性标识，它的默认值为 true。</param>
        internal unsafe GeoLegend(UGC.UGGeoLegend* pUGGeoLegend, bool cloneable)
        {
            bool flag2 = false;
            try
            {
                // Cloneable true gives this wrapper its own native copy. False adopts the given
                // pointer, so the style wrappers created next read from the caller's legend.
                if (cloneable)
                {
                    m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoLegend);
                }
                else
                {
                    m_pGeometry = (UGC.UGGeometry*)pUGGeoLegend;
                }
                // A bare native pointer carries no map name or workspace, so the name becomes
                // empty and the workspace stays null until SetWorkspace is called.
                this.RefreshManagedMembers((UGC.UGGeoLegend*)this.m_pGeometry, string.Empty, null);
                this.isNeedReload = true;
                flag2 = true;
            }
            finally
            {
                if (!flag2)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Detaches the four style wrappers and then the base handle. Unlike
        /// InternalHandleDisposing, it leaves m_innerGeometry and m_workspace as they are.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_titleStyle != null)
            {
                m_titleStyle.ClearHandle();
                m_titleStyle = null;
            }
            if (m_itemTextStyle != null)
            {
                m_itemTextStyle.ClearHandle();
                m_itemTextStyle = null;
            }
            if (m_subItemTextStyle != null)
            {
                m_subItemTextStyle.ClearHandle();
                m_subItemTextStyle = null;
            }
            if (m_backGroundStyle != null)
            {
                m_backGroundStyle.ClearHandle();
                m_backGroundStyle = null;
            }
            base.ClearHandle();
        }

        /// <summary>
        /// 设置图例所依赖的工作空间。
        /// </summary>
        /// <param name="workspace">
        /// 工作空间。
        /// </param>
        internal void SetWorkspace(Workspace workspace)
        {
            this.m_workspace = workspace;
        }

        /// <summary>
        /// Both disposal paths use this method. It clears the handle of each style wrapper and of
        /// the inner compound geometry, nulls those fields, and then drops the workspace reference.
        /// </summary>
        private unsafe void InternalHandleDisposing()
        {
            if (this.m_titleStyle != null)
            {
                this.m_titleStyle.ClearHandle();
                this.m_titleStyle = null;
            }
            if (this.m_itemTextStyle != null)
            {
                this.m_itemTextStyle.ClearHandle();
                this.m_itemTextStyle = null;
            }
            if (this.m_subItemTextStyle != null)
            {
                this.m_subItemTextStyle.ClearHandle();
                this.m_subItemTextStyle = null;
            }
            if (this.m_backGroundStyle != null)
            {
                this.m_backGroundStyle.ClearHandle();
                this.m_backGroundStyle = null;
            }
            if (this.m_innerGeometry != null)
            {
                this.m_innerGeometry.ClearHandle();
                this.m_innerGeometry = null;
            }
            this.m_workspace = null;
        }

        private void Dispose2()
        {
            // A non-disposable legend throws here. Dispose(true) still runs base.Dispose(true) in
            // its finally block before the exception propagates.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            InternalHandleDisposing();
        }

        /// <summary>
        /// 获取图例关联的地图名。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public string MapName
        {
            get
            {
                this.CheckIsNotDisposed();
                return this.m_mapName;
            }
        }

        /// <summary>
        /// 标题文字风格。
        /// </summary>
        /// <exception cref="System.ArgumentNullException">参数 value 为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">用于设置的参数 value 已经被释放。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe TextStyle TitleStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                return this.m_titleStyle;
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                // A style whose handle has already been cleared is rejected as disposed before
                // Reset reads from it.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The field is not reassigned. The existing wrapper is reset from value, so the
                // getter keeps returning the same instance, and value itself is not stored.
                this.m_titleStyle.Reset(value);
            }
        }

        /// <summary>
        /// 图例项文字风格。
        /// </summary>
        /// <exception cref="System.ArgumentNullException">参数 value 为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">用于设置的参数 value 已经被释放。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe TextStyle ItemTextStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                return this.m_itemTextStyle;
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same in-place reset as TitleStyle, applied to the item text wrapper.
                this.m_itemTextStyle.Reset(value);
            }
        }

        /// <summary>
        /// 子项文字风格。
        /// </summary>
        /// <exception cref="System.ArgumentNullException">参数 value 为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">用于设置的参数 value 已经被释放。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe TextStyle SubItemTextStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                return this.m_subItemTextStyle;
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same in-place reset, applied to the sub-item text wrapper.
                this.m_subItemTextStyle.Reset(value);
            }
        }

        /// <summary>
        /// 图例背景风格。
        /// </summary>
        /// <exception cref="System.ArgumentNullException">参数 value 为 null。</exception>
        /// <exception cref="System.ObjectDisposedException">用于设置的参数 value 已经被释放。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe GeoStyle BackGroundStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                return this.m_backGroundStyle;
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same in-place reset, applied to the background style wrapper.
                this.m_backGroundStyle.Reset(value);
            }
        }

        /// <summary>
        /// 图例的左边距。
        /// </summary>
        /// <exception cref="System.ArgumentException">设置的图例左边距的值小于 0。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe double LeftMargin
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeoLegend.GetLeftMargin((UGC.UGGeoLegend*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Zero is allowed and only negative values throw; the right, top and bottom
                // margins follow the same rule.
                if (value < 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGGeoLegend.SetLeftMargin((UGC.UGGeoLegend*)this.m_pGeometry, value);
            }
        }

        /// <summary>
        /// 图例的右边距。
        /// </summary>
        /// <exception cref="System.ArgumentException">设置的图例右边距的值小于 0。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe double RightMargin
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeoLegend.GetRightMargin((UGC.UGGeoLegend*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value < 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGGeoLegend.SetRightMargin((UGC.UGGeoLegend*)this.m_pGeometry, value);
            }
        }

        /// <summary>
        /// 图例的上边距。
        /// </summary>
        /// <exception cref="System.ArgumentException">设置的图例上边距的值小于 0。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe double TopMargin
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeoLegend.GetTopMargin((UGC.UGGeoLegend*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value < 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGGeoLegend.SetTopMargin((UGC.UGGeoLegend*)this.m_pGeometry, value);
            }
        }

        /// <summary>
        /// 图例的下边距。
        /// </summary>
        /// <exception cref="System.ArgumentException">设置的图例下边距的值小于 0。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe double BottomMargin
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeoLegend.GetBottomMargin((UGC.UGGeoLegend*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                if (value < 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGGeoLegend.SetBottomMargin((UGC.UGGeoLegend*)this.m_pGeometry, value);
            }
        }

        /// <summary>
        /// 图例的列数。
        /// </summary>
        /// <exception cref="System.ArgumentException">设置的列数小于 1。</exception>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe int ColumnCount
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeoLegend.GetColumnCount((UGC.UGGeoLegend*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // At least one column is required; 0 and negative values throw.
                if (value < 1)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanOne), "value");
                }
                UGC.UGGeoLegend.SetColumnCount((UGC.UGGeoLegend*)this.m_pGeometry, value);
            }
        }

        /// <summary>
        /// 图例所依赖的工作空间。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public Workspace Workspace
        {
            get
            {
                this.CheckIsNotDisposed();
                return this.m_workspace;
            }
        }

        /// <summary>
        /// 图例框的宽度。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe double Width
        {
            get
            {
                this.CheckIsNotDisposed();
                // Width and height are read and written by treating the native legend as a
                // rectangle geometry, through UGGeoRect.
                return UGC.UGGeoRect.GetWidth((UGC.UGGeoRect*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Sets the width natively, then reads Center and passes that center, the new width
                // and the existing height to ResetBounds.
                UGC.UGGeoRect.SetWidth((UGC.UGGeoRect*)this.m_pGeometry, value);
                Point2D center = this.Center;
                this.CheckIsNotDisposed();
                this.ResetBounds(center, value, UGC.UGGeoRect.GetHeight((UGC.UGGeoRect*)this.m_pGeometry));
            }
        }

        /// <summary>
        /// 图例框的高度。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe double Height
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeoRect.GetHeight((UGC.UGGeoRect*)this.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Mirrors Width: the new height and the existing width go to ResetBounds together
                // with the center read after the native height change.
                UGC.UGGeoRect.SetHeight((UGC.UGGeoRect*)this.m_pGeometry, value);
                Point2D center = this.Center;
                this.CheckIsNotDisposed();
                this.ResetBounds(center, UGC.UGGeoRect.GetWidth((UGC.UGGeoRect*)this.m_pGeometry), value);
            }
        }

        /// <summary>
        /// 图例左上角向量是否指向左侧
        /// </summary>
        public unsafe bool IsNoteLeft
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                // A native corner value of 0 reads as true; any other value reads as false.
                return (UGC.UGGeoLegend.GetNoteVectorCorner((UGC.UGGeoLegend*)this.m_pGeometry) == 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.CheckIsNotDisposed();
                // Writes 0 for true and 1 for false, so this setter only ever stores these two
                // corner values.
                if (value)
                {
                    UGC.UGGeoLegend.SetNoteVectorCorner((UGC.UGGeoLegend*)this.m_pGeometry, 0);
                }
                else
                {
                    UGC.UGGeoLegend.SetNoteVectorCorner((UGC.UGGeoLegend*)this.m_pGeometry, 1);
                }
            }
        }

        /// <summary>
        /// 获取图例对象的拷贝。
        /// </summary>
        /// <returns>图例对象的副本。</returns>	
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public override Geometry Clone()
        {
            this.CheckIsNotDisposed();
            // The copy is built from this legend after the disposed check.
            return new GeoLegend(this);
        }

        /// <summary>
        /// 判断图例对象是否释放。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">图例在使用前已经被释放。</exception>
        public unsafe void CheckIsNotDisposed()
        {
            // A null native pointer is the only disposed signal checked here; the managed wrappers
            // are not inspected.
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoLegend", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        #region IDispose 成员
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal goes through Dispose2, which refuses non-disposable legends, while
            // finalization calls InternalHandleDisposing directly. In both cases base.Dispose runs
            // last, in a finally block, after the wrappers have been detached.
            if (disposing)
            {
                try
                {
                    Dispose2();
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
                    InternalHandleDisposing();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
