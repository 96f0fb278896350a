/*
 * Redraws a main time graph, one sub-graph per shown channel and a distribution bar graph from
 * shared per-channel point lists. UpdateGraphing drives it: it counts points across the 16
 * channels and, when any exist, rebuilds the distribution tally and min/max ranges if their flags
 * ask for it, applies pending axis scaling, draws through the with-breaks or no-breaks methods,
 * plots the tally and refreshes. With no points, every graph gets a "No data" label and is blanked
 * once. Per-graph blanked flags are shared with the drawing methods, which unblank a graph when
 * its data returns. The scaling helpers widen stored min/max ranges by margins before setting axis
 * limits.
 */
using System;
using Define.Utilities;
using System.Windows.Forms;
using ZedGraph;
using System.Diagnostics;
using System.Drawing;
using System.Data.SQLite;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC : UserControl
    {
        #region updateGraphing
        private void UpdateGraphing(bool isDGVgraph)
        {
            Debug.WriteLine("UpdateGraphing entry()");
            GC.Collect();
            // Paired with StopTimerAfter near the end of this method. Early returns on
            // cancellation skip that call.
            StartTimerBefore();

            // The total decides between drawing and the no-data path. With breaks, each channel
            // holds an array of segment lists, so every segment is summed. For example, channel 0
            // with segments of 10 and 5 points and nothing else gives 15.
            int totalPPcount = 0;
            if (monitorGraphWithBreaks)
            {
                for (int a = 0; a < 16; a++)
                {
                    for (int b = 0; b < g_arrPPLA_1to16[a].Length; b++)
                    {
                        // A null segment adds nothing to the count.
                        if ((g_arrPPLA_1to16[a] != null) && (g_arrPPLA_1to16[a][b] != null)) totalPPcount += g_arrPPLA_1to16[a][b].Count;
                    }
                }
            }
            else
            {
                for (int a = 0; a < 16; a++)
                {
                    if (g_arrDisplayedPPList_1to16[a] != null) totalPPcount += g_arrDisplayedPPList_1to16[a].Count;
                }
            }

            if (totalPPcount > 0)
            {
                try
                {
                    // The flag is cleared before the work, so the tally is rebuilt only once per
                    // request. The result is cached in g_distTallyPPL and reused by later passes.
                    // Here the preprocessing choice follows GraphSettClass.lineBreakEnabled, while
                    // the drawing choice below follows monitorGraphWithBreaks.
                    if (reprocessDist)
                    {
                        reprocessDist = false;
                        double[] arrDistPreProc = null;
                        PointPairList tally_pointsList = new PointPairList();
                        if (GraphSettClass.lineBreakEnabled)
                        {
                            // When the with-breaks preprocessing returns false, an empty array
                            // takes its place, so the length test below treats it as having no
                            // samples.
                            if (!ReprocessDist_Preprocessing_WithBreaks(ref arrDistPreProc, g_arrPPLA_1to16))
                                arrDistPreProc = new double[0];
                        }
                        else
                        {
                            DistributionPreprocessing(ref arrDistPreProc, g_arrDisplayedPPList_1to16);
                        }

                        // With no preprocessed values, the tally stays an empty list, so
                        // graphDistribution shows "No data". visibleSamplesCount is zeroed for the
                        // count label.
                        if (arrDistPreProc.Length > 0) DistributionProcessing(ref tally_pointsList, arrDistPreProc);
                        else visibleSamplesCount = 0;
                        g_distTallyPPL = tally_pointsList;
                    }

                    // Cancel routines pending check
                    #region CancelCheck
                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 9");
                        // Returning here skips drawing, the timer restart, StopTimerAfter and the
                        // loaded event, so this call leaves the polling timer stopped.
                        return;
                    }
                    #endregion
                    // These load on the first pass that has data. The flags stop them from loading
                    // again.
                    if (!mainGraphHasLoaded) { LoadGraphFeatures(); mainGraphHasLoaded = true; }
                    if (!subGraphsLoaded) { ShowAllPrefSubGraphs(); subGraphsLoaded = true; }
                    // One-shot request to recompute ranges. The no-breaks path clears
                    // firstMinMaxStored first, so StoreMinMaxFromPPL sees the range as not yet
                    // stored.
                    if (reprocessMinMax)
                    {
                        reprocessMinMax = false;
                        if (monitorGraphWithBreaks)
                        {
                            ReprocessMinMax_WithBreaks(g_arrPPLA_1to16);
                        }
                        else
                        {
                            firstMinMaxStored = false;
                            StoreMinMaxFromPPL(g_arrDisplayedPPList_1to16);
                        }
                    }

                    // FollowCPsetMinMax runs on every pass while followCP is set.
                    // ScaleAllX_Generic clears followCP, so the sub-graph scaling below turns
                    // following off for later passes.
                    if (followCP) FollowCPsetMinMax();

                    if (scaleSubsBothAxesAfterGraph)
                    {
                        scaleSubsBothAxesAfterGraph = false;
                        int zgcTag, currentSubZgcsIndex;
                        for (int a = 0; a < listSubZGCs.Count; a++)
                        {
                            // A sub-graph's Tag holds a 1-based channel number, which becomes the
                            // row into subsMinMax_Time and subsMinMax_Value. For example, Tag 3
                            // reads row 2.
                            zgcTag = Convert.ToInt32(listSubZGCs[a].Tag)-1;
                            currentSubZgcsIndex = zgcTag;
                            ScaleAllX_Generic(listSubZGCs[a], subsMinMax_Time[currentSubZgcsIndex], false);
                            // The two-dimensional value range is copied into a two-element array,
                            // because ScaleAllY_Generic takes min at [0] and max at [1].
                            double[] arrTemp = new double[2] { subsMinMax_Value[currentSubZgcsIndex, 0], subsMinMax_Value[currentSubZgcsIndex, 1] };
                            ScaleAllY_Generic(listSubZGCs[a], arrTemp, false);
                        }
                    }
                    if (scaleMainYafterGraph)
                    {
                        scaleMainYafterGraph = false;
                        // These scaling calls pass doRefresh false. The axes are recalculated and
                        // redrawn once, by RefreshAllGraphs after drawing.
                        ScaleAllY_Generic(zgcMain, mainMinMax_Value, false);
                    }
                    ClearAllGraphs();
                    zgcDist.AxisChange();

                    // With breaks, the data comes from g_arrPPLA_1to16, which holds one array of
                    // segment lists per channel. Without breaks, it comes from
                    // g_arrDisplayedPPList_1to16, which holds one list per channel.
                    if (monitorGraphWithBreaks)
                    {
                        DrawMainGraphWithBreaks(g_arrPPLA_1to16);
                    }
                    else
                    {
                        DrawMainGraphNoBreaks(g_arrDisplayedPPList_1to16);
                    }

                    if (monitorGraphWithBreaks)
                    {
                        DrawSubGraphsWithBreaks(g_arrPPLA_1to16);
                    }
                    else
                    {
                        DrawSubGraphsNoBreaks(g_arrDisplayedPPList_1to16);
                    }

                    // Plots the cached tally. It can come from an earlier pass when reprocessDist
                    // was not set on this one.
                    graphDistribution(g_distTallyPPL);

                    // These flags are not cleared here, so the distribution axes are rescaled on
                    // every pass while they are set.
                    if (scaleXContDist) ScaleDistX(false);
                    if (scaleYContDist) ScaleDistY(dist_MinMax_Y, false);

                    // GetXAxisRange only writes the main graph's visible date span to debug
                    // output.
                    GetXAxisRange();

                    RefreshAllGraphs();

                    if (tabControlForm1.SelectedIndex == tabIndexDist)
                    {
                        int intFoundIndex = -1;
                        // Picks the last channel whose distribution panel is disabled and which is
                        // active. If none matches, -1 is passed, and UpdateBarGraphRange catches
                        // the resulting index error and leaves the label text unchanged.
                        for (int a = 0; a < 16; a++) if (!arrPnlDistChanRef[a].Enabled && arrBoolActiveIM[a] == true) intFoundIndex = a;
                        UpdateBarGraphRange(intFoundIndex);
                        lblSamplesCount.Text = "Total count: " + visibleSamplesCount.ToString();
                    }

                    #region CancelCheck
                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 10");
                        return;
                    }
                    #endregion

                    // Set only when a pass runs to the end without cancellation or exception.
                    graphed = true;
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged. graphed keeps its old value, and control still
                    // reaches the timer logic below.
                    Debug.WriteLine("Exception in UpdateGraphing\n" + ex.ToString());
                }
            }
            else
            {
                // No-data path. Old text objects are cleared, so labels do not stack, and a fresh
                // label is added each pass. BlankGraph runs only on the first empty pass, guarded
                // by the flag. Every graph is blanked here with isSub true, which hides axes,
                // grids and scale labels but leaves titles and scroll bars as they were.
                if (zgcMain.GraphPane.GraphObjList.Count > 0) zgcMain.GraphPane.GraphObjList.Clear();
                AddNoDataLabel(zgcMain.GraphPane);

                if (!main_graphBlankedDueToNoData)
                {
                    main_graphBlankedDueToNoData = true;
                    BlankGraph(zgcMain, true);
                }

                for (int a = 0; a < listSubZGCs.Count; a++)
                {
                    int zgcTag = Convert.ToInt32(listSubZGCs[a].Tag) - 1;
                    if (listSubZGCs[a].GraphPane.GraphObjList.Count > 0) listSubZGCs[a].GraphPane.GraphObjList.Clear();
                    AddNoDataLabel(listSubZGCs[a].GraphPane);

                    if (!subs_graphBlankedDueToNoData[zgcTag])
                    {
                        subs_graphBlankedDueToNoData[zgcTag] = true;
                        BlankGraph(listSubZGCs[a], true);
                    }
                }

                if (zgcDist.GraphPane.GraphObjList.Count > 0) zgcDist.GraphPane.GraphObjList.Clear();
                AddNoDataLabel(zgcDist.GraphPane);

                if (!dist_graphBlankedDueToNoData)
                {
                    dist_graphBlankedDueToNoData = true;
                    BlankGraph(zgcDist, true);
                }
            }

            // The timer restarts when synchronized with the device, with no cancel pending and no
            // back-track transfer, or unconditionally when backFromSettAndSyncd is set. Otherwise
            // this method leaves the timer as it is.
            if ((synchronizedWithDevice && (!Statix.graphProcCancelPending) && (!backTrackTransfer)) || backFromSettAndSyncd)
            {
                Debug.WriteLine("In monitorGraphing.. restarting timer");
                timerPoll.Enabled = true;
                timerPoll.Start();
            }
            else
            {
                Debug.WriteLine("\n\nYou broke a rule so timer is stoping, current state:\nsynchronizedWithDevice: " + synchronizedWithDevice.ToString() + "\ngraphProcCancelPending: " + Statix.graphProcCancelPending.ToString() + "\nbackTrackTransfer: " + backTrackTransfer.ToString() + "\n\n");
            }

            StopTimerAfter("UpdateGraphing()", false);

            #region RaiseEvent_DataViewerWasAdded
            // Raised at most once per ONLINE viewer, on the first pass that gets here with a
            // subscriber attached. This happens on the no-data path too. With no subscriber, the
            // flag stays false, so a later pass can raise the event.
            if ((thisDVtype == DVtype.ONLINE) && (!dataViewerHasLoaded))
            {
                if (DataViewerHasLoaded != null) // if != null, we know somebody has attached to the event previously
                {
                    dataViewerHasLoaded = true;
                    DataViewerHasLoaded(this, EventArgs.Empty); // if somebody is listening, fire!
                }
            }
            #endregion
        }

        /// <summary>
        /// Checks only the channel at Statix.firstPresentIMindex_withData, scanning every adjacent
        /// pair for a decreasing X. Equal X values count as in order: 1,2,2,5 gives true, while
        /// 1,3,2 gives false. Lists of zero or one point give true. Any exception gives false.
        /// </summary>
        private bool IsInOrder(PointPairList[] arrPPL)
        {
            try
            {
                bool isInOrder = true;
                for (int d = 0; d < arrPPL[Statix.firstPresentIMindex_withData].Count - 1; d++)
                    if (arrPPL[Statix.firstPresentIMindex_withData][d + 1].X < arrPPL[Statix.firstPresentIMindex_withData][d].X) isInOrder = false;
                return isInOrder;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in CatchOutOfOrder():\n" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Each non-empty segment becomes its own curve, so the points of separate segments are
        /// never joined by a line. Only segment 0 carries the channel name. ZedGraph gives
        /// null-labelled curves no legend entry, so each channel appears once in the legend. If
        /// segment 0 is empty, none of that channel's curves is labelled.
        /// </summary>
        private void DrawMainGraphWithBreaks(PointPairList[][] arrPPL)
        {
            try
            {
                // drawing part
                CurveItem[][] arrCurve = new CurveItem[16][];
                for (int a = 0; a < 16; a++) arrCurve[a] = new CurveItem[arrPPL[a].Length];
                int totalPPs = 0;
                for (int a = 0; a < 16; a++)
                {
                    for (int imIndex = 0; imIndex < arrPPL[a].Length; imIndex++)
                    {
                        // A channel is drawn only if it is preferred for the main graph, active
                        // and has a non-null first segment. Empty segments are skipped.
                        if (arrBoolPrefMainChannels[a] && arrBoolActiveIM[a] && (arrPPL[a][0] != null) && (arrPPL[a][imIndex].Count > 0))
                        {
                            if (imIndex == 0)
                            {
                                arrCurve[a][imIndex] = zgcMain.GraphPane.AddCurve(channelNames[a], arrPPL[a][imIndex], arrMainGraphColor[a], SymbolType.None);
                            }
                            else arrCurve[a][imIndex] = zgcMain.GraphPane.AddCurve(null, arrPPL[a][imIndex], arrMainGraphColor[a], SymbolType.None);

                            totalPPs += arrPPL[a][imIndex].Count;
                        }
                    }

                }

                // Old text objects, such as an earlier "No data" label, are removed first.
                // Blanking and unblanking happen only when the empty state changes. isSub false
                // also hides or shows the titles and scroll bars.
                if (zgcMain.GraphPane.GraphObjList.Count > 0) zgcMain.GraphPane.GraphObjList.Clear();
                if (totalPPs == 0)
                {
                    AddNoDataLabel(zgcMain.GraphPane);

                    if (!main_graphBlankedDueToNoData)
                    {
                        main_graphBlankedDueToNoData = true;
                        BlankGraph(zgcMain, false);
                    }
                }
                else
                {
                    if (main_graphBlankedDueToNoData)
                    {
                        main_graphBlankedDueToNoData = false;
                        UnblankGraph(zgcMain, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in DrawMainGraphWithBreaks: " + ex.ToString());
            }
        }

        /// <summary>
        /// Each sub-graph maps through its Tag to one channel, and every segment of that channel is
        /// added as an unlabelled curve in subgraphLineColor. A channel counts as empty when its
        /// first segment is null or all its segments hold zero points.
        /// </summary>
        private void DrawSubGraphsWithBreaks(PointPairList[][] arrPPL)
        {
            try
            {
                // drawing part
                CurveItem[][] arrCurve = new CurveItem[16][];
                for (int a = 0; a < 16; a++) arrCurve[a] = new CurveItem[arrPPL[a].Length];
                for (int a = 0; a < listSubZGCs.Count; a++)
                {
                    int zgcTag = Convert.ToInt32(listSubZGCs[a].Tag) - 1;
                    bool isThisEmpty = false;
                    if (arrPPL[zgcTag][0] == null) isThisEmpty = true;
                    else
                    {
                        int totalPPAcrossAllIM = 0;
                        for(int b=0; b<arrPPL[zgcTag].Length; b++) totalPPAcrossAllIM += arrPPL[zgcTag][b].Count;
                        if (totalPPAcrossAllIM == 0) isThisEmpty = true;
                    }
                    if (listSubZGCs[a].GraphPane.GraphObjList.Count > 0) listSubZGCs[a].GraphPane.GraphObjList.Clear();

                    if (isThisEmpty)
                    {
                        AddNoDataLabel(listSubZGCs[a].GraphPane);

                        if (!subs_graphBlankedDueToNoData[zgcTag])
                        {
                            subs_graphBlankedDueToNoData[zgcTag] = true;
                            BlankGraph(listSubZGCs[a], true);
                        }
                    }
                    else
                    {
                        if (subs_graphBlankedDueToNoData[zgcTag])
                        {
                            subs_graphBlankedDueToNoData[zgcTag] = false;
                            UnblankGraph(listSubZGCs[a], true);
                        }
                        // Once the channel has any points, empty segments are added as curves too,
                        // and they draw nothing.
                        for (int d = 0; d < arrPPL[zgcTag].Length; d++)
                            arrCurve[zgcTag][d] = listSubZGCs[a].GraphPane.AddCurve(null, arrPPL[zgcTag][d], subgraphLineColor, SymbolType.None);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in DrawSubGraphsWithBreaks: " + ex.ToString());
            }
        }

        /// <summary>
        /// Draws one labelled curve per preferred, active, non-empty channel, with no segment
        /// splitting. The no-data handling matches the with-breaks version.
        /// </summary>
        private void DrawMainGraphNoBreaks(PointPairList[] arrPPL)
        {
            Debug.WriteLine("in DrawMainGraphNoBreaks\narrPPL.Length: " + arrPPL[0].Count.ToString());
            // skip main graph if it is not set to be shown
            int totalPPs = 0;
            CurveItem[] arrCurve = new CurveItem[16];
            for (int a = 0; a < 16; a++)
                if (arrBoolPrefMainChannels[a] && arrBoolActiveIM[a] && (arrPPL[a].Count > 0))
                {
                    arrCurve[a] = zgcMain.GraphPane.AddCurve(channelNames[a], arrPPL[a], arrMainGraphColor[a], SymbolType.None);
                    totalPPs += arrPPL[a].Count;
                }

            if (zgcMain.GraphPane.GraphObjList.Count > 0) zgcMain.GraphPane.GraphObjList.Clear();
            if (totalPPs == 0)
            {
                AddNoDataLabel(zgcMain.GraphPane);

                if (!main_graphBlankedDueToNoData)
                {
                    main_graphBlankedDueToNoData = true;
                    BlankGraph(zgcMain, false);
                }
            }
            else
            {
                if (main_graphBlankedDueToNoData)
                {
                    main_graphBlankedDueToNoData = false;
                    UnblankGraph(zgcMain, false);
                }
            }
        }

        /// <summary>
        /// Draws one unlabelled curve per sub-graph from the channel named by its Tag. An empty
        /// list blanks that sub-graph once and shows the label, and data returning unblanks it.
        /// </summary>
        private void DrawSubGraphsNoBreaks(PointPairList[] arrPPL)
        {
                Debug.WriteLine("in DrawSubGraphsNoBreaks\narrPPL.Length: " + arrPPL[0].Count.ToString());
                // drawing part
                CurveItem[] arrCurve = new CurveItem[16];
                for (int subs_index = 0; subs_index < listSubZGCs.Count; subs_index++)
                {
                    int zgcTag = Convert.ToInt32(listSubZGCs[subs_index].Tag) - 1;

                    if (listSubZGCs[subs_index].GraphPane.GraphObjList.Count > 0) listSubZGCs[subs_index].GraphPane.GraphObjList.Clear();
                    if (arrPPL[zgcTag].Count == 0)
                    {
                        AddNoDataLabel(listSubZGCs[subs_index].GraphPane);

                        if (!subs_graphBlankedDueToNoData[zgcTag])
                        {
                            subs_graphBlankedDueToNoData[zgcTag] = true;
                            BlankGraph(listSubZGCs[subs_index], true);
                        }
                    }
                    else
                    {
                        if (subs_graphBlankedDueToNoData[zgcTag])
                        {
                            subs_graphBlankedDueToNoData[zgcTag] = false;
                            UnblankGraph(listSubZGCs[subs_index], true);
                        }
                        arrCurve[subs_index] = listSubZGCs[subs_index].GraphPane.AddCurve(null, arrPPL[zgcTag], subgraphLineColor, SymbolType.None);
                    }
                }
        }

        private void DrawDIgraphNoBreaks(PointPairList[] arrPPL)
        {
        }

        /// <summary>
        /// Curves are cleared first, because AddBar appends to the pane's curve list. The red given
        /// to AddBar is then replaced by fillDistBar.
        /// </summary>
        private void graphDistribution(PointPairList tally_pointList)
        {
            zgcDist.GraphPane.CurveList.Clear();
            BarItem myBar = zgcDist.GraphPane.AddBar(null, tally_pointList, Color.Red);
            myBar.Bar.Fill = fillDistBar;

            if ((graphLabels[15] == "") || (graphLabels[15] == null))
            {
                // Only when graphLabels[15] is empty or null. The title becomes "Channel n",
                // 1-based, for the last active channel with a disabled distribution panel. For
                // example, index 4 gives "Channel 5".
                for (int a = 0; a < 16; a++) if (!arrPnlDistChanRef[a].Enabled && arrBoolActiveIM[a] == true) zgcDist.GraphPane.Title.Text = "Channel " + (a + 1).ToString();
            }

            // One-shot rescale after a distribution button event. The flag is cleared only after
            // both axes are set.
            if (isDistBtnEvent)
            {
                ScaleDistX(false);
                ScaleDistY(dist_MinMax_Y, false);
                isDistBtnEvent = false;
            }

            if (zgcDist.GraphPane.GraphObjList.Count > 0) zgcDist.GraphPane.GraphObjList.Clear();
            // An empty tally also hides the bar range label. Blanking uses isSub false, so the
            // title and scroll bars are hidden too.
            if (tally_pointList.Count == 0)
            {
                AddNoDataLabel(zgcDist.GraphPane);
                lblBarRange.Visible = false;

                if (!dist_graphBlankedDueToNoData)
                {
                    dist_graphBlankedDueToNoData = true;
                    BlankGraph(zgcDist, false);
                }
            }
            else
            {
                lblBarRange.Visible = true;
                if (dist_graphBlankedDueToNoData)
                {
                    dist_graphBlankedDueToNoData = false;
                    UnblankGraph(zgcDist, false);
                }
            }
        }

        #region blanking & unblanking graphing
        /// <summary>
        /// Hides axes, grids and scale labels, and stops the scroll range from following the data.
        /// Tick sizes are set to the same 2 and 6 as in UnblankGraph. For non-sub graphs it also
        /// hides titles and scroll bars and returns every X-scale setting to automatic.
        /// </summary>
        private void BlankGraph(ZedGraphControl zgc, bool isSub)
        {
            GraphPane gp = zgc.GraphPane;
            float small_mag = 2;
            float marginalX = 6;
            gp.YAxis.MinorTic.Size = gp.XAxis.MinorTic.Size = small_mag;
            gp.XAxis.MajorTic.Size = gp.YAxis.MajorTic.Size = marginalX;
            gp.YAxis.IsVisible = gp.XAxis.IsVisible = false;
            gp.XAxis.MajorGrid.IsVisible = gp.YAxis.MajorGrid.IsVisible = false;
            gp.YAxis.Scale.IsVisible = gp.XAxis.Scale.IsVisible = false;
            zgc.IsAutoScrollRange = false;

            if (!isSub)
            {
                gp.Title.IsVisible = gp.XAxis.Title.IsVisible = gp.YAxis.Title.IsVisible = false;
                zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = false;
                zgc.GraphPane.XAxis.Scale.MaxAuto = zgc.GraphPane.XAxis.Scale.MinAuto = true;
                zgc.GraphPane.XAxis.Scale.MinorStepAuto = zgc.GraphPane.XAxis.Scale.MajorStepAuto = true;
                zgc.GraphPane.XAxis.Scale.FormatAuto = zgc.GraphPane.XAxis.Scale.MagAuto = zgc.GraphPane.XAxis.CrossAuto = true;
            }
        }

        /// <summary>
        /// Reverses the visibility changes of BlankGraph and re-enables the automatic scroll range.
        /// The X-scale auto settings are left as BlankGraph set them, so explicit X limits come
        /// only from later scaling calls.
        /// </summary>
        private void UnblankGraph(ZedGraphControl zgc, bool isSub)
        {
            GraphPane gp = zgc.GraphPane;
            float small_mag = 2;
            float marginalX = 6;
            gp.YAxis.MinorTic.Size = gp.XAxis.MinorTic.Size = small_mag;
            gp.XAxis.MajorTic.Size = gp.YAxis.MajorTic.Size = marginalX;
            gp.YAxis.IsVisible = gp.XAxis.IsVisible = true;
            gp.XAxis.MajorGrid.IsVisible = gp.YAxis.MajorGrid.IsVisible = true;
            gp.YAxis.Scale.IsVisible = gp.XAxis.Scale.IsVisible = true;
            zgc.IsAutoScrollRange = true;

            if (!isSub)
            {
                gp.Title.IsVisible = gp.XAxis.Title.IsVisible = gp.YAxis.Title.IsVisible = true;
                zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = true;
            }
        }
        #endregion
        #region secondary utility functions

        /// <summary>
        /// Reads the main graph's X limits, which hold XDate values including margins, and converts
        /// them to DateTime. A span within one calendar day logs a single date. For example, 10:00
        /// to 18:00 on the same day prints one date. Otherwise it logs both dates. Errors are shown
        /// in a message box.
        /// </summary>
        public void GetXAxisRange()
        {
            try
            {
                XDate maxXdate = (XDate)zgcMain.GraphPane.XAxis.Scale.Max;
                XDate minXdate = (XDate)zgcMain.GraphPane.XAxis.Scale.Min;

                DateTime max = maxXdate.DateTime;
                DateTime min = minXdate.DateTime;

                int maxYear = max.Year;
                int maxMonth = max.Month;
                int maxDay = max.Day;

                int minYear = min.Year;
                int minMonth = min.Month;
                int minDay = min.Day;

                //format of dataRange (data in graphPane) actual (values + margins)
                if (((maxYear == minYear) && (maxMonth == minMonth)) && (maxDay == minDay))
                    Debug.WriteLine("Data range: " + min.ToString("dd-MMM-yyy"));
                else
                    Debug.WriteLine("Data range: " + min.ToString("dd-MMM-yyy") + " ----> " + max.ToString("dd-MMM-yyy"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("FormatXAxis Er: " + ex);
            }
        }

        /// <summary>
        /// subIndex selects a row of subsMinMax_Time, holding XDate values with min at [0] and max
        /// at [1]. An index of -1 throws and is caught, so the label keeps its previous text.
        /// </summary>
        private void UpdateBarGraphRange(int subIndex)
        {
            try
            {
                XDate maxXdate = (XDate)subsMinMax_Time[subIndex][1];
                XDate minXdate = (XDate)subsMinMax_Time[subIndex][0];

                DateTime max = maxXdate.DateTime;
                DateTime min = minXdate.DateTime;

                lblBarRange.Text = "Data range: " + min.ToString() + "  --->  " + max.ToString();
                Helper.InvalidateAndRefreshControl(lblBarRange);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in UpdateBarGraphRange:\n" + ex);
            }
        }

        /// <summary>
        /// Placed by pane fraction, so it stays near the centre whatever the axis scales are. Each
        /// call adds a new TextObj, which is why callers clear GraphObjList first.
        /// </summary>
        private void AddNoDataLabel(GraphPane gp)
        {
            // no data
            TextObj label = new TextObj("No data",
                0.515, 0.48, CoordType.PaneFraction);
            label.Location.AlignH = AlignH.Center;
            label.Location.AlignV = AlignV.Center;
            label.FontSpec.Size = 50;
            label.FontSpec.Border.IsVisible = false;
            label.FontSpec.FontColor = Color.Black;
            label.FontSpec.Fill = new Fill(Color.Transparent);
            label.FontSpec.StringAlignment = StringAlignment.Center;
            gp.GraphObjList.Add(label);
        }
        #endregion

        #region AllScalingFunctions
        /// <summary>
        /// The margin on each side is the time range times marginPercX, but never under 2 seconds.
        /// For example, a 1-hour range with 0.05 gets 3 minutes each side, while 10 seconds with
        /// 0.05 gets 0.5 seconds, raised to 2. A single timestamp gets 2 seconds each side.
        /// </summary>
        private void ScaleAllX_Generic(ZedGraphControl pZGC, double[] timeMinMax, bool doRefresh)
        {
            DateTime minDT = MyConvert_ZedGraph.XDate_to_DateTime(timeMinMax[0]);
            DateTime maxDT = MyConvert_ZedGraph.XDate_to_DateTime(timeMinMax[1]);

            TimeSpan tsDataRange = maxDT - minDT;
            TimeSpan tsTimeMargin = new TimeSpan((long)(tsDataRange.Ticks * marginPercX));

            if (tsTimeMargin < new TimeSpan(0, 0, 2)) tsTimeMargin = new TimeSpan(0, 0, 2);

            minDT -= tsTimeMargin;
            maxDT += tsTimeMargin;

            XDate minXdate = (XDate)ZedGraph.XDate.DateTimeToXLDate(minDT);
            XDate maxXdate = (XDate)ZedGraph.XDate.DateTimeToXLDate(maxDT);

            pZGC.GraphPane.XAxis.Scale.Min = (double)minXdate;
            pZGC.GraphPane.XAxis.Scale.Max = (double)maxXdate;

            DateTime newX_MinDt = MyConvert_ZedGraph.XDate_to_DateTime(minXdate);
            DateTime newX_MaxDt = MyConvert_ZedGraph.XDate_to_DateTime(maxXdate);

            if (doRefresh)
            {
                pZGC.AxisChange();
                Helper.InvalidateAndRefreshControl(pZGC);
            }

            // Any X rescale ends follow mode, clearing followCP and unchecking the clock button.
            followCP = btnTsClock.Checked = false;
        }

        /// <summary>
        /// Both limits are widened by the range times marginPercY. For example, 10..20 with 0.1
        /// becomes 9..21. A flat range is widened instead by the Y major tic size in axis units: a
        /// value of 5 with a tic size of 6 gives -1..11.
        /// </summary>
        private void ScaleAllY_Generic(ZedGraphControl pZGC, double[] tempMinMax, bool doRefresh)
        {
            //add a little margins top and bottom for the rendering
            double min = tempMinMax[0];
            double max = tempMinMax[1];

            double dataRange = max - min;
            if (dataRange > 0)
            {
                double margin = dataRange * (double)marginPercY;
                max += margin;
                min -= margin;
            }
            else
            {
                max += pZGC.GraphPane.YAxis.MajorTic.Size;
                min -= pZGC.GraphPane.YAxis.MajorTic.Size;
            }

            pZGC.GraphPane.YAxis.Scale.Min = min;
            pZGC.GraphPane.YAxis.Scale.Max = max;

            if (doRefresh)
            {
                pZGC.AxisChange();
                Helper.InvalidateAndRefreshControl(pZGC);
            }
        }

        /// <summary>
        /// Uses decimal arithmetic, and casting a NaN, infinite or out-of-range double to decimal
        /// throws OverflowException. For example, 0..100 with marginPercX 0.05 becomes -5..105. A
        /// flat range is widened by 1 on each side.
        /// </summary>
        private void ScaleDistX(bool doRefresh)
        {
            decimal min = (decimal)dist_MinMax_X[0];
            decimal max = (decimal)dist_MinMax_X[1];
            decimal distRange = max - min;
            if (distRange > 0)
            {
                decimal margin = distRange * (decimal)marginPercX;
                min -= margin;
                max += margin;
            }
            else
            {
                min -= 1;
                max += 1;
            }

            zgcDist.GraphPane.XAxis.Scale.Min = (double)min;
            zgcDist.GraphPane.XAxis.Scale.Max = (double)max;

            if (doRefresh)
            {
                zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcDist);
            }
        }

        /// <summary>
        /// Only the top gets a margin, and the minimum is used as given. For example, 0..40 with
        /// 0.1 becomes 0..44. A flat range raises only the maximum, by the Y major tic size.
        /// </summary>
        private void ScaleDistY(double[] tempMinMax, bool doRefresh)
        {
            double min = tempMinMax[0];
            double max = tempMinMax[1];

            double dataRange = max - min;
            if (dataRange > 0)
            {
                double margin = dataRange * (double)marginPercY;
                max += margin;
            }
            else
            {
                max += zgcDist.GraphPane.YAxis.MajorTic.Size;
            }

            zgcDist.GraphPane.YAxis.Scale.Min = min;
            zgcDist.GraphPane.YAxis.Scale.Max = max;

            if (doRefresh)
            {
                zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcDist);
            }
        }
        #endregion
        #endregion
    }
}
