using System;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal partial class uc_MaxMinToolsPanel : System.Windows.Forms.UserControl
    {
        public event ToolBarButtonClickEventHandler OnMaxMinToolsClick;
        private void initLanguage()
        {
            toolBarButton1.Text = BrilatorStrings.ToolString.Max;
            toolBarButton2.Text = BrilatorStrings.ToolString.Min;
            toolBarButton3.Text = BrilatorStrings.ToolString.Resume;
        }
        public uc_MaxMinToolsPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Highlights the clicked tool, then passes the click to the host. Button i takes image 2i
        /// when chosen and 2i+1 when idle: max 0/1, min 2/3, undo 4/5.
        /// </summary>
        private void tlbrMaxMin_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            int i = 0;
            try
            {
                foreach (ToolBarButton btn in tlbrMaxMin.Buttons)
                {
                    if (btn == e.Button)
                    {
                        tlbrMaxMin.Buttons[i].ImageIndex = i * 2;
                    }
                    else
                    {
                        tlbrMaxMin.Buttons[i].ImageIndex = i * 2 + 1;
                    }
                    i++;
                    // Toggle state is reset on each click; the image alone shows the selection.
                    btn.Pushed = false;
                }
                OnMaxMinToolsClick(sender, e);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns all buttons to their idle odd-index image.
        /// </summary>
        public void ClearSelectedButton()
        {
            int i = 0;
            try
            {
                foreach (ToolBarButton btn in tlbrMaxMin.Buttons)
                {
                    tlbrMaxMin.Buttons[i].ImageIndex = i * 2 + 1;
                    i++;
                }
            }
            catch
            {
            }
        }
        private void uc_MaxMinToolsPanel_Load(object sender, EventArgs e)
        {
            // Localized captions overwrite the designer text.
            initLanguage();
        }
    }
}
