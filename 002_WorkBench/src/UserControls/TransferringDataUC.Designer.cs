namespace WorkBench.UserControls
{
    partial class TransferringDataUC
    {
        public System.Windows.Forms.Label lblDesc;
        public System.Windows.Forms.ProgressBar pBar;
        public System.Windows.Forms.Label lblTimeRemaining;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.lblDesc = new System.Windows.Forms.Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(22, 61);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(292, 26);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "Downloading Preview Data...";
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(43, 114);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(241, 29);
            this.pBar.TabIndex = 1;
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.Location = new System.Drawing.Point(60, 163);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(0, 13);
            this.lblTimeRemaining.TabIndex = 2;
            // 
            // TransferringDataUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTimeRemaining);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.lblDesc);
            this.Name = "TransferringDataUC";
            this.Size = new System.Drawing.Size(337, 226);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
