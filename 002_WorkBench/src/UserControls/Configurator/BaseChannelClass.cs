using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Base of the old-generation configurator pages (InputOutputUC, AnalogOutputsUC, ModemUC),
    /// which sit in a ConfiguratorNewUC's content panel (Parent.Parent) and drive its help browser.
    /// </summary>
    public class BaseChannelClass : UserControl
    {
        /// <summary>False while a page loads its controls, so the loading is not taken as an edit.</summary>
        public bool sensitiveApplyColor = false;
        /// <summary>The user has changed something on the page since it was loaded.</summary>
        public bool currentUIaltered = false;
        /// <summary>The channel the page shows (1-based).</summary>
        public int selChNum = 1;
        /// <summary>The help page block that is selected ("" for none).</summary>
        public string selDiv = "";

        /// <summary>
        /// Any exception from scrolling or selecting is swallowed. When that happens the previous
        /// selection can stay in place.
        /// </summary>
        public void ScrollToDivAndSelect(string divID)
        {
            try
            {
                ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

                // Scroll down to relevant div
                ucc.ScrollToDiv(divID);

                SelectDiv(divID);
            }
            catch { }
        }


        private void SelectDiv(string divID)
        {
            ConfiguratorNewUC ucc = (ConfiguratorNewUC)(this.Parent.Parent);

            // Select clicked block
            HtmlDocument doc = ucc.browser.Document;
            // The new block is selected before the old one is deselected. The deselect is skipped
            // when it is the same block, so clicking it again keeps it selected. An empty selDiv
            // means nothing was selected before.
            doc?.InvokeScript("ToggleDivSel", new object[] { divID, true });
            if (this.selDiv != "" && this.selDiv != divID)
            {
                // Deselect previous block
                doc?.InvokeScript("ToggleDivSel", new object[] { this.selDiv, false });
            }
            this.selDiv = divID;
        }
    }
}
