/*
 * Shows a three-button toolbar of ROI drawing tools that marks the chosen tool only by image. The
 * image list holds two images per button: the button at position i uses slot i*2 when chosen and
 * slot i*2+1 when idle. A click swaps the images and then forwards the click through
 * OnForecastROIToolsClick. ClearSelectedButton puts every button back on its idle slot, which is
 * the state the designer starts with.
 */
using System;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal partial class uc_ForecastROIToolsPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised with the toolbar's own sender and args after the images change, so e.Button.Tag
        /// tells handlers which tool was picked.
        /// </summary>
        public event ToolBarButtonClickEventHandler OnForecastROIToolsClick;
        /// <summary>
        /// Runs from the Load handler, replacing the designer texts with localized strings.
        /// </summary>
        private void initLanguage()
        {
            toolBarButton2.Text = BrilatorStrings.ToolString.Poligon;
            toolBarButton3.Text = BrilatorStrings.ToolString.Remove;
            toolBarButton4.Text = BrilatorStrings.ToolString.Resume;
        }
        public uc_ForecastROIToolsPanel()
        {
            InitializeComponent();
        }
        private void tlbrForecastROI_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            int i = 0;
            try
            {
                // i advances in foreach order, so Buttons[i] is btn; clicking the second button
                // gives indexes 1, 2, 5.
                foreach (ToolBarButton btn in tlbrForecastROI.Buttons)
                {
                    if (btn == e.Button)
                    {
                        tlbrForecastROI.Buttons[i].ImageIndex = i * 2;
                    }
                    else
                    {
                        tlbrForecastROI.Buttons[i].ImageIndex = i * 2 + 1;
                    }
                    i++;
                    // Clearing Pushed keeps the toggle buttons from staying down, leaving the
                    // image as the only selection cue.
                    btn.Pushed = false;
                }
                // With no subscriber this call throws, and the empty catch absorbs it after the
                // images have already changed.
                OnForecastROIToolsClick(sender, e);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Unlike a click, this raises no event and leaves Pushed untouched.
        /// </summary>
        public void ClearSelectedButton()
        {
            int i = 0;
            try
            {
                foreach (ToolBarButton btn in tlbrForecastROI.Buttons)
                {
                    tlbrForecastROI.Buttons[i].ImageIndex = i * 2 + 1;
                    i++;
                }
            }
            catch
            {
            }
        }
        private void uc_ForecastROIToolsPanel_Load(object sender, EventArgs e)
        {
            initLanguage();
        }
    }
}
