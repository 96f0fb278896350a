using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls
{
    /// <summary>
    /// Registration dialog of the viewer's trial: says how many trial days are left, or that the
    /// trial has expired. It takes no key: thisKey stays empty and it never answers Yes, so
    /// RegisterHelper keeps the trial state.
    /// </summary>
    public class RegisterForm : Form
    {
        public string thisKey = "";

        public RegisterForm(bool isExpired, int trialDays)
        {
            Text = "Register";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 80);
            Label lbl = new Label();
            lbl.Text = isExpired ? "The trial period has expired." : "Trial version: " + trialDays + " day(s) remaining.";
            lbl.SetBounds(12, 12, 296, 30);
            lbl.Parent = this;
            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(228, 46, 80, 26);
            btnClose.Parent = this;
            CancelButton = btnClose;
        }
    }

    /// <summary>
    /// Shown while a registration completes, with the key being registered.
    /// </summary>
    public class Registering : Form
    {
        public Registering(string key)
        {
            Text = "Registering";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 40);
            Label lbl = new Label();
            lbl.Text = "Registering " + key;
            lbl.SetBounds(12, 12, 296, 20);
            lbl.Parent = this;
        }
    }

    /// <summary>
    /// The viewer's licence window, with the software's name.
    /// </summary>
    public class License : Form
    {
        public License()
        {
            Text = "License";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 80);
            Label lbl = new Label();
            lbl.Text = Statix.softwareName;
            lbl.SetBounds(12, 12, 296, 30);
            lbl.Parent = this;
            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(228, 46, 80, 26);
            btnClose.Parent = this;
            CancelButton = btnClose;
        }
    }
}
