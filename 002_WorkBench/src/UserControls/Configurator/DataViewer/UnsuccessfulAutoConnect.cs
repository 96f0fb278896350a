/*
 * Shows a failed auto-connection message with a retry button; clicking the button raises
 * RetryClicked, or does nothing if no handler is attached.
 */
using System;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class UnsuccessfulAutoConnect : UserControl
    {
        public event EventHandler RetryClicked;
        public UnsuccessfulAutoConnect()
        {
            InitializeComponent();
            label1.Text = "Auto-connection has failed";
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            if (RetryClicked != null)
                RetryClicked(this, EventArgs.Empty);
        }
    }
}
