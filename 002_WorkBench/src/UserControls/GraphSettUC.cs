/*
 * Shows the graph and online settings held in the static GraphSettClass as editable controls. The
 * constructor has the settings read from the database into that class, then copies them into the
 * controls through LoadClassIntoUC. The check-box handlers keep each number field enabled only
 * while its check box is ticked. The value controls are public fields, so other code can read them
 * directly.
 */
using System;
using System.Windows.Forms;

namespace WorkBench.UserControls
{
    public partial class GraphSettUC : UserControl
    {

        public GraphSettUC(DVtype dvType)
        {
            InitializeComponent();
            // The settings must be loaded into GraphSettClass before LoadClassIntoUC copies them,
            // so this order matters.
            GraphSettClass.ReadGraphSettFromDBtoClass();
            LoadClassIntoUC();
            this.Size = new System.Drawing.Size(432, 213);
        }

        public void LoadClassIntoUC()
        {
            //auto download and preview download-------
            chkAutoDownload.Checked = GraphSettClass.autoDownload;
            chkDownloadPreview.Checked = GraphSettClass.downloadPreview;
            numPreviewSamples.Value = GraphSettClass.previewSamples;

            //autoscroll-------------------------------
            chkAutoScroll.Checked = GraphSettClass.autoScroll;
            // Each part of the range goes to its own field, so 1 day 3 h 0 min 5 s shows as 1, 3,
            // 0, 5. A part outside its field's Minimum..Maximum makes the Value assignment throw
            // ArgumentOutOfRangeException.
            numDays.Value = GraphSettClass.autoScrollRange.Days;
            numHours.Value = GraphSettClass.autoScrollRange.Hours;
            numMins.Value = GraphSettClass.autoScrollRange.Minutes;
            numSecs.Value = GraphSettClass.autoScrollRange.Seconds;

            //break if no data
            chkLineBreak.Checked = GraphSettClass.lineBreakEnabled;
            // Picks the largest unit that divides the range evenly. For example, 14 days fails the
            // year and month tests but passes 14 % 7 == 0, so it shows as 2 weeks, while 60 days
            // shows as 2 months. A range under one minute matches no branch and leaves the unit
            // and count unchanged.
            if (GraphSettClass.lineBreakRange.TotalDays >= 365 &&
                GraphSettClass.lineBreakRange.TotalDays % 365 == 0)
            {
                cmbLineBreak.SelectedIndex = 5; //years
                numLineBreak.Value = (decimal)GraphSettClass.lineBreakRange.TotalDays / 365;
            }
            else if (GraphSettClass.lineBreakRange.TotalDays >= 30 &&
                GraphSettClass.lineBreakRange.TotalDays % 30 == 0)
            {
                cmbLineBreak.SelectedIndex = 4; //months
                // A "month" is matched as a multiple of 30 days, and the shown count divides by
                // 30 as well. So 30 days shows as 1 month.
                numLineBreak.Value = (decimal)GraphSettClass.lineBreakRange.TotalDays / 30;
            }
            else if (GraphSettClass.lineBreakRange.TotalDays >= 7 &&
    GraphSettClass.lineBreakRange.TotalDays % 7 == 0)
            {
                cmbLineBreak.SelectedIndex = 3; //weeks
                numLineBreak.Value = (decimal)GraphSettClass.lineBreakRange.TotalDays / 7;
            }
            else if (GraphSettClass.lineBreakRange.TotalDays >= 1)
            {
                cmbLineBreak.SelectedIndex = 2; //days
                numLineBreak.Value = (decimal)GraphSettClass.lineBreakRange.TotalDays;
            }
            else if (GraphSettClass.lineBreakRange.TotalHours >= 1)
            {
                cmbLineBreak.SelectedIndex = 1; //hours
                numLineBreak.Value = (decimal)GraphSettClass.lineBreakRange.TotalHours;
            }
            else if (GraphSettClass.lineBreakRange.TotalMinutes >= 1)
            {
                cmbLineBreak.SelectedIndex = 0; //minutes
                numLineBreak.Value = (decimal)GraphSettClass.lineBreakRange.TotalMinutes;
            }

            //exclude values------------
            chkExcludeOver.Checked = GraphSettClass.excludeOverEnabled;
            numExcludeOverVal.Value = GraphSettClass.excludeOverVal;
            chkExcludeUnder.Checked = GraphSettClass.excludeUnderEnabled;
            numExcludeUnderVal.Value = GraphSettClass.excludeUnderVal;

            //set enabled state for controls
            numLineBreak.Enabled = cmbLineBreak.Enabled = chkLineBreak.Checked;
            numExcludeOverVal.Enabled = chkExcludeOver.Checked;
            numExcludeUnderVal.Enabled = chkExcludeUnder.Checked;
        }

        private void chkExcludeOver_CheckedChanged(object sender, EventArgs e)
        {
            numExcludeOverVal.Enabled = (sender as CheckBox).Checked;
        }

        private void chkExcludeUnder_CheckedChanged(object sender, EventArgs e)
        {
            numExcludeUnderVal.Enabled = (sender as CheckBox).Checked;
        }

        private void chkLineBreak_CheckedChanged(object sender, EventArgs e)
        {
            // The count and the unit are enabled and disabled together.
            numLineBreak.Enabled = cmbLineBreak.Enabled = (sender as CheckBox).Checked;
        }

        private void btnGraphLabels_Click(object sender, EventArgs e)
        {
            GraphLabelsForm GraphLabelForm = new GraphLabelsForm();            
            // ShowDialog blocks until the labels form is closed.
            GraphLabelForm.ShowDialog();
        }
    }
}
