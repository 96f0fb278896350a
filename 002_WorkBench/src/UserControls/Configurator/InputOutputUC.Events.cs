/*
 * Handles events for the input/output channel settings panel. Each handler reacts to a control
 * change by rebuilding the choices that depend on it, writing edits into the altered configuration
 * held by the grandparent ConfiguratorNewUC, and enabling Apply. Most handlers record a change
 * only while sensitiveApplyColor is true; DPchanged clears that flag itself while it rewrites
 * control values. Input edits go through ValChanged, which also tailors the help page through
 * CustomiseDepOnURL, and analogue output edits go through AOaltered. Mode and range changes reset
 * the channel to factory scaling in its gConfigData_Alt.listIMdata entry, whose index
 * GetAltIndex_AddIfItDoesntExist supplies. The scaling and linearisation editors read that entry
 * and write back to it.
 */
using System;
using Define.Utilities;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;


using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.HTML;

namespace WorkBench.UserControls.Configurator
{    
    public partial class InputOutputUC : BaseChannelClass
    {
        /// <summary>
        /// Most edit handlers in this file share this shape: while sensitiveApplyColor is false, as
        /// DPchanged sets it during its rewrite, the change is not recorded.
        /// </summary>
        private void txtChanName_TextChanged(Object sender, EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        /// <summary>
        /// Rebuilds the range list for the chosen mode and meter type, then resets the channel to
        /// factory scaling. The list depends on both values: voltage mode offers six ranges on a
        /// GF40 and four on a ZEN16, and a meter that is neither leaves the list empty.
        /// </summary>
        private void cmbInputMode_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                // The panel must sit two levels below a ConfiguratorNewUC. If it does not, the
                // cast throws InvalidCastException.
                ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
                cmbInputRange.Items.Clear();

                if (cmbInputMode.SelectedIndex == tempIndex)
                {
                    // Setting the type index can raise the type box's SelectedIndexChanged event,
                    // whose handler here fills the range list itself. The Clear that follows
                    // removes those items, so the thermocouple list appears only once.
                    cmbInputType.SelectedIndex = 0;
                    cmbInputRange.Items.Clear();
                    lblInputRange.Text = "Sensor Type";
                    cmbInputRange.Items.AddRange(new object[] { "J type", "K type", "R type", "S type", "T type", "B type", "N type", "E type" });
                }
                else if (cmbInputMode.SelectedIndex == mAindex)
                {
                    lblInputRange.Text = "Input Range";
                    cmbInputRange.Items.AddRange(new object[] { "0-20mA", "4-20mA" });
                }
                else if (cmbInputMode.SelectedIndex == VDCindex)
                {
                    lblInputRange.Text = "Input Range";

                    if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.ZEN16)
                        cmbInputRange.Items.AddRange(new object[] { "+/-200mV DC", "-200mV to 1V DC", "0-10V DC", "0-18V DC" });
                    else if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.GF40)
                        cmbInputRange.Items.AddRange(new object[] { "+/-200mV DC", "-200mV to 1V DC", "0-10V DC", "+/-10V DC", "-10 to 30V DC", "0-300V DC" });
                }
                else if (cmbInputMode.SelectedIndex == pulseIndex)
                {
                    lblInputRange.Text = "Input Type";

                    if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.ZEN16)
                        cmbInputRange.Items.AddRange(new object[] { "General Fast Counter", "General Debounced Counter", "General Frequency", "Flow Count", "Flow Rate  (0-2000.0Hz)", "RPM  (0-2000.0Hz)" });
                    else if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.GF40)
                        cmbInputRange.Items.AddRange(new object[] { "General Frequency", "Flow Rate", "RPM" });
                }
                else if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.GF40 && cmbInputMode.SelectedIndex == mainsGF40Index)
                {
                    lblInputRange.Text = "Input Range";
                    cmbInputRange.Items.Add("0-999.9Hz");
                }
                else if (cmbInputMode.SelectedIndex == potIndex)
                {
                    lblInputRange.Text = "Input Range";
                    if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.ZEN16)
                        cmbInputRange.Items.AddRange(new object[] { "Low Range (<2kΩ)", "High Range (>2kΩ)" });
                    else
                        cmbInputRange.Items.AddRange(new object[] { "4kΩ to 20kΩ", "1kΩ to 4kΩ", "<1kΩ" });
                }
                else if (cmbInputMode.SelectedIndex == currIndex)
                {
                    lblInputRange.Text = "Sensor Type";
                    cmbInputRange.Items.AddRange(new object[] { "ACCS-010", "ACCS-420" });

                    // Current mode also resets the jump range and current units boxes to their
                    // first entries.
                    cmbJumpRange_IM.SelectedIndex = 0;
                    cmbEngUnits_Current_IM.SelectedIndex = 0;
                }
                else if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.GF40 && cmbInputMode.SelectedIndex == attenIndex)
                {
                    lblInputRange.Text = "Input Range";
                    cmbInputRange.Items.AddRange(new object[] { "0-100.00V", "0-1000.0V" }); //GF40
                }

                // Selecting the first range raises the range box's SelectedIndexChanged event.
                // With an empty list, the selection stays at -1 after Clear.
                if (cmbInputRange.Items.Count > 0)
                    cmbInputRange.SelectedIndex = 0;

                // A new mode always starts with flow-rate input off and the scaling box on
                // factory.
                chkFlowRateInput.Checked = false;
                cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;

                // The UI is saved first. The two assignments after the call then force FACTORY and
                // set the altered flag, whatever the save wrote to those fields.
                SaveUItoDataClass();
                int altInd = GetAltIndex_AddIfItDoesntExist(selChNum);
                confUC.gConfigData_Alt.listIMdata[altInd].scaleOffsetType = ScaleOffsetType.FACTORY;
                confUC.gConfigData_Alt.listIMdata[altInd].scaleOffsetConfigAltered = true;

                // The layout is rebuilt only after the data is saved and reset, and ValChanged
                // then enables Apply.
                SetupModuleUIforMode();
                ValChanged();
            }
        }

        /// <summary>
        /// Only the thermocouple, RTD and, on GF40, NTC indices fill the list; any other type
        /// leaves it empty. The RTD list holds two resolutions on GF40 and four on ZEN16. Unlike
        /// the mode handler, this one does not reset scaling.
        /// </summary>
        private void cmbInputType_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;

                cmbInputRange.Items.Clear();

                if (cmbInputType.SelectedIndex == _tcIndex)
                {
                    lblInputRange.Text = "Sensor Type";
                    cmbInputRange.Items.AddRange(new object[] { "J type", "K type", "R type", "S type", "T type", "B type", "N type", "E type" });
                }
                else if (cmbInputType.SelectedIndex == _rtdIndex)
                {
                    lblInputRange.Text = "Sensor Type";

                    if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.GF40)
                        cmbInputRange.Items.AddRange(new object[] { "PT100 - 0.1 resolution", "PT1000 - 0.1 resolution" });
                    else if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.ZEN16)
                        cmbInputRange.Items.AddRange(new object[] { "PT100 - 0.1 resolution", "PT1000 - 0.1 resolution", "PT100 - 0.01 resolution", "PT1000 - 0.01 resolution" });

                }
                else if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.GF40 && cmbInputType.SelectedIndex == _ntcIndex)
                {
                    lblInputRange.Text = "Sensor Type";
                    cmbInputRange.Items.AddRange(new object[] { "10K (Beta 3984)", "10K (Beta 3435)" });
                }


                if (cmbInputRange.Items.Count > 0)
                    cmbInputRange.SelectedIndex = 0;

                ValChanged();
            }
        }

        /// <summary>
        /// Any range change resets the channel to factory scaling, in the same order as the mode
        /// handler: save the UI, force FACTORY in the altered entry, then rebuild the layout.
        /// </summary>
        private void cmbInputRange_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;

                if (confUC.gConfigData_Init.configDataGen.meterType == MeterType.ZEN16)
                {
                    // On ZEN16 in pulse mode, index 4 is the "Flow Rate (0-2000.0Hz)" entry of the
                    // list the mode handler builds. Choosing it resets the unit and rate boxes.
                    // Any range change on ZEN16 clears the flow-rate box.
                    if (cmbInputMode.SelectedIndex == pulseIndex && cmbInputRange.SelectedIndex == 4)
                    {
                        cmbEngUnits_Unit.SelectedIndex = 0;
                        cmbEngUnits_Rate.SelectedIndex = 0;
                    }

                    chkFlowRateInput.Checked = false;
                }

                cmbScalingOffsetMode.SelectedIndex = factoryScaleInd;

                SaveUItoDataClass();
                int altInd = GetAltIndex_AddIfItDoesntExist(selChNum);
                confUC.gConfigData_Alt.listIMdata[altInd].scaleOffsetType = ScaleOffsetType.FACTORY;
                confUC.gConfigData_Alt.listIMdata[altInd].scaleOffsetConfigAltered = true;

                SetupModuleUIforMode();
                ValChanged();
            }
        }

        private void cmbTemp_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void cmbDP_IM_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void numOffsetTrim_ValueChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        /// <summary>
        /// Key handlers also mark a change, because typing into a NumericUpDown may not raise
        /// ValueChanged until the value is committed.
        /// </summary>
        private void numOffsetTrim_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void numFilterTime_ValueChanged(Object sender, System.EventArgs e)
        {
            // The label is set outside the guard, so it matches values set by code too. For
            // example, 1 gives "second", while 0 or 2 gives "seconds".
            lblFilterTimeSec.Text = (numFilterTime.Value == 1) ? "second" : "seconds";

            if (sensitiveApplyColor)
                ValChanged();
        }

        private void numFilterTime_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void numSensorError_ValueChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void numSensorError_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void chkLimitOut_CheckedChanged(Object sender, System.EventArgs e)
        {
            // The enabled state and label colours follow the box even outside the guard, so a
            // value loaded by code also shows the min and max fields as usable or not.
            if (chkLimitOut.Checked)
            {
                numLimitOut_Min.Enabled = true;
                numLimitOut_Max.Enabled = true;
                lblLimitOut_Min.ForeColor = activeLabelColor;
                lblLimitOut_Max.ForeColor = activeLabelColor;
            }
            else
            {
                numLimitOut_Min.Enabled = false;
                numLimitOut_Max.Enabled = false;
                lblLimitOut_Min.ForeColor = inactiveLabelColor;
                lblLimitOut_Max.ForeColor = inactiveLabelColor;
            }

            if (sensitiveApplyColor)
                ValChanged();
        }

        private void lblLimitOut_Click(Object sender, System.EventArgs e)
        {
            // Flipping Checked raises CheckedChanged, which updates the min and max fields.
            chkLimitOut.Checked = !chkLimitOut.Checked;
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void numLimitOut_Min_ValueChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void numLimitOut_Min_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void numLimitOut_Max_ValueChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void numLimitOut_Max_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void txtEngUnits_IM_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void txtEngUnits_IM_TextChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void cmbEngUnits_Unit_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void cmbEngUnits_Rate_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }

        private void cmbJumpRange_IM_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }
        private void cmbEngUnits_Current_IM_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                // The chosen current unit changes the layout, so the mode setup runs again before
                // the change is marked.
                SetupModuleUIforMode();
                ValChanged();
            }
        }
        //GF40
        private void numMainsV_IM_ValueChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
                ValChanged();
        }


        private void chkFlowRateInput_CheckedChanged(Object sender, System.EventArgs e)
        {
            if (sensitiveApplyColor)
            {
                // Toggling flow-rate input puts unit and rate back on their first entries, then
                // rebuilds the layout.
                cmbEngUnits_Unit.SelectedIndex = 0;
                cmbEngUnits_Rate.SelectedIndex = 0;
                SetupModuleUIforMode();
                ValChanged();
            }
        }


        private void cmbScalingOffsetMode_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            // The edit button's visibility is set outside the guard: index 0 hides it and every
            // other index shows it.
            pnlEditScaling.Visible = (cmbScalingOffsetMode.SelectedIndex == 0) ? false : true;

            if (sensitiveApplyColor)
            {
                ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
                int altInd = GetAltIndex_AddIfItDoesntExist(selChNum);

                // Each index maps to the starting state of its scaling type. An index matching
                // none of factoryScaleInd, customScaleInd or twoPointInd stores NULL.
                ScaleOffsetType tempScalingOffsetType = ScaleOffsetType.NULL;
                if (cmbScalingOffsetMode.SelectedIndex == factoryScaleInd)
                    tempScalingOffsetType = ScaleOffsetType.FACTORY;
                else if (cmbScalingOffsetMode.SelectedIndex == customScaleInd)
                    tempScalingOffsetType = ScaleOffsetType.CUSTOM_INIT;
                else if (cmbScalingOffsetMode.SelectedIndex == twoPointInd)
                    tempScalingOffsetType = ScaleOffsetType.TWOPOINT_INIT;
                confUC.gConfigData_Alt.listIMdata[altInd].scaleOffsetType = tempScalingOffsetType;

                confUC.gConfigData_Alt.listIMdata[altInd].scaleOffsetConfigAltered = true;
                // Every mode switch resets the scalar to 1 and the offset to 0, so a new custom or
                // two-point setup starts without the previous factors.
                confUC.gConfigData_Alt.listIMdata[altInd].scalar = 1.0f;
                confUC.gConfigData_Alt.listIMdata[altInd].offset = 0;

                SetupModuleUIforMode();
                ValChanged();
            }
        }

        private void tbarBrightness_Scroll(Object sender, System.EventArgs e)
        {

            if (sensitiveApplyColor)
                ValChanged();
        }

        private void pnlEditScaling_Click(Object sender, System.EventArgs e)
        {
            ScalingOffset_Gen_Click(sender, e);

            ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
            // Unsaved UI edits are saved first, so the data handed to the editor includes them.
            if (currentUIaltered) SaveUItoDataClass();
            IMdataClass imData = DataClassHelper.GetMostRecentIMdata(selChNum, confUC.gConfigData_Init, confUC.gConfigData_Alt);

            // If the editor fails to load, the method returns before showing the panel or changing
            // the button image.
            if (scalingOffsetUC.LoadUI(confUC.gConfigData_Init.configDataGen.meterType, imData) == false)
            {
                Debug.WriteLine("Error in scalingOffsetUC.LoadUI");
                return;
            }

            pnlScalingOffset_Content.Visible = true;
            pnlScalingOffset_Content.Size = scalingOffsetUC.Size;

            UIHelper.ShowUCinPanel(pnlScalingOffset_Content, scalingOffsetUC);
            scalingOffsetUC.Location = new System.Drawing.Point(0, 0);

            pnlScalingOffset_Content.BringToFront();

            // The y value is the button's offset inside pnlScalingOffset, added to that panel's
            // top, plus 22. For example, a panel at 100 with the button at 40 places the content
            // at 162, just under the button.
            pnlScalingOffset_Content.Location = new Point(30, pnlScalingOffset.Location.Y + pnlEditScaling.Location.Y + 22);

            // The pressed image stays until ScalingOffsetUC_DoneClicked restores the normal one.
            pnlEditScaling.BackgroundImage = System.Drawing.Image.FromFile(Statix.filePath_Gen + "btn23_Edit_Dwn.png");
            Helper.InvalidateAndRefreshControl(pnlEditScaling);
        }

        /// <summary>
        /// Writes the editor's result into the channel's altered entry. The value returned by
        /// GetMostRecentIMdata is replaced by that entry before any write.
        /// </summary>
        private void ScalingOffsetUC_DoneClicked(object sender, System.EventArgs e)
        {
            ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
            IMdataClass imData = DataClassHelper.GetMostRecentIMdata(selChNum, confUC.gConfigData_Init, confUC.gConfigData_Alt);

            int altInd = GetAltIndex_AddIfItDoesntExist(selChNum);
            imData = confUC.gConfigData_Alt.listIMdata[altInd];
            imData.scaleOffsetType = scalingOffsetUC.gScaleOffsetType;
            // The scalar and offset are written straight into the entry's fields through ref.
            scalingOffsetUC.GetScaleOffset(ref imData.scalar, ref imData.offset);
            imData.scaleOffsetConfigAltered = true;
            // Which extra values are copied depends on the type. Span and two-point types keep
            // both input/output point pairs, flow-count and RPM keep the K-factor, and flow rate
            // keeps the K-factor plus the output units. Other types copy none.
            if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_SPAN || imData.scaleOffsetType == ScaleOffsetType.TWOPOINT_CUSTOM)
            {
                imData.zeroPt1_In = scalingOffsetUC.g_zeroPt1_In;
                imData.spanPt2_In = scalingOffsetUC.g_spanPt2_In;
                imData.zeroPt1_Out = scalingOffsetUC.g_zeroPt1_Out;
                imData.spanPt2_Out = scalingOffsetUC.g_spanPt2_Out;
            }
            else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWCOUNT || imData.scaleOffsetType == ScaleOffsetType.CUSTOM_RPM)
            {
                imData.flowCountRate_Kfactor_RPM = scalingOffsetUC.kFactorRPM;
            }
            else if (imData.scaleOffsetType == ScaleOffsetType.CUSTOM_FLOWRATE)
            {
                imData.flowCountRate_Kfactor_RPM = scalingOffsetUC.kFactorRPM;
                imData.flowRate_outputUnits = scalingOffsetUC.flowRate_outputUnits;
            }

            // Only EnableApply runs here, not ValChanged, so currentUIaltered is left as it is and
            // the help page is not retailored.
            EnableApply();
            pnlScalingOffset_Content.Visible = false;
            pnlEditScaling.BackgroundImage = System.Drawing.Image.FromFile(Statix.filePath_Gen + "btn23_Edit.png");
            Helper.InvalidateAndRefreshControl(pnlEditScaling);
        }

        private void pnlEditLin_Click(object sender, System.EventArgs e)
        {
            ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;

            // Communication pauses while the modal table dialog is open and resumes after it
            // closes, whether the result is OK or not.
            ToggleCommunication(false);
            LinTable linTable = null;

            // The dialog is seeded from the altered entry's table when that table has rows.
            // Otherwise a fresh table is built for the channel number, taken from the altered
            // entry if one exists and from the initial configuration if not.
            int altInd = confUC.gConfigData_Alt.GetIMdataIndexUsingChanNum(selChNum);
            if (altInd != -1)
            {
                if (confUC.gConfigData_Alt.listIMdata[altInd].listLinTable.Count > 0)
                    linTable = new LinTable(confUC.gConfigData_Alt.listIMdata[altInd].listLinTable, confUC.gConfigData_Init.configDataGen.meterType);
                else
                    linTable = new LinTable(confUC.gConfigData_Alt.listIMdata[altInd].chNum, confUC.gConfigData_Init.configDataGen.meterType);
            }
            else
            {
                int initInd = confUC.gConfigData_Init.GetIMdataIndexUsingChanNum(selChNum);
                linTable = new LinTable(confUC.gConfigData_Init.listIMdata[initInd].chNum, confUC.gConfigData_Init.configDataGen.meterType);
            }

            // On OK, the altered entry's old rows are replaced by exactly the first 64 rows of the
            // dialog's table.
            if (linTable.ShowDialog() == DialogResult.OK)
            {
                IMdataClass imData = confUC.gConfigData_Alt.listIMdata[GetAltIndex_AddIfItDoesntExist(selChNum)];
                imData.listLinTable.Clear();
                for (int j = 0; j < 64; j++)
                    imData.listLinTable.Add(linTable.linData[j]);
                ValChanged();
            }

            ToggleCommunication(true);
        }

        private void ToggleCommunication(bool toggleOn)
        {
            // ResumeComms resumes and PauseComms pauses. Each event is raised only when it has subscribers.
            if (toggleOn == true)
            {
                if (ResumeComms != null)
                    ResumeComms(this, EventArgs.Empty);
            }
            else
            {
                if (PauseComms != null)
                    PauseComms(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Analogue output fields go through AOaltered, which has its own guard, instead of
        /// ValChanged.
        /// </summary>
        private void numInZero_AO_ValueChanged(Object sender, System.EventArgs e)
        {
            AOaltered();
        }
        private void numInZero_AO_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            AOaltered();
        }
        private void numInFull_AO_ValueChanged(Object sender, System.EventArgs e)
        {
            AOaltered();
        }
        private void numInFull_AO_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            AOaltered();
        }
        private void numOutZero_AO_ValueChanged(Object sender, System.EventArgs e)
        {
            AOaltered();
        }
        private void numOutZero_AO_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            AOaltered();
        }
        private void numOutFull_AO_ValueChanged(Object sender, System.EventArgs e)
        {
            AOaltered();
        }
        private void numOutFull_AO_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            AOaltered();
        }

        private void AOaltered()
        {
            if (sensitiveApplyColor)
            {
                // Besides the page flag, the general altered config records that the analogue
                // output changed. The help page is not retailored here.
                currentUIaltered = true;
                ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
                confUC.gConfigData_Alt.configDataGen.analogOutputAltered = true;
                EnableApply();
            }
        }

        private void ValChanged()
        {
            // Central change path for input edits: it marks the page changed, enables Apply and
            // tailors the help page currently shown.
            currentUIaltered = true;
            EnableApply();
            CustomiseDepOnURL();
        }

        //END -- Analogue Output page

        private void pbDPup_Click(Object sender, System.EventArgs e)
        {
            // pbDP.Tag holds the current number of decimal places. DPchanged disables the up arrow
            // at 3 and the down arrow at 0, which keeps these buttons within 0 to 3.
            int dp = Convert.ToInt32(pbDP.Tag) + 1;
            DPchanged(dp);

            DP_Gen_Click(sender, e);
        }

        private void pbDPdown_Click(Object sender, System.EventArgs e)
        {
            int dp = Convert.ToInt32(pbDP.Tag) - 1;
            DPchanged(dp);

            DP_Gen_Click(sender, e);
        }

        private void DPchanged(int newDP)
        {
            // The image name includes the count; for example, 2 loads disp_Decimal2.png.
            pbDP.Image = Image.FromFile(Statix.filePath_ToolBox + "disp_Decimal" + newDP + ".png");
            pbDP.Tag = newDP;

            if (newDP == 3)
            {
                pbDPup.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowUp_Inactive.png");
                pbDPup.Enabled = false;
            }
            else
            {
                pbDPup.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowUp.png");
                pbDPup.Enabled = true;
            }

            if (newDP == 0)
            {
                pbDPdown.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowDwn_Inactive.png");
                pbDPdown.Enabled = false;
            }
            else
            {
                pbDPdown.Image = Image.FromFile(Statix.filePath_Gen + "disp_ArrowDwn.png");
                pbDPdown.Enabled = true;
            }


            // Values move to the new decimal places only for a change the guard allows. ValChanged
            // runs first, then the guard is cleared so that setting values and limits below does
            // not re-enter the change handlers.
            if (sensitiveApplyColor)
            {
                ValChanged();

                sensitiveApplyColor = false;
                ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
                MeterType tempMeterType = confUC.gConfigData_Init.configDataGen.meterType;

                // Each field's raw integer is kept and only the decimal point moves. For example,
                // an offset trim of 12.5 with one decimal place is stored as 125; with newDP 2 it
                // reloads as 125 / 100 = 1.25.
                decimal altMul = (decimal)Math.Pow(10, newDP);

                confUC.gConfigData_Alt.configDataGen.inputZeroAO =
                    (short)(numInZero_AO.Value * (decimal)Math.Pow(10, numInZero_AO.DecimalPlaces));
                confUC.gConfigData_Alt.configDataGen.inputFullAO =
                    (short)(numInFull_AO.Value * (decimal)Math.Pow(10, numInFull_AO.DecimalPlaces));
                // Output values use a fixed factor of 1000 both ways, so 4.000 becomes 4000 and
                // returns as 4.000. The decimal change leaves them as they were.
                confUC.gConfigData_Alt.configDataGen.outputZeroAO =
                    (ushort)(numOutZero_AO.Value * 1000);
                confUC.gConfigData_Alt.configDataGen.outputFullAO =
                    (ushort)(numOutFull_AO.Value * 1000);


                // Only GF40 reformats the analogue output controls. Other meters still get the raw
                // values written into the altered config.
                if (tempMeterType == MeterType.GF40)
                {
                    Helper.SetupNumControlForDP(numInZero_AO, newDP, -32768, 32767);
                    Helper.SetupNumControlForDP(numInFull_AO, newDP, -32768, 32767);

                    numInZero_AO.Value = (decimal)confUC.gConfigData_Alt.configDataGen.inputZeroAO / altMul;
                    numInFull_AO.Value = (decimal)confUC.gConfigData_Alt.configDataGen.inputFullAO / altMul;
                    numOutZero_AO.Value = (decimal)confUC.gConfigData_Alt.configDataGen.outputZeroAO / 1000;
                    numOutFull_AO.Value = (decimal)confUC.gConfigData_Alt.configDataGen.outputFullAO / 1000;

                    Helper.InvalidateAndRefreshControl(numInZero_AO);
                    Helper.InvalidateAndRefreshControl(numInFull_AO);
                    Helper.InvalidateAndRefreshControl(numOutZero_AO);
                    Helper.InvalidateAndRefreshControl(numOutFull_AO);
                }
                int altInd = GetAltIndex_AddIfItDoesntExist(selChNum);
                IMdataClass imData = confUC.gConfigData_Alt.listIMdata[altInd];

                imData.offsetTrim = (System.Int16)(numOffsetTrim.Value * (decimal)Math.Pow(10, numOffsetTrim.DecimalPlaces));
                // The trim is rescaled for every meter type, with the Int16 limits passed to the
                // control setup.
                Helper.SetupNumControlForDP(numOffsetTrim, newDP, -32768, 32767);

                numOffsetTrim.Value = (decimal)imData.offsetTrim / altMul;

                // The guard is restored only after every control holds its new value.
                sensitiveApplyColor = true;
            }
        }

        /// <summary>
        /// Tailors the help page shown in the browser to this panel, by matching the page's file
        /// name against the three HTMLHelper names.
        /// </summary>
        public void CustomiseDepOnURL()
        {
            ConfiguratorNewUC confUC = (ConfiguratorNewUC)this.Parent.Parent;
            // Takes the last path segment and drops any fragment. For example, "…/input.html#top"
            // gives "input.html". A URL ending in '/' gives an empty segment, and the method
            // returns without tailoring.
            // no help page loaded (no browser engine): nothing to tailor
            if (confUC.browser.Url == null) return;
            string url = confUC.browser.Url.ToString();
            string[] splitterURL = url.Split('/');
            string urlTest = splitterURL.Length > 0 ? splitterURL[splitterURL.Length - 1] : "";
            if (urlTest == "") return;
            string[] splitterURL2 = urlTest.Split('#');
            urlTest = splitterURL2[0];
            // The match is exact and case-sensitive; a page matching none of the three is left
            // untouched.
            if (urlTest == HTMLHelper.urlInput)
                CustomiseHTML_Input();
            else if (urlTest == HTMLHelper.urlScaling)
                CustomiseHTML_Scaling();
            else if (urlTest == HTMLHelper.urlDisplay)
                CustomiseHTML_Display();
        }

    }
}
