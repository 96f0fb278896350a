using System;
using System.Windows.Forms;

namespace Define.UICommon
{
    /// <summary>
    /// A panel that asks its host to close it: the host listens to Closed and removes or hides the
    /// control (or closes the form holding it).
    /// </summary>
    public class ClosableUserControl : UserControl
    {
        public event EventHandler Closed;

        protected void EmitClose(object sender, EventArgs e)
        {
            if (Closed != null)
                Closed(sender, e);
        }
    }
}
