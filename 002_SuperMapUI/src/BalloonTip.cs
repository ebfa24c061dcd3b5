/*
 * A balloon tooltip that all callers share through one lazily created instance, tied to a parent
 * control and to that control's form. Assigning Parent or ParentForm moves the focus, deactivate
 * and move handlers from the old target to the new one. From then on, the control losing focus,
 * the form deactivating or the form moving hides the balloon. ShowMessage shows text at once for
 * 2000 ms. ShownMessage is shown once, when the form first raises Shown. Parent must be set, and
 * not disposed, before any show call, or nothing appears.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    /// 在地图控件上显示气泡型的提示对话框
    /// </summary>
    internal class BalloonTip : ToolTip
    {
        /// <summary>
        /// 单例模式
        /// </summary>
        private static BalloonTip g_balloonTip;
        /// <summary>
        /// 父控件
        /// </summary>
        private Control m_parent;
        /// <summary>
        /// 父窗体
        /// </summary>
        private Form m_parentForm;
        /// <summary>
        /// 显示的信息内容
        /// </summary>
        private string m_shownMessage;
        /// <summary>
        /// 显示的位置
        /// </summary>
        private Point m_messageLocation = Point.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BalloonTip()
        {
            this.IsBalloon = true;
            this.ToolTipIcon = ToolTipIcon.Info;
            this.UseAnimation = true;
            this.UseFading = true;
            // ReshowDelay is the standard ToolTip wait, in milliseconds, before the tip shows
            // again as the pointer moves between tooled controls.
            this.ReshowDelay = 500;
        }

        #region 属性

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static BalloonTip GetSingleInstance
        {
            get
            {
                // Created on first read only; every later read returns this same object, so
                // Parent, ParentForm, MessageLocation and ShownMessage set by one caller stay in
                // effect for the next.
                if (g_balloonTip == null)
                {
                    g_balloonTip = new BalloonTip();
                }
                return g_balloonTip;
            }
        }

        /// <summary>
        /// 父控件
        /// </summary>
        public Control Parent
        {
            get 
            {
                return m_parent;
            }
            set 
            {
                // The handler is removed from the old control before the swap, so that control no
                // longer hides this tip when it loses focus; assigning null just detaches.
                if (this.m_parent != null)
                {
                    m_parent.LostFocus -= new EventHandler(this.Parent_LostFocus);
                }
                m_parent = value;
                if (m_parent != null)
                {
                    m_parent.LostFocus += new EventHandler(this.Parent_LostFocus);
                }
            }
        }

        /// <summary>
        /// 父窗体
        /// </summary>
        public Form ParentForm
        {
            get
            {
                return m_parentForm;
            }
            set
            {
                // All three form handlers are removed from the old form and added to the new one
                // as a group, so only the current form can trigger showing or hiding.
                if (this.m_parentForm != null)
                {
                    m_parentForm.Shown -= new EventHandler(this.ParentForm_Shown);
                    m_parentForm.LocationChanged -= new EventHandler(this.ParentForm_LocationChanged);
                    m_parentForm.Deactivate -= new EventHandler(this.ParentForm_Deactivate);
                }
                m_parentForm = value;
                if (m_parentForm != null)
                {
                    m_parentForm.Shown += new EventHandler(this.ParentForm_Shown);
                    m_parentForm.LocationChanged += new EventHandler(this.ParentForm_LocationChanged);
                    m_parentForm.Deactivate += new EventHandler(this.ParentForm_Deactivate);
                }
            }
        }

        /// <summary>
        /// 信息显示的位置
        /// </summary>
        public Point MessageLocation
        {
            get
            {
                return m_messageLocation;
            }
            set
            {
                m_messageLocation = value;
            }
        }

        /// <summary>
        /// 显示的信息内容
        /// </summary>
        public string ShownMessage
        {
            get
            {
                return m_shownMessage;
            }
            set
            {
                m_shownMessage = value;
            }
        }
        #endregion
        
        /// <summary>
        /// 设置BalloonTip提示窗体
        /// </summary>
        /// <param name="title">窗体的标题</param>
        /// <param name="message">窗体的信息内容</param>
        public void SetBalloonTip(string title, string message)
        {
            // CheckPermeter turns a null title or message into an empty string and returns false
            // when there is no usable parent; in that case no hover text is registered.
            if (!CheckPermeter(this.m_parent, ref message, ref title))
            {
                return;
            }
            this.ToolTipTitle = title;
            // SetToolTip registers hover text for the parent rather than showing anything now.
            this.SetToolTip(m_parent, message);
        }
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="message">显示的信息内容</param>
        public void ShowMessage(string message)
        {
            // The one message string goes in as both ref arguments, so a single null check
            // replaces it with an empty string.
            if (CheckPermeter(this.m_parent, ref message, ref message) == false)
            {
                return;
            }
            // Point.Empty (0,0) counts as "not set", so an explicit (0,0) is also replaced; a
            // 200×100 parent gives (200,100), its bottom-right corner. The value is stored, so
            // later calls keep it even after a resize.
            if (this.m_messageLocation == Point.Empty)
            {
                this.m_messageLocation = new Point(this.m_parent.Width, this.m_parent.Height);
            }
            this.Show(message, m_parent, this.m_messageLocation, 2000);
        }

        /// <summary>
        /// 窗体显示的事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void ParentForm_Shown(object sender, EventArgs e)
        {
            // Uses whatever ShownMessage holds when the form first appears, normalising null to
            // empty in the field itself.
            if (CheckPermeter(this.m_parent, ref m_shownMessage, ref m_shownMessage) == false)
            {
                return;
            }
            if (this.m_messageLocation == Point.Empty)
            {
                this.m_messageLocation = new Point(this.m_parent.Width, this.m_parent.Height);
            }
            this.Show(m_shownMessage, m_parent, this.m_messageLocation, 2000);
            // Unsubscribing here makes the message appear only on the first Shown; reassigning
            // ParentForm subscribes again.
            m_parentForm.Shown -= new EventHandler(ParentForm_Shown); 
        }
        /// <summary>
        /// CheckPermeter
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        private bool CheckPermeter(Control parent, ref string message, ref string title)
        {
            // Null strings are still normalised when the parent check fails, so callers always get
            // non-null strings back.
            bool result = true;
            if ((parent ==null)||(parent.IsDisposed ==true))
            {
                result = false;
            }
            if (message == null)
            {
                message = string.Empty;
            }
            if (title == null)
            {
                title = string.Empty;
            }
            return result;
        }
        /// <summary>
        /// 窗体位置改变的事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void ParentForm_LocationChanged(object sender, EventArgs e)
        {
            if (m_parentForm != null)
            {
                // Any move of the form hides the balloon.
                this.Hide(m_parentForm);
            }
        }

        /// <summary>
        /// 窗体失去焦点的事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            // Hide is called against both the control and the form when the window deactivates.
            if (m_parent != null)
            {
                this.Hide(m_parent);
            }
            if (m_parentForm != null)
            {
                this.Hide(m_parentForm);
            }
        }

        /// <summary>
        /// 控件失去焦点的事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void Parent_LostFocus(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                this.Hide(m_parent);
            }
        }
    }
}
