/*
 * Constructing the dialog only sets it up; showing it starts a background worker that writes a
 * header line, then reads the table a page at a time and appends each page's rows. After each page
 * the worker reports a percentage, and the progress bar shows it. The completion handler maps the
 * outcome to the dialog result, so callers just read what ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WorkBench.UserControls
{
    /// <summary>
    /// Exports the viewer's samples (the temp table Statix.stTempTableName, in time order) to a
    /// CSV file with the table view's columns, a page at a time behind a progress bar. The dialog
    /// closes itself: OK when every row was written, Abort on an error, Cancel when stopped.
    /// </summary>
    public class LengthyDGV : Form
    {
        /// <summary>
        /// Rows fetched per query: progress is reported, and a cancel noticed, once per page.
        /// </summary>
        const int pageRows = 1000;
        private string path;
        private int rowCount;
        private ProgressBar pBar = new ProgressBar();
        private BackgroundWorker bwExport = new BackgroundWorker();

        public LengthyDGV(string path, int rowCount)
        {
            this.path = path;
            this.rowCount = rowCount;

            // "#,0" groups thousands; for example, 12345 shows as "12,345" under an English
            // culture.
            Text = "Exporting " + rowCount.ToString("#,0") + " samples";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 80);
            pBar.SetBounds(12, 12, 296, 23);
            pBar.Parent = this;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(228, 45, 80, 26);
            btnCancel.Parent = this;
            btnCancel.Click += (s, e) => bwExport.CancelAsync();

            bwExport.WorkerReportsProgress = bwExport.WorkerSupportsCancellation = true;
            bwExport.DoWork += bwExport_DoWork;
            // BackgroundWorker raises this on the thread that started it, so setting pBar.Value
            // here is allowed.
            bwExport.ProgressChanged += (s, e) => pBar.Value = e.ProgressPercentage;
            bwExport.RunWorkerCompleted += bwExport_RunWorkerCompleted;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Work starts only once the modal dialog is on screen, so the completion handler's
            // Close ends a dialog that is already showing.
            bwExport.RunWorkerAsync();
        }

        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            using (StreamWriter sw = new StreamWriter(path))
            {
                // The loop builds the SELECT list (V1..V16) and the header (1..16) in step, so
                // both have 18 columns.
                string columns = "ID, DateTime(TimeStamp)";
                sw.Write("Index,Time Stamp");
                for (int i = 1; i < 17; i++)
                {
                    columns += ", V" + i;
                    sw.Write("," + i);
                }
                sw.WriteLine();

                // With rowCount 2500, the pages start at 0, 1000 and 2000, and the last page
                // returns 500 rows. With rowCount 0, the loop never runs and the file holds only
                // the header.
                for (int first = 0; first < rowCount; first += pageRows)
                {
                    if (bwExport.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    DataTable dt = null;
                    // The query orders by TimeStamp and then ID, so each OFFSET counts against the
                    // same ordering. A failed read throws, which ends the worker with e.Error set.
                    if (!DBMethods.GenericDBread("SELECT " + columns + " FROM " + Statix.stTempTableName + " ORDER BY TimeStamp ASC, ID ASC LIMIT @p0 OFFSET @p1", ref dt, pageRows, first))
                        throw new IOException("Error reading " + Statix.stTempTableName);
                    foreach (DataRow row in dt.Rows)
                        sw.WriteLine(string.Join(",", Array.ConvertAll(row.ItemArray, v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))));
                    // With rowCount 2500, after the second page this reports (1000 + 1000) * 100 /
                    // 2500 = 80.
                    bwExport.ReportProgress(Math.Min(100, (first + dt.Rows.Count) * 100 / rowCount));
                }
            }
        }

        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                System.Diagnostics.Debug.WriteLine("Error exporting CSV: " + e.Error);
            // Cancellation is tested first, then any error gives Abort; only a full run gives OK.
            DialogResult = e.Cancelled ? DialogResult.Cancel : (e.Error == null ? DialogResult.OK : DialogResult.Abort);
            Close();
        }
    }
}
