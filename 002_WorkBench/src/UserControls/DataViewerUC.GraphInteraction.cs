/*
 * Drives the charting side of the data viewer: the channel toggle panels for the main, sub and
 * distribution graphs, clicks and double-clicks on sub graphs, pan, zoom and scroll events, cursor
 * read-out and the custom context menu. Channel state lives in parallel 16-slot arrays (active
 * flags, main and sub preference flags, and the three panel reference arrays).
 * InitButtonsAndGraphsFromActive fills these first, and the click handlers then read and change
 * them. Each preference change is saved through DBMethods.UpdatePrefUI and then regraphed: an
 * online viewer restarts the background worker or calls UpdateGraphing, and other viewers
 * downsample the graphs they already hold. The #define makes the Debug.WriteLine calls in this
 * file compile in any build.
 */
#define DEBUG

using System;
using Define.Utilities;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using ZedGraph;

//////////////////////////////////////////////////////////////////////////////////////////
using WorkBench.ComClasses;
using Control = System.Windows.Forms.Control;
using Point = System.Drawing.Point;
using Pane = ZedGraph.GraphPane;
using ZedPoint = ZedGraph.PointPair;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC : UserControl
    {
        //////////////////////////////////////////////////////////////////////////////////////
        private void InitButtonsAndGraphsFromActive(bool isDGVgraph)
        {
            // For grid-view data all 16 channels count as present; otherwise Statix.presentIMs is
            // used, and the loop below reads its first 16 entries.
            bool[] tempArr;
            if (isDGVgraph) tempArr = new bool[] { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
            else tempArr = Statix.presentIMs;

            Panel btnAll = this.pnlMainAll;
            Panel btnNone = this.pnlMainNone;
            Panel btnAllSubs = this.pnlSubAll;
            Panel btnNoneSubs = this.pnlSubNone;
            // The four bulk select and clear panels are enabled whatever channels turn out to be
            // present.
            btnAllSubs.Enabled = btnNoneSubs.Enabled = btnAll.Enabled = btnNone.Enabled = true;

            // Statix.firstPresentIMindex is set to the lowest present index; if no channel is
            // present it keeps whatever value it had.
            bool firstIMfound = false;
            activeIMcounter = 0;
            for (int i = 0; i < 16; i++)
            {
                if (tempArr[i])
                {
                    if (!firstIMfound) { Statix.firstPresentIMindex = i; firstIMfound = true; }
                    // The chained assignment marks the channel active and enables its main and sub
                    // panels in one step.
                    arrBoolActiveIM[i] = arrPnlSubChanRef[i].Enabled = arrPnlMainChanRef[i].Enabled = true;
                    activeIMcounter++;
                    // Image names follow one scheme: "_col" for a channel selected on main, "_dwn"
                    // for a pressed sub or distribution panel, no suffix when unselected and
                    // "_dis" when absent. For example, index 2 selected on main loads
                    // Img/input3_col.png.
                    arrPnlMainChanRef[i].BackgroundImage = (arrBoolPrefMainChannels[i]) ? Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @"_col.png") : Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @".png");
                    arrPnlSubChanRef[i].BackgroundImage = (arrBoolPrefSubChannels[i]) ? Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @"_dwn.png") : Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @".png");
                    
                    // The first present channel's distribution panel is drawn pressed and
                    // disabled, the same state pnlDistChan_Click gives the channel it selects, so
                    // it can't be clicked again.
                    if (i == Statix.firstPresentIMindex)
                    {
                        arrPnlDistChanRef[i].Enabled = false;
                        arrPnlDistChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @"_dwn.png");
                    }
                    else
                    {
                        arrPnlDistChanRef[i].Enabled = true;
                        arrPnlDistChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @".png");
                    }
                }
                else
                {
                    // An absent channel gets all three panels disabled, its active flag cleared
                    // and the "_dis" image on every panel.
                    arrPnlDistChanRef[i].Enabled = arrPnlSubChanRef[i].Enabled =
                    arrPnlMainChanRef[i].Enabled = arrBoolActiveIM[i] = false;

                    arrPnlMainChanRef[i].BackgroundImage =
                    arrPnlSubChanRef[i].BackgroundImage = arrPnlDistChanRef[i].BackgroundImage =
                    Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @"_dis.png");
                }
                Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                Helper.InvalidateAndRefreshControl(arrPnlSubChanRef[i]);
                Helper.InvalidateAndRefreshControl(arrPnlDistChanRef[i]);
            }
            // activeIMs holds the 1-based numbers of present channels in ascending order. For
            // example, present indices 0, 3 and 7 give activeIMcounter 3 and activeIMs {1, 4, 8}.
            activeIMs = new int[activeIMcounter];
            int counter = 0;
            for (int i = 0; i < 16; i++) if (tempArr[i]) { activeIMs[counter] = i + 1; counter++; }

            // The scale buttons are only ever checked here, never unchecked. The main and sub tabs
            // share the line flags, and the distribution tab has its own.
            if (continuousScalingImplemented)
            {
                if (tabControlForm1.SelectedIndex == tabIndexMain || tabControlForm1.SelectedIndex == tabIndexSubs)
                {
                    if (scaleXContLines) btnTsScaleX.Checked = true;
                    if (scaleYContLines) btnTsScaleY.Checked = true;
                }
                else if (tabControlForm1.SelectedIndex == tabIndexDist)
                {
                    if (scaleXContDist) btnTsScaleX.Checked = true;
                    if (scaleYContDist) btnTsScaleY.Checked = true;
                }
            }
        }

        /// <summary>
        /// Highlights the clicked sub graph. Clicking the graph that is already selected does
        /// nothing.
        /// </summary>
        private void GenericSubZGC_Click(object sender, EventArgs e)     
        {
            if ((ZedGraphControl)sender != zgcLastSelected)
            { 
                // Ctrl only produces a debug message; it does not change the selection.
                if (Control.ModifierKeys == Keys.Control)
                    Debug.WriteLine("Control was held!");
                if (zgcLastSelected != null)
                {
                    // The previous selection gets its unselected fill back before the new one is
                    // marked.
                    zgcLastSelected.GraphPane.Fill = fillNotSelectedSub;
                    Helper.InvalidateAndRefreshControl(zgcLastSelected);
                }
                ZedGraphControl zgcCurrent = (ZedGraphControl)sender;
                // The selected fill is applied only when there are several sub graphs. A lone
                // graph still becomes zgcLastSelected but keeps its fill.
                if (listSubZGCs.Count > 1) zgcCurrent.GraphPane.Fill = fillSelectedSub;  
                zgcLastSelected = zgcCurrent;
                Helper.InvalidateAndRefreshControl(zgcCurrent);
            }
        }

        /// <summary>
        /// Double-clicking a sub graph narrows the sub area to that one channel. It only acts when
        /// several sub graphs are shown and the viewer is either synchronized with the device or
        /// displaying static data.
        /// </summary>
        private void GenericSubZGC_DoubleClick(object sender, MouseEventArgs e)
        {   
            if (listSubZGCs.Count > 1 && (synchronizedWithDevice || staticGraphDataDisplaying))
            {
                // The layout stays hidden while the sub graph set is rebuilt; pnlSubChan_Click
                // hides it again.
                tableLayoutPanelSubs.Visible = false;
                ZedGraphControl zgc = (ZedGraphControl)sender;
                // First every sub channel is cleared, then the panel matching the control's name
                // is toggled on, so only that channel's graph remains.
                pnlSubNone_Click(this, EventArgs.Empty);
                Panel pnl = null;
                switch (zgc.Name)
                {
                    case "ZGC1": pnl = pnlSub1; break;
                    case "ZGC2": pnl = pnlSub2; break;
                    case "ZGC3": pnl = pnlSub3; break;
                    case "ZGC4": pnl = pnlSub4; break;
                    case "ZGC5": pnl = pnlSub5; break;
                    case "ZGC6": pnl = pnlSub6; break;
                    case "ZGC7": pnl = pnlSub7; break;
                    case "ZGC8": pnl = pnlSub8; break;
                    case "ZGC9": pnl = pnlSub9; break;
                    case "ZGC10": pnl = pnlSub10; break;
                    case "ZGC11": pnl = pnlSub11; break;
                    case "ZGC12": pnl = pnlSub12; break;
                    case "ZGC13": pnl = pnlSub13; break;
                    case "ZGC14": pnl = pnlSub14; break;
                    case "ZGC15": pnl = pnlSub15; break;
                    case "ZGC16": pnl = pnlSub16; break;
                }
                // Passing null for the event args is harmless because pnlSubChan_Click reads only
                // the sender.
                pnlSubChan_Click(pnl, null);
            }
        }

        private void GenericZGC_PanZoom(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // After each pan or zoom, the graph is downsampled again for the axis range now in
            // view.
            DownSampleToDisplayRange(sender, false, true);
        }

        private void GenericZGC_ScrollProgressEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            // Any scroll-bar movement clears followCP and unchecks btnTsClock together, so the
            // toolbar button keeps matching the flag.
            if (followCP) followCP = btnTsClock.Checked = false;

            Debug.WriteLine("GenericZGC_ScrollProgressEvent");
        }

        private void zgcMain_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            Debug.WriteLine("zgcMain_ScrollDoneEvent");
        }

        /// <summary>
        /// Shows the value and date-time under the cursor in lblMainStatus. Returning false tells
        /// ZedGraph the event was not fully handled, so its own mouse-move handling still runs.
        /// </summary>
        private bool GenericZGC_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            
            if (graphed)
            {
                try
                {
                    PointF mousePt = new PointF(e.X, e.Y);
                    // The label is made visible only when showCoord is set, but its text is
                    // updated either way.
                    if (showCoord) lblMainStatus.Visible = true;
                    // FindChartRect returns the pane whose chart area contains the point, or null
                    // when the cursor is outside every chart area; then the label text is cleared.
                    Pane tempPane = sender.MasterPane.FindChartRect(mousePt);
                    if (tempPane != null)
                    {
                        double x, y;
                        // ReverseTransform converts the pixel position into axis values. x is an
                        // XDate, so casting it yields the DateTime shown.
                        tempPane.ReverseTransform(mousePt, out x, out y);
                        XDate xTemp = (XDate)x;
                        DateTime dtTemp = xTemp.DateTime;
                        // The value is shown with two decimals, so 12.345 appears as "12.35".
                        lblMainStatus.Text = "Value: " + y.ToString("f2") + "   Date-Time: " + dtTemp.ToShortDateString() + " " + dtTemp.ToLongTimeString();
                    }
                    else lblMainStatus.Text = string.Empty;
                }
                catch (Exception ex)
                {
                    // Conversion failures, such as an x value outside the XDate range, are only
                    // logged, so a stray mouse move never interrupts the UI.
                    Debug.WriteLine("Error in GenericZGC_MouseMoveEvent():\n" + ex.ToString()); 
                }
            }
            return false; 
        }

        private void GenericZGC_MouseLeave(object sender, EventArgs e)
        {
            // The label is hidden on leave; the next move over a chart shows it again if showCoord
            // is set.
            lblMainStatus.Visible = false;
        }

        /// <summary>
        /// Toggles one channel in the sub graph area. The panel's Tag holds the 1-based channel
        /// number, and intPnlIndx is the 0-based slot into the preference arrays.
        /// </summary>
        private void pnlSubChan_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                tableLayoutPanelSubs.Visible = false;
                subGraphsLoaded = false; // should be placed here, for safety
                Panel pnl = (Panel)sender;
                // For example, Tag "5" gives intPnlIndx 4, which selects image input5 and slot 4
                // of arrBoolPrefSubChannels.
                int intPnlIndx = Convert.ToInt32(pnl.Tag) - 1;
                // Deselecting restores the plain image, saves the preferences and removes that
                // channel's sub graph.
                if (arrBoolPrefSubChannels[intPnlIndx])
                {
                    pnl.BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (intPnlIndx + 1) + ".png");
                    arrBoolPrefSubChannels[intPnlIndx] = false;
                    DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                    // remove the graph
                    int index = GetSubZGClistIndexFromChNum(intPnlIndx + 1);
                    // When no sub graph is listed for the channel, the method returns before the
                    // refresh calls below.
                    if (index == -1) return; // for safety
                    RemoveSubGraph(index);
                }
                else
                {
                    // Selecting draws the panel pressed, saves the preferences and lets
                    // ShowAllPrefSubGraphs build the sub graph set from the flags.
                    pnl.BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (intPnlIndx + 1) + @"_dwn.png");
                    arrBoolPrefSubChannels[intPnlIndx] = true;
                    DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                    ShowAllPrefSubGraphs();

                    // get the donwsampled data for this new graph (not shown on Main)
                    if (thisDVtype == DVtype.ONLINE)
                    {
                        // Because of short-circuiting, the worker is cancelled only when
                        // synchronized. If that succeeds the worker is restarted; otherwise both
                        // sub axes are flagged for scaling and UpdateGraphing runs directly.
                        // Non-online viewers downsample every sub graph instead.
                        if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                            bwGraphProcessing.RunWorkerAsync();
                        else
                        {
                            scaleSubsBothAxesAfterGraph = true;
                            UpdateGraphing(true);
                        }
                    }
                    else foreach (ZedGraphControl zgc in listSubZGCs) DownSampleToDisplayRange(zgc, true, true);
                }
                RefreshSubGraphs();
                Helper.InvalidateAndRefreshControl(pnl);
                Helper.InvalidateAndRefreshControl(this);
            }
        }

        /// <summary>
        /// Selects every sub channel. All 16 preference flags are set, but only active channels'
        /// panels get the pressed image.
        /// </summary>
        private void pnlSubAll_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                subGraphsLoaded = false; // should be placed here, for safety
                for (int i = 0; i < 16; i++)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlSubChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @"_dwn.png");
                        Helper.InvalidateAndRefreshControl( arrPnlSubChanRef[i]);
                    }
                    arrBoolPrefSubChannels[i] = true;
                }
                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                // The rebuild runs after the preferences are saved, so ShowAllPrefSubGraphs sees
                // every flag set.
                ShowAllPrefSubGraphs();
                // get the donwsampled data for this new graph (not shown on Main)
                if (thisDVtype == DVtype.ONLINE)
                {
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                        bwGraphProcessing.RunWorkerAsync();
                    else
                    {
                        scaleSubsBothAxesAfterGraph = true;
                        UpdateGraphing(true);
                    }
                }
                else foreach (ZedGraphControl zgc in listSubZGCs) DownSampleToDisplayRange(zgc, true, true);
                RefreshSubGraphs();
            }
        }

        /// <summary>
        /// Clears every sub channel. All 16 flags are cleared, and only active panels are redrawn.
        /// </summary>
        private void pnlSubNone_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                subGraphsLoaded = false; // should be placed here, for safety
                for (int i = 0; i < 16; i++)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlSubChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @".png");
                        Helper.InvalidateAndRefreshControl(arrPnlSubChanRef[i]);
                    }
                    arrBoolPrefSubChannels[i] = false;
                }
                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                ShowAllPrefSubGraphs(); // clears the sub area

                if (thisDVtype == DVtype.ONLINE)
                {
                    // Unlike the select paths, this one sets no sub-axis scaling flag before
                    // regraphing.
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                        bwGraphProcessing.RunWorkerAsync();
                    else UpdateGraphing(true);
                }
                else foreach (ZedGraphControl zgc in listSubZGCs) DownSampleToDisplayRange(zgc, true, true);
                RefreshSubGraphs();
            }
        }

        /// <summary>
        /// Toggles one channel on the main graph, using the same Tag scheme as pnlSubChan_Click.
        /// </summary>
        private void pnlMainChan_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                Panel pnl = (Panel)sender;
                int intPnlIndx = Convert.ToInt32(pnl.Tag) - 1;
                if (arrBoolPrefMainChannels[intPnlIndx])
                {
                    pnl.BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (intPnlIndx + 1) + ".png");
                    arrBoolPrefMainChannels[intPnlIndx] = false;
                }
                else
                {
                    pnl.BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (intPnlIndx + 1) + @"_col.png");
                    arrBoolPrefMainChannels[intPnlIndx] = true;
                }
                // The preferences are saved after the flag flips, so the database receives the new
                // state.
                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                Helper.InvalidateAndRefreshControl(pnl);
                if (thisDVtype == DVtype.ONLINE)
                {
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        // reprocessMinMax and scaleMainYafterGraph are set before the worker or
                        // UpdateGraphing starts, so that run sees them. The non-online path sets
                        // neither flag.
                        reprocessMinMax = scaleMainYafterGraph = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else { reprocessMinMax = scaleMainYafterGraph = true; UpdateGraphing(true); }
                }
                else DownSampleToDisplayRange(zgcMain, true, true);
                // The main Y axis is reset to its default after the regraph has been started.
                SetAxisToDefault(zgcMain.GraphPane.YAxis);
                RefreshMainGraph();
            }
        }

        /// <summary>
        /// Selects every main channel. All 16 flags are set, but only active panels get the "_col"
        /// image.
        /// </summary>
        private void pnlMainAll_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlMainChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @"_col.png");
                        Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                    }
                    arrBoolPrefMainChannels[i] = true;
                }
                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                // This second pass redraws all 16 main panels, inactive ones included.
                for (int i = 0; i < 16; i++)
                    Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);

                if (thisDVtype == DVtype.ONLINE)
                {
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        reprocessMinMax = scaleMainYafterGraph = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else { reprocessMinMax = scaleMainYafterGraph = true; UpdateGraphing(true); }
                }
                else DownSampleToDisplayRange(zgcMain, true, true);
                SetAxisToDefault(zgcMain.GraphPane.YAxis);
                // All graphs are refreshed here, where the single-channel toggle refreshes only
                // the main graph.
                RefreshAllGraphs();
            }
        }

        /// <summary>
        /// Clears every main channel, mirroring pnlMainAll_Click with the plain image and false
        /// flags.
        /// </summary>
        private void pnlMainNone_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlMainChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + @".png");
                        Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                    }
                    arrBoolPrefMainChannels[i] = false;
                }
                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);
                for (int i = 0; i < 16; i++)
                    Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                if (thisDVtype == DVtype.ONLINE)
                {
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        reprocessMinMax = scaleMainYafterGraph = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else { reprocessMinMax = scaleMainYafterGraph = true; UpdateGraphing(true); }
                }
                else DownSampleToDisplayRange(zgcMain, true, true);
                // Unlike the other main handlers, this one resets both the X and the Y axis.
                SetAxisToDefault(zgcMain.GraphPane.XAxis);
                SetAxisToDefault(zgcMain.GraphPane.YAxis);
                RefreshAllGraphs();
            }
        }

        /// <summary>
        /// Picks the channel whose distribution is plotted. Here the Tag is used as the 1-based
        /// channel number directly, without subtracting one.
        /// </summary>
        private void pnlDistChan_Click(object sender, EventArgs e)
        {
            if (!backTrackTransfer)
            {
                // A disabled panel belongs to the channel already shown, so clicking it again does
                // nothing.
                if (((Panel)sender).Enabled)
                {
                    Panel pnl = (Panel)sender;
                    int intPnlIndx = Convert.ToInt32(pnl.Tag);
                    Cursor = Cursors.WaitCursor;
                    for (int i = 0; i < 16; i++)
                    {
                        // Every other active channel's panel is re-enabled and drawn unpressed,
                        // leaving exactly one pressed panel.
                        if (arrBoolActiveIM[i] && i + 1 != intPnlIndx)
                        {
                            arrPnlDistChanRef[i].Enabled = true;
                            arrPnlDistChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + (i + 1) + ".png");
                        }
                    }
                    // The chosen panel is disabled and drawn pressed, which is what the Enabled
                    // check above relies on.
                    pnl.Enabled = false;
                    pnl.BackgroundImage = Image.FromFile(Statix.appDir + @"Img/input" + intPnlIndx + @"_dwn.png");
                    for (int i = 0; i < 16; i++) Helper.InvalidateAndRefreshControl(arrPnlDistChanRef[i]);
                    // Old curves are cleared before the tally is rebuilt from the database, so
                    // the chart never shows two distributions. The temp table holds the samples
                    // every view shows, an online view's polled ones too.
                    zgcDist.GraphPane.CurveList.Clear();
                    // DistributionProcessing_DB fills g_distTallyPPL through the ref parameter,
                    // and graphDistribution then plots that tally.
                    DistributionProcessing_DB(ref g_distTallyPPL);
                    graphDistribution(g_distTallyPPL);
                    SetAxisToDefault(zgcDist.GraphPane.XAxis);
                    SetAxisToDefault(zgcDist.GraphPane.YAxis);
                    RefreshDistGraph();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Customises the ZedGraph context menu: it removes some built-in entries and appends the
        /// cursor toggle and the axis items.
        /// </summary>
        public void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {          
            // Remove 'undesired' menu items
            string[] undesired = new string[] { "show_val", "set_default", "unzoom", "undo_all" };
            // Built-in items are matched by Tag. The break after Remove is required because
            // changing the collection during the foreach would throw, so each tag removes at most
            // its first match.
            for (int i = 0; i < undesired.Length; i++)
                foreach (ToolStripMenuItem item in menuStrip.Items)
                    if ((string)item.Tag == undesired[i])
                    {
                        menuStrip.Items.Remove(item);
                        break;
                    }

            // The dashed divider lines are ordinary menu items with no Click handler.
            ToolStripMenuItem blank0 = new ToolStripMenuItem();
            blank0.Name = "blank0"; blank0.Tag = "blank0"; blank0.Text = @"--------------------------------";
            menuStrip.Items.Add(blank0);

            ToolStripMenuItem showCursor = new ToolStripMenuItem();
            showCursor.Name = "showCursor"; showCursor.Tag = "Show Cursor Values"; showCursor.Text = "Show Cursor Values";
            // The cursor toggle is wired for every graph, and its check mark shows the current
            // showCoord.
            showCursor.Click += this.showCursorValues_Click;
            menuStrip.Items.Add(showCursor);
            showCursor.Checked = showCoord;

            ToolStripMenuItem blank1 = new ToolStripMenuItem();
            blank1.Name = "blank1"; blank1.Tag = "blank1"; blank1.Text = @"--------------------------------";

            ToolStripMenuItem setX = new ToolStripMenuItem();
            setX.Name = "setX"; setX.Tag = "setX"; setX.Text = "Set Current Horizontal (x) Axis as 'Auto-Scroll' Range";

            ToolStripMenuItem blank2 = new ToolStripMenuItem();
            blank2.Name = "blank2"; blank2.Tag = "blank2"; blank2.Text = @"--------------------------------";

            ToolStripMenuItem scaleAllXOnce = new ToolStripMenuItem();
            scaleAllXOnce.Name = "scaleAllXOnce"; 
            scaleAllXOnce.Tag = "scaleAllXOnce";
            scaleAllXOnce.Text = "Scale Horizontal (x) Axis to Include All Data";

            ToolStripMenuItem scaleAllYOnce = new ToolStripMenuItem();
            scaleAllYOnce.Name = "scaleAllYOnce";
            scaleAllYOnce.Tag = "scaleAllYOnce";
            scaleAllYOnce.Text = "Scale Vertical (y) Axis to Include All Data";

            ToolStripMenuItem scaleAllOnce = new ToolStripMenuItem();
            scaleAllOnce.Name = "scaleAllOnce";
            scaleAllOnce.Tag = "scaleAllOnce";
            scaleAllOnce.Text = "Scale Both Axes to Include All Data";

            // The axis items get handlers only on the control named "zgcMain". On other graphs
            // they still appear but do nothing when clicked.
            if (control.Name == "zgcMain")
            {
                setX.Click += new EventHandler(this.Main_SetX_Click);

                scaleAllXOnce.Click += new EventHandler(this.Main_ScaleAllXOnce_Click);
                scaleAllYOnce.Click += new EventHandler(this.Main_ScaleAllYOnce_Click);
                scaleAllOnce.Click += new EventHandler(this.Main_ScaleAllOnce_Click);
            }
            // Items are added in display order: divider, auto-scroll range item, divider, then the
            // three scaling items.
            menuStrip.Items.Add(blank1);
            menuStrip.Items.Add(setX);
            menuStrip.Items.Add(blank2);
            menuStrip.Items.Add(scaleAllXOnce);
            menuStrip.Items.Add(scaleAllYOnce);
            menuStrip.Items.Add(scaleAllOnce);
        }

        /// <summary>
        /// Flips showCoord and saves it as 1 for on and 0 for off. The label's visibility changes
        /// on the next mouse move.
        /// </summary>
        public void showCursorValues_Click(object sender, EventArgs e)
        {
            if (showCoord)
            {
                showCoord = false;
                DBMethods.WriteShowCursorToDB(0);
            }
            else
            {
                showCoord = true;
                DBMethods.WriteShowCursorToDB(1);
            }
        }

        /// <summary>
        /// Sets the Auto-Scroll Preference to the selected range
        /// </summary>
        private void SetPrefTS(double min, double max)
        {
            // The retro method is switched to TIME before the range is stored.
            DataLogHelper.thisRetroMethod = RetroMethod.TIME;
            
            // Both bounds are XDates in days, so their DateTime difference is the visible span.
            // For example, bounds half a day apart give 12 hours, saved as "43200" seconds.
            GraphSettClass.autoScrollRange = MyConvert_ZedGraph.XDate_to_DateTime(max) - MyConvert_ZedGraph.XDate_to_DateTime(min);
            DBMethods.GenericUpdate("tbGraphSett", "AutoScrollRange", GraphSettClass.autoScrollRange.TotalSeconds.ToString());
        }

        private void Main_SetX_Click(object sender, EventArgs e)
        {
            Debug.WriteLine("Setting X from Main");
            // The current visible X scale of the main graph becomes the auto-scroll range.
            SetPrefTS(zgcMain.GraphPane.XAxis.Scale.Min, zgcMain.GraphPane.XAxis.Scale.Max);
        }

        private void Main_ScaleAllXOnce_Click(object sender, EventArgs e)
        {
            // Scales main X over mainMinMax_Time with true as the last argument; the both-axes
            // handler passes false in that position.
            ScaleAllX_Generic(zgcMain, mainMinMax_Time, true);
        }

        private void Main_ScaleAllYOnce_Click(object sender, EventArgs e)
        {
            // Scales main Y over mainMinMax_Value, with the same arguments the both-axes handler
            // uses for Y.
            ScaleAllY_Generic(zgcMain, mainMinMax_Value, true);
        }

        private void Main_ScaleAllOnce_Click(object sender, EventArgs e)
        {
            // X is scaled with false as the last argument and Y with true, so X and Y are scaled
            // in one pass.
            ScaleAllX_Generic(zgcMain, mainMinMax_Time, false);
            ScaleAllY_Generic(zgcMain, mainMinMax_Value, true);
        }
    }
}
