/*
 * Represents one category of a three-dimensional unique-value theme: its value, caption,
 * visibility, style and modelling-style flag. An item works in one of two modes. A standalone
 * item, built by a public constructor, keeps everything in its own fields and its own style
 * instance. An item built by the internal constructor is bound to a Theme3DUnique, and each
 * property finds the item's position in that theme, then reads or writes the theme's data at that
 * position and refreshes its own field as it goes. If the theme no longer holds the item, property
 * access throws ObjectDisposedException.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using System;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Realspace
{
    public class Theme3DUniqueItem
    {
        private string m_unique;
        private bool m_isVisible;
        private string m_caption;
        private bool m_modellingStyleEnabled;
        private GeoStyle3D m_style;
        /// <summary>
        /// Owning theme, or null for a standalone item. When set, the other fields act only as a
        /// cache that the property getters refresh on each read.
        /// </summary>
        private Theme3DUnique m_themeUnique3D;

        /// <summary>
        /// Shared by all public constructors. It always clears the theme link, so every item built
        /// this way starts standalone.
        /// </summary>
        private void Initialize([MarshalAs(UnmanagedType.U1)] bool isModellingStyleEnabled, string unique, [MarshalAs(UnmanagedType.U1)] bool visible, GeoStyle3D style, string caption)
        {
            this.m_themeUnique3D = null;
            this.m_unique = unique;
            this.m_isVisible = visible;
            this.m_style = style;
            this.m_caption = caption;
            this.m_modellingStyleEnabled = isModellingStyleEnabled;
        }

        /// <summary>
        /// Asks the theme for this item's position on every call instead of storing an index. A
        /// result of -1 means the theme no longer contains the item, which is reported as a
        /// disposed object.
        /// </summary>
        private int GetIndexInThemeUnique()
        {
            int num = this.m_themeUnique3D.IndexOf(this);
            if (num == -1)
            {
                throw new ObjectDisposedException("Theme3DUniqueItem", RS.GetString(RS.HasDisposed));
            }
            return num;
        }

        //
        // 摘要:
        //     用指定的类别名称和三维风格以及显示文本创建一个 Theme3DUniqueItem 类的新实例。
        //
        // 参数:
        //   unique:
        //     类别的名称。
        //
        //   style:
        //     类别的显示风格。
        //
        //   caption:
        //     类别的文本显示。
        //
        // 异常:
        //   System.ArgumentException:
        //     参数 caption 为空字符串或由空白字符组成的字符串时引发的异常。
        //
        //   System.ArgumentNullException:
        //     参数 style 为 null 时引发的异常。
        //
        //   ObjectDisposedException:
        //     style 已释放（style.IsDisposed = true）时引发的异常。
        public unsafe Theme3DUniqueItem(string unique, GeoStyle3D style, string caption)
        {
            // A null category value becomes an empty string rather than an error, unlike caption
            // and style.
            if (unique == null)
            {
                unique = string.Empty;
            }
            if (caption == null)
            {
                throw new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull));
            }
            // A caption of only whitespace, such as "  ", trims to length 0 and is rejected.
            if (caption.Trim().Length == 0)
            {
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption");
            }
            if (style == null)
            {
                throw new ArgumentNullException("style", RS.GetString(RS.ArgumentIsNull));
            }
            // A style whose native handle is null is treated as already disposed.
            if (style.ugcHandle == null)
            {
                throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
            }
            // Resets a fresh style instance from the argument instead of storing the argument
            // itself. The new item starts visible, with modelling style off.
            GeoStyle3D styled = GeoStyle3D.CreateObjectsManagedInstance();
            styled.Reset(style);
            this.Initialize(false, unique, true, styled, caption); 
        }

        //
        // 摘要:
        //     用指定的类别名称和三维风格创建一个 Theme3DUniqueItem 类的新实例。
        //
        // 参数:
        //   unique:
        //     类别的名称。
        //
        //   style:
        //     类别的显示风格。
        //
        // 异常:
        //   System.ArgumentNullException:
        //     参数 style 为 null 时引发的异常。
        //
        //   ObjectDisposedException:
        //     style 已释放（style.IsDisposed = true）时引发的异常。
        public unsafe Theme3DUniqueItem(string unique, GeoStyle3D style)
        {
            if (unique == null)
            {
                unique = string.Empty;
            }
            if (style == null)
            {
                throw new ArgumentNullException("style", RS.GetString(RS.ArgumentIsNull));
            }
            if (style.ugcHandle == null)
            {
                throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
            }
            GeoStyle3D styled = GeoStyle3D.CreateObjectsManagedInstance();
            styled.Reset(style);
            // With no caption given, a fixed default caption is used.
            this.Initialize(false, unique, true, styled, "UntitledThemeUnique3DItem");
        }

        //
        // 摘要:
        //     拷贝构造函数，用指定的 Theme3DUniqueItem 对象创建一个新的 Theme3DUniqueItem 类的新实例。
        //
        // 参数:
        //   themeUnique3DItem:
        //     Theme3DUniqueItem，被拷贝的 Theme3DUniqueItem 类对象。如果为 null，则抛出异常。
        //
        // 异常:
        //   System.ArgumentNullException:
        //     参数 themeUnique3DItem 为 null 时引发的异常。
        public Theme3DUniqueItem(Theme3DUniqueItem themeUnique3DItem)
        {
            // The source is read through its properties, so a theme-bound source gives the theme's
            // current values. The copy is always standalone because Initialize clears the theme
            // link.
            if (themeUnique3DItem == null)
            {
                throw new ArgumentNullException("themeUnique3DItem", RS.GetString(RS.ArgumentIsNull));
            }
            GeoStyle3D styled = GeoStyle3D.CreateObjectsManagedInstance();
            styled.Reset(themeUnique3DItem.Style);
            this.Initialize(themeUnique3DItem.IsModellingStyleEnabled, themeUnique3DItem.Unique, themeUnique3DItem.IsVisible, styled, themeUnique3DItem.Caption);
        }

        //
        // 摘要:
        //     创建一个新的 Theme3DUniqueItem 类对象。
        public Theme3DUniqueItem()
        {
            GeoStyle3D style = GeoStyle3D.CreateObjectsManagedInstance();
            this.Initialize(false, string.Empty, true, style, "UntitledThemeUnique3DItem");
        }

        /// <summary>
        /// Sets only the theme link. The other fields keep their defaults, and m_style stays null,
        /// until a getter fills them from the theme.
        /// </summary>
        internal Theme3DUniqueItem(Theme3DUnique theme3DUnique)
        {
            this.m_themeUnique3D = theme3DUnique;
        }

        /// <summary>
        /// Passes the call to the item's own style. It does nothing when m_style is null, as it is
        /// for items built by the internal constructor.
        /// </summary>
        internal void ClearHandle()
        {
            GeoStyle3D style = this.m_style;
            if (style != null)
            {
                style.ClearHandle();
            }
        }

        /// <summary>
        /// The getter overwrites the cached value with the theme's value at this item's index
        /// whenever the item is bound.
        /// </summary>
        public string Unique
        {
            get
            {                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_unique = this.m_themeUnique3D.GetUnique(num);
                }
                return this.m_unique;
            } 
            // Rejects null, although the constructors turn a null value into an empty string. The
            // theme is written before the field, so a failed index lookup leaves the field
            // unchanged.
            set
            {                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_themeUnique3D.SetUnique(num, value);
                }
                this.m_unique = value;
            }
        }

        /// <summary>
        /// Follows the same cache-and-refresh pattern as Unique. It has no null check because the
        /// value is a bool.
        /// </summary>
        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get
            {
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_isVisible = this.m_themeUnique3D.GetVisible(num);
                }
                return this.m_isVisible;
            } 
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_themeUnique3D.SetVisible(num, value);
                }
                this.m_isVisible = value;
            }
        }

        public string Caption
        {
            get
            {
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_caption = this.m_themeUnique3D.GetCaption(num);
                }
                return this.m_caption;
            } 
            // Rejects only null. Unlike the constructor, it accepts an empty or whitespace-only
            // caption.
            set
            {
                if (null == value)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_themeUnique3D.SetCaption(num, value);
                }
                this.m_caption = value;
            }
        }

        //
        // 摘要:
        //     类别的显示风格。
        //
        // 异常:
        //   System.ArgumentNullException:
        //     参数 style 为 null 时引发的异常。
        //
        //   ObjectDisposedException:
        //     style 已释放（style.IsDisposed = true）时引发的异常。
        public unsafe GeoStyle3D Style
        {
            get
            {
                // A theme-bound item shows the theme's style for its index.
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    // Each read of a bound item wraps the theme's style in a new instance, so two
                    // reads return different objects.
                    return GeoStyle3D.CreateUGCManagedInstance(this.m_themeUnique3D.GetStyle(num));
                }
                return this.m_style;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                // A theme-bound item has no style of its own and writes the theme; an item on its
                // own resets its style from the value, so it keeps its own instance rather than
                // storing the argument.
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_themeUnique3D.SetStyle(num, value);
                }
                else
                {
                    this.m_style.Reset(value);
                }
            }
        }

        /// <summary>
        /// False for items from the value-and-style constructors and the parameterless one. The
        /// copy constructor takes the source's setting.
        /// </summary>
        public bool IsModellingStyleEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_modellingStyleEnabled = this.m_themeUnique3D.GetModellingStyleEnabled(num);
                }
                return this.m_modellingStyleEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_themeUnique3D != null)
                {
                    int num = this.GetIndexInThemeUnique();
                    this.m_themeUnique3D.SetModellingStyleEnabled(num, value);
                }
                this.m_modellingStyleEnabled = value;
            }
        }

        /// <summary>
        /// Builds the text through the public properties, so a bound item does a fresh index lookup
        /// for each one and can throw if it has been removed. For example, caption "Roads", value
        /// "1" and visible give {Caption="Roads",Unique=1,Visible=True}.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Values are appended as they are, so a quote inside the caption appears unescaped in
            // the result.
            stringBuilder.Append("{Caption=\"" + this.Caption);
            stringBuilder.Append("\",Unique=" + this.Unique);
            stringBuilder.Append(",Visible=" + this.IsVisible.ToString(System.Globalization.CultureInfo.CurrentCulture));
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }
    }
}
