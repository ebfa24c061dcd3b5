/*
 * Wraps a native text style object, held through a raw pointer, and exposes its font, colour,
 * alignment, rotation, outline and shadow settings as .NET properties. Every property and public
 * method first checks that the pointer is not null and throws ObjectDisposedException otherwise.
 * It then forwards to a PInvokeBindMethod getter or setter, converting colours, alignment enums
 * and booleans on the way. Two flags chosen by the constructors decide ownership: whether public
 * Dispose is allowed, and whether the non-disposing path frees the native object. An optional
 * linked GeoText keeps Rotation in step with the rotation of its parts, both when reading and when
 * writing.
 */
using System;
using SuperMap.Data;
using System.Text;


using System.Globalization;
using Drawing = System.Drawing;
namespace SuperMap.Data
{
    /// <summary>
    /// TextStyle 类用于表示文本的前景色（正文字的颜色），背景色，字形，字体等。
    /// </summary>
    public unsafe partial class TextStyle : IDisposable
    {
        /// <summary>
        /// Native style that this wrapper reads and writes. Null means the wrapper was disposed or
        /// cleared, and every property then throws ObjectDisposedException.
        /// </summary>
        private UGNamespace.UGTextStyle* m_pUGTextStyle;

        /// <summary>
        /// When false, public Dispose throws InvalidOperationException instead of freeing. It is
        /// true for the two public constructors; otherwise it comes from the private constructors'
        /// argument.
        /// </summary>
        private bool m_isDisposable;
        /// <summary>
        /// Together with m_isDisposable, decides whether DisposeProcessContinue frees the native
        /// object. A wrapper with both flags false only forgets its pointer on disposal and never
        /// releases the native style.
        /// </summary>
        private bool m_isFinalizable;
        /// <summary>
        /// Text geometry linked through SetGeoText. When set, Rotation reads from its first part
        /// and writes to all of its parts.
        /// </summary>
        private GeoText m_geoText;

        /// <summary>
        /// 用默认文本风格对象复制构造一个 TextStyle 对象。
        /// </summary>
        /// <param name="texStyle">默认文本风格对象。</param>
        /// <exception cref="System.ObjectDisposedException">源对象texStyle已经被释放。</exception>
        public TextStyle(TextStyle texStyle)
        {
            // The source must still hold a live native style, because Reset reads from it. A
            // disposed or cleared source gives ObjectDisposedException before anything is
            // allocated here.
            if (texStyle.m_pUGTextStyle == null)
            {
                throw new ObjectDisposedException("style", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }


            // Allocation takes two steps: new_TextStyle returns a raw native object, and
            // CXXTextStyle_shared_from_C turns it into the pointer kept in the field. If the
            // second step throws, the raw object is deleted before rethrowing, so nothing is left
            // allocated.
            UGNamespace.UGTextStyle* pUGStyle = null;
            {
                System.IntPtr p = UGNamespace.PInvokeBindMethod.new_TextStyle();
                try {
                 pUGStyle = UGNamespace.PInvokeBindMethod.CXXTextStyle_shared_from_C(p);
                 } catch {
                 UGNamespace.PInvokeBindMethod.delete_Style(p);
                 throw;
                 }
            }
            m_pUGTextStyle = pUGStyle;

            // Copies the native settings of the source, then Rotation through the properties. A
            // source linked to a GeoText therefore contributes the rotation of its first part
            // rather than its stored native value.
            this.Reset(texStyle);

            // The copy owns its own native object, so the caller may dispose it, and the
            // non-disposing path frees it as well.
            m_isDisposable = true;
            m_isFinalizable = true;
        }

        /// <summary>
        /// 初始化 TextStyle 类的新实例。
        /// </summary>
        public TextStyle()
        {
            UGNamespace.UGTextStyle* pUGStyle = null;
            {
                // Same two-step allocation and cleanup on failure as in the copy constructor.
                System.IntPtr p = UGNamespace.PInvokeBindMethod.new_TextStyle();
                try {
                 pUGStyle = UGNamespace.PInvokeBindMethod.CXXTextStyle_shared_from_C(p);
                 } catch {
                 UGNamespace.PInvokeBindMethod.delete_Style(p);
                 throw;
                 }
            }
            m_pUGTextStyle = pUGStyle;
            // Runs only after the field holds the new pointer, so SetDefault acts on the style
            // this instance just allocated.
            this.SetDefault();

            m_isDisposable = true;
            m_isFinalizable = true;
        }

        /// <summary>
        /// Wraps a handle owned elsewhere: both flags are false, so public Dispose throws
        /// InvalidOperationException and the non-disposing path only drops the pointer without
        /// freeing it. There is no null check, so a null handle yields a wrapper whose every
        /// property throws ObjectDisposedException.
        /// </summary>
        internal TextStyle(void* UGTextStyleHandle)
        {
            m_pUGTextStyle = (UGNamespace.UGTextStyle*)UGTextStyleHandle;
            m_isDisposable = false;
            m_isFinalizable = false;
        }

        /// <summary>
        /// Wraps an existing native style with a caller-chosen disposable flag. Finalizable is
        /// always false here, so only an explicit Dispose with isDisposable true frees the native
        /// object.
        /// </summary>
        private TextStyle(bool isDisposable, UGNamespace.UGTextStyle* pUGTextStyle)
        {
            m_pUGTextStyle = pUGTextStyle;
            m_isDisposable = isDisposable;
            m_isFinalizable = false;
        }

        /// <summary>
        /// Allocates and defaults a fresh native style like the public constructor, but lets the
        /// caller choose both ownership flags.
        /// </summary>
        private TextStyle(bool isDisposable, bool isFinalizable)
        {
            UGNamespace.UGTextStyle* pUGStyle = null;
            {
                System.IntPtr p = UGNamespace.PInvokeBindMethod.new_TextStyle();
                try {
                 pUGStyle = UGNamespace.PInvokeBindMethod.CXXTextStyle_shared_from_C(p);
                 } catch {
                 UGNamespace.PInvokeBindMethod.delete_Style(p);
                 throw;
                 }
            }
            m_pUGTextStyle = pUGStyle;
            this.SetDefault();

            m_isDisposable = isDisposable;
            m_isFinalizable = isFinalizable;
        }

        /// <summary>
        /// Raw native pointer for other wrappers in this library. It is returned without a disposed
        /// check, so a disposed or cleared instance hands back null.
        /// </summary>
        internal UGNamespace.UGTextStyle* ugcHandle
        {
            get
            {
                return m_pUGTextStyle;
            }
        }

        /// <summary>
        /// Owns a fresh native style that public Dispose refuses to release, because isDisposable
        /// is false. Dispose(false) still frees it, because isFinalizable is true.
        /// </summary>
        internal static TextStyle CreateObjectsManagedInstance()
        {
            return new TextStyle(false, true);
        }
        /// <summary>
        /// Wraps a native style owned elsewhere: public Dispose throws, and Dispose(false) only
        /// clears the fields. The native object is therefore never freed through this wrapper.
        /// </summary>
        internal static TextStyle CreateUGCManagedInstance(UGNamespace.UGTextStyle* pUGTextStyle)
        {
            return new TextStyle(false, pUGTextStyle);
        }

        /// <summary>
        /// Makes this style match value. The native call copies the native settings; Rotation is
        /// then assigned through both properties, so value's linked GeoText is consulted at part 0
        /// and every part of this instance's linked GeoText receives the angle. value must be
        /// non-null; a null value throws NullReferenceException when its field is read.
        /// </summary>
        internal void Reset(TextStyle value)
        {
          UGNamespace.PInvokeBindMethod.UGTextStyle_Reset(m_pUGTextStyle, value.m_pUGTextStyle);
            this.Rotation = value.Rotation;
        }

        /// <summary>
        /// Detaches this wrapper from its native style and GeoText without freeing either.
        /// Afterwards every property throws ObjectDisposedException, and a later disposal finds a
        /// null pointer and frees nothing.
        /// </summary>
        internal void ClearHandle()
        {
            this.m_pUGTextStyle = null;
            this.m_geoText = null;
        }

        /// <summary>
        /// Swaps in another native pointer without freeing the old one and without touching the
        /// ownership flags. The existing flags then govern whether the new pointer is freed on
        /// disposal.
        /// </summary>
        internal void SetugcHandle(UGNamespace.UGTextStyle* pUGTextStyle)
        {
            this.m_pUGTextStyle = pUGTextStyle;
        }

        /// <summary>
        /// Links the GeoText whose parts Rotation keeps in step. Passing null unlinks it, and
        /// Rotation then uses only the native value.
        /// </summary>
        internal void SetGeoText(GeoText geoText)
        {
            this.m_geoText = geoText;
        }
        #region 公共属性


        /// <summary>
        /// 返回或设置对齐方式，对齐方式是文本相对其锚点的方位，该方式是与几何对象相关的枚举类型。枚举值特指文本和其所在几何对象的关系，例如：设置对齐方式为 TextAlignment.TopLeft，表示文本的左顶点相对于几何对象的锚点，几何对象的锚点在左顶点，文本相对于几何对象也处在这个位置.默认值为 TextAlignment.BottomLeft。
        /// </summary>
        /// <value>取值参见 <see cref="SuperMap.Data.TextAlignment"/>。</value>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public TextAlignment Alignment
        {
            get
            {
                // The field is read once into a local, so the null check and the native call both
                // use the same pointer value.
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native alignment code is mapped to TextAlignment by Module1.ToTextAlignment.
                // The setter uses the inverse helper and narrows the result to a byte for the
                // native call.
                return Module1.ToTextAlignment(UGNamespace.PInvokeBindMethod.UGTextStyle_getAlign(pUGTextStyle));
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setAlign(this.m_pUGTextStyle, (byte)Module1.ToUgTextAlignment(value));
            }
        }
        /// <summary>
        /// 返回或设置显示文本时的新对齐方式，它是以文本的字符而不是文本串为单位的，该对齐方式是与几何对象相关的枚举类型。它与Alignment无关。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public StringAlignment AlignmentString
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads a separate native value through its own pair of conversion helpers, so
                // changing it leaves Alignment untouched, and the reverse.
                return Module1.ToStringAlignment(UGNamespace.PInvokeBindMethod.UGTextStyle_getStringAlign(m_pUGTextStyle));
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                 UGNamespace.PInvokeBindMethod.UGTextStyle_setStringAlign(m_pUGTextStyle, (byte)Module1.ToUgStringAlignment(value));
            }
        }
        /// <summary>
        /// 返回或设置文本背景色，当文本的不透明属性为True时，文本背景色有效。默认为 Color.White。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public Drawing.Color BackColor
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Colours go through Convertor in both directions, between System.Drawing.Color
                // and the native colour value. BackColor, ForeColor and ShadowColor all follow
                // this pattern.
                return Convertor.ToColor(UGNamespace.PInvokeBindMethod.UGTextStyle_getBackColor(m_pUGTextStyle));
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setBackColor(m_pUGTextStyle, Convertor.ToUGColor(value));
            }
        }
        /// <summary>
        /// 返回或设定是否是粗体字。如果设置为 true，则表示是粗体字。默认值为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool Bold
        {
            get
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                // The native flag is numeric: any nonzero value reads as true. The setter writes 1
                // for true and 0 for false, and every other boolean property here follows the same
                // convention.
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_getBold(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGNamespace.PInvokeBindMethod.UGTextStyle_setBold(this.m_pUGTextStyle, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 返回或设置文本前景色，即文本内容本身的颜色。默认为 Color.Black。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public Drawing.Color ForeColor
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Convertor.ToColor(UGNamespace.PInvokeBindMethod.UGTextStyle_getForeColor(m_pUGTextStyle));
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setForeColor(this.m_pUGTextStyle, Convertor.ToUGColor(value));
            }
        }
        /// <summary>
        /// 获取或设置文本的字体大小是否固定，即是否不随地图缩放改变，默认值为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool IsSizeFixed
        {
            get
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_isSizeFixed(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGNamespace.PInvokeBindMethod.UGTextStyle_setSizeFixed(this.m_pUGTextStyle, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 返回或设置字符高度，单位为 mm。取值不能小于等于 0。默认值为 2.3。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        /// <exception cref="System.ArgumentException">字符高度小于等于0</exception>
        public double FontHeight
        {
            get
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getFontHeight(this.m_pUGTextStyle);
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero and negatives are rejected before the native call, so the stored height
                // stays positive: 0 throws, while 0.1 is stored. This check throws
                // ArgumentException, whereas the range checks further down throw
                // ArgumentOutOfRangeException.
                if (value <= 0d)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setFontHeight(pUGTextStyle, value);
            }
        }
        /// <summary>
        /// 返回或设置字符横坐标方向上的宽度，单位为 mm。取值不能小于 0。默认值为 0.0 。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        /// <exception cref="System.ArgumentException">水平方向上的字符宽度小于0</exception>
        public double FontWidth
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getFontWidth(m_pUGTextStyle);
            }
            set
            {

                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Unlike FontHeight, zero is allowed here: 0 is stored, while -0.5 throws
                // ArgumentException and leaves the native value unchanged.
                if (value < 0d)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setFontWidth(pUGTextStyle, value);
            }
        }
        /// <summary>
        /// 返回或设定是否是斜体字。如果设置为 true，则表示是斜体字。默认为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool Italic
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_getItalic(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setItalic(this.m_pUGTextStyle, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 返回或设定是否是轮廓字体。如果设置为 true，则表示是轮廓字体，默认为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool Outline
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_getOutline(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGNamespace.PInvokeBindMethod.UGTextStyle_setOutline(this.m_pUGTextStyle, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 返回或设置文本所在的位置与水平方向的夹角(也称为方向角,即文本方位角)，以逆时针方向表示文本内容的摆放方向, 范围在 [0 360)。默认值为为 0。
        /// </summary>
        /// <value>取值范围为[0 360)。</value>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public double Rotation
        {
          get
          {

            double nRotation;
            if (m_pUGTextStyle == null)
            {
              throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // This native value is what gets returned when no GeoText is linked, or when the
            // linked one has no parts.
            nRotation = UGNamespace.PInvokeBindMethod.UGTextStyle_getRotation(m_pUGTextStyle);

            GeoText geoText = m_geoText;
            if (geoText != null)
            {
              // A linked GeoText with no parts leaves the native value in charge, because there is
              // no part 0 to read.
              if (geoText.PartCount <= 0)
              {
                return nRotation;
              }

              // With parts present, the first part's rotation wins and is written back into the
              // native style, so this getter has a side effect. If part 0 holds 30 while the
              // native value is 0, the call returns 30 and the native value becomes 30.
              nRotation = geoText[0].Rotation;
              UGNamespace.PInvokeBindMethod.UGTextStyle_setRotation(m_pUGTextStyle, nRotation);
            }
            return nRotation;
          }
          set
          {
            if (m_pUGTextStyle == null)
            {
              throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The value is stored as given, with no range check, and then copied to every part of
            // a linked GeoText. With three parts, setting 45 leaves the native style and parts 0,
            // 1 and 2 all at 45.
            UGNamespace.PInvokeBindMethod.UGTextStyle_setRotation(this.m_pUGTextStyle, value);

            GeoText geoText = m_geoText;
            if (geoText != null)
            {
              // The part count is read once before the loop, so the loop runs exactly that many
              // times.
              int nPartCount = geoText.PartCount;
              for (int i = 0; i < nPartCount; i++)
              {
                m_geoText[i].Rotation = value;
              }
            }
          }
        }
        /// <summary>
        /// 返回或设定是否是阴影字体。如果设置为 true，则表示是阴影字体，默认为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool Shadow
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_getShadow(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGNamespace.PInvokeBindMethod.UGTextStyle_setShadow(this.m_pUGTextStyle, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 返回或设置是否带删除线。如果设置为 true，则带删除线。默认值为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool Strikeout
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_getStrikeout(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setStrikeout(this.m_pUGTextStyle, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 返回或设置是否以背景色的方式填充文本，如果设置为 true，则文本会按指定的背景色显示。默认值为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool BackOpaque
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (0 != UGNamespace.PInvokeBindMethod.UGTextStyle_getBackOpaque(this.m_pUGTextStyle))
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setBackOpaque(this.m_pUGTextStyle, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 返回或设定是否带下划线。如果设置为 true，则带下划线，默认值为 false。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public bool Underline
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                bool flag = false;
                if (UGNamespace.PInvokeBindMethod.UGTextStyle_getUnderline(this.m_pUGTextStyle) != 0)
                {
                    flag = true;
                }
                return flag;
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setUnderline(this.m_pUGTextStyle, (byte)(value ? 1 : 0));

            }
        }
        /// <summary>
        /// 返回或设定文字字体笔画的粗细深浅。Weight的值越大，文字越深。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public int Weight
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getWeight(this.m_pUGTextStyle);
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Weight, ItalicAngle and FontScale pass their values straight to the native
                // style, with no range check on either the getter or the setter.
                UGNamespace.PInvokeBindMethod.UGTextStyle_setWeight(this.m_pUGTextStyle, value);
            }
        }
        /// <summary>
        /// 返回或设置文本斜体时的夹角。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        public double ItalicAngle
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getItalicAngle(this.m_pUGTextStyle);
            }
            set
            {
                if (this.m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setItalicAngle(this.m_pUGTextStyle, value);
            }
        }
        /// <summary>
        /// 返回或设置字体比例因子，该因子参与文本缩放。
        /// </summary>
        public double FontScale
        {
            get
            {
                // FontScale has no validation, so zero or negative scales reach the native style
                // unchanged.
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getFontScale(pUGTextStyle);
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setFontScale(pUGTextStyle, value);
            }
        }
        /// <summary>
        /// 返回或设置背景色的不透明度，范围为 [0 100]。 0 表示完全透明， 100 表示完全不透明，不透明度越低，透明性越高。默认值为 100。
        /// </summary>
        /// <value>[0 100]。</value>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">值不在[0 100]范围内。</exception>
        public int OpaqueRate
        {
            get
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;

                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getOpaqueRate(pUGTextStyle);
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;

                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Both ends are inclusive: 0 and 100 are stored, while -1 or 101 throw
                // ArgumentOutOfRangeException carrying the rejected value. On a throw, the native
                // value keeps its previous setting.
                if(value >= 0 && value <= 100)
                UGNamespace.PInvokeBindMethod.UGTextStyle_setOpaqueRate(pUGTextStyle, value);
                else
                {
                  throw new System.ArgumentOutOfRangeException("value", value, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// 返回或设置外边框线宽。
        /// </summary>
        /// <value>可取的最大值为5。</value>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放。</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">值不在[0 5]范围内。</exception>
        public int OutlineWidth
        {
            get
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;

                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGNamespace.PInvokeBindMethod.UGTextStyle_getOutlineWidth(pUGTextStyle);
            }
            set
            {
              UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
              if (pUGTextStyle == null)
              {
                throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
              }
              // Inclusive range 0 to 5: 0 and 5 are stored, while 6 or -1 throw
              // ArgumentOutOfRangeException.
              if (value >= 0 && value <= 5)
              {
                UGNamespace.PInvokeBindMethod.UGTextStyle_setOutlineWidth(pUGTextStyle, value);
              }
              else
              {
                throw new System.ArgumentOutOfRangeException("value", value, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
              }
            }
        }
        /// <summary>
        /// 返回或设置文本相邻两用户行之间的间距。
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">值小于0。</exception>
        public int BorderSpacingWidth
        {
            get
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGNamespace.PInvokeBindMethod.UGTextStyle_getBorderSpacingWidth(pUGTextStyle);
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only a lower bound is enforced: any nonnegative int is accepted, and -1 throws
                // ArgumentOutOfRangeException.
                if (value >= 0)
                {
                    UGNamespace.PInvokeBindMethod.UGTextStyle_setBorderSpacingWidth(pUGTextStyle, value);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("value", value, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            }
        }
        /// <summary>
        /// 返回或设置阴影在水平方向上的偏移量，单位在0.1mm。
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">值小于0。</exception>
        public double ShadowOffsetX
        {
            get
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new System.ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getShadowOffsetX(pUGTextStyle);
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Offsets must be nonnegative: 0.0 and 1.5 are stored, while -0.1 throws
                // ArgumentOutOfRangeException. ShadowOffsetY applies the same rule.
                if (value >= 0d)
                {
                    UGNamespace.PInvokeBindMethod.UGTextStyle_setShadowOffsetX(pUGTextStyle, value);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            }
        }
        /// <summary>
        /// 返回或设置阴影在垂直方向上的偏移量，单位在0.1mm。
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">值小于0。</exception>
        public double ShadowOffsetY
        {
            get
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new System.ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.PInvokeBindMethod.UGTextStyle_getShadowOffsetY(pUGTextStyle);
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new System.ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (value >= 0d)
                {
                    UGNamespace.PInvokeBindMethod.UGTextStyle_setShadowOffsetY(pUGTextStyle, value);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("value", value, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
            }
        }
        /// <summary>
        /// 返回或设置阴影的颜色。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放。</exception>
        public Drawing.Color ShadowColor
        {
            get
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new System.ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return Convertor.ToColor(UGNamespace.PInvokeBindMethod.UGTextStyle_getShadowColor(pUGTextStyle));
            }
            set
            {
                UGNamespace.UGTextStyle* pUGTextStyle = this.m_pUGTextStyle;
                if (pUGTextStyle == null)
                {
                    throw new System.ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.PInvokeBindMethod.UGTextStyle_setShadowColor(pUGTextStyle, Convertor.ToUGColor(value));
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        ///创建与当前实例相同的一个实例副本。
        /// </summary>
        /// <returns>返回当前实例的副本。</returns>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放。</exception>
        public TextStyle Clone()
        {
          // This check reports disposal of this instance. The copy constructor then allocates a
          // separate native style that the clone owns and may dispose; the clone has no GeoText
          // link.
          if (m_pUGTextStyle == null)
          {
              throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
          }

            return new TextStyle(this);
        }


        /// <summary>
        /// 字符串化当前对象.返回当前的 TextStyle 转化而成的字符串。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">TextStyle已经被释放</exception>
        /// <returns>返回当前的 TextStyle 转化而成的字符串。</returns>
        public override string ToString()
        {
            if (m_pUGTextStyle == null)
            {
                throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Each value is read through its property getter, so every read repeats the disposed
            // check. Reading Rotation may also write a linked GeoText's first-part angle back into
            // the native style.
            StringBuilder retValue = new StringBuilder();
            retValue.Append("{Alignment=");
            retValue.Append(Alignment.ToString());
            retValue.Append(",BackColor=");
            // Colours use Color.ToString, so a named colour appears in the form Color [White].
            retValue.Append(this.BackColor.ToString());
            retValue.Append(",BackOpaque=");
            // Boolean.ToString ignores the culture and gives True or False. The doubles are
            // formatted with the current culture, so FontHeight 2.3 may appear as 2,3 under a
            // culture that uses a comma as the decimal separator.
            retValue.Append(this.BackOpaque.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Bold=");
            retValue.Append(this.Bold.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",FontName=");
            retValue.Append(this.FontName);
            retValue.Append(",FontHeight=");
            retValue.Append(this.FontHeight.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",FontWidth=");
            retValue.Append(this.FontWidth.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",ForeColor=");
            retValue.Append(this.ForeColor.ToString());
            retValue.Append(",IsSizeFixed=");
            retValue.Append(this.IsSizeFixed.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Italic=");
            retValue.Append(this.Italic.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Outline=");
            retValue.Append(this.Outline.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Rotation=");
            retValue.Append(this.Rotation.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Shadow=");
            retValue.Append(this.Shadow.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Strikeout=");
            retValue.Append(this.Strikeout.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Underline=");
            retValue.Append(this.Underline.ToString(CultureInfo.CurrentCulture));
            retValue.Append(",Weight=");
            retValue.Append(this.Weight.ToString(CultureInfo.CurrentCulture));
            retValue.Append("}");

            // The result has the form {Alignment=...,BackColor=...,...,Weight=...}, in the fixed
            // order above and with no spaces after the commas.
            return retValue.ToString();
        }

        #endregion

        #region 删除对象时的逻辑操作
        private void DisposeProcess()
        {
            // Reached only from Dispose(true). A wrapper that does not own its native style
            // refuses explicit disposal with InvalidOperationException, and because the exception
            // escapes Dispose, GC.SuppressFinalize is not reached.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }

            DisposeProcessContinue();

        }

        /// <summary>
        /// 删除对象时的逻辑操作
        /// </summary>
        private void DisposeProcessContinue()
        {
            // Frees only when one of the two flags marks the native style as owned.
            // UGTextStyle_Destruct runs first, then delete_Style releases the same pointer.
            if (m_isDisposable || m_isFinalizable)
            {

                UGNamespace.UGTextStyle* tempPtr = this.m_pUGTextStyle;
                // A null pointer means an earlier disposal or ClearHandle already ran. A second
                // Dispose therefore frees nothing again.
                if (tempPtr != null)
                {
                    UGNamespace.PInvokeBindMethod.UGTextStyle_Destruct(tempPtr);
                    UGNamespace.PInvokeBindMethod.delete_Style((System.IntPtr)tempPtr);
                }
            }
            // The fields are cleared whether or not anything was freed. A non-owning wrapper
            // therefore also stops working after Dispose(false), and all its properties throw
            // ObjectDisposedException.
            this.m_pUGTextStyle = null;
            this.m_geoText = null;

        }

        #endregion

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Passing true goes through the ownership check in DisposeProcess; passing false skips
            // that check and frees according to the flags. An instance with isFinalizable true but
            // isDisposable false is freed only on the false path.
            if (disposing)
            {
                DisposeProcess();
            }
            else
            {
                DisposeProcessContinue();
            }
        }

        /// <summary>
        /// 释放由 TextStyle 对象占用的资源。
        /// </summary>
        public void Dispose()
        {
            // For a non-owning wrapper, Dispose(true) throws InvalidOperationException, so the
            // finalization suppression below is skipped.
            this.Dispose(true);
            // After a successful explicit disposal, the runtime is told not to finalize this
            // object, since its native style is already released.
            GC.SuppressFinalize(this);
        }
    }
}
