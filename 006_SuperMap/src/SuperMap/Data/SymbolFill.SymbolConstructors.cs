namespace SuperMap.Data
{
    public unsafe partial class SymbolFillBase
    {
        /// <summary>
        /// Frees the native fill layer when this object owns it, then forgets it.
        /// </summary>
        private void CleanHandle()
        {
            // The native layer is deleted only when this object owns it. The field is always
            // nulled, so a second call does nothing.
            if (m_isDisposable && m_pUGFillSymbolBase != null)
            {
                Module1.delete(m_pUGFillSymbolBase);
            }
            m_pUGFillSymbolBase = null;
        }
    }

    internal abstract unsafe partial class SymbolFill3DBase
    {
        /// <summary>
        /// Frees the native fill layer when this object owns it, then forgets it.
        /// </summary>
        protected void CleanHandle()
        {
            // The native layer is deleted only when this object owns it. The field is always
            // nulled, so a second call does nothing.
            if (m_isDisposable && m_pUGFillSymbolBase != null)
            {
                Module1.delete(m_pUGFillSymbolBase);
            }
            m_pUGFillSymbolBase = null;
        }
    }
}

namespace SuperMap.Data
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using UGC;

    public partial class SymbolFill
    {
        /// <summary>构造一个新的填充符号对象。</summary>
        public unsafe SymbolFill() : this(UGFillSymbol.New(), null, false)
        {
        }

        /// <summary>根据给定的填充符号对象复制一个新的填充符号对象。</summary>
        public unsafe SymbolFill(SymbolFill symbolFill) : this((UGFillSymbol*)HandleOf(symbolFill, "symbolFill"), null, true)
        {
        }

        internal unsafe SymbolFill(UGFillSymbol* pUGFillSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            Initialize((UGSymbol*)pUGFillSymbol, symbolLibrary, cloneable);
            // This runs after Initialize has been given the native symbol that the managed layer
            // list is built from.
            InitManagedField();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style)
        {
            return DrawOnBitmap(bitmap, points, style);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Graphics graphics, Point2Ds points, GeoStyle style)
        {
            return DrawOnGraphics(graphics, points, style);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override unsafe bool Draw(UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style)
        {
            return DrawNative(pUGGraphics, points, style);
        }
    }

    public unsafe partial class SymbolFillBase
    {
        internal SymbolFillBase(UGFillSymbolBase* pUGFillSymbolBase, bool cloneable)
        {
            // With cloneable true this object owns a private clone and frees it later. With false
            // it wraps the caller's pointer and never deletes it.
            m_pUGFillSymbolBase = cloneable ? UGFillSymbolBase.Clone(pUGFillSymbolBase) : pUGFillSymbolBase;
            m_isDisposable = cloneable;
        }

        internal void Reset(SymbolFillBase fillBase)
        {
            UGFillSymbolBase.CopyTo(m_pUGFillSymbolBase, fillBase.m_pUGFillSymbolBase);
        }

        /// <summary>填充基元的类型。</summary>
        public SymbolFillBaseType Type
        {
            get
            {
                if (m_pUGFillSymbolBase == null)
                {
                    throw new ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The engine's base-type number is cast straight to SymbolFillBaseType.
                return (SymbolFillBaseType)UGFillSymbolBase.GetBaseType(m_pUGFillSymbolBase);
            }
        }

        private static Bitmap ToBitmap(UGImageData* pImageData)
        {
            return Toolkit.UGImageDataToBitMap(pImageData);
        }

        private static UGImageData* ToUGImageData(Bitmap bitmap)
        {
            return Toolkit.BitMapToUGImageData(bitmap);
        }
    }

    internal abstract unsafe partial class SymbolFill3DBase
    {
        internal void Reset(SymbolFill3DBase fillBase)
        {
            UGFillSymbolBase.CopyTo(m_pUGFillSymbolBase, fillBase.m_pUGFillSymbolBase);
        }
    }

    internal unsafe partial class SymbolFill3DBaseMaterial
    {
        // One setting for each parameter of the material fill, as the engine lists them.
        private void InitiallizeParameters()
        {
            // The cast relies on this layer having been created by UGMaterialSymFill.New.
            UGMaterialSymFill* pMaterialFill = (UGMaterialSymFill*)m_pUGFillSymbolBase;
            int count = UGMaterialSymFill.GetParameterCount(pMaterialFill);
            // The array has one slot per engine parameter; a count of zero gives an empty array.
            m_SymbolFill3DParameterArray = new SymbolFill3DSetting[count];
            for (int i = 0; i < count; i++)
            {
                // Every setting is typed as string, whatever its value. Each setting keeps the
                // native fill pointer and the library.
                m_SymbolFill3DParameterArray[i] = new SymbolFill3DSetting(UGMaterialSymFill.GetParameterName(pMaterialFill, i), typeof(string),
                    UGMaterialSymFill.GetParameterDescription(pMaterialFill, i), UGMaterialSymFill.GetParameterValue(pMaterialFill, i),
                    UGMaterialSymFill.GetParameterMinValue(pMaterialFill, i), UGMaterialSymFill.GetParameterMaxValue(pMaterialFill, i),
                    m_symbolLibrary, pMaterialFill, UGMaterialSymFill.GetParameterLabel(pMaterialFill, i));
            }
        }
    }

    internal partial class SymbolFill3D
    {
        internal unsafe SymbolFill3D(UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            Initialize(pUGSymbol, symbolLibrary, cloneable);
            // This runs after Initialize has been given the native symbol that the managed layer
            // list is built from.
            InitManagedField();
        }

        /// <summary>
        /// Passing true makes this object own a clone of the source's native symbol.
        /// </summary>
        public unsafe SymbolFill3D(SymbolFill3D symbolFill3D) : this(symbolFill3D.ugcHandle, null, true)
        {
        }
    }

    public partial class SymbolMarker3D
    {
        internal unsafe SymbolMarker3D(UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            Initialize(pUGSymbol, symbolLibrary, cloneable);
        }

        /// <summary>构造一个新的三维点符号对象。</summary>
        public unsafe SymbolMarker3D() : this(UGMarkerSymbol.New3D(), null, false)
        {
        }

        /// <summary>根据给定的三维点符号复制一个新的三维点符号。</summary>
        public unsafe SymbolMarker3D(SymbolMarker3D symbolMarker3D) : this(symbolMarker3D.ugcHandle, null, true)
        {
        }

        /// <summary>用缩略图和三维模型构造三维点符号。</summary>
        public unsafe SymbolMarker3D(Bitmap thumbnail, GeoModel geoModel) : this(UGMarkerSymbol.New3D(), null, false)
        {
            SetThumbnail(thumbnail);
            SetGeoModel(geoModel);
        }

        /// <summary>符号的三维模型；没有时为 null。</summary>
        public unsafe GeoModel GetGeoModel()
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The `as` cast makes any geometry that is not a GeoModel come back as null.
            return Geometry.CreateObjectsManagedInstacne(UGMarkerSymbol.GetGeoModel((UGMarkerSymbol*)m_pUGSymbol)) as GeoModel;
        }

        public unsafe void SetGeoModel(GeoModel geoModel)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // HandleOf is given the parameter name "geoModel" for its own checks.
            UGMarkerSymbol.SetGeoModel((UGMarkerSymbol*)m_pUGSymbol, Geometry.HandleOf(geoModel, "geoModel"));
        }
    }

    public unsafe partial class SymbolPipeNode
    {
        internal SymbolPipeNode(UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            // This must come first, because the parameter list is read through m_pUGSymbol.
            Initialize(pUGSymbol, symbolLibrary, cloneable);
            // One setting for each parameter of the pipe-node pattern, as the engine lists them.
            UGPipeNodePattern* pPattern = (UGPipeNodePattern*)m_pUGSymbol;
            m_ParameterArray = new SymbolPipeNodeSetting[UGPipeNodePattern.GetParameterCount(pPattern)];
            for (int i = 0; i < m_ParameterArray.Length; i++)
            {
                object value = UGPipeNodePattern.GetParameterValue(pPattern, i);
                // Unlike the material and trail settings, the type here comes from the runtime
                // type of each value.
                m_ParameterArray[i] = new SymbolPipeNodeSetting(UGPipeNodePattern.GetParameterName(pPattern, i), value.GetType(),
                    UGPipeNodePattern.GetParameterDescription(pPattern, i), value, UGPipeNodePattern.GetParameterMinValue(pPattern, i),
                    UGPipeNodePattern.GetParameterMaxValue(pPattern, i), m_symbolLibrary, pPattern, UGPipeNodePattern.GetParameterLabel(pPattern, i));
            }
        }

        /// <summary>构造一个新的管点符号对象。</summary>
        public SymbolPipeNode() : this(UGMarkerSymbol.NewPipeNode(), null, false)
        {
        }

        /// <summary>根据给定的管点符号复制一个新的管点符号。</summary>
        public SymbolPipeNode(SymbolPipeNode symbolPipeNode) : this(symbolPipeNode.ugcHandle, null, true)
        {
        }
    }

    public partial class SymbolRibbonTrail
    {
        internal unsafe SymbolRibbonTrail(UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            Initialize(pUGSymbol, symbolLibrary, cloneable);
            // This runs after Initialize, because the parameters are read through m_pUGSymbol.
            InitiallizeParameters();
        }

        /// <summary>构造一个新的飞行轨迹线符号对象。</summary>
        public unsafe SymbolRibbonTrail() : this(UGLineSymbol.NewRibbonTrail(), null, false)
        {
        }

        // One setting for each parameter of the trail line, as the engine lists them.
        private unsafe void InitiallizeParameters()
        {
            UGRibbonTrailSymLine* pTrailLine = (UGRibbonTrailSymLine*)m_pUGSymbol;
            int count = UGRibbonTrailSymLine.GetParameterCount(pTrailLine);
            m_SymbolLine3DParameterArray = new SymbolLine3DSetting[count];
            for (int i = 0; i < count; i++)
            {
                m_SymbolLine3DParameterArray[i] = new SymbolLine3DSetting(UGRibbonTrailSymLine.GetParameterName(pTrailLine, i), typeof(string),
                    UGRibbonTrailSymLine.GetParameterDescription(pTrailLine, i), UGRibbonTrailSymLine.GetParameterValue(pTrailLine, i),
                    UGRibbonTrailSymLine.GetParameterMinValue(pTrailLine, i), UGRibbonTrailSymLine.GetParameterMaxValue(pTrailLine, i),
                    m_symbolLibrary, pTrailLine, UGRibbonTrailSymLine.GetParameterLabel(pTrailLine, i));
            }
        }

        /// <summary>根据给定的飞行轨迹线符号复制一个新的符号。</summary>
        public unsafe SymbolRibbonTrail(SymbolRibbonTrail symbolRibbonTrail) : this(symbolRibbonTrail.ugcHandle, null, true)
        {
        }

        private void DisposeManagedResource()
        {
            // Only managed references are dropped; the native symbol is not touched here.
            m_SymbolLine3DParameterArray = null;
            m_symbolLibrary = null;
        }
    }

    public partial class SymbolFillMarker
    {
        /// <summary>填充中各点符号的位置。</summary>
        public unsafe System.Drawing.Point[] MarkerPoints
        {
            get
            {
                if (m_pUGMarkerSymFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null from the engine becomes an empty array, so the getter never returns null.
                return UGMarkerSymFill.GetMarkerPoints(m_pUGMarkerSymFill) ?? new System.Drawing.Point[0];
            }
            set
            {
                if (m_pUGMarkerSymFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Assigning null stores an empty point list.
                UGMarkerSymFill.SetMarkerPoints(m_pUGMarkerSymFill, value ?? new System.Drawing.Point[0]);
            }
        }
    }

    public partial class SymbolMarkerStroke
    {
        /// <summary>笔画所用的材质；没有时为 null。</summary>
        public unsafe Material GetMaterial()
        {
            if (m_pUGMarkerSymStroke == null)
            {
                throw new ObjectDisposedException("SymbolMarkerStroke", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            UGMaterial* pMaterial = UGMarkerSymStroke.GetMaterial(m_pUGMarkerSymStroke);
            // A null engine pointer gives null; otherwise each call creates a new Material
            // wrapper.
            return pMaterial == null ? null : new Material(Material.CreateUGCManagedInstance(pMaterial));
        }

        public unsafe void SetMaterial(Material material)
        {
            if (m_pUGMarkerSymStroke == null)
            {
                throw new ObjectDisposedException("SymbolMarkerStroke", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Passing null passes a null material pointer to the engine.
            UGMarkerSymStroke.SetMaterial(m_pUGMarkerSymStroke, material == null ? null : material.ugcHandle);
        }
    }
}
