namespace WorkBench.UserControls.Configurator.DataViewer
{
    partial class TransferringDataUC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferringDataUC));
            this.lblDesc = new System.Windows.Forms.Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.pbGears = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbGears)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(22, 105);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(274, 26);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "Downloading Preview Data";
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(46, 158);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(241, 29);
            this.pBar.TabIndex = 1;
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.Location = new System.Drawing.Point(63, 207);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(0, 13);
            this.lblTimeRemaining.TabIndex = 2;
            // 
            // pbGears
            // 
            this.pbGears.BackColor = System.Drawing.Color.Transparent;
            this.pbGears.Image = ((System.Drawing.Image)(resources.GetObject("pbGears.Image")));
            this.pbGears.Location = new System.Drawing.Point(39, 193);
            this.pbGears.Name = "pbGears";
            this.pbGears.Size = new System.Drawing.Size(120, 120);
            this.pbGears.TabIndex = 3;
            this.pbGears.TabStop = false;
            this.pbGears.Visible = false;
            // 
            // TransferringDataUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbGears);
            this.Controls.Add(this.lblTimeRemaining);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.lblDesc);
            this.Name = "TransferringDataUC";
            this.Size = new System.Drawing.Size(343, 358);
            ((System.ComponentModel.ISupportInitialize)(this.pbGears)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.ProgressBar pBar;
        public System.Windows.Forms.Label lblTimeRemaining;
        private System.Windows.Forms.PictureBox pbGears;
        private System.Windows.Forms.Label lblDesc;

    }
}
