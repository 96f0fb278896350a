/*
 * Loads display viewer settings from database rows into plain objects whose public fields the rest
 * of the program reads. DVSettClass either fetches a row by data source ID through DBMethods or
 * takes a row it is given, then reads the columns strictly by position with a running index, so
 * the code's read order must match the row's column order. DVSettClass_Online does the same for a
 * device serial's online range settings. Parsing errors are swallowed, so a partial row leaves the
 * earlier fields set and the rest at their defaults.
 */
using System;
using System.Linq;
using System.Data;

namespace WorkBench
{
    /// <summary>
    /// Title and axis captions for one graph, filled from three consecutive row columns in the
    /// order title, x axis, y axis.
    /// </summary>
    public class GraphLabels
    {
        public string title;
        public string x_axis;
        public string y_axis;

        public GraphLabels(string title, string x_axis, string y_axis)
        {
            this.title = title;
            this.x_axis = x_axis;
            this.y_axis = y_axis;
        }
    }
    /// <summary>
    /// Holds global variables for display viewer settings. 
    /// Can hold settings from an actual data source, or setup
    /// to hold online/linked settings.
    /// </summary>
    public class DVSettClass
    {
        /// <summary>
        /// Stays -1 when the ID constructor's lookup finds no row, because parsing is then skipped.
        /// </summary>
        public int dataSourceID = -1; // if set, this settings object will only contain this data sourse's settings
        public string dataSourceName = "";
        public bool isOnlineSource = false;
        public string onlineDevSerial;
        public bool autoScroll = false;
        /// <summary>
        /// When loaded from a row, this column is read as seconds, not minutes.
        /// </summary>
        public TimeSpan autoScrollRange = new TimeSpan(0, 2, 0);    // default to 2 mins - maintain backwards comp
        public bool lineBreakEnabled = false;
        /// <summary>
        /// Loaded from a row as whole minutes.
        /// </summary>
        public TimeSpan lineBreakRange;
        public bool showCursor = false;
        public DateTime dtStart;
        public DateTime dtEnd;

        public GraphLabels ch_Main_Labels;
        public GraphLabels ch_Dist_Labels;
        /// <summary>
        /// These array sizes (16, 4, 10, 16) must match the loop counts in ProcessDBRowIntoClass,
        /// or the loops overrun or leave entries null.
        /// </summary>
        public GraphLabels[] ch_SubGraph_Labels = new GraphLabels[16];
        public GraphLabels di_Tot_Main_Labels;
        public GraphLabels di_Tot_Dist_Labels;
        public GraphLabels[] di_SubGraph_Labels = new GraphLabels[4];
        public GraphLabels[] tot_SubGraph_Labels = new GraphLabels[10];
        public GraphLabels aux_Main_Labels;
        public GraphLabels aux_Dist_Labels;
        public GraphLabels[] aux_SubGraph_Labels = new GraphLabels[16];


        /// <summary>
        /// ProcessDBRowIntoClass does not fill this array, so it keeps its all-false start unless
        /// set elsewhere.
        /// </summary>
        public bool[] PrefUI = new bool[16]; // this array sets whether the per ch sub grpahs have the pref checked or not

        public bool excludeUnderEnabled = false;
        public int excludeUnderVal = 0;
        public bool excludeOverEnabled = false;
        public int excludeOverVal = 0;

        public bool autoDownload = false;
        public bool downloadPreview = false;
        public int previewSamples = 100;


        /// <summary>
        /// Constructor used to construct from view information
        /// </summary>
        public DVSettClass(int dataSourceID)
        {
            DataRow dsRow = null;
            // If no row is returned, every field keeps its initializer and the labels stay null.
            if (DBMethods.GetDVSettRow(dataSourceID, ref dsRow))
                ProcessDBRowIntoClass(dsRow);
        }


        /// <summary>
        /// Constructor used to import view state data (i.e. passing object around)
        /// </summary>
        public DVSettClass(DataRow row)
        {
            ProcessDBRowIntoClass(row);
        }


        public void ProcessDBRowIntoClass(DataRow row)
        {
            // Any exception ends parsing here, so later fields keep their defaults and label
            // arrays may hold nulls.
            try
            {
                int rowPos = 0;
                // rowPos is a column cursor that each read post-increments, so reordering
                // statements shifts every later column.
                this.dataSourceID = Convert.ToInt32(row[rowPos++]);

                // A flag is true only when the column's text is exactly "1"; any other text,
                // including "True", gives false.
                this.isOnlineSource = (row[rowPos++].ToString() == "1") ? true : false;

                this.onlineDevSerial = row[rowPos++].ToString();

                this.dataSourceName = row[rowPos++].ToString();

                this.autoScroll = (row[rowPos++].ToString() == "1") ? true : false;
                // For example, a stored 120 becomes a span of 2 minutes.
                this.autoScrollRange = new TimeSpan(0, 0, Convert.ToInt32(row[rowPos++]));

                this.lineBreakEnabled = (row[rowPos++].ToString() == "1") ? true : false;
                // For example, a stored 5 becomes a span of 5 minutes.
                lineBreakRange = new TimeSpan(0, Convert.ToInt32(row[rowPos++]), 0);

                this.showCursor = (row[rowPos++].ToString() == "1") ? true : false;
                // Skips three columns that this class does not read.
                rowPos += 3;

                this.excludeUnderEnabled = (row[rowPos++].ToString() == "1") ? true : false;
                this.excludeUnderVal = Convert.ToInt32(row[rowPos++]);
                this.excludeOverEnabled = (row[rowPos++].ToString() == "1") ? true : false;
                this.excludeOverVal = Convert.ToInt32(row[rowPos++]);

                this.autoDownload = (row[rowPos++].ToString() == "1") ? true : false;
                this.downloadPreview = (row[rowPos++].ToString() == "1") ? true : false;
                this.previewSamples = Convert.ToInt32(row[rowPos++]);

                // 1900-01-01 is the value left when a date column cannot be converted. rowPos is
                // incremented before Convert runs, so a failed date still advances the cursor and
                // keeps the label columns aligned.
                dtStart = dtEnd = new DateTime(1900, 1, 1);

                try
                {
                    this.dtStart = Convert.ToDateTime(row[rowPos++]);
                }
                catch { }

                try
                {
                    this.dtEnd = Convert.ToDateTime(row[rowPos++]);
                }
                catch { }

                // C# evaluates arguments left to right, so the three reads land in title, x_axis,
                // y_axis. All label groups together consume 156 columns.
                this.ch_Main_Labels = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                this.ch_Dist_Labels = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                for (int i = 0; i < 16; i++)
                    this.ch_SubGraph_Labels[i] = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                this.di_Tot_Main_Labels = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                this.di_Tot_Dist_Labels = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                for (int i = 0; i < 4; i++)
                    this.di_SubGraph_Labels[i] = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());

                for (int i = 0; i < 10; i++)
                    this.tot_SubGraph_Labels[i] = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());

                // add aux graph labels
                this.aux_Main_Labels = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                this.aux_Dist_Labels = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
                for (int i = 0; i < 16; i++)
                    this.aux_SubGraph_Labels[i] = new GraphLabels(row[rowPos++].ToString(), row[rowPos++].ToString(), row[rowPos++].ToString());
            }
            catch (Exception e_class)
            {

            }
        }
    }

    public class DVSettClass_Online
    {
        public ConnectedDisplayRangeType onlineDisplayRangeType = ConnectedDisplayRangeType.NULL;
        public DateTime viewFromDT;
        public TimeSpan viewLatestTimespan;

        public DVSettClass_Online(string serialNumber)
        {
            DataRow dsRow = null;
            // Parsing runs only when a row is found; otherwise the range type stays NULL.
            if (DBMethods.GetZenOnlineSettRow(serialNumber, ref dsRow))
                ProcessDBRowIntoClass(dsRow);
        }

        public void ProcessDBRowIntoClass(DataRow row)
        {
            try
            {
                // we have to skip over the first 3, these just hold the (online) ID, and the serial number
                int rowPos = 3;

                // we take the last view data range, as its stoed as TYPE  RANGE (1m/2m/3m/4m) + UNIT (m,h,d,w,y), we use the unit to know 
                // what range to convert to the timespan type
                this.onlineDisplayRangeType = (Convert.ToInt32(row[rowPos++]) == 1) ? ConnectedDisplayRangeType.VIEW_LATEST : ConnectedDisplayRangeType.VIEW_FROM;
                // Read as the count of units; the unit in the next column says what one unit
                // means.
                int rangeLength = Convert.ToInt32(row[rowPos++]);
                int rangeUnit = Convert.ToInt32(row[rowPos++]);
                // Units map as 0 minutes, 1 hours, 2 days, 3 weeks as 7 days, 4 months as 31 days,
                // 5 years as 365 days. For example, length 2 with unit 3 gives 14 days. Any other
                // unit leaves the span at zero.
                switch (rangeUnit)
                {
                    case 0: this.viewLatestTimespan = new TimeSpan(0, rangeLength, 0); break;
                    case 1: this.viewLatestTimespan = new TimeSpan(rangeLength, 0, 0); break;
                    case 2: this.viewLatestTimespan = new TimeSpan(rangeLength, 0, 0, 0); break;
                    case 3: this.viewLatestTimespan = new TimeSpan(rangeLength * 7, 0, 0, 0); break;
                    case 4: this.viewLatestTimespan = new TimeSpan(rangeLength * 31, 0, 0, 0); break;
                    case 5: this.viewLatestTimespan = new TimeSpan(rangeLength * 365, 0, 0, 0); break;
                }

                // add try/catch as if its a null we don't want to fall over
                try
                {
                    // If this column cannot be converted, viewFromDT keeps the default DateTime.
                    this.viewFromDT = Convert.ToDateTime(row[rowPos++]);
                }
                catch { }
            }
            catch (Exception e_class)
            {
                
            }
        }
    }
}
