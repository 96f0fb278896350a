/*
 * Builds the configuration-certificate dialog: it collects customer and distributor details and,
 * for each device input, shows a wiring diagram that the user can sometimes refine by choosing a
 * wiring type. The constructor builds one picture box per input, sizes them by device type,
 * pre-fills the text boxes from stored details and then calls SetupUI. SetupUI fills and hides
 * controls per input, loads the first diagrams and fixes the window height. Picking a combo item
 * maps back to a WiringTypes value through GetWiringTypeFromCombo and redraws that input's
 * diagram. Create PDF passes the details and wiring choices to ConfigCert, stores the details for
 * next time and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Define;
using ProductInfo = Define.ProductInfo;
using WorkBench.DataClasses;

namespace WorkBench
{
    public partial class SaveConfigCert : Form
    {
        /// <summary>
        /// Index 0 holds input 1's controls and index 1 holds input 2's, in all three arrays, so
        /// every loop over listIMdata indexes them directly.
        /// </summary>
        private Label[] arrlblRanges;
        private ComboBox[] arrcmbWiring;
        /// <summary>
        /// Built in code rather than in the designer, so they are not listed in the designer's
        /// Controls.Add calls.
        /// </summary>
        private CustomPictureBoxUC[] arrCustPB_Wiring;

        /// <summary>
        /// Diagram box sizes in pixels; a device type other than the three in the constructor's
        /// switch leaves the boxes at their default size.
        /// </summary>
        Size merlinSentrySize = new Size(230, 141);
        Size p2pSize = new Size(300, 120);

        public SaveConfigCert()
        {
            InitializeComponent();

            arrlblRanges = new Label[] { lblInput1_Range, lblInput2_Range };

            arrcmbWiring = new ComboBox[] { cmbInput1_Wiring, cmbInput2_Wiring };

            // Each box sits on the form itself and is brought to front so it draws over the
            // designer panels. With AutomaticRedraw off, the boxes repaint only when
            // LoadWiringImage calls Redraw.
            arrCustPB_Wiring = new CustomPictureBoxUC[] { new CustomPictureBoxUC(), new CustomPictureBoxUC() };
            foreach (CustomPictureBoxUC custPB in arrCustPB_Wiring)
            {
                custPB.AutomaticRedraw = false;
                custPB.Parent = this;
                switch (Statix.device.deviceType)
                {
                    case ProductInfo.DeviceType.MERLIN:
                        custPB.Size = merlinSentrySize;
                        break;
                    case ProductInfo.DeviceType.SENTRY:
                        custPB.Size = merlinSentrySize;
                        break;
                    case ProductInfo.DeviceType.P2P_INPUT:
                        custPB.Size = p2pSize;
                        break;
                }
                custPB.BringToFront();
            }

            // The pnlTitle_Input1 Y of 207 gives y = 257. For Merlin/Sentry, the second box's X is
            // 20 + 230 + 30 = 280; for P2P it is 20 + 300 + 30 = 350.
            int y = pnlTitle_Input1.Location.Y + 50; // Y at the start of the controls after the line "/Input"
            arrCustPB_Wiring[0].Location = new Point(20, y);
            arrCustPB_Wiring[1].Location = new Point(arrCustPB_Wiring[0].Location.X + arrCustPB_Wiring[0].Width + 30, y);

            //--------------------------------------------------------------

            CertificateDetails cDetails = new CertificateDetails();
            // Fields keep their designer defaults when no stored details are returned.
            if (DBMethods.GetCertificateDetails(ref cDetails))
            {
                txtCustName.Text = cDetails.custName;
                txtCustPh.Text = cDetails.custPh;
                txtCustContactPers.Text = cDetails.custContact;
                txtCustPO.Text = cDetails.custPO;
                txtDistName.Text = cDetails.distName;
                txtDistPh.Text = cDetails.distPh;
                txtSalesPer.Text = cDetails.distContact;
                txtDistInv.Text = cDetails.distInv;
            }

            // For this OEM, a non-empty purchase reference on the device replaces any stored
            // distributor invoice number.
            if (Statix.oemComp == ProductInfo.OEM_Comp.Teldavik && Statix.device.purchaseRef != "")
            {
                txtDistInv.Text = Statix.device.purchaseRef;
            }

            //--------------------------------------------------------------

            SetupUI();
        }

        /// <summary>
        /// Runs after the picture boxes are placed, because the window height it computes is based
        /// on the first box's position and height.
        /// </summary>
        private void SetupUI()
        {
            int maxY = 0;

            // Any other device type goes to the else branch, where everything is drawn on one
            // wiring image and the per-input controls are hidden.
            if (Statix.device.deviceType == ProductInfo.DeviceType.MERLIN || Statix.device.deviceType == ProductInfo.DeviceType.SENTRY || Statix.device.deviceType == ProductInfo.DeviceType.P2P_INPUT)
            {
                // More than two entries in listIMdata would run past the two-element control
                // arrays.
                for (int i = 0; i < Statix.device.listIMdata.Count; i++)
                {
                    WiringTypes wiringType = WiringTypes.NULL;
                    SensorType sensorType = Statix.device.listIMdata[i].sensorType;
                    SensorRange sensorRange = Statix.device.listIMdata[i].sensorRange;
                    // The range label is filled for every input, even when its combo box ends up
                    // hidden.
                    arrlblRanges[i].Text = DataClassHelper.GetSensorRangeValText_IM(sensorRange);

                    //show/fill the combobox for certain sensor types+ranges
                    //hide it for others and just load the certificate image

                    if (sensorRange == SensorRange.mA_0to20 || sensorRange == SensorRange.mA_4to20 || sensorRange == SensorRange.V_0to10 || sensorRange == SensorRange.V_neg10to10_DC || sensorType == SensorType.PULSE)
                    {
                        arrcmbWiring[i].Visible = true;

                        //fill wiring types from the input type and range type
                        FillComboBoxFromModeAndRange(sensorType, sensorRange, ref arrcmbWiring[i]);

                        // An empty list leaves SelectedIndex at -1. Moving it from -1 to 0 also
                        // raises SelectedIndexChanged, and the handler loads this input's diagram
                        // as well.
                        if (arrcmbWiring[i].Items.Count > 0)
                        {
                            arrcmbWiring[i].SelectedIndex = 0;
                        }

                        // Inputs with a hidden combo keep WiringTypes.NULL, and LoadWiringImage
                        // picks their diagram from the sensor data alone.
                        wiringType = GetWiringTypeFromCombo(i);
                    }
                    else
                    {
                        arrcmbWiring[i].Visible = false;
                    }

                    //------------

                    LoadWiringImage(i, wiringType);
                }

                // With a single input, the second column's title, combo and label are hidden. The
                // second picture box stays in place but never receives an image.
                if (Statix.device.listIMdata.Count < 2)
                {
                    pnlTitle_Input2.Visible = arrcmbWiring[1].Visible = arrlblRanges[1].Visible = false;
                }

                // Example for Merlin/Sentry: 257 + 141 + 20 + 58 = 476 pixels of client height.
                maxY = arrCustPB_Wiring[0].Location.Y + arrCustPB_Wiring[0].Height + 20 + pnlCreateAndCancel.Height;
            }
            else
            {//transmitter

                //hide the input title bars, combo boxes and ranges and image bg as it is all drawn on the wiring image
                pnlTitle_Input1.Visible = pnlTitle_Input2.Visible = arrcmbWiring[0].Visible = arrcmbWiring[1].Visible = arrlblRanges[0].Visible = arrlblRanges[1].Visible = false;

                // For a transmitter, the dialog is cut down to just below the details fields: 168
                // + 17 + 20 + 58 = 263.
                maxY = lblDistInvoice.Location.Y + lblDistInvoice.Height + 20 + pnlCreateAndCancel.Height;
            }

            Size minMAX = this.ClientSize;
            this.ClientSize = new Size(minMAX.Width, maxY);
            // Setting minimum and maximum to the same outer size stops the user from resizing the
            // window.
            this.MaximumSize = this.MinimumSize = this.Size;
        }

        /// <summary>
        /// The order of the items added here must match the SelectedIndex mapping in
        /// GetWiringTypeFromCombo, because the selection is turned back into a WiringTypes value by
        /// its position alone. Ranges not listed leave the combo empty.
        /// </summary>
        private void FillComboBoxFromModeAndRange(SensorType sensorType, SensorRange sensorRange, ref ComboBox cmb)
        {
            cmb.Items.Clear();

            // A pulse sensor type wins over its range, so a pulse input always gets the NPN/PNP
            // choice.
            if (sensorType == SensorType.PULSE)
            {
                cmb.Items.AddRange(new object[]
                {
                    "NPN",
                    "PNP",
                });
            }
            else
            {
                if (sensorRange == SensorRange.mA_0to20 || sensorRange == SensorRange.mA_4to20)
                {//current
                    cmb.Items.AddRange(new object[]
                    {
                        "0/4-20mA",
                        "2 Wire Transmitter Loop Powered",
                        "3 Wire Transmitter",
                        "4 Wire Transmitter",
                    });
                }
                else if (sensorRange == SensorRange.V_0to10)
                {//volts
                    cmb.Items.AddRange(new object[]
                    {
                        "0-10V DC",
                        "3 Wire Transmitter",
                        "4 Wire Transmitter",
                    });
                }
                else if (sensorRange == SensorRange.V_neg10to10_DC)
                {//volts
                    cmb.Items.AddRange(new object[]
                    {
                        "+/-10V DC",
                        "3 Wire Transmitter",
                        "4 Wire Transmitter",
                    });
                }
            }

            //all other seem to not need a combobox
        }

        /// <summary>
        /// Maps the selected position back to a WiringTypes value, using the same sensor-type and
        /// range tests, in the same order, as FillComboBoxFromModeAndRange. Example: a 4-20mA input
        /// with index 2 selected gives _3wire.
        /// </summary>
        private WiringTypes GetWiringTypeFromCombo(int chInd)
        {
            WiringTypes wiringType = WiringTypes.NULL; //set in each sensorType below
            ComboBox cmb = arrcmbWiring[chInd];
            SensorType sensorType = Statix.device.listIMdata[chInd].sensorType;
            SensorRange sensorRange = Statix.device.listIMdata[chInd].sensorRange;

            if (sensorType == SensorType.PULSE)
            {
                // Any index other than 0 gives PNP, including -1 when nothing is selected.
                if (cmb.SelectedIndex == 0)
                    wiringType = WiringTypes.NPN;
                else
                    wiringType = WiringTypes.PNP;
            }
            else if (sensorRange == SensorRange.mA_0to20 || sensorRange == SensorRange.mA_4to20)
            {//current
                // When nothing matches, such as index -1 or a range with no list, the result stays
                // NULL.
                if (cmb.SelectedIndex == 0)
                    wiringType = WiringTypes._4mA;
                else if (cmb.SelectedIndex == 1)
                    wiringType = WiringTypes._2wire;
                else if (cmb.SelectedIndex == 2)
                    wiringType = WiringTypes._3wire;
                else if (cmb.SelectedIndex == 3)
                    wiringType = WiringTypes._4wire;
            }
            else if (sensorRange == SensorRange.V_0to10)
            {//volts
                if (cmb.SelectedIndex == 0)
                    wiringType = WiringTypes._0to10V;
                else if (cmb.SelectedIndex == 1)
                    wiringType = WiringTypes._3wire;
                else if (cmb.SelectedIndex == 2)
                    wiringType = WiringTypes._4wire;
            }
            else if (sensorRange == SensorRange.V_neg10to10_DC)
            {//volts
                if (cmb.SelectedIndex == 0)
                    wiringType = WiringTypes._neg10to10V;
                else if (cmb.SelectedIndex == 1)
                    wiringType = WiringTypes._3wire;
                else if (cmb.SelectedIndex == 2)
                    wiringType = WiringTypes._4wire;
            }

            return wiringType;
        }

        /// <summary>
        /// Draws the diagram for one input. The picture box is chosen by the input's channel number
        /// minus one, not by inputInd; channel 1 uses box 0.
        /// </summary>
        private void LoadWiringImage(int inputInd, WiringTypes wiringType)
        {
            IMDataClass iMData = Statix.device.listIMdata[inputInd];

            // Merlin/Sentry diagrams are single files named "mer-" plus the image name. An empty
            // image name leaves the box showing whatever it showed before.
            if (Statix.device.isMerlinSentry)
            {
                string wiringImg = HTML.HTMLHelper.GetWiringImageFromSensorInfo(iMData.sensorType, iMData.sensorRange, wiringType);
                if (wiringImg != "")
                {
                    CustomPictureBoxUC custPB = arrCustPB_Wiring[iMData.channelAsInt - 1];
                    // Example: "input_RPM" with NPN loads "mer-input_RPM_NPN.png". Any other
                    // wiring type keeps the name without a suffix.
                    if (wiringImg == "input_RPM" || wiringImg == "input_FreqGen" || wiringImg == "input_FlowRate")
                    { //because these inputs support npn and pnp, the imgName will only be one type (eg. RPM) if the user selects from the inputComboBox, eg. RPM NPN, so we need to check for the two possible options
                        if (wiringType == WiringTypes.NPN)
                            wiringImg += "_NPN";
                        else if (wiringType == WiringTypes.PNP)
                            wiringImg += "_PNP";
                        else if (wiringType == WiringTypes.NPN_EXC)
                            wiringImg += "_NPNwithEXC";
                    }
                    Image img = Image.FromFile(Statix.filePath_HelpWiring + "mer-" + wiringImg + ".png");

                    custPB.ClearImages();
                    // The image is stretched to fill the whole box, whatever its own pixel size.
                    custPB.AddImage(new Bitmap(img), 0, 0, custPB.Width, custPB.Height, 0);
                    custPB.Redraw();
                }
            }
            else
            {
                // Other devices layer two images: a background for the channel, e.g.
                // "p2p-input1_bg.png", then the wiring overlay on top of it. Clearing first keeps
                // the layers from piling up when the selection changes.
                CustomPictureBoxUC custPB = arrCustPB_Wiring[iMData.channelAsInt - 1];
                custPB.ClearImages();

                //----------------------------------------------------------------------
                //load a wiring image for P2P

                string bgImg = "p2p" + "-input" + iMData.channel + "_bg.png";
                if (bgImg != "")
                {
                    custPB.AddImage(new Bitmap(Image.FromFile(Statix.filePath_HelpWiring + bgImg)), 0, 0, custPB.Width, custPB.Height, 0);
                }

                string wiringImg = "";
                if (Statix.device.isTransmitter)
                {
                    // Transmitters and P2P devices name their overlay through different helpers,
                    // both given the same input data and wiring type.
                    wiringImg = HTML.HTMLHelper.GetHTML_Wiring_Img_Transmitters(iMData, wiringType);
                }
                else
                {
                    wiringImg = HTML.HTMLHelper.GetHTML_Wiring_Img_P2P(iMData, wiringType);
                }
                Image imgThis = Image.FromFile(Statix.filePath_HelpWiring + wiringImg + ".png");

                custPB.AddImage(new Bitmap(imgThis), 0, 0, custPB.Width, custPB.Height, 0);
                custPB.Redraw();
            }
        }

        /// <summary>
        /// For ALARM mode, the result is the on value, the off value and then the function, e.g. on
        /// 50, off 45 and ABOVE give "50, 45, Above". CONTROL mode gives only the function name,
        /// and any mode or function not listed gives an empty string.
        /// </summary>
        private string GetRelayValAndTypeString(SPDataClass spData)
        {
            string str = "";

            switch (spData.spMode)
            {
                case SPmode.OFF:
                    str = "Disabled";
                    break;
                case SPmode.ALARM:
                    str += spData.onValue + ", " + spData.offValue + ", ";
                    switch (spData.spAlarmFunc)
                    {
                        case SPalarmFunction.ABOVE:
                            str += "Above";
                            break;
                        case SPalarmFunction.BELOW:
                            str += "Below";
                            break;
                        case SPalarmFunction.ABOVE_HYST:
                            str += "Above with Hysteresis";
                            break;
                        case SPalarmFunction.BELOW_HYST:
                            str += "Below with Hysteresis";
                            break;
                        case SPalarmFunction.BETWEEN:
                            str += "Between";
                            break;
                        case SPalarmFunction.OUTSIDE:
                            str += "Outside";
                            break;
                    }
                    break;
                case SPmode.CONTROL:
                    switch (spData.spControlFunc)
                    {
                        case SPcontrolFunction.ON_OFF_ABOVE:
                            str += "On/Off Above";
                            break;
                        case SPcontrolFunction.ON_OFF_BELOW:
                            str += "On/Off Below";
                            break;
                        case SPcontrolFunction.PUMP_ALT_DRAIN:
                            str += "Pump Alternation - Drain";
                            break;
                        case SPcontrolFunction.PUMP_ALT_FILL:
                            str += "Pump Alternation - Fill";
                            break;
                        case SPcontrolFunction.PUMP_ALT_BACKUP_DRAIN:
                            str += "Pump Alternation - Backup Drain";
                            break;
                        case SPcontrolFunction.PUMP_ALT_BACKUP_FILL:
                            str += "Pump Alternation - Backup Fill";
                            break;
                        case SPcontrolFunction.HEAT_COOL:
                            str += "Heat/Cool";
                            break;
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// Reads the current text box values into the details object and builds one wiring entry
        /// per input.
        /// </summary>
        private void pnlCreatePDF_Click(object sender, EventArgs e)
        {
            CertificateDetails cDetails = new CertificateDetails(txtCustName.Text, txtCustPh.Text, txtCustContactPers.Text, txtCustPO.Text, txtDistName.Text, txtDistPh.Text, txtSalesPer.Text, txtDistInv.Text);

            // Entries for inputs with a hidden combo stay at the enum's default value.
            WiringTypes[] wiringTypes = new WiringTypes[Statix.device.listIMdata.Count];

            // For Zen devices, null is passed instead of an array.
            if (Statix.device.isZen)
            {
                //wiring images are all loaded internally
                wiringTypes = null;
            }
            else
            {
                for (int i = 0; i < Statix.device.listIMdata.Count; i++)
                {
                    if (arrcmbWiring[i].Visible)
                    {
                        wiringTypes[i] = GetWiringTypeFromCombo(i);
                    }
                    //otherwise no wiring type implemented for this input
                }
            }

            ConfigCert configCert = new ConfigCert();
            // A failed PDF only shows a message. The details are still saved and the dialog still
            // closes.
            if (!configCert.ViewPDF(cDetails, wiringTypes))
            {
                MyMessageBox.Show("Error creating certificate");
            }

            //call for storing the user input for next time
            DBMethods.SaveCertificateDetails(cDetails);

            //close
            this.Close();
        }

        /// <summary>
        /// Closes without saving anything, so edits made in the text boxes are lost.
        /// </summary>
        private void pnlCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both handlers also fire when SetupUI sets the first selection, so they run during
        /// construction and not only on user choice.
        /// </summary>
        private void cmbInput1_Wiring_SelectedIndexChanged(object sender, EventArgs e)
        {
            WiringTypes wiringType = GetWiringTypeFromCombo(0);
            LoadWiringImage(0, wiringType);
        }
        private void cmbInput2_Wiring_SelectedIndexChanged(object sender, EventArgs e)
        {
            WiringTypes wiringType = GetWiringTypeFromCombo(1);
            LoadWiringImage(1, wiringType);
        }
    }
}
