namespace WorkBench.UserControls.Configurator
{
    partial class OutputUC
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
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.label4 = new System.Windows.Forms.Label();
            this.numInputFull = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numInputZero = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numInputFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputZero)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "=  20 mA Output";
            // 
            // numInputFull
            // 
            this.numInputFull.Location = new System.Drawing.Point(117, 63);
            this.numInputFull.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numInputFull.Minimum = new decimal(new int[] {
            1410065407,
            2,
            0,
            -2147483648});
            this.numInputFull.Name = "numInputFull";
            this.numInputFull.Size = new System.Drawing.Size(80, 20);
            this.numInputFull.TabIndex = 6;
            this.numInputFull.ValueChanged += new System.EventHandler(this.numInputFull_ValueChanged);
            this.numInputFull.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numInputFull_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(68, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Input of";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(203, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "=  4 mA Output";
            // 
            // numInputZero
            // 
            this.numInputZero.Location = new System.Drawing.Point(117, 27);
            this.numInputZero.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numInputZero.Minimum = new decimal(new int[] {
            1410065407,
            2,
            0,
            -2147483648});
            this.numInputZero.Name = "numInputZero";
            this.numInputZero.Size = new System.Drawing.Size(80, 20);
            this.numInputZero.TabIndex = 1;
            this.numInputZero.ValueChanged += new System.EventHandler(this.numInputZero_ValueChanged);
            this.numInputZero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numInputZero_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Input of";
            // 
            // OutputUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numInputFull);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numInputZero);
            this.Controls.Add(this.label1);
            this.Name = "OutputUC";
            this.Size = new System.Drawing.Size(554, 201);
            ((System.ComponentModel.ISupportInitialize)(this.numInputFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputZero)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numInputZero;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numInputFull;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.HelpProvider helpProvider1;


    }
}
