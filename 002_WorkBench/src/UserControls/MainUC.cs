using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.DataClasses;
using WorkBench.Forms;
using WorkBench.UI.UserControls_Gen;
using WorkBench.UserControls.Configurator;
using WorkBench.UserControls.Configurator.RemoteIO.ConfigureLink;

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
        private UserControl replacedDataViewerPage;
        private Tab openTab = Tab.NULL;

        // Channel pages show one channel at a time, chosen in cmbChannel from the device's
        // channels of the page's kind; a tab whose device has none of them does not show.
        private Dictionary<Tab, Func<IEnumerable<BaseChannelDataClass>>> channelLists = new Dictionary<Tab, Func<IEnumerable<BaseChannelDataClass>>>();
        private List<string> channelsShown = new List<string>();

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
            AddChannelTab(Tab.INPUTS, "Inputs", () => new InputsUC(), () => Statix.device.listIMdata);
            AddChannelTab(Tab.RETRANS, "Retransmission", () => new RetransmissionUC(), () => Statix.device.listAOData);
            AddChannelTab(Tab.RELAYS, "Relays", () => new RelaysUC(), () => Statix.device.listRelayData);
            AddNavEntry(Tab.DATAVIEWER, "Data Viewer", false, () => new DataSource_UC());
            // no page: the entry runs the link wizard in its own dialog
            AddNavEntry(Tab.REMOTEIO, "Remote I/O", true, null);
            // the old-generation GSM modem page of a Zen with a modem, in its host
            AddNavEntry(Tab.MODEM, "Modem", true, () =>
            {
                ConfiguratorNewUC host = new ConfiguratorNewUC(MeterType.ZEN16);
                ModemUC modem = new ModemUC();
                // the contacts page shows under the modem page; an edit on either offers Apply
                host.ShowPage(modem, host.modemContactsUC);
                EventHandler modemEdited = (sender, e) => ShowApply();
                ModemUC.ValueChanged += modemEdited;
                Configurator.Modem.Modem_ContactsUC.ValueChanged += modemEdited;
                host.Disposed += (sender, e) =>
                {
                    ModemUC.ValueChanged -= modemEdited;
                    Configurator.Modem.Modem_ContactsUC.ValueChanged -= modemEdited;
                };
                if (!modem.LoadModemInfo(host.gConfigData_Init))
                    MyMessageBox.Show("Unable to read the modem settings", MyMessageBox.Icons.CROSS);
                return host;
            });
            LinkDataViewerEvents(true);
            Disposed += (sender, e) => LinkDataViewerEvents(false);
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

        private void AddChannelTab(Tab tab, string text, Func<BaseChannelClassUC> buildPage, Func<IEnumerable<BaseChannelDataClass>> channels)
        {
            channelLists.Add(tab, channels);
            AddNavEntry(tab, text, true, buildPage);
        }

        private void LayoutNavEntries()
        {
            bool deviceOpen = Statix.isSimMode || Statix.appStateIsConnOrPausedConn;
            int nextY = 20;
            foreach (KeyValuePair<Tab, Label> pair in navEntries)
            {
                if (configuratorTabs.Contains(pair.Key) && (!deviceOpen ||
                    (channelLists.ContainsKey(pair.Key) && !channelLists[pair.Key]().Any()) ||
                    (pair.Key == Tab.REMOTEIO && (Statix.isSimMode || !Statix.device.isZenMaxi)) ||
                    (pair.Key == Tab.MODEM && (!Statix.device.isZen || !Statix.device.listPorts.Exists(p => p.type == PortType.MODEM)))))
                    pair.Value.Visible = false;
                else
                    UIHelper.AddPanelToUI_Vertical(pair.Value, 0, 1, ref nextY);
            }
            cmbChannel.Location = new Point(cmbChannel.Location.X, nextY + 20);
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

            openTab = tab;
            UIHelper.ShowUCinPanel(pnlContent, page);
            ShowChannels(tab, page);
        }

        /// <summary>
        /// A channel page: cmbChannel lists the device's channels of its kind and selects the one
        /// the page showed last (else the first), which loads it.
        /// </summary>
        private void ShowChannels(Tab tab, UserControl page)
        {
            Func<IEnumerable<BaseChannelDataClass>> channels;
            cmbChannel.Visible = channelLists.TryGetValue(tab, out channels);
            if (!cmbChannel.Visible)
                return;

            // A channel page sizes itself to the panels it shows; the content panel scrolls it.
            page.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            channelsShown.Clear();
            cmbChannel.Items.Clear();
            foreach (BaseChannelDataClass channel in channels())
            {
                channelsShown.Add(channel.channel);
                cmbChannel.Items.Add(channel.channel + "  (" + channel.name.value + ")");
            }
            int index = channelsShown.IndexOf(((BaseChannelClassUC)page).selChannel);
            if (channelsShown.Count > 0)
                cmbChannel.SelectedIndex = index == -1 ? 0 : index;
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbChannel.SelectedIndex == -1)
                return;
            UserControl page = pages[openTab];
            if (!((IBaseChannelClass)page).LoadChannel(channelsShown[cmbChannel.SelectedIndex]))
                MyMessageBox.Show("Unable to read channel " + channelsShown[cmbChannel.SelectedIndex], MyMessageBox.Icons.CROSS);

            // The channel shows from its top (the content panel may have scrolled to a control
            // that had the focus while the page was laid out).
            pnlContent.AutoScrollPosition = new Point(0, 0);
            page.Location = new Point(0, 0);
        }

        // Apply //

        /// <summary>
        /// A page staged an edit in Statix.deviceAlt: Apply offers to write it to the device.
        /// </summary>
        public void ShowApply()
        {
            btnApply.Visible = true;
        }

        /// <summary>
        /// The open page's pending edits are staged (reloading its channel saves them), then the
        /// staged configuration is written where it differs from the device's, and the modem
        /// page's (its host's) sections that are marked altered.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            BaseChannelClassUC page;
            UserControl openPage;
            if (pages.TryGetValue(openTab, out openPage) && (page = openPage as BaseChannelClassUC) != null && page.currentUIaltered)
                ((IBaseChannelClass)page).LoadChannel(page.selChannel);

            UserControl modemPage;
            ConfiguratorNewUC modemHost = pages.TryGetValue(Tab.MODEM, out modemPage) ? modemPage as ConfiguratorNewUC : null;
            if (modemHost != null)
                modemHost.SaveAlteredModemPages();

            using (ReadWriteStatus write = new ReadWriteStatus(Statix.device, Statix.deviceAlt, modemHost == null ? null : modemHost.gConfigData_Alt))
            {
                write.ShowDialog(this);
                if (write.success)
                {
                    btnApply.Visible = false;
                    // What was written is what the device now holds: the next write compares with it.
                    Statix.device.TakeWritten(Statix.deviceAlt);
                    ShowChannels(openTab, openPage);
                    if (modemHost != null)
                        modemHost.AltWritten();
                }
                else
                    MyMessageBox.Show("Unable to write the configuration.\n" + write.err, MyMessageBox.Icons.CROSS);
            }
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
            else if (tab == Tab.REMOTEIO)
                ConfigureRemoteIOLink();
            else
                OpenTab(tab);
        }

        // The wizard's pages raise static events that each wizard subscribes to until it is
        // disposed; the program keeps one wizard, which the dialog does not dispose.
        private static ConfigureLinkUC remoteIOLink;

        /// <summary>
        /// The wired (RS485) Remote I/O link wizard writes the connected device itself. If the
        /// cable did not come back to this device at the end, the connection is closed.
        /// </summary>
        private void ConfigureRemoteIOLink()
        {
            if (remoteIOLink == null)
                remoteIOLink = new ConfigureLinkUC { linkType = RemIO_LinkType.RS485 };
            remoteIOLink.SetupTitleImages();
            remoteIOLink.LoadWired(Statix.device);
            using (FormContainer form = new FormContainer(remoteIOLink, false))
            {
                form.UpdateTitle("Remote I/O Link");
                form.ShowDialog(this);
                remoteIOLink.Parent = null;
            }
            if (remoteIOLink.badControlReconnection)
                Disconnect();
        }

        /// <summary>
        /// Pages built for the previous device are dropped, so the configurator tabs show the
        /// next device's (and its edits, not yet applied, go with them).
        /// </summary>
        private void CloseDevicePages()
        {
            btnApply.Visible = false;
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
        /// ReadWriteStatus has read the device into Statix.device; a copy of its settings takes
        /// the edits, and the configurator tabs show and the first opens.
        /// </summary>
        private void ConSett_SuccConnConfig(object sender, EventArgs e)
        {
            CloseDevicePages();
            Statix.deviceAlt = Statix.device.CopyForEditing();
            Statix.isSimMode = false;
            Statix.appState = APPSTATE.CONNECTED;

            LayoutNavEntries();
            OpenFirstTab(true);
        }

        /// <summary>
        /// Stops the open data viewer's polling, closes the link and forgets the device (connected
        /// or simulated); the configurator tabs hide and the first tab opens. An online viewer goes
        /// with the device's pages, so the Data Viewer entry opens the data source page again.
        /// </summary>
        private void Disconnect()
        {
            if (pages.TryGetValue(Tab.DATAVIEWER, out UserControl page) && page is DataViewerUC viewer)
            {
                viewer.PausePoll();
                if (viewer.thisDVtype == DVtype.ONLINE)
                {
                    pages.Remove(Tab.DATAVIEWER);
                    viewer.Dispose();
                }
            }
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

            CloseDevicePages();

            LayoutNavEntries();
            OpenFirstTab(true);
        }

        // Data viewer //
        // The data source page leads to the range page, which leads to the viewer; each takes the
        // place of the one before as the DATAVIEWER tab's page. Their events are static, so this
        // control lets go of them when it is disposed.
        private void LinkDataViewerEvents(bool link)
        {
            if (link)
            {
                DataSource_UC.OnlineClick += DataSource_OnlineClick;
                DataSource_UC.OfflineClick += DataSource_OfflineClick;
                DataSource_UC.SDcardClick += DataSource_SDcardClick;
                DataSource_UC.BackClick += DataViewer_StartScreenClick;
                GraphRangeAndSettUC.BackClick += DataViewer_DataSourceClick;
                GraphRangeAndSettUC.LoadClick += GraphRange_LoadClick;
                DataViewerUC.ProgressChangedGeneric += DataViewer_ProgressChanged;
                DataViewerUC.DataViewerHasLoaded += DataViewer_HasLoaded;
                DataViewerUC.DataSourceClicked += DataViewer_DataSourceClick;
                DataViewerUC.DataViewerClicked += DataViewer_DataSourceClick;
                DataViewerUC.StartScreenClicked += DataViewer_StartScreenClick;
                DataViewerUC.ConfiguratorClicked += DataViewer_ConfiguratorClick;
            }
            else
            {
                DataSource_UC.OnlineClick -= DataSource_OnlineClick;
                DataSource_UC.OfflineClick -= DataSource_OfflineClick;
                DataSource_UC.SDcardClick -= DataSource_SDcardClick;
                DataSource_UC.BackClick -= DataViewer_StartScreenClick;
                GraphRangeAndSettUC.BackClick -= DataViewer_DataSourceClick;
                GraphRangeAndSettUC.LoadClick -= GraphRange_LoadClick;
                DataViewerUC.ProgressChangedGeneric -= DataViewer_ProgressChanged;
                DataViewerUC.DataViewerHasLoaded -= DataViewer_HasLoaded;
                DataViewerUC.DataSourceClicked -= DataViewer_DataSourceClick;
                DataViewerUC.DataViewerClicked -= DataViewer_DataSourceClick;
                DataViewerUC.StartScreenClicked -= DataViewer_StartScreenClick;
                DataViewerUC.ConfiguratorClicked -= DataViewer_ConfiguratorClick;
            }
        }

        /// <summary>
        /// The page before stays hidden until the next page replaces this one, so the event that
        /// replaced it (often raised by that page) has been handled before it is disposed.
        /// </summary>
        private void ShowDataViewerPage(UserControl page)
        {
            UserControl previous;
            if (pages.TryGetValue(Tab.DATAVIEWER, out previous) && previous != page)
            {
                // a viewer that is left stops polling, as its own buttons stop it before they hand over
                if (previous is DataViewerUC viewer)
                    viewer.PausePoll();
                if (replacedDataViewerPage != null)
                    replacedDataViewerPage.Dispose();
                replacedDataViewerPage = previous;
            }
            pages[Tab.DATAVIEWER] = page;
            OpenTab(Tab.DATAVIEWER);
        }

        private void DataSource_OnlineClick(object sender, EventArgs e)
        {
            Statix.devSerial = Statix.device.serial;
            ShowDataViewerPage(new GraphRangeAndSettUC(DVtype.ONLINE, ""));
        }

        private void DataSource_OfflineClick(object sender, EventArgs e)
        {
            ShowDataViewerPage(new GraphRangeAndSettUC(DVtype.OFFLINE, ""));
        }

        /// <summary>
        /// The card's file is imported into a table of its own, which the range page then shows.
        /// </summary>
        private void DataSource_SDcardClick(object sender, EventArgs e)
        {
            using (ParseSD parseSD = new ParseSD())
            {
                DialogResult result = parseSD.ShowDialog();
                if (result == DialogResult.OK)
                    ShowDataViewerPage(new GraphRangeAndSettUC(DVtype.SDCARD, parseSD.tblName));
                else if (result == DialogResult.No)
                    MyMessageBox.Show("The SD card file was not imported.\n" + parseSD.err, MyMessageBox.Icons.CROSS);
            }
        }

        /// <summary>
        /// A stored range shows at once; a connected logger's shows once its first samples are
        /// read, with the transfer's progress until then.
        /// </summary>
        private void GraphRange_LoadClick(object sender, EventArgs e)
        {
            DVtype dvType = ((GraphRangeAndSettUC)sender).gDVtype;
            if (dvType == DVtype.ONLINE)
                ShowDataViewerPage(new Configurator.DataViewer.TransferringDataUC(false));
            DataViewerUC viewer = new DataViewerUC(dvType);
            if (dvType != DVtype.ONLINE)
                ShowDataViewerPage(viewer);
        }

        private void DataViewer_ProgressChanged(object sender, EventArgs e)
        {
            Configurator.DataViewer.TransferringDataUC transferring = pages[Tab.DATAVIEWER] as Configurator.DataViewer.TransferringDataUC;
            if (transferring != null)
                transferring.UpdateProgress(((DataViewerUC)sender).progressPerc, ((DataViewerUC)sender).timeRemain);
        }

        private void DataViewer_HasLoaded(object sender, EventArgs e)
        {
            ShowDataViewerPage((DataViewerUC)sender);
        }

        private void DataViewer_DataSourceClick(object sender, EventArgs e)
        {
            ShowDataViewerPage(new DataSource_UC());
        }

        private void DataViewer_StartScreenClick(object sender, EventArgs e)
        {
            OpenFirstTab(false);
        }

        private void DataViewer_ConfiguratorClick(object sender, EventArgs e)
        {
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
