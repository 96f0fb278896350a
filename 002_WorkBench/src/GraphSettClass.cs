/*
 * Keeps the graph display settings as static fields that the rest of the program reads directly.
 * ReadGraphSettFromDBtoClass fills them from the first row of the tbGraphSett table.
 * SaveGraphSettToClassAndDB copies them from a GraphSettUC control and then calls
 * DBMethods.SaveGraphSett. Until the read method runs, the fields hold the defaults set here.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.IO.Ports;
using System.Security.Permissions;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SQLite;

using ZedGraph;
using Define.ModbusMaster;
using WorkBench.UserControls;

namespace WorkBench
{
    static class GraphSettClass
    {
        public static bool autoDownload = false;
        public static bool downloadPreview = false;
        public static int previewSamples = 100;
        public static bool autoScroll = false;
        public static TimeSpan autoScrollRange = new TimeSpan(0, 2, 0);
        public static bool lineBreakEnabled = false;
        public static TimeSpan lineBreakRange;
        public static bool excludeUnderEnabled = false;
        public static int excludeUnderVal = 0;
        public static bool excludeOverEnabled = false;
        public static int excludeOverVal = 0;

        public static void ReadGraphSettFromDBtoClass()
        {
            DataTable dt = null;
            DBMethods.GetEverythingFromTable("tbGraphSett", ref dt);
            if (dt != null)
            {
                DBMethods.PrintTableContents(dt);
                // Only row 0 is used, and columns 4 to 9 are not read. A flag counts as true only
                // when its text is exactly "1".
                autoScroll = dt.Rows[0][0].ToString() == "1" ? true : false;

                // Column 1 is taken as seconds, so 120 gives two minutes, the same as the field's
                // default.
                autoScrollRange = new TimeSpan(0, 0, Convert.ToInt32(dt.Rows[0][1]));

                lineBreakEnabled = dt.Rows[0][2].ToString() == "1" ? true : false;
                // Column 3 is taken as minutes. For example, 90 gives a span of one hour thirty
                // minutes.
                lineBreakRange = new TimeSpan(0, Convert.ToInt32(dt.Rows[0][3]), 0);

                excludeUnderEnabled = dt.Rows[0][10].ToString() == "1" ? true : false;
                excludeUnderVal = Convert.ToInt32(dt.Rows[0][11]);
                excludeOverEnabled = dt.Rows[0][12].ToString() == "1" ? true : false;
                excludeOverVal = Convert.ToInt32(dt.Rows[0][13]);

                autoDownload = dt.Rows[0][14].ToString() == "1" ? true : false;
                downloadPreview = dt.Rows[0][15].ToString() == "1" ? true : false;
                previewSamples = Convert.ToInt32(dt.Rows[0][16]);
            }
            else
            {
                // When the table could not be fetched, every field keeps its current value.
                Debug.WriteLine("Error in ReadGraphSettFromDBtoClass(), dt == null");
            }
        }
            
        public static void SaveGraphSettToClassAndDB(GraphSettUC pGraphSettUC)
        {
            autoDownload = pGraphSettUC.chkAutoDownload.Checked;
            downloadPreview = pGraphSettUC.chkDownloadPreview.Checked;
            previewSamples = (Int32)pGraphSettUC.numPreviewSamples.Value;
            
            autoScroll = pGraphSettUC.chkAutoScroll.Checked;
            // TimeSpan normalises the parts, so 0 days, 0 hours, 90 minutes and 0 seconds becomes
            // 1:30:00.
            autoScrollRange = new TimeSpan((Int32)pGraphSettUC.numDays.Value,
                (Int32)pGraphSettUC.numHours.Value,
                (Int32)pGraphSettUC.numMins.Value,
                (Int32)pGraphSettUC.numSecs.Value);

            lineBreakEnabled = pGraphSettUC.chkLineBreak.Checked;
            
            // Convert.ToInt32 rounds the decimal to the nearest integer, while the (Int32) casts
            // used elsewhere truncate.
            int num = Convert.ToInt32(pGraphSettUC.numLineBreak.Value);
            // Weeks, months and years are approximated as 7, 30 and 365 days, so 2 months gives 60
            // days. Any other index, such as -1 when nothing is selected, leaves lineBreakRange
            // unchanged.
            switch (pGraphSettUC.cmbLineBreak.SelectedIndex) //"Minutes", "Hours", "Days", "Weeks", "Months", "Years"
            {
                case 0:
                    lineBreakRange = new TimeSpan(0, num, 0);
                    break;
                case 1:
                    lineBreakRange = new TimeSpan(num, 0, 0);
                    break;
                case 2:
                    lineBreakRange = new TimeSpan(num, 0, 0, 0);
                    break;
                case 3:
                    lineBreakRange = new TimeSpan(num * 7, 0, 0, 0);
                    break;
                case 4:
                    lineBreakRange = new TimeSpan(num * 30, 0, 0, 0);
                    break;
                case 5:
                    lineBreakRange = new TimeSpan(num * 365, 0, 0, 0);
                    break;
            }

            excludeUnderEnabled = pGraphSettUC.chkExcludeUnder.Checked;
            excludeUnderVal = (Int32)pGraphSettUC.numExcludeUnderVal.Value;
            excludeOverEnabled = pGraphSettUC.chkExcludeOver.Checked;
            excludeOverVal = (Int32)pGraphSettUC.numExcludeOverVal.Value;

            // The save is called only after every field has been assigned from the control.
            DBMethods.SaveGraphSett();
        }
    }
}
