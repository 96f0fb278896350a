/*
 * Graph toolbar whose image panels re-raise their clicks, or for zoom in and out their mouse
 * presses, as public events with the toolbar as sender. SetupUI_LineGraphs and SetupUI_DistGraph
 * choose which panels show for the graph type and slide the print panel next to the last visible
 * one. ToggleGrab, ToggleSelectionZoom and ToggleAutoScroll swap a panel's image and store "1" or
 * "0" in its Tag, which toolGrabIsActive reads back. The zoom panels clear the public held-down
 * flags on mouse up and mouse leave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Define.Utilities;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class Tools_Graphs : UserControl
    {
        public event EventHandler Grab_Click;
        public event EventHandler SelectZoom_Click;
        public event EventHandler ZoomIn_MouseDown;
        public event EventHandler ZoomOut_MouseDown;
        public event EventHandler ScaleBoth_Click;
        public event EventHandler ScaleX_Click;
        public event EventHandler ScaleY_Click;
        public event EventHandler SetX_Click;
        public event EventHandler SetY_Click;
        public event EventHandler Print_Click;
        public event EventHandler AutoScroll_Click;

        /// <summary>
        /// Cleared on mouse up or when the pointer leaves the zoom panel, so a press released off
        /// the panel also ends the held state; nothing in this class sets them to true.
        /// </summary>
        public bool zoomInHeldDown = false;
        public bool zoomOutHeldDown = false;

        // Define Images
        private string imgGrab = "icon_DV_Hand";
        /// <summary>
        /// Base icon names for the three toggle panels; GenToggle appends "_Selected" when chosen
        /// and then ".png".
        /// </summary>
        private string imgSelectZoom = "icon_DV_SelectMagnify";
        private string imgAutoScroll = "icon_DV_TrackTime";

        public Tools_Graphs()
        {
            InitializeComponent();
            // A single ToolTip covers all eleven panels; ShowAlways keeps tips working while the
            // form is inactive.
            ToolTip ttip = new ToolTip() { ShowAlways = true };
            ttip.SetToolTip(pnlToolSelectZoom, "Selection Zoom");
            ttip.SetToolTip(pnlToolGrab, "Move Graph");
            ttip.SetToolTip(pnlToolZoomIn, "Zoom In");
            ttip.SetToolTip(pnlToolZoomOut, "Zoom Out");
            ttip.SetToolTip(pnlToolScaleBoth, "Scale Both Axes to Include All Data");
            ttip.SetToolTip(pnlToolScaleX, "Scale X Axis to Include All Data");
            ttip.SetToolTip(pnlToolScaleY, "Scale Y Axis to Include All Data");
            ttip.SetToolTip(pnlSetY, "Set Y Axis Range");
            ttip.SetToolTip(pnlSetX, "Set X Axis Range");
            ttip.SetToolTip(pnlToolPrint, "Print");
            ttip.SetToolTip(pnlToolAutoScroll, "Auto-Scroll");
        }

        /// <summary>
        /// Print goes right after pnlSetY: 261 + 41 = 302, its designer position, leaving
        /// auto-scroll at 334 just past print's 32-pixel width.
        /// </summary>
        public void SetupUI_LineGraphs(DVSourceType sourceType)
        {
            pnlSetX.Visible = pnlSetY.Visible = true;

            // Auto-Scroll Panel is only visible with ONLINE data sources
            pnlToolAutoScroll.Visible = sourceType == DVSourceType.ONLINE;

            // Print Panel (Set based on visibile controls)
            pnlToolPrint.Location = new Point(pnlSetY.Location.X + pnlSetY.Width, pnlToolPrint.Location.Y);
        }

        /// <summary>
        /// Hides the axis-range and auto-scroll panels and pulls print left to pnlToolScaleY's
        /// right edge, 191 + 28 = 219, the slot pnlSetX held.
        /// </summary>
        public void SetupUI_DistGraph()
        {
            pnlSetX.Visible = pnlSetY.Visible = pnlToolAutoScroll.Visible = false;

            // Print Panel (Set based on visibile controls)
            pnlToolPrint.Location = new Point(pnlToolScaleY.Location.X + pnlToolScaleY.Width, pnlToolPrint.Location.Y);
        }

        private void pnlToolGrab_Click(object sender, EventArgs e)
        {
            Grab_Click?.Invoke(this, EventArgs.Empty);
        }

        private void pnlToolSelectZoom_Click(object sender, EventArgs e)
        {
            SelectZoom_Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised on MouseDown rather than Click, so subscribers act as soon as the press starts
        /// instead of on release.
        /// </summary>
        private void pnlToolZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomIn_MouseDown?.Invoke(this, EventArgs.Empty);
        }

        private void pnlToolZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            zoomInHeldDown = false;
        }

        private void pnlToolZoomIn_MouseLeave(object sender, EventArgs e)
        {
            zoomInHeldDown = false;
        }

        private void pnlToolZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomOut_MouseDown?.Invoke(this, EventArgs.Empty);
        }

        private void pnlToolZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            zoomOutHeldDown = false;
        }

        private void pnlToolZoomOut_MouseLeave(object sender, EventArgs e)
        {
            zoomOutHeldDown = false;
        }

        private void pnlToolScaleBoth_Click(object sender, EventArgs e)
        {
            ScaleBoth_Click?.Invoke(this, EventArgs.Empty);
        }

        private void pnlToolScaleX_Click(object sender, EventArgs e)
        {
            ScaleX_Click?.Invoke(this, EventArgs.Empty);
        }

        private void pnlToolScaleY_Click(object sender, EventArgs e)
        {
            ScaleY_Click?.Invoke(this, EventArgs.Empty);
        }       
        
        private void pnlToolPrint_Click(object sender, EventArgs e)
        {
            Print_Click?.Invoke(this, EventArgs.Empty);
        }

        private void pnlToolAutoScroll_Click(object sender, EventArgs e)
        {
            AutoScroll_Click?.Invoke(this, EventArgs.Empty);
        }        

        /// <summary>
        /// Example: icon_DV_Hand selected gives icon_DV_Hand_Selected.png under
        /// Statix.filePath_Dataviewer; the Tag set here is what toolGrabIsActive reads.
        /// </summary>
        private void GenToggle(bool isSelected, Panel pnl, string img)
        {
            if (isSelected) { img += "_Selected"; }
            img += ".png";

            pnl.BackgroundImage = Image.FromFile(Statix.filePath_Dataviewer + img);
            pnl.Tag = isSelected ? "1" : "0";
            Helper.InvalidateAndRefreshControl(pnl);
        }
        public void ToggleGrab(bool isSelected)
        {
            GenToggle(isSelected, pnlToolGrab, imgGrab);
        }
        public void ToggleSelectionZoom(bool isSelected)
        {
            GenToggle(isSelected, pnlToolSelectZoom, imgSelectZoom);
        }
        public void ToggleAutoScroll(bool isSelected)
        {
            GenToggle(isSelected, pnlToolAutoScroll, imgAutoScroll);
        }
        /// <summary>
        /// False until ToggleGrab(true) runs, since the designer sets no Tag.
        /// </summary>
        public bool toolGrabIsActive
        {
            get { return pnlToolGrab.Tag?.ToString() == "1"; }
        }

        private void pnlSetX_Click(object sender, EventArgs e)
        {
            SetX_Click?.Invoke(this, EventArgs.Empty);
        }

        private void pnlSetY_Click(object sender, EventArgs e)
        {
            SetY_Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
