/*
 * Builds a picker that lets the user choose an option string version, a device model and,
 * depending on the model, the OEM and showChannels, a power supply or input module type, a Port 1
 * type and a channel count. The constructor fills the two fixed groups and hooks the model group's
 * SelectionChanged to RefreshProperties. RefreshProperties clears and refills the four dependent
 * groups, then stacks the non-empty ones downward through AddSelectorGroup, which advances a
 * shared y position. btnSelect_Click checks that each shown group has a selection, writes the
 * values into stampProductInfo, fills _modules when channels are shown, and raises EmitClose so
 * the owner can read stampProductInfo and modules.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Define.ProductInfo;
using Define.UICommon;

namespace Define.ProductPicker
{
    public partial class ProductPicker : ClosableUserControl
    {
        /// <summary>
        /// Static because the instance field initializers below (thisWidth and every group) read
        /// it, and a field initializer cannot read an instance field; 200 gives thisWidth 220.
        /// </summary>
        static int groupBoxWidth = 200;
        int thisWidth = groupBoxWidth + 20;  // leave 10 pixel space between border of this and border of the group box
        int interGroupMargin = 15;

        /// <summary>
        /// These six groups are created once; RefreshProperties refills the last four through
        /// ClearItems and AddItem instead of recreating them.
        /// </summary>
        RadioGroupBoxUC<int>                radioGroup_optionStringVersion =        new RadioGroupBoxUC<int>("Option String Version", groupBoxWidth);
        RadioGroupBoxUC<DeviceType>         radioGroup_DeviceType =                 new RadioGroupBoxUC<DeviceType>("Model", groupBoxWidth);
        RadioGroupBoxUC<PortType>           radioGroup_Port1 =                      new RadioGroupBoxUC<PortType>("Port 1", groupBoxWidth);
        RadioGroupBoxUC<int>                radioGroup_NumChannels =                new RadioGroupBoxUC<int>("Channels", groupBoxWidth);
        RadioGroupBoxUC<ModuleType>         radioGroup_ModuleType =                 new RadioGroupBoxUC<ModuleType>("Input Module Type", groupBoxWidth);
        RadioGroupBoxUC<PowerSupplyType>    radioGroup_PowerSupplyType =            new RadioGroupBoxUC<PowerSupplyType>("Power Supply", groupBoxWidth);

        Button btnSelect;

        /// <summary>
        /// Set in the constructor from the StampProductInfo copy constructor; btnSelect_Click
        /// writes the user's choices into this object, not into the caller's argument.
        /// </summary>
        public StampProductInfo stampProductInfo;

        OEM_Comp oem = default(OEM_Comp);

        // used to return the selections
        public ModuleInfo[] modules { get { return _modules.ToArray(); } }
        /// <summary>
        /// Filled only in btnSelect_Click, one entry per channel, and appended to on each
        /// successful click.
        /// </summary>
        public List<ModuleInfo> _modules = new List<ModuleInfo>();
        public string title = "";

        bool showChannels = false;

        public ProductPicker(StampProductInfo stampProductInfo, OEM_Comp oem, bool showChannels)
        {
            InitializeComponent();
            
            // The parameter has the same name as this field, so the later reads of
            // stampProductInfo in this constructor (model, power supply, port) read the caller's
            // object, not this copy.
            this.stampProductInfo = new StampProductInfo(stampProductInfo);

            this.oem = oem;

            this.showChannels = showChannels;

            btnSelect = new Button();
            btnSelect.Parent = this;
            btnSelect.Text = "Select";
            btnSelect.Click += new EventHandler(btnSelect_Click);
            btnSelect.Size = new Size(153, 33);

            radioGroup_optionStringVersion.AddItem("1", 1);
            radioGroup_optionStringVersion.AddItem("2", 2);
            // Subtracting one turns the stored version into a zero-based position, so a version of
            // 2 selects the second item, "2".
            radioGroup_optionStringVersion.SelectItem((int)ProductInfo.ProductInfo.productStringVersion - 1 );

            radioGroup_DeviceType.AddItem("ZEN-LOG", DeviceType.ZEN_LOG);
            radioGroup_DeviceType.AddItem("ZEN-RTU/U", DeviceType.ZEN_RTU_U);
            radioGroup_DeviceType.AddItem("ZEN-RTU/R", DeviceType.ZEN_RTU_R);
            radioGroup_DeviceType.AddItem("ZEN-RTU-MINI", DeviceType.ZEN_RTU_MINI);
            radioGroup_DeviceType.AddItem("ZEN-IOT", DeviceType.ZEN_IOT);
            radioGroup_DeviceType.AddItem("Nimbus", DeviceType.NIMBUS);
            radioGroup_DeviceType.AddItem("Zen IoT G3", DeviceType.ZEN_IOT_G3);
            radioGroup_DeviceType.AddItem("Zen6", DeviceType.ZEN6);
            radioGroup_DeviceType.AddItem("IoT Bridge", DeviceType.IOT_BRIDGE);
            radioGroup_DeviceType.SelectItem(stampProductInfo.deviceType);

            // Top margin of 15 pixels; AddSelectorGroup moves locY below each placed group.
            int locY = 15;
            AddSelectorGroup(radioGroup_optionStringVersion, ref locY);
            AddSelectorGroup(radioGroup_DeviceType, ref locY);

            // The handler is attached after the model preselection above, so that selection does
            // not trigger a refresh; the explicit call below does the first one.
            radioGroup_DeviceType.SelectionChanged += RefreshProperties;
            RefreshProperties();

            // These preselections must come after RefreshProperties, because the power supply and
            // port groups have no items until it fills them for the chosen model.
            radioGroup_PowerSupplyType.SelectItem(stampProductInfo.powerSupply);
            radioGroup_Port1.SelectItem(stampProductInfo.listPortTypes[0]);
        }

        private void RefreshProperties(object sender, EventArgs e)
        {
            RefreshProperties();
        }

        /// <summary>
        /// Rebuilds the dependent groups for the selected model and recomputes the control's
        /// height, so it runs once at construction and again on every model change.
        /// </summary>
        private void RefreshProperties()
        {
            DeviceType deviceType = radioGroup_DeviceType.GetSelectedItem();

            radioGroup_ModuleType.ClearItems();
            radioGroup_PowerSupplyType.ClearItems();
            radioGroup_Port1.ClearItems();
            radioGroup_NumChannels.ClearItems();

            // Dependent groups always start one margin below the model group, whatever was placed
            // there before.
            int locY = radioGroup_DeviceType.Location.Y + radioGroup_DeviceType.Height + interGroupMargin;

            // Because of the else-if, the module type and power supply groups never both appear.
            // BELVELIN with channels gets module type only, and ZT gets power supply only when the
            // model's product code includes it.
            if (showChannels && oem == OEM_Comp.GALNETIX)
            {
                radioGroup_ModuleType.AddItem("Isolated", ModuleType.IN_ISO);
                radioGroup_ModuleType.AddItem("Non-isolated", ModuleType.IN_NONISO);
                AddSelectorGroup(radioGroup_ModuleType, ref locY);
            }
            else if (oem == OEM_Comp.DEFINE && ProductInfo.ProductInfo.ProductCodeInclPowerSupply(deviceType))
            {
                radioGroup_PowerSupplyType.AddItem("LV", PowerSupplyType.LV);
                // The list is LV, MV, HV when the model allows MV, otherwise LV, HV.
                if (ProductInfo.ProductInfo.PowerSupplyInclMv(deviceType))
                {
                    radioGroup_PowerSupplyType.AddItem("MV", PowerSupplyType.MV);
                }
                radioGroup_PowerSupplyType.AddItem("HV", PowerSupplyType.HV);
                AddSelectorGroup(radioGroup_PowerSupplyType, ref locY);
            }

            // These are separate ifs, not else-ifs, so one model can collect items from several
            // blocks: ZEN_IOT gets its three items and then the nine cellular/RF items below.
            if (oem == OEM_Comp.DEFINE)
            {
                if (deviceType == DeviceType.ZEN_LOG)
                {
                    radioGroup_Port1.AddItem("RS (RS422)", PortType.RS422);
                    radioGroup_Port1.AddItem("EMOD (Ethernet Modbus)", PortType.XPORT_MBTCP);
                }

                if (deviceType == DeviceType.ZEN_RTU_R || deviceType == DeviceType.ZEN_RTU_U)
                {
                    radioGroup_Port1.AddItem("EMOD (XPort MB/TCP)", PortType.XPORT_MBTCP);
                    radioGroup_Port1.AddItem("EIP (Ethernet IP)", PortType.XPORT_EIP);
                }

                if (deviceType == DeviceType.ZEN_RTU_MINI)
                {
                    radioGroup_Port1.AddItem("EMOD (XPort MB/TCP)", PortType.XPORT_MBTCP);
                    radioGroup_Port1.AddItem("WiFi", PortType.WIFI_GECKO);
                }

                if (deviceType == DeviceType.ZEN_IOT)
                {
                    radioGroup_Port1.AddItem("RS", PortType.RS422);
                    radioGroup_Port1.AddItem("EIOT (Ethernet IOT)", PortType.XPORT_PRO);
                    radioGroup_Port1.AddItem("WiFi", PortType.WIFI_GECKO);
                }

                if (deviceType == DeviceType.NIMBUS || deviceType == DeviceType.ZEN6 || deviceType == DeviceType.IOT_BRIDGE)
                {
                    // "WiFi_Gecko" maps to the same PortType.WIFI_GECKO value as the plain "WiFi" entry
                    // of other models.
                    radioGroup_Port1.AddItem("WiFi_Gecko", PortType.WIFI_GECKO);
                    radioGroup_Port1.AddItem("WiFi_ESP32", PortType.WIFI_ESP32);
                }

                if (deviceType == DeviceType.ZEN_IOT_G3)
                {
                    radioGroup_Port1.AddItem("CELL", PortType.CELL);
                    radioGroup_Port1.AddItem("ETH", PortType.ETH);
                }

                if (deviceType == DeviceType.NIMBUS ||
                    deviceType == DeviceType.ZEN6 ||
                    deviceType == DeviceType.IOT_BRIDGE ||
                    deviceType == DeviceType.ZEN_IOT)
                {
                    radioGroup_Port1.AddItem("Cell M1 WW", PortType.CELL_M1_WW);
                    radioGroup_Port1.AddItem("Cell M1 Australia/NZ", PortType.CELL_M1_AU);
                    radioGroup_Port1.AddItem("Cell M1 North America", PortType.CELL_M1_NA);
                    radioGroup_Port1.AddItem("Cell M1 Europe", PortType.CELL_M1_E1);
                    radioGroup_Port1.AddItem("Cell LTE Asia-Pacific", PortType.CELL_LE910C1_AP);
                    radioGroup_Port1.AddItem("Cell LTE North America", PortType.CELL_LE910C1_NA);
                    radioGroup_Port1.AddItem("Cell LTE Europe", PortType.CELL_LE910C1_EU);
                    radioGroup_Port1.AddItem("Cell 3G Global", PortType.CELL_3G_DIGI);
                    radioGroup_Port1.AddItem("RF 900", PortType.RF_900_DIGI);
                }

                // "None" is appended last, and only when the model added at least one real port
                // choice.
                if (radioGroup_Port1.itemsCount > 0)
                {
                    radioGroup_Port1.AddItem("None", PortType.NONE);
                }
            }
            else if (oem == OEM_Comp.GALNETIX)
            {
                // Under GALNETIX the same two port choices are offered for every model.
                radioGroup_Port1.AddItem("XPort ASCII", PortType.XPORT_ASCII);
                radioGroup_Port1.AddItem("RS-422", PortType.RS422);
            }

            // For an OEM other than ZT or BELVELIN the port group stays empty and is not placed.
            if (radioGroup_Port1.itemsCount > 0)
            {
                AddSelectorGroup(radioGroup_Port1, ref locY);
            }

            if (showChannels)
            {
                // With a single "16" option it is preselected, so no click is required. Models
                // other than ZENLOG and ZENIOT outside BELVELIN get no channel group.
                if (oem == OEM_Comp.GALNETIX || deviceType == DeviceType.ZEN_LOG)
                {
                    radioGroup_NumChannels.AddItem("16", 16);
                    radioGroup_NumChannels.SelectItem(0);
                }
                else if (deviceType == DeviceType.ZEN_IOT)
                {
                    // No item is preselected here, so btnSelect_Click demands a choice; choosing 0
                    // yields no modules.
                    radioGroup_NumChannels.AddItem("0", 0);
                    radioGroup_NumChannels.AddItem("4", 4);
                    radioGroup_NumChannels.AddItem("8", 8);
                    radioGroup_NumChannels.AddItem("12", 12);
                    radioGroup_NumChannels.AddItem("16", 16);
                }
            }

            if (radioGroup_NumChannels.itemsCount > 0)
            {
                AddSelectorGroup(radioGroup_NumChannels, ref locY);
            }

            // Run on all four groups, placed or not, because a group placed by an earlier refresh
            // stays parented at its old location after ClearItems.
            radioGroup_ModuleType.SetVisibilityFromItemCount();
            radioGroup_PowerSupplyType.SetVisibilityFromItemCount();
            radioGroup_Port1.SetVisibilityFromItemCount();
            radioGroup_NumChannels.SetVisibilityFromItemCount();

            // Centres the button horizontally under the last placed group, e.g. 220/2 - 153/2 =
            // 110 - 76 = 34.
            btnSelect.Location = new Point(thisWidth / 2 - btnSelect.Width / 2, locY);
            locY += btnSelect.Height + 15;

            // Height ends 15 pixels below the button, so the control grows and shrinks with the
            // number of shown groups.
            this.Size = new Size(thisWidth, locY);

            // Invalidate marks the control for repaint and Refresh paints it at once, so the new
            // layout shows before the event returns.
            this.Invalidate();
            this.Refresh();
        }

        // Adds a selector group to the current UserControl horizontally centered
        // locY is the input y-location of that group and is updated to the next y by adding
        // the height of the group and the inter group margin spacing
        private void AddSelectorGroup(System.Windows.Forms.UserControl uc, ref int locY)
        {
            uc.Parent = this;
            // Centres the group in the control; a 200-pixel group gives 220/2 - 100 = 10, the
            // 10-pixel margin on each side.
            int locX = thisWidth / 2 - uc.Width / 2;
            uc.Location = new Point(locX, locY);
            locY += (uc.Height + interGroupMargin);
        }

        /// <summary>
        /// Only ZEN_IOT_G3 maps to G3; every other model, including any added later, falls to G2.
        /// </summary>
        private DeviceGeneration GetDeviceGeneration(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.ZEN_IOT_G3:
                    return DeviceGeneration.G3;
                default:
                    return DeviceGeneration.G2;
            }
        }

        /// <summary>
        /// Validates the groups in display order and shows a message at the first unanswered one;
        /// the user can fix it and click again. Model, generation and string version are written
        /// before the later checks, so a failed later check leaves those already changed.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // look to see that all selections made
            if (radioGroup_DeviceType.itemsCount > 0 && !radioGroup_DeviceType.SelectionMade())
            {
                MyMessageBox.Show("Please select a model", MyMessageBox.Icons.EXCLAMATION);
            }
            else
            {
                if (radioGroup_optionStringVersion.itemsCount > 0)
                {
                    // Sets a global product string version on ProductInfo, not a field of this
                    // control.
                    ProductInfo.ProductInfo.SetProductStringVersion(radioGroup_optionStringVersion.GetSelectedItem());
                }

                stampProductInfo.deviceType = radioGroup_DeviceType.GetSelectedItem();
                stampProductInfo.deviceGeneration = GetDeviceGeneration(stampProductInfo.deviceType);

                if (showChannels && radioGroup_ModuleType.itemsCount > 0 && !radioGroup_ModuleType.SelectionMade())
                {
                    MyMessageBox.Show("Please select an input module type", MyMessageBox.Icons.EXCLAMATION);
                }
                else
                {
                    // Comes from the group only when it has items, which RefreshProperties allows
                    // only when showChannels is set and the OEM is GALNETIX.
                    ModuleType input_module_type = radioGroup_ModuleType.itemsCount > 0 ?
                        radioGroup_ModuleType.GetSelectedItem() : 
                        ModuleType.IN_ISO;  // if not shown, always use isolated

                    // Mirrors the test RefreshProperties uses to fill the power supply group, so
                    // the group is read exactly when it was shown.
                    if (oem == OEM_Comp.DEFINE && ProductInfo.ProductInfo.ProductCodeInclPowerSupply(stampProductInfo.deviceType))
                    {
                        if (radioGroup_PowerSupplyType.itemsCount > 0 && !radioGroup_PowerSupplyType.SelectionMade())
                        {
                            MyMessageBox.Show("Please select a power supply type", MyMessageBox.Icons.EXCLAMATION);
                            return;
                        }
                        else
                        {
                            stampProductInfo.powerSupply = radioGroup_PowerSupplyType.GetSelectedItem();
                        }
                    }
                    else
                    {
                        stampProductInfo.powerSupply = PowerSupplyType.LV;  // set to something, will not be displayed
                    }

                    if (radioGroup_Port1.itemsCount > 0 && !radioGroup_Port1.SelectionMade())
                    {
                        MyMessageBox.Show("Please make your Port 1 selection", MyMessageBox.Icons.EXCLAMATION);
                    }
                    else
                    {
                        // Only the first port slot is changed; any further entries of
                        // listPortTypes are left as they were.
                        stampProductInfo.listPortTypes[0] = radioGroup_Port1.GetSelectedItem();

                        if (showChannels)
                        {
                            if (radioGroup_NumChannels.itemsCount > 0 && !radioGroup_NumChannels.SelectionMade())
                            {
                                MyMessageBox.Show("Please select the number of channels", MyMessageBox.Icons.EXCLAMATION);
                                return;
                            }

                            int numChannels = radioGroup_NumChannels.GetSelectedItem();
                            // Modules are numbered from 1: choosing 4 adds modules 1 to 4, each
                            // with the same input module type.
                            for (int i = 0; i < numChannels; i ++)
                            {
                                this._modules.Add(new ModuleInfo(i+1, input_module_type));
                            }
                        }

                        // EmitClose comes from ClosableUserControl and is reached only when every
                        // shown group passed its check.
                        EmitClose(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
