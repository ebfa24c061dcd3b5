using System;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace SuperMap.Data
{
    /// <summary> 
    /// <para>Setting properties for SymbolPipeNode. </para>
    /// </summary>
    public unsafe class SymbolPipeNodeSetting
    {
        /// <summary>
        /// <para>The name of symbol pipe node setting.</para>
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// <para>The type of symbol pipe node setting value.</para>
        /// </summary>
        public Type Type
        {
            get
            {
                return m_ValueType;
            }
        }

        /// <summary>
        /// <para>The description of symbol pipe node setting.</para>
        /// </summary>
        public string Description
        {
            get
            {
                return m_Description;
            }
        }

        /// <summary>
        /// <para>The value of the symbol pipe node setting.</para>
        /// </summary>
        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Only CoverLength and SliceNum are written to the native pattern. Any other
                // setting changes only the cached managed value.
                bool isRefresh = false;
                if (string.Compare(m_Name, "CoverLength") == 0)
                {
                    // The value is unboxed directly, so it must be a boxed double for CoverLength
                    // and a boxed int for SliceNum. Any other boxed type throws
                    // InvalidCastException.
                    UGDataBase.PipeNodePattern_setCoverLength(m_pPipeNodePattern, (double)value);
                    isRefresh = true;
                }
                else if (string.Compare(m_Name, "SliceNum") == 0)
                {
                    UGDataBase.PipeNodePattern_setSliceNum(m_pPipeNodePattern, (int)value);
                    isRefresh = true;
                }
                // After a native change the library is refreshed so drawing picks up the new
                // parameter. The refresh is skipped when no library was supplied.
                if (m_symbolLibrary != null && isRefresh)
                {
                    UGDataBase.SymbolLibrary_refresh(m_symbolLibrary.ugcHandle, 1);
                }

                // The cached value is stored after the native write, so a failed cast leaves both
                // sides unchanged.
                m_Value = value;
            }
        }

        /// <summary>
        /// <para> The minimum value of the symbol pipe node setting. </para>
        /// </summary>
        public object MinValue
        {
            get
            {
                return m_minValue;
            }
        }


        /// <summary>
        /// <para> The maximum value of the symbol pipe node setting. </para>
        /// </summary>
        public object MaxValue
        {
            get
            {
                return m_maxValue;
            }
        }


        /// <summary>
        /// <para> The label of the symbol pipe node setting value. </para>
        /// </summary>
        public string Label
        {
            get
            {
                return m_Label;
            }
        }

        /// <summary>
        /// The setting keeps a raw pointer to the native pattern. It must not outlive the pipe-node
        /// symbol that owns that pattern.
        /// </summary>
        internal SymbolPipeNodeSetting(string Name,
                          Type Type,
                         string Description,
                          object Value, 
                          object minValue, 
                          object maxValue, 
                          SymbolLibrary symbolLibrary,
                          UGC.UGPipeNodePattern *pPipeNodePattern,
                          string label)
        {
            m_Name = Name;
            m_ValueType = Type;
            m_Description = Description;
            m_Value = Value;
            m_minValue = minValue;
            m_maxValue = maxValue;
            m_symbolLibrary = symbolLibrary;
            m_pPipeNodePattern = pPipeNodePattern;
            m_Label = label;
        }

        private string m_Name;
        private Type m_ValueType;
        private string m_Description;
        private object m_Value, m_minValue, m_maxValue;
        private string m_Label;
        private SymbolLibrary m_symbolLibrary;
        private UGC.UGPipeNodePattern *m_pPipeNodePattern;


    }

    /// <summary> 
    /// <para>Definition of the symbol class of a pipe node. </para>
    /// </summary>
    public unsafe partial class SymbolPipeNode : Symbol
    {

        #region Dispose


        /// <summary>
        /// There is nothing extra to clear beyond the base class handle.
        /// </summary>
        internal override void ClearHandle()
        {
            base.ClearHandle();
        }
        #endregion

        #region draw with bitmap
        /// <summary> 
        /// <para>Draw the symbol on the bitmap along the array of points with certain settings. </para>
        /// </summary>
        /// <param name="bitmap">The bitmap to be drawn. </param>
        /// <param name="points">An array of points. </param>
        /// <param name="style">The geometry style. </param>
        /// <returns>Return true if the draw operation is successful. </returns>
        public override bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style)
        {
            if (m_pUGSymbol == null)
            {
                throw new System.ObjectDisposedException("SymbolPipeNode", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The Graphics is disposed in finally, but the thumbnail bitmap is not disposed here.
            Graphics graphics = Graphics.FromImage(bitmap);
            Bitmap thumbnailBitmap = GetThumbnail();
            try
            {
                graphics.DrawImage(thumbnailBitmap, 0, 0, bitmap.Width, bitmap.Height); ;
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return true;
        }

        /// <summary> 
        /// <para>Draw the symbol on the graphics region along the array of points with certain settings. </para>
        /// </summary>
        /// <param name="graphics">The graphics region on which the symbol is to be drawn. </param>
        /// <param name="points">An array of points. </param>
        /// <param name="style">The geometry style. </param>
        /// <returns>Return true if the draw operation is successful. </returns>
        public override bool Draw(Graphics graphics, Point2Ds points, GeoStyle style)
        {
            if (m_pUGSymbol == null)
            {
                throw new System.ObjectDisposedException("SymbolPipeNode", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            Bitmap bitmap = GetThumbnail();
            // On a caller's Graphics the thumbnail is drawn at its own size at the origin, not
            // scaled to the target.
            graphics.DrawImage(bitmap, 0, 0, bitmap.Width,bitmap.Height);
            return true;
        }

        /// <summary> 
        /// <para>Draw the symbol on the bitmap in the given geometry with certain settings. </para>
        /// </summary>
        /// <param name="bitmap">The bitmap to be drawn. </param>
        /// <param name="geometry">The given geometry. </param>
        /// <returns>Return true if the draw operation is successful. </returns>
        public override bool Draw(Bitmap bitmap, Geometry geometry)
        {
            if (m_pUGSymbol == null)
            {
                throw new System.ObjectDisposedException("SymbolPipeNode", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            Graphics graphics = Graphics.FromImage(bitmap);
            Bitmap thumbnailBitmap = GetThumbnail();
            try
            {
                graphics.DrawImage(thumbnailBitmap, 0, 0, bitmap.Width, bitmap.Height); ;
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return true;
        }

        /// <summary> 
        /// <para>Draw the symbol on the graphics region in the given geometry with certain settings. </para>
        /// </summary>
        /// <returns>Return true if the draw operation is successful. </returns>
        /// <param name="graphics">The graphics region on which the symbol is to be drawn. </param>
        /// <param name="geometry">The given geometry. </param>
        public override bool Draw(Graphics graphics, Geometry geometry)
        {
            if (m_pUGSymbol == null)
            {
                throw new System.ObjectDisposedException("SymbolPipeNode", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            Bitmap bitmap = GetThumbnail();
            graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            return true;

        }
        #endregion


        /// <summary> 
        /// <para>Draw the symbol in UGGraphics(UGC) along the given array of points with certain settings. </para>
        /// </summary>
        /// <param name="pUGGraphics">The UGGraphics(UGC). </param>
        /// <param name="points">An array of points. </param>
        /// <param name="style">The geometry style. </param>
        /// <returns>Return true if the draw operation is successful. </returns>
        internal override unsafe bool Draw(UGC.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style)
        {
            // Native drawing is not supported for pipe nodes, so this overload always returns
            // false.
            return false;
        }

        #region Public Methods

        /// <summary> 
        /// <para> The type of the symbol. </para>
        /// </summary>
        public override SymbolType Type
        {
            get
            {
                return SymbolType.PipeNode;
            }
        }




		/// <summary> 
		/// <para>Get the array of properties of the pipe node symbol. </para>
		/// </summary>
		/// <returns>Array of setting object. </returns>
        public SymbolPipeNodeSetting[] GetSettings()
        {
            // The internal array itself is returned, so callers share it with this symbol.
            return m_ParameterArray;
        }

		#endregion

		#region 内部属性与方法

		private SymbolPipeNodeSetting[] m_ParameterArray;
        #endregion

        #region  Dispose

        private void CheckDispose()
        {
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            // CheckDispose releases the handle only when the symbol is marked disposable.
            // Otherwise it throws InvalidOperationException.
            CleanHandle();
        }
        /// <summary>
        /// <para>Release the resources occupied by the symbol pipe node</para>
        /// </summary>
        /// <param name="disposing"><para>Whether the release is caused by the user's direct call. <see langword="true" />Caused by the user's direct call, need to release the resources of the symbol pipe node and its internal managed resource < see langword = "false" />Caused by the system. Only release its internal managed resource that the symbol pipe node contains </para></param> 
        [HandleProcessCorruptedStateExceptions]        
        protected override void Dispose(bool disposing)
        {
            if (disposing)//手动调用Dispose方法
            {
                // The finally block makes sure base disposal still runs when this object may not
                // be disposed, even though the exception still propagates.
                try
                {
                    CheckDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path no disposability check is made, because an exception must
                // not escape the finalizer thread.
                try
                {
                    CleanHandle();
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
