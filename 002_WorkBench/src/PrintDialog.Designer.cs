namespace WorkBench
{
    public class PrintDialog : System.Windows.Forms.Form
    {
        public enum orientation { PORTRAIT, LANDSCAPE, NULL };
        public enum selection { PRINT, PRINT_PREVIEW, CANCEL };

        public selection thisSelection = selection.CANCEL;
        public orientation thisOrientation = orientation.NULL;
        public string thisPrinter = "";

        private System.Windows.Forms.ComboBox cmbPrinters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radLandscape;
        private System.Windows.Forms.RadioButton radPortrait;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PrintDialog(string defPrinter)
        {
            InitializeComponent();

            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                string printer = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
                this.cmbPrinters.Items.Add(printer);

                if (printer == defPrinter) this.cmbPrinters.SelectedIndex = i;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            thisSelection = selection.CANCEL;
            this.Close();
        }

        private void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            thisSelection = selection.PRINT_PREVIEW;
            SaveSelections();
            this.Close();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            thisSelection = selection.PRINT;
            SaveSelections();
            this.Close();
        }

        private void SaveSelections()
        {
            thisOrientation = (radPortrait.Checked == true) ? orientation.PORTRAIT : orientation.LANDSCAPE;
            thisPrinter = (cmbPrinters.SelectedItem != null) ? cmbPrinters.SelectedItem.ToString() : "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbPrinters = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radLandscape = new System.Windows.Forms.RadioButton();
            this.radPortrait = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // cmbPrinters
            //
            this.cmbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinters.FormattingEnabled = true;
            this.cmbPrinters.Location = new System.Drawing.Point(59, 12);
            this.cmbPrinters.Name = "cmbPrinters";
            this.cmbPrinters.Size = new System.Drawing.Size(206, 21);
            this.cmbPrinters.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Printer:";
            //
            // radLandscape
            //
            this.radLandscape.AutoSize = true;
            this.radLandscape.Checked = true;
            this.radLandscape.Location = new System.Drawing.Point(25, 19);
            this.radLandscape.Name = "radLandscape";
            this.radLandscape.Size = new System.Drawing.Size(78, 17);
            this.radLandscape.TabIndex = 3;
            this.radLandscape.TabStop = true;
            this.radLandscape.Text = "Landscape";
            this.radLandscape.UseVisualStyleBackColor = true;
            //
            // radPortrait
            //
            this.radPortrait.AutoSize = true;
            this.radPortrait.Location = new System.Drawing.Point(128, 19);
            this.radPortrait.Name = "radPortrait";
            this.radPortrait.Size = new System.Drawing.Size(58, 17);
            this.radPortrait.TabIndex = 2;
            this.radPortrait.Text = "Portrait";
            this.radPortrait.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.radPortrait);
            this.groupBox1.Controls.Add(this.radLandscape);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 46);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Orientation";
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(210, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnPrintPreview
            //
            this.btnPrintPreview.Location = new System.Drawing.Point(116, 93);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(77, 23);
            this.btnPrintPreview.TabIndex = 6;
            this.btnPrintPreview.Text = "Print Preview";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            //
            // btnPrint
            //
            this.btnPrint.Location = new System.Drawing.Point(65, 93);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(45, 23);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            // PrintDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 123);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPrinters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(284, 147);
            this.MinimumSize = new System.Drawing.Size(284, 147);
            this.Name = "PrintDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
