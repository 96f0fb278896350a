/*
 * A WinForms user control that shows one ZedGraph chart per channel as tiles in a table layout and
 * wires a hidden legend's per-channel panels to click handlers. The constructor sizes every
 * per-channel array by numChannels and picks the legend by section type. InitGraphs then builds a
 * chart for each channel, and ShowVisibleTiles arranges the wanted channels in a near-square grid.
 * The draw methods either add a curve or blank a tile that has no data. The array
 * prefTiledChannels is shared state read by the counting, layout and click code, and it is
 * rewritten by a double-click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZedGraph;
using Microsoft.Win32;
using System.Drawing.Printing;
using Define.Utilities;
namespace WorkBench.UserControls.Configurator.DataViewer
{
    public class TiledGraphsUC : GenGraphUC
    {
        /// <summary>
        /// Start of each tile's control name, followed by the section type and the 1-based channel
        /// number, for example "zgcTiled_" + section + "_3" for channel 3.
        /// </summary>
        public static string tiledGraphNamePrefix = "zgcTiled_";
        /// <summary>
        /// One chart per channel at 0-based slots; CreateSubGraph stores the 1-based channel number
        /// as an int in each control's Tag.
        /// </summary>
        public ZedGraphControl[] arrZGCs;
        public event EventHandler zgcDoubleClick;
        /// <summary>
        /// The tile currently painted with the gradient highlight, or null; a single click replaces
        /// it and a double-click clears it.
        /// </summary>
        public ZedGraphControl zgcLastSelected = null;
        public bool[] showingCroppedRange;
        /// <summary>
        /// Legend panels in channel order; AssignButtonReferencesAndTags gives each a Tag holding
        /// its 1-based channel number as a string.
        /// </summary>
        public Panel[] arrPnlChanRef;
        public MinMax[] arr_MinMax_Time;
        public MinMax[] arr_MinMax_Value;
        /// <summary>
        /// Channels the user wants tiled; a channel is shown only if this is true and, in the
        /// CHANNELS section alone, Statix.channelIsPresent is also true.
        /// </summary>
        public bool[] prefTiledChannels;
        /// <summary>
        /// Remembers that a tile was blanked for lack of data, so BlankGraph and UnblankGraph run
        /// once per change of state rather than on every redraw.
        /// </summary>
        public bool[] subs_graphBlankedDueToNoData;
        public int numChannels;
        public UserControl legendUC;
        public Panel pnlHideAll;
        public Panel pnlShowAll;
        public TableLayoutPanel tableLayoutPanelSubs;
        /// <summary>
        /// Top colours of the selected-tile gradient, indexed by 0-based channel number; the 16
        /// entries cover channel numbers 1 to 16.
        /// </summary>
        protected Color[] selectedTileBGColour_Top = new Color[] {
    Color.FromArgb(255, 229, 229), Color.FromArgb(255, 244, 229), Color.FromArgb(252, 250, 227), Color.FromArgb(233, 240, 216),
    Color.FromArgb(218, 242, 229), Color.FromArgb(225, 245, 220), Color.FromArgb(220, 244, 245),
    Color.FromArgb(222, 249, 255), Color.FromArgb(229, 238, 255), Color.FromArgb(234, 229, 255), Color.FromArgb(238, 225, 250),
    Color.FromArgb(252, 229, 255), Color.FromArgb(255, 229, 245), Color.FromArgb(247, 237, 223), Color.FromArgb(219, 219, 219), Color.FromArgb(186, 186, 186)};
        /// <summary>
        /// Bottom colours paired with the top ones above; GenericSubZGC_Click joins each pair into
        /// one gradient fill.
        /// </summary>
        protected Color[] selectedTileBGColour_Bottom = new Color[] {
    Color.FromArgb(255, 166, 166), Color.FromArgb(255, 218, 166), Color.FromArgb(252, 244, 164), Color.FromArgb(216, 240, 156),
    Color.FromArgb(139, 214, 173), Color.FromArgb(130, 181, 118), Color.FromArgb(134, 204, 205),
    Color.FromArgb(156, 224, 240), Color.FromArgb(157, 187, 242), Color.FromArgb(144, 132, 203), Color.FromArgb(191, 149, 229),
    Color.FromArgb(221, 151, 232), Color.FromArgb(245, 159, 212), Color.FromArgb(212, 182, 138), Color.FromArgb(186, 186, 186), Color.FromArgb(140, 140, 140)};
        /// <summary>
        /// Set by ShowVisibleTiles after it rebuilds the grid; the next RefreshAllGraphs clears it
        /// and makes the table visible.
        /// </summary>
        public bool subsReloadedAndWaitingForRefresh = false;
        /// <summary>
        /// One Fill instance shared by every unselected tile background.
        /// </summary>
        public Fill fillNotSelectedSub = new Fill(Color.FromArgb(245, 245, 245));
        public Fill fillSubChart = new Fill(Color.FromArgb(255, 255, 255));
        /// <summary>
        /// Grid size last computed by GetColAndRowPercFromSubCount.
        /// </summary>
        private int subCols = 0, subRows = 0;
        private IContainer components = null;



        /// <summary>
        /// All per-channel arrays are allocated before the legend is wired. Every slot of
        /// arrPnlChanRef is assigned and then dereferenced, so numChannels must be 14 for DI_TOT
        /// and 16 otherwise.
        /// </summary>
        public TiledGraphsUC(DVSectionType dvSectionType, int numChannels)
        {
            InitializeComponent();

            this.dvSectionType = dvSectionType;
            this.numChannels = numChannels;

            arrZGCs = new ZedGraphControl[numChannels];
            prefTiledChannels = new bool[numChannels];
            arr_MinMax_Time = new MinMax[numChannels];
            arr_MinMax_Value = new MinMax[numChannels];
            subs_graphBlankedDueToNoData = new bool[numChannels];
            arrPnlChanRef = new Panel[numChannels];
            showingCroppedRange = new bool[numChannels];

            for (int i = 0; i < numChannels; i++)
            {
                arr_MinMax_Time[i] = new MinMax();
                arr_MinMax_Value[i] = new MinMax();
                subs_graphBlankedDueToNoData[i] = showingCroppedRange[i] = false;
            }

            // Must follow the array allocation because it writes into arrPnlChanRef; it also
            // creates legendUC, which the next calls use.
            AssignButtonReferencesAndTags();

            // The tile grid is placed inside the inherited graph container and fills it.
            tableLayoutPanelSubs.Parent = pnlGraphContainer;
            tableLayoutPanelSubs.Dock = DockStyle.Fill;

            FormatGraphAndLegendContainers(legendUC);

            PositionLegendShadowTile();
        }

        private void TiledGraphsUC_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates the hidden legend that matches the section type and maps its panels to channel
        /// slots in order. DI_TOT maps four DI panels and then ten Tot panels, fourteen in all;
        /// every other section maps Ch1 to Ch16.
        /// </summary>
        public void AssignButtonReferencesAndTags()
        {
            if (dvSectionType == DVSectionType.DI_TOT)
            {
                legendUC = new Legend_Hidden_DITot(DVGraphType.CHAN);
                Legend_Hidden_DITot legendUC_DITot = (Legend_Hidden_DITot)legendUC;
                arrPnlChanRef[0] = legendUC_DITot.pnlDI1;
                arrPnlChanRef[1] = legendUC_DITot.pnlDI2;
                arrPnlChanRef[2] = legendUC_DITot.pnlDI3;
                arrPnlChanRef[3] = legendUC_DITot.pnlDI4;
                arrPnlChanRef[4] = legendUC_DITot.pnlTot1;
                arrPnlChanRef[5] = legendUC_DITot.pnlTot2;
                arrPnlChanRef[6] = legendUC_DITot.pnlTot3;
                arrPnlChanRef[7] = legendUC_DITot.pnlTot4;
                arrPnlChanRef[8] = legendUC_DITot.pnlTot5;
                arrPnlChanRef[9] = legendUC_DITot.pnlTot6;
                arrPnlChanRef[10] = legendUC_DITot.pnlTot7;
                arrPnlChanRef[11] = legendUC_DITot.pnlTot8;
                arrPnlChanRef[12] = legendUC_DITot.pnlTot9;
                arrPnlChanRef[13] = legendUC_DITot.pnlTot10;
                pnlShowAll = legendUC_DITot.pnlShowAll;
                pnlHideAll = legendUC_DITot.pnlHideAll;
            }
            else
            {
                legendUC = new Legend_Hidden_ChAndAux(DVGraphType.CHAN);
                Legend_Hidden_ChAndAux legendUC_ChAndAux = (Legend_Hidden_ChAndAux)legendUC;

                arrPnlChanRef[0] = legendUC_ChAndAux.pnlCh1;
                arrPnlChanRef[1] = legendUC_ChAndAux.pnlCh2;
                arrPnlChanRef[2] = legendUC_ChAndAux.pnlCh3;
                arrPnlChanRef[3] = legendUC_ChAndAux.pnlCh4;
                arrPnlChanRef[4] = legendUC_ChAndAux.pnlCh5;
                arrPnlChanRef[5] = legendUC_ChAndAux.pnlCh6;
                arrPnlChanRef[6] = legendUC_ChAndAux.pnlCh7;
                arrPnlChanRef[7] = legendUC_ChAndAux.pnlCh8;
                arrPnlChanRef[8] = legendUC_ChAndAux.pnlCh9;
                arrPnlChanRef[9] = legendUC_ChAndAux.pnlCh10;
                arrPnlChanRef[10] = legendUC_ChAndAux.pnlCh11;
                arrPnlChanRef[11] = legendUC_ChAndAux.pnlCh12;
                arrPnlChanRef[12] = legendUC_ChAndAux.pnlCh13;
                arrPnlChanRef[13] = legendUC_ChAndAux.pnlCh14;
                arrPnlChanRef[14] = legendUC_ChAndAux.pnlCh15;
                arrPnlChanRef[15] = legendUC_ChAndAux.pnlCh16;
                pnlShowAll = legendUC_ChAndAux.pnlShowAll;
                pnlHideAll = legendUC_ChAndAux.pnlHideAll;
            }

            // Slot 0 gets Tag "1", slot 1 gets "2", and so on. Every panel shares ChClicked, so
            // the sender's Tag is what tells the channels apart.
            for (int i = 0; i < arrPnlChanRef.Length; i++)
            {
                arrPnlChanRef[i].Tag = (i + 1).ToString();
                arrPnlChanRef[i].Click += ChClicked;
            }

            pnlShowAll.Click += ShowAllClicked;
            pnlHideAll.Click += HideAllClicked;

        }

        /// <summary>
        /// Reveals the table if a layout is pending, even before the graphs have loaded. The tiles
        /// themselves are refreshed only after InitGraphs has finished.
        /// </summary>
        public void RefreshAllGraphs()
        {
            if (subsReloadedAndWaitingForRefresh)
            {
                subsReloadedAndWaitingForRefresh = false;
                tableLayoutPanelSubs.Visible = true;
            }

            if (!graphsHaveLoaded)
                return;

            for (int i = 0; i < arrZGCs.Length; i++)
            {
                RefreshGraph(ref arrZGCs[i]);
            }
        }

        /// <summary>
        /// Counts channels that are preferred and, in the CHANNELS section only, present.
        /// GetSingleVisibleTile and ShowVisibleTiles use the same test, so the count matches the
        /// tiles laid out.
        /// </summary>
        public int GetPrefTilesCount()
        {
            int ctr = 0;
            for (int i = 0; i < numChannels; i++)
            {
                if (prefTiledChannels[i] && (dvSectionType != DVSectionType.CHANNELS || Statix.channelIsPresent[i]))
                {
                    ctr++;
                }
            }
            return ctr;
        }

        /// <summary>
        /// Returns the first tile that passes the visibility test, in channel order, or null when
        /// none does; with exactly one visible tile, this is that tile.
        /// </summary>
        public ZedGraphControl GetSingleVisibleTile()
        {
            for (int i = 0; i < numChannels; i++)
            {
                if (prefTiledChannels[i] && (dvSectionType != DVSectionType.CHANNELS || Statix.channelIsPresent[i]))
                {
                    return arrZGCs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a chart for every channel whatever its preference, lays out the visible ones,
        /// then applies pan or zoom mode to all. The empty catch swallows any exception, and a
        /// failure part-way leaves graphsHaveLoaded unset.
        /// </summary>
        public void InitGraphs(DVSettClass settings, string[] channelNames, string[] channelUnits, bool isPan)
        {
            try
            {
                for (int i = 0; i < numChannels; i++)
                {
                    // Channel numbers are 1-based while array slots are 0-based.
                    int chanNum = i + 1;

                    ZedGraphControl zgc = null;
                    string chanName = "";
                    string chanUnit = "";
                    GetChannelNamesAndUnits(chanNum, settings, channelNames, channelUnits, ref chanName, ref chanUnit);

                    CreateSubGraph(settings, chanName, chanUnit, chanNum, dvSectionType, ref zgc);

                    arrZGCs[i] = zgc;
                }

                ShowVisibleTiles();

                for (int i = 0; i < arrZGCs.Length; i++)
                {
                    TogglePanOrSelectZoom(isPan, arrZGCs[i]);
                }

                graphsHaveLoaded = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks a near-square grid with rows = ceil(sqrt(n)) and cols = ceil(n / rows). For n = 5,
        /// the root is about 2.24, giving 3 rows, and 5 / 3 is about 1.67, giving 2 columns. The
        /// percentages use integer division, so with 3 rows each row gets 33 and the rows total 99.
        /// The caller must pass at least 1, otherwise 100 / subRows divides by zero;
        /// ShowVisibleTiles checks for this.
        /// </summary>
        public void GetColAndRowPercFromSubCount(int subCount, ref float colPerc, ref float rowPerc)
        {
            double subCountDouble = subCount;
            double mySQRT = Math.Sqrt(subCount);
            subRows = (int)Math.Ceiling(mySQRT);
            tableLayoutPanelSubs.RowCount = subRows;

            // The RowCount just assigned equals subRows.
            double dividend = subCountDouble / tableLayoutPanelSubs.RowCount;
            subCols = (int)Math.Ceiling(dividend);
            tableLayoutPanelSubs.ColumnCount = subCols;
            colPerc = 100 / subCols;
            rowPerc = 100 / subRows;
        }

        /// <summary>
        /// Builds one channel's tile and hands it back through the ref parameter. Channel 3 gets
        /// the name prefix + section + "_3" and Tag 3, and the click handlers read that Tag back
        /// with Convert.ToInt32.
        /// </summary>
        public void CreateSubGraph(DVSettClass settings, string channelName, string channelUnit, int chanNum, DVSectionType dvSectionType, ref ZedGraphControl zgc)
        {
            zgc = new ZedGraphControl();
            zgc.Name = tiledGraphNamePrefix + dvSectionType.ToString() + "_" + chanNum.ToString();
            zgc.Tag = chanNum;
            zgc.ContextMenuBuilder += MyContextMenuBuilder;
            zgc.ZoomEvent += zgc_ZoomEvent;
            zgc.ScrollProgressEvent += zgc_ScrollProgressEvent;
            zgc.ScrollDoneEvent += zgc_ScrollDoneEvent;
            zgc.MouseMoveEvent += zgc_MouseMoveEvent;
            zgc.MouseLeave += zgc_MouseLeave;
            zgc.MouseDoubleClick += GenericSubZGC_DoubleClick;
            zgc.Click += GenericSubZGC_Click;
            zgc.Dock = DockStyle.Fill;

            GraphPane myPane = zgc.GraphPane;
            // Every tile starts with the shared plain fills; only a selected tile later gets its
            // own gradient.
            myPane.Chart.Fill = fillSubChart;
            myPane.Fill = fillNotSelectedSub;

            // X values are treated as dates, and their labels pass through XScaleFormatEvent.
            myPane.XAxis.Type = AxisType.Date;
            myPane.XAxis.ScaleFormatEvent += XScaleFormatEvent;
            myPane.XAxis.Scale.FontSpec.Size = 10;

            float minorTickSize = 2;
            float majorTickSize = 6;

            myPane.XAxis.MinorTic.Size = myPane.YAxis.MinorTic.Size = minorTickSize;
            myPane.XAxis.MajorTic.Size = myPane.YAxis.MajorTic.Size = majorTickSize;

            myPane.XAxis.MajorGrid.IsVisible = myPane.YAxis.MajorGrid.IsVisible = true;
            bool visible = true;
            myPane.XAxis.Scale.IsVisible = myPane.YAxis.Scale.IsVisible = visible;

            // Scroll bars are hidden, but the scroll range still follows the data, and a grace of
            // 0.02 adds 2% of the range as margin.
            zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = false;
            zgc.IsAutoScrollRange = true;
            zgc.ScrollGrace = 0.02;

            myPane.Title.Text = channelName;
            myPane.YAxis.Title.Text = channelUnit;
            // ch_SubGraph_Labels needs an entry for every channel, indexed by chanNum - 1.
            myPane.XAxis.Title.Text = settings.ch_SubGraph_Labels[chanNum - 1].x_axis; //fetch from settings - ch_SubGraph_Labels[chanNum - 1].x_axis;

            // Turning off MagAuto stops the axis from dividing labels by a power of ten. The
            // format adds thousands separators and up to six decimals, for example 12345.5 shows
            // as "12,345.5".
            myPane.YAxis.Scale.MagAuto = false;
            myPane.YAxis.Scale.Format = "#,0.######";

            myPane.Border.IsVisible = false;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. When nothing is visible it returns with an empty table
        /// while the pending-refresh flag stays set. One row style and one column style are added
        /// per visible tile, and tiles are added in channel order so the table fills its cells in
        /// sequence.
        /// </summary>
        public void ShowVisibleTiles()
        {
            subsReloadedAndWaitingForRefresh = true;

            tableLayoutPanelSubs.Controls.Clear();

            int prefTilesCount = GetPrefTilesCount();

            if (prefTilesCount < 1)
                return;

            float colPerc = 0;
            float rowPerc = 0;
            GetColAndRowPercFromSubCount(prefTilesCount, ref colPerc, ref rowPerc);

            tableLayoutPanelSubs.RowStyles.Clear();
            tableLayoutPanelSubs.ColumnStyles.Clear();

            for (int i = 0; i < numChannels; i++)
            {
                if (prefTiledChannels[i] && (dvSectionType != DVSectionType.CHANNELS || Statix.channelIsPresent[i]))
                {
                    ColumnStyle colStyle = new ColumnStyle(SizeType.Percent, colPerc);
                    RowStyle rowStyle = new RowStyle(SizeType.Percent, rowPerc);

                    tableLayoutPanelSubs.ColumnStyles.Add(colStyle);
                    tableLayoutPanelSubs.RowStyles.Add(rowStyle);

                    tableLayoutPanelSubs.Controls.Add(arrZGCs[i]);
                }
            }
        }

        /// <summary>
        /// Returns the slot whose Tag equals chNum, or -1 if none does. Because CreateSubGraph tags
        /// slot i with i + 1, the result is normally chNum - 1.
        /// </summary>
        public int GetSubZGClistIndexFromChNum(int chNum)
        {
            for (int i = 0; i < arrZGCs.Length; i++)
            {
                if (chNum == Convert.ToInt32(arrZGCs[i].Tag)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Draws every tile from arrPPL, indexed by Tag - 1, so arrPPL needs an entry for each
        /// channel. Graph objects are cleared first so no-data labels do not pile up. An empty list
        /// gets the label and is blanked once. A non-empty list is unblanked once and gets a curve
        /// in the channel's theme colour with plus symbols.
        /// </summary>
        public void DrawSubGraphsNoBreaks(PointPairList[] arrPPL)
        {
            CurveItem[] arrCurves = new CurveItem[16];

            for (int i = 0; i < arrZGCs.Length; i++)
            {
                int chanNum = Convert.ToInt32(arrZGCs[i].Tag) - 1;

                if (arrZGCs[i].GraphPane.GraphObjList.Count > 0)
                {
                    arrZGCs[i].GraphPane.GraphObjList.Clear();
                }

                if (arrPPL[chanNum].Count == 0)
                {
                    AddNoDataLabel(arrZGCs[i].GraphPane);

                    if (!subs_graphBlankedDueToNoData[chanNum])
                    {
                        subs_graphBlankedDueToNoData[chanNum] = true;
                        BlankGraph(arrZGCs[i], true);
                    }
                }
                else
                {
                    if (subs_graphBlankedDueToNoData[chanNum])
                    {
                        subs_graphBlankedDueToNoData[chanNum] = false;
                        UnblankGraph(arrZGCs[i], true);
                    }

                    arrCurves[i] = arrZGCs[i].GraphPane.AddCurve(null, arrPPL[chanNum], themedChannelColors[chanNum], SymbolType.Plus);
                }
            }
        }

        /// <summary>
        /// Needs at least two visible tiles. It makes the clicked channel the only preferred one,
        /// clears the selection highlight and raises zgcDoubleClick; it does not call
        /// ShowVisibleTiles itself.
        /// </summary>
        private void GenericSubZGC_DoubleClick(object sender, MouseEventArgs e)
        {
            // keep only this channel's tile visible

            if (GetPrefTilesCount() < 2)
            {
                return;
            }

            ZedGraphControl zgc = (ZedGraphControl)sender;

            int chNum = Convert.ToInt32(zgc.Tag);

            for (int i = 0; i < prefTiledChannels.Length; i++)
            {
                // For example, a tile with Tag 3 leaves only index 2 true.
                prefTiledChannels[i] = i == chNum - 1 ? true : false;
            }

            zgc.GraphPane.Fill = fillNotSelectedSub;
            zgcLastSelected = null;
            zgc.InvalidateAndRefreshControl();

            if (zgcDoubleClick != null)
            {
                zgcDoubleClick(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Single-tile form of DrawSubGraphsNoBreaks. The 0-based chanIndex selects both the blank
        /// flag and the theme colour.
        /// </summary>
        public void DrawSingleGraphTile(ZedGraphControl zgc, int chanIndex, PointPairList ppl)
        {
            if (zgc.GraphPane.GraphObjList.Count > 0)
            {
                zgc.GraphPane.GraphObjList.Clear();
            }

            if (ppl.Count == 0)
            {
                AddNoDataLabel(zgc.GraphPane);

                if (!subs_graphBlankedDueToNoData[chanIndex])
                {
                    subs_graphBlankedDueToNoData[chanIndex] = true;
                    BlankGraph(zgc, true);
                }
            }
            else
            {
                if (subs_graphBlankedDueToNoData[chanIndex])
                {
                    subs_graphBlankedDueToNoData[chanIndex] = false;
                    UnblankGraph(zgc, true);
                }

                zgc.GraphPane.AddCurve(null, ppl, themedChannelColors[chanIndex], SymbolType.Plus);
            }
        }

        /// <summary>
        /// Highlighting applies only when two or more tiles are visible. Clicking the tile that is
        /// already selected does nothing.
        /// </summary>
        public void GenericSubZGC_Click(object sender, EventArgs e)
        {
            if (GetPrefTilesCount() < 2)
            {
                return;
            }

            if ((ZedGraphControl)sender != zgcLastSelected)
            {
                // dim last background zgc colour
                if (zgcLastSelected != null)
                {
                    zgcLastSelected.GraphPane.Fill = fillNotSelectedSub;
                    zgcLastSelected.InvalidateAndRefreshControl();
                }
                ZedGraphControl localZGC = (ZedGraphControl)sender;
                int chnum0Basd = Convert.ToInt32(localZGC.Tag) - 1;
                // The gradient is indexed by Tag - 1; channel 1 runs from (255,229,229) to
                // (255,166,166) at an angle of 90. A new Fill is made for each selection, while
                // unselected tiles go back to the shared one.
                localZGC.GraphPane.Fill = new Fill(new Color[] { selectedTileBGColour_Top[chnum0Basd], selectedTileBGColour_Bottom[chnum0Basd] }, 90);
                zgcLastSelected = localZGC;
                localZGC.InvalidateAndRefreshControl();
            }

        }

        /// <summary>
        /// Disposes the designer container when there is one, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's column and row styles and counts are only a starting state, since
        /// ShowVisibleTiles and GetColAndRowPercFromSubCount replace them on each layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelSubs = new TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanelSubs
            // 
            this.tableLayoutPanelSubs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSubs.AutoScroll = true;
            this.tableLayoutPanelSubs.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSubs.BackColor = Color.Gainsboro;
            this.tableLayoutPanelSubs.ColumnCount = 4;
            this.tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.14005F));
            this.tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.85995F));
            this.tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 203F));
            this.tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 602F));
            this.tableLayoutPanelSubs.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanelSubs.Location = new Point(0, 0);
            this.tableLayoutPanelSubs.Name = "tableLayoutPanelSubs";
            this.tableLayoutPanelSubs.RowCount = 4;
            this.tableLayoutPanelSubs.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSubs.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSubs.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSubs.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSubs.Size = new Size(823, 332);
            this.tableLayoutPanelSubs.TabIndex = 19;
            // 
            // TiledGraphsUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelSubs);
            this.Name = "TiledGraphsUC";
            this.Size = new Size(826, 369);
            this.Load += new EventHandler(this.TiledGraphsUC_Load);
            this.ResumeLayout(false);
        }
    }
}
