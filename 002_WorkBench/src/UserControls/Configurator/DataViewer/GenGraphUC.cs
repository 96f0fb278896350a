using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Define;
using ZedGraph;

namespace WorkBench.UserControls.Configurator.DataViewer
{
	public partial class GenGraphUC : UserControl
	{
		public event System.EventHandler HideAllClick;
		public event System.EventHandler ChClick;
		public event System.EventHandler ShowAllClick;

		public event System.EventHandler SetPrefTS_Clicked;

		public event System.EventHandler ScaleX_Clicked;
		public event System.EventHandler ScaleY_Clicked;
		public event System.EventHandler ScaleBoth_Clicked;

		public event System.EventHandler ZGC_MouseLeave;
		public event System.EventHandler ZGC_GenZoomPanEvent;
		public event System.EventHandler ZGC_ScrollDoneEvent;
		public event System.EventHandler ZGC_ScrollProgressEvent;
		public event System.Windows.Forms.MouseEventHandler ZGC_MouseMoveEvent;

		//Main elements
		public ZedGraph.ZedGraphControl zgcLastHovered = null; //Used to keep track of the cursor position and set cursor values (presets)
		/// <summary>
		/// Sixteen fixed colours, so valid indexes run from 0 to 15.
		/// </summary>
		protected Color[] themedChannelColors = { Color.FromArgb(255, 0, 0), Color.FromArgb(255, 150, 0), Color.FromArgb(234, 176, 0), Color.FromArgb(174, 239, 0), Color.FromArgb(0, 199, 89), Color.FromArgb(20, 104, 0),
						Color.FromArgb(0, 154, 156), Color.FromArgb(0, 210, 255), Color.FromArgb(0, 84, 239), Color.FromArgb(30, 0, 181), Color.FromArgb(99, 0, 222), Color.FromArgb(186, 0, 214), Color.FromArgb(241, 0, 150),
						Color.FromArgb(142, 84, 0), Color.FromArgb(113, 113, 113), Color.FromArgb(41, 41, 41)};
		public DVSectionType dvSectionType = DVSectionType.NULL; //Used to know whos legend to update when ShowAll/HideAll are toggled
		public bool graphsHaveLoaded = false; //2 Sets of graphs must load, the event fires for both so this keeps the code from firing twice
		public Panel pnlGraphContainer = new Panel(); //ZGC's core containers
		public Panel pnlLegendContainer = new Panel();
		public Panel pnlLegendShadowTile = new Panel();


		public GenGraphUC()
		{
			InitializeComponent();
			//Because an above element is parented to this, panels should remain below it.
			pnlGraphContainer.Parent = this;
			pnlLegendContainer.Parent = this;
		}

		/// <summary>
		/// Lays a 5 pixel strip along the bottom edge of the graph container and anchors it there,
		/// so it stays at the bottom on resize. BringToFront keeps it drawn over the graph. The
		/// image is read from disk on every call.
		/// </summary>
		protected void PositionLegendShadowTile()
		{
			pnlLegendShadowTile.Parent = pnlGraphContainer;
			pnlLegendShadowTile.Size = new Size(pnlGraphContainer.Width, 5);
			pnlLegendShadowTile.Location = new Point(0, pnlGraphContainer.Height - pnlLegendShadowTile.Height);
			pnlLegendShadowTile.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

			pnlLegendShadowTile.BackgroundImage = Image.FromFile(Statix.filePath_Dataviewer + "tile_DV_LegendTop.png");
			pnlLegendShadowTile.BackgroundImageLayout = ImageLayout.Tile;
			pnlLegendShadowTile.BringToFront();
		}

		/// <summary>
		/// Stacks the graph area above the legend. For example, a 600 by 400 control with a 44
		/// pixel legend puts the legend at y 356 and gives the graph 600 by 356.
		/// </summary>
		public void FormatGraphAndLegendContainers(UserControl legendUC)
		{
			//If this method has run once, then legendUC won't be loaded in pnlLegendContainer
			//If this does't run this statement:
			//graph and legend will repeatedly smash into each other every 100MS and cause global crashes
			if (pnlLegendContainer.HasChildren)
			{
				pnlLegendContainer.Controls.Clear();
			}
			pnlGraphContainer.Anchor = pnlLegendContainer.Anchor = AnchorStyles.None; //pnlGraph is adjusted instantly after this, and legend is adjusted indirectly AND instantly, so this removes possibilities for lag (& potential crash)

			//Move legend user control then the panel it goes into
			legendUC.Parent = pnlLegendContainer;
			legendUC.Location = new Point(0, 0);
			// Size and position come from the current Width and Height, so a call made before this
			// control is sized lays out against the old size.
			pnlLegendContainer.Location = new Point(0, Height - legendUC.Height);
			pnlLegendContainer.Size = legendUC.Size = new Size(Width, legendUC.Height);
			legendUC.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);

			//Move this panel
			pnlGraphContainer.Location = new Point(0, 0);
			pnlGraphContainer.Size = new Size(Width, Height - legendUC.Height);
			// Anchors are restored only after every bound is set, so the moves above are not
			// shifted again by anchoring.
			pnlGraphContainer.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pnlLegendContainer.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

			//Refresh
			Define.Utilities.Helper.InvalidateAndRefreshControl(this);
		}

		/// <summary>
		/// Sets channel names & units to custom labels, generic labels (eg "Channel 1", "Value"), or actual channels names & units from ZalmeNo, based on Settings Manager
		/// </summary>
		public void GetChannelNamesAndUnits(int chanNum, DVSettClass settings, string[] channelNames, string[] channelUnits, ref string resultChannelName, ref string resultChannelUnit) //Option parameters depend on page, so let them be passed as inputs to avoid huge & confusing method
		{
			// chanNum is one-based, so chanNum 1 reads index 0 of every array. Section types other
			// than CHANNELS, DI_TOT and AUX keep these initial labels.
			string labelTitle = "";
			string labelUnit = "";

			if (dvSectionType == DVSectionType.CHANNELS)
			{
				labelTitle = settings.ch_SubGraph_Labels[chanNum - 1].title;
				labelUnit = settings.ch_SubGraph_Labels[chanNum - 1].y_axis;
			}
			else if (dvSectionType == DVSectionType.DI_TOT)
			{
				// Channels 1 to 4 read the DI labels. From 5 on, the TOT labels restart at index
				// 0, so chanNum 6 reads tot_SubGraph_Labels[1].
				if ((chanNum) < 5)
				{
					labelTitle = settings.di_SubGraph_Labels[chanNum - 1].title;
					labelUnit = settings.di_SubGraph_Labels[chanNum - 1].y_axis;

				}
				else
				{
					labelTitle = settings.tot_SubGraph_Labels[chanNum - 1 - 4].title;
					labelUnit = settings.tot_SubGraph_Labels[chanNum - 1 - 4].y_axis;
				}
			}
			else if (dvSectionType == DVSectionType.AUX)
			{
				labelTitle = settings.aux_SubGraph_Labels[chanNum - 1].title;
				labelUnit = settings.aux_SubGraph_Labels[chanNum - 1].y_axis;
			}

			//Default generic ZalmeNo channel/units if user doesn't provide custom labels
			string defaultChannelName = channelNames[chanNum - 1] == null ? "Channel " + chanNum.ToString() : channelNames[chanNum - 1];
			string defaultChannelUnit = channelUnits[chanNum - 1] == null ? "Value" : channelUnits[chanNum - 1];

			//Set param
			resultChannelName = labelTitle == "$CH_NAME" ? defaultChannelName : labelTitle; //$CH_NAME is a special flag for this program, indicating use user-customized title. It can be accessed in the DataViewer's Display Settings Manager
			// $CH_UNIT works the same way for the unit. Any other label text is used exactly as
			// given.
			resultChannelUnit = labelUnit == "$CH_UNIT" ? defaultChannelUnit : labelUnit;
		}

		/// <summary>
		/// Treats val as an XDate. Day and Month steps show day-month-year, Year steps use the
		/// year-month pattern, and any smaller step shows the long time pattern.
		/// </summary>
		public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
		{
			ZedGraph.XDate curDate = (ZedGraph.XDate)val;
			if (axis.Scale.MajorUnit == ZedGraph.DateUnit.Day || axis.Scale.MajorUnit == ZedGraph.DateUnit.Month)
				return curDate.ToString("dd-MM-yy");
			else if (axis.Scale.MajorUnit == ZedGraph.DateUnit.Year)
				return curDate.ToString("y");
			return curDate.ToString("T");
		}

		/// <summary>
		/// After modifying a single property, refreshes graph
		/// </summary>
		public void RefreshGraph(ref ZedGraph.ZedGraphControl zgc)
		{
			// AxisChange recomputes the scale ranges before the redraw. Without it, the new
			// setting is drawn against the old ranges.
			zgc.AxisChange();
			Define.Utilities.Helper.InvalidateAndRefreshControl(zgc);
		}


		public void ShowAllClicked(object sender, EventArgs e)
		{
			// With no subscriber the click is dropped. The original sender is passed on unchanged.
			if (ShowAllClick != null)
				ShowAllClick(sender, e);
		}

		public void HideAllClicked(object sender, EventArgs e)
		{
			if (HideAllClick != null)
				HideAllClick(sender, e);
		}

		public void ChClicked(object sender, EventArgs e)
		{
			if (ChClick != null)
				ChClick(sender, e);
		}

		protected void AddNoDataLabel(GraphPane gp)
		{
			// Placed near the pane centre in pane-fraction coordinates. Each call adds another
			// object to GraphObjList, and nothing here removes earlier ones.
			TextObj NoInfo = new TextObj("No data", .515, .48, CoordType.PaneFraction)
			{
				Location =
					{
						AlignH = ZedGraph.AlignH.Center,
						AlignV = ZedGraph.AlignV.Center
					},
				FontSpec =
					{
						Size = 50,
						Border =
						{
							IsVisible = false
						},
						FontColor = Color.Black,
						Fill = new Fill(Color.Transparent),
						StringAlignment = StringAlignment.Center
					}
			};
			gp.GraphObjList.Add(NoInfo);
		}

		/// <summary>
		/// Hides axes, grids and scale labels and turns off the auto scroll range. Main graphs also
		/// lose titles and scroll bars, and their X scale returns to fully automatic.
		/// </summary>
		protected void BlankGraph(ZedGraph.ZedGraphControl zgc, bool isSub)
		{
			//Reduce size of sub-graph axis marks, which are large & overcrowed
			var gp = zgc.GraphPane;
			gp.XAxis.MinorTic.Size = gp.YAxis.MinorTic.Size = 2;
			gp.XAxis.MajorTic.Size = gp.YAxis.MajorTic.Size = 6;
			gp.XAxis.IsVisible = gp.YAxis.IsVisible = false;
			gp.XAxis.MajorGrid.IsVisible = gp.YAxis.MajorGrid.IsVisible = false;
			gp.XAxis.Scale.IsVisible = gp.YAxis.Scale.IsVisible = false;
			zgc.IsAutoScrollRange = false;

			if (!isSub) //Don't want to delete labels on subs, because then there is no indication of units or names
			{
				gp.Title.IsVisible = gp.XAxis.Title.IsVisible = gp.YAxis.Title.IsVisible = false;
				zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = false;
				zgc.GraphPane.XAxis.Scale.MaxAuto = zgc.GraphPane.XAxis.Scale.MinAuto = true;
				zgc.GraphPane.XAxis.Scale.MajorStepAuto = zgc.GraphPane.XAxis.Scale.MinorStepAuto = true;
				zgc.GraphPane.XAxis.CrossAuto = zgc.GraphPane.XAxis.Scale.MagAuto = zgc.GraphPane.XAxis.Scale.FormatAuto = true;
			}
		}

		/// <summary>
		/// Reverses BlankGraph, except that main graphs keep their scroll bars hidden and the X
		/// scale auto settings are left as they are.
		/// </summary>
		protected void UnblankGraph(ZedGraph.ZedGraphControl zgc, bool isSub)
		{
			var gp = zgc.GraphPane;
			gp.XAxis.MinorTic.Size = gp.YAxis.MinorTic.Size = 2;
			gp.XAxis.MajorTic.Size = gp.YAxis.MajorTic.Size = 6;
			gp.XAxis.IsVisible = gp.YAxis.IsVisible = true;
			gp.XAxis.MajorGrid.IsVisible = gp.YAxis.MajorGrid.IsVisible = true;
			gp.XAxis.Scale.IsVisible = gp.YAxis.Scale.IsVisible = true;
			zgc.IsAutoScrollRange = true;

			if (!isSub) //Don't want to delete labels on subs, because then there is no indication of units or names
			{
				gp.Title.IsVisible = gp.XAxis.Title.IsVisible = gp.YAxis.Title.IsVisible = true;
				zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = false;
			}
		}

		/// <summary>
		/// Both modes use the left button. The mode with no modifier key owns a plain drag, and the
		/// other one needs Ctrl held.
		/// </summary>
		public void TogglePanOrSelectZoom(bool isPan, ZedGraph.ZedGraphControl zgc)
		{
			//There are four methods to toggling between pan and select zoom
			//These are the only methods that produce desirable results.
			if (isPan)
			{
				zgc.PanButtons = MouseButtons.Left;
				zgc.PanModifierKeys = Keys.None;
				zgc.ZoomButtons = MouseButtons.Left;
				zgc.ZoomModifierKeys = Keys.Control;
			}
			else
			{
				zgc.PanButtons = MouseButtons.Left;
				zgc.PanModifierKeys = Keys.Control;
				zgc.ZoomButtons = MouseButtons.Left;
				zgc.ZoomModifierKeys = Keys.None;
			}
		}

		public void MyContextMenuBuilder(ZedGraph.ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState)
		{
			//Remove unwanted options from mouse right click context menu
			string[] tag_otm = { "show_val", "set_default", "unzoom", "undo_all" };
			for (int i = 0; i < tag_otm.Length; i++)
				foreach (ToolStripMenuItem item in menuStrip.Items)
					if ((string)item.Tag == tag_otm[i])
					{
						// The break is required because removing from Items inside the foreach
						// would break its enumeration. Only the first item with each tag is
						// removed.
						menuStrip.Items.Remove(item);
						break;
					}
		}

		/// <summary>
		/// Flips Statix.showCoord and stores the new state as 1 or 0.
		/// </summary>
		protected void showCursorValues_Click(object sender, EventArgs e)
		{
			if (Statix.showCoord)
			{
				Statix.showCoord = false;
				DBMethods.WriteShowCursorToDB(0);
			}
			else
			{
				Statix.showCoord = true;
				DBMethods.WriteShowCursorToDB(1);
			}
		}

		//When these options are added back, add back button click events
		protected void Main_ScaleAllXOnce_Click(object sender, EventArgs e)
		{

		}
		protected void Main_ScaleAllYOnce_Click(object sender, EventArgs e)
		{

		}
		protected void Main_ScaleAllOnce_Click(object sender, EventArgs e)
		{

		}

		protected void zgc_MouseLeave(object sender, EventArgs e) //Changes cursor startup style
		{
			if (ZGC_MouseLeave != null) //A subscriber has been attached
			{
				ZGC_MouseLeave(sender, EventArgs.Empty); //Call Graph (SboGraphUC) or (DchGraphUC) for handling
			}
		}

		/// <summary>
		/// Only the sender is forwarded; the scroll bar and zoom states are dropped.
		/// </summary>
		protected void zgc_ScrollDoneEvent(ZedGraph.ZedGraphControl sender, ScrollBar scrollBar, ZedGraph.ZoomState oldState, ZedGraph.ZoomState newState)
		{
			if (ZGC_ScrollDoneEvent != null) //A subscriber has been attached
			{
				ZGC_ScrollDoneEvent(sender, EventArgs.Empty); //Call Graph (SboGraphUC) or (DchGraphUC) for handling
			}
		}

		protected bool zgc_MouseMoveEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
		{
			// Set before forwarding, so subscribers already see this control as zgcLastHovered.
			zgcLastHovered = sender;

			if (ZGC_MouseMoveEvent != null) //A subscriber has been attached
			{
				ZGC_MouseMoveEvent(sender, e); //Call Graph (SboGraphUC) or (DchGraphUC) for handling
			}

			// Returning false lets ZedGraph carry on with its own mouse-move handling.
			return false;
		}

		/// <summary>
		/// Only the sender is forwarded; both zoom states are dropped.
		/// </summary>
		protected void zgc_ZoomEvent(ZedGraph.ZedGraphControl sender, ZedGraph.ZoomState oldState, ZedGraph.ZoomState newState)
		{
			if (ZGC_GenZoomPanEvent != null) //A subscriber has been attached
			{
				ZGC_GenZoomPanEvent(sender, EventArgs.Empty); //Call Graph (SboGraphUC) or (DchGraphUC) for handling
			}
		}

		protected void zgc_ScrollProgressEvent(ZedGraph.ZedGraphControl sender, ScrollBar scrollBar, ZedGraph.ZoomState oldState, ZedGraph.ZoomState newState)
		{
			if (ZGC_ScrollProgressEvent != null)
			{
				ZGC_ScrollProgressEvent(sender, EventArgs.Empty);
			}
		}
	}
}
