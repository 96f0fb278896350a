/*
 * Progress panel configured by DVtype: ONLINE hides the time label, SDCARD hides the bar and
 * relabels. UpdateProgress sets both, repaints, then pumps pending messages.
 */
using System.Windows.Forms;
using Define.Utilities;

namespace WorkBench.UserControls
{
    public partial class TransferringDataUC : UserControl
    {
        public TransferringDataUC(DVtype pDVtype)
        {
            InitializeComponent();
            if (pDVtype == DVtype.ONLINE)
                lblTimeRemaining.Visible = false;
            else if (pDVtype == DVtype.SDCARD)
            {
                pBar.Visible = false;
                lblDesc.Text = "Processing data for display";
            }
        }
        public void UpdateProgress(int perc, string timeRemain)
        {
            // Assigning a value outside the bar's Minimum to Maximum range (0 to 100 by default)
            // throws ArgumentOutOfRangeException.
            pBar.Value = perc;
            lblTimeRemaining.Text = timeRemain;

            // Once perc exceeds 10 the label is shown, including in ONLINE mode; it is never
            // hidden again here.
            if (perc > 10) lblTimeRemaining.Visible = true;

            Helper.InvalidateAndRefreshControl(pBar);
            Helper.InvalidateAndRefreshControl(lblTimeRemaining);

            Application.DoEvents();
        }
    }
}
