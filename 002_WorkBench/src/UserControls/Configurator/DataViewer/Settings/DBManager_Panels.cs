/*
 * Builds small fixed-layout WinForms panels for managing stored data collections: renaming one,
 * confirming its removal, choosing an SD card file to import, and showing import progress. Each
 * panel derives from a base that sets a 374 by 140 white surface and offers helpers that create
 * labels, text boxes and buttons. Button clicks become events (Cancel, Save, Remove, Import),
 * raised with the panel as sender and only when something is subscribed. The panels hold no data
 * beyond their controls, so the host reads the public text boxes and acts on the events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    /// <summary>
    /// Base of the DatabaseManager sub-screens: a row of buttons at the bottom right whose
    /// clicks are passed on as events.
    /// </summary>
    public class DBManager_Panel : UserControl
    {
        public event EventHandler CancelClicked;

        public DBManager_Panel()
        {
            Size = new Size(374, 140);
            BackColor = Color.White;
        }

        protected Button AddButton(string text, int right, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Size = new Size(80, 26);
            // The right argument is the button's right edge, and its top sits 10 px above the
            // panel bottom, so with height 140 it lands at y 104. Right 354 gives x 274, and right
            // 268 gives x 188, leaving a 6 px gap between two buttons.
            btn.Location = new Point(right - btn.Width, Height - btn.Height - 10);
            // Bottom-right anchoring moves the button row when the height changes later, as
            // UpdateWarningLabelAndUCSize does.
            btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn.Parent = this;
            btn.Click += click;
            return btn;
        }

        protected void AddCancelButton()
        {
            // A right edge of 354 leaves a 20 px margin on the 374 px panel, matching the 20 px
            // left margin of the labels.
            AddButton("Cancel", 354, (s, e) => { if (CancelClicked != null) CancelClicked(this, EventArgs.Empty); });
        }

        protected Label AddLabel(string text, int x, int y)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.Location = new Point(x, y);
            lbl.Parent = this;
            return lbl;
        }

        protected TextBox AddTextBox(int x, int y, int width)
        {
            TextBox txt = new TextBox();
            txt.SetBounds(x, y, width, 20);
            txt.Parent = this;
            return txt;
        }
    }

    /// <summary>
    /// Renames the selected data collection.
    /// </summary>
    public class DBManager_Edit : DBManager_Panel
    {
        public event EventHandler SaveClicked;
        public TextBox txtDBName;

        public DBManager_Edit()
        {
            AddLabel("Name", 20, 23);
            txtDBName = AddTextBox(80, 20, 274);
            AddCancelButton();
            AddButton("Save", 268, (s, e) => { if (SaveClicked != null) SaveClicked(this, EventArgs.Empty); });
        }
    }

    /// <summary>
    /// Asks before the selected data collection and all its samples are removed.
    /// </summary>
    public class DBManager_Remove : DBManager_Panel
    {
        public event EventHandler RemoveClicked;
        private Label lblWarning;

        public DBManager_Remove()
        {
            lblWarning = AddLabel("", 20, 20);
            // A maximum width of 334 with height 0 makes the auto-sized label wrap long text onto
            // more lines instead of growing wider.
            lblWarning.MaximumSize = new Size(334, 0);
            AddCancelButton();
            AddButton("Remove", 268, (s, e) => { if (RemoveClicked != null) RemoveClicked(this, EventArgs.Empty); });
        }

        /// <summary>
        /// Names the collection in the warning; a device's collection is refilled when it next
        /// connects. The panel grows to fit the text.
        /// </summary>
        public void UpdateWarningLabelAndUCSize(string name, bool isNotOnline)
        {
            // The reconnect sentence is appended only when isNotOnline is false.
            lblWarning.Text = "Remove \"" + name + "\" and all of its samples from the database?" +
                (isNotOnline ? "" : "\nSamples are stored again when the device next connects.");
            // The buttons are 26 tall and sit 10 px above the bottom, so 56 leaves a 20 px gap
            // between the label and the button row.
            Height = lblWarning.Bottom + 56;
        }
    }

    /// <summary>
    /// Names an SD card file and the data collection it is imported into.
    /// </summary>
    public class DBManager_Import : DBManager_Panel
    {
        public event EventHandler ImportClicked;
        public TextBox txtName;
        public TextBox txtFile;

        public DBManager_Import()
        {
            AddLabel("Name", 20, 23);
            txtName = AddTextBox(80, 20, 274);
            AddLabel("File", 20, 53);
            // The narrower width makes the box end at x 268, just left of the Browse button at x
            // 274.
            txtFile = AddTextBox(80, 50, 188);
            Button btnBrowse = new Button();
            btnBrowse.Text = "Browse...";
            btnBrowse.SetBounds(274, 48, 80, 24);
            btnBrowse.Parent = this;
            btnBrowse.Click += btnBrowse_Click;
            AddCancelButton();
            AddButton("Import", 268, (s, e) => { if (ImportClicked != null) ImportClicked(this, EventArgs.Empty); });
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select an SD card file";
                ofd.Filter = "SD card files (*.bin)|*.bin;*.BIN|All files (*.*)|*.*";
                // Cancelling the dialog leaves the path already in the box unchanged.
                if (ofd.ShowDialog() == DialogResult.OK)
                    txtFile.Text = ofd.FileName;
            }
        }
    }

    /// <summary>
    /// Progress of an SD card import.
    /// </summary>
    public class DBManager_Importing : DBManager_Panel
    {
        public Label lblStatus;
        /// <summary>
        /// The bar is created with the field so the constructor can position it. Callers set its
        /// value and range directly.
        /// </summary>
        public ProgressBar pbar = new ProgressBar();

        public DBManager_Importing()
        {
            AddLabel("Importing SD card file...", 20, 20);
            pbar.SetBounds(20, 45, 334, 23);
            pbar.Parent = this;
            // Starts empty and auto-sizes, so the host can write status text under the bar.
            lblStatus = AddLabel("", 20, 72);
            AddCancelButton();
        }
    }
}
