/*
 * Shows either a progress bar with remaining-time text or a processing message with a gears image.
 * The constructor flag picks which, and ShowProcessing can switch to processing later. Visible
 * parts are re-centred horizontally on each update.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Define.Utilities;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class TransferringDataUC : UserControl
    {
        public TransferringDataUC(bool showProcessing)
        {
            InitializeComponent();

            if (showProcessing)
            {
                ShowProcessing();
            }
            else
            {
                lblTimeRemaining.Visible = pbGears.Visible = false;
            }
        }

        public void UpdateProgress(int perc, string timeRemain)
        {
            pBar.Value = perc;
            lblTimeRemaining.Text = timeRemain;

            // The time text stays hidden until progress passes 10 percent, and nothing here hides
            // it again.
            if (perc > 10)
                lblTimeRemaining.Visible = true;

            CenterGraphics();

            Helper.InvalidateAndRefreshControl(pBar);
            Helper.InvalidateAndRefreshControl(lblTimeRemaining);
            // Lets the pending repaints run while the caller keeps the UI thread busy.
            Application.DoEvents();
        }

        public void CenterGraphics()
        {
            // At the designer width of 343 the centre is 171, so the 241-wide bar moves to X 51.
            int controlWidthMid = Width / 2;
            lblDesc.Location = new Point(controlWidthMid - lblDesc.Width / 2, lblDesc.Location.Y);
            lblTimeRemaining.Location = new Point(controlWidthMid - lblTimeRemaining.Width / 2, lblTimeRemaining.Location.Y);
            pBar.Location = new Point(controlWidthMid - pBar.Width / 2, pBar.Location.Y);
            pbGears.Location = new Point(controlWidthMid - pbGears.Width / 2, pbGears.Location.Y);
        }

        /// <summary>
        /// Changes displayed graphics from data loading to data processing.
        /// </summary>
        public void ShowProcessing()
        {
            pBar.Visible = lblTimeRemaining.Visible = false;
            lblDesc.Text = "Processing data for display";
            CenterGraphics();
            pbGears.Visible = true;
            Helper.InvalidateAndRefreshControl(this);
        }
    }
}
