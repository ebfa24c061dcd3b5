/*
 * Wraps a Form in a designer component so a dialog's title, icon, icon visibility, location and
 * start position can be set through plain properties. Each property reads or writes the Form
 * directly and keeps no copy, so the internal Form must be assigned first; while it is null every
 * getter and setter throws NullReferenceException.
 */
namespace SuperMap.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// 对话框基类
    /// </summary>
    [ToolboxBitmap(typeof(DialogBase))]
    [ToolboxItem(false)]
    public class DialogBase : Component
    {
        private Form m_form;
        
        /// <summary>
        /// Assignable only from within the assembly; replacing it makes every public property act
        /// on the new form.
        /// </summary>
        internal Form Form
        {
            get { return m_form; }
            set { m_form = value; }
        }

        /// <summary>
        /// 获取或设置窗口标题栏的文本
        /// </summary>
        public virtual String Title
        {
            get
            {
                return m_form.Text;
            }
            set
            {
                m_form.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置窗口的图标
        /// </summary>
        public Icon Icon
        {
            get
            {
                return m_form.Icon;
            }
            set
            {
                m_form.Icon = value;
            }
        }

        /// <summary>
        /// 获取或设置一个是否在窗体左上角显示图标的值
        /// </summary>
        public bool ShowIcon
        {
            get
            {
                return m_form.ShowIcon;
            }
            set
            {
                m_form.ShowIcon = value;
            }
        }

        /// <summary>
        /// 获取或设置窗体的起始位置
        /// </summary>
        public Point Location
        {
            get
            {
                return m_form.Location;
            }
            // A Form uses a Location set before it is shown only when StartPosition is Manual.
            set
            {
                m_form.Location = value;
            }
        }

        /// <summary>
        /// 获取或设置启动位置
        /// </summary>
        public FormStartPosition StartPosition
        {
            get
            {
                return m_form.StartPosition;
            }
            set
            {
                m_form.StartPosition = value;
            }
        }
    }
}
