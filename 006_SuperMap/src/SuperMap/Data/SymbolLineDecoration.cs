/*
 * Plain managed value holder for a line decoration: width, height, rotation, a marker ID and a
 * decoration type, with no native state and no checks on any value. The constructors differ only
 * in which fields they fill. The default one gives type None, the marker ID one gives
 * Customization, and the copy one copies all five fields.
 */
using System;
using SuperMap.Data;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// 表示线元素装饰类，主要是指带有箭头线元素中的箭头部分，装饰尺寸指定箭头尺寸，旋转角主要是指箭头的旋转角度企业。
    /// </summary>
    public class SymbolLineDecoration
    {
        private Int32 m_width;
        private Int32 m_height;
        private Int32 m_rotation;
        private Int32 m_markerID;
        private DecorationType m_decorationType;


        /// <summary>
        /// Overwrites all five fields at once, with no checks.
        /// </summary>
        internal void Reset(int width, int height, int rotation, int markerID, DecorationType type)
        {
            this.m_width = width;
            this.m_height = height;
            this.m_rotation = rotation;
            this.m_markerID = markerID;
            this.m_decorationType = type;
        }
        /// <summary>
        /// 构造线特征装饰对象，type是系统提供的几种类型。而系统提供的customization类型是企业定制DLL库类型。
        /// </summary>
        /// <param name="type">箭头类型。</param>
        public SymbolLineDecoration(DecorationType type)
        {
            // Only the type is taken from the argument; sizes, rotation and marker ID start at 0.
            m_width = 0;
            m_height = 0;
            m_rotation = 0;
            m_markerID = 0;
            m_decorationType = type;
        }

        /// <summary>
        /// 构造线特征装饰对象，用于指定定制的Marker类型的ID值。
        /// </summary>
        /// <param name="markerID">定制符号ID</param>
        public SymbolLineDecoration(int markerID)
        {
            m_width = 0;
            m_height = 0;
            m_rotation = 0;
            m_markerID = markerID;
            // Passing a marker ID always selects the Customization type, so new
            // SymbolLineDecoration(5) gives MarkerID 5 and Type Customization.
            m_decorationType = DecorationType.Customization;
        }

        /// <summary>
        /// 复制构造函数。
        /// </summary>
        /// <param name="symbolLineDecoration">复制的线特征装饰对象</param>
        public SymbolLineDecoration(SymbolLineDecoration symbolLineDecoration)
        {
            // A null source throws ArgumentNullException before any field is read.
            if (symbolLineDecoration == null)
            {
                throw new ArgumentNullException("symbolLineDecoration", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
            }
            m_width = symbolLineDecoration.m_width;
            m_height = symbolLineDecoration.m_height;
            m_rotation = symbolLineDecoration.m_rotation;
            m_markerID = symbolLineDecoration.m_markerID;
            m_decorationType = symbolLineDecoration.m_decorationType;
        }

        /// <summary>
        /// 构造新的线装饰对象。
        /// </summary>
        public SymbolLineDecoration()
        {
            this.m_width = 0;
            this.m_height = 0;
            this.m_rotation = 0;
            this.m_markerID = 0;
            this.m_decorationType = DecorationType.None;
        }
        /// <summary>
        /// 设置/获取箭头的宽。
        /// </summary>
        public int Width {
            get{
                return m_width;
            }
            // Stores any int, zero and negative values included, and changes no other field.
            set{
                m_width = value;
            }
        }
        /// <summary>
        /// 设置/获取箭头的高。
        /// </summary>
        public int Height {
            get{
                return m_height;
            }
            set{
                m_height = value;
            }
        }
        /// <summary>
        /// 设置/获取箭头的旋转角度。
        /// </summary>
        public int Rotation {
            get{
                return m_rotation;
            }
            set{
                m_rotation = value;
            }
        }
        /// <summary>
        /// 设置/获取箭头中内置的定制符号ID。
        /// </summary>
        public int MarkerID {
            get{
                return m_markerID;
            }
            set{
                m_markerID = value;
            }
        }
        /// <summary>
        /// 设置/获取装饰类型。
        /// </summary>
        public DecorationType Type {
            get{
                return m_decorationType;
            }
            // The type changes independently of MarkerID. Setting Customization does not set a
            // marker ID, and setting a marker ID through its property does not change the type.
            set{
                m_decorationType = value;
            }
        }

        /// <summary>
        /// 返回线装饰对象的字符串信息，格式为：
        /// {Type = this.m_decorationType,MarkerID = this.m_markerID,Width = this.m_width,Height = this.m_height,Rotation = this.m_rotation}
        /// </summary>
        
        public override string ToString()
        {
            // The fields are written in the order Type, MarkerID, Width, Height, Rotation, with no
            // spaces after the commas. A decoration made with the default constructor gives {Type
            // = None,MarkerID = 0,Width = 0,Height = 0,Rotation = 0}.
            StringBuilder builder = new StringBuilder();
            builder.Append("{Type = ");
            builder.Append(this.m_decorationType.ToString());
            builder.Append(",MarkerID = ");
            builder.Append(this.m_markerID.ToString());
            builder.Append(",Width = ");
            builder.Append(this.m_width.ToString());
            builder.Append(",Height = ");
            builder.Append(this.m_height.ToString());
            builder.Append(",Rotation = ");
            builder.Append(this.m_rotation.ToString());
            builder.Append("}");
            return builder.ToString();
        }
        
    }
}
