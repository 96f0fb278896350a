/*
 * Paging toolbar for a data grid. Its panels act as buttons, and each click is re-raised as a
 * public event with the toolbar itself as sender, so the host decides what paging does. The host
 * pushes state in: LoadSamplesPerPageCombo and LoadPageJump fill the inputs, and the Toggle
 * methods swap each navigation panel's image and write "1" or "0" into its Tag. The First, Prev,
 * Next and Last handlers check that Tag through IsPanelActive and drop clicks on inactive panels,
 * so a Toggle call with true must come before those events can fire.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class Tools_DataGridView : UserControl
    {
        public event EventHandler SamplesPerPageChanged;
        public event EventHandler JumpToPageClicked;
        public event EventHandler FirstClicked;
        public event EventHandler PrevClicked;
        public event EventHandler NextClicked;
        public event EventHandler LastClicked;
        public event EventHandler ExportCSVClicked;

        public bool isLoading = false; 

        /// <summary>
        /// Base names of the navigation icons; GenToggle adds an optional "_Inactive" suffix and
        /// then ".png".
        /// </summary>
        private const string imgFirst = "icon_DV_First";
        private const string imgPrev = "icon_DV_Prev";
        private const string imgNext = "icon_DV_Next";
        private const string imgLast = "icon_DV_Last";

        public Tools_DataGridView()
        {
            InitializeComponent();
            // One ToolTip serves all six panels; ShowAlways lets tips appear even when the
            // containing form is not active.
            ToolTip ttip = new ToolTip() { ShowAlways = true };
            ttip.SetToolTip(pnlExportCSV, "Export to CSV");
            ttip.SetToolTip(pnlJumpToPage, "Jump to Page");
            ttip.SetToolTip(pnlFirst, "First Page");
            ttip.SetToolTip(pnlPrev, "Previous Page");
            ttip.SetToolTip(pnlNext, "Next Page");
            ttip.SetToolTip(pnlLast, "Last Page");               
        }

        /// <summary>
        /// Selects the combo entry matching the value, index 0 for 25 up to 5 for 1000; any other
        /// value leaves the selection unchanged. A changed index fires SelectedIndexChanged and so
        /// SamplesPerPageChanged.
        /// </summary>
        public void LoadSamplesPerPageCombo(int samplesPerPage)
        {                
            switch (samplesPerPage)
            {
                case 25:  
                    cmbSamplesPg.SelectedIndex = 0;
                    break;
                case 50:
                    cmbSamplesPg.SelectedIndex = 1;
                    break;
                case 100:
                    cmbSamplesPg.SelectedIndex = 2;
                    break;
                case 250:
                    cmbSamplesPg.SelectedIndex = 3;
                    break;
                case 500:
                    cmbSamplesPg.SelectedIndex = 4;
                    break;
                case 1000:
                    cmbSamplesPg.SelectedIndex = 5;
                    break;
            }
        }
        /// <summary>
        /// Minimum and Maximum are set before Value so the new range applies first; currentPage
        /// must lie within 1..totalPages, e.g. page 3 of 10, or assigning Value throws.
        /// </summary>
        public void LoadPageJump(int currentPage, int totalPages)
        {
            numPageJump.Minimum = 1;
            numPageJump.Maximum = totalPages;
            numPageJump.Value = currentPage;           
        }
        public void ToggleFirst(bool isEnabled)
        {
            GenToggle(isEnabled, pnlFirst, imgFirst);
        }
        public void TogglePrev(bool isEnabled)
        {
            GenToggle(isEnabled, pnlPrev, imgPrev);
        }
        public void ToggleNext(bool isEnabled)
        {
            GenToggle(isEnabled, pnlNext, imgNext);
        }
        public void ToggleLast(bool isEnabled)
        {
            GenToggle(isEnabled, pnlLast, imgLast);
        }

        /// <summary>
        /// Builds the file name from the base name, e.g. icon_DV_Prev with isEnabled false gives
        /// icon_DV_Prev_Inactive.png, loads it from the Statix.filePath_Dataviewer folder, and
        /// records the state in Tag for IsPanelActive.
        /// </summary>
        private void GenToggle(bool isEnabled, Panel pnl, string img)
        {
            if (!isEnabled) { img += "_Inactive"; }
            img += ".png";

            pnl.BackgroundImage = Image.FromFile(Statix.filePath_Dataviewer + img);
            pnl.Tag = isEnabled ? "1" : "0";
        }

        private void cmbSamplesPg_SelectedIndexChanged(object sender, EventArgs e)
        {
            SamplesPerPageChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Jump and export are not gated by Tag and raise their events on every click.
        /// </summary>
        private void pnlPageJump_Click(object sender, EventArgs e)
        {
            JumpToPageClicked?.Invoke(this, EventArgs.Empty);
        }
        private void pnlFirst_Click(object sender, EventArgs e)
        {
            // Tag is null until ToggleFirst runs, so clicks before then are ignored.
            if (!IsPanelActive(sender)) { return; }
            FirstClicked?.Invoke(this, EventArgs.Empty);
        }

        private void pnlPrev_Click(object sender, EventArgs e)
        {
            if (!IsPanelActive(sender)) { return; }
            PrevClicked?.Invoke(this, EventArgs.Empty);
        }

        private void pnlNext_Click(object sender, EventArgs e)
        {
            if (!IsPanelActive(sender)) { return; }
            NextClicked?.Invoke(this, EventArgs.Empty);
        }

        private void pnlLast_Click(object sender, EventArgs e)
        {
            if (!IsPanelActive(sender)) { return; }
            LastClicked?.Invoke(this, EventArgs.Empty);
        }
        private void pnlExportCSV_Click(object sender, EventArgs e)
        {
            ExportCSVClicked?.Invoke(this, EventArgs.Empty);
        }
        public bool IsPanelActive(object sender)
        {
            // The cast throws if sender is not a Panel; a null Tag or any value other than "1"
            // counts as inactive.
            Panel senderPnl = (Panel)sender;
            if (senderPnl.Tag?.ToString() == "1") { return true; }
            else { return false; }
        }

    }
}
