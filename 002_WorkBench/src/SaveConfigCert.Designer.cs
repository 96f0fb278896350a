namespace WorkBench
{
    partial class SaveConfigCert
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveConfigCert));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.txtCustPh = new System.Windows.Forms.TextBox();
            this.txtDistPh = new System.Windows.Forms.TextBox();
            this.txtDistName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCustPO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDistInv = new System.Windows.Forms.TextBox();
            this.lblDistInvoice = new System.Windows.Forms.Label();
            this.txtSalesPer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCustContactPers = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlCreatePDF = new System.Windows.Forms.Panel();
            this.pnlCancel = new System.Windows.Forms.Panel();
            this.pnlCreateAndCancel = new System.Windows.Forms.Panel();
            this.pnlTitle_Input1 = new System.Windows.Forms.Panel();
            this.pnlTitle_Input2 = new System.Windows.Forms.Panel();
            this.lblInput1_Range = new System.Windows.Forms.Label();
            this.lblInput2_Range = new System.Windows.Forms.Label();
            this.cmbInput1_Wiring = new System.Windows.Forms.ComboBox();
            this.cmbInput2_Wiring = new System.Windows.Forms.ComboBox();
            this.pnlCreateAndCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(346, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(346, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Ph";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(457, 87);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(192, 20);
            this.txtCustName.TabIndex = 4;
            // 
            // txtCustPh
            // 
            this.txtCustPh.Location = new System.Drawing.Point(457, 115);
            this.txtCustPh.Name = "txtCustPh";
            this.txtCustPh.Size = new System.Drawing.Size(192, 20);
            this.txtCustPh.TabIndex = 5;
            // 
            // txtDistPh
            // 
            this.txtDistPh.Location = new System.Drawing.Point(141, 115);
            this.txtDistPh.Name = "txtDistPh";
            this.txtDistPh.Size = new System.Drawing.Size(179, 20);
            this.txtDistPh.TabIndex = 1;
            // 
            // txtDistName
            // 
            this.txtDistName.Location = new System.Drawing.Point(141, 87);
            this.txtDistName.Name = "txtDistName";
            this.txtDistName.Size = new System.Drawing.Size(179, 20);
            this.txtDistName.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(17, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Ph";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(17, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 17);
            this.label6.TabIndex = 7;
            this.label6.Text = "Name";
            // 
            // txtCustPO
            // 
            this.txtCustPO.Location = new System.Drawing.Point(457, 167);
            this.txtCustPO.Name = "txtCustPO";
            this.txtCustPO.Size = new System.Drawing.Size(192, 20);
            this.txtCustPO.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(346, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 17);
            this.label7.TabIndex = 11;
            this.label7.Text = "Customer PO";
            // 
            // txtDistInv
            // 
            this.txtDistInv.Location = new System.Drawing.Point(141, 167);
            this.txtDistInv.Name = "txtDistInv";
            this.txtDistInv.Size = new System.Drawing.Size(179, 20);
            this.txtDistInv.TabIndex = 3;
            // 
            // lblDistInvoice
            // 
            this.lblDistInvoice.AutoSize = true;
            this.lblDistInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistInvoice.Location = new System.Drawing.Point(17, 168);
            this.lblDistInvoice.Name = "lblDistInvoice";
            this.lblDistInvoice.Size = new System.Drawing.Size(121, 17);
            this.lblDistInvoice.TabIndex = 13;
            this.lblDistInvoice.Text = "Distributor Invoice";
            // 
            // txtSalesPer
            // 
            this.txtSalesPer.Location = new System.Drawing.Point(141, 141);
            this.txtSalesPer.Name = "txtSalesPer";
            this.txtSalesPer.Size = new System.Drawing.Size(179, 20);
            this.txtSalesPer.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(17, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 15;
            this.label9.Text = "Sales Person";
            // 
            // txtCustContactPers
            // 
            this.txtCustContactPers.Location = new System.Drawing.Point(457, 142);
            this.txtCustContactPers.Name = "txtCustContactPers";
            this.txtCustContactPers.Size = new System.Drawing.Size(192, 20);
            this.txtCustContactPers.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(346, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 17);
            this.label11.TabIndex = 17;
            this.label11.Text = "Contact Person";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(20, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 21);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Location = new System.Drawing.Point(20, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 1);
            this.panel2.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(20, 65);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(74, 16);
            this.panel3.TabIndex = 21;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(349, 65);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(67, 16);
            this.panel4.TabIndex = 22;
            // 
            // pnlCreatePDF
            // 
            this.pnlCreatePDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCreatePDF.BackColor = System.Drawing.Color.Transparent;
            this.pnlCreatePDF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCreatePDF.BackgroundImage")));
            this.pnlCreatePDF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCreatePDF.Location = new System.Drawing.Point(524, 12);
            this.pnlCreatePDF.Name = "pnlCreatePDF";
            this.pnlCreatePDF.Size = new System.Drawing.Size(135, 36);
            this.pnlCreatePDF.TabIndex = 9;
            this.pnlCreatePDF.Click += new System.EventHandler(this.pnlCreatePDF_Click);
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackColor = System.Drawing.Color.Transparent;
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCancel.Location = new System.Drawing.Point(10, 12);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(89, 36);
            this.pnlCancel.TabIndex = 8;
            this.pnlCancel.Click += new System.EventHandler(this.pnlCancel_Click);
            // 
            // pnlCreateAndCancel
            // 
            this.pnlCreateAndCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCreateAndCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCreateAndCancel.BackgroundImage")));
            this.pnlCreateAndCancel.Controls.Add(this.pnlCancel);
            this.pnlCreateAndCancel.Controls.Add(this.pnlCreatePDF);
            this.pnlCreateAndCancel.Location = new System.Drawing.Point(0, 401);
            this.pnlCreateAndCancel.Name = "pnlCreateAndCancel";
            this.pnlCreateAndCancel.Size = new System.Drawing.Size(669, 58);
            this.pnlCreateAndCancel.TabIndex = 28;
            // 
            // pnlTitle_Input1
            // 
            this.pnlTitle_Input1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle_Input1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle_Input1.BackgroundImage")));
            this.pnlTitle_Input1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle_Input1.Location = new System.Drawing.Point(20, 207);
            this.pnlTitle_Input1.Name = "pnlTitle_Input1";
            this.pnlTitle_Input1.Size = new System.Drawing.Size(100, 16);
            this.pnlTitle_Input1.TabIndex = 29;
            // 
            // pnlTitle_Input2
            // 
            this.pnlTitle_Input2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle_Input2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle_Input2.BackgroundImage")));
            this.pnlTitle_Input2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle_Input2.Location = new System.Drawing.Point(349, 207);
            this.pnlTitle_Input2.Name = "pnlTitle_Input2";
            this.pnlTitle_Input2.Size = new System.Drawing.Size(100, 16);
            this.pnlTitle_Input2.TabIndex = 30;
            // 
            // lblInput1_Range
            // 
            this.lblInput1_Range.AutoSize = true;
            this.lblInput1_Range.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput1_Range.Location = new System.Drawing.Point(15, 231);
            this.lblInput1_Range.Name = "lblInput1_Range";
            this.lblInput1_Range.Size = new System.Drawing.Size(78, 15);
            this.lblInput1_Range.TabIndex = 31;
            this.lblInput1_Range.Text = "Temperature";
            // 
            // lblInput2_Range
            // 
            this.lblInput2_Range.AutoSize = true;
            this.lblInput2_Range.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput2_Range.Location = new System.Drawing.Point(346, 231);
            this.lblInput2_Range.Name = "lblInput2_Range";
            this.lblInput2_Range.Size = new System.Drawing.Size(78, 15);
            this.lblInput2_Range.TabIndex = 32;
            this.lblInput2_Range.Text = "Temperature";
            // 
            // cmbInput1_Wiring
            // 
            this.cmbInput1_Wiring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput1_Wiring.FormattingEnabled = true;
            this.cmbInput1_Wiring.Location = new System.Drawing.Point(141, 230);
            this.cmbInput1_Wiring.Name = "cmbInput1_Wiring";
            this.cmbInput1_Wiring.Size = new System.Drawing.Size(179, 21);
            this.cmbInput1_Wiring.TabIndex = 35;
            this.cmbInput1_Wiring.SelectedIndexChanged += new System.EventHandler(this.cmbInput1_Wiring_SelectedIndexChanged);
            // 
            // cmbInput2_Wiring
            // 
            this.cmbInput2_Wiring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput2_Wiring.FormattingEnabled = true;
            this.cmbInput2_Wiring.Location = new System.Drawing.Point(457, 230);
            this.cmbInput2_Wiring.Name = "cmbInput2_Wiring";
            this.cmbInput2_Wiring.Size = new System.Drawing.Size(192, 21);
            this.cmbInput2_Wiring.TabIndex = 36;
            this.cmbInput2_Wiring.SelectedIndexChanged += new System.EventHandler(this.cmbInput2_Wiring_SelectedIndexChanged);
            // 
            // SaveConfigCert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 459);
            this.Controls.Add(this.cmbInput2_Wiring);
            this.Controls.Add(this.cmbInput1_Wiring);
            this.Controls.Add(this.lblInput2_Range);
            this.Controls.Add(this.lblInput1_Range);
            this.Controls.Add(this.pnlTitle_Input2);
            this.Controls.Add(this.pnlTitle_Input1);
            this.Controls.Add(this.pnlCreateAndCancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtCustContactPers);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtSalesPer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDistName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDistPh);
            this.Controls.Add(this.txtDistInv);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCustName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblDistInvoice);
            this.Controls.Add(this.txtCustPO);
            this.Controls.Add(this.txtCustPh);
            this.Name = "SaveConfigCert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlCreateAndCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.TextBox txtCustPh;
        private System.Windows.Forms.TextBox txtDistPh;
        private System.Windows.Forms.TextBox txtDistName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCustPO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDistInv;
        private System.Windows.Forms.Label lblDistInvoice;
        private System.Windows.Forms.TextBox txtSalesPer;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCustContactPers;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlCreatePDF;
        private System.Windows.Forms.Panel pnlCancel;
        private System.Windows.Forms.Panel pnlCreateAndCancel;
        private System.Windows.Forms.Panel pnlTitle_Input1;
        private System.Windows.Forms.Panel pnlTitle_Input2;
        private System.Windows.Forms.Label lblInput1_Range;
        private System.Windows.Forms.Label lblInput2_Range;
        private System.Windows.Forms.ComboBox cmbInput1_Wiring;
        private System.Windows.Forms.ComboBox cmbInput2_Wiring;
    }
}
