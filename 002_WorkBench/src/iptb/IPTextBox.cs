using System.Windows.Forms;

namespace iptb
{
    /// <summary>
    /// Entry box for an IPv4 address (the Settings dialog's): takes digits and dots only, at most
    /// "255.255.255.255", and shows ToolTipText on hover.
    /// </summary>
    public class IPTextBox : TextBox
    {
        private readonly ToolTip toolTip = new ToolTip();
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
                toolTipText = value ?? "";
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // control keys (backspace, copy, paste) pass
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
