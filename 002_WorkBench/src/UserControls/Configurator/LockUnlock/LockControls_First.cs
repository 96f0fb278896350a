/*
 * Checks a new password as it is typed and reports the result through events, not a return value.
 * Each change in either box re-runs the check and raises exactly one of EnableApply or
 * DisableApply, so the host always has the latest state after a keystroke. Enter in either box
 * raises EnterPressed. IsValidPassword is static and is also used by LockControls_Repeat.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.LockUnlock
{
    /// <summary>
    /// A new password typed twice. Apply is enabled only while both entries match and follow the
    /// password rule (4 to 20 letters and digits); Enter in either box asks to apply.
    /// </summary>
    public class LockControls_First : UserControl
    {
        public event EventHandler EnableApply;
        public event EventHandler DisableApply;
        public event EventHandler EnterPressed;

        public TextBox txtPass1;
        private TextBox txtPass2;
        private Label lblPass1;
        private Label lblPass2;
        private IContainer components = null;

        public LockControls_First()
        {
            InitializeComponent();
        }

        /// <summary>4 to 20 characters, letters and digits only.</summary>
        public static bool IsValidPassword(string pass)
        {
            // pass must not be null, since Length would throw. Example: "ab12" passes (4
            // characters), while "ab1" and "ab-12" fail. An empty box fails even when both boxes
            // match.
            return pass.Length >= 4 && pass.Length <= 20 && pass.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'));
        }

        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            // The boxes must match exactly, and the comparison is case-sensitive.
            EventHandler handler = (IsValidPassword(txtPass1.Text) && txtPass1.Text == txtPass2.Text) ? EnableApply : DisableApply;
            if (handler != null) handler(this, new EventArgs());
        }

        private void txtPass_KeyDown(object sender, KeyEventArgs e)
        {
            // With no EnterPressed subscriber, Enter goes through to the box unchanged.
            if (e.KeyCode == Keys.Enter && EnterPressed != null)
            {
                // Keeps the Enter key from reaching the text box as a keypress.
                e.SuppressKeyPress = true;
                EnterPressed(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPass1 = new Label();
            this.txtPass1 = new TextBox();
            this.lblPass2 = new Label();
            this.txtPass2 = new TextBox();
            this.SuspendLayout();
            // 
            // lblPass1
            // 
            this.lblPass1.AutoSize = true;
            this.lblPass1.Location = new Point(0, 6);
            this.lblPass1.Name = "lblPass1";
            this.lblPass1.Text = "Password";
            // 
            // txtPass1
            // 
            this.txtPass1.Location = new Point(130, 3);
            this.txtPass1.MaxLength = 20;
            this.txtPass1.Name = "txtPass1";
            this.txtPass1.Size = new Size(180, 20);
            this.txtPass1.TabIndex = 0;
            this.txtPass1.UseSystemPasswordChar = true;
            this.txtPass1.TextChanged += new EventHandler(this.txtPass_TextChanged);
            this.txtPass1.KeyDown += new KeyEventHandler(this.txtPass_KeyDown);
            // 
            // lblPass2
            // 
            this.lblPass2.AutoSize = true;
            this.lblPass2.Location = new Point(0, 36);
            this.lblPass2.Name = "lblPass2";
            this.lblPass2.Text = "Repeat Password";
            // 
            // txtPass2
            // 
            this.txtPass2.Location = new Point(130, 33);
            this.txtPass2.MaxLength = 20;
            this.txtPass2.Name = "txtPass2";
            this.txtPass2.Size = new Size(180, 20);
            this.txtPass2.TabIndex = 1;
            this.txtPass2.UseSystemPasswordChar = true;
            this.txtPass2.TextChanged += new EventHandler(this.txtPass_TextChanged);
            this.txtPass2.KeyDown += new KeyEventHandler(this.txtPass_KeyDown);
            // 
            // LockControls_First
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.txtPass2);
            this.Controls.Add(this.lblPass2);
            this.Controls.Add(this.txtPass1);
            this.Controls.Add(this.lblPass1);
            this.Name = "LockControls_First";
            this.Size = new Size(320, 58);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
