/*
 * Handles the data viewer's graph refresh, device polling, zoom and navigation buttons.
 * DownSampleToDisplayRange copies rows from the shared temp table into a per-graph display table,
 * thins them to about displaySampleLimit rows, and rebuilds the curves for either the main
 * 16-channel graph or one single-channel sub-graph. The poll timer drives DataLogHelper's
 * background poll worker and disconnects when a read fails. Top-bar clicks raise static events so
 * the host can switch screens, after the viewer pauses polling and calls KillEverything. The
 * data-range button reloads the temp table from the source table, then pages the grid and redraws
 * the graphs.
 */
namespace WorkBench.UserControls
{
	using System;
	using Define.Utilities;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using System.Diagnostics;
	using System.Globalization;
	using WorkBench.ComClasses;
	using ZedGraph;
	using WorkBench.UserControls;
	using System.Configuration;

	public partial class DataViewerUC : UserControl
	{
		#region graphing stuff AT THE TOP FOR EASE
		/// <summary>
		/// Finds which graph sent the call from its control name: "zgcMain" is index 0 and "ZGC1"
		/// to "ZGC16" are indexes 1 to 16. Any other name returns at once, and the finally block
		/// still restores the cursor. With isFullRange false, only rows near the current X-axis
		/// view are kept. Errors are only written to Debug output, so a failed refresh leaves the
		/// graph as it was cleared or built so far.
		/// </summary>
		private void DownSampleToDisplayRange( ZedGraphControl sender, bool isFullRange, bool refresh )
		{
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Redrawing a chosen range ends the follow mode and unchecks its clock button, so
                // later updates don't move the view away from it.
                if (followCP)
                    followCP = btnTsClock.Checked = false;

                DateTime dtStart = DateTime.Now;
                int graphIdx = -1;
                if (sender.Name == "zgcMain")
                {
                    graphIdx = 0;
                }
                else
                {
                    for (int i = 1; i < 17; i++)
                    {
                        if (sender.Name == "ZGC" + i)
                        {
                            graphIdx = i;
                            break;
                        }
                    }
                }
                if (graphIdx == -1)
                {
                    return;
                }
                string processedTBLname;
                processedTBLname = "tblTempDisp" + graphIdx;
                
                // The auto-increment reset matters because the thinning filter below assumes IDs
                // run 1, 2, 3 and so on in timestamp order.
                if (DBMethods.DoesTableExist(processedTBLname))
                {
                    DBMethods.ClearTable(processedTBLname);
                    DBMethods.ResetAutoIncrement(processedTBLname);
                }
                else
                {
                    // The main graph's table holds all sixteen channels, while a sub-graph's table
                    // holds one Value column.
                    if (graphIdx == 0)
                        DBMethods.CreateTempTable(processedTBLname);
                    else
                        DBMethods.CreateTempSubTable(processedTBLname);
                }

                string stSQLi;
                stSQLi = "INSERT INTO " + processedTBLname + " (TimeStamp,Trigger,";
                if (graphIdx == 0)
                {
                    for (int i = 1; i < 16; i++)
                        stSQLi = stSQLi + "V" + i + ",";
                    stSQLi = stSQLi + "V16) SELECT TimeStamp,Trigger,";
                    for (int i = 1; i < 16; i++)
                        stSQLi = stSQLi + "V" + i + ",";
                    stSQLi = stSQLi + "V16";
                }
                else
                {
                    // For a sub-graph the channel copied matches its index, so ZGC5 copies V5 into
                    // Value.
                    stSQLi = stSQLi + "Value) SELECT TimeStamp,Trigger,V" + graphIdx;
                }
                stSQLi = stSQLi + " FROM " + Statix.stTempTableName;
                if (!isFullRange)
                {
                    #region isFullRange is false
                    // The axis limits are ZedGraph XDate values, converted to DateTime and then to
                    // the Julian form that TimeStamp is compared against.
                    double first = ((ZedGraph.Axis)(sender.GraphPane.XAxis)).Scale.Min;
                    DateTime firstFixedAgain = MyConvert_ZedGraph.XDate_to_DateTime(first);
                    double fromJD = DBMethods.ConvertDateToJulian(firstFixedAgain.Year, firstFixedAgain.Month, firstFixedAgain.Day, firstFixedAgain.Hour, firstFixedAgain.Minute, firstFixedAgain.Second);
                    double second = ((ZedGraph.Axis)(sender.GraphPane.XAxis)).Scale.Max;
                    DateTime secondFixedAgain = MyConvert_ZedGraph.XDate_to_DateTime(second);
                    double thruJD = DBMethods.ConvertDateToJulian(secondFixedAgain.Year, secondFixedAgain.Month, secondFixedAgain.Day, secondFixedAgain.Hour, secondFixedAgain.Minute, secondFixedAgain.Second);
                    double drange = thruJD - fromJD;
                    System.Diagnostics.Debug.WriteLine("RANGE: " + drange.ToString());
                    // Widens the window by 10% on each side so a short pan still has data. A view
                    // from 100.0 to 110.0 gives a range of 10 and a margin of 1, so rows strictly
                    // between 99.0 and 111.0 are copied. The invariant culture keeps '.' as the
                    // decimal separator in the SQL text.
                    double jdMargin = drange * 0.10;
                    fromJD -= jdMargin;
                    thruJD += jdMargin;
                    stSQLi = stSQLi + " WHERE TimeStamp > " + fromJD.ToString(CultureInfo.InvariantCulture) + " AND TimeStamp < " + thruJD.ToString(CultureInfo.InvariantCulture);
                    #endregion
                }

                stSQLi = stSQLi + " ORDER BY TimeStamp ASC;";

                System.Diagnostics.Debug.WriteLine("\n" +
                    "SQL: " + stSQLi + "\n" +
                    "\n");

                DBMethods.GenericNonQuery(stSQLi);

                int ct1;
                ct1 = DBMethods.GetNumRowsInTable(processedTBLname);

                string stSQL1;
                if (graphIdx == 0)
                    stSQL1 = "SELECT ID,DateTime(TimeStamp),Trigger,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16 FROM " + processedTBLname;
                else
                    stSQL1 = "SELECT ID,DateTime(TimeStamp),Trigger,Value FROM " + processedTBLname;
                // Keeps every myGap-th ID plus the first and last rows. With 25000 rows and a
                // limit of 10000, floor(2.5) gives a gap of 2, so about 12500 rows are kept. The
                // result can therefore reach nearly twice the limit.
                if (ct1 > displaySampleLimit)
                {
                    int myGap = (int)Math.Floor((decimal)ct1 / displaySampleLimit);
                    stSQL1 = stSQL1 + " WHERE ID % " + myGap + " = 0 OR ID = 1 OR ID = " + ct1;
                }
                DataTable dt = null;
                DBMethods.GenericDBread(stSQL1, ref dt);
                if (dt == null)
                {
                    System.Diagnostics.Debug.WriteLine("dt == null");
                    return;
                }
                if (dt.Rows.Count > 0)
                {
                    string output = "";
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        output = output + "col[" + i + "]: " + dt.Rows[0][i].ToString() + ", ";
                    }
                    System.Diagnostics.Debug.WriteLine(output);
                }

                // Column 1 comes back as DateTime(TimeStamp) text. Each value is parsed and
                // rewritten as "HH:mm:ss  <short date>" before the rows are turned into point
                // lists.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DateTime fixedDate = Convert.ToDateTime(dt.Rows[i][1].ToString());
                    dt.Rows[i][1] = fixedDate.ToString("HH:mm:ss") + "  " + fixedDate.Date.ToShortDateString();
                }

                System.Diagnostics.Debug.WriteLine("New Point List Count: " + dt.Rows.Count);

                sender.GraphPane.CurveList.Clear();
                // For the main graph all 16 point lists are rebuilt. A curve is added only for a
                // channel that is both on in the main-graph preferences and active, and that got
                // at least one point.
                if (graphIdx == 0)
                {
                    for (int i = 0; i < 16; i++)
                        arrPPL_16Ch[i] = new PointPairList();
                    ExtractDTtoPPL_16Ch(dt, ref arrPPL_16Ch);
                    ZedGraph.CurveItem[] arrCurve = new ZedGraph.CurveItem[16];
                    for (int i = 0; i < 16; i++)
                        if (arrBoolPrefMainChannels[i] && arrBoolActiveIM[i] && arrPPL_16Ch[i].Count > 0)
                        {
                            arrCurve[i] = zgcMain.GraphPane.AddCurve(
                                channelNames[i],
                                (IPointList)arrPPL_16Ch[i],
                                arrMainGraphColor[i], SymbolType.Default);
                        }
                }
                else
                {
                    // Sub-graph point lists sit at graphIdx - 1, because index 0 is the main
                    // graph.
                    arrPPL_16Ch_Indv[graphIdx - 1] = new PointPairList();
                    ExtractDTtoPPL_1Ch(dt, ref arrPPL_16Ch_Indv[graphIdx - 1]);
                    sender.GraphPane.AddCurve(null,
                                    (IPointList)arrPPL_16Ch_Indv[graphIdx - 1],
                                    subgraphLineColor, SymbolType.Default);
                }

                // AxisChange lets ZedGraph recompute the axis scales for the new curves before the
                // control is redrawn.
                if (refresh)
                {
                    sender.AxisChange();
                    Helper.InvalidateAndRefreshControl(sender);
                }

                DateTime dtEnd = DateTime.Now;
                TimeSpan tsTotal = dtEnd - dtStart;
                System.Diagnostics.Debug.WriteLine("Finished DB processing in " + tsTotal.TotalMilliseconds + "ms");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error in DownSampleToDisplayRange: " + ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}

		/// <summary>
		/// Runs on the BackgroundWorker's thread. It uses the bulk routine until
		/// Statix.bulkPPLprocessingDone is set and the post-bulk routine after that.
		/// </summary>
		private void bwGraphProcessing_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
		{
			if ( !Statix.bulkPPLprocessingDone )
				MonitorBulkProcessing();
			else
				MonitorPostBulkProcessing();
		}

		/// <summary>
		/// Once the background work ends, the graphs are updated with the argument false.
		/// </summary>
		private void bwGraphProcessing_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			UpdateGraphing( false );
		}
		#endregion
		#region poll timer stuff
        /// <summary>
        /// Nothing happens while Statix.graphProcCancelPending is set, or while the poll worker is
        /// still busy. Otherwise the timer stops and the result of GetRP_RC picks the next step.
        /// Pending configuration, settings and export take priority, in that order, over handling
        /// the read count.
        /// </summary>
        private void timerPoll_Tick( object sender, System.EventArgs e )
        {
            System.Diagnostics.Debug.WriteLine("timerPoll_Tick()");
            this.Cursor = Cursors.Default;

            if (!Statix.graphProcCancelPending)
            {
                // Both flags are cleared on every tick, so they describe only the poll this tick
                // starts.
                backTrackTransfer = false;
                DataLogHelper.newDataAdded = false;

                if( !DataLogHelper.bw_RP_Poll.IsBusy)
                {
                    timerPoll.Stop();
                    if (DataLogHelper.GetRP_RC())
                    {
                        if (configPending)
                            LaunchConfig();
                        else if (settPending)
                            LaunchSettings(prefPendingTabEntry);
                        else if (exportPending)
                        {
                            // A pending export does nothing more here, and the timer is left
                            // stopped.
                            System.Diagnostics.Debug.WriteLine("exportedPending --> timerPoll.Start();");
                        }
                        else if (DataLogHelper.RP_readCount != 0)
                        {
                            // A read count of 51 or more starts the worker with progress reporting
                            // and a wait cursor. A count from 1 to 50 starts a plain poll. A
                            // negative count means the connection is lost.
                            if (DataLogHelper.RP_readCount > 50)
                            {
                                System.Diagnostics.Debug.WriteLine("RP_readCount > 50, so RP_reportProgress = true");
                                timerPoll.Stop();
                                this.Cursor = Cursors.WaitCursor;
                                DataLogHelper.newDataAdded = RP_reportProgress = true;
                                DataLogHelper.bw_RP_Poll.RunWorkerAsync();
                            }
                            else if (DataLogHelper.RP_readCount > 0)
                            {
                                System.Diagnostics.Debug.WriteLine("RP_readCount > 0, so doing normal ReadPoll");
                                DataLogHelper.newDataAdded = true;
                                timerPoll.Stop();
                                DataLogHelper.bw_RP_Poll.RunWorkerAsync();
                            }
                            else if (DataLogHelper.RP_readCount < 0)
                            {
                                Disconnect();
                                MyMessageBox.Show("Connection has been lost!", MyMessageBox.Icons.CROSS);
                            }
                        }
                        else timerPoll.Start();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("GetRP_RC returned false, restarting timerPoll");

                        Disconnect();
                        MyMessageBox.Show("Connection has been lost!", MyMessageBox.Icons.CROSS);
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void timerProcessStats_Tick(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// StartTimerBefore and StopTimerAfter share g_dtB4, so each measurement must begin with
		/// StartTimerBefore. Otherwise the elapsed time counts from an earlier start or from the
		/// field's default.
		/// </summary>
		private void StartTimerBefore()
		{
			g_dtB4 = DateTime.Now;
		}
		/// <summary>
		/// isMB chooses a message box over Debug output for the elapsed milliseconds.
		/// </summary>
		private void StopTimerAfter( string stTask, bool isMB )
		{
			DateTime dtAfter = DateTime.Now;
			TimeSpan tsTotal = dtAfter - g_dtB4;
			if ( isMB )
				MessageBox.Show( "Time taken for " + stTask + ": " + tsTotal.TotalMilliseconds + " ms" );
			else
				System.Diagnostics.Debug.WriteLine( "Time taken for " + stTask + ": " + tsTotal.TotalMilliseconds + " ms" );
		}
		#endregion
		#region zoom disable buttons
		/// <summary>
		/// This is the Win32 mouse_event flag for a wheel movement, with the wheel amount passed in
		/// the data argument.
		/// </summary>
		private const int MOUSEEVENTF_WHEEL = 0x0800;

		/// <summary>
		/// Zooms out by sending one wheel notch back (-120) at the centre of this control.
		/// </summary>
		private void zoomOutToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Point cPoint = new Point( this.Width / 2, this.Height / 2 );
			PerformSingleRightMouseClick( cPoint, -120 );
		}

		/// <summary>
		/// Zooming in is delayed through timerZoom, which sends the wheel notch when it ticks.
		/// </summary>
		private void zoomInToolStripMenuItem_Click( object sender, EventArgs e )
		{
			timerZoom.Enabled = true;
			timerZoom.Start();
		}

		/// <summary>
		/// 120 is one wheel notch. The unchecked cast passes a negative scroll value as the same
		/// bits in a uint, so -120 still reads as one notch backwards.
		/// </summary>
		public static void PerformSingleRightMouseClick( Point cursorLocation, int scrollVal )
		{
			uint xPos = Convert.ToUInt32( cursorLocation.X );
			uint yPos = Convert.ToUInt32( cursorLocation.Y );

			mouse_event( MOUSEEVENTF_WHEEL, ( int ) xPos, ( int ) yPos, unchecked( ( uint ) scrollVal ), 0 );
		}

		/// <summary>
		/// The zoom timer is one-shot: it stops itself and then sends one notch forward (+120) at
		/// the control's centre.
		/// </summary>
		private void timerZoom_Tick( object sender, EventArgs e )
		{
			timerZoom.Stop();
			timerZoom.Enabled = false;
			Point cPoint = new Point( this.Width / 2, this.Height / 2 );
			PerformSingleRightMouseClick( cPoint, 120 );
		}

		/// <summary>
		/// These handlers are shared by several menu items. The opened item's text turns black and
		/// goes back to white when its drop-down closes.
		/// </summary>
		private void Generic_ToolStripMenuItem_DropDownOpened( object sender, EventArgs e )
		{
			ToolStripMenuItem tsm = ( ToolStripMenuItem ) sender;
			tsm.ForeColor = Color.Black;
		}

		private void Generic_ToolStripMenuItem_DropDownClosed( object sender, EventArgs e )
		{
			ToolStripMenuItem tsm = ( ToolStripMenuItem ) sender;
			tsm.ForeColor = Color.White;
		}

		/// <summary>
		/// Maps the track bar to a bar cluster width of Value × 11 / 500. For example, a value of
		/// 50 gives 0.5, then 0.1, then 0.1 + 1.0 = 1.1.
		/// </summary>
		private void trackBar1_ValueChanged( object sender, EventArgs e )
		{
			decimal barVal = ( decimal ) trackBar1.Value;
			barVal = barVal / 100;
			barVal = barVal / 5;
			barVal = barVal + ( barVal * 10 );
			Debug.WriteLine( "trackBar1.Value: " + trackBar1.Value + "\n" +
						"Setting Val: " + barVal );

			zgcDist.GraphPane.BarSettings.ClusterScaleWidth = ( double ) barVal;
			RefreshDistGraph();
		}

		#endregion
		#region top buttons
		/// <summary>
		/// Reverses the characters, reads the result as a hexadecimal int and accepts it only if it
		/// divides by 36. For example, "42" becomes "24", which is 36, so it is accepted. "0A"
		/// becomes "A0", which is 160, so it is rejected. Non-hex text or a value too large for an
		/// int makes int.Parse throw.
		/// </summary>
		private static bool VerifyKey( string key )
		{
			bool retVal = false;
			char[] arr = key.ToCharArray();
			Array.Reverse( arr );
			string temp = new string( arr );
			int result = int.Parse( temp, NumberStyles.HexNumber );
			retVal = ( ( result % 36 == 0 ) ? true : false );
			return retVal;
		}

		/// <summary>
		/// Each hover handler loads its image from disk on every enter and leave. Statix.appDir is
		/// joined directly to "Img/...", so it must end with a path separator.
		/// </summary>
		private void pnlConfigurator_MouseEnter( object sender, EventArgs e )
		{
			pnlConfig.BackgroundImage = Image.FromFile( Statix.appDir + "Img/configurator_ro.png" );
			Helper.InvalidateAndRefreshControl( pnlConfig );
		}

		private void pnlConfigurator_MouseLeave( object sender, EventArgs e )
		{
			pnlConfig.BackgroundImage = Image.FromFile( Statix.appDir + "Img/configurator.png" );
			Helper.InvalidateAndRefreshControl( pnlConfig );
		}

		/// <summary>
		/// The event is static, so its handlers are stored in the static field ab and are shared by
		/// every viewer instance.
		/// </summary>
		public static event EventHandler ConfiguratorClicked
		{
			add { ab += value; }
			remove { ab -= value; }
		}

		/// <summary>
		/// Runs only when something is subscribed. Polling is paused and KillEverything runs before
		/// the event is raised, and the tab control is hidden so the host can show another screen.
		/// </summary>
		private void pnlConfigurator_Click( object sender, EventArgs e )
		{
			if ( ab != null )
			{
				PausePoll();
				KillEverything();
				tabControlForm1.Visible = false;
				ab( this, EventArgs.Empty );
			}
		}

		private void GenStartScreen_MouseEnter( object sender, EventArgs e )
		{
            pnlStartScreen.BackgroundImage = Image.FromFile(Statix.appDir + "Img/home_ro.png");

			Helper.InvalidateAndRefreshControl( pnlStartScreen );
		}

		private void GenStartScreen_MouseLeave( object sender, EventArgs e )
		{
            pnlStartScreen.BackgroundImage = Image.FromFile(Statix.appDir + "Img/home.png");

			Helper.InvalidateAndRefreshControl( pnlStartScreen );
		}

		/// <summary>
		/// Same static pattern as above, stored in ac.
		/// </summary>
		public static event EventHandler StartScreenClicked
		{
			add { ac += value; }
			remove { ac -= value; }
		}

		/// <summary>
		/// Follows the same sequence as the configurator click, with the host's handlers in ac.
		/// </summary>
		private void GenStartScreen_Click( object sender, EventArgs e )
		{
			if ( ac != null )
			{
				PausePoll();
				KillEverything();
				tabControlForm1.Visible = false;
				ac( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Same static pattern, stored in ad.
		/// </summary>
		public static event EventHandler DataViewerClicked
		{
			add { ad += value; }
			remove { ad -= value; }
		}

		/// <summary>
		/// Unlike the other two top buttons, this one leaves tabControlForm1 visible.
		/// </summary>
		private void pnlDataViewer_Click( object sender, EventArgs e )
		{
			if ( ad != null )
			{
				PausePoll();
				KillEverything();
				ad( this, EventArgs.Empty );
			}
		}
		#endregion
		#region bottom buttons
		private void pnlSubAll_MouseEnter( object sender, EventArgs e )
		{
            pnlSubAll.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputAll_ro.png");

			Helper.InvalidateAndRefreshControl( pnlSubAll );
		}

		private void pnlSubAll_MouseLeave( object sender, EventArgs e )
		{
            pnlSubAll.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputAll.png");

			Helper.InvalidateAndRefreshControl( pnlSubAll );
		}

		private void pnlSubNone_MouseEnter( object sender, EventArgs e )
		{
            pnlSubNone.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputNone_ro.png");

			Helper.InvalidateAndRefreshControl( pnlSubNone );
		}

		private void pnlSubNone_MouseLeave( object sender, EventArgs e )
		{
            pnlSubNone.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputNone.png");

			Helper.InvalidateAndRefreshControl( pnlSubNone );
		}

		private void pnlMainAll_MouseEnter( object sender, EventArgs e )
		{
            pnlMainAll.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputAll_ro.png");

			Helper.InvalidateAndRefreshControl( pnlMainAll );
		}

		private void pnlMainAll_MouseLeave( object sender, EventArgs e )
		{
            pnlMainAll.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputAll.png");

			Helper.InvalidateAndRefreshControl( pnlMainAll );
		}

		private void pnlMainNone_MouseEnter( object sender, EventArgs e )
		{
            pnlMainNone.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputNone_ro.png");

			Helper.InvalidateAndRefreshControl( pnlMainNone );
		}

		private void pnlMainNone_MouseLeave( object sender, EventArgs e )
		{
            pnlMainNone.BackgroundImage = Image.FromFile(Statix.appDir + "Img/inputNone.png");

			Helper.InvalidateAndRefreshControl( pnlMainNone );
		}
		#endregion
		#region middle buttons
		private void pnlSettings_Click( object sender, EventArgs e )
		{
		}

		private void pnlSettings_MouseEnter( object sender, EventArgs e )
		{
		}

		private void pnlSettings_MouseLeave( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// The data-source button only raises DataSourceClicked, with no pausing or teardown, when
		/// it has subscribers.
		/// </summary>
		private void pnlDataSource_Click( object sender, EventArgs e )
		{
			if ( DataSourceClicked != null )
				DataSourceClicked( this, EventArgs.Empty );
		}

		private void pnlDataSource_MouseEnter( object sender, EventArgs e )
		{
            pnlDataSource.BackgroundImage = Image.FromFile(Statix.appDir + "Img/dataSource_ro.png");

			Helper.InvalidateAndRefreshControl( pnlDataSource );
		}

		private void pnlDataSource_MouseLeave( object sender, EventArgs e )
		{
            pnlDataSource.BackgroundImage = Image.FromFile(Statix.appDir + "Img/dataSource.png");

			Helper.InvalidateAndRefreshControl( pnlDataSource );
		}

		/// <summary>
		/// Online viewers stop polling while the range dialog is open and restart it at the end
		/// whether or not the dialog was accepted. Offline viewers pick dates from the source
		/// table. Accepting empties the temp table and resets its auto-increment so IDs restart at
		/// 1, then refills it, loads page 1 of the grid and redraws.
		/// </summary>
		private void pnlDataRange_Click( object sender, EventArgs e )
		{
			WorkBench.Forms.FormContainer fc = null;

			if (thisDVtype == DVtype.ONLINE)
			{
				timerPoll.Stop();
				onlineRangeUC = new OnlineRangeUC();
				fc = new WorkBench.Forms.FormContainer(onlineRangeUC);
			}
			else//DVtype.OFFLINE
			{
                offlineSDrangeUC = new OfflineSDrangeUC();
                offlineSDrangeUC.Init(Statix.stSourceTableName);
                fc = new WorkBench.Forms.FormContainer(offlineSDrangeUC);
			}
            if (fc.ShowDialog() == DialogResult.OK)
            {
                DBMethods.ClearTable(Statix.stTempTableName);
                DBMethods.ResetAutoIncrement(Statix.stTempTableName);
                int j = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
                string st = "";
                if (thisDVtype == DVtype.ONLINE)
                {
                    // An online copy query is built only when Statix.stJulFromDB is set. It copies
                    // every source row from that timestamp on.
                    if (Statix.stJulFromDB != "")
                    {
                        st = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp,Trigger,";
                        for (int i = 1; i < 16; i++)
                            st = st + "V" + i + ",";
                        st = st + "V16) SELECT TimeStamp,Trigger,";
                        for (int i = 1; i < 16; i++)
                            st = st + "V" + i + ",";
                        st = st + "V16 FROM " + Statix.stSourceTableName + " WHERE TimeStamp >= " + Statix.stJulFromDB + " ORDER BY TimeStamp ASC";
                    }
                }
                else
                {
                    DateTime fromDateTime, thruDateTime;
                    offlineSDrangeUC.GetFromAndTo(out fromDateTime, out thruDateTime);
                    double fromJD, thruJD;
                    fromJD = DBMethods.ConvertDateToJulian(fromDateTime.Year, fromDateTime.Month, fromDateTime.Day, fromDateTime.Hour, fromDateTime.Minute, fromDateTime.Second);
                    thruJD = DBMethods.ConvertDateToJulian(thruDateTime.Year, thruDateTime.Month, thruDateTime.Day, thruDateTime.Hour, thruDateTime.Minute, thruDateTime.Second);

                    // The chosen range is saved and then used to build an inclusive copy query.
                    // The "R" format writes the Julian values with their full precision.
                    DBMethods.SaveToAndFrom_DBranges(Statix.stSourceTableName, fromDateTime, thruDateTime);

                    int my_k = -1;

                    st = "INSERT INTO " + Statix.stTempTableName + " (TimeStamp,Trigger,";
                    for (int i = 1; i < 16; i++)
                        st = st + "V" + i + ",";
                    st = st + "V16) SELECT TimeStamp,Trigger,";
                    for (int i = 1; i < 16; i++)
                        st = st + "V" + i + ",";
                    st = st + "V16 FROM " + Statix.stSourceTableName + " WHERE TimeStamp >= " + fromJD.ToString("R", CultureInfo.InvariantCulture) + " AND TimeStamp <= " + thruJD.ToString("R", CultureInfo.InvariantCulture) + " ORDER BY TimeStamp ASC";
                    
                    my_k = DBMethods.GetNumRowsInTable(Statix.stSourceTableName, fromJD, thruJD);
                    // Returning here leaves the temp table cleared, so an empty range shows no
                    // data rather than the old data.
                    if (my_k < 1)
                    {
                        MyMessageBox.Show("No data exists between those dates", MyMessageBox.Icons.CROSS);
                        return;
                    }
                }
                // A failed insert is reported, but the grid and graphs are still reloaded from
                // whatever the temp table holds.
                if (!DBMethods.GenericNonQuery(st))
                {
                    MyMessageBox.Show("Error communicating with database", MyMessageBox.Icons.CROSS);
                }
                int jfini = DBMethods.GetNumRowsInTable(Statix.stTempTableName);

                // The page size comes from the combo box text, so a non-numeric entry would make
                // Convert.ToInt32 throw.
                int samplesPerPage = System.Convert.ToInt32(cmbSamplesPerPage.SelectedItem.ToString());

				LoadDGVpageFromDB( 1, samplesPerPage );

				PerformGraphing();
				// The open tab's labels (the distribution's count) show the new range.
				tabControlForm1_SelectedIndexChanged( tabControlForm1, EventArgs.Empty );
			}
			if ( thisDVtype == DVtype.ONLINE ) timerPoll.Start();
		}

		private void pnlDataRange_MouseEnter( object sender, EventArgs e )
		{
            pnlDataRange.BackgroundImage = Image.FromFile(Statix.appDir + "Img/dataRange_ro.png");

			Helper.InvalidateAndRefreshControl( pnlDataRange );
		}

		private void pnlDataRange_MouseLeave( object sender, EventArgs e )
		{
            pnlDataRange.BackgroundImage = Image.FromFile(Statix.appDir + "Img/dataRange.png");

			Helper.InvalidateAndRefreshControl( pnlDataRange );
		}
		#endregion

		private void DataViewerUC_Load( object sender, EventArgs e )
		{
			// Automatic download is set up only for an online viewer with auto-download enabled
			// that has not yet caught up. It is started through a timer rather than run during
			// Load.
			if ( thisDVtype == DVtype.ONLINE && GraphSettClass.autoDownload && !DataLogHelper.hasCaughtUp )
			{
				timerAutoDownload.Enabled = true;
				timerAutoDownload.Start();
			}
		}

        /// <summary>
        /// The timer fires once: it stops and disables itself before PerformDownload runs.
        /// </summary>
        private void timerAutoDownload_Tick(object sender, EventArgs e)
        {
            timerAutoDownload.Stop();
            timerAutoDownload.Enabled = false;

            PerformDownload();
        }

        /// <summary>
        /// Hand mode: a plain left drag pans the main graph and Ctrl+left drag zooms.
        /// btnTsSelectZoom swaps these modifiers, and the two buttons' Checked states exclude each
        /// other.
        /// </summary>
        private void btnTsHand_Click(object sender, EventArgs e)
        {
            btnTsHand.Checked = true;
            btnTsSelectZoom.Checked = false;
            zgcMain.PanButtons = MouseButtons.Left;
            zgcMain.PanModifierKeys = Keys.None;
            zgcMain.ZoomButtons = MouseButtons.Left;
            zgcMain.ZoomModifierKeys = Keys.Control;
        }

        private void btnTsSelectZoom_Click(object sender, EventArgs e)
        {
            btnTsSelectZoom.Checked = true;
            btnTsHand.Checked = false;
            zgcMain.PanButtons = MouseButtons.Left;
            zgcMain.PanModifierKeys = Keys.Control;
            zgcMain.ZoomButtons = MouseButtons.Left;
            zgcMain.ZoomModifierKeys = Keys.None;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
