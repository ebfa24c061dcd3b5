/*
 * Hosts a three-button trip-line toolbar that shows the chosen tool only through its image. Each
 * button at position i owns two image-list slots: i*2 when chosen and i*2+1 when idle. A click
 * sets these images and then passes the click on through OnTripLineToolsClick. ClearSelectedButton
 * returns all buttons to idle, matching the designer's starting indexes 1, 3 and 5.
 */
using System;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal partial class uc_TripLineToolsPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handlers get the toolbar's sender and args, and the designer Tag values tell the tools
        /// apart.
        /// </summary>
        public event ToolBarButtonClickEventHandler OnTripLineToolsClick;
        /// <summary>
        /// Called on Load, so the localized texts replace the designer texts before the panel
        /// shows.
        /// </summary>
        private void initLanguage()
        {
            toolBarButton1.Text = BrilatorStrings.ToolString.Line;
            toolBarButton3.Text = BrilatorStrings.ToolString.Remove;
            toolBarButton4.Text = BrilatorStrings.ToolString.Resume;
        }
        public uc_TripLineToolsPanel()
        {
            InitializeComponent();

        }
        private void tlbrTripLine_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            int i = 0;
            try
            {
                // Buttons[i] and btn are the same button because i follows foreach order; clicking
                // the third button gives indexes 1, 3, 4.
                foreach (ToolBarButton btn in tlbrTripLine.Buttons)
                {
                    if (btn == e.Button)
                    {
                        tlbrTripLine.Buttons[i].ImageIndex = i * 2;
                    }
                    else
                    {
                        tlbrTripLine.Buttons[i].ImageIndex = i * 2 + 1;
                    }
                    i++;
                    // Pushed is reset so no toggle button stays down.
                    btn.Pushed = false;
                }
                // Without a subscriber this throws, and the empty catch swallows it once the
                // images are set.
                OnTripLineToolsClick(sender, e);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Public, so outside callers can drop the selection: indexes become 1, 3, 5 whatever was
        /// chosen, with no event raised.
        /// </summary>
        public void ClearSelectedButton()
        {
            int i = 0;
            try
            {
                foreach (ToolBarButton btn in tlbrTripLine.Buttons)
                {
                    tlbrTripLine.Buttons[i].ImageIndex = i * 2 + 1;
                    i++;
                }
            }
            catch
            {
            }
        }
        private void uc_TripLineToolsPanel_Load(object sender, EventArgs e)
        {
            initLanguage();
        }
    }
}
