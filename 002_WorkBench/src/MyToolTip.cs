using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Reflection.Emit;
using System.Windows.Forms;
using Define.ModbusMaster;
using System.Net.Sockets;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Configuration.Install;

namespace WorkBench {
	#region ------------------------ MyToolTip --------------------------
	/// <summary>
	/// Fixed-size help window; ToolTipType is the only input that decides its content and layout.
	/// </summary>
	public class MyToolTip : Form {
		/// <summary>
		/// Screen coordinates from the constructor, kept until ToolTip_Load applies them as the
		/// form's Location.
		/// </summary>
		int x, y;
		public MyToolTip(ToolTipType toolTipType, int p_x, int p_y) {
			// Must run first, because every control used below is created here and is null before
			// this call.
			InitializeComponent();
			x = p_x;
			y = p_y;
			
			// Image mode hides both labels so the docked picture box fills the silver panel alone.
			if (toolTipType == ToolTipType.JUMP_RANGE) {
				pbOne.Visible = true;
				lblOne.Visible = false;
				lblTitle.Visible = false;
				Debug.WriteLine("Update Images");
				System.Drawing.Size size1 = pbOne.Image.Size;
				// The form size is the image size plus a margin: a 200x100 image gives a 206x128
				// form. Setting Size, MinimumSize and MaximumSize to one value stops the window
				// from being resized.
				this.Size = this.MinimumSize = this.MaximumSize = new Size(size1.Width + 6, size1.Height + 28);
			} else {
				pbOne.Visible = false;
				lblOne.Visible = true;
				lblTitle.Visible = true;
				// Both strings start empty because the switch's default case assigns nothing, so
				// an unlisted type shows blank labels.
				string titleOne = "", titleTwo = "";
				// The strings are filled by reference, and the labels take their text only after
				// this call returns.
				this.GetNameAndDescFromType(toolTipType, ref titleOne, ref titleTwo);
				this.lblTitle.Text = titleOne;
				this.lblOne.Text = titleTwo;
				// The width is fixed at 245, and the height follows the auto-sized description
				// label, which wraps at 220 pixels and grows up to 200 pixels tall. A 60-pixel
				// label gives a 105-pixel form, which leaves room for the title at y=8 and the
				// label at y=29.
				this.MaximumSize = new System.Drawing.Size(245, lblOne.Size.Height + 45);
				// Minimum, current and maximum size are made equal, so the window cannot be
				// resized.
				this.MinimumSize = this.Size = this.MaximumSize;
			}
		}

		/// <summary>
		/// Wired to the Load event in InitializeComponent. It runs just before the form is first
		/// shown and places it at the point passed to the constructor.
		/// </summary>
		private void ToolTip_Load(object sender, EventArgs e) {
			this.Location = new Point(x, y);
		}

		/// <summary>
		/// Maps each ToolTipType to a fixed title and description through the two ref parameters.
		/// JUMP_RANGE has no case here because the constructor never calls this method for it.
		/// </summary>
		private void GetNameAndDescFromType(ToolTipType toolTipType, ref string title, ref string desc) {
			switch (toolTipType) {
				case ToolTipType.CUSTOM_SCALING:
					title = "Custom Scaling/Offset";
					desc = "Use this mode when you want to convert your input signal to required engineering units. This mode requires no calibrator but relies on the factory stored calibration.";
					break;
				case ToolTipType.TWO_POINT:
					title = "2-Point Calibration";
					desc = "Use this method when you want to calibrate the system with live signals. This method requires a calibrator or some other means to apply live signals.";
					break;
				case ToolTipType.FACTORY_DEFAULT:
					title = "Factory Default";
					desc = "When this is selected you will be reading the inputs in their factory calibrated raw forms but not scaled. For example if mA is selected the input would read 0-20.000mA";
					break;
				case ToolTipType.OFFSET_TRIM:
					title = "Offset Trim";
					desc = "Allows you to make fine adjustments to the offset of the channel. This is useful for example if you were calibrating a temperature probe in an ice slurry to remove any small errors.";
					break;
				case ToolTipType.LINEARIZATION:
					title = "Linearization Table";
					desc = "A 32 point flexible linearization table can be added to linearize the input signal. Quite often used to convert a level measurement to a volume for an odd shaped vessel.";
					break;
				case ToolTipType.FILTER_TIME:
					title = "Filter Time Constant";
					desc = "The unit has a first order low pass filter which can be used to filter noisy input signals, this is sometimes referred to as damping.  If the filter time constant is set to 0 there is no damping. Increasing the time constant increases the filtering and also the time for the filter to respond to changes. For the more mathematically inclined the filter cut off frequency can be calculated from: Fc=1/(2"+DecodeEncodedNonAsciiCharacters("π")+"×FilterTimeConstant)";
					break;
				case ToolTipType.LIMIT_OUT:
					title = "Limit Output";
					desc = "Here you can limit the input values to a minimum value and a maximum value. Useful if for example you don’t want the input to go below zero if a 4-20mA loop is broken. Warning these settings do not take into account any user defined linearization table that might be applied.";
					break;
				case ToolTipType.FAST_COUNT_IM:
					title = "Fast Counter";
					desc = "This is an up counter that will count pulses up to a rate of 2kHz";
					break;
				case ToolTipType.DEBOUNCED_COUNT_IM:
					title = "Debounced Counter";
					desc = "This is a heavily filtered up counter it is ideal for counting mechanical relay contacts which are subject to bouncing. The max count frequency in this mode is 100Hz";
					break;
				case ToolTipType.GEN_FREQ_IM:
					title = "General Frequency";
					desc = "This mode calculates the frequency of the input pulse train to 0.1Hz. Max frequency is 2kHz";
					break;
				case ToolTipType.FLOW_COUNT_IM:
					title = "Flow Count";
					desc = "This is an up counter that will count pulses up to a rate of 2kHz. The setup in this mode follows the general terminology common in the flow metering market.";
					break;
				case ToolTipType.FLOW_RATE_IM:
					title = "Flow Rate";
					desc = "This mode calculates a flow rate from an input pulse train to a max of 2kHz. The setup in this mode follows the general terminology common in the flow metering market.";
					break;
				case ToolTipType.RPM_IM:
					title = "RPM";
					desc = "This mode calculates the RPM of an incoming pulse train to a max of 2kHz. The setup is achieved by entering a pulse per revolution quantity.";
					break;
				case ToolTipType.CURRENT_A:
					title = "Current Sensor (A)";
					desc = "Amps to two decimal places will be directly read out.";
					break;
				case ToolTipType.CURRENT_KW:
					title = "Current Sensor (kW)";
					desc = "The current can be scaled directly to kW if you enter the nominal mains voltage used. This is useful in estimating the energy used for management purposes.";
					break;
				case ToolTipType.CURRENT_KVA:
					title = "Current Sensor (kVA)";
					desc = "The amps can be scaled directly to kVA if you enter the nominal mains voltage used. This is useful in estimating the capacity of the electrical supply required.";
					break;
				case ToolTipType.STATUS:
					title = "Status Input";
					desc = "Shows the status of the digital input - either active or inactive. Can be read by a SCADA system as a general digital input.";
					break;
				case ToolTipType.FREQ_DI:
					title = "Frequency";
					desc = "This mode calculates the frequency of the input pulse train to 0.01Hz. Max frequency is 10kHz";
					break;
				case ToolTipType.FLOW_COUNT_DI:
					title = "Flow Count";
					desc = "This is an up counter that will count pulses up to a rate of 10kHz. The setup in this mode follows the general terminology common in the flow metering market.";
					break;
				case ToolTipType.FLOW_RATE_DI:
					title = "Flow Rate";
					desc = "This mode calculates a flow rate from an input pulse train to a max of 10kHz. The setup in this mode follows the general terminology common in the flow metering market.";
					break;
				case ToolTipType.RPM_DI:
					title = "RPM";
					desc = "This mode calculates the RPM of an incoming pulse train to a max of 10kHz. The setup is achieved by entering a pulse per revolution quantity.";
					break;
				case ToolTipType.UP_COUNT:
					title = "Up Counter";
					desc = "This is an up counter that will count pulses up to a rate of 10kHz";
					break;
				case ToolTipType.UP_DOWN_COUNT:
					title = "Up/Down Counter";
					desc = "This mode uses two digital inputs per counter, D1-D2 for the first counter pair and D3-D4 for the second counter pair. The first digital input (either D1 or D3) is where the pulse train is input. The second digital input (either D2 or D4) controls the count direction. When this input is off the count direction is up and when it is active the count direction is down.";
					break;
				case ToolTipType.GATED_UP:
					title = "Gated Up Counter";
					desc = "This mode uses two digital inputs per counter. D1-D2 for the first counter pair and D3-D4 for the second counter pair. The first digital input (either D1 or D3) is where the pulse train is input. The second digital input (either D2 or D4) controls the gate. When this input is off the counter is disabled when it is on the counter will count pulses on D1 or D3.";
					break;
				case ToolTipType.DEBOUNCED_UP:
					title = "Debounced Up Counter";
					desc = "This is a heavily filtered up counter, it is ideal for counting mechanical relay contacts which are subject to bouncing. The max count frequency in this mode is 100Hz";
					break;
				case ToolTipType.DEBOUNCED_UP_DOWN:
					title = "Debounced Up/Down Counter";
					desc = "This mode is the same as the up/down counter with the added feature of debouncing the primary counter.";
					break;
				case ToolTipType.DEBOUNCED_GATED_UP:
					title = "Debounced Gated Up Counter";
					desc = "This mode is the same as the gated up counter with the added feature of debouncing the primary counter.";
					break;
				case ToolTipType.ON_POWER_UP:
					title = "On Power Up";
					desc = "The counter values are stored in non volatile memory which means if the power is cycled to the unit the last count value will be restored. However some applications may require the count value to be set to zero after every power up. These options can be selected here.";
					break;
				case ToolTipType.SET_VAL_DI:
					title = "Set Value";
					desc = "From time to time counters have to be reset. This mode allows a manual reset or set to any value that is entered in the \"set value to\" box.";
					break;
				case ToolTipType.CUR_VAL_TOT:
					title = "Current Value";
					desc = "A totalizer converts a rate input to value over time. Most common applications are in flow when you want to convert a flow rate like L/sec to a volume L. Also can be used to convert a kW signal to kW.Hours. The current value is the output of the totalizer.";
					break;
				case ToolTipType.SET_VAL_TOT:
					title = "Set Value";
					desc = "From time to time totalizers have to be reset. This mode allows a manual reset or set to any value that is entered in the \"set value to\" box.";
					break;
				case ToolTipType.FIXED_SOURCE_AO:
					title = "Fixed Input Source";
					desc = "Each analog output can be set up to follow an input signal, a counter input or a totalizer output.";
					break;
				case ToolTipType.SCADA_AO:
					title = "SCADA Mode";
					desc = "The SCADA mode allows an externally connected PC or PLC to control the analog output values directly by writing to specified registers.";
					break;
				case ToolTipType.MULTIPLEXER_AO:
					title = "Multiplexer (binary)";
					desc = "This mode allows a PLC using four digital outputs connected to the ZEN-16 digital inputs to control the input source for analog output channel 1. This mode is useful when you have limited analog inputs on a PLC and want to expand them by up to 16 using this scheme. Analog output 2 in this mode is set to multiplex the totalizer outputs. For further information please see the manual.";
					break;
				case ToolTipType.SOURCE_AO:
					title = "Input Source";
					desc = "Select the input source that you want the analog output value to follow from the drop down box.";
					break;
				case ToolTipType.SCALING_AO:
					title = "Output Scaling/Offset";
					desc = "This lets you scale the input value to the analog output. For example if you were following a temperature and you wanted the 4mA to represent 0.0°C and 20mA to represent 500.0°C then you would enter 0.0 and 500.0 into the corresponding input box. Note if you are in the multiplexer mode all inputs must have the same scale.";
					break;
				// SCADA_REG1 and SCADA_REG2 share a title and differ only in the register number
				// and the output channel named in the description.
				case ToolTipType.SCADA_REG1:
					title = "Input Source Register";
					desc = "117: This is the address of the Modbus register to write to which directly controls the analog output current of analog output channel 1. This is a signed 16 bit integer register.";
					break;
				case ToolTipType.SCADA_REG2:
					title = "Input Source Register";
					desc = "118: This is the address of the Modbus register to write to which directly controls the analog output current of analog output channel 2. This is a signed 16 bit integer register.";
					break;
				case ToolTipType.SUMMARY:
					title = "Summary";
					desc = "This generates an output which can be used by a system integrator to gain information about how the instrument has been configured and which registers he may wish to write to or read in order to get the information back to a PC/PLC. Register types/sizes and formats are also given.";
					break;
				// Leaves title and desc as the caller passed them in.
				default:
					break;
			}
		}

		private static string EncodeNonAsciiCharacters(string value) {
			StringBuilder x = new StringBuilder();
			foreach (char c in value) {
				// 127 is the highest ASCII code, so only codes 128 and up get escaped.
				if (c > 127) {
					// This character is too big for ASCII
					string encodedValue = "\\u" + ((int)c).ToString("x4");
					x.Append(encodedValue);
				} else {
					x.Append(c);
				}
			}
			return x.ToString();
		}

		private static string DecodeEncodedNonAsciiCharacters(string value) {
			return Regex.Replace(
				value, "\\\\u(?<Value>[a-zA-Z0-9]{4})",
				m => {
					// Four hex digits reach at most 0xFFFF, so the cast to char cannot overflow.
					return ((char)Int32.Parse(m.Groups["Value"].Value,
						NumberStyles.HexNumber)).ToString();
				}
			);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The components container is disposed only on an explicit Dispose call, when
			// disposing is true, not from a finalizer. The base call then disposes the child
			// controls.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lblOne = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbOne = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbOne)).BeginInit();
			this.SuspendLayout();
			// 
			// lblOne
			// 
			this.lblOne.AutoSize = true;
			this.lblOne.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOne.ForeColor = System.Drawing.Color.Black;
			this.lblOne.Location = new System.Drawing.Point(9, 29);
			this.lblOne.MaximumSize = new System.Drawing.Size(220, 200);
			this.lblOne.Name = "lblOne";
			this.lblOne.Size = new System.Drawing.Size(41, 15);
			this.lblOne.TabIndex = 0;
			this.lblOne.Text = "Text π";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.Silver;
			this.panel1.Controls.Add(this.pbOne);
			this.panel1.Controls.Add(this.lblTitle);
			this.panel1.Controls.Add(this.lblOne);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 63);
			this.panel1.TabIndex = 1;
			// 
			// pbOne
			// 
			this.pbOne.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbOne.Location = new System.Drawing.Point(0, 0);
			this.pbOne.Name = "pbOne";
			this.pbOne.Size = new System.Drawing.Size(232, 63);
			this.pbOne.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbOne.TabIndex = 2;
			this.pbOne.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(9, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(52, 17);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "label1";
			// 
			// ToolTip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(238, 69);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ToolTip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HelpTip";
			this.Load += new System.EventHandler(this.ToolTip_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbOne)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Description label, auto-sized with a 220x200 maximum so its text wraps, and its final
		/// height sets the form's height in the constructor.
		/// </summary>
		private System.Windows.Forms.Label lblOne;
		/// <summary>
		/// Silver panel anchored on all four sides, so it stretches with the form and leaves the
		/// gray form background as a three-pixel border.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Bold title label above the description, hidden in image mode.
		/// </summary>
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Docked to fill the panel with a centered image. Image mode reads its Image size to size
		/// the form.
		/// </summary>
		private System.Windows.Forms.PictureBox pbOne;
	}
	#endregion
}
