/*
 * Lets the user manage stored data collections. It lists every data source as a column of
 * clickable rows, with online sources first, and hosts four hidden sub-views: rename, remove,
 * choose an SD card file, and watch an import. LoadUIMode alone decides which sub-view and which
 * action buttons are shown, and it records the current mode that the click handlers consult. Row
 * clicks pass from label to radio button to panel and set lastSelectedDBItem_Index, which the edit
 * and remove handlers act on. Each successful change rebuilds the rows with RefreshList, which
 * also clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Define.UICommon;
using WorkBench.DataClasses;
using WorkBench.UI.ColorTheme;
using WorkBench.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    public partial class DatabaseManager : UserControl
    {
        public DatabaseManager(UIMode uiMode)
        {
            InitializeComponent();
            pnlTitleUnderline.BackColor = ConfigColors.clrUnderlines;

            // All four sub-views share one spot 10 pixels below the action buttons and overlap
            // there; LoadUIMode shows at most one of them at a time.
            editUC.Parent = removeUC.Parent = importUC.Parent = importingUC.Parent = this;
            editUC.Location = removeUC.Location = importUC.Location = importingUC.Location = new Point(0, pnlEdit.Location.Y + pnlEdit.Height + 10);
            editUC.Visible = removeUC.Visible = importUC.Visible = importingUC.Visible = false;

            // One CancelClicked handler serves the edit, remove and import views. The importing
            // view gets its own handler because its cancel must reach the running parser.
            editUC.SaveClicked += new EventHandler(editUC_SaveClicked);
            editUC.CancelClicked += new EventHandler(CancelClicked);
            removeUC.RemoveClicked += new EventHandler(removeUC_RemoveClicked);
            removeUC.CancelClicked += new EventHandler(CancelClicked);
            importUC.ImportClicked += new EventHandler(importUC_ImportClicked);
            importUC.CancelClicked += new EventHandler(CancelClicked);
            importingUC.CancelClicked += new EventHandler(importingUC_CancelClicked);

            // RefreshList must run first because it builds the rows and sets the selection index
            // that LoadUIMode reads.
            RefreshList();
            LoadUIMode(uiMode);
        }

        /// <summary>
        /// Parser for the current import, replaced on each import; the progress, completion and
        /// cancel handlers all read this field.
        /// </summary>
        SDCard_Parse sdCardParse;
        /// <summary>
        /// pnl_Click moves to BLANK_SELECTED after a row is chosen; while IMPORTING, row clicks and
        /// the import button are ignored.
        /// </summary>
        public enum UIMode 
        {
            NULL = 0,
            BLANK_UNSELECTED = 1,
            BLANK_SELECTED = 2,
            EDIT = 3,
            REMOVE = 4,
            IMPORT_SELECT = 5,
            IMPORTING = 6
        };

        /// <summary>
        /// NULL until the first LoadUIMode call; pnl_Click treats NULL like the unselected state.
        /// </summary>
        UIMode currUIMode = UIMode.NULL;

        private DBManager_Edit editUC = new DBManager_Edit();
        private DBManager_Remove removeUC = new DBManager_Remove();
        private DBManager_Import importUC = new DBManager_Import();
        private DBManager_Importing importingUC = new DBManager_Importing();
        
        /// <summary>
        /// Index of the selected row, or -1 when none. Rows and lists share indices because each
        /// row's Tag holds its index as text.
        /// </summary>
        private int lastSelectedDBItem_Index = -1;
        private Panel pnlLastSelected = null;

        /// <summary>
        /// Online sources come first, then the rest, each group in the order DBMethods returned it;
        /// row i shows entry i.
        /// </summary>
        private List<DataSource> listDataSources = new List<DataSource>();
        // 0 -> DataSource number
        private List<RadioButton> listRads = new List<RadioButton>();
        // 0 -> DataSource number
        private List<Panel> listPnls = new List<Panel>();
        /// <summary>
        /// Row labels at matching indices; like the radio and panel lists, this list is rebuilt by
        /// each RefreshList.
        /// </summary>
        private List<Label> listLabels = new List<Label>();

        /// <summary>
        /// Row backgrounds for the highlighted and plain states.
        /// </summary>
        private Color clrSelected = Color.LightGray;
        private Color clrUnselected = Color.White;

        /// <summary>
        /// Rebuilds the rows from the database. Each row is a 26-pixel panel holding a radio button
        /// and a label, stacked from the top of pnlScrollView.
        /// </summary>
        private void RefreshList()
        {
            // The old selection points at rows about to be discarded, so it is cleared; a row must
            // be picked again before edit or remove can act.
            lastSelectedDBItem_Index = -1;
            pnlLastSelected = null;
            listDataSources.Clear();
            
            List<DataSource> listTempDs = DBMethods.GetAllDataSources();
            // Two passes keep online sources above offline ones without changing the order within
            // each group.
            foreach (DataSource val in listTempDs)
            {
                if(val.isOnlineSource)
                    listDataSources.Add(val);
            }
            foreach (DataSource val in listTempDs)
            {
                if (!val.isOnlineSource)
                    listDataSources.Add(val);
            }

            for (int i = 0; i < listRads.Count; i++)
            {
                RadioButton rad = listRads[i];
                rad = null;
            }
            for (int i = 0; i < listPnls.Count; i++)
            {
                Panel pan = listPnls[i];
                // Disposing a panel also disposes the radio button and label it contains, so those
                // lists only need clearing.
                pan.Dispose();
                pan = null;
            }
            for (int i = 0; i < listLabels.Count; i++)
            {
                Label lbl = listLabels[i];
                lbl = null;
            }

            listRads.Clear();
            listPnls.Clear();
            listLabels.Clear();
            int top = 0;

            for (int i = 0; i < listDataSources.Count; i++)
            {
                Panel pnl = new Panel();
                pnl.Parent = pnlScrollView;
                pnl.Size = new Size(pnlScrollView.Width, 26);
                pnl.Location = new Point(0, top);
                top += pnl.Height;
                pnl.Click += new EventHandler(pnl_Click);

                // Each radio button sits in its own panel, so Windows Forms does not group them;
                // rad_Click and pnl_Click uncheck the others by hand.
                RadioButton rad = new RadioButton();
                rad.Parent = pnl;
                rad.Location = new Point(5, 1);
                rad.Click += new EventHandler(rad_Click);
                rad.Text = "";

                Label lbl = new Label();
                lbl.Parent = pnl;
                lbl.Location = new Point(20, 6);
                lbl.Click += new EventHandler(lbl_Click);
                lbl.MinimumSize = new Size(pnl.Width - lbl.Location.X - SystemInformation.VerticalScrollBarWidth - 5, 0);
                lbl.BringToFront();
                if (listDataSources[i].isOnlineSource)
                {
                    lbl.Text = listDataSources[i].dataSourceName.Trim() + " - " + listDataSources[i].onlineDevSerial.Trim();
                }
                else
                {
                    lbl.Text = listDataSources[i].dataSourceName.Trim();
                }

                // The index tag ties every control in the row back to listDataSources; the click
                // handlers read it back with Convert.ToInt32.
                pnl.Tag = rad.Tag = lbl.Tag = i.ToString();

                listRads.Add(rad);
                listPnls.Add(pnl);
                listLabels.Add(lbl);
            }

            // Once the rows overflow the view, AutoScroll adds a vertical scroll bar, so rows are
            // narrowed by its width. For example, five rows give top 130, which exceeds the
            // 112-pixel designer height.
            if (top > pnlScrollView.Height)
            {
                for (int i = 0; i < listPnls.Count; i++)
                {
                    listPnls[i].Size = new Size(pnlScrollView.Width - SystemInformation.VerticalScrollBarWidth, listPnls[i].Height);
                }
            }
        }

        /// <summary>
        /// Import is refused if the trimmed name exactly matches a listed name, case-sensitively
        /// and against the stored names untrimmed. Otherwise the progress view is reset, the mode
        /// becomes IMPORTING, and parsing starts through RunWorkerAsync.
        /// </summary>
        private void importUC_ImportClicked(object sender, EventArgs e)
        {
            bool selectedNameExists = false;
            foreach(DataSource ds in listDataSources)
            {
                if (ds.dataSourceName == importUC.txtName.Text.Trim())
                {
                    selectedNameExists = true;
                    break;
                }
            }

            if (selectedNameExists)
            {
                MyMessageBox.Show("A data collection with this name already exists\nPlease enter a unique name", MyMessageBox.Icons.CROSS);
            }
            else
            {
                // Reset before the view is shown so a previous import's status and bar position
                // are not displayed.
                importingUC.lblStatus.Text = "";
                importingUC.pbar.Value = 0;
                LoadUIMode(UIMode.IMPORTING);

                sdCardParse = new SDCard_Parse(importUC.txtFile.Text.Trim(), importUC.txtName.Text.Trim());
                // Handlers are attached before the worker starts so that no early event is missed.
                sdCardParse.ImportComplete += new EventHandler(sdCardParse_ImportComplete);
                sdCardParse.ProgressUpdated += new EventHandler(sdCardParse_ProgressUpdated);
                sdCardParse.bgwParse.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only asks the parser to stop and changes no mode; sdCardParse_ImportComplete skips its
        /// error message when cancelImport is set.
        /// </summary>
        private void importingUC_CancelClicked(object sender, EventArgs e)
        {
            sdCardParse.CancelImport();
        }

        private void sdCardParse_ProgressUpdated(object sender, EventArgs e)
        {
            // ProgressBar.Value throws if intProgress falls outside the bar's Minimum..Maximum
            // range.
            importingUC.lblStatus.Text = sdCardParse.stProgress;
            importingUC.pbar.Value = sdCardParse.intProgress;
            // Right-aligns the status text with the bar's right edge. With the bar at X 10 and 200
            // wide, a 60-pixel label moves to X 150.
            importingUC.lblStatus.Location = new Point(importingUC.pbar.Location.X + importingUC.pbar.Width - importingUC.lblStatus.Width,
                                                        importingUC.lblStatus.Location.Y);
        }

        private void sdCardParse_ImportComplete(object sender, EventArgs e)
        {
            // Returns to the file-selection view first, so after a failure or a cancel the user
            // can try again; on success the code then moves on to the empty state.
            LoadUIMode(UIMode.IMPORT_SELECT);

            if (sdCardParse.successfulImport)
            {
                MyMessageBox.Show("SD card file successfully imported", MyMessageBox.Icons.TICK);
                // Rebuilding shows the new source and clears the selection.
                RefreshList();
                LoadUIMode(UIMode.BLANK_UNSELECTED);
            }
            else
            {
                if (!sdCardParse.cancelImport)
                {
                    string msg = "Error processing SD card file";
                    // The parser's own message replaces the generic one when it is not empty; a
                    // cancelled import shows nothing.
                    if (sdCardParse.err != "")
                    {
                        msg = sdCardParse.err;
                    }
                    MyMessageBox.Show(msg, MyMessageBox.Icons.CROSS);
                }
            }
        }

        private void removeUC_RemoveClicked(object sender, EventArgs e)
        {
            // Reads the selected entry, so a row must be selected; an index of -1 would throw
            // here.
            int dataSourceID = listDataSources[lastSelectedDBItem_Index].dataSourceID;

            // The data table name is the prefix followed by the numeric id, so id 7 gives the
            // prefix plus "7". The settings row is removed whether or not that table existed.
            string selectedSQLiteTableStr = DBMethods.dataTablePrefix + dataSourceID.ToString();
            if (DBMethods.DoesTableExist(selectedSQLiteTableStr))
            {
                DBMethods.DropTable(selectedSQLiteTableStr);
            }

            DBMethods.RemoveFromDVSettTable(dataSourceID);

            RefreshList();
            LoadUIMode(UIMode.BLANK_UNSELECTED);
        }

        private void CancelClicked(object sender, EventArgs e)
        {
            LoadUIMode(UIMode.BLANK_UNSELECTED);
        }

        /// <summary>
        /// Uses the same exact-match check as import. The list includes the selected source itself,
        /// so resubmitting its current name is reported as a duplicate.
        /// </summary>
        private void editUC_SaveClicked(object sender, EventArgs e)
        {
            bool selectedNameExists = false;
            foreach (DataSource ds in listDataSources)
            {
                if (ds.dataSourceName == editUC.txtDBName.Text.Trim())
                {
                    selectedNameExists = true;
                    break;
                }
            }

            if (selectedNameExists)
            {
                MyMessageBox.Show("A data collection with this name already exists\nPlease enter a unique name", MyMessageBox.Icons.CROSS);
            }
            else
            {
                // Only the name in the settings table changes, keyed by the selected source's id.
                DBMethods.UpdateNameInDVSettTable(listDataSources[lastSelectedDBItem_Index].dataSourceID, editUC.txtDBName.Text.Trim());

                RefreshList();
                LoadUIMode(UIMode.BLANK_UNSELECTED);
            }
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            // Label clicks are routed through the radio handler so every part of a row selects it
            // the same way.
            int index = Convert.ToInt32(lbl.Tag);
            rad_Click(listRads[index], EventArgs.Empty);
        }

        private void rad_Click(object sender, EventArgs e)
        {
            // Blocks selection changes while an import runs.
            if (currUIMode == UIMode.IMPORTING)
                return;

            RadioButton rad = (RadioButton)sender;
            int index = Convert.ToInt32(rad.Tag);
            for(int i = 0; i < listRads.Count; i++)
            {
                if (listRads[i] != rad)
                    listRads[i].Checked = false;
            }
            // Then runs the shared panel logic for the same row.
            pnl_Click(listPnls[index], EventArgs.Empty);
        }

        /// <summary>
        /// Library item panel background color changes on clicks.
        /// </summary>
        private void pnl_Click(object sender, EventArgs e)
        {
            // Ignored during an import. Clicking the row that is already selected skips the
            // highlight and radio updates, but the edit-button and mode rules below still apply.
            if (currUIMode == UIMode.IMPORTING)
                return;

            Panel pnlSender = (Panel)sender;
            if (pnlSender != pnlLastSelected)
            {
                pnlSender.BackColor = clrSelected;
                lastSelectedDBItem_Index = Convert.ToInt32(pnlSender.Tag);
                if (pnlLastSelected != null)
                    pnlLastSelected.BackColor = clrUnselected;
                pnlLastSelected = pnlSender;

                // Radios are touched only when needed; a radio click has already checked itself
                // and cleared the rest.
                if (!listRads[lastSelectedDBItem_Index].Checked)
                {
                    for (int i = 0; i < listRads.Count; i++)
                    {
                        if (i == lastSelectedDBItem_Index)
                            listRads[i].Checked = true;
                        else
                            listRads[i].Checked = false;
                    }
                }

                // Preloads the edit and remove views with this source, so a view that is already
                // open follows the new selection.
                editUC.txtDBName.Text = listDataSources[lastSelectedDBItem_Index].dataSourceName;

                // The second argument is true for offline sources.
                removeUC.UpdateWarningLabelAndUCSize(listDataSources[lastSelectedDBItem_Index].dataSourceName,
                                                     !listDataSources[lastSelectedDBItem_Index].isOnlineSource);
            }

            // The Edit button is hidden for online sources, which therefore cannot be renamed
            // here.
            if (listDataSources[lastSelectedDBItem_Index].isOnlineSource)
            {
                if (pnlEdit.Visible)
                    pnlEdit.Visible = false;
            }
            else
            {
                if (!pnlEdit.Visible)
                    pnlEdit.Visible = true;
            }

            // Moves to BLANK_SELECTED from states with no open view, and out of EDIT when the new
            // row is online. A REMOVE view, or EDIT on an offline row, stays open for the new
            // selection.
            if (currUIMode == UIMode.BLANK_UNSELECTED ||
                currUIMode == UIMode.IMPORT_SELECT ||
                currUIMode == UIMode.NULL ||
                (listDataSources[lastSelectedDBItem_Index].isOnlineSource && currUIMode == UIMode.EDIT))
            {
                LoadUIMode(UIMode.BLANK_SELECTED);
            }
        }

        private void pnlDone_Click(object sender, EventArgs e)
        {
            // Assumes this control sits two levels below a FormContainer; the cast throws if it is
            // hosted any other way.
            FormContainer f = (FormContainer)(Parent.Parent);
            f.Close();
        }

        private void pnlEdit_Click(object sender, EventArgs e)
        {
            LoadUIMode(UIMode.EDIT);
        }

        private void pnlRemove_Click(object sender, EventArgs e)
        {
            LoadUIMode(UIMode.REMOVE);
        }

        private void pnlImportSD_Click(object sender, EventArgs e)
        {
            // The importing view (and its cancel) stays up until the import completes.
            if (currUIMode == UIMode.IMPORTING)
                return;
            LoadUIMode(UIMode.IMPORT_SELECT);
        }

        // Load Page for UIMode page
        private void LoadUIMode(UIMode uiMode)
        {
            #region pnls
            // Button image paths; "_Selected" marks the button whose view is open, and ".png" is
            // appended after the switch.
            string edit = Statix.filePath_Dataviewer + "btn23_Edit";
            string remove = Statix.filePath_Dataviewer + "btn23_Remove";
            string import = Statix.filePath_Dataviewer + "btn23_ImportFromSDCard";
            string selected = "_Selected";
            string ext = ".png";
            #endregion

            // Formatting of labels
            if (uiMode == UIMode.BLANK_UNSELECTED ||
                uiMode == UIMode.IMPORT_SELECT)
            {
                if(pnlEdit.Visible)
                    pnlEdit.Visible = false;
                if(pnlRemove.Visible)
                    pnlRemove.Visible = false;
            }
            else
            {
                // Other modes reveal Remove once a row is selected, and Edit only for an offline
                // source. IMPORTING reveals neither and leaves their visibility as it was.
                if (!pnlEdit.Visible && lastSelectedDBItem_Index != -1 && uiMode != UIMode.IMPORTING)
                {
                    if (lastSelectedDBItem_Index < listDataSources.Count)
                    {
                        if (!listDataSources[lastSelectedDBItem_Index].isOnlineSource)
                            pnlEdit.Visible = true;
                    }
                }

                if (!pnlRemove.Visible && lastSelectedDBItem_Index != -1 && uiMode != UIMode.IMPORTING)
                    pnlRemove.Visible = true;
            }

            bool editEnabled = false;
            bool removeEnabled = false;
            bool importEnabled = false;
            bool importingEnabled = false;

            // Example: EDIT gives "btn23_Edit_Selected.png" for Edit, plain images for the other
            // buttons, and shows only editUC. NULL and both BLANK modes show no sub-view.
            switch (uiMode)
            {
                case UIMode.EDIT:
                    edit += selected;
                    editEnabled = true;
                    break;
                case UIMode.REMOVE:
                    remove += selected;
                    removeEnabled = true;
                    break;
                case UIMode.IMPORT_SELECT:
                    import += selected;
                    importEnabled = true;
                    break;
                case UIMode.IMPORTING:
                    import += selected;
                    importingEnabled = true;
                    break;
            }
            if (editUC.Visible != editEnabled)
                editUC.Visible = editEnabled;
            if (removeUC.Visible != removeEnabled)
                removeUC.Visible = removeEnabled;
            if (importUC.Visible != importEnabled)
                importUC.Visible = importEnabled;
            if (importingUC.Visible != importingEnabled)
                importingUC.Visible = importingEnabled;

            edit += ext;
            remove += ext;
            import += ext;

            // Tag holds the path of the loaded image, so a file is read only when the wanted image
            // changes. The designer leaves Tag null, so the first call loads all three.
            if (pnlEdit.Tag == null || pnlEdit.Tag.ToString() != edit)
            {
                pnlEdit.BackgroundImage = Image.FromFile(edit);
                pnlEdit.Tag = edit;
            }

            if (pnlRemove.Tag == null || pnlRemove.Tag.ToString() != remove)
            {
                pnlRemove.BackgroundImage = Image.FromFile(remove);
                pnlRemove.Tag = remove;
            }

            if (pnlImportSD.Tag == null || pnlImportSD.Tag.ToString() != import)
            {
                pnlImportSD.BackgroundImage = Image.FromFile(import);
                pnlImportSD.Tag = import;
            }

            // Recorded last; the click handlers use it to block input during an import and to
            // choose transitions.
            currUIMode = uiMode;
        }
    }
}
