/*
 * Holds the read settings of a grid layer: transparency, a color table, a list of grid values, and
 * a special value with its color and transparency flag. Each setting lives either in a field of
 * this object or, once m_layer3D points at a Layer3D, in that native layer, so the same property
 * can have two sources. Reset takes every one of these settings from another grid setting through
 * the property setters, so an attached object pushes them to its layer. The color table guards
 * access on its own native handle rather than on IsDisposed.
 */
namespace SuperMap.Realspace
{
    using System.Data;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using SuperMap.Data;
    using Module1 = global::Module1;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 栅格图层配置设置类。
    /// </summary>
    public partial class Layer3DSettingGrid : Layer3DSetting
    {
        #region 字段

        private bool m_isTransparent;

        private Color m_transparentColor;

        private int m_transparentColorTolerance;

        private int m_nOpaqueRate;

        /// <summary>
        /// Color table owned by this object for its whole life. Assignments through ColorTable are
        /// handed to Reset on it instead of replacing it. A null field, or a null native handle
        /// inside it, is treated as disposed.
        /// </summary>
        private Colors m_colors;

        private Color m_noValueColor;

        /// <summary>
        /// Special value used only while no layer is attached. Once attached, SpecialValue reads
        /// and writes the layer and leaves this field alone.
        /// </summary>
        private double m_specialValue;

        /// <summary>
        /// Grid values handed out as a live list by GridValueTable. Reset swaps in a fresh list, so
        /// references taken earlier stop tracking this object.
        /// </summary>
        private List<double> m_listGridValues;

        private bool m_isSpecialValueTransparent;

        #endregion 字段

        #region 构造函数

        /// <summary>
        /// 栅格图层配置设置类。
        /// </summary>
        /// <param name="layer3DSettingGrid">栅格图层配置设置类。</param>
        public Layer3DSettingGrid(Layer3DSettingGrid layer3DSettingGrid)
        {
            // Only the three transparency settings are taken from the source, through the property
            // setters. The color table and grid value list start new, and nothing of the source's
            // colors, grid values or special value carries over.
            IsTransparent = layer3DSettingGrid.IsTransparent;
            Color color = layer3DSettingGrid.TransparentColor;
            TransparentColor = color;
            TransparentColorTolerance = layer3DSettingGrid.TransparentColorTolerance;

            m_colors = Colors.CreateObjectsManagedInstance();
            m_listGridValues = new List<double>();
        }

        /// <summary>
        /// 栅格图层配置设置类。
        /// </summary>
        public Layer3DSettingGrid()
        {
            m_isTransparent = false;
            // Defaults are opaque white as the transparent color, a tolerance of 24, an opaque
            // rate of 100 and transparency off.
            Color color = Color.FromArgb(255, 255, 255, 255);
            m_transparentColor = color;
            m_transparentColorTolerance = 24;
            m_nOpaqueRate = 100;

            m_colors = Colors.CreateObjectsManagedInstance();
            m_listGridValues = new List<double>();
        }

        #endregion 构造函数

        #region 内部方法

        /// <summary>
        /// 重置读取配置。
        /// </summary>
        /// <param name="layserSetting3D">图层配置设置类。</param>
        internal override void Reset(Layer3DSetting layserSetting3D)
        {
            // The cast throws InvalidCastException when the source is another Layer3DSetting kind,
            // so callers must pass a grid setting.
            Layer3DSettingGrid layer3DSettingGrid = (Layer3DSettingGrid)layserSetting3D;
            IsTransparent = layer3DSettingGrid.IsTransparent;
            Color color = layer3DSettingGrid.TransparentColor;
            TransparentColor = color;
            TransparentColorTolerance = layer3DSettingGrid.TransparentColorTolerance;
            // Reading the source's ColorTable throws if its table has lost its handle. The setter
            // passes it to Reset on this object's own table rather than sharing the source's table
            // object.
            ColorTable = layer3DSettingGrid.ColorTable;
            // A new list is built so that later edits to either object's GridValueTable do not
            // reach the other.
            m_listGridValues = new List<double>(layer3DSettingGrid.GridValueTable);
            Color color2 = layer3DSettingGrid.SpecialValueColor;
            SpecialValueColor = color2;
            SpecialValue = layer3DSettingGrid.SpecialValue;
            IsSpecialValueTransparent = layer3DSettingGrid.IsSpecialValueTransparent;
        }

        #endregion 内部方法

        #region 属性

        /// <summary>
        /// 读取配置。
        /// </summary>
        public override Layer3DSettingType Type
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
                return Layer3DSettingType.Grid;
            }
        }

        /// <summary>
        /// 栅格读取设置类里的颜色表。
        /// </summary>
        public unsafe Colors ColorTable
        {
            get
            {
                // A missing table, or one whose native handle is null, counts as a disposed
                // setting.
                if (m_colors != null && m_colors.ugcHandle != null)
                {
                    return m_colors;
                }
                throw new ObjectDisposedException(
                    nameof(Layer3DSettingGrid),
                    RS.GetString(RS.HasDisposed));
            }
            set
            {
                if (m_colors != null && m_colors.ugcHandle != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException(
                            nameof(value), RS.GetString(RS.HasDisposed));
                    }
                    // The owned table keeps its identity, so earlier references to ColorTable stay
                    // valid. Only when attached is the layer's native render state also set
                    // afterwards.
                    m_colors.Reset(value);
                    Layer3D layer3D = m_layer3D;
                    if (layer3D != null)
                    {
                        Module1.SetRenderState1(layer3D.ugcHandle, 1);
                    }
                }
                else
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
            }
        }

        /// <summary>
        /// 栅格读取设置类里的显示类型。
        /// </summary>
        public unsafe List<double> GridValueTable
        {
            get
            {
                if (m_colors == null || m_colors.ugcHandle == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
                // Returns the list itself, not a copy, so items the caller adds or removes become
                // this object's grid values directly.
                return m_listGridValues;
            }
        }

        /// <summary>
        /// 栅格的特殊值。
        /// </summary>
        public unsafe double SpecialValue
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
                // When attached, the layer's native value is returned and the field is ignored.
                // When detached, the field is returned, which is 0 until set.
                double result = m_specialValue;
                Layer3D layer3D = m_layer3D;
                if (layer3D != null)
                {
                    result = Module1.GetSpecialGridValueNative(layer3D.ugcHandle);
                }
                return result;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
                // While attached, only the native layer is written, so the field keeps what was
                // set before attaching. For example, setting 5 while detached and then 7 while
                // attached leaves the layer at 7 and the field at 5.
                Layer3D layer3D = m_layer3D;
                if (layer3D != null)
                {
                    Module1.SetSpecialGridValueNative(layer3D.ugcHandle, (int)value);
                }
                else
                {
                    m_specialValue = value;
                }
            }
        }

        /// <summary>
        /// 是否按透明度渲染栅格数据特殊值。
        /// </summary>
        public unsafe bool IsSpecialValueTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
                bool result = m_isSpecialValueTransparent;
                Layer3D layer3D = m_layer3D;
                if (layer3D != null)
                {
                    // Any nonzero native result means true.
                    result = Module1.IsSpecialValueTransparentNative(layer3D.ugcHandle) != 0;
                }
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingGrid),
                        RS.GetString(RS.HasDisposed));
                }
                // Same split as SpecialValue: an attached setter writes only the native flag, as 1
                // or 0, and a detached setter writes only the field.
                Layer3D layer3D = m_layer3D;
                if (layer3D != null)
                {
                    Module1.SetSpecialValueTransparentNative(layer3D.ugcHandle, (byte)(value ? 1 : 0));
                }
                else
                {
                    m_isSpecialValueTransparent = value;
                }
            }
        }

        #endregion 属性
    }
}
