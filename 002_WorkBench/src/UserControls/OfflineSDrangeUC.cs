using System;
using System.Data;
using System.Windows.Forms;

namespace WorkBench.UserControls
{
    /// <summary>
    /// From-to range of a stored sample table (a device's tbData_ table or an SD card's
    /// tbDataSD_ table): the pickers span the table's first and last samples and start at the
    /// range last used for it (DBMethods.SaveToAndFrom_DBranges), else the whole table.
    /// </summary>
    public partial class OfflineSDrangeUC : UserControl
    {
        public OfflineSDrangeUC()
        {
            InitializeComponent();
        }

        public bool Init(string tableName)
        {
            DataTable dt = null;
            if (!DBMethods.GenericDBread("SELECT DateTime(MIN(TimeStamp)), DateTime(MAX(TimeStamp)) FROM " + tableName, ref dt) ||
                dt.Rows.Count < 1 || dt.Rows[0][0] == DBNull.Value)
                return false;

            DateTime dtMin = Convert.ToDateTime(dt.Rows[0][0]);
            DateTime dtMax = Convert.ToDateTime(dt.Rows[0][1]);
            DateTime from = dtMin;
            DateTime to = dtMax;
            if (!DBMethods.GetDBrange_FromAndTo(tableName, ref from, ref to) || from > dtMax || to < dtMin)
            {
                from = dtMin;
                to = dtMax;
            }

            // Widest bounds first, so the new ones can be set whatever the old ones were
            foreach (DateTimePicker dtp in new DateTimePicker[] { dtpFromDate, dtpFromTime, dtpToDate, dtpToTime })
            {
                dtp.MaxDate = DateTimePicker.MaximumDateTime;
                dtp.MinDate = DateTimePicker.MinimumDateTime;
            }
            dtpFromDate.MinDate = dtpToDate.MinDate = dtMin;
            dtpFromDate.MaxDate = dtpToDate.MaxDate = dtMax;

            dtpFromDate.Value = dtpFromTime.Value = from < dtMin ? dtMin : from;
            dtpToDate.Value = dtpToTime.Value = to > dtMax ? dtMax : to;
            return true;
        }

        /// <summary>
        /// The date of each date picker with the time of its time picker, in whole seconds.
        /// </summary>
        public void GetFromAndTo(out DateTime from, out DateTime to)
        {
            from = dtpFromDate.Value.Date + new TimeSpan(dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second);
            to = dtpToDate.Value.Date + new TimeSpan(dtpToTime.Value.Hour, dtpToTime.Value.Minute, dtpToTime.Value.Second);
        }
    }
}
