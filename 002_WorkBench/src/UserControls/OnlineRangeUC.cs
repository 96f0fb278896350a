/*
 * Lets the user choose where a data display range starts, either as a relative window (the latest
 * N minutes to years) or as an absolute date and time picked with two pickers or a slider. The
 * slider spans from the earliest stored timestamp to the moment the control loaded. GetInfo reads
 * those bounds and any saved choice for Statix.devSerial, and fills dtMinDB and tsOnline, which
 * the slider and picker handlers use to map between slider position and time. Editing either group
 * of inputs selects its radio button. GetSelectedStartDateAsJulian resolves the active choice,
 * saves all settings back, and returns the start as a Julian value.
 */
using System;
using Define.Utilities;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;



namespace WorkBench.UserControls
{
    public partial class OnlineRangeUC : UserControl
    {
        /// <summary>
        /// Earliest timestamp in the source table; slider position 0 maps to this time.
        /// </summary>
        DateTime dtMinDB;
        DateTime dtMaxDB;
        /// <summary>
        /// Span from dtMinDB to the time GetInfo ran; slider Maximum maps to its end, and a zero
        /// span disables the slider mapping.
        /// </summary>
        TimeSpan tsOnline;

        public OnlineRangeUC() 
        {
            InitializeComponent();
            cmbLatestVal.SelectedIndex = 1;     //Hours
            // This comes after the combo assignment because that assignment fires
            // cmbLatestVal_SelectedIndexChanged, which checks radViewLatest.
            radViewFrom.Checked = true;
            GetInfo();
        }

        /// <summary>
        /// Returns false, leaving the pickers and range fields unset, when the table is missing or
        /// empty or a read fails; the constructor ignores the result.
        /// </summary>
        private bool GetInfo()
        {
            Statix.stJulFromDB = "";

            if (!DBMethods.DoesTableExist(Statix.stSourceTableName))
                return false;

            int numRows = DBMethods.GetNumRowsInTable(Statix.stSourceTableName);
            if (numRows < 1)
                return false;
            DataTable dtbl = null;
            if (!DBMethods.GenericDBread("SELECT DateTime(MIN(TimeStamp)) FROM " + Statix.stSourceTableName, ref dtbl))
                return false;
            if (dtbl == null || dtbl.Rows.Count < 1 || dtbl.Columns.Count < 1)
                return false;

            string minDate = dtbl.Rows[0][0].ToString();

            if (!DBMethods.GenericDBread("SELECT DateTime(MAX(TimeStamp)) FROM " + Statix.stSourceTableName, ref dtbl))
                return false;
            if (dtbl == null || dtbl.Rows.Count < 1 || dtbl.Columns.Count < 1)
                return false;

            string maxDate = dtbl.Rows[0][0].ToString();

            dtMinDB = Convert.ToDateTime(minDate);
            dtMaxDB = Convert.ToDateTime(maxDate);
            DateTime now = DateTime.Now;
            tsOnline = now - dtMinDB;

            // The limits are first widened to the full DateTimePicker range, so that setting
            // MinDate and then MaxDate to the table's bounds cannot conflict with limits left from
            // earlier.
            dtpFromTime.MaxDate = dtpFromDate.MaxDate = new DateTime(9998, 12, 31);
            dtpFromTime.MinDate = dtpFromDate.MinDate = new DateTime(1753, 1, 1);
            dtpFromTime.MinDate = dtpFromDate.MinDate = dtMinDB;
            dtpFromTime.MaxDate = dtpFromDate.MaxDate = now;

            lblSlideDesc.Text = Helper.FormatDateTime(dtMinDB);
            bool viewLatest = false;
            int latestVal = -1;
            int latestSelIdx = -1;
            DateTime dtFromDateAndTime = new DateTime();
            // Saved values go into the controls inside try, because a value outside a control's
            // range throws (for example a count below numLatestVal's minimum of 1, or a date
            // before dtMinDB). In that case the pickers fall back to the earliest timestamp.
            if (DBMethods.GetDBrange_From(Statix.devSerial, ref viewLatest, ref latestVal, ref latestSelIdx, ref dtFromDateAndTime))
            {
                try
                {
                    numLatestVal.Value = latestVal;
                    cmbLatestVal.SelectedIndex = latestSelIdx;
                    dtpFromDate.Value = dtpFromTime.Value = dtFromDateAndTime;
                    // Set last so that the saved choice overrides the radio changes made by the
                    // value-change handlers above.
                    radViewLatest.Checked = viewLatest;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Error processing online range db vals: " + ex);
                    dtpFromTime.Value = dtpFromDate.Value = dtMinDB;
                }
            }
            else
                dtpFromTime.Value = dtpFromDate.Value = dtMinDB;
            
            return true;
        }

        private void tbarFrom_Scroll(object sender, EventArgs e)
        {
            if (!radViewFrom.Checked)
                radViewFrom.Checked = true;
            if (tsOnline.Ticks == 0)
                return;
            int minimum = tbarFrom.Value;
            int maximum = tbarFrom.Maximum;
            // Example: slider at 250 of 1000 with a 40-day tsOnline gives a fraction of 0.25, so
            // the time is 10 days after dtMinDB.
            decimal fraction = ((decimal)minimum / ((decimal)maximum)); 
            long proportion = (long)(fraction * tsOnline.Ticks);
            TimeSpan tsAdjust = new TimeSpan(proportion);
            DateTime dtAdjust = dtMinDB + tsAdjust;
            lblSlideDesc.Text = Helper.FormatDateTime(dtAdjust);
            Helper.InvalidateAndRefreshControl(lblSlideDesc);
            // This fires dtpFromDateAndTime_ValueChanged, which recomputes the slider position
            // from this time.
            dtpFromTime.Value = dtpFromDate.Value = dtAdjust;
    
        }

        private void dtpFromDateAndTime_ValueChanged(object sender, EventArgs e)
        {
            if (!radViewFrom.Checked)
                radViewFrom.Checked = true;
            DateTime dateSide = dtpFromDate.Value;
            TimeSpan timeSide = new TimeSpan(dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second);
            // The date comes from one picker and the time of day from the other; milliseconds are
            // dropped.
            DateTime dtAdjust = new DateTime(dateSide.Year,  dateSide.Month, dateSide.Day, timeSide.Hours, timeSide.Minutes, timeSide.Seconds);

            lblSlideDesc.Text = Helper.FormatDateTime(dtAdjust);


            TimeSpan ts = dtAdjust - dtMinDB;
            if (ts.Ticks < 0)
                ts = new TimeSpan(0); 
            if (tsOnline.Ticks == 0)
                return;
            // Example: 10 days after dtMinDB with a 40-day tsOnline gives 0.25 × 1000 = 250, which
            // is then clamped to the trackbar range.
            decimal proportional = ((decimal)ts.Ticks / (decimal) tsOnline.Ticks);
            decimal value = proportional * tbarFrom.Maximum;
            int idxPos = (int) value;
            if (idxPos > tbarFrom.Maximum)
                idxPos = tbarFrom.Maximum;
            if (idxPos < 0)
                idxPos = 0;
            tbarFrom.Value = idxPos;
        }

        /// <summary>
        /// Changing the count selects View latest.
        /// </summary>
        private void numLatestVal_ValueChanged(object sender, EventArgs e)
        {
            if (!radViewLatest.Checked)
                radViewLatest.Checked = true;
        }

        private void cmbLatestVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!radViewLatest.Checked)
                radViewLatest.Checked = true;
        }

        /// <summary>
        /// Relative mode treats a month as 30 days and a year as 365 days. For example, 3 with
        /// Week(s) gives now minus 21 days. An unmatched index leaves tsFrom at zero, which gives
        /// now.
        /// </summary>
        public double GetSelectedStartDateAsJulian()
        {
            DateTime dtRet;
            dtRet = new DateTime();

            int numInt = (int)numLatestVal.Value;
            TimeSpan tsFrom = new TimeSpan();
            switch (cmbLatestVal.SelectedIndex)
            {
                case 0:
                    tsFrom = new TimeSpan(0, numInt, 0);
                    break;
                case 1:
                    tsFrom = new TimeSpan(numInt, 0, 0);
                    break;
                case 2:
                    tsFrom = new TimeSpan(numInt, 0, 0, 0);
                    break;
                case 3:
                    tsFrom = new TimeSpan(numInt * 7, 0, 0, 0);
                    break;
                case 4:
                    tsFrom = new TimeSpan(numInt * 30, 0, 0, 0);
                    break;
                case 5:
                    tsFrom = new TimeSpan(numInt * 365, 0, 0, 0);
                    break;
            }
            dtRet = DateTime.Now - tsFrom;

            //And now from slider values
            DateTime dtRetSlid;
            dtRetSlid = new DateTime();

            DateTime dateSlid = dtpFromDate.Value;
            TimeSpan timeSlid = new TimeSpan(dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second);
            dtRetSlid = new DateTime(dateSlid.Year, dateSlid.Month, dateSlid.Day, timeSlid.Hours, timeSlid.Minutes, timeSlid.Seconds);

            DateTime dtToUse = radViewLatest.Checked ? dtRet : dtRetSlid;

            //Before we return, save back to DB
            DBMethods.SaveDBrange_From(Statix.devSerial, radViewLatest.Checked, Convert.ToInt32(numLatestVal.Value), Convert.ToInt32(cmbLatestVal.SelectedIndex), dtRetSlid);

            // Only whole seconds are passed, so sub-second parts of dtRet are lost.
            return DBMethods.ConvertDateToJulian(dtToUse.Year, dtToUse.Month, dtToUse.Day, dtToUse.Hour, dtToUse.Minute, dtToUse.Second);
        }
    }
}
