/*
 * A modal dialog for editing one register value. The constructor shows the register's address and
 * name and picks the input control: a text box for F32 registers, or a numeric spinner for every
 * other type. Save and Save to Flash both call ValidateAndGetValue, which writes the entry as a
 * string into the public regInfo copy. They then close the dialog with OK or Yes respectively,
 * while Cancel closes with Cancel. The caller reads DialogResult and then regInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.DataClasses;

namespace WorkBench
{
    public class RegMod : Form
    {
        public RegInfo regInfo;
        private NumericUpDown numValue;
        private Label label3;
        private Label lblReg;
        private Label lblName;
        private Button btnCancel;
        private Button btnSaveFlash;
        private Label label1;
        private Button btnSave;
        private Label label2;
        private Label label4;
        private Label label5;
        private GroupBox groupBox1;
        private TextBox txtVal;
        private IContainer components = null;

        public RegMod()
        {
            InitializeComponent();
        }

        public RegMod(RegInfo regInfo)
        {
            InitializeComponent();
            // The lines below read the parameter, not this field.
            this.regInfo = new RegInfo(regInfo);
            lblReg.Text = regInfo.regAddress.ToString();
            lblName.Text = regInfo.name;

            try
            {
                if (regInfo.regType == RegType.F32)
                {
                    txtVal.Visible = true;
                    numValue.Visible = false;
                    txtVal.Text = regInfo.value.ToString();
                }
                else
                {
                    numValue.Visible = true;
                    txtVal.Visible = false;
                    // Convert.ToDecimal throws on non-numeric text, and Value throws outside the
                    // spinner's Minimum/Maximum. Either case lands in the catch, which reports the
                    // raw string and resets the spinner to 0.
                    numValue.Value = Convert.ToDecimal(regInfo.value);
                }
            }
            catch
            {
                MyMessageBox.Show("Previous value could not be loaded\nValue: " + regInfo.value, MyMessageBox.Icons.CROSS);
                numValue.Value = 0m;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Passing the field by ref means success stores straight into regInfo.value. On
            // failure the dialog stays open.
            if (ValidateAndGetValue(ref regInfo.value))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnSaveFlash_Click(object sender, EventArgs e)
        {
            if (ValidateAndGetValue(ref regInfo.value))
            {
                // Yes, rather than OK, is how the caller tells a flash save from a plain save.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        private bool ValidateAndGetValue(ref string value)
        {
            if (regInfo.regType == RegType.F32)
            {
                // Parsing and re-formatting normalises the text, so "1.50" is stored as "1.5".
                if (float.TryParse(txtVal.Text, out float f))
                {
                    value = f.ToString();
                }
                else
                {
                    MyMessageBox.Show("Value is not valid", MyMessageBox.Icons.CROSS);
                    return false;
                }
            }
            else
            {
                // No check is needed here because the spinner already clamps to its range.
                value = numValue.Value.ToString();
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            numValue = new NumericUpDown();
            label3 = new Label();
            lblReg = new Label();
            lblName = new Label();
            btnCancel = new Button();
            btnSaveFlash = new Button();
            label1 = new Label();
            btnSave = new Button();
            label2 = new Label();
            label4 = new Label();
            label5 = new Label();
            groupBox1 = new GroupBox();
            txtVal = new TextBox();
            ((ISupportInitialize)numValue).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // numValue
            //
            numValue.Location = new Point(52, 70);
            numValue.Maximum = new decimal(new int[] { 5032704, 1, 0, 0 });
            numValue.Minimum = new decimal(new int[] { 5032704, 1, 0, -2147483648 });
            numValue.Name = "numValue";
            numValue.Size = new Size(171, 20);
            numValue.TabIndex = 2;
            numValue.TextAlign = HorizontalAlignment.Center;
            numValue.ThousandsSeparator = true;
            numValue.Visible = false;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(12, 72);
            label3.Name = "label3";
            label3.Size = new Size(34, 13);
            label3.TabIndex = 3;
            label3.Text = "Value";
            //
            // lblReg
            //
            lblReg.AutoSize = true;
            lblReg.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReg.Location = new Point(92, 9);
            lblReg.Name = "lblReg";
            lblReg.Size = new Size(60, 24);
            lblReg.TabIndex = 4;
            lblReg.Text = "label4";
            //
            // lblName
            //
            lblName.AutoSize = true;
            lblName.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblName.Location = new Point(11, 38);
            lblName.Name = "lblName";
            lblName.Size = new Size(60, 24);
            lblName.TabIndex = 5;
            lblName.Text = "label5";
            //
            // btnCancel
            //
            btnCancel.Location = new Point(173, 97);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(50, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            //
            // btnSaveFlash
            //
            btnSaveFlash.Location = new Point(74, 98);
            btnSaveFlash.Name = "btnSaveFlash";
            btnSaveFlash.Size = new Size(89, 23);
            btnSaveFlash.TabIndex = 7;
            btnSaveFlash.Text = "Save to Flash";
            btnSaveFlash.UseVisualStyleBackColor = true;
            btnSaveFlash.Click += btnSaveFlash_Click;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(11, 9);
            label1.Name = "label1";
            label1.Size = new Size(79, 24);
            label1.TabIndex = 8;
            label1.Text = "Register";
            //
            // btnSave
            //
            btnSave.Location = new Point(15, 98);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(50, 23);
            btnSave.TabIndex = 9;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.ForeColor = Color.Crimson;
            label2.Location = new Point(15, 18);
            label2.Name = "label2";
            label2.Size = new Size(180, 13);
            label2.TabIndex = 10;
            label2.Text = "The flash module has a life of approx";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.ForeColor = Color.Crimson;
            label4.Location = new Point(15, 35);
            label4.Name = "label4";
            label4.Size = new Size(182, 13);
            label4.TabIndex = 11;
            label4.Text = "10,000 saves. To optimize this, leave";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.ForeColor = Color.Crimson;
            label5.Location = new Point(15, 52);
            label5.Name = "label5";
            label5.Size = new Size(183, 13);
            label5.TabIndex = 12;
            label5.Text = "\"Save to flash\" until the final change.";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.ForeColor = Color.Crimson;
            groupBox1.Location = new Point(12, 127);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(211, 74);
            groupBox1.TabIndex = 13;
            groupBox1.TabStop = false;
            groupBox1.Text = "Note";
            //
            // txtVal
            //
            txtVal.Location = new Point(52, 69);
            txtVal.Name = "txtVal";
            txtVal.Size = new Size(171, 20);
            txtVal.TabIndex = 14;
            txtVal.TextAlign = HorizontalAlignment.Center;
            txtVal.Visible = false;
            //
            // RegMod
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLight;
            ClientSize = new Size(236, 211);
            ControlBox = false;
            Controls.Add(txtVal);
            Controls.Add(groupBox1);
            Controls.Add(btnSave);
            Controls.Add(label1);
            Controls.Add(btnSaveFlash);
            Controls.Add(btnCancel);
            Controls.Add(lblName);
            Controls.Add(lblReg);
            Controls.Add(label3);
            Controls.Add(numValue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "RegMod";
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)numValue).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
