using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings.Graph_Axes
{
    /// <summary>
    /// Label editor of the viewer settings: a tab per graph section (channels, DI and
    /// totalisers, aux), a tile per graph of the section, and the title and axis texts of the
    /// section's main graph, its distribution graph and the selected tile's graph. The host
    /// (SettingsMainContainer) loads and saves the labels on tab and tile clicks.
    /// </summary>
    public class GraphAxes : UserControl
    {
        public enum Tab { CH, DIAndTot, AUX }

        public event EventHandler tabCh1to16_Clicked;
        public event EventHandler tabDIAndTot_Clicked;
        public event EventHandler tabAux_Clicked;
        /// <summary>
        /// The sender is the tile Panel; its Tag is the 0-based tile index as text.
        /// </summary>
        public event EventHandler ChClicked;

        public Tab selectedTab = Tab.CH;
        public int selectedTileInd = 0;
        public Panel pnlContent = new Panel();

        private Label[] tabs = new Label[3];
        private Panel pnlTiles = new Panel();
        private GroupBox grpSub;
        // main, distribution, selected tile; each title, x axis, y axis
        private TextBox[,] txtLabels = new TextBox[3, 3];
        private static readonly Color clrSelected = Color.LightSteelBlue;
        private static readonly Color clrUnselected = Color.White;

        public GraphAxes()
        {
            Size = new Size(534, 426);
            BackColor = Color.WhiteSmoke;

            string[] tabNames = { "Channels 1-16", "DI and Totalisers", "Aux" };
            for (int i = 0; i < 3; i++)
            {
                tabs[i] = new Label();
                tabs[i].Text = tabNames[i];
                tabs[i].TextAlign = ContentAlignment.MiddleCenter;
                tabs[i].SetBounds(10 + i * 130, 15, 125, 30);
                tabs[i].Cursor = Cursors.Hand;
                tabs[i].Tag = (Tab)i;
                tabs[i].Parent = this;
                tabs[i].Click += tab_Click;
            }

            pnlContent.SetBounds(0, 60, 534, 346);
            pnlContent.Parent = this;
            pnlTiles.SetBounds(0, 5, 534, 28);
            pnlTiles.Parent = pnlContent;

            string[] groups = { "Main graph", "Distribution graph", "Tile" };
            string[] fields = { "Title", "X axis", "Y axis" };
            for (int g = 0; g < 3; g++)
            {
                GroupBox grp = new GroupBox();
                grp.Text = groups[g];
                grp.SetBounds(10, 40 + g * 100, 510, 95);
                grp.Parent = pnlContent;
                for (int f = 0; f < 3; f++)
                {
                    Label lbl = new Label();
                    lbl.Text = fields[f];
                    lbl.SetBounds(10, 22 + f * 24, 60, 20);
                    lbl.Parent = grp;
                    txtLabels[g, f] = new TextBox();
                    txtLabels[g, f].SetBounds(75, 19 + f * 24, 420, 20);
                    txtLabels[g, f].Parent = grp;
                }
                grpSub = grp;
            }
        }

        private void tab_Click(object sender, EventArgs e)
        {
            EventHandler handler = new EventHandler[] { tabCh1to16_Clicked, tabDIAndTot_Clicked, tabAux_Clicked }[(int)((Label)sender).Tag];
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the tab's tiles: 16 channels, 4 DI then 10 totalisers, or 16 aux. For an online
        /// source the tiles of channels the device does not have are disabled.
        /// </summary>
        public void LoadTab(Tab tab, bool isOnline)
        {
            selectedTab = tab;
            for (int i = 0; i < 3; i++)
                tabs[i].BackColor = (i == (int)tab) ? clrSelected : clrUnselected;

            pnlTiles.Controls.Clear();
            int count = tab == Tab.DIAndTot ? 14 : 16;
            for (int i = 0; i < count; i++)
            {
                Panel tile = new Panel();
                tile.Tag = i.ToString();
                tile.SetBounds(10 + i * 32, 0, 30, 26);
                tile.BackColor = clrUnselected;
                tile.Enabled = !(isOnline && tab == Tab.CH) || Statix.channelIsPresent[i];
                tile.Parent = pnlTiles;
                Label lbl = new Label();
                lbl.Text = tab == Tab.DIAndTot ? (i < 4 ? "D" + (i + 1) : "T" + (i - 3)) : (i + 1).ToString();
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Dock = DockStyle.Fill;
                lbl.Cursor = Cursors.Hand;
                lbl.Parent = tile;
                lbl.Click += tile_Click;
            }
        }

        private void tile_Click(object sender, EventArgs e)
        {
            if (ChClicked != null)
                ChClicked(((Control)sender).Parent, EventArgs.Empty);
        }

        public void SelectTileChannel(Tab tab, int tileInd)
        {
            selectedTab = tab;
            selectedTileInd = tileInd;
            foreach (Control tile in pnlTiles.Controls)
                tile.BackColor = tile.Tag.ToString() == tileInd.ToString() ? clrSelected : clrUnselected;
            grpSub.Text = tab == Tab.CH ? "Channel " + (tileInd + 1) :
                          tab == Tab.AUX ? "Aux " + (tileInd + 1) :
                          tileInd < 4 ? "Digital input " + (tileInd + 1) : "Totaliser " + (tileInd - 3);
        }

        /// <summary>
        /// The labels of the tab shown (the source kind does not change them).
        /// </summary>
        public void LoadGraphLabels(bool isOnline, GraphLabels main, GraphLabels dist, GraphLabels sub)
        {
            GraphLabels[] labels = { main, dist, sub };
            for (int g = 0; g < 3; g++)
            {
                txtLabels[g, 0].Text = labels[g].title;
                txtLabels[g, 1].Text = labels[g].x_axis;
                txtLabels[g, 2].Text = labels[g].y_axis;
            }
        }

        public void SaveGraphLabels(bool isOnline, ref GraphLabels main, ref GraphLabels dist, ref GraphLabels sub)
        {
            main = new GraphLabels(txtLabels[0, 0].Text, txtLabels[0, 1].Text, txtLabels[0, 2].Text);
            dist = new GraphLabels(txtLabels[1, 0].Text, txtLabels[1, 1].Text, txtLabels[1, 2].Text);
            sub = new GraphLabels(txtLabels[2, 0].Text, txtLabels[2, 1].Text, txtLabels[2, 2].Text);
        }
    }
}
