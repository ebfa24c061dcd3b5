/*
 * Wraps a native marker-symbol stroke so its line, fill, gradient, text and texture settings can
 * be read and written from .NET. The wrapper holds a raw pointer to the native stroke, and each
 * property converts values through Module1 and Convertor and reads or writes straight through that
 * pointer, so stroke settings are not kept on the managed side. A stroke is built by allocating a
 * new native object (as a copy of another stroke, or a default one for a geometry), or by wrapping
 * an existing pointer with or without owning it. m_isDisposable records ownership and decides
 * whether disposal deletes the native object. A null pointer marks the instance as no longer
 * usable.
 */
using System.Text;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Drawing;


using UGC;


namespace SuperMap.Data
{
    /// <summary>
    /// SymbolMarkerStroke 类用于创建一个描边器。
    /// 描边器的基本功能是用于描绘矢量对象的边缘。通常用于构造复合标记符号的SymbolMarkerGraphic中。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 所谓复合标记，是指一个焦点由多种图元构成。复合标记可以被看成一个符号库，其内的每种图元称为一个图形(SymbolMarkerGraphic),具体含义如下：
    /// <list type="bullet">
    /// <item>符号库－－－－存储多种图元的集合。</item>
    /// <item>图元（图形）------构成标记的基本单元（也即图形单元SymbolMarkerGraphic），一个图元是由某一种描边器和若干部云笔刷共同作用的结果。</item>
    /// <item>描边器－－------控制图元的基本属性。</item>
    /// <item>笔刷------------笔刷用于向描边器提供绘制描边器覆盖区域的基本数据。</item>
    /// </list>
    /// </para>
    /// </remarks>
    /// <seealso cref="SymbolMarkerGraphic"/>
    public partial class SymbolMarkerStroke : IDisposable
    {
        /// <summary>
        /// Native stroke this wrapper reads and writes. Null means the wrapper was disposed or
        /// detached by ClearHandle; the property accessors test it first and throw
        /// ObjectDisposedException.
        /// </summary>
        private unsafe UGMarkerSymStroke* m_pUGMarkerSymStroke = null; //记录指针
        /// <summary>
        /// When set, its native UGMaterial is uninitialized and deleted by ClearHandle, Reset and
        /// DisposeUnmanaged, and the field is then reset to null.
        /// </summary>
        private Material m_material = null; // 缓存材质对象,用于获取材质的功能,材质也是相对描边器独立的,无需更改,不需要删除数据
        /// <summary>
        /// True when this wrapper owns the native stroke and must delete it. Both public
        /// constructors set it; the internal constructor sets it only when it clones.
        /// DisposeManaged refuses to run while it is false.
        /// </summary>
        private bool m_isDisposable;

		/// <summary>
		/// 使用指定描边器构造一个新的 SymboMarkerStroke 实例对象
		/// </summary>
		/// <param name="stroke">用于构造新的实例对象的描边器对象</param>
		/// <exception cref="ArgumentNullException">参数为 null，抛出ArgumentNullException异常。</exception>
		/// <exception cref="ObjectDisposedException">参数对象已经被释放,抛出ObjectDisposedException异常。</exception>
        public unsafe SymbolMarkerStroke(SymbolMarkerStroke stroke)
        {
			// The argument is checked for null before its handle is read, so a null stroke gives
			// ArgumentNullException rather than a NullReferenceException.
			if (stroke == null)
			{
				throw new ArgumentNullException("stroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
			}

            // A source whose native pointer is null has been disposed or detached, so there is
            // nothing to copy from.
            UGMarkerSymStroke* pStroke = stroke.m_pUGMarkerSymStroke;
            if (pStroke == null)
            {
                throw new ObjectDisposedException("stroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }

            // Allocates raw native memory for the new stroke; the native initializer below builds
            // it in place as a copy of the source.
            UGMarkerSymStroke* pNew = (UGMarkerSymStroke*)Module1.@new(320ul);
            bool initialized = false;
            // If the initializer throws, initialized stays false and the finally block deletes the
            // allocation so it does not leak; the exception still propagates and no field is
            // assigned.
            try
            {
                if (pNew != null)
                {
                    // The initializer's return value replaces pNew, so the pointer stored below is
                    // whatever the initializer returns.
                    pNew = Module1.ugcMarkerSymStrokeInitialize(pNew, pStroke);
                }
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    Module1.delete(pNew);
                }
            }
            // The new wrapper holds its own native object, distinct from the source's pointer, and
            // owns it.
            m_pUGMarkerSymStroke = pNew;

            m_isDisposable = true;
            m_material = null;
        }

		/// <summary>
		/// 使用指定的矢量对象构造一个新的 SymboMarkerStroke 实例对象
		/// </summary>
		/// <param name="data">矢量对象对象，用于设置描边器。
		/// 该矢量对象可支持二维点、线和面对象的几何对象。
		/// 这些矢量对象将作为描边器实现的依据，
		/// 描边器的绘制实际上是将给定的矢量对象按照一定
		/// 的方式呈现出来。
		/// </param>
        /// <exception cref="ArgumentNullException">参数为 null，抛出ArgumentNullException异常。</exception>
        /// <exception cref="ObjectDisposedException">参数对象已经被释放,抛出ObjectDisposedException异常。</exception>
        public unsafe SymbolMarkerStroke(Geometry data)
        {
            
			// Null or disposed geometry is rejected before any native memory is allocated, so a
			// bad argument leaves nothing to clean up.
			if (data == null)
			{
				throw new ArgumentNullException("data", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
			}
			if (data.ugcHandle == null)
			{
				throw new ObjectDisposedException("data", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}

			// Same allocate-then-initialize pattern as the copy constructor, but the initializer
			// takes no source and produces a default native stroke.
			UGMarkerSymStroke* pNew = (UGMarkerSymStroke*)Module1.@new(320ul);
			bool initialized = false;
			try
			{
				if (pNew != null)
				{
					pNew = Module1.ugcMarkerSymStrokeInitialize(pNew);
				}
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					Module1.delete(pNew);
				}
			}
			m_pUGMarkerSymStroke = pNew;

            // SetData has to run after the pointer is stored, because it first checks
            // m_pUGMarkerSymStroke and would throw ObjectDisposedException on a null handle.
            SetData(data);
            m_isDisposable = true;
            m_material = null;            
        }

		/// <summary>
		/// Wraps a native stroke obtained elsewhere. With cloneable true, the wrapper makes and
		/// owns a copy. With false, it shares the given pointer and never deletes it, leaving its
		/// lifetime to whoever supplied it.
		/// </summary>
		internal unsafe SymbolMarkerStroke(UGMarkerSymStroke* pUGMarkerSymStroke, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
            // 克隆对象,这样析构调用背对象的析构时,不用担心原对象也被释放后析构两次的情况
			if (cloneable)
			{
				UGMarkerSymStroke* pNew = (UGMarkerSymStroke*)Module1.@new(320ul);
				bool initialized = false;
				try
				{
					if (pNew != null)
					{
						pNew = Module1.ugcMarkerSymStrokeInitialize(pNew);
					}
					initialized = true;
				}
				finally
				{
					if (!initialized)
					{
						Module1.delete(pNew);
					}
				}
				m_pUGMarkerSymStroke = pNew;
                // The copy overwrites the freshly initialized default stroke with the source's
                // contents, so the source pointer must be live at this point.
                Module1.ugcMarkerSymStrokeCopy(m_pUGMarkerSymStroke, pUGMarkerSymStroke);
			}
			else
			{
				m_pUGMarkerSymStroke = pUGMarkerSymStroke;
			}
			// Ownership follows cloneable: disposal deletes the native object only when it was
			// cloned here.
			m_isDisposable = cloneable;
		}

		/// <summary>
		/// Gives other wrappers in the assembly the raw pointer, which may be null. Unlike the
		/// properties below, it does not throw when the stroke is disposed.
		/// </summary>
		internal unsafe UGMarkerSymStroke* ugcHandle
		{
			get
			{
				return m_pUGMarkerSymStroke;
			}
		}

		/// <summary>
		/// Detaches the wrapper from its native stroke without deleting it. Afterward the checked
		/// properties throw ObjectDisposedException, and DisposeUnmanaged finds a null pointer and
		/// deletes nothing.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pUGMarkerSymStroke = null;

            // Any cached material is still released here: its native object is uninitialized and
            // deleted, its wrapper's ClearHandle is called, and the cache is dropped.
            if (m_material!= null)
            {
				if(m_material.ugcHandle != null)
				{
					UGMaterial* ugcMaterial = m_material.ugcHandle;
					if (ugcMaterial != null)
					{
						Module1.ugcMaterialUninitialize(ugcMaterial);
						Module1.delete(ugcMaterial);
					}
					m_material.ClearHandle();
				}
                m_material = null;
            }
		}

		/// <summary>
		/// Overwrites this stroke's native settings with those of stroke, after releasing the
		/// cached material. Neither this pointer nor the argument is checked, so both strokes must
		/// be live.
		/// </summary>
		internal unsafe void Reset(SymbolMarkerStroke stroke)
		{
			if (m_material != null)
			{
				if(m_material.ugcHandle != null)
				{
					UGMaterial * ugcMaterial = m_material.ugcHandle;
					if (ugcMaterial != null)
					{
						Module1.ugcMaterialUninitialize(ugcMaterial);
						Module1.delete(ugcMaterial);
					}
					m_material.ClearHandle();
				}
				m_material = null;
			}

			Module1.ugcMarkerSymStrokeCopy(this.m_pUGMarkerSymStroke, stroke.m_pUGMarkerSymStroke);
		}

		/// <summary>
		/// 获取和设置用于绘制文字标记的字体的名称。
		/// </summary>
        internal unsafe string FontName
        {
            get
            {

                if (m_pUGMarkerSymStroke == null)
                {
                    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                
				// The native string is turned into a .NET string through Convertor; the setter
				// passes the .NET string directly to the native setter.
				return Convertor.ToString(Module1.ugcMarkerSymStrokeGetFontName(m_pUGMarkerSymStroke));
            }
            set
            {

                if (m_pUGMarkerSymStroke == null)
                {
                    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                
				Module1.ugcMarkerSymStrokeSetFontName(m_pUGMarkerSymStroke, value);
            }
        }

		/// <summary>
		/// 用于绘制文字标记的字体颜色。
		/// </summary>
        internal unsafe System.Drawing.Color TextColor
        {
            get
            {
                if (m_pUGMarkerSymStroke == null)
                {
                    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }

				// Converts the native color into System.Drawing.Color; the setter uses the inverse
				// conversion, Convertor.ToUGColor.
				return Convertor.ToColor(Module1.ugcMarkerSymStrokeGetTextColor(m_pUGMarkerSymStroke));
            }
            set
            {
                if (m_pUGMarkerSymStroke == null)
                {
                    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }

                Module1.ugcMarkerSymStrokeSetTextColor(m_pUGMarkerSymStroke, Convertor.ToUGColor(value));
            }
        }

		/// <summary>
		/// 文字颜色是否固定，True表示在渲染时文字使用缺省的颜色，不会更改；False表示文字颜色会随着线风格变化而变化。
		/// </summary>
        internal unsafe bool IsTextColorFixed
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get
            {
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}
                // The native flag is a byte: any nonzero value reads as true, and the setter
                // writes 1 for true and 0 for false. The other Is...Fixed properties follow the
                // same rule.
                return Module1.ugcMarkerSymStrokeGetIsTextColorFixed(m_pUGMarkerSymStroke) != 0;
            }
            [param : MarshalAs(UnmanagedType.U1)]
            set
            {
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}	
                Module1.ugcMarkerSymStrokeSetIsTextColorFixed(m_pUGMarkerSymStroke, (byte)(value ? 1 : 0));
            }
        }
		/// <summary>
		/// 用于绘制的文字标记文本内容。
		/// </summary>
        internal unsafe string Text
        {
            get
            {
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}
			
				return Convertor.ToString(Module1.ugcMarkerSymStrokeGetText(m_pUGMarkerSymStroke));
            }
        }

		/// <summary>
		/// 背景填充颜色。
		/// </summary>
        internal unsafe System.Drawing.Color GradientBackColor
        {
            get
            {
                if (m_pUGMarkerSymStroke == null)
                {
                    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                return Convertor.ToColor(Module1.ugcMarkerSymStrokeGetGradientBackColor(m_pUGMarkerSymStroke));
            }
            set
            {
                if (m_pUGMarkerSymStroke == null)
                {
                    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
                }
                Module1.ugcMarkerSymStrokeSetGradientBackColor(m_pUGMarkerSymStroke, Convertor.ToUGColor(value));
            }
        }

		internal unsafe double GradientRadian
		{
			get
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetGradientRadian(m_pUGMarkerSymStroke); 
			}
			set
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetGradientRadian(m_pUGMarkerSymStroke, value);
			}
		}

		/// <summary>
		/// GradientHOffsetCenter and GradientVOffsetCenter pass their int values to and from the
		/// native stroke without conversion, as GradientRadian does with its double.
		/// </summary>
		internal unsafe int GradientHOffsetCenter
		{
			get
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetGradientHOffsetCenter(m_pUGMarkerSymStroke); 
			}
			set
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetGradientHOffsetCenter(m_pUGMarkerSymStroke, value);
			}
		}

		internal unsafe int GradientVOffsetCenter
		{
			get
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetGradientVOffsetCenter(m_pUGMarkerSymStroke); 
			}
			set
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetGradientVOffsetCenter(m_pUGMarkerSymStroke, value);
			}
		}

		/// <summary>
		/// 渐变填充模式。
		/// </summary>
		internal unsafe FillGradientMode GradientMode
		{
			get
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				// The native mode value is mapped to the managed FillGradientMode enum by
				// Module1.ToFillGradientMode.
				return Module1.ToFillGradientMode(Module1.ugcMarkerSymStrokeGetGradientMode(m_pUGMarkerSymStroke));
			}
			set
			{
				if(m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}
			
				// Sphere, SquareCross, RadialCross and Cone set the native symbol flag to 1, and
				// every other mode sets it to 0. The flag is written before the mode, so setting
				// Cone writes flag 1 and then the converted Cone value.
				if(value == FillGradientMode.Sphere ||
					value == FillGradientMode.SquareCross||
					value == FillGradientMode.RadialCross ||
					value == FillGradientMode.Cone)
				{
					Module1.ugcMarkerSymStrokeSetSymbolFlag(m_pUGMarkerSymStroke,1);
				}
				else
				{
					Module1.ugcMarkerSymStrokeSetSymbolFlag(m_pUGMarkerSymStroke,0);
				}
				Module1.ugcMarkerSymStrokeSetGradientMode(m_pUGMarkerSymStroke, Module1.ToUgFillGradientMode(value));
			}
		}

        /// <summary>
        /// Explicit-disposal path. A wrapper that does not own its native stroke (built by the
        /// internal constructor with cloneable false) cannot be disposed and throws
        /// InvalidOperationException. Otherwise it goes on to the shared native cleanup.
        /// </summary>
        private void DisposeManaged()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.CannotDispose));
            }
            DisposeUnmanaged();
        }
        
		/// <summary>
		/// Shared cleanup for both disposal paths. The native stroke is uninitialized and deleted
		/// only when owned, but the pointer is nulled either way. Later property access then throws
		/// ObjectDisposedException, and a second call deletes nothing.
		/// </summary>
		private unsafe void DisposeUnmanaged()
		{
			if (m_isDisposable)
			{
				UGMarkerSymStroke* pUGMarkerSymStroke = m_pUGMarkerSymStroke;
				if (pUGMarkerSymStroke != (void*)0)
				{
					Module1.ugcMarkerSymStrokeUninitialize(pUGMarkerSymStroke);
					Module1.delete(pUGMarkerSymStroke);
				}
			}

			m_pUGMarkerSymStroke = null;

			// The cached material is released whether or not the stroke is owned.
			if (m_material != null)
			{
				if(m_material.ugcHandle != null)
				{
					UGMaterial * ugcMaterial = m_material.ugcHandle;
					if (ugcMaterial != null)
					{
						Module1.ugcMaterialUninitialize(ugcMaterial);
						Module1.delete(ugcMaterial);
					}
					m_material.ClearHandle();
				}
				m_material = null;
			}
		}

		/// <summary>
		/// 描边器的类型（几何类型）》
		/// </summary>
		public unsafe StrokeType Type
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				// Type has no setter; the native stroke's type is mapped to StrokeType through
				// Module1.ToStrokeType.
				return Module1.ToStrokeType(Module1.ugcMarkerSymStrokeGetType(m_pUGMarkerSymStroke));
			}
		}

		/// <summary>
		/// 获取和设置画笔的风格。
		/// </summary>
		public unsafe PenType PenStyle
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				// Reading maps through Module1.ToPenType, while the setter writes through
				// Module1.ToMarkerPenStyle.
				return Module1.ToPenType(Module1.ugcMarkerSymStrokeGetLineType(m_pUGMarkerSymStroke));
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetLineType(m_pUGMarkerSymStroke, Module1.ToMarkerPenStyle(value));
			}
		}

		/// <summary>
		/// 描边器的笔刷风格。
		/// </summary>
		public unsafe BrushType BrushStyle
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ToBrushType(Module1.ugcMarkerSymStrokeGetFillType(m_pUGMarkerSymStroke));
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetFillType(m_pUGMarkerSymStroke, Module1.ToBrushStyle(value));
			}
		}

		/// <summary>
		/// 填充颜色。
		/// </summary>
		public unsafe System.Drawing.Color FillColor
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Convertor.ToColor(Module1.ugcMarkerSymStrokeGetFillColor(m_pUGMarkerSymStroke));
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetFillColor(m_pUGMarkerSymStroke, Convertor.ToUGColor(value));
			}
		}

		/// <summary>
		/// 获取和设置填充颜色是否固定不变。
		/// </summary>
		public unsafe bool IsFillColorFixed
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetIsFillColorFixed(m_pUGMarkerSymStroke) != 0;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetIsFillColorFixed(m_pUGMarkerSymStroke, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置线的颜色。
		/// </summary>
		public unsafe System.Drawing.Color LineColor
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Convertor.ToColor(Module1.ugcMarkerSymStrokeGetLineColor(m_pUGMarkerSymStroke));
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetLineColor(m_pUGMarkerSymStroke, Convertor.ToUGColor(value));
			}
		}

		/// <summary>
		/// 获取和设置线颜色是否固定不变。
		/// </summary>
		public unsafe bool IsLineColorFixed
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetIsLineColorFixed(m_pUGMarkerSymStroke) != 0;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetIsLineColorFixed(m_pUGMarkerSymStroke, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置线的宽度。
		/// </summary>
		public unsafe int LineWidth
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetLineWidth(m_pUGMarkerSymStroke);
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				// The width is narrowed to a byte, and in an unchecked context only the low 8 bits
				// survive, so 300 is stored as 44 and -1 as 255. The getter returns whatever int
				// the native side reports.
				Module1.ugcMarkerSymStrokeSetLineWidth(m_pUGMarkerSymStroke, (byte)value);
			}
		}

		/// <summary>
		/// 获取和设置透明度是否固定不变。
		/// </summary>
		public unsafe bool IsTransPercentFixed
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetIsTransPercentFixed(m_pUGMarkerSymStroke) != 0;
			}
			[param : MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetIsTransPercentFixed(m_pUGMarkerSymStroke, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置颜色的透明度。
		/// </summary>
		public unsafe int TransPercent
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				return Module1.ugcMarkerSymStrokeGetTransPercent(m_pUGMarkerSymStroke);
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetTransPercent(m_pUGMarkerSymStroke, value);
			}
		}

		/// <summary>
		/// 单位X，表示图像需要在x轴方向重复的次数。
		/// </summary>
		public unsafe double TilingU
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				// TilingU reads and writes the native texture width. The setter narrows the double
				// to float, so 0.1 is stored as the nearest float and reads back as
				// 0.10000000149011612.
				return Module1.ugcMarkerSymStrokeGetTextureWidth(m_pUGMarkerSymStroke);
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				Module1.ugcMarkerSymStrokeSetTextureWidth(m_pUGMarkerSymStroke, (float)value);
			}
		}

		/// <summary>
		/// 单位Y，表示图像需要在y轴方向重复的次数。
		/// </summary>
		public unsafe double TilingV
		{
			get
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

				// TilingV maps to the native texture height, with the same float narrowing in its
				// setter.
				return Module1.ugcMarkerSymStrokeGetTextureHeight(m_pUGMarkerSymStroke);
			}
			set
			{
				if (m_pUGMarkerSymStroke == null)
				{
					throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}

                Module1.ugcMarkerSymStrokeSetTextureHeight(m_pUGMarkerSymStroke, (float)value);
		
			}
		}
		/// <summary>
		/// 获取用于绘制标记的几何对象。
		/// </summary>
		/// <returns>构成描边器的几何体对象。</returns>
		/// <exception cref="ObjectDisposedException">描边器已经被释放。</exception>
        [Obsolete]
        public unsafe Geometry GetData()
        {
			if (m_pUGMarkerSymStroke == null)
			{
				throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			return null;
        }

		/// <summary>
		/// 设置用于绘制标记的几何对象。
		/// </summary>
		/// <param name="geometry">新的标记对象。</param>
		/// <returns>无</returns>
		/// <exception cref="ArgumentNullException">参数为 null，抛出ArgumentNullException异常。</exception>
		/// <exception cref="ObjectDisposedException">参数对象已经被释放,抛出ObjectDisposedException异常。</exception>
        [Obsolete]
        public unsafe void SetData(Geometry geometry)
        {

            // The stroke's own handle is checked before the argument, so a disposed stroke reports
            // ObjectDisposedException even when geometry is null.
            if (m_pUGMarkerSymStroke== null)
            {
			    throw new ObjectDisposedException("SymbolMarkerStroke", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}

			if (geometry == null)
			{
				throw new ArgumentNullException("geometry", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
			}
			if (geometry.ugcHandle == null)
			{
				throw new ObjectDisposedException("geometry", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing true is the Dispose() path and goes through DisposeManaged, which enforces
            // ownership; false skips that check and calls DisposeUnmanaged directly.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                DisposeUnmanaged();
            }
        }

		/// <summary>
		/// 释放对象占用的非托管资源和托管资源
		/// </summary>
        public void Dispose()
        {
            // Dispose(true) runs first, so if it throws for a non-owning wrapper,
            // GC.SuppressFinalize is not reached.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
