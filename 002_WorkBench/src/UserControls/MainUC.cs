using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.UI.UserControls_Gen;

namespace WorkBench.UserControls
{
    /// <summary>
    /// The program's main control, the only child of MainForm: a header (title, maximise, close),
    /// the navigation, one entry per Tab whose page the program has (and Disconnect), and the
    /// content panel the page of the open tab sits in. Pages find this control as Parent.Parent.
    /// </summary>
    public partial class MainUC : UserControl
    {
        public static event EventHandler ThisClose;
        public static event EventHandler ClickDrag;
        public static event EventHandler ToggleMaximize;

        // Entries and their pages, in the Tab enum's order. A page is built the first time its
        // tab opens and kept; configurator tabs show only while a device is connected or simulated.
        private SortedDictionary<Tab, Label> navEntries = new SortedDictionary<Tab, Label>();
        private Dictionary<Tab, Func<UserControl>> pageBuilders = new Dictionary<Tab, Func<UserControl>>();
        private Dictionary<Tab, UserControl> pages = new Dictionary<Tab, UserControl>();
        private List<Tab> configuratorTabs = new List<Tab>();

        private static readonly Color clrNavEntry = Color.FromArgb(235, 235, 235);
        private static readonly Color clrNavEntrySelected = Color.White;

        public MainUC()
        {
            InitializeComponent();

            lblTitle.Text = Statix.softwareName;

            AddNavEntry(Tab.CONNECT, "Connect", false, () =>
            {
                ConSettUC uc = new ConSettUC(false);
                ConSettUC.SuccConnConfig += ConSett_SuccConnConfig;
                uc.Disposed += (s, e) => ConSettUC.SuccConnConfig -= ConSett_SuccConnConfig;
                return uc;
            });
            AddNavEntry(Tab.SIMULATOR, "Simulator", false, () =>
            {
                SimulatorUC uc = new SimulatorUC();
                uc.SimulateClicked += Simulator_SimulateClicked;
                return uc;
            });
            // no page: the entry ends the connection or simulation
            AddNavEntry(Tab.DISCONNECT, "Disconnect", true, null);
        }

        /// <summary>
        /// Called by MainForm once the window is on screen: opens the first tab.
        /// </summary>
        public void Shown()
        {
            OpenFirstTab(false);
        }

        // Navigation //
        private void AddNavEntry(Tab tab, string text, bool isConfiguratorTab, Func<UserControl> buildPage)
        {
            Label entry = new Label();
            entry.Name = "nav" + tab.ToString();
            entry.Text = text;
            entry.Tag = tab;
            entry.AutoSize = false;
            entry.Size = new Size(pnlNav.Width, 36);
            entry.Padding = new Padding(20, 0, 0, 0);
            entry.TextAlign = ContentAlignment.MiddleLeft;
            entry.Font = new Font("Microsoft Sans Serif", 11F);
            entry.BackColor = clrNavEntry;
            entry.Cursor = Cursors.Hand;
            entry.Visible = false;
            entry.Parent = pnlNav;
            entry.Click += NavEntry_Click;

            navEntries.Add(tab, entry);
            pageBuilders.Add(tab, buildPage);
            if (isConfiguratorTab)
                configuratorTabs.Add(tab);

            LayoutNavEntries();
        }

        private void LayoutNavEntries()
        {
            bool deviceOpen = Statix.isSimMode || Statix.appStateIsConnOrPausedConn;
            int nextY = 20;
            foreach (KeyValuePair<Tab, Label> pair in navEntries)
            {
                if (configuratorTabs.Contains(pair.Key) && !deviceOpen)
                    pair.Value.Visible = false;
                else
                    UIHelper.AddPanelToUI_Vertical(pair.Value, 0, 1, ref nextY);
            }
        }

        private void OpenTab(Tab tab)
        {
            UserControl page;
            if (!pages.TryGetValue(tab, out page))
            {
                page = pageBuilders[tab]();
                pages.Add(tab, page);
            }

            foreach (KeyValuePair<Tab, Label> pair in navEntries)
                pair.Value.BackColor = (pair.Key == tab) ? clrNavEntrySelected : clrNavEntry;

            UIHelper.ShowUCinPanel(pnlContent, page);
        }

        private void OpenFirstTab(bool isConfiguratorTab)
        {
            foreach (Tab tab in navEntries.Keys)
            {
                if (configuratorTabs.Contains(tab) == isConfiguratorTab && pageBuilders[tab] != null)
                {
                    OpenTab(tab);
                    break;
                }
            }
        }

        private void NavEntry_Click(object sender, EventArgs e)
        {
            Tab tab = (Tab)((Label)sender).Tag;
            if (tab == Tab.DISCONNECT)
                Disconnect();
            else
                OpenTab(tab);
        }

        /// <summary>
        /// Pages built for the previous device are dropped, so the configurator tabs show the
        /// next device's.
        /// </summary>
        private void CloseDevicePages()
        {
            foreach (Tab tab in configuratorTabs)
            {
                UserControl page;
                if (pages.TryGetValue(tab, out page))
                {
                    pages.Remove(tab);
                    page.Dispose();
                }
            }
        }

        /// <summary>
        /// ReadWriteStatus has read the device into Statix.device; an empty copy of the same model
        /// takes the edits, and the configurator tabs show and the first opens.
        /// </summary>
        private void ConSett_SuccConnConfig(object sender, EventArgs e)
        {
            CloseDevicePages();
            Statix.deviceAlt = new Device(Statix.device.stampProductInfo);
            Statix.isSimMode = false;
            Statix.appState = APPSTATE.CONNECTED;

            LayoutNavEntries();
            OpenFirstTab(true);
        }

        /// <summary>
        /// Closes the link and forgets the device (connected or simulated); the configurator tabs
        /// hide and the first tab opens.
        /// </summary>
        private void Disconnect()
        {
            TcpRtuWrap.CloseConnections();
            CloseDevicePages();
            Statix.device = new Device();
            Statix.deviceAlt = new Device();
            Statix.isSimMode = false;
            Statix.appState = APPSTATE.DISCONNECTED;

            LayoutNavEntries();
            OpenFirstTab(false);
        }

        /// <summary>
        /// A simulated device of the chosen model stands in for a connected one; the configurator
        /// tabs then show and the first opens.
        /// </summary>
        private void Simulator_SimulateClicked(object sender, EventArgs<DeviceType> e)
        {
            Statix.device = new Device(e.Value);
            Statix.deviceAlt = new Device(e.Value);
            Statix.isSimMode = true;

            LayoutNavEntries();
            OpenFirstTab(true);
        }

        // Header //
        private void Header_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ClickDrag != null)
                ClickDrag(this, EventArgs.Empty);
        }

        private void lblMaximize_Click(object sender, EventArgs e)
        {
            if (ToggleMaximize != null)
                ToggleMaximize(this, EventArgs.Empty);
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            if (ThisClose != null)
                ThisClose(this, EventArgs.Empty);
        }
    }//eoc
}//eon
