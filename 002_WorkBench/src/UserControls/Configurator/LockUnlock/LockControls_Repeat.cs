/*
 * Lets the user keep the stored password or enter a new one. After every radio switch or text
 * change it raises EnableApply or DisableApply, checking the new entries with
 * LockControls_First.IsValidPassword. Changed is the single handler for all four inputs. It
 * recomputes everything from the controls' current state, so repeated calls are harmless.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.LockUnlock
{
    /// <summary>
    /// Locking again when a password is already stored: keep the existing password, or type a new
    /// one twice. Apply is enabled for the existing one, or while the new entries match and follow
    /// the password rule.
    /// </summary>
    public class LockControls_Repeat : UserControl
    {
        public event EventHandler EnableApply;
        public event EventHandler DisableApply;

        public RadioButton radExisting;
        private RadioButton radNew;
        public TextBox txtNewPass1;
        private TextBox txtNewPass2;
        private Label lblNewPass1;
        private Label lblNewPass2;
        private IContainer components = null;

        public LockControls_Repeat()
        {
            InitializeComponent();
        }

        private void Changed(object sender, EventArgs e)
        {
            // The new-password boxes can be edited only while radNew is checked. Their text is
            // kept when they are disabled.
            txtNewPass1.Enabled = txtNewPass2.Enabled = radNew.Checked;
            // With radExisting checked the new boxes are ignored, so leftover entries that don't
            // match still give EnableApply.
            bool valid = radExisting.Checked ||
                (LockControls_First.IsValidPassword(txtNewPass1.Text) && txtNewPass1.Text == txtNewPass2.Text);
            EventHandler handler = valid ? EnableApply : DisableApply;
            if (handler != null) handler(this, new EventArgs());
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
            this.radExisting = new RadioButton();
            this.radNew = new RadioButton();
            this.lblNewPass1 = new Label();
            this.txtNewPass1 = new TextBox();
            this.lblNewPass2 = new Label();
            this.txtNewPass2 = new TextBox();
            this.SuspendLayout();
            // 
            // radExisting
            // 
            this.radExisting.AutoSize = true;
            this.radExisting.Checked = true;
            this.radExisting.Location = new Point(0, 3);
            this.radExisting.Name = "radExisting";
            this.radExisting.TabIndex = 0;
            this.radExisting.TabStop = true;
            this.radExisting.Text = "Use the existing password";
            this.radExisting.CheckedChanged += new EventHandler(this.Changed);
            // 
            // radNew
            // 
            this.radNew.AutoSize = true;
            this.radNew.Location = new Point(0, 28);
            this.radNew.Name = "radNew";
            this.radNew.TabIndex = 1;
            this.radNew.Text = "Use a new password";
            this.radNew.CheckedChanged += new EventHandler(this.Changed);
            // 
            // lblNewPass1
            // 
            this.lblNewPass1.AutoSize = true;
            this.lblNewPass1.Location = new Point(17, 59);
            this.lblNewPass1.Name = "lblNewPass1";
            this.lblNewPass1.Text = "New Password";
            // 
            // txtNewPass1
            // 
            this.txtNewPass1.Enabled = false;
            this.txtNewPass1.Location = new Point(147, 56);
            this.txtNewPass1.MaxLength = 20;
            this.txtNewPass1.Name = "txtNewPass1";
            this.txtNewPass1.Size = new Size(180, 20);
            this.txtNewPass1.TabIndex = 2;
            this.txtNewPass1.UseSystemPasswordChar = true;
            this.txtNewPass1.TextChanged += new EventHandler(this.Changed);
            // 
            // lblNewPass2
            // 
            this.lblNewPass2.AutoSize = true;
            this.lblNewPass2.Location = new Point(17, 89);
            this.lblNewPass2.Name = "lblNewPass2";
            this.lblNewPass2.Text = "Repeat New Password";
            // 
            // txtNewPass2
            // 
            this.txtNewPass2.Enabled = false;
            this.txtNewPass2.Location = new Point(147, 86);
            this.txtNewPass2.MaxLength = 20;
            this.txtNewPass2.Name = "txtNewPass2";
            this.txtNewPass2.Size = new Size(180, 20);
            this.txtNewPass2.TabIndex = 3;
            this.txtNewPass2.UseSystemPasswordChar = true;
            this.txtNewPass2.TextChanged += new EventHandler(this.Changed);
            // 
            // LockControls_Repeat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.txtNewPass2);
            this.Controls.Add(this.lblNewPass2);
            this.Controls.Add(this.txtNewPass1);
            this.Controls.Add(this.lblNewPass1);
            this.Controls.Add(this.radNew);
            this.Controls.Add(this.radExisting);
            this.Name = "LockControls_Repeat";
            this.Size = new Size(340, 111);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
