/*
 * Keeps an HTML help page, shown in the parent configurator's browser, in step with the channel
 * settings in this control. The CustomiseHTML methods read the hardware options and the sensor
 * type and range from the current UI. They then call the page scripts ToggleDivVis, UpdateImage
 * and the *_Click functions to show or hide sections, swap wiring images and mark the selected
 * input. SectionClick maps a section to a page URL. If the browser is on another page it navigates
 * there and stores the div to scroll to in the parent's postRefreshDivScroll; otherwise it scrolls
 * in place. The panel click handlers route to SectionClick, and the switch panels also flip a
 * "1"/"0" Tag and flag a change.
 */
#define DEBUG
using System;
using Define.Utilities;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using WorkBench.DataClasses;
using System.Data.SQLite;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security;
using System.Net.Sockets;
using WorkBench.HTML;
using System.Resources;
 
namespace WorkBench.UserControls.Configurator
{
    public partial class InputOutputUC : BaseChannelClass
    {
        /// <summary>
        /// Updates the input help page. Page-side effects only happen once the browser has a loaded
        /// document, because every script call goes through the null-conditional operator.
        /// </summary>
        public void CustomiseHTML_Input()
        {
            // Every method here assumes the control sits two levels below a ConfiguratorNewUC; any
            // other grandparent throws InvalidCastException at this cast.
            ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

            HtmlDocument doc = ucc.browser.Document;
            // The breadcrumbs follow the parent's gMeterType, while the wiring and button toggles
            // further down test this control's own gMeterType.
            doc?.InvokeScript("ToggleDivVis", new object[] { "breadcrumb-gf40", (ucc.gMeterType == MeterType.GF40) });
            doc = ucc.browser.Document;
            doc?.InvokeScript("ToggleDivVis", new object[] { "breadcrumb-zen", (ucc.gMeterType != MeterType.GF40) });

            bool sensorError = false;
            string errImg = "";
            // The green-LED image appears only when there are zero relays and no analog output.
            // Any relay or any analog-output type gives the red-LED image and shows "wrng-top".
            // Example: relays=2 with aoType NONE sets sensorError to true and uses
            // "meter-top.png".
            if ((0 == ucc.gConfigData_Init.gf40hwMods.relays) && (ucc.gConfigData_Init.gf40hwMods.aoType == AOTypes.NONE))
            {
                sensorError = false;
                // Display image with green LED
                errImg = "meter-top_no-op.png";
            }
            else
            {
                sensorError = true;
                // Display image with red LED
                errImg = "meter-top.png";
            }

            bool lv;
            // Any power supply type other than LV gets the high-voltage wiring image.
            if(ucc.gConfigData_Init.gf40hwMods.powSuppType == PowSuppType.LV)
            {
                lv = true;
            }
            else
            {
                lv = false;
            }

            //Update the top wiring diagram
            doc?.InvokeScript("UpdateImage", new object[] { "pwr", (lv ? "pwr_lv.png" : "pwr_hv.png") });

            //Update the sensor error
            doc?.InvokeScript("UpdateImage", new object[] { "meter-top", errImg});
            doc?.InvokeScript("ToggleDivVis", new object[] { "wrng-top", sensorError });

            SensorType st = SensorType.NULL;
            SensorRange sr = SensorRange.NULL;
            // st and sr start as NULL and are filled by reference from the initial config and the
            // current UI selections.
            GetSensorTypeAndRangeFromCurrentUI(ucc.gConfigData_Init, ref st, ref sr);

            //Decide whether to show the wiring colours at the bottom
            string embInputStr = "";
            // embInputStr receives the input div id. When this returns false, everything up to the
            // engineering-units toggles is skipped and only selDiv is reset, so the wiring,
            // buttons and section visibility keep whatever state the page already had.
            bool embInputID = HTMLHelper.GetInputIdFromSensorInfo( st, sr, WiringTypes.NULL, out embInputStr );
            if (embInputID)
            {
                //Only problematic hardware (RTD/NTC-High/Low-freq) needs 
                //  the bottom wiring diagram
                doc?.InvokeScript("ToggleDivVis", new object[] { "gf40-wrng", (gMeterType == MeterType.GF40) });

                bool showWiring = (gMeterType != MeterType.GF40);
                Debug.WriteLine("\n\n\nShow wiring: " + showWiring + "\n\n");
                doc?.InvokeScript("ToggleDivVis", new object[] { "zen-wrng", (showWiring) });
                
                // Only GF40 and ZEN16 swap an input image. For any other meter type, "zen-wrng" is
                // shown but no image is updated.
                if(gMeterType == MeterType.GF40)
                {
                    string inputID_gf40 = "";
                    // The three pot modes override the looked-up id with fixed image names.
                    // Example: POT_MODE_2 gives "input_Pot_1-4kohm.png". Every other range uses
                    // embInputStr plus ".png".
                    if( sr == SensorRange.POT_MODE_1 )
                    {
                        inputID_gf40 = "input_Pot_4-20kohm";
                    }
                    else if( sr == SensorRange.POT_MODE_2 )
                    {
                        inputID_gf40 = "input_Pot_1-4kohm";
                    }
                    else if( sr == SensorRange.POT_MODE_3 )
                    {
                        inputID_gf40 = "input_Pot_0-1kohm";
                    }
                    else
                    {
                        inputID_gf40 = embInputStr;
                    }
                    doc?.InvokeScript("UpdateImage", new object[] { "input", inputID_gf40 + ".png" });
                }else if( gMeterType == MeterType.ZEN16)
                {
                    string inputID_zen16 = "";
                    // Branch order matters: PULSE wins whatever the range is. The 0–10 and 4–20
                    // current ranges each share one image, and any other case prefixes the
                    // looked-up id. Example: an embInputStr of "abc" gives "zen-abc.png".
                    if( st == SensorType.PULSE )
                    {
                        inputID_zen16 = "zen-input_NPN.png";
                    }else if ( sr == SensorRange.POT_0to1 )
                    {
                        inputID_zen16 = "zen-input_Pot_lessThan2kohm.png";
                    }
                    else if (sr == SensorRange.POT_0to18)
                    {
                        inputID_zen16 = "zen-input_Pot_greaterThan2kohm.png";
                    }
                    else if ( sr == SensorRange.Current_010_100  
                        || sr == SensorRange.Current_010_150 
                        || sr == SensorRange.Current_010_200)
                    {
                        inputID_zen16 = "zen-input_ACCS_V_0to10.png";
                    }else if( sr == SensorRange.Current_420_100 
                        || sr == SensorRange.Current_420_150 
                        || sr == SensorRange.Current_420_200 )
                    {
                        inputID_zen16 = "zen-input_ACCS_mA_4to20.png";
                    }
                    else
                    {
                        inputID_zen16 = "zen-" + embInputStr + ".png";
                    }
                    doc?.InvokeScript("UpdateImage", new object[] { "input-zen", inputID_zen16 });
                }    
            
 
                /*******************************************************/


                // GF40
            
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_mA_4-20_DC", 
                    (gMeterType == MeterType.GF40 && 
                    st == SensorType.mA) });
                // Each GF40 button is shown only when the meter is GF40 and the range matches; the
                // mA button above tests the sensor type instead of the range.
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_V_0to10_DC", 
                    (gMeterType == MeterType.GF40 &&
                    sr == SensorRange.V_0to10) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_V_neg10to10_DC", 
                    (gMeterType == MeterType.GF40 &&
                    sr == SensorRange.V_neg10to10_DC) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_FreqGen", 
                    (gMeterType == MeterType.GF40 && 
                    sr == SensorRange.FreqGen) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_FlowRate", 
                    (gMeterType == MeterType.GF40 && 
                    sr == SensorRange.FlowRate) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_RPM", 
                    (gMeterType == MeterType.GF40 && 
                    sr == SensorRange.RPM) });

                // ZEN

                doc?.InvokeScript("ToggleDivVis", new object[] { "channel-name", 
                    (gMeterType != MeterType.GF40)} );
                // The ZEN buttons use the inverse meter test, so any non-GF40 meter shows them,
                // not just ZEN16.
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_mA_4-20_DC_Zen", 
                    (gMeterType != MeterType.GF40 && 
                    st == SensorType.mA) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_V_0to10_DC_Zen", 
                    (gMeterType != MeterType.GF40 && 
                    sr == SensorRange.V_0to1) }); // Label is accidentally set to 10 in HTML file which is fine
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_V_neg10to10_DC_Zen", 
                    (gMeterType != MeterType.GF40 && 
                    sr == SensorRange.V_neg10to10_DC) });
                // One digital pulse button covers four ranges: fast count, debounced count, flow
                // count and frequency generator.
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_DigiPulseGen_Zen", 
                    (gMeterType != MeterType.GF40 && (sr == SensorRange.CountFast ||  sr == SensorRange.CountDebounced ||
                                                      sr == SensorRange.FlowCount || sr == SensorRange.FreqGen)) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_FlowRate_Zen", 
                    (gMeterType != MeterType.GF40 && 
                    sr == SensorRange.FlowRate) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "btn_RPM_Zen", 
                    (gMeterType != MeterType.GF40 && 
                    sr == SensorRange.RPM) });

                /*******************************************************/

                //Update selection

                if( st == SensorType.mA  )
                {
                    // Only the first matching branch runs, and the mA type is checked before any
                    // range. A range with no branch here, such as CountFast or V_0to1, leaves the
                    // page's selection as it was.
                    doc?.InvokeScript("mA_4to20_Click", new object[] { false, (gMeterType != MeterType.GF40) }); // Params: doScroller, alsoVis
                }
                else if( sr == SensorRange.V_0to10 )
                {
                    doc?.InvokeScript("V_0to10_Click", new object[] { false, (gMeterType != MeterType.GF40) });
                }
                else if( sr == SensorRange.V_neg10to10_DC )
                {
                    doc?.InvokeScript("V_neg10to10_Click", new object[] { false, (gMeterType != MeterType.GF40) });
                }
                else if (sr == SensorRange.FreqGen)
                {
                    doc?.InvokeScript("FreqGen_Click", new object[] { false, (gMeterType != MeterType.GF40) });
                }
                else if (sr == SensorRange.FlowRate)
                {
                    doc?.InvokeScript("FlowRate_Click", new object[] { false, (gMeterType != MeterType.GF40) });
                }
                else if( sr == SensorRange.RPM ) 
                {
                    doc?.InvokeScript("RPM_Click", new object[] { false, (gMeterType != MeterType.GF40) });
                }

                // Selected divs
                for(int i = 0; i < inputIDs.Length; i++)
                {
                    // Shows the div whose id equals embInputStr and hides all the others in
                    // inputIDs. If nothing matches, every one of them is hidden.
                    doc?.InvokeScript("ToggleDivVis", new object[] { inputIDs[i], (embInputStr == inputIDs[i]) });
                } 

                

                /*******************************************************/

                //Update engineering units IMs
                doc?.InvokeScript("ToggleDivVis", new object[] { "engineering-units", pnlEngUnits_IM.Visible });
                // These help sections mirror the Visible state of the WinForms panels, so this
                // must run after those panels have been shown or hidden. Visible also reads false
                // while a parent container is hidden.
                doc?.InvokeScript("ToggleDivVis", new object[] { "engineering-units-accs", pnlEngUnits_Current_IM.Visible });
                doc?.InvokeScript("ToggleDivVis", new object[] { "engineering-units-flow", pnlEngUnits_FlowRate.Visible });
                // The K-factor and PPR help appear only for the FlowRate and RPM ranges, matching
                // the extra inputs those ranges need.
                doc?.InvokeScript("ToggleDivVis", new object[] { "input_K-factor", (sr == SensorRange.FlowRate) });
                doc?.InvokeScript("ToggleDivVis", new object[] { "input_PPR", (sr == SensorRange.RPM) });

                doc?.InvokeScript("ToggleDivVis", new object[] { "jumpRange", pnlJumpRange_IM.Visible });
                doc?.InvokeScript("ToggleDivVis", new object[] { "offset-trim", pnlOffsetTrim_IM.Visible });
                doc?.InvokeScript("ToggleDivVis", new object[] { "filter-time-constant", pnlFilterTime_IM.Visible });
                doc?.InvokeScript("ToggleDivVis", new object[] { "linearization", pnlLin.Visible });
            }
            

            // Reset selection
            selDiv = "";
        }

        // This is called by the HTML hooks on control load
        public void CustomiseHTML_Scaling()
        {
            // The scaling page uses the same grandparent cast and breadcrumb logic as the input
            // page.
            ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

            HtmlDocument doc = ucc.browser.Document;

            doc?.InvokeScript("ToggleDivVis", new object[] { "breadcrumb-gf40", (gMeterType == MeterType.GF40) });
            doc = ucc.browser.Document;
            doc?.InvokeScript("ToggleDivVis", new object[] { "breadcrumb-zen", (gMeterType != MeterType.GF40) });

            // Each scaling help div is shown only when the combo index equals its index field. An
            // index matching none of them, such as -1 with nothing selected, hides all three.
            doc?.InvokeScript("ToggleDivVis", new object[] { "factory-default", (cmbScalingOffsetMode.SelectedIndex == factoryScaleInd)} );
            doc?.InvokeScript("ToggleDivVis", new object[] { "custom-scaling", (cmbScalingOffsetMode.SelectedIndex == customScaleInd) });
            doc?.InvokeScript("ToggleDivVis", new object[] { "two-point", (cmbScalingOffsetMode.SelectedIndex == twoPointInd) });

            SensorType st = SensorType.NULL;
            SensorRange sr = SensorRange.NULL;
            GetSensorTypeAndRangeFromCurrentUI(ucc.gConfigData_Init, ref st, ref sr);

            //Update engineering units IMs
            doc?.InvokeScript("ToggleDivVis", new object[] { "K-factor", (sr == SensorRange.FlowRate) });
            doc?.InvokeScript("ToggleDivVis", new object[] { "PPR", (sr == SensorRange.RPM ) });
        }

        // This is called by the HTML hooks on control load
        public void CustomiseHTML_Display()
        {
            ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

            HtmlDocument doc = ucc.browser.Document;
            // The display help page just mirrors the visibility of the three display panels.
            doc?.InvokeScript("ToggleDivVis", new object[] { "brightness", pnlBrightness.Visible });
            doc?.InvokeScript("ToggleDivVis", new object[] { "decimal-places", pnlDP.Visible });
            doc?.InvokeScript("ToggleDivVis", new object[] { "auto-ranging", pnlAutoRanging.Visible });
        }

        /// <summary>
        /// Each value picks which help page URL SectionClick loads.
        /// </summary>
        public enum SectionDiv { INPUT=0, DISPLAY=1, SCALING_OFFSET=2, OUTPUT=3 };
        /// <summary>
        /// Navigates to the section's page or scrolls within it. "top" means the page start, ""
        /// means no scroll target, and anything else is a div id to scroll to and select.
        /// </summary>
        public void SectionClick( SectionDiv sectionDiv, string scrollToDiv )
        {
            Debug.WriteLine("SectionClick: " + sectionDiv);
            ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

            
            // First see if we need to move to another page
            string urlChange = "";
            // There is no default branch, so a value outside the enum leaves urlChange empty and
            // the target becomes urlDir alone.
            switch( sectionDiv )
            {
                case SectionDiv.INPUT:
                    urlChange = HTMLHelper.urlInput;
                    break;
                case SectionDiv.DISPLAY:
                    urlChange = HTMLHelper.urlDisplay;
                    break;
                case SectionDiv.SCALING_OFFSET:
                    urlChange = HTMLHelper.urlScaling;
                    break;
                case SectionDiv.OUTPUT:
                    urlChange = HTMLHelper.urlOutput;
                    break;
            }
           
            // Example: with the Display page open, (INPUT, "offset-trim") stores "offset-trim" and
            // navigates, leaving the parent to scroll once loading completes. "top" is not stored,
            // since a fresh load already starts at the top.
            if( ucc.browser.Url != new Uri(HTMLHelper.urlDir + urlChange) )
            {

                // We are moving to another page so need to wait until browser navigation complete to perform
                // scroll
                if( scrollToDiv != "top" )
                    ucc.postRefreshDivScroll = scrollToDiv;

                ucc.browser.Navigate(HTMLHelper.urlDir + urlChange);
            }else
            {
                // We are staying on this page, so to the scrolling and selecting
                if (scrollToDiv == "top" && ucc.GetBrowserScrollYpos() != 0 ) ucc.browser.Navigate(HTMLHelper.urlDir + urlChange);
                else if (scrollToDiv != "") ScrollToDivAndSelect(scrollToDiv);
            }

            // Invalidate this control to remove any faint rectangle markings
            Helper.InvalidateAndRefreshControl(this);
        }

        private void pnlDisplayHelp_Click(object sender, EventArgs e)
        {
            // Each help handler below maps its panel to a section and a target div.
            SectionClick(SectionDiv.DISPLAY, "top");
        }

        private void pnlScalingHelp_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.SCALING_OFFSET, "top");
        }

        private void pnlOutputHelp_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.OUTPUT, "top");
        }

        private void Input_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "top");
        }

        private void OffsetTrim_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "offset-trim");
        }

        private void FilterTime_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "filter-time-constant");
        }

        private void JumpRange_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "jumpRange");
        }

        private void ScalingOffset_Gen_Click(object sender, EventArgs e)
        {
            // The empty target does nothing if the scaling page is already open. Otherwise it
            // stores an empty scroll target and navigates.
            SectionClick(SectionDiv.SCALING_OFFSET, "");
        }

        private void Display_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "top");
        }

        private void DP_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "decimal-places");
        }

        private void Brightness_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "brightness");
        }

        private void pnlAutoRangingEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            // While sensitiveApplyColor is false the click is ignored entirely, help navigation
            // included.
            if (sensitiveApplyColor)
            {
                SectionClick(SectionDiv.DISPLAY, "auto-ranging");
                // Flag that something has changed
                ValChanged();

                //Toggle the graphic
                pnlAutoRangingEnabled.BackgroundImage = (pnlAutoRangingEnabled.Tag.ToString() == "1" ? Image.FromFile(Statix.filePath_Gen + "switch_Off.png")
                    : Image.FromFile(Statix.filePath_Gen + "switch_On.png"));
                // The image above is picked from the old Tag before the Tag is flipped, so "1"
                // (on) switches to the Off image and "0". Tag must be non-null or ToString throws.
                pnlAutoRangingEnabled.Tag = (pnlAutoRangingEnabled.Tag.ToString() == "1" ? "0" : "1"); // Store tag      
            }
        }

        private void lblAutoRangingDesc_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.DISPLAY, "auto-ranging");
        }


        private void Output_Gen_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.OUTPUT, "top");
        }

        private void pnlLinEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            if (sensitiveApplyColor)
            {
                //Toggle the graphic
                pnlLinEnabled.BackgroundImage = (pnlLinEnabled.Tag.ToString() == "1" ? Image.FromFile(Statix.filePath_Gen + "switch_Off.png")
                    : Image.FromFile(Statix.filePath_Gen + "switch_On.png"));
                // Same toggle as auto-ranging, but here the graphic changes before the help page
                // moves and ValChanged runs last.
                pnlLinEnabled.Tag = (pnlLinEnabled.Tag.ToString() == "1" ? "0" : "1"); // Store tag

                SectionClick(SectionDiv.INPUT, "linearization");

                // Flag that something has changed
                ValChanged();
            }
        }

        private void lblLinDesc_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "linearization");
        }



        private void numResetValIMs_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numResetValIMs_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation before setting the parent's reset flag.
        /// </summary>
        private void btnResetVal_Click(object sender, EventArgs e)
        {
            ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

            string fmt = "";

            // Builds a fixed-decimal format from the spinner. Example: 2 decimal places gives
            // "0.00", so a value of 3.5 is shown as "3.50".
            if (numResetValIMs.DecimalPlaces == 0)
                fmt = "0";
            else
            {
                fmt = "0.";
                for (int i = 0; i < numResetValIMs.DecimalPlaces; i++)
                    fmt += "0";
            }

            //Show message box
            if (MyMessageBox.Show("Are you sure you wish to reset the counter value to " + numResetValIMs.Value.ToString(fmt) + "?", MyMessageBox.Icons.EXCLAMATION, MyMessageBox.Buttons.YES_NO) == DialogResult.Yes )
            {
                // Only sets the parent's flag; nothing is sent to the device here. Answering No
                // leaves the flag unchanged, so an earlier Yes stays pending.
                ucc.resetPending_IM = true;
            }
        }


        private void ChanName_Click(object sender, EventArgs e)
        {
            SectionClick(SectionDiv.INPUT, "channel-name");
        }

        /// <summary>
        /// The three engineering-units handlers each target the div that CustomiseHTML_Input ties
        /// to the matching panel.
        /// </summary>
        private void EngUnitsDropdown_Click(object sender, EventArgs e)
        {
            SectionClick( SectionDiv.INPUT, "engineering-units-accs");
        }

        private void EngUnitsFlow_Click(object sender, EventArgs e)
        {
            SectionClick( SectionDiv.INPUT, "engineering-units-flow");
        }

        private void EngUnitsText_Click(object sender, EventArgs e)
        {
            SectionClick( SectionDiv.INPUT, "engineering-units");
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items; it is disposed only on an explicit Dispose,
            // not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
