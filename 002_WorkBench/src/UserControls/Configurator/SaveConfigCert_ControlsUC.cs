/*
 * Shows only the row of wiring buttons that matches the channel's sensor range or type and records
 * the user's choice in wiringType. The constructor copies the channel number, picks the row, moves
 * it under the title panel and shrinks the control to fit. Each click handler sets wiringType,
 * then calls its row's toggle method with the clicked button's index, and that method reloads
 * every image in the row so that only the chosen button shows its pressed image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Define.Utilities;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator {
	public partial class SaveConfigCert_ControlsUC : UserControl {

		public int chNum;
        /// <summary>
        /// Stays NULL until a wiring button is clicked, so a reader must handle NULL as "nothing
        /// chosen yet".
        /// </summary>
        public WiringTypes wiringType = WiringTypes.NULL;

        public SaveConfigCert_ControlsUC(IMDataClass imData) {
			InitializeComponent();
			chNum = imData.channelAsInt;

			List<Panel> pnls = new List<Panel>() { pnl_mA_Btns, pnl_0to10V_Btns, pnl_neg10to10V_Btns, pnlDigiPulse_Btns };
			Panel pnlToReveal = null;
			
			// Range tests run before the type test, so a pulse-type sensor whose range is one of
			// the listed ranges gets that range's row instead of the pulse row.
			if (imData.sensorRange == SensorRange.mA_0to20 || imData.sensorRange == SensorRange.mA_4to20)
				pnlToReveal = pnl_mA_Btns;
			else if (imData.sensorRange == SensorRange.V_0to10)
				pnlToReveal = pnl_0to10V_Btns;
			else if (imData.sensorRange == SensorRange.V_neg10to10_DC)
				pnlToReveal = pnl_neg10to10V_Btns;
			else if (imData.sensorType == SensorType.PULSE)
				pnlToReveal = pnlDigiPulse_Btns;

			// Hides every row except the chosen one, whatever each row's designer position was.
			for (int i = 0; i < pnls.Count; i++) {
				if (pnls[i] != pnlToReveal)
					pnls[i].Visible = false;
			}
			pnlWiringTitleAndRule.Visible = true;
			pnlToReveal.Visible = true;
			// With the title panel at (3,3) and 40 tall, the row lands at Y = 3 + 40 + 10 = 53.
			pnlToReveal.Location = new Point(pnlWiringTitleAndRule.Location.X, pnlWiringTitleAndRule.Location.Y + pnlWiringTitleAndRule.Height + 10);
			// Width is kept; the height becomes 53 + 50 + 10 = 113 for a 50-tall row, trimming the
			// space left by the hidden rows.
			Size = new Size(Width, pnlToReveal.Location.Y + pnlToReveal.Height + 10);
		}

        public void LoadUC() { }
		/// <summary>
		/// Each index passed here must match the button's position in the controls array inside
		/// Toggle_mA_Wiring (0 to 3).
		/// </summary>
		private void pnl_mABtn_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._4mA;
			Toggle_mA_Wiring(0);
		}
		private void pnl_mA_2wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._2wire;
			Toggle_mA_Wiring(1);
		}
		private void pnl_mA_3wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._3wire;
			Toggle_mA_Wiring(2);
		}
		private void pnl_mA_4wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._4wire;
			Toggle_mA_Wiring(3);
		}
		/// <summary>
		/// Marks the chosen image by inserting "_Dwn" before its first dot, for example
		/// "btn_InputNPN.png" becomes "btn_InputNPN_Dwn.png". The other buttons get their plain
		/// images back, so a new click also releases the previous choice.
		/// </summary>
		private void Toggle_mA_Wiring(int ind) {
			Panel[] controls = new Panel[] { pnl_mABtn, pnl_mA_2wire, pnl_mA_3wire, pnl_mA_4wire };
			string[] imgs = new string[] {"btn_Input0or4to20mA.png", "btn_Input2WireTransmitter.png", 
											"btn_Input3WireTransmitter.png", "btn_Input4WireTransmitter.png"};
			imgs[ind] = imgs[ind].Insert(imgs[ind].IndexOf('.'), "_Dwn");
			for (int i = 0; i < controls.Length; i++)
				controls[i].BackgroundImage = Image.FromFile(Statix.filePath_Gen + imgs[i]);
			for (int i = 0; i < controls.Length; i++)
				Define.Utilities.Helper.InvalidateAndRefreshControl(controls[i]);
		}

		private void pnl_0to10V_Btn_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._0to10V;
			Toggle_0to10V_Wiring(0);
			
		}

		/// <summary>
		/// Sets the same _3wire value as the mA row, so the visible row, which comes from the
		/// sensor range, is what tells the two apart.
		/// </summary>
		private void pnl_0to10V_3wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._3wire;
			Toggle_0to10V_Wiring(1);
		}

		private void pnl_0to10V_4wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._4wire;
			Toggle_0to10V_Wiring(2);
		}

		/// <summary>
		/// Same scheme as Toggle_mA_Wiring, with three buttons indexed 0 to 2.
		/// </summary>
		private void Toggle_0to10V_Wiring(int ind) {
			Panel[] controls = new Panel[] { pnl_0to10V_Btn, pnl_0to10V_3wire, pnl_0to10V_4wire};
			string[] imgs = new string[] {"btn_Input0to10VDC.png", "btn_Input3WireTransmitter.png",
											"btn_Input4WireTransmitter.png"};
			imgs[ind] = imgs[ind].Insert(imgs[ind].IndexOf('.'), "_Dwn");
			for (int i = 0; i < controls.Length; i++)
				controls[i].BackgroundImage = Image.FromFile(Statix.filePath_Gen + imgs[i]);
			for (int i = 0; i < controls.Length; i++)
				Define.Utilities.Helper.InvalidateAndRefreshControl(controls[i]);
		}

		private void pnl_neg10to10V_btn_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._neg10to10V;
			Toggle_neg10to10V_Wiring(0);
			
		}

		private void pnl_neg10to10V_3wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._3wire;
			Toggle_neg10to10V_Wiring(1);            
		}

		private void pnl_neg10to10V_4wire_Click(object sender, EventArgs e) {
			wiringType = WiringTypes._4wire;
			Toggle_neg10to10V_Wiring(2);            
		}

		/// <summary>
		/// Same scheme as Toggle_mA_Wiring, with three buttons indexed 0 to 2.
		/// </summary>
		private void Toggle_neg10to10V_Wiring(int ind) {
			Panel[] controls = new Panel[] { pnl_neg10to10V_btn, pnl_neg10to10V_3wire, pnl_neg10to10V_4wire};
			string[] imgs = new string[] {"btn_InputPlusMin10VDC.png", "btn_Input3WireTransmitter.png",
											"btn_Input4WireTransmitter.png"};
			imgs[ind] = imgs[ind].Insert(imgs[ind].IndexOf('.'), "_Dwn");
			for (int i = 0; i < controls.Length; i++)
				controls[i].BackgroundImage = Image.FromFile(Statix.filePath_Gen + imgs[i]);
			for (int i = 0; i < controls.Length; i++)
				Define.Utilities.Helper.InvalidateAndRefreshControl(controls[i]);
		}

		private void pnl_NPN_Btn_Click(object sender, EventArgs e) {
            wiringType = WiringTypes.NPN;
			Toggle_Pulse_Wiring(0);
		}
		private void pnl_PNP_Btn_Click(object sender, EventArgs e) {
			wiringType = WiringTypes.PNP;
			Toggle_Pulse_Wiring(1);
		}

		private void pnl_NPNwithEXC_btn_Click(object sender, EventArgs e) {
			wiringType = WiringTypes.NPN_EXC;
			Toggle_Pulse_Wiring(2);
		}

		/// <summary>
		/// Same scheme as the other toggles, for the NPN, PNP and NPN-with-excitation buttons in
		/// that index order.
		/// </summary>
		private void Toggle_Pulse_Wiring(int ind) {
			Panel[] controls = new Panel[] { pnl_NPN_Btn, pnl_PNP_Btn, pnl_NPNwithEXC_btn };
			string[] imgs = new string[] {"btn_InputNPN.png", "btn_InputPNP.png", "btn_InputNPNExcitation.png"};
			imgs[ind] = imgs[ind].Insert(imgs[ind].IndexOf('.'), "_Dwn");
			for (int i = 0; i < controls.Length; i++)
				controls[i].BackgroundImage = Image.FromFile(Statix.filePath_Gen + imgs[i]);
			for (int i = 0; i < controls.Length; i++)
				Define.Utilities.Helper.InvalidateAndRefreshControl(controls[i]);
		}

        
    }
}
