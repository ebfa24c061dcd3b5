/*
 * Base user control for a single editable parameter. It stores the name, description, caption
 * text, type, value and optional bounds, and raises ValueChanged when a derived control calls
 * OnValueChanged. Every public property is virtual with plain get/set storage, so derived controls
 * such as ColorParameterSetting can override a setter, mirror the value into their own child
 * controls, and still call base for storage. The constructor is protected, so instances come only
 * from derived classes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 参数设置控件的基类，继承自System.Windows.Forms.UserControl。
    /// </summary>
    internal class ParameterSetting : System.Windows.Forms.UserControl
    {
        #region 构造函数

        /// <summary>
        /// 默认的构造函数
        /// </summary>
        protected ParameterSetting()
        {
            // Creates the components container that Dispose releases later.
            this.InitializeComponent();

            // Strings start empty rather than null, so the getters return empty strings until a
            // value is set.
            this.m_paramName = string.Empty;
            this.m_paramDescription = string.Empty;
            this.m_paramText = string.Empty;

            // The value and both bounds start null. m_paramType is not set here and stays null
            // until a derived class assigns ParamType.
            this.m_paramValue = null;
            this.m_paramMaxValue = null;
            this.m_paramMinValue = null;
        }

        #endregion

        #region 保护的属性

        // 保护的属性给继承类使用
        /// <summary>
        /// 输入参数类型
        /// </summary>
        protected virtual System.Type ParamType
        {
            get
            {
                return this.m_paramType;
            }
            // Protected, so only derived controls choose the type; nothing in this class checks
            // that ParamValue matches it.
            set
            {
                this.m_paramType = value;
            }
        }

        #endregion

        #region 公共的属性

        /// <summary>
        /// 参数的名称
        /// </summary>
        public virtual string ParamName
        {
            get
            {
                return this.m_paramName;
            }
            set
            {
                this.m_paramName = value;
            }
        }

        /// <summary>
        /// 参数的描述
        /// </summary>
        public virtual string ParamDescription
        {
            get
            {
                return this.m_paramDescription;
            }
            set
            {
                this.m_paramDescription = value;
            }
        }

        /// <summary>
        /// 输入参数值
        /// </summary>
        public virtual object ParamValue
        {
            get
            {
                return this.m_paramValue;
            }
            // Stores any object without type or range checks and does not raise ValueChanged;
            // derived overrides add their own filtering and notification.
            set
            {
                this.m_paramValue = value;
            }
        }

        /// <summary>
        /// 值的最大值
        /// </summary>
        public virtual object ParamMaxValue
        {
            get
            {
                return this.m_paramMaxValue;
            }
            // The bounds are only stored; this class never compares ParamValue against them.
            set
            {
                this.m_paramMaxValue = value;
            }
        }

        /// <summary>
        /// 值的最小值
        /// </summary>
        public virtual object ParamMinValue
        {
            get
            {
                return this.m_paramMinValue;
            }
            set
            {
                this.m_paramMinValue = value;
            }
        }

        /// <summary>
        /// 控件上的文本
        /// </summary>
        public virtual string ParamText
        {
            get
            {
                return this.m_paramText;
            }
            set
            {
                this.m_paramText = value;
            }
        }
        #endregion

        #region 受保护的方法
        /// <summary>
        /// 触发ValueChange事件
        /// </summary>
        protected virtual void OnValueChanged()
        {
            // Raises nothing when no handler is attached. Otherwise it calls the handlers
            // synchronously with this control as sender and empty arguments. Because the method is
            // virtual, a derived class can intercept the notification.
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }
        #endregion

        #region 公共的事件
        /// <summary>
        /// 值改变触发事件
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region 成员变量
        /// <summary>
        /// Backing fields for the virtual properties. They are private, so derived classes reach
        /// them only through those properties.
        /// </summary>
        private string m_paramName;
        private string m_paramDescription;
        private string m_paramText;
        private System.Type m_paramType;
        private object m_paramValue;
        private object m_paramMaxValue;
        private object m_paramMinValue;
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 成员方法

        #region 重载

        /// <summary>
        /// 重载释放对象
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, when disposing is true;
            // the base then finishes tearing down the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 私有的方法
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion

        #endregion
    }
}
