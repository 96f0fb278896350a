using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    partial class Tools_DataGridView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tools_DataGridView));
            this.pnlExportCSV = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSamplesPg = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numPageJump = new System.Windows.Forms.NumericUpDown();
            this.pnlJumpToPage = new System.Windows.Forms.Panel();
            this.pnlFirst = new System.Windows.Forms.Panel();
            this.pnlLast = new System.Windows.Forms.Panel();
            this.pnlPrev = new System.Windows.Forms.Panel();
            this.pnlNext = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numPageJump)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlExportCSV
            // 
            this.pnlExportCSV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlExportCSV.BackgroundImage")));
            this.pnlExportCSV.Location = new System.Drawing.Point(0, 7);
            this.pnlExportCSV.Name = "pnlExportCSV";
            this.pnlExportCSV.Size = new System.Drawing.Size(39, 28);
            this.pnlExportCSV.TabIndex = 0;
            this.pnlExportCSV.Click += new System.EventHandler(this.pnlExportCSV_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Location = new System.Drawing.Point(39, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 28);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Samples/Page";
            // 
            // cmbSamplesPg
            // 
            this.cmbSamplesPg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplesPg.FormattingEnabled = true;
            this.cmbSamplesPg.Items.AddRange(new object[] {
            "25",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.cmbSamplesPg.Location = new System.Drawing.Point(136, 11);
            this.cmbSamplesPg.Name = "cmbSamplesPg";
            this.cmbSamplesPg.Size = new System.Drawing.Size(51, 21);
            this.cmbSamplesPg.TabIndex = 3;
            this.cmbSamplesPg.SelectedIndexChanged += new System.EventHandler(this.cmbSamplesPg_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Location = new System.Drawing.Point(188, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(20, 28);
            this.panel2.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Page";
            // 
            // numPageJump
            // 
            this.numPageJump.Location = new System.Drawing.Point(244, 12);
            this.numPageJump.Name = "numPageJump";
            this.numPageJump.Size = new System.Drawing.Size(51, 20);
            this.numPageJump.TabIndex = 6;
            // 
            // pnlJumpToPage
            // 
            this.pnlJumpToPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlJumpToPage.BackgroundImage")));
            this.pnlJumpToPage.Location = new System.Drawing.Point(301, 7);
            this.pnlJumpToPage.Name = "pnlJumpToPage";
            this.pnlJumpToPage.Size = new System.Drawing.Size(30, 28);
            this.pnlJumpToPage.TabIndex = 7;
            this.pnlJumpToPage.Click += new System.EventHandler(this.pnlPageJump_Click);
            // 
            // pnlFirst
            // 
            this.pnlFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFirst.BackgroundImage")));
            this.pnlFirst.Location = new System.Drawing.Point(337, 7);
            this.pnlFirst.Name = "pnlFirst";
            this.pnlFirst.Size = new System.Drawing.Size(23, 28);
            this.pnlFirst.TabIndex = 8;
            this.pnlFirst.Click += new System.EventHandler(this.pnlFirst_Click);
            // 
            // pnlLast
            // 
            this.pnlLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLast.BackgroundImage")));
            this.pnlLast.Location = new System.Drawing.Point(420, 7);
            this.pnlLast.Name = "pnlLast";
            this.pnlLast.Size = new System.Drawing.Size(23, 28);
            this.pnlLast.TabIndex = 9;
            this.pnlLast.Click += new System.EventHandler(this.pnlLast_Click);
            // 
            // pnlPrev
            // 
            this.pnlPrev.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlPrev.BackgroundImage")));
            this.pnlPrev.Location = new System.Drawing.Point(366, 7);
            this.pnlPrev.Name = "pnlPrev";
            this.pnlPrev.Size = new System.Drawing.Size(21, 28);
            this.pnlPrev.TabIndex = 10;
            this.pnlPrev.Click += new System.EventHandler(this.pnlPrev_Click);
            // 
            // pnlNext
            // 
            this.pnlNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNext.BackgroundImage")));
            this.pnlNext.Location = new System.Drawing.Point(393, 7);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(21, 28);
            this.pnlNext.TabIndex = 11;
            this.pnlNext.Click += new System.EventHandler(this.pnlNext_Click);
            // 
            // Tools_DataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.pnlPrev);
            this.Controls.Add(this.pnlLast);
            this.Controls.Add(this.pnlFirst);
            this.Controls.Add(this.pnlJumpToPage);
            this.Controls.Add(this.numPageJump);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSamplesPg);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlExportCSV);
            this.Name = "Tools_DataGridView";
            this.Size = new System.Drawing.Size(443, 42);
            ((System.ComponentModel.ISupportInitialize)(this.numPageJump)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel pnlExportCSV;
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Label label2;
        private Panel pnlJumpToPage;
        private Panel pnlFirst;
        private Panel pnlLast;
        private Panel pnlPrev;
        private Panel pnlNext;
        public NumericUpDown numPageJump;
        public ComboBox cmbSamplesPg;
    }
}
