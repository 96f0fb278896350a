/*
 * Runs the data viewer settings page for one data source: a general-settings control and a
 * graph-axes label editor share one content panel, and two tab panels switch which of them is
 * visible. The settings are loaded into a DVSettClass at construction and handed to both controls.
 * Each time the user moves to another axes tab or channel tile, the labels on screen are first
 * written back into the settings object and only then is the next set loaded, so edits survive
 * navigation. Done writes back once more, copies the general settings in, saves through DBMethods
 * and closes the hosting form with OK.
 */
using Define.UICommon;
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.UserControls.Configurator.DataViewer.Settings.Graph_Axes;
using WorkBench.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    public partial class SettingsMainContainer : UserControl
    {
        /// <summary>
        /// Both child controls live as long as this container; the constructor parents them to
        /// pnlContent at the same origin, so only visibility decides which one shows.
        /// </summary>
        private DVSettUC genSett = new DVSettUC();
        private GraphAxes graphAxesMain = new GraphAxes();
        /// <summary>
        /// Base image names; TabClick appends "_Selected" for the active tab and then ".png".
        /// </summary>
        private string imgGenSettings = "subTab_DV_Settings_Gen";
        private string imgGraphAxes = "subTab_DV_Settings_Axes";

        /// <summary>
        /// Shared settings object; SaveGraphAxes and SaveToSettingsClass update its fields by ref.
        /// </summary>
        public DVSettClass settings;

        public SettingsMainContainer(int dataSourceID)
        {
            InitializeComponent();

            settings = new DVSettClass(dataSourceID);
            genSett.LoadClassIntoUC(settings);

            genSett.Parent = graphAxesMain.Parent = pnlContent;
            genSett.Location = graphAxesMain.Location = new Point(0, 0);
            // Makes the editor's inner panel end 20 pixels above the bottom of pnlContent; if that
            // panel starts at Y 50, its height becomes 426 - 50 - 20 = 356.
            graphAxesMain.pnlContent.Size = new Size(graphAxesMain.pnlContent.Width, pnlContent.Height - graphAxesMain.pnlContent.Location.Y - 20);

            // Opens on the channel tab at tile 0, the same steps the channel tab handler runs.
            graphAxesMain.LoadTab(GraphAxes.Tab.CH, settings.isOnlineSource);
            graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.ch_Main_Labels, settings.ch_Dist_Labels, settings.ch_SubGraph_Labels[0]);
            graphAxesMain.SelectTileChannel(GraphAxes.Tab.CH, 0);

            graphAxesMain.tabCh1to16_Clicked += new EventHandler(graphAxesMain_tabCh1to16_Clicked);
            graphAxesMain.tabDIAndTot_Clicked += new EventHandler(graphAxesMain_tabDIAndTot_Clicked);
            graphAxesMain.tabAux_Clicked += new EventHandler(graphAxesMain_tabAux_Clicked);
            graphAxesMain.ChClicked += new EventHandler(graphAxesMain_ChClicked);

            // The general tab panel is hidden, so only the labels view can be reached by clicking;
            // TabClick still sets its image.
            pnlGen.Visible = false;
            TabClick(SettingsTab.LABELS);
        }

        private void graphAxesMain_ChClicked(object sender, EventArgs e)
        {
            Panel ch = (Panel)sender;
            // The tile's Tag string holds its index into the label arrays of the current tab.
            int chInd = Convert.ToInt32(ch.Tag.ToString());

            // Must run before the load below, while selectedTab and selectedTileInd still point at
            // the previous tile; otherwise the old edits would be stored under the new tile.
            SaveGraphAxes();

            switch(graphAxesMain.selectedTab)
            {
                case GraphAxes.Tab.CH:
                    graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.ch_Main_Labels, settings.ch_Dist_Labels, settings.ch_SubGraph_Labels[chInd]); 
                    break;

                case GraphAxes.Tab.DIAndTot:
                    GraphLabels glDITot;
                    // One tab holds two arrays: indexes 0 to 3 read di_SubGraph_Labels and higher
                    // ones read tot_SubGraph_Labels shifted down by 4, so tile 5 reads tot index
                    // 1.
                    if (chInd < 4)
                        glDITot = settings.di_SubGraph_Labels[chInd];
                    else
                        glDITot = settings.tot_SubGraph_Labels[chInd - 4];
                    graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.di_Tot_Main_Labels, settings.di_Tot_Dist_Labels, glDITot);
                    break;

                case GraphAxes.Tab.AUX:
                    graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.aux_Main_Labels, settings.aux_Dist_Labels, settings.aux_SubGraph_Labels[chInd]);
                    break;
            }

            // Updates selectedTileInd, so the next save goes to this tile.
            graphAxesMain.SelectTileChannel(graphAxesMain.selectedTab, chInd);
        }

        private void graphAxesMain_tabCh1to16_Clicked(object sender, EventArgs e)
        {
            // Each tab handler saves the open tile first, then loads the tab and resets to tile 0.
            SaveGraphAxes();

            graphAxesMain.LoadTab(GraphAxes.Tab.CH, settings.isOnlineSource);
            graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.ch_Main_Labels, settings.ch_Dist_Labels, settings.ch_SubGraph_Labels[0]);
            graphAxesMain.SelectTileChannel(GraphAxes.Tab.CH, 0);
        }

        private void graphAxesMain_tabDIAndTot_Clicked(object sender, EventArgs e)
        {
            SaveGraphAxes();

            graphAxesMain.LoadTab(GraphAxes.Tab.DIAndTot, settings.isOnlineSource);
            graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.di_Tot_Main_Labels, settings.di_Tot_Dist_Labels, settings.di_SubGraph_Labels[0]);
            graphAxesMain.SelectTileChannel(GraphAxes.Tab.DIAndTot, 0);
        }

        private void graphAxesMain_tabAux_Clicked(object sender, EventArgs e)
        {
            SaveGraphAxes();

            graphAxesMain.LoadTab(GraphAxes.Tab.AUX, settings.isOnlineSource);
            graphAxesMain.LoadGraphLabels(settings.isOnlineSource, settings.aux_Main_Labels, settings.aux_Dist_Labels, settings.aux_SubGraph_Labels[0]);
            graphAxesMain.SelectTileChannel(GraphAxes.Tab.AUX, 0);
        }

        /// <summary>
        /// The Main and Dist labels are shared by the whole tab; only the subgraph labels differ
        /// per tile, using the same split at index 4 as the click handler.
        /// </summary>
        private void SaveGraphAxes()
        {
            switch(graphAxesMain.selectedTab)
            {
                case GraphAxes.Tab.CH:
                    graphAxesMain.SaveGraphLabels(settings.isOnlineSource, ref settings.ch_Main_Labels, ref settings.ch_Dist_Labels, ref settings.ch_SubGraph_Labels[graphAxesMain.selectedTileInd]);
                    break;

                case GraphAxes.Tab.DIAndTot:
                    if(graphAxesMain.selectedTileInd < 4)
                        graphAxesMain.SaveGraphLabels(settings.isOnlineSource, ref settings.di_Tot_Main_Labels, ref settings.di_Tot_Dist_Labels, ref settings.di_SubGraph_Labels[graphAxesMain.selectedTileInd]);
                    else
                        graphAxesMain.SaveGraphLabels(settings.isOnlineSource, ref settings.di_Tot_Main_Labels, ref settings.di_Tot_Dist_Labels, ref settings.tot_SubGraph_Labels[graphAxesMain.selectedTileInd - 4]);
                    break;

                case GraphAxes.Tab.AUX:
                    graphAxesMain.SaveGraphLabels(settings.isOnlineSource, ref settings.aux_Main_Labels, ref settings.aux_Dist_Labels, ref settings.aux_SubGraph_Labels[graphAxesMain.selectedTileInd]);
                    break;
            }
        }

        private void pnlGen_Click(object sender, EventArgs e) { TabClick(SettingsTab.GEN); }
        private void pnlGraphLabels_Click(object sender, EventArgs e) { TabClick(SettingsTab.LABELS); }
        private void TabClick(SettingsTab tab)
        {
            // Hides both views so only the chosen one is shown again below.
            genSett.Visible = graphAxesMain.Visible = false;
            string selImgGenSett = imgGenSettings;
            string selImgGraphAxes = imgGraphAxes;

            switch (tab)
            {
                case SettingsTab.GEN:
                    genSett.Visible = true;
                    selImgGenSett += "_Selected";
                    break;

                case SettingsTab.LABELS:
                    graphAxesMain.Visible = true;
                    selImgGraphAxes += "_Selected";
                    break;
            }

            selImgGenSett += ".png";
            selImgGraphAxes += ".png";
            // Images are read from disk on every click, for example the filePath_Dataviewer folder
            // plus "subTab_DV_Settings_Axes_Selected.png".
            pnlGen.BackgroundImage = Image.FromFile(Statix.filePath_Dataviewer + selImgGenSett);
            pnlGraphAxes.BackgroundImage = Image.FromFile(Statix.filePath_Dataviewer + selImgGraphAxes);
        }

        private void pnlDone_Click(object sender, EventArgs e)
        {
            // Stores the open tile's labels, which no tile change has saved yet.
            SaveGraphAxes();

            // get Gen Settings and save
            genSett.SaveToSettingsClass(ref settings);
            DBMethods.SaveDVSett(settings);

            // Requires this control to sit two levels below a FormContainer; any other parent
            // makes the cast throw.
            FormContainer f = (FormContainer)Parent.Parent;
            f.DialogResult = DialogResult.OK;
            f.Close();
        }

        private enum SettingsTab
        {
            GEN,
            LABELS
        }
    }
}
