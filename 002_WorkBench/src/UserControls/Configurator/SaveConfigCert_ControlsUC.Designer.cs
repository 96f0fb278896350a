namespace WorkBench.UserControls.Configurator {
	partial class SaveConfigCert_ControlsUC {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveConfigCert_ControlsUC));
			this.pnlDigiPulse_Btns = new System.Windows.Forms.Panel();
			this.pnl_NPNwithEXC_btn = new System.Windows.Forms.Panel();
			this.pnl_PNP_Btn = new System.Windows.Forms.Panel();
			this.pnl_NPN_Btn = new System.Windows.Forms.Panel();
			this.pnl_neg10to10V_Btns = new System.Windows.Forms.Panel();
			this.pnl_neg10to10V_4wire = new System.Windows.Forms.Panel();
			this.pnl_neg10to10V_3wire = new System.Windows.Forms.Panel();
			this.pnl_neg10to10V_btn = new System.Windows.Forms.Panel();
			this.pnl_0to10V_Btns = new System.Windows.Forms.Panel();
			this.pnl_0to10V_4wire = new System.Windows.Forms.Panel();
			this.pnl_0to10V_3wire = new System.Windows.Forms.Panel();
			this.pnl_0to10V_Btn = new System.Windows.Forms.Panel();
			this.pnl_mA_Btns = new System.Windows.Forms.Panel();
			this.pnl_mA_4wire = new System.Windows.Forms.Panel();
			this.pnl_mA_3wire = new System.Windows.Forms.Panel();
			this.pnl_mA_2wire = new System.Windows.Forms.Panel();
			this.pnl_mABtn = new System.Windows.Forms.Panel();
			this.pnlWiringTitleAndRule = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.pnlWiringTitle = new System.Windows.Forms.Panel();
			this.pnlDigiPulse_Btns.SuspendLayout();
			this.pnl_neg10to10V_Btns.SuspendLayout();
			this.pnl_0to10V_Btns.SuspendLayout();
			this.pnl_mA_Btns.SuspendLayout();
			this.pnlWiringTitleAndRule.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDigiPulse_Btns
			// 
			this.pnlDigiPulse_Btns.Controls.Add(this.pnl_NPNwithEXC_btn);
			this.pnlDigiPulse_Btns.Controls.Add(this.pnl_PNP_Btn);
			this.pnlDigiPulse_Btns.Controls.Add(this.pnl_NPN_Btn);
			this.pnlDigiPulse_Btns.Location = new System.Drawing.Point(3, 217);
			this.pnlDigiPulse_Btns.Name = "pnlDigiPulse_Btns";
			this.pnlDigiPulse_Btns.Size = new System.Drawing.Size(420, 50);
			this.pnlDigiPulse_Btns.TabIndex = 27;
			// 
			// pnl_NPNwithEXC_btn
			// 
			this.pnl_NPNwithEXC_btn.BackColor = System.Drawing.Color.Transparent;
			this.pnl_NPNwithEXC_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_NPNwithEXC_btn.BackgroundImage")));
			this.pnl_NPNwithEXC_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_NPNwithEXC_btn.Location = new System.Drawing.Point(108, 5);
			this.pnl_NPNwithEXC_btn.Name = "pnl_NPNwithEXC_btn";
			this.pnl_NPNwithEXC_btn.Size = new System.Drawing.Size(75, 39);
			this.pnl_NPNwithEXC_btn.TabIndex = 9;
			this.pnl_NPNwithEXC_btn.Click += new System.EventHandler(this.pnl_NPNwithEXC_btn_Click);
			// 
			// pnl_PNP_Btn
			// 
			this.pnl_PNP_Btn.BackColor = System.Drawing.Color.Transparent;
			this.pnl_PNP_Btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_PNP_Btn.BackgroundImage")));
			this.pnl_PNP_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_PNP_Btn.Location = new System.Drawing.Point(61, 5);
			this.pnl_PNP_Btn.Name = "pnl_PNP_Btn";
			this.pnl_PNP_Btn.Size = new System.Drawing.Size(41, 39);
			this.pnl_PNP_Btn.TabIndex = 8;
			this.pnl_PNP_Btn.Click += new System.EventHandler(this.pnl_PNP_Btn_Click);
			// 
			// pnl_NPN_Btn
			// 
			this.pnl_NPN_Btn.BackColor = System.Drawing.Color.Transparent;
			this.pnl_NPN_Btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_NPN_Btn.BackgroundImage")));
			this.pnl_NPN_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_NPN_Btn.Location = new System.Drawing.Point(13, 5);
			this.pnl_NPN_Btn.Name = "pnl_NPN_Btn";
			this.pnl_NPN_Btn.Size = new System.Drawing.Size(42, 39);
			this.pnl_NPN_Btn.TabIndex = 7;
			this.pnl_NPN_Btn.Click += new System.EventHandler(this.pnl_NPN_Btn_Click);
			// 
			// pnl_neg10to10V_Btns
			// 
			this.pnl_neg10to10V_Btns.Controls.Add(this.pnl_neg10to10V_4wire);
			this.pnl_neg10to10V_Btns.Controls.Add(this.pnl_neg10to10V_3wire);
			this.pnl_neg10to10V_Btns.Controls.Add(this.pnl_neg10to10V_btn);
			this.pnl_neg10to10V_Btns.Location = new System.Drawing.Point(3, 161);
			this.pnl_neg10to10V_Btns.Name = "pnl_neg10to10V_Btns";
			this.pnl_neg10to10V_Btns.Size = new System.Drawing.Size(420, 50);
			this.pnl_neg10to10V_Btns.TabIndex = 26;
			// 
			// pnl_neg10to10V_4wire
			// 
			this.pnl_neg10to10V_4wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_neg10to10V_4wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_neg10to10V_4wire.BackgroundImage")));
			this.pnl_neg10to10V_4wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_neg10to10V_4wire.Location = new System.Drawing.Point(178, 5);
			this.pnl_neg10to10V_4wire.Name = "pnl_neg10to10V_4wire";
			this.pnl_neg10to10V_4wire.Size = new System.Drawing.Size(85, 39);
			this.pnl_neg10to10V_4wire.TabIndex = 8;
			this.pnl_neg10to10V_4wire.Click += new System.EventHandler(this.pnl_neg10to10V_4wire_Click);
			// 
			// pnl_neg10to10V_3wire
			// 
			this.pnl_neg10to10V_3wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_neg10to10V_3wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_neg10to10V_3wire.BackgroundImage")));
			this.pnl_neg10to10V_3wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_neg10to10V_3wire.Location = new System.Drawing.Point(87, 5);
			this.pnl_neg10to10V_3wire.Name = "pnl_neg10to10V_3wire";
			this.pnl_neg10to10V_3wire.Size = new System.Drawing.Size(85, 39);
			this.pnl_neg10to10V_3wire.TabIndex = 7;
			this.pnl_neg10to10V_3wire.Click += new System.EventHandler(this.pnl_neg10to10V_3wire_Click);
			// 
			// pnl_neg10to10V_btn
			// 
			this.pnl_neg10to10V_btn.BackColor = System.Drawing.Color.Transparent;
			this.pnl_neg10to10V_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_neg10to10V_btn.BackgroundImage")));
			this.pnl_neg10to10V_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_neg10to10V_btn.Location = new System.Drawing.Point(13, 5);
			this.pnl_neg10to10V_btn.Name = "pnl_neg10to10V_btn";
			this.pnl_neg10to10V_btn.Size = new System.Drawing.Size(68, 39);
			this.pnl_neg10to10V_btn.TabIndex = 6;
			this.pnl_neg10to10V_btn.Click += new System.EventHandler(this.pnl_neg10to10V_btn_Click);
			// 
			// pnl_0to10V_Btns
			// 
			this.pnl_0to10V_Btns.Controls.Add(this.pnl_0to10V_4wire);
			this.pnl_0to10V_Btns.Controls.Add(this.pnl_0to10V_3wire);
			this.pnl_0to10V_Btns.Controls.Add(this.pnl_0to10V_Btn);
			this.pnl_0to10V_Btns.Location = new System.Drawing.Point(3, 105);
			this.pnl_0to10V_Btns.Name = "pnl_0to10V_Btns";
			this.pnl_0to10V_Btns.Size = new System.Drawing.Size(420, 50);
			this.pnl_0to10V_Btns.TabIndex = 25;
			// 
			// pnl_0to10V_4wire
			// 
			this.pnl_0to10V_4wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_0to10V_4wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_0to10V_4wire.BackgroundImage")));
			this.pnl_0to10V_4wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_0to10V_4wire.Location = new System.Drawing.Point(181, 5);
			this.pnl_0to10V_4wire.Name = "pnl_0to10V_4wire";
			this.pnl_0to10V_4wire.Size = new System.Drawing.Size(85, 39);
			this.pnl_0to10V_4wire.TabIndex = 5;
			this.pnl_0to10V_4wire.Click += new System.EventHandler(this.pnl_0to10V_4wire_Click);
			// 
			// pnl_0to10V_3wire
			// 
			this.pnl_0to10V_3wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_0to10V_3wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_0to10V_3wire.BackgroundImage")));
			this.pnl_0to10V_3wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_0to10V_3wire.Location = new System.Drawing.Point(90, 5);
			this.pnl_0to10V_3wire.Name = "pnl_0to10V_3wire";
			this.pnl_0to10V_3wire.Size = new System.Drawing.Size(85, 39);
			this.pnl_0to10V_3wire.TabIndex = 4;
			this.pnl_0to10V_3wire.Click += new System.EventHandler(this.pnl_0to10V_3wire_Click);
			// 
			// pnl_0to10V_Btn
			// 
			this.pnl_0to10V_Btn.BackColor = System.Drawing.Color.Transparent;
			this.pnl_0to10V_Btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_0to10V_Btn.BackgroundImage")));
			this.pnl_0to10V_Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_0to10V_Btn.Location = new System.Drawing.Point(13, 5);
			this.pnl_0to10V_Btn.Name = "pnl_0to10V_Btn";
			this.pnl_0to10V_Btn.Size = new System.Drawing.Size(71, 39);
			this.pnl_0to10V_Btn.TabIndex = 1;
			this.pnl_0to10V_Btn.Click += new System.EventHandler(this.pnl_0to10V_Btn_Click);
			// 
			// pnl_mA_Btns
			// 
			this.pnl_mA_Btns.Controls.Add(this.pnl_mA_4wire);
			this.pnl_mA_Btns.Controls.Add(this.pnl_mA_3wire);
			this.pnl_mA_Btns.Controls.Add(this.pnl_mA_2wire);
			this.pnl_mA_Btns.Controls.Add(this.pnl_mABtn);
			this.pnl_mA_Btns.Location = new System.Drawing.Point(3, 49);
			this.pnl_mA_Btns.Name = "pnl_mA_Btns";
			this.pnl_mA_Btns.Size = new System.Drawing.Size(420, 50);
			this.pnl_mA_Btns.TabIndex = 24;
			// 
			// pnl_mA_4wire
			// 
			this.pnl_mA_4wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_mA_4wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mA_4wire.BackgroundImage")));
			this.pnl_mA_4wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_mA_4wire.Location = new System.Drawing.Point(321, 5);
			this.pnl_mA_4wire.Name = "pnl_mA_4wire";
			this.pnl_mA_4wire.Size = new System.Drawing.Size(85, 39);
			this.pnl_mA_4wire.TabIndex = 3;
			this.pnl_mA_4wire.Click += new System.EventHandler(this.pnl_mA_4wire_Click);
			// 
			// pnl_mA_3wire
			// 
			this.pnl_mA_3wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_mA_3wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mA_3wire.BackgroundImage")));
			this.pnl_mA_3wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_mA_3wire.Location = new System.Drawing.Point(230, 5);
			this.pnl_mA_3wire.Name = "pnl_mA_3wire";
			this.pnl_mA_3wire.Size = new System.Drawing.Size(85, 39);
			this.pnl_mA_3wire.TabIndex = 2;
			this.pnl_mA_3wire.Click += new System.EventHandler(this.pnl_mA_3wire_Click);
			// 
			// pnl_mA_2wire
			// 
			this.pnl_mA_2wire.BackColor = System.Drawing.Color.Transparent;
			this.pnl_mA_2wire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mA_2wire.BackgroundImage")));
			this.pnl_mA_2wire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_mA_2wire.Location = new System.Drawing.Point(96, 5);
			this.pnl_mA_2wire.Name = "pnl_mA_2wire";
			this.pnl_mA_2wire.Size = new System.Drawing.Size(128, 39);
			this.pnl_mA_2wire.TabIndex = 1;
			this.pnl_mA_2wire.Click += new System.EventHandler(this.pnl_mA_2wire_Click);
			// 
			// pnl_mABtn
			// 
			this.pnl_mABtn.BackColor = System.Drawing.Color.Transparent;
			this.pnl_mABtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_mABtn.BackgroundImage")));
			this.pnl_mABtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnl_mABtn.Location = new System.Drawing.Point(13, 5);
			this.pnl_mABtn.Name = "pnl_mABtn";
			this.pnl_mABtn.Size = new System.Drawing.Size(77, 39);
			this.pnl_mABtn.TabIndex = 0;
			this.pnl_mABtn.Click += new System.EventHandler(this.pnl_mABtn_Click);
			// 
			// pnlWiringTitleAndRule
			// 
			this.pnlWiringTitleAndRule.Controls.Add(this.panel6);
			this.pnlWiringTitleAndRule.Controls.Add(this.pnlWiringTitle);
			this.pnlWiringTitleAndRule.Location = new System.Drawing.Point(3, 3);
			this.pnlWiringTitleAndRule.Name = "pnlWiringTitleAndRule";
			this.pnlWiringTitleAndRule.Size = new System.Drawing.Size(420, 40);
			this.pnlWiringTitleAndRule.TabIndex = 28;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Gray;
			this.panel6.Location = new System.Drawing.Point(13, 7);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(393, 1);
			this.panel6.TabIndex = 25;
			// 
			// pnlWiringTitle
			// 
			this.pnlWiringTitle.BackColor = System.Drawing.Color.Transparent;
			this.pnlWiringTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWiringTitle.BackgroundImage")));
			this.pnlWiringTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlWiringTitle.Location = new System.Drawing.Point(13, 21);
			this.pnlWiringTitle.Name = "pnlWiringTitle";
			this.pnlWiringTitle.Size = new System.Drawing.Size(89, 13);
			this.pnlWiringTitle.TabIndex = 24;
			// 
			// SaveConfigCert_ControlsUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.pnlWiringTitleAndRule);
			this.Controls.Add(this.pnlDigiPulse_Btns);
			this.Controls.Add(this.pnl_neg10to10V_Btns);
			this.Controls.Add(this.pnl_0to10V_Btns);
			this.Controls.Add(this.pnl_mA_Btns);
			this.Name = "SaveConfigCert_ControlsUC";
			this.Size = new System.Drawing.Size(426, 272);
			this.pnlDigiPulse_Btns.ResumeLayout(false);
			this.pnl_neg10to10V_Btns.ResumeLayout(false);
			this.pnl_0to10V_Btns.ResumeLayout(false);
			this.pnl_mA_Btns.ResumeLayout(false);
			this.pnlWiringTitleAndRule.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlDigiPulse_Btns;
		private System.Windows.Forms.Panel pnl_NPNwithEXC_btn;
		private System.Windows.Forms.Panel pnl_PNP_Btn;
		private System.Windows.Forms.Panel pnl_NPN_Btn;
		private System.Windows.Forms.Panel pnl_neg10to10V_Btns;
		private System.Windows.Forms.Panel pnl_neg10to10V_4wire;
		private System.Windows.Forms.Panel pnl_neg10to10V_3wire;
		private System.Windows.Forms.Panel pnl_neg10to10V_btn;
		private System.Windows.Forms.Panel pnl_0to10V_Btns;
		private System.Windows.Forms.Panel pnl_0to10V_4wire;
		private System.Windows.Forms.Panel pnl_0to10V_3wire;
		private System.Windows.Forms.Panel pnl_0to10V_Btn;
		private System.Windows.Forms.Panel pnl_mA_Btns;
		private System.Windows.Forms.Panel pnl_mA_4wire;
		private System.Windows.Forms.Panel pnl_mA_3wire;
		private System.Windows.Forms.Panel pnl_mA_2wire;
		private System.Windows.Forms.Panel pnl_mABtn;
		private System.Windows.Forms.Panel pnlWiringTitleAndRule;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel pnlWiringTitle;
	}
}
