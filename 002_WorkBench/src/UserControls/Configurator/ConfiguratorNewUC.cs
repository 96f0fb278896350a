using System;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.UserControls.Configurator.Modem;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Host of the old-generation (GF40 / ZEN16) configurator pages: holds the configuration as
    /// read from the meter (gConfigData_Init) and the staged edits (gConfigData_Alt), shows one
    /// page in its content panel (so a page reaches the host as Parent.Parent) and the help
    /// browser beside it.
    /// </summary>
    public class ConfiguratorNewUC : UserControl
    {
        public ConfigDataContainer gConfigData_Init = new ConfigDataContainer();
        public ConfigDataContainer gConfigData_Alt = new ConfigDataContainer();
        public MeterType gMeterType = MeterType.NULL;

        public WebBrowser browser = new WebBrowser();
        /// <summary>The help block to scroll to once the browser has loaded the next page.</summary>
        public string postRefreshDivScroll = "";
        /// <summary>The user asked for the input module's values to be reset on the next write.</summary>
        public bool resetPending_IM = false;

        public Modem_ContactsUC modemContactsUC = new Modem_ContactsUC();
        public Modem_EventsUC modemEventsUC = new Modem_EventsUC();

        private readonly Panel pnlContent = new Panel();

        public ConfiguratorNewUC(MeterType meterType)
        {
            gMeterType = meterType;
            gConfigData_Init.configDataGen.meterType = meterType;
            gConfigData_Alt.configDataGen.meterType = meterType;

            Size = new System.Drawing.Size(1000, 640);
            pnlContent.Dock = DockStyle.Left;
            pnlContent.Width = 640;
            pnlContent.AutoScroll = true;
            browser.Dock = DockStyle.Fill;
            browser.DocumentCompleted += Browser_DocumentCompleted;
            Controls.Add(browser);
            Controls.Add(pnlContent);
            // the modem contacts and events pages load with the modem page, so they sit (hidden)
            // in the content panel from the start
            ShowPage(modemContactsUC);
            ShowPage(modemEventsUC);
            modemContactsUC.Visible = modemEventsUC.Visible = false;
        }

        /// <summary>Shows pages in the content panel, one under another, and hides the others.</summary>
        public void ShowPage(params UserControl[] pages)
        {
            int y = 0;
            foreach (UserControl page in pages)
            {
                if (!pnlContent.Controls.Contains(page))
                    pnlContent.Controls.Add(page);
                page.Location = new System.Drawing.Point(0, y);
                y += page.Height;
            }
            foreach (Control other in pnlContent.Controls)
                other.Visible = Array.IndexOf(pages, other) != -1;
        }

        /// <summary>The modem pages' edits not yet staged go to gConfigData_Alt (before a write).</summary>
        public void SaveAlteredModemPages()
        {
            foreach (Control page in pnlContent.Controls)
                if (page is ModemUC modem && modem.currentUIaltered)
                    modem.SaveGSM_UItoDataClass();
            if (modemContactsUC.currUIaltered)
                modemContactsUC.SaveUI();
        }

        /// <summary>
        /// gConfigData_Alt has been written: the read copy takes it, and no section is left
        /// marked altered.
        /// </summary>
        public void AltWritten()
        {
            gConfigData_Init = new ConfigDataContainer(gConfigData_Alt);
            ConfigDataGen gen = gConfigData_Init.configDataGen;
            gen.modemAltered = gen.modemContactsAltered = gen.modemEventsAltered = false;
            gConfigData_Alt = new ConfigDataContainer(gConfigData_Init);
        }

        /// <summary>Scrolls the help page to the block with this id (nothing while no page is loaded).</summary>
        public void ScrollToDiv(string divID)
        {
            HtmlElement element = browser.Document?.GetElementById(divID);
            if (element != null)
                element.ScrollIntoView(true);
        }

        /// <summary>How far the help page is scrolled down (0 while no page is loaded).</summary>
        public int GetBrowserScrollYpos()
        {
            HtmlElement body = browser.Document?.Body;
            return body == null ? 0 : body.ScrollTop;
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // a page asked for a block on a page that was still loading
            if (postRefreshDivScroll != "")
            {
                ScrollToDiv(postRefreshDivScroll);
                postRefreshDivScroll = "";
            }
            foreach (Control page in pnlContent.Controls)
                if (page is InputOutputUC io)
                    io.CustomiseDepOnURL();
        }
    }
}
