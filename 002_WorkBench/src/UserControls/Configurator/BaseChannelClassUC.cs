using System;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Base of the channel pages (inputs, outputs, relays, retransmission) that sit in MainUC's
    /// content panel. A page shows one channel (selChannel), stages its edits in Statix.deviceAlt
    /// and calls ValueChanged on each edit, so the host offers Apply.
    /// </summary>
    public class BaseChannelClassUC : UserControl
    {
        /// <summary>The channel shown: "1".."16" or "A".."D".</summary>
        public string selChannel = "";
        /// <summary>Set while the page fills its controls, so those changes are not edits.</summary>
        public bool isLoading = false;
        /// <summary>The controls hold edits not yet staged in Statix.deviceAlt.</summary>
        public bool currentUIaltered = false;
        /// <summary>The help-page block selected last; "" for none.</summary>
        public string selDiv = "";

        public BaseChannelClassUC()
        {
        }

        /// <summary>
        /// An edit (not loading): the page is marked altered and the host shows Apply.
        /// </summary>
        public void ValueChanged()
        {
            if (isLoading)
                return;

            currentUIaltered = true;

            MainUC host = Parent == null ? null : Parent.Parent as MainUC;
            if (host != null)
                host.ShowApply();
        }

        /// <summary>
        /// selChannel as a number: "7" gives 7, "A" gives 1; -1 for anything else.
        /// </summary>
        public int GetSelectedChannelAsInt()
        {
            int num;
            if (int.TryParse(selChannel, out num))
                return num;
            if (selChannel.Length == 1 && char.IsLetter(selChannel[0]))
                return char.ToUpper(selChannel[0]) - 'A' + 1;
            return -1;
        }

        // Help page //

        /// <summary>
        /// The help page beside the page: the document of the host's help browser, null when the
        /// host shows none.
        /// </summary>
        private HtmlDocument GetHelpDocument()
        {
            Control host = Parent == null ? null : Parent.Parent;
            if (host == null)
                return null;
            foreach (Control c in host.Controls.Find("browser", true))
            {
                WebBrowser browser = c as WebBrowser;
                if (browser != null)
                    return browser.Document;
            }
            return null;
        }

        /// <summary>Shows or hides a block of the help page (its ToggleDivVis script).</summary>
        public void ToggleDivVis(string id, bool vis)
        {
            HtmlDocument doc = GetHelpDocument();
            if (doc != null)
                doc.InvokeScript("ToggleDivVis", new object[] { id, vis });
        }

        /// <summary>
        /// Scrolls the help page to a block and selects it; the block selected before is
        /// deselected (clicking the same block again keeps it selected).
        /// </summary>
        public void ScrollToDivAndSelect(string divID)
        {
            HtmlDocument doc = GetHelpDocument();
            if (doc == null)
                return;

            HtmlElement div = doc.GetElementById(divID);
            if (div != null)
                div.ScrollIntoView(true);

            doc.InvokeScript("ToggleDivSel", new object[] { divID, true });
            if (selDiv != "" && selDiv != divID)
                doc.InvokeScript("ToggleDivSel", new object[] { selDiv, false });
            selDiv = divID;
        }
    }
}
