/*
 * Wraps a native art-text geometry pointer held in the base class and exposes its drawing settings
 * as properties. Each property reads or writes the native object through Module1 on every access,
 * so no value is cached except the pattern style wrapper. Every property and Clone first call
 * CheckIsNotDisposed, which treats a null geometry pointer as disposed. The pattern style is built
 * once in the constructor from the native geometry and is cleared in ClearHandle before the base
 * handle. Dispose runs ReleaseResources before handing off to the base class.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class GeoArtText : Geometry
    {
        /// <summary>
        /// Managed wrapper over the style taken from the native art text. It is created once in the
        /// constructor and returned by every PatternStyle read, so callers all work on this same
        /// object.
        /// </summary>
        private GeoStyle m_patternStyle;

        /// <summary>
        /// When cloneable is true, the native geometry is passed through CloneGeometry and the
        /// result is stored, so this wrapper works on its own object. When it is false, the given
        /// pointer is stored as is and stays shared with whoever supplied it.
        /// </summary>
        internal unsafe GeoArtText(UGC.UGGeoArtText* pUGGeoArtText, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            // Set to true only after every step succeeds. If the clone or the pattern style
            // creation throws, the finally block disposes the base so a half-built wrapper does
            // not keep hold of the native geometry.
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = SuperMap.Data.Module1.CloneGeometry((UGC.UGGeometry*)pUGGeoArtText);
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*)pUGGeoArtText;
                }
                // Reads the pattern style from base.m_pGeometry rather than from pUGGeoArtText. In
                // the cloned case the style therefore comes from the copy, not from the source.
                this.m_patternStyle = GeoStyle.CreateUGCManagedInstance(SuperMap.Data.Module1.GetArtTextPatternStyle((UGC.UGGeoArtText*)base.m_pGeometry));
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The pattern style's handle is cleared and the field nulled before the base handle,
        /// because that style was obtained from the geometry the base is about to clear.
        /// </summary>
        internal override void ClearHandle()
        {
            GeoStyle m_patternStyle = this.m_patternStyle;
            if (m_patternStyle != null)
            {
                m_patternStyle.ClearHandle();
                this.m_patternStyle = null;
            }
            base.ClearHandle();
        }

        private void DisposeManagedResources()
        {
            this.ReleaseResources();
        }

        public unsafe double Angle
        {
            get
            {
                this.CheckIsNotDisposed();
                return SuperMap.Data.Module1.GetArtTextAngle((UGC.UGGeoArtText*)base.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextAngle((UGC.UGGeoArtText*)base.m_pGeometry, value);
            }
        }

        public unsafe GeoArtTextFillType FillType
        {
            get
            {
                this.CheckIsNotDisposed();
                // The native value comes back as an int, is cast to the native fill enum and then
                // mapped to the public enum. The setter runs the same mapping in reverse and casts
                // back to int.
                return SuperMap.Data.Module1.ToGeoArtTextFillType((UGC.UGGeoArtText.FillType)SuperMap.Data.Module1.GetArtTextFillType((UGC.UGGeoArtText*)base.m_pGeometry));
            }
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextFillType((UGC.UGGeoArtText*)base.m_pGeometry, (int)SuperMap.Data.Module1.ToUgFillType(value));
            }
        }

        public unsafe double FontHeight
        {
            get
            {
                this.CheckIsNotDisposed();
                return SuperMap.Data.Module1.GetArtTextFontHeight((UGC.UGGeoArtText*)base.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Height must be strictly positive: 0.0 or any negative value throws before
                // anything reaches the native object.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                SuperMap.Data.Module1.SetArtTextFontHeight((UGC.UGGeoArtText*)base.m_pGeometry, value);
            }
        }

        public unsafe double FontWidth
        {
            get
            {
                this.CheckIsNotDisposed();
                return SuperMap.Data.Module1.GetArtTextFontWidth((UGC.UGGeoArtText*)base.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Unlike FontHeight, a width of 0.0 is accepted; only negatives such as -1.0
                // throw.
                if (value < 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                SuperMap.Data.Module1.SetArtTextFontWidth((UGC.UGGeoArtText*)base.m_pGeometry, value);
            }
        }

        public unsafe bool Italic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                // The native flag is read as a number where any nonzero value means true. The
                // setter writes exactly 1 or 0. The other boolean properties below follow the same
                // pattern.
                return (SuperMap.Data.Module1.GetArtTextItalic((UGC.UGGeoArtText*)base.m_pGeometry) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextItalic((UGC.UGGeoArtText*)base.m_pGeometry, value ? ((byte) 1) : ((byte) 0));
            }
        }

        public unsafe bool IsHollow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                return (SuperMap.Data.Module1.GetArtTextIsHollow((UGC.UGGeoArtText*)base.m_pGeometry) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextIsHollow((UGC.UGGeoArtText*)base.m_pGeometry, value ? ((byte) 1) : ((byte) 0));
            }
        }

        public unsafe bool IsOverallScaling
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                return (SuperMap.Data.Module1.GetArtTextIsOverallScaling((UGC.UGGeoArtText*)base.m_pGeometry) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextIsOverallScaling((UGC.UGGeoArtText*)base.m_pGeometry, value ? ((byte) 1) : ((byte) 0));
            }
        }

        public unsafe bool IsShadow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                return (SuperMap.Data.Module1.GetArtTextIsShadow((UGC.UGGeoArtText*)base.m_pGeometry) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextIsShadow((UGC.UGGeoArtText*)base.m_pGeometry, value ? ((byte) 1) : ((byte) 0));
            }
        }

        public unsafe bool IsVertical
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.CheckIsNotDisposed();
                return (SuperMap.Data.Module1.GetArtTextIsVertical((UGC.UGGeoArtText*)base.m_pGeometry) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextIsVertical((UGC.UGGeoArtText*)base.m_pGeometry, value ? ((byte) 1) : ((byte) 0));
            }
        }

        public unsafe GeoArtTextPenStyle PenStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                // Same two-step mapping as FillType: the native int is cast to the native pen
                // enum, then converted to the public pen style. The setter converts and casts
                // back.
                return SuperMap.Data.Module1.ToGeoArtTextPenStyle((UGC.UGPen.PenStyle)SuperMap.Data.Module1.GetArtTextPenStyle((UGC.UGGeoArtText*)base.m_pGeometry));
            }
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextPenStyle((UGC.UGGeoArtText*)base.m_pGeometry, (int)SuperMap.Data.Module1.ToUgPenStyle(value));
            }
        }

        public unsafe double PenWidth
        {
            get
            {
                this.CheckIsNotDisposed();
                return SuperMap.Data.Module1.GetArtTextPenWidth((UGC.UGGeoArtText*)base.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // A pen width of zero passes; only negative widths throw.
                if (value < 0.0)
                {
                    throw new ArgumentException("GeoArtText", ResourceStrings.GetString(ResourceStrings.ArgumentInvalid));
                }
                SuperMap.Data.Module1.SetArtTextPenWidth((UGC.UGGeoArtText*)base.m_pGeometry, value);
            }
        }

        public unsafe System.Drawing.Color ShadowColor
        {
            get
            {
                this.CheckIsNotDisposed();
                // Convertor translates between the native color value and System.Drawing.Color on
                // every read and write. Nothing is kept on the managed side.
                return Convertor.ToColor(SuperMap.Data.Module1.GetArtTextShadowColor((UGC.UGGeoArtText*)base.m_pGeometry));
            }
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextShadowColor((UGC.UGGeoArtText*)base.m_pGeometry, Convertor.ToUGColor(value));
            }
        }

        public unsafe double ShadowOffsetX
        {
            get
            {
                this.CheckIsNotDisposed();
                return SuperMap.Data.Module1.GetArtTextShadowOffsetX((UGC.UGGeoArtText*)base.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Offsets are passed through without a range check, so negative values reach the
                // native object unchanged.
                SuperMap.Data.Module1.SetArtTextShadowOffsetX((UGC.UGGeoArtText*)base.m_pGeometry, value);
            }
        }

        public unsafe double ShadowOffsetY
        {
            get
            {
                this.CheckIsNotDisposed();
                return SuperMap.Data.Module1.GetArtTextShadowOffsetY((UGC.UGGeoArtText*)base.m_pGeometry);
            }
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextShadowOffsetY((UGC.UGGeoArtText*)base.m_pGeometry, value);
            }
        }

        public unsafe System.Drawing.Color PenColor
        {
            get
            {
                this.CheckIsNotDisposed();
                return Convertor.ToColor(SuperMap.Data.Module1.GetArtTextPenColor((UGC.UGGeoArtText*)base.m_pGeometry));
            }
            set
            {
                this.CheckIsNotDisposed();
                SuperMap.Data.Module1.SetArtTextPenColor((UGC.UGGeoArtText*)base.m_pGeometry, Convertor.ToUGColor(value));
            }
        }

        public GeoStyle PatternStyle
        {
            get
            {
                this.CheckIsNotDisposed();
                // Returns the wrapper built in the constructor, not a fresh read from the native
                // object.
                return this.m_patternStyle;
            }
        }

        public unsafe void CheckIsNotDisposed()
        {
            // A null base.m_pGeometry is the only disposed marker checked here.
            if (base.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoArtText", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        public override Geometry Clone()
        {
            this.CheckIsNotDisposed();
            // Delegates to the constructor that takes a GeoArtText instance. The disposed check
            // runs first, so a disposed source throws ObjectDisposedException instead of reaching
            // that constructor.
            return new GeoArtText(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release this class's resources first and then call the base Dispose in
            // a finally block, so the base still runs if ReleaseResources throws. The two branches
            // differ only in the flag passed on.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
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
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
