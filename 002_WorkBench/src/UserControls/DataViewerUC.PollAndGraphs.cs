/*
 * Drives the live graph display of a 16-channel data viewer built on ZedGraph: a main time-series
 * pane, a distribution pane and a grid of per-channel sub-graphs. New samples arrive in
 * DataLogHelper.arrRP_PPL, and AppendGraphListsWithNewData copies them into the viewer's own point
 * lists, rebuilds every curve, redraws the distribution and refreshes all panes. Sub-graphs live
 * in listSubZGCs, each tagged with its 1-based channel number, and are laid out in a near-square
 * grid that is recomputed whenever the set changes. The flag subsReloadedAndWaitingForRefresh
 * links a layout rebuild to the next refresh, which is when the sub-graph panel is made visible.
 * Polling is driven by timerPoll, and PausePoll cancels a busy background worker and waits for it
 * to stop.
 */
using System;
using Define.Utilities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ZedGraph;
using System.Drawing.Drawing2D;
using WorkBench.ComClasses;
using WorkBench.UserControls;


namespace WorkBench.UserControls
{
    public partial class DataViewerUC : UserControl
    {
        #region RealtimePolling and Graphing BGW_DoWork methods

        /// <summary>
        /// Runs when the poll worker finishes and starts the database worker from there, so the two
        /// never run at the same time. RunWorkerAsync throws InvalidOperationException if bw_RRP_DB
        /// is still busy from an earlier pass.
        /// </summary>
        private void DataLogHelper_Event_BW_RRP_Poll_RunWorkerCompleted(object sender, EventArgs e)
        {
            Debug.WriteLine("bw_RRP_Poll_RunWorkerCompleted() Invoked at: " + DateTime.Now.ToString());
            
            //the polling in the Database has completed, so store needed info

            DataLogHelper.bw_RRP_DB.RunWorkerAsync();    //not called sooner due to database busy errors being thrown
        }



        /// <summary>
        /// Merges the latest polled samples into the viewer and redraws from scratch. Curves are
        /// cleared and re-added rather than updated in place, so each pane always shows the full
        /// contents of the point lists. Channels are indexed 0 to 15 throughout, and sub-graphs map
        /// back to that index through their Tag.
        /// </summary>
        private void AppendGraphListsWithNewData()
        {

            try
            {
                //append arrPPLmain and arrPPLsub lists with the new data

                for (int i = 0; i < 16; i++)
                {
                    // Each new sample goes into two lists: arrPPL_16Ch feeds the main pane and
                    // arrPPL_16Ch_Indv feeds that channel's own sub-graph, so each view keeps its
                    // own list.
                    for (int j = 0; j < DataLogHelper.arrRP_PPL[i].Count; j++)
                    {
                        arrPPL_16Ch[i].Add(DataLogHelper.arrRP_PPL[i][j]);
                        arrPPL_16Ch_Indv[i].Add(DataLogHelper.arrRP_PPL[i][j]);
                    }


                }
                // the new samples join the distribution's tally, which is drawn again below
                PostBulkDistributionProcessing(DataLogHelper.arrRP_PPL);

                ////then clear each pane of its curves
                ClearAllGraphs();

                ////and finally add all curves to each pane
                CurveItem[] cil = new CurveItem[16];
                for (int i = 0; i < 16; i++)
                {
                    // A channel gets a main curve only if it is chosen for the main pane, is
                    // active, and has at least one point. For example, an active channel 3 with no
                    // samples yet is skipped, and cil[2] stays null.
                    if (arrBoolPrefMainChannels[i] && arrBoolActiveIM[i] && arrPPL_16Ch[i].Count > 0)
                    {
                        cil[i] = zgcMain.GraphPane.AddCurve(channelNames[i], arrPPL_16Ch[i], arrMainGraphColor[i], SymbolType.Default);
                    }
                }

                CurveItem[] cilsubs = new CurveItem[16];
                for (int i = 0; i < listSubZGCs.Count; i++)
                {
                    // Tag holds the 1-based channel number set in CreateSubGraph, so a Tag of 5
                    // selects index 4. The loop index i is the sub-graph's position in the list,
                    // which is not the channel index.
                    int chInd = Convert.ToInt32(listSubZGCs[i].Tag) - 1;

                    // Text objects such as the no-data label are removed on every pass, so the
                    // label is re-added below only while the channel is still empty and never
                    // stacks up.
                    if (listSubZGCs[i].GraphPane.GraphObjList.Count > 0)
                        listSubZGCs[i].GraphPane.GraphObjList.Clear();

                    if (arrPPL_16Ch_Indv[chInd].Count == 0)
                    {
                        AddNoDataLabel(listSubZGCs[i].GraphPane);

                        // The blanked flag makes BlankGraph and UnblankGraph run only when a
                        // channel changes between empty and non-empty, not on every poll.
                        if (!subs_graphBlankedDueToNoData[chInd])
                        {
                            subs_graphBlankedDueToNoData[chInd] = true;
                            BlankGraph(listSubZGCs[i], true);
                        }
                    }
                    else
                    {
                        if (subs_graphBlankedDueToNoData[chInd])
                        {
                            subs_graphBlankedDueToNoData[chInd] = false;
                            UnblankGraph(listSubZGCs[i], true);
                        }

                        // Sub-graph curves get no legend name and share one line color; the
                        // channel is identified by the pane title set in CreateSubGraph.
                        cilsubs[i] = listSubZGCs[i].GraphPane.AddCurve(null, arrPPL_16Ch_Indv[chInd], subgraphLineColor, SymbolType.Default);
                    }
                }
                // ClearAllGraphs also emptied the distribution pane, so the distribution is
                // redrawn from g_distTallyPPL on every pass.
                graphDistribution(g_distTallyPPL);

                //now get the MAX Y min-max scale values for the new values added to the PPLs
                //and store the values in their arrays

                StoreMinMaxFromPPL(arrPPL_16Ch);
                // When followCP is set, an extra min/max step runs after the stored values have
                // been updated, so it sees the new data.
                if (followCP)
                    FollowCPsetMinMax();

                RefreshAllGraphs();
            }
            catch (Exception ex)
            {
                // Any exception goes only to debug output. The remaining steps of this pass,
                // including the refresh, are then skipped, and the next call starts again from the
                // point lists.
                Debug.WriteLine("Error appending graphs: " + ex);
            }
        }



        private void Poll()
        {
        }

        /// <summary>
        /// Stops the poll timer. For an online viewer, it also cancels whichever background worker
        /// is busy and waits up to 500 checks of 50 ms (about 25 seconds) for it to stop. Returns
        /// false only when that wait runs out; offline viewers and idle workers return true at
        /// once.
        /// </summary>
        public bool PausePoll()
        {
            Debug.WriteLine("Inside PausePoll");

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            timerPoll.Stop();
            if (thisDVtype == DVtype.ONLINE && (DataLogHelper.bw_RP_Poll.IsBusy || bwGraphProcessing.IsBusy))
            {
                BackgroundWorker killMe;
                // If both workers are busy, only the poll worker is cancelled and waited on.
                if (DataLogHelper.bw_RP_Poll.IsBusy)
                    killMe = DataLogHelper.bw_RP_Poll;
                else
                    killMe = bwGraphProcessing;

                Debug.WriteLine("PausePoll, need to cancel:\n"
                    + "bwRPPoll.IsBusy = " + DataLogHelper.bw_RP_Poll.IsBusy.ToString() + "\n"
                    + "bwGraphProcessing.IsBusy = " + bwGraphProcessing.IsBusy.ToString() + "\n");

                // The shared Statix flag is raised for the length of the wait and lowered
                // afterwards, whether or not the worker stopped.
                Statix.graphProcCancelPending = true;
                killMe.CancelAsync();
                int poll = 0;
                while (killMe.IsBusy && poll < 500)
                {
                    // DoEvents pumps the UI message queue. BackgroundWorker finishes its
                    // completion, and clears IsBusy, on the UI thread, which this loop otherwise
                    // blocks.
                    Application.DoEvents();
                    Debug.WriteLine("PausePoll waiting... bgw.IsBusy: " + killMe.IsBusy.ToString() +
                                    "  counter: " + poll.ToString());
                    Thread.Sleep(50);
                    poll++;
                }
                Statix.graphProcCancelPending = false;

                this.Cursor = System.Windows.Forms.Cursors.Default;
                return poll < 500 ? true : false;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return true;
            }
        }
        /// <summary>
        /// Restarts the poll timer only; it starts no worker that PausePoll cancelled, and it
        /// always returns true.
        /// </summary>
        public bool ResumePoll()
        {
            timerPoll.Start();
            return true;
        }



        /// <summary>
        /// Delegates entirely to InitButtonsAndGraphsFromActive, passing isDGV through unchanged.
        /// </summary>
        private void EnablePollControls(bool isDGV)
        {
            //this method needs to be called when switchting back FROM a DGV of any flavor
            //It re-initializes all button states and all graphs from the activeInitMethods
            //that was set when initializing the instance

            //Tells the buttons and graphs to re-initialize to their active src_type
            //this allows for different initialization in each DV tab based on its 
            //src_type, which is previously set

            InitButtonsAndGraphsFromActive(isDGV);


        }


        /// <summary>
        /// Disables the four all/none selection panels and, for each of the 16 channels, its main,
        /// sub and distribution panels. The per-channel arrays are cast to Panel, so any other
        /// control type stored in them throws InvalidCastException.
        /// </summary>
        private void DisablePollControls()
        {
            //this method needs to be called when switchting back to a StaticDGV

            Panel pm2 = pnlMainAll;
            Panel pm3 = pnlMainNone;
            Panel pm4 = pnlSubAll;
            Panel pm5 = pnlSubNone;

            pm5.Enabled = pm4.Enabled = pm3.Enabled = pm2.Enabled = false;

            for (int i = 0; i < 16; i++)
            {
                Panel p6 = (Panel)arrPnlMainChanRef[i];
                Panel p7 = (Panel)arrPnlSubChanRef[i];
                Panel p8 = (Panel)arrPnlDistChanRef[i];

                p8.Enabled = p7.Enabled = p6.Enabled = false;
            }


        }



        #endregion

        #region ZedGraph Methods

        /// <summary>
        /// Reads AutoFollowRange from tbGraphSett as text and converts it with Convert.ToInt32,
        /// which throws on text that is not an integer. The result is passed as the seconds
        /// argument of TimeSpan(hours, minutes, seconds).
        /// </summary>
        private TimeSpan GetAutoFollowRangeFromDatabase()
        {
            string timeIn = "";
            DBMethods.GenericSelect("tbGraphSett", "AutoFollowRange", ref timeIn);
            int timeMins = Convert.ToInt32(timeIn);
            TimeSpan returnVal = new TimeSpan(0, 0, timeMins);

            return returnVal;
        }

        /// <summary>
        /// Puts the main and distribution panes into a bare state: empty titles, hidden scales and
        /// near-zero tic sizes, along with fills, a date X axis on the main pane, and pan and zoom.
        /// LoadGraphFeatures sets these same labels, scales and tic sizes to visible values.
        /// </summary>
        private void InitGraphs()
        {
            //clear labels
            Debug.WriteLine("initGraphs enter");
            ZedGraphControl mainZGC = this.zgcMain;
            ZedGraphControl distZGC = this.zgcDist;

            ZedGraph.Label title1 = mainZGC.GraphPane.Title;
            AxisLabel xTitle1 = mainZGC.GraphPane.XAxis.Title;
            AxisLabel yTitle1 = mainZGC.GraphPane.YAxis.Title;

            ZedGraph.Label title2 = distZGC.GraphPane.Title;
            AxisLabel xTitle2 = distZGC.GraphPane.XAxis.Title;
            AxisLabel yTitle2 = distZGC.GraphPane.YAxis.Title;

            title1.Text = title2.Text = xTitle2.Text = yTitle2.Text = xTitle1.Text = yTitle1.Text = "";


            Scale scaleX1 = mainZGC.GraphPane.XAxis.Scale;
            Scale scaleY1 = mainZGC.GraphPane.YAxis.Scale;

            Scale scaleX2 = distZGC.GraphPane.XAxis.Scale;
            Scale scaleY2 = distZGC.GraphPane.YAxis.Scale;

            scaleY2.IsVisible 
                = scaleX2.IsVisible 
                = scaleY1.IsVisible 
                = scaleX1.IsVisible = false;


            MinorTic mtX1 = mainZGC.GraphPane.XAxis.MinorTic;
            MajorTic MjX1 = mainZGC.GraphPane.XAxis.MajorTic;

            MinorTic mtY1 = mainZGC.GraphPane.YAxis.MinorTic;
            MajorTic mjY1 = mainZGC.GraphPane.YAxis.MajorTic;

            MinorTic mtX2 = distZGC.GraphPane.XAxis.MinorTic;
            MajorTic MjX2 = distZGC.GraphPane.XAxis.MajorTic;

            MinorTic mtY2 = distZGC.GraphPane.YAxis.MinorTic;
            MajorTic MjY2 = distZGC.GraphPane.YAxis.MajorTic;

            mtX1.Size 
                = MjX1.Size 
                = mtY1.Size 
                = mjY1.Size 
                = MjY2.Size 
                = mtY2.Size 
                = MjX2.Size 
                = mtX2.Size 
                = MjY2.Size = 0.001F;   //0.001f


            //set fill
            mainZGC.GraphPane.Chart.Fill = fillMainChart;
            mainZGC.GraphPane.Fill = fillMainBorder;

            mainZGC.GraphPane.XAxis.Type = AxisType.Date;
            // Main pane tick labels are produced by XScaleFormatEvent, which picks a date format
            // from the axis major unit.
            mainZGC.GraphPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent);
            mainZGC.GraphPane.XAxis.Scale.FontSpec.Size = 10f;


            mainZGC.IsEnableHPan = mainZGC.IsEnableVPan = mainZGC.IsEnableHZoom = mainZGC.IsEnableVZoom = true;

            //this is the MAIN DISTRIBUTION GRAPH
            distZGC.GraphPane.Chart.Fill = fillBarChart;
            distZGC.GraphPane.Fill = fillBarBorder;

            //set some distribution specific features, type and add to panel
            distZGC.GraphPane.XAxis.Type = AxisType.Linear;
            distZGC.Dock = DockStyle.Fill;
            // The distribution control is added only when the host panel is empty, so repeated
            // calls do not add it twice.
            if (panGraphPane.Controls.Count == 0)
                panGraphPane.Controls.Add(distZGC);


            // AxisChange makes ZedGraph recompute the axis ranges from the new settings before the
            // next paint.
            mainZGC.AxisChange();
            distZGC.AxisChange();


        }

        /// <summary>
        /// Applies visible formatting to the main and distribution panes: tic sizes of 2 and 6,
        /// major grids, titles from graphLabels, visible scales and fixed number formats. The main
        /// pane uses graphLabels entries 0 to 2 and the distribution pane entries 51 to 53. Entries
        /// 3 to 50 belong to the per-channel sub-graphs.
        /// </summary>
        private void LoadGraphFeatures()
        {
            Debug.WriteLine("LoadGraphFeatures entry");
            //set formatting, grid, and features up for all graphs
            float minorTicSize = 2.0f;
            float majorTicSize = 6.0f;

            // Each call adds another handler, so calling this method more than once makes
            // zgpaneGen_AxisChangeEvent run that many times per axis change.
            zgcMain.GraphPane.AxisChangeEvent += 
                new GraphPane.AxisChangeEventHandler(zgpaneGen_AxisChangeEvent);


                zgcMain.GraphPane.XAxis.MinorTic.Size = minorTicSize;
                zgcMain.GraphPane.XAxis.MajorTic.Size = majorTicSize;

                zgcMain.GraphPane.YAxis.MinorTic.Size = minorTicSize;
                zgcMain.GraphPane.YAxis.MajorTic.Size = majorTicSize;


            zgcDist.GraphPane.XAxis.MinorTic.Size = minorTicSize;
            zgcDist.GraphPane.XAxis.MajorTic.Size = majorTicSize;

            zgcDist.GraphPane.YAxis.MinorTic.Size = minorTicSize;
            zgcDist.GraphPane.YAxis.MajorTic.Size = majorTicSize;


            //set visibility of gridlines
            MajorGrid mg1 = zgcMain.GraphPane.XAxis.MajorGrid;
            MajorGrid mg2 = zgcMain.GraphPane.YAxis.MajorGrid;
            MajorGrid mg4 = zgcDist.GraphPane.XAxis.MajorGrid;
            MajorGrid mg5 = zgcDist.GraphPane.YAxis.MajorGrid;


            mg5.IsVisible 
                        = mg4.IsVisible
                        = mg2.IsVisible 
                        = mg1.IsVisible = true;


            //set titles and some label features
            zgcMain.GraphPane.Title.Text = graphLabels[0];
            zgcMain.GraphPane.XAxis.Title.Text = graphLabels[1];
            zgcMain.GraphPane.YAxis.Title.Text = graphLabels[2];

            zgcDist.GraphPane.Title.Text = graphLabels[51];
            zgcDist.GraphPane.XAxis.Title.Text = graphLabels[52];
            zgcDist.GraphPane.YAxis.Title.Text = graphLabels[53];



            //set line type on x axis and a few other axis features
            Scale bxScale1 = zgcMain.GraphPane.XAxis.Scale;
            Scale byScale1 = zgcMain.GraphPane.YAxis.Scale;
            Scale bxScale2 = zgcDist.GraphPane.XAxis.Scale;
            Scale byScale2 = zgcDist.GraphPane.YAxis.Scale;


            bxScale1.IsVisible = byScale1.IsVisible
                   = bxScale2.IsVisible = byScale2.IsVisible = true;


            //use 0 if possible, disable autoscaling
            Scale sy1short = zgcMain.GraphPane.YAxis.Scale;
            Scale sx2short = zgcDist.GraphPane.XAxis.Scale;
            Scale sy2short = zgcDist.GraphPane.YAxis.Scale;
            // With MagAuto off, ZedGraph does not move a power-of-ten factor into the axis title,
            // so tick labels show full values.
            sy2short.MagAuto = sx2short.MagAuto = sy1short.MagAuto = false;


            //set y axis number format
            Scale y1short = zgcMain.GraphPane.YAxis.Scale;
            Scale x2short = zgcDist.GraphPane.XAxis.Scale;
            Scale y2short = zgcDist.GraphPane.YAxis.Scale;
            // This format gives thousands separators and up to six decimals, dropping trailing
            // zeros. For example, 12345.5 shows as 12,345.5 and 3 shows as 3.
            y2short.Format = x2short.Format = y1short.Format = "#,0.######";


            //set X Axis min step size to one hour, and major step size to one day.
            zgcMain.GraphPane.XAxis.Scale.MajorUnit = DateUnit.Day;
            zgcMain.GraphPane.XAxis.Scale.MinorUnit = DateUnit.Hour;

            zgcMain.IsShowHScrollBar = zgcMain.IsShowVScrollBar = false;
            zgcDist.IsAutoScrollRange = zgcMain.IsAutoScrollRange = true;

            // ScrollGrace adds a 2% margin beyond the data when the scroll range is computed
            // automatically.
            zgcMain.ScrollGrace = .02;
        }



        /// <summary>
        /// Only curve lists are cleared. Text objects, titles and axis settings stay, and the
        /// sub-graph controls remain in listSubZGCs.
        /// </summary>
        private void ClearAllGraphs()
        {
            try
            {
                zgcMain.GraphPane.CurveList.Clear();

                zgcDist.GraphPane.CurveList.Clear();

                foreach (ZedGraphControl zgc in listSubZGCs)
                    zgc.GraphPane.CurveList.Clear();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("error in ClearAllGraphs(): " + ex);
            }
        }

        /// <summary>
        /// Recomputes the axes and repaints the main pane, the distribution pane and every
        /// sub-graph. The flag set by a sub-graph layout rebuild is consumed here, so the sub-graph
        /// panel becomes visible on the first refresh after the rebuild; RefreshSubGraphs does the
        /// same.
        /// </summary>
        private void RefreshAllGraphs()
        {
            try
            {
                if (subsReloadedAndWaitingForRefresh)
                {
                    subsReloadedAndWaitingForRefresh = false;
                    tableLayoutPanelSubs.Visible = true;
                }        

                zgcMain.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcMain);

                zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcDist);

                // Null entries in the list are skipped.
                for (int i = 0; i < listSubZGCs.Count; i++)
                {
                    if (listSubZGCs[i] != null)
                    {
                        listSubZGCs[i].AxisChange();
                        Helper.InvalidateAndRefreshControl(listSubZGCs[i]);
                    }

                }
             }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in RefreshAllGraphs: " + ex);
            }
        }



        private void RefreshMainGraph()
        {
            zgcMain.AxisChange();
            Helper.InvalidateAndRefreshControl(zgcMain);
        }

        private void RefreshDistGraph()
        {
            zgcDist.AxisChange();
            Helper.InvalidateAndRefreshControl(zgcDist);
        }

        private void RefreshSubGraphs()
        {

            if (subsReloadedAndWaitingForRefresh)
            {
                subsReloadedAndWaitingForRefresh = false;
                tableLayoutPanelSubs.Visible = true;
            }
            foreach (ZedGraphControl zgc in listSubZGCs)
            {
                zgc.AxisChange();
                Helper.InvalidateAndRefreshControl(zgc);
            }
        }

        private void RefreshGraph(ZedGraphControl zgc)
        {
            zgc.AxisChange();
            Helper.InvalidateAndRefreshControl(zgc);
        }




        /// <summary>
        /// Turns every automatic scale, step, format, magnitude and cross setting back on, so the
        /// next AxisChange picks the axis range and steps from the curve data alone.
        /// </summary>
        private void SetAxisToDefault(Axis axis)
        {
            axis.Scale.FormatAuto
               = axis.Scale.MagAuto
               = axis.CrossAuto
               = axis.Scale.MinorStepAuto
               = axis.Scale.MajorStepAuto
               = axis.Scale.MaxAuto
               = axis.Scale.MinAuto = true;
        }






        #endregion

        #region Sub Graph Methods

        /// <summary>
        /// Rebuilds the sub-graph grid from scratch, creating one new control per channel that is
        /// both chosen for sub-graphs and active, in channel order. The old controls are discarded,
        /// so the new ones have no curves until the next AppendGraphListsWithNewData.
        /// </summary>
        public void ShowAllPrefSubGraphs()
        {
            Debug.WriteLine("ShowAllPrefSubGraphs() ENTRY");

            List<int> prefSGList = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                if (arrBoolPrefSubChannels[i] && arrBoolActiveIM[i])
                {
                    prefSGList.Add(i + 1);
                }
            }

            // With no qualifying channel, the method returns before clearing anything, so the
            // previous sub-graphs stay on screen.
            if (prefSGList.Count < 1)
                return;

            float colPerc = 0f;
            float rowPerc = 0f;
            GetColAndRowPercFromSubCount(prefSGList.Count, ref colPerc, ref rowPerc);

            // Set before the rebuild so that the next RefreshAllGraphs or RefreshSubGraphs shows
            // the panel.
            subsReloadedAndWaitingForRefresh = true;

            tableLayoutPanelSubs.Controls.Clear();
            tableLayoutPanelSubs.RowStyles.Clear();
            tableLayoutPanelSubs.ColumnStyles.Clear();

            listSubZGCs.Clear();
            for (int i = 0; i < prefSGList.Count; i++)
            {

                ZedGraphControl newZGC = null;
                CreateSubGraph(prefSGList[i], ref newZGC);
                listSubZGCs.Add(newZGC);

                // One row style and one column style are added per graph, so the style lists can
                // be longer than RowCount and ColumnCount. The controls fill the grid cells in the
                // order they are added.
                tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, colPerc));
                tableLayoutPanelSubs.RowStyles.Add(new RowStyle(SizeType.Percent, rowPerc));
                tableLayoutPanelSubs.Controls.Add(newZGC);
            }
        }

        /// <summary>
        /// Sizes a near-square grid: rows are the ceiling of the square root of the count, and
        /// columns the ceiling of count divided by rows. For 5 graphs, sqrt 5 ≈ 2.24 gives 3 rows
        /// and 5 / 3 ≈ 1.67 gives 2 columns. The integer divisions then give 50 per column and 33
        /// per row. Both callers return before calling it when the count is zero.
        /// </summary>
        private void GetColAndRowPercFromSubCount(int subCount, ref float colPerc, ref float rowPerc)
        {
            double subCountFloat = (double)subCount;

            double squareRoot = Math.Sqrt(subCount);
            subRows = (int)Math.Ceiling(squareRoot);
            tableLayoutPanelSubs.RowCount = subRows;

            double numColsFloat = subCountFloat / tableLayoutPanelSubs.RowCount;
            subCols = (int)Math.Ceiling(numColsFloat);
            tableLayoutPanelSubs.ColumnCount = subCols;

            colPerc = 100 / subCols;
            rowPerc = 100 / subRows;
        }

        //called to init pref subgraphs
        public void CreateSubGraph(int chanNum, ref ZedGraphControl zgc)
        {
            // Builds a fresh control for the 1-based channel chanNum and hands it back through
            // zgc; the caller adds it to listSubZGCs and the layout. The Tag stores chanNum, which
            // AppendGraphListsWithNewData and GetSubZGClistIndexFromChNum read back.
            zgc = new ZedGraphControl();
            zgc.Name = "ZGC" + chanNum.ToString();
            zgc.Tag = chanNum;

            zgc.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.MyContextMenuBuilder);
            zgc.ZoomEvent += new ZedGraphControl.ZoomEventHandler(this.GenericZGC_PanZoom);
            zgc.ScrollProgressEvent += new ZedGraphControl.ScrollProgressHandler(this.GenericZGC_ScrollProgressEvent);
            zgc.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.GenericZGC_MouseMoveEvent);
            zgc.MouseLeave += new System.EventHandler(this.GenericZGC_MouseLeave);
            zgc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GenericSubZGC_DoubleClick);
            zgc.Click += new System.EventHandler(this.GenericSubZGC_Click);

            zgc.Dock = DockStyle.Fill;

            // Get a reference to the GraphPane
            GraphPane myPane = zgc.GraphPane;

            // set graph background and border colors
            myPane.Chart.Fill = fillSubChart;
            myPane.Fill = fillNotSelectedSub;


            myPane.XAxis.Type = AxisType.Date;
            myPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent);
            myPane.XAxis.Scale.FontSpec.Size = 10f;

            float ticSize = 2.0f;
            float majorTicSize = 6.0f;
            myPane.XAxis.MinorTic.Size =
                myPane.YAxis.MinorTic.Size = ticSize;

            myPane.XAxis.MajorTic.Size =
                myPane.YAxis.MajorTic.Size = majorTicSize;


            myPane.YAxis.MajorGrid.IsVisible 
                = myPane.XAxis.MajorGrid.IsVisible = true;

            myPane.XAxis.Scale.IsVisible =
                myPane.YAxis.Scale.IsVisible = true;


            zgc.IsShowHScrollBar = zgc.IsShowVScrollBar = false;
            zgc.IsAutoScrollRange = true;
            zgc.ScrollGrace = .02;

            // Labels come in threes per channel after the main pane's three: channel 1 uses
            // entries 3, 4 and 5, and channel 16 uses 48, 49 and 50.
            string tempMainLbl = graphLabels[chanNum * 3]
                     , tempXLbl = graphLabels[chanNum * 3 + 1]
                     , tempYLbl = graphLabels[chanNum * 3 + 2];

            // A null name or unit falls back to Channel N or Value. These replace a title of
            // $CH_NAME or a Y label of $CH_UNIT; any other label text is kept as it is.
            string chNameUserOrDefault = (channelNames[chanNum - 1] == null) ? "Channel " + chanNum : channelNames[chanNum - 1];
            string chUnitUserOrDefault = (channelUnits[chanNum - 1] == null) ? "Value" : channelUnits[chanNum - 1];

            tempMainLbl = tempMainLbl == "$CH_NAME" ? chNameUserOrDefault : tempMainLbl;
            tempYLbl = tempYLbl == "$CH_UNIT" ? chUnitUserOrDefault : tempYLbl;

            myPane.Title.Text = tempMainLbl;
            myPane.XAxis.Title.Text = tempXLbl;
            myPane.YAxis.Title.Text = tempYLbl;


            myPane.YAxis.Scale.MagAuto = false;
            myPane.YAxis.Scale.Format = "#,0.######";
        }

        /// <summary>
        /// Removes the sub-graph at list position listInd, not a channel number, and lays out the
        /// rest again in their existing order. Passing the -1 that GetSubZGClistIndexFromChNum
        /// returns for an unknown channel makes RemoveAt throw ArgumentOutOfRangeException. If the
        /// last graph is removed, the method returns with the panel emptied and the old styles left
        /// in place.
        /// </summary>
        public void RemoveSubGraph(int listInd)
        {
            Debug.WriteLine("RemoveSubGraph() ENTRY");
            subsReloadedAndWaitingForRefresh = true;

            tableLayoutPanelSubs.Controls.Clear();

            listSubZGCs.RemoveAt(listInd);

            if (listSubZGCs.Count < 1)
            {
                return;
            }

            float colPerc = 0f;
            float rowPerc = 0f;
            GetColAndRowPercFromSubCount(listSubZGCs.Count, ref colPerc, ref rowPerc);

            tableLayoutPanelSubs.RowStyles.Clear();
            tableLayoutPanelSubs.ColumnStyles.Clear();
            for (int i = 0; i < listSubZGCs.Count; i++)
            {
                tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, colPerc));
                tableLayoutPanelSubs.RowStyles.Add(new RowStyle(SizeType.Percent, rowPerc));
                tableLayoutPanelSubs.Controls.Add(listSubZGCs[i]);
            }
        }

        /// <summary>
        /// Searches linearly, matching each Tag against the 1-based channel number, and returns -1
        /// when no sub-graph shows that channel.
        /// </summary>
        public int GetSubZGClistIndexFromChNum(int chNum)
        {
            for (int i = 0; i < listSubZGCs.Count; i++)
            {
                ZedGraphControl zgc = listSubZGCs[i];
                if (chNum
                    == Convert.ToInt32(zgc.Tag))
                    return i;
            }
            return -1;
        }


        /// <summary>
        /// Formats each X tick label from the XDate held in val. It uses dd-MM-yy when major steps
        /// are days or months, the y pattern for yearly steps, and the T pattern for any finer step
        /// such as hours.
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            XDate date = (XDate)val;
            if (axis.Scale.MajorUnit == DateUnit.Day || axis.Scale.MajorUnit == DateUnit.Month)
                return date.ToString("dd-MM-yy");
            else if (axis.Scale.MajorUnit == DateUnit.Year)
                return date.ToString("y");
            else
                return date.ToString("T");
        }

        #endregion

    }
}
