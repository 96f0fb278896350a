/*
 * Wizard page that collects IP settings: either a dynamic or a static address for the Control Room
 * device, with gateway and subnet mask, plus a static address for the Field device. Key presses in
 * the address boxes are filtered to digits, dots and control keys. Next trims every box, runs the
 * static-address checks and raises the static NextClicked event only when they pass, and Cancel
 * raises CancelClicked. The static helpers CheckIpAddress and GetBaudFromLine need no instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink
{
    public class CloudLANSettings : UserControl
    {
        private TextBox txtIPAdd_Control;
        private TextBox txtSubnetMask_Control;
        private Label label4;
        private TextBox txtGateway_Control;
        private Label label3;
        private TextBox txtIPAdd_Field;
        private Label label7;
        private Label lblControlTitle;
        private Label lblFieldTitle;
        private RadioButton radDynamic_Control;
        private RadioButton radStatic_Control;
        private Panel pnlNext;
        private Panel pnlCancel;
        private Label lblNote;
        private IContainer components = null;

        public CloudLANSettings()
        {
            InitializeComponent();

            // Replaces the short designer text with the full note shown beside the inputs.
            lblNote.Text = "A Dynamic IP address is automatically allocated and may change from time to time.\n\nA Static IP address is fixed.";
            lblNote.Text += "\n\nThe Field Device must be allocated a Static IP address on your local network.";
            lblNote.Text += "\n\nIf you are unsure which IP addresses are available on your local network for static IP assignment consult your network administrator.";
        }


        /// <summary>
        /// Public so the host can replace the title image to match the link type.
        /// </summary>
        public Panel pnlTitle;

        /// <summary>
        /// Static, so handlers attach to the type rather than to one page; sender is the page that
        /// was clicked.
        /// </summary>
        public static event EventHandler NextClicked;
        public static event EventHandler CancelClicked;

        /// <summary>
        /// Dynamic mode passes without checking anything. In static mode it checks the IP, then the
        /// gateway, then the subnet mask, and only the first failure is shown. The Field address is
        /// not checked here.
        /// </summary>
        private bool Validate()
        {
            if (radStatic_Control.Checked == true)
            {
                if (CheckIpAddress(txtIPAdd_Control.Text) == false)
                {
                    MyMessageBox.Show("Invalid IP Address", MyMessageBox.Icons.CROSS);
                    return false;
                }
                if (CheckIpAddress(txtGateway_Control.Text) == false)
                {
                    MyMessageBox.Show("Invalid Gateway IP Address", MyMessageBox.Icons.CROSS);
                    return false;
                }
                if (CheckIpAddress(txtSubnetMask_Control.Text) == false)
                {
                    MyMessageBox.Show("Invalid Subnet Mask", MyMessageBox.Icons.CROSS);
                    return false;
                }

                return true;
            }
            return true;
        }

        public static bool CheckIpAddress(string addr)
        {
            string[] splot = addr.Split('.');
            if (splot.Length != 4) return false;
            else
            {
                try
                {
                    for (int i = 0; i < 4; i++)
                    {
                        int val = Convert.ToInt32(splot[i]);
                        if (val < 0 || val > 255) return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the text after the last dot, then the text before the first comma, and parses it:
        /// "Port.9600,8,N,1" gives 9600. Text that does not parse, such as "abc", gives 0.
        /// </summary>
        public static int GetBaudFromLine(string line)
        {
            string[] splot = line.Split('.');
            if (splot.Length < 1) return 0;
            else
            {
                string[] splot2 = splot[splot.Length - 1].Split(',');
                if (splot2.Length < 1) return 0;
                else
                {
                    int result;
                    bool sucess = int.TryParse(splot2[0], out result);
                    if (sucess) return result;
                    else return 0;
                }
            }
        }

        private void KeyPress_LimitCharsDecAndHyph(object sender, KeyPressEventArgs e)
        {
            // Blocks everything but control keys, digits and dots.
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false && e.KeyChar != '.') e.Handled = true;

            if (e.KeyChar == '.')
            {
                TextBox txtBox = (TextBox)sender;

                int count = 0;
                foreach (char c in txtBox.Text)
                {
                    if (c == '.') count++;
                }

                if (count > 2) e.Handled = true;
            }
        }

        /// <summary>
        /// The four KeyPress handlers share one filter.
        /// </summary>
        private void txtIPAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_LimitCharsDecAndHyph(sender, e);
        }

        private void txtGateway_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_LimitCharsDecAndHyph(sender, e);
        }

        private void txtSubnetMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_LimitCharsDecAndHyph(sender, e);
        }

        private void txtSlaveIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress_LimitCharsDecAndHyph(sender, e);
        }

        private void pnlNext_MouseClick(object sender, MouseEventArgs e)
        {
            // Trims before validating, so the text the subscribers read back has no surrounding
            // spaces.
            txtIPAdd_Control.Text = txtIPAdd_Control.Text.Trim();
            txtGateway_Control.Text = txtGateway_Control.Text.Trim();
            txtSubnetMask_Control.Text = txtSubnetMask_Control.Text.Trim();
            txtIPAdd_Field.Text = txtIPAdd_Field.Text.Trim();

            if (Validate() == false) return;

            if (NextClicked != null) NextClicked(this, new EventArgs());
        }

        private void pnlCancel_MouseClick(object sender, MouseEventArgs e)
        {
            if (CancelClicked != null) CancelClicked(this, new EventArgs());
        }

        private void customPictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            int i1, i2;
            i1 = e.X;
            i2 = e.Y;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CloudLANSettings));
            this.txtSubnetMask_Control = new TextBox();
            this.label4 = new Label();
            this.txtGateway_Control = new TextBox();
            this.label3 = new Label();
            this.txtIPAdd_Control = new TextBox();
            this.txtIPAdd_Field = new TextBox();
            this.label7 = new Label();
            this.lblControlTitle = new Label();
            this.lblFieldTitle = new Label();
            this.radDynamic_Control = new RadioButton();
            this.radStatic_Control = new RadioButton();
            this.pnlNext = new Panel();
            this.pnlTitle = new Panel();
            this.pnlCancel = new Panel();
            this.lblNote = new Label();
            this.SuspendLayout();
            // 
            // txtSubnetMask_Control
            // 
            this.txtSubnetMask_Control.Location = new Point(135, 163);
            this.txtSubnetMask_Control.Name = "txtSubnetMask_Control";
            this.txtSubnetMask_Control.Size = new Size(121, 20);
            this.txtSubnetMask_Control.TabIndex = 6;
            this.txtSubnetMask_Control.KeyPress += new KeyPressEventHandler(this.txtSubnetMask_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(40, 166);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Subnet Mask";
            // 
            // txtGateway_Control
            // 
            this.txtGateway_Control.Location = new Point(135, 137);
            this.txtGateway_Control.Name = "txtGateway_Control";
            this.txtGateway_Control.Size = new Size(121, 20);
            this.txtGateway_Control.TabIndex = 4;
            this.txtGateway_Control.KeyPress += new KeyPressEventHandler(this.txtGateway_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 140);
            this.label3.Name = "label3";
            this.label3.Size = new Size(86, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Default Gateway";
            // 
            // txtIPAdd_Control
            // 
            this.txtIPAdd_Control.Location = new Point(135, 111);
            this.txtIPAdd_Control.Name = "txtIPAdd_Control";
            this.txtIPAdd_Control.Size = new Size(121, 20);
            this.txtIPAdd_Control.TabIndex = 2;
            this.txtIPAdd_Control.KeyPress += new KeyPressEventHandler(this.txtIPAdd_KeyPress);
            // 
            // txtIPAdd_Field
            // 
            this.txtIPAdd_Field.Location = new Point(135, 225);
            this.txtIPAdd_Field.Name = "txtIPAdd_Field";
            this.txtIPAdd_Field.Size = new Size(121, 20);
            this.txtIPAdd_Field.TabIndex = 4;
            this.txtIPAdd_Field.KeyPress += new KeyPressEventHandler(this.txtSlaveIP_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 228);
            this.label7.Name = "label7";
            this.label7.Size = new Size(88, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Static IP Address";
            // 
            // lblControlTitle
            // 
            this.lblControlTitle.AutoSize = true;
            this.lblControlTitle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblControlTitle.Location = new Point(20, 64);
            this.lblControlTitle.Name = "lblControlTitle";
            this.lblControlTitle.Size = new Size(237, 18);
            this.lblControlTitle.TabIndex = 6;
            this.lblControlTitle.Text = "Control Room Device's IP Settings";
            // 
            // lblFieldTitle
            // 
            this.lblFieldTitle.AutoSize = true;
            this.lblFieldTitle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldTitle.Location = new Point(20, 202);
            this.lblFieldTitle.Name = "lblFieldTitle";
            this.lblFieldTitle.Size = new Size(173, 18);
            this.lblFieldTitle.TabIndex = 7;
            this.lblFieldTitle.Text = "Field Device's IP Settings";
            // 
            // radDynamic_Control
            // 
            this.radDynamic_Control.AutoSize = true;
            this.radDynamic_Control.Location = new Point(23, 88);
            this.radDynamic_Control.Name = "radDynamic_Control";
            this.radDynamic_Control.Size = new Size(163, 17);
            this.radDynamic_Control.TabIndex = 8;
            this.radDynamic_Control.TabStop = true;
            this.radDynamic_Control.Text = "Dynamic IP Address (Default)";
            this.radDynamic_Control.UseVisualStyleBackColor = true;
            // 
            // radStatic_Control
            // 
            this.radStatic_Control.AutoSize = true;
            this.radStatic_Control.Location = new Point(23, 111);
            this.radStatic_Control.Name = "radStatic_Control";
            this.radStatic_Control.Size = new Size(106, 17);
            this.radStatic_Control.TabIndex = 9;
            this.radStatic_Control.TabStop = true;
            this.radStatic_Control.Text = "Static IP Address";
            this.radStatic_Control.UseVisualStyleBackColor = true;
            // 
            // pnlNext
            // 
            this.pnlNext.BackgroundImage = ((Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new Point(446, 276);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new Size(77, 36);
            this.pnlNext.TabIndex = 16;
            this.pnlNext.MouseClick += new MouseEventHandler(this.pnlNext_MouseClick);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new Point(23, 20);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(333, 29);
            this.pnlTitle.TabIndex = 21;
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackgroundImage = ((Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new Point(12, 276);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new Size(86, 36);
            this.pnlCancel.TabIndex = 22;
            this.pnlCancel.MouseClick += new MouseEventHandler(this.pnlCancel_MouseClick);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new Point(387, 20);
            this.lblNote.MaximumSize = new Size(140, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(136, 26);
            this.lblNote.TabIndex = 23;
            this.lblNote.Text = "A Dynamic IP address may change";
            // 
            // CloudLANSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.pnlCancel);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.txtSubnetMask_Control);
            this.Controls.Add(this.txtIPAdd_Field);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtGateway_Control);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radStatic_Control);
            this.Controls.Add(this.txtIPAdd_Control);
            this.Controls.Add(this.radDynamic_Control);
            this.Controls.Add(this.lblFieldTitle);
            this.Controls.Add(this.lblControlTitle);
            this.Name = "CloudLANSettings";
            this.Size = new Size(534, 322);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
