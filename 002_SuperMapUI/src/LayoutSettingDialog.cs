/*
 * Wraps LayoutSettingForm as a component. An instance owns one form, hands it the MapLayout
 * through the Maplayout property and shows it modally, returning None when no layout has been set.
 * The static ShowDialog overloads instead create, show and dispose a separate form on each call,
 * optionally with a custom title. The owned form is disposed along with the component.
 */
using System;
using SuperMap.Layout;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace SuperMap.UI
{
    /// <summary>
    /// 布局属性设置对话框组件。
    /// </summary>
    /// <remarks>
    /// LayoutSettingDialog 控件主要用于快速显示布局视图对象的属性设置界面 </remarks>
    [ToolboxBitmap(typeof(LayoutSettingDialog))]
    public class LayoutSettingDialog : DialogBase
    {
        /// <summary>
        /// Created in each constructor and handed to DialogBase through Form; set to null in
        /// Dispose.
        /// </summary>
        LayoutSettingForm m_LayoutSettingForm;
        private MapLayout m_maplayout;

        /// <summary>
        /// 获取或设置要显示的布局视图对象。
        /// </summary>
        /// <value>要打开的布局视图对象。</value>
        /// <remarks>布局视图对象描述布局的属性，包含页面尺寸，页边距，高宽比，锁定高宽比，高宽比方法等布局相关的属性。详见 MapLayout 类说明。</remarks>
        public MapLayout Maplayout
        {
            get
            {
                return m_maplayout;
            }
            set
            {
                m_maplayout = value;
                // Also passes the layout to the form, which gives it to its setting control.
                m_LayoutSettingForm.Maplayout = value;
            }
        }

        /// <summary>
        /// 默认构造器。
        /// </summary>
        /// <remarks>新创建的布局设置对话框组件显示的布局视图对象为null。您需要通过设置 Maplayout 属性为其赋值。</remarks>
        public LayoutSettingDialog()
        {
            m_LayoutSettingForm = new LayoutSettingForm();
            Form = m_LayoutSettingForm;
        }

        /// <summary>
        /// 指定布局视图对象的构造器
        /// </summary>
        /// <param name="maplayout">指定的布局视图对象</param>
        public LayoutSettingDialog(MapLayout maplayout)
        {
            m_LayoutSettingForm = new LayoutSettingForm();
            Form = m_LayoutSettingForm;
            // Goes through the property so the form also receives the layout.
            Maplayout = maplayout;
        }

        /// <summary>
        /// 打开布局属性设置的对话框窗体。
        /// <returns>窗体结果。</returns>
        /// </summary>
        public DialogResult ShowDialog()
        {
            // A null owner lets the form open without a parent window.
            return this.ShowDialog(null);
        }

        /// <summary>
        /// 打开布局属性设置的对话框窗体。
        /// <param name="owner">父窗体。</param>
        /// <returns>窗体结果。</returns>
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            // With no layout set, nothing is shown and None is returned.
            if (m_maplayout == null)
            {
                return DialogResult.None;
            }
            return m_LayoutSettingForm.ShowDialog(owner);
        }


        /// <summary>
        /// 打开设置布局视图对象的属性对话框。
        /// <param name="maplayout">所设置的布局视图对象</param>
        /// </summary>
        public static void ShowDialog(MapLayout maplayout)
        {
            // An empty title leaves the form's default text in place.
            ShowDialog(maplayout, string.Empty);
        }

        /// <summary>
        /// 打开设置布局视图对象的属性对话框。
        /// </summary>
        /// <param name="maplayout">所设置的布局视图对象</param>
        /// <param name="title">标题</param>
        public static void ShowDialog(MapLayout maplayout, string title)
        {
            try
            {
                LayoutSettingForm dlg = new LayoutSettingForm();
                if (!string.IsNullOrEmpty(title))
                {
                    dlg.Text = title;
                }
                dlg.Maplayout = maplayout;
                // Blocks until the form closes; the result is discarded and the form is disposed
                // afterwards.
                dlg.ShowDialog();
                dlg.Dispose();
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The form is disposed whatever the value of disposing, then set to null so a second
            // Dispose call skips it.
            if (m_LayoutSettingForm != null)
            {
                m_LayoutSettingForm.Dispose();
                m_LayoutSettingForm = null;
            }
            base.Dispose(disposing);
        }
    }
}
