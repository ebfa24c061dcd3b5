using System;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal partial class uc_ROIToolsPanel : System.Windows.Forms.UserControl
    {
        public event ToolBarButtonClickEventHandler OnROIToolsClick;
        private void initLanguage()
        {
            toolBarButton1.Text = BrilatorStrings.ToolString.Rectangle;
            toolBarButton2.Text = BrilatorStrings.ToolString.Poligon;
            toolBarButton3.Text = BrilatorStrings.ToolString.Remove;
            toolBarButton4.Text = BrilatorStrings.ToolString.Resume;
        }
        public uc_ROIToolsPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Highlights the clicked tool, then passes the click to the host. Button i takes image 2i
        /// when chosen and 2i+1 when idle: rectangle 0/1, polygon 2/3, erase 4/5, undo 6/7.
        /// </summary>
        private void tlbrROI_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            int i = 0;
            try
            {
                foreach (ToolBarButton btn in tlbrROI.Buttons)
                {
                    if (btn == e.Button)
                    {
                        tlbrROI.Buttons[i].ImageIndex = i * 2;
                    }
                    else
                    {
                        tlbrROI.Buttons[i].ImageIndex = i * 2 + 1;
                    }
                    i++;
                    // Toggle state is reset on each click; the image alone shows the selection.
                    btn.Pushed = false;
                }
                OnROIToolsClick(sender, e);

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
                foreach (ToolBarButton btn in tlbrROI.Buttons)
                {
                    tlbrROI.Buttons[i].ImageIndex = i * 2 + 1;
                    i++;
                }
            }
            catch
            {
            }
        }
        private void uc_ROIToolsPanel_Load(object sender, EventArgs e)
        {
            // Localized captions overwrite the designer text.
            initLanguage();
        }
    }
}
