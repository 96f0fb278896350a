// Stand-in for the third-party iptb IP address entry control (iptb.IPTextBox), which cannot be
// had: a TextBox that takes only an IPv4 address's characters (digits and dots) and carries
// a tool tip text. Compiled into WorkBench (WorkBench.csproj links this file).
using System.Windows.Forms;

namespace iptb
{
    public class IPTextBox : TextBox
    {
        private ToolTip toolTip = new ToolTip();
        private string toolTipText = "";

        public IPTextBox()
        {
            MaxLength = 15;
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
