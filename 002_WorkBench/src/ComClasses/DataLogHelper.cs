/*
 * Reads logged samples from a data-logging device over Modbus, decodes them, and spreads the
 * results into DataTables, per-channel ZedGraph point lists and the database. The device keeps
 * three ring-buffer pointers (RRP, WP, RP) at fixed registers. GetPointersFromDevice reads them
 * and AssignPointerWithValue moves them. PollLogData reads one sample at the RP or RRP read
 * register, decodes it through BuildMessageSingleLogData and ProcessLogData, then steps a local
 * pointer copy forwards for RP or backwards for RRP, wrapping at samplesMax. ReadInfoRegister must
 * run before any decode, because it fills listChannelFormats and logDataReadLength. GenInit and
 * InitPoll prepare shared static state, and the BackgroundWorker handlers then read forward or
 * backward batches and raise static events when done.
 */
using System;
using Define.Utilities;
using System.Collections.Generic;
using System.Text;
using ZedGraph;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Diagnostics;
using Define.ModbusMaster;

namespace WorkBench.ComClasses
{
    /// <summary>
    /// Every field and method is static, so one set of pointer snapshots, tables and point lists
    /// serves the whole program and is reused from poll to poll until GenInit or Reinit replaces
    /// it.
    /// </summary>
    class DataLogHelper
    {

        /// <summary>
        /// Last progress percentage, clamped to 0..100 by the ProgressChanged handlers before they
        /// raise their events; subscribers read it here because the events carry only
        /// EventArgs.Empty.
        /// </summary>
        public static int progPerc;
        /// <summary>
        /// Whole seconds left after UpdateTimeRemainingFromProgress has taken whole minutes out
        /// into remainMins, rounded up with Math.Ceiling.
        /// </summary>
        public static double remainSec;
        public static int remainMins;
        public static double lastReadXDate;
        /// <summary>
        /// XDate of the newest sample read forward; InitPoll loads it from the database next to the
        /// stored RP, and PollEveryNewSample writes it back together with currentRP.
        /// </summary>
        public static double lastReadTimeStamp;
        /// <summary>
        /// RPpoll checks this after each sample and returns at once when it is set, so samples read
        /// so far are neither merged into the monitor lists nor copied to the grid table.
        /// </summary>
        public static bool cancelPoll = false;

        /// <summary>
        /// Set to true by PollEveryNewSample once it has read every sample pending since the stored
        /// RP.
        /// </summary>
        public static bool hasCaughtUp = false;

        /// <summary>
        /// Result of HasDeviceWrapped in InitPoll; stays false on a first run because there is no
        /// stored RP to check.
        /// </summary>
        public static bool hasWrapped = false;

        /// <summary>
        /// Number of samples bw_RP_Poll_DoWork reads; GetRP_RC computes it from WP and RP, and
        /// bw_RP_Wrapped_DoWork sets it to samplesMax - 4.
        /// </summary>
        public static int RP_readCount;

        /// <summary>
        /// Device clock minus PC clock, computed in InitPoll; DateTime.Now plus this value gives
        /// the device's current time.
        /// </summary>
        public static TimeSpan offset_from_dtTime;

        public static int currentRP;
        public static int currentRRP;
        /// <summary>
        /// WP_atFirstRead - 1, the newest filled slot; the backward readers move the device RP here
        /// once their reading is under way.
        /// </summary>
        public static int RP_nextRead;
        /// <summary>
        /// WP seen at the last forward poll; bw_RP_PollNoDB_DoWork and GetRP_RC count new samples
        /// from it.
        /// </summary>
        public static int WP_atLastPoll;
        public static bool eventHandlersLinked = false;
        /// <summary>
        /// bwInitPoll_DoWork reads every pending sample when fewer than initRead + initDisplayCount
        /// (110) are pending; otherwise PollInitialDisplay reads initRead consecutive samples and
        /// then initDisplayCount evenly spaced ones.
        /// </summary>
        public static int initDisplayCount = 100;
        public static int initRead = 10;
        /// <summary>
        /// Set once when the type is first initialized; PollInitialDisplay and PollEveryNewSample
        /// measure their elapsed time for the remaining-time estimate from it.
        /// </summary>
        private static DateTime dtAtStartOfPoll = DateTime.Now;
        private static DateTime timestampLatestSample = new DateTime();
        public static int displayCount;
        public static DateTime RRPsilentStartTime = new DateTime();
        /// <summary>
        /// XDate day number of the start of the display window, set by InitPoll only when that
        /// window reaches back into data already in the database.
        /// </summary>
        public static double minJulianRequiredDB = 0;
        /// <summary>
        /// Samples the silent backward reader still has to read; each bw_RRP_PollSilent_DoWork pass
        /// subtracts the batch it just read.
        /// </summary>
        public static int remaining_RRP_readCount = 0;
        public static int WP_atFirstRead;
        /// <summary>
        /// readCount is the number of samples between the stored RP and WP, from InitPoll;
        /// RP_fromDatabaseAtLaunch is the stored RP, or 0 when none exists.
        /// </summary>
        public static int readCount, RP_fromDatabaseAtLaunch, RRP_readCountRemaining;
        /// <summary>
        /// Day number of the last sample bw_RRP_Poll_DoWork read; as that reader goes backwards,
        /// this ends as the oldest sample it covered.
        /// </summary>
        public static double oldestDateFromDev = 0;
        /// <summary>
        /// Decides which backward reads and database writes the handlers do; with NULL,
        /// bw_RRP_DBSilent_DoWork writes nothing and bw_RRP_withDClessthanRRP_RC_DoWork reads
        /// nothing.
        /// </summary>
        public static RetroMethod thisRetroMethod = RetroMethod.NULL;
        /// <summary>
        /// Number of sample slots in the device ring buffer, so pointers run 0..samplesMax-1; the
        /// initializer stands only until GetSamplesMax succeeds.
        /// </summary>
        public static uint samplesMax = 31775;
        public static int DB_readCount = 0;
        /// <summary>
        /// Device-time start of the display window (device now minus
        /// GraphSettClass.autoScrollRange); backward display reading stops at the first sample at
        /// or before it.
        /// </summary>
        public static DateTime minDTrequiredDev = new DateTime();
        public static DateTime lastTimeUpdate = new DateTime();
        /// <summary>
        /// Every table here except tblBackLogForDGV gets the InitTables layout Date, Trigger,
        /// Channel1..Channel16, which is the 18-value row shape PollLogData adds.
        /// </summary>
        public static DataTable tblInitDisplay = new DataTable();
        /// <summary>
        /// Grid copy of read rows: Index, Date and the 16 channel strings, with the Trigger column
        /// left out.
        /// </summary>
        public static DataTable tblBackLogForDGV = new DataTable();
        /// <summary>
        /// Rows from bw_RRP_Poll_DoWork in newest-to-oldest order; bw_RRP_DB_DoWork stores them
        /// with InsertDataToDatabaseBackwards.
        /// </summary>
        public static DataTable tempTable = new DataTable();
        /// <summary>
        /// Rows added by bw_RP_PollNoDB_DoWork as new samples arrive; bw_RRP_DBSilent_DoWork writes
        /// them to the database.
        /// </summary>
        public static DataTable monitorTable = new DataTable();
        /// <summary>
        /// Rows older than the display window: the one boundary row moved out of tbl_Partial_RRP
        /// plus every row the silent backward reader adds.
        /// </summary>
        public static DataTable silentTable = new DataTable();
        public static DataTable tblDBsamples = new DataTable();
        /// <summary>
        /// Backward-read rows that fall inside the display window, newest first.
        /// </summary>
        public static DataTable tbl_Partial_RRP = new DataTable();
        /// <summary>
        /// Forward-read rows, cleared at the start of each RPpoll and bw_RP_Poll_DoWork pass before
        /// copying to the grid table.
        /// </summary>
        public static DataTable tbl_RP = new DataTable();
        public static BackgroundWorker bwInitPoll = new BackgroundWorker();
        public static BackgroundWorker bw_BackLog = new BackgroundWorker();
        public static BackgroundWorker bw_RP_Wrapped = new BackgroundWorker(); // Only RP data available in this poll
        public static BackgroundWorker bw_RRP_Poll = new BackgroundWorker();
        public static BackgroundWorker bw_RRP_DB = new BackgroundWorker();
        public static BackgroundWorker bw_RP_Poll = new BackgroundWorker();
        public static BackgroundWorker bw_RRP_PollSilent = new BackgroundWorker();
        public static BackgroundWorker bw_RRP_DBSilent = new BackgroundWorker();
        public static BackgroundWorker bw_RP_PollNoDB = new BackgroundWorker();
        public static BackgroundWorker bw_RRP_withDClessthanRRP_RC = new BackgroundWorker();
        /// <summary>
        /// Total samples the silent backward reader has to cover (readCount minus the samples read
        /// for display), used as its progress total.
        /// </summary>
        public static int silent_RRP_count = 0;
        /// <summary>
        /// Lets bw_RRP_PollSilent_DoWork stamp its start time only on its first pass, so the
        /// progress estimate spans every pass.
        /// </summary>
        public static bool bw_RRP_PollSilent_DoWork_FirstRun = true;
        /// <summary>
        /// Set by InitPoll when the display window needs no database data, or on a first run.
        /// </summary>
        public static bool DClessthanRRP_RC = false;
        /// <summary>
        /// True only when DClessthanRRP_RC was set because of a first run; the backward display
        /// reader then uses readCount as its exact total instead of an estimate.
        /// </summary>
        public static bool onlyDClessthanRCbecauseFirstRun = false;
        /// <summary>
        /// Each of these arrays holds 16 lists, index = channel - 1; arrPPList is filled by
        /// bw_RRP_Poll_DoWork.
        /// </summary>
        public static PointPairList[] arrPPList;
        /// <summary>
        /// Forward-read points go to postBulkProcMonitorPPL_1to16 once Statix.bulkPPLprocessingDone
        /// is set and to this set before that.
        /// </summary>
        public static PointPairList[] arrMonitorPPList_1to16;
        /// <summary>
        /// Backward-read points inside the display window, reversed to oldest-first when the
        /// display read ends.
        /// </summary>
        public static PointPairList[] arrPPL_bulkDisp_1to16;
        public static PointPairList[] postBulkProcMonitorPPL_1to16;
        /// <summary>
        /// Recreated at the start of each bw_RP_Poll_DoWork pass, then appended to the active
        /// monitor set.
        /// </summary>
        public static PointPairList[] arrRP_PPL = new PointPairList[16];
        /// <summary>
        /// Set once the REALTIME silent read has moved the device RP to WP_atFirstRead, so that
        /// move is done only once across passes.
        /// </summary>
        public static bool RP_movedToCorrectPosition = false;
        /// <summary>
        /// Set by bw_RP_PollNoDB_DoWork when WP has moved since the last poll, telling its
        /// completion listeners new points exist.
        /// </summary>
        public static bool newDataAdded = false;

        /// <summary>
        /// sampleSize and timeFormat are bytes 1 and 5 of the info response, stored by
        /// ProcessInfoResponse.
        /// </summary>
        private static int sampleSize;
        private static int timeFormat;
        /// <summary>
        /// Replaced by each ProcessLogData call; PollLogData and HasDeviceWrapped read it straight
        /// after a decode.
        /// </summary>
        public static SampleData sampleData;
        /// <summary>
        /// Registers to read per sample, computed by ProcessInfoResponse from the channel formats.
        /// </summary>
        public static int logDataReadLength;

        public static double ExtractNumbers(string Expression)
        {
            string sNumbers = null;
            char this_char;

            for (int i = 0; i < Expression.Length; i++)
            {
                this_char = Convert.ToChar(Expression.Substring(i, 1));
                if (Char.IsNumber(this_char) || this_char == '.' || this_char == '-') sNumbers += this_char.ToString();
            }
            return Convert.ToDouble(sNumbers);

        }

        /// <summary>
        /// Checks the log params to see whether any data has actually been logged.
        /// </summary>
        /// <returns>
        /// Boolean, true if any data logged
        /// </returns>
        public static bool HasDataLogging()
        {
            // GetSamplesMax writes samplesMax only on a successful read, so after a failed read
            // the previous value decides the result.
            DataLogHelper.GetSamplesMax(ref samplesMax);

            if (samplesMax != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // DATA Processing
        public static void GenInit()
        {
            // Reinit must run first so InitTables adds columns to the fresh tables it creates.
            Reinit();
            InitTables();

            // Each array gets 16 empty lists so later code can index any channel without null
            // checks.
            arrPPList = new PointPairList[16];
            arrMonitorPPList_1to16 = new PointPairList[16];
            arrPPL_bulkDisp_1to16 = new PointPairList[16];
            postBulkProcMonitorPPL_1to16 = new PointPairList[16];
            for (int x = 0; x < 16; x++)
            {
                arrPPList[x] = new PointPairList();
                arrMonitorPPList_1to16[x] = new PointPairList();
                arrPPL_bulkDisp_1to16[x] = new PointPairList();
                postBulkProcMonitorPPL_1to16[x] = new PointPairList();
            }

            // Fills Statix present-module flags and decimal places that float formatting relies
            // on; its result is ignored here.
            AssignPollDependantConfigData();
        }

        /// <summary>
        /// Takes the snapshots every later poll works from: pointers, stored RP and time,
        /// readCount, the device clock offset and the display-window flags. An exception is logged
        /// and leaves the fields set so far as they are.
        /// </summary>
        public static void InitPoll()
        {

            Debug.WriteLine("InitPoll() entry");
            try
            {

                // samplesMax must be current before the wraparound arithmetic for readCount below.
                GetSamplesMax(ref samplesMax);

                ushort[] ptrs = null;
                // GetPointersFromDevice returns them as [RRP, WP, RP].
                if (!GetPointersFromDevice(ref ptrs)) return;

                currentRP = ptrs[2];
                WP_atLastPoll = ptrs[1];
                WP_atFirstRead = ptrs[1];
                // WP points at the next slot to be written, so WP - 1 is the newest filled slot.
                RP_nextRead = WP_atFirstRead - 1;

                Debug.WriteLine(
                    "RRP: " + ptrs[0].ToString() + "\n" +
                    "WP: " + ptrs[1].ToString() + "\n" +
                    "RP: " + ptrs[2].ToString()
                    );

                bool firstRun = false;
                // A value of -1 means no RP is stored for this serial, which is treated as a first
                // run starting at slot 0.
                RP_fromDatabaseAtLaunch = DBMethods.ReadRPFromDB(Statix.devSerial);
                if (RP_fromDatabaseAtLaunch == -1)
                {
                    RP_fromDatabaseAtLaunch = 0;
                    firstRun = true;
                }
                // Any other negative value is also clamped to 0.
                if (RP_fromDatabaseAtLaunch < 0) RP_fromDatabaseAtLaunch = 0;

                hasWrapped = false;
                // The time stored with the RP is that of the sample before it; a poll that reads no
                // new sample stores it back as it was.
                lastReadTimeStamp = DBMethods.ReadRPTimeFromDB(Statix.devSerial);
                // The wrap check needs a stored RP and time, so it is skipped on a first run.
                if (!firstRun)
                {
                    hasWrapped = HasDeviceWrapped(RP_fromDatabaseAtLaunch, lastReadTimeStamp);
                }

                // Samples from stored RP up to WP, with wrap and minus one. Example with
                // samplesMax 31775: RP 100, WP 500 gives 400, then 399; RP 31000, WP 200 gives
                // -30800, so 31775 + 1 - 31000 + 200 = 976, then 975.
                readCount = WP_atFirstRead - RP_fromDatabaseAtLaunch;
                if (readCount < 0) readCount = (int)samplesMax + 1 - RP_fromDatabaseAtLaunch + WP_atFirstRead;
                if (readCount != 0) readCount--;
                RRP_readCountRemaining = readCount;

                Debug.WriteLine("RP_fromDatabaseAtLaunch: " + RP_fromDatabaseAtLaunch.ToString());
                Debug.WriteLine("RRP_readCount: " + readCount.ToString());


                TimeSpan timespan_since_midnight = new TimeSpan();
                // The device time of day is added to today's PC date, so the offset assumes both
                // clocks are on the same calendar day.
                bool dt_result = ComFunctions.ReadTimespanSinceMidnight(ref timespan_since_midnight);  // check time since midnight

                Debug.WriteLine("timespan_since_midnight: " + timespan_since_midnight.ToString());

                DateTime now_system = System.DateTime.Now;

                DateTime startOfToday_device = new DateTime(
                    now_system.Year,
                    now_system.Month,
                    now_system.Day,
                    0, 0, 0);


                startOfToday_device = startOfToday_device + timespan_since_midnight;
                // Example: device time 10:00:30 against PC time 10:00:00 gives an offset of +30 s,
                // added to DateTime.Now wherever device time is needed.
                offset_from_dtTime = startOfToday_device - now_system;

                DateTime now_device = System.DateTime.Now + offset_from_dtTime;
                // Start of the display window in device time; backward display reading stops once
                // samples are older than this.
                minDTrequiredDev = System.DateTime.Now + offset_from_dtTime - GraphSettClass.autoScrollRange;
                DClessthanRRP_RC = false;


                if (!firstRun)
                {
                    DateTime maxDTinDB = new DateTime();
                    DBMethods.GetLastEnteredTimeInDB(Statix.devSerial, ref maxDTinDB);
                    Debug.WriteLine("maxDTinDB: " + maxDTinDB.ToString());



                    // When the newest stored sample plus the window length is still earlier than
                    // device now, the whole window lies after the database data. Example: a window
                    // of 1 h with the newest stored sample 2 h old sets the flag.
                    if ((maxDTinDB + GraphSettClass.autoScrollRange) < now_device)
                    {
                        Debug.WriteLine("appSettings[0] != init &&&&&& .... displayed data does not require the database");
                        DClessthanRRP_RC = true;
                        displayCount = 36;

                    }
                    else
                    {
                        Debug.WriteLine("appSettings[0] != init &&&&&& displayed data will be made up from both dev + database");

                        // Otherwise the window start is turned into a ZedGraph Julian day so
                        // database reads can start from it.
                        DateTime dt_startOfDBRange = now_device - GraphSettClass.autoScrollRange;
                        Debug.WriteLine("dt_startOfDBRange: " + dt_startOfDBRange.ToString());
                        minJulianRequiredDB = ZedGraph.XDate.CalendarDateToJulianDay(
                            dt_startOfDBRange.Year,
                            dt_startOfDBRange.Month,
                            dt_startOfDBRange.Day,
                            dt_startOfDBRange.Hour,
                            dt_startOfDBRange.Minute,
                            dt_startOfDBRange.Second
                            );
                        displayCount = 36;
                    }
                }
                else
                {
                    Debug.WriteLine("appSettings[0] == init..... first run of app");
                    // On a first run both flags are set, so the backward display reader takes
                    // readCount as its exact total.
                    DClessthanRRP_RC = onlyDClessthanRCbecauseFirstRun = true;
                    displayCount = 36;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from device or database calls end here with only a debug line, so
                // callers cannot tell a failed init from a good one.
                Debug.WriteLine("Error in newPoll: " + ex);
            }
            Debug.WriteLine("InitPoll() exit");
        }

        /// <summary>
        /// Drops the rows of the previous session by replacing the working tables, and clears the
        /// position and mode flags that InitPoll and the workers set.
        /// </summary>
        public static void Reinit()
        {
            tempTable = new DataTable();
            monitorTable = new DataTable();
            silentTable = new DataTable();
            tblDBsamples = new DataTable();
            tbl_Partial_RRP = new DataTable();
            tbl_RP = new DataTable();

            silent_RRP_count = 0;
            RP_movedToCorrectPosition = newDataAdded = onlyDClessthanRCbecauseFirstRun = DClessthanRRP_RC = false;
            minDTrequiredDev = new DateTime();
        }

        /// <summary>
        /// Gives each working table its column layout; tblBackLogForDGV and tblInitDisplay are
        /// recreated, and the other five have columns cleared and re-added.
        /// </summary>
        public static void InitTables()
        {

            #region Init innumerate tables


            // Every column is a string here, so the DateTime taken from source tables is stored as
            // text.
            tblBackLogForDGV = new DataTable();
            tblBackLogForDGV.Columns.Add("Index", typeof(string));
            tblBackLogForDGV.Columns.Add("Date", typeof(string));
            for (int x = 1; x < 17; x++) tblBackLogForDGV.Columns.Add("Channel" + x, typeof(string));

            // Date is typed DateTime, so the date string PollLogData adds is converted by the
            // DataTable when the row is added.
            tblInitDisplay = new DataTable();
            tblInitDisplay.Columns.Add("Date", typeof(DateTime));
            tblInitDisplay.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) tblInitDisplay.Columns.Add("Channel" + x, typeof(string));

            if (tempTable != null) tempTable.Columns.Clear();
            tempTable.Columns.Add("Date", typeof(DateTime));
            tempTable.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) tempTable.Columns.Add("Channel" + x, typeof(string));

            if (monitorTable != null) monitorTable.Columns.Clear();
            monitorTable.Columns.Add("Date", typeof(DateTime));
            monitorTable.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) monitorTable.Columns.Add("Channel" + x, typeof(string));

            if (silentTable != null) silentTable.Columns.Clear();
            silentTable.Columns.Add("Date", typeof(DateTime));
            silentTable.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) silentTable.Columns.Add("Channel" + x, typeof(string));

            if (tbl_Partial_RRP != null) tbl_Partial_RRP.Columns.Clear();
            tbl_Partial_RRP.Columns.Add("Date", typeof(DateTime));
            tbl_Partial_RRP.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) tbl_Partial_RRP.Columns.Add("Channel" + x, typeof(string));

            if (tbl_RP != null) tbl_RP.Columns.Clear();
            tbl_RP.Columns.Add("Date", typeof(DateTime));
            tbl_RP.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) tbl_RP.Columns.Add("Channel" + x, typeof(string));

            #endregion
        }

        /// <summary>
        /// Gets an estimate of the number of samples required
        /// </summary>
        static int EstimateTotalSamples(int pCounter, TimeSpan pPrefTS, double first, double latest)
        {
            // Extrapolates a total from the fraction of the window the read samples already span.
            // Example: 50 samples spanning 6 min of a 60 min range give 0.1, so 50 / 0.1 = 500. A
            // fraction of 0.01 or less, including a negative span, returns -1.
            DateTime dtFirst = MyConvert_ZedGraph.XDate_to_DateTime(first);
            DateTime dtLatest = MyConvert_ZedGraph.XDate_to_DateTime(latest);

            // With backward reads, first is the newest X and latest the oldest, so this is the
            // time span covered so far.
            TimeSpan tsAvePerSample = dtFirst - dtLatest;
            double dSamples = tsAvePerSample.TotalSeconds / pPrefTS.TotalSeconds;

            if (dSamples > 0.01) return Convert.ToInt32(pCounter / dSamples);

            return -1;
        }

        /// <summary>
        /// Average ticks per sample so far times samples left. Example: 20 of 100 samples in 10 s
        /// gives 0.5 s each, 80 left, 40 s. An estimate of 200 s becomes 3 min 20 s. pCounter must
        /// be above zero.
        /// </summary>
        public static void UpdateTimeRemainingFromProgress(int pCounter, int pTotalSamples, DateTime pDTatStartOfPoll)
        {
            TimeSpan elTS = DateTime.Now - pDTatStartOfPoll;

            long dTickElapsed = elTS.Ticks / pCounter;
            int samplesLeft = pTotalSamples - pCounter;

            long dtIncrement = dTickElapsed * samplesLeft;

            TimeSpan tsRemaining = new TimeSpan(dtIncrement);
            remainSec = tsRemaining.TotalSeconds;
            remainMins = 0;
            // Moves whole minutes into remainMins by repeated subtraction, leaving remainSec below
            // 60.
            if (remainSec > 59)
            {
                while (remainSec > 59)
                {
                    remainSec -= 60;
                    remainMins++;
                }
            }
            remainSec = Math.Ceiling(remainSec);

        }

        /// <summary>
        /// Reports the floored share of pCounter in totalSamples, clamped to 0..100; 37 of 120
        /// reports 30. An exception from ReportProgress, such as a worker without
        /// WorkerReportsProgress, is only logged.
        /// </summary>
        public static void ReportProgressPolling(BackgroundWorker pBGW, int pCounter, int totalSamples)
        {
            try
            {
                double dPerc = (((double)pCounter / totalSamples) * 100.0);
                dPerc = Math.Floor(dPerc);
                if (dPerc > 100) dPerc = 100;
                if (dPerc < 0) dPerc = 0;

                int sub_per = Convert.ToInt32(dPerc);
                pBGW.ReportProgress(sub_per);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception in ReportProgressPolling:\n" + ex.ToString());
            }
        }

        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the starting thread when that thread has a
        /// synchronization context; the value is clamped before listeners read progPerc.
        /// </summary>
        public static void ProgressChangedGeneric(object sender, ProgressChangedEventArgs e)
        {
            progPerc = e.ProgressPercentage;
            if (progPerc > 100) progPerc = 100;
            if (progPerc < 0) progPerc = 0;

            if (Event_ProgressChanged_Generic != null) Event_ProgressChanged_Generic(null, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a quick preview when many samples are pending: initRead consecutive samples from
        /// the stored RP, then initDisplayCount samples spread evenly over the rest, without
        /// storing anything to the database.
        /// </summary>
        static void PollInitialDisplay()
        {
            PointPairList[] pplArr_previewSample = new PointPairList[16];
            for (int x = 0; x < 16; x++)
            {
                pplArr_previewSample[x] = new PointPairList();
            }

            // Consecutive reads from the stored RP; PollLogData steps currentRP after each slot it
            // handles.
            for (int x = 0; x < initRead; x++)
            {
                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tblInitDisplay, ref pplArr_previewSample, ref timestampLatestSample))
                {
                    // Progress counts against 110 reads in total, so the evenly spaced phase
                    // continues the same scale.
                    UpdateTimeRemainingFromProgress(x + 1, initRead + initDisplayCount, dtAtStartOfPoll);
                    ReportProgressPolling(bwInitPoll, x + 1, initRead + initDisplayCount);
                }
            }

            // The device RP is rewritten if it disagrees with the local copy, so the jumps below
            // start from a known slot.
            ushort[] ptrs = null;
            if (!GetPointersFromDevice(ref ptrs)) return;
            if (ptrs[2] != currentRP) AssignPointerWithValue(LogPollType.RP, currentRP);



            // Stride through the remaining samples. Example: readCount 5010 gives (5010 - 10) /
            // 100 = 50.
            decimal fseg_dec = ((decimal)(readCount - initRead)) / ((decimal)initDisplayCount);
            int fseg = (int)Math.Floor(fseg_dec);
            for (int x = 0; x < initDisplayCount; x++)
            {
                // Adds fseg - 1 because the previous successful PollLogData already stepped one
                // slot, giving a net stride of fseg.
                currentRP += fseg - 1;

                // Wraps past the end. Example with samplesMax 31775: 31770 + 49 = 31819 becomes
                // 44.
                if (currentRP > (samplesMax - 1)) currentRP -= (int)samplesMax;
                if (currentRP < 0) currentRP = 0;
                if (x % 100 == 0) Debug.WriteLine("i = " + x + ", Setting RP to " + currentRP + " for read");
                AssignPointerWithValue(LogPollType.RP, currentRP);

                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tblInitDisplay, ref pplArr_previewSample, ref timestampLatestSample))
                {
                    UpdateTimeRemainingFromProgress(initRead + x + 1, initRead + initDisplayCount, dtAtStartOfPoll);
                    ReportProgressPolling(bwInitPoll, initRead + x + 1, initRead + initDisplayCount);
                }

            }


            XDate xFirst = (XDate)pplArr_previewSample[0][0].X;
            DateTime firstXdt = xFirst.DateTime;
            XDate xLast = (XDate)pplArr_previewSample[0][pplArr_previewSample.Length - 1].X;
            DateTime lastXdt = xLast.DateTime;

            // Only channels that got points are appended, into whichever monitor set is active.
            for (int x = 0; x < 16; x++)
            {
                if (pplArr_previewSample[x].Count > 0)
                {
                    if (Statix.bulkPPLprocessingDone) postBulkProcMonitorPPL_1to16[x].Add(pplArr_previewSample[x]);
                    else arrMonitorPPList_1to16[x].Add(pplArr_previewSample[x]);
                }
            }

        }


        /// <summary>
        /// Reads every pending sample forward into tblInitDisplay, stores them and the new RP with
        /// its timestamp in the database, merges the points into the monitor set and copies the
        /// rows to the grid table.
        /// </summary>
        static void PollEveryNewSample()
        {
            PointPairList[] pplArr_previewSample = new PointPairList[16];
            for (int x = 0; x < 16; x++)
            {
                pplArr_previewSample[x] = new PointPairList();
            }

            // Reads readCount samples; a slot PollLogData fails on counts towards the loop even
            // though it adds no row.
            for (int x = 0; x < readCount; x++)
            {

                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tblInitDisplay, ref pplArr_previewSample, ref timestampLatestSample))
                {
                    // Timestamp of the newest sample so far, stored with the RP so the next
                    // launch's HasDeviceWrapped can compare.
                    lastReadTimeStamp = new XDate(timestampLatestSample);
                    UpdateTimeRemainingFromProgress(x + 1, readCount, dtAtStartOfPoll);
                    ReportProgressPolling(bwInitPoll, x + 1, readCount);
                }

            }

            if (arrPPL_bulkDisp_1to16[0].Count > 0)
            {
                XDate xFirst = (XDate)pplArr_previewSample[0][0].X;
                DateTime firstXdt = xFirst.DateTime;
                XDate xLast = (XDate)pplArr_previewSample[0][pplArr_previewSample[0].Count - 1].X;
                DateTime lastXdt = xLast.DateTime;

            }
            // Rows are stored before the RP is saved, so a restart with the new RP does not skip
            // unsaved samples.
            DBMethods.monitorInsertDataToDatabase(Statix.devSerial, tblInitDisplay);
            // Saves the pair that InitPoll reads back on the next launch: the RP and the time of
            // the sample just before it.
            DBMethods.WriteRPtoDatabaseWithXDate(Statix.devSerial, currentRP, lastReadTimeStamp);

            // Only channels with points are appended to the monitor set that
            // Statix.bulkPPLprocessingDone selects.
            for (int x = 0; x < 16; x++)
            {
                if (pplArr_previewSample[x].Count > 0)
                {
                    if (Statix.bulkPPLprocessingDone) postBulkProcMonitorPPL_1to16[x].Add(pplArr_previewSample[x]);
                    else arrMonitorPPList_1to16[x].Add(pplArr_previewSample[x]);
                }
            }

            // Copies columns 0 and 2..17, leaving out Trigger, and numbers rows from 1 on each
            // call.
            for (int i = 0; i < tblInitDisplay.Rows.Count; i++)
            {
                tblBackLogForDGV.Rows.Add((i + 1).ToString(),
                    tblInitDisplay.Rows[i][0],
                    tblInitDisplay.Rows[i][2],
                    tblInitDisplay.Rows[i][3],
                    tblInitDisplay.Rows[i][4],
                    tblInitDisplay.Rows[i][5],
                    tblInitDisplay.Rows[i][6],
                    tblInitDisplay.Rows[i][7],
                    tblInitDisplay.Rows[i][8],
                    tblInitDisplay.Rows[i][9],
                    tblInitDisplay.Rows[i][10],
                    tblInitDisplay.Rows[i][11],
                    tblInitDisplay.Rows[i][12],
                    tblInitDisplay.Rows[i][13],
                    tblInitDisplay.Rows[i][14],
                    tblInitDisplay.Rows[i][15],
                    tblInitDisplay.Rows[i][16],
                    tblInitDisplay.Rows[i][17]
                    );
            }

            // Marks that the backlog since the stored RP has been read in full.
            hasCaughtUp = true;

        }


        /// <summary>
        /// Starts both device and local RP at the stored RP, then reads all pending samples or only
        /// a preview depending on how many are pending.
        /// </summary>
        public static void bwInitPoll_DoWork(object sender, DoWorkEventArgs e)
        {


            AssignPointerWithValue(LogPollType.RP, RP_fromDatabaseAtLaunch);
            currentRP = RP_fromDatabaseAtLaunch;


            // Fewer than 110 pending samples are all read; more take the preview path.
            if (readCount < initRead + initDisplayCount) PollEveryNewSample();
            else PollInitialDisplay();

            // Progress is forced to 100 even when the loops reported less, for example after
            // failed slots.
            bwInitPoll.ReportProgress(100);

            ushort[] ptrs = null;
            if (!GetPointersFromDevice(ref ptrs)) return;

            // Leaves the device RP where local reading stopped, so the next forward poll continues
            // from there.
            if (ptrs[2] != currentRP)
            {
                AssignPointerWithValue(LogPollType.RP, currentRP);
            }
        }

        public static void bwInitPoll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Debug.WriteLine("bwNewPoll_RunWorkerCompleted() entry");

            // Raised with a null sender and EventArgs.Empty; listeners read the shared static
            // fields.
            if (Event_BW_InitPoll_RunWorkerCompleted != null) Event_BW_InitPoll_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the whole backlog since the stored RP forward through RPpoll.
        /// </summary>
        public static void bw_BackLog_DoWork(object sender, DoWorkEventArgs e)
        {
            AssignPointerWithValue(LogPollType.RP, RP_fromDatabaseAtLaunch);
            currentRP = RP_fromDatabaseAtLaunch;
            RPpoll(readCount, bw_BackLog);
        }

        public static void bw_BackLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (Event_BW_BackLog_RunWorkerCompleted != null) Event_BW_BackLog_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads pReadCount samples forward from currentRP into tbl_RP and fresh local lists, then
        /// merges the points into the active monitor set and copies rows to the grid table.
        /// </summary>
        public static void RPpoll(int pReadCount, BackgroundWorker bgw)
        {
            PointPairList[] pplArr_previewSample = new PointPairList[16];
            for (int x = 0; x < 16; x++)
            {
                pplArr_previewSample[x] = new PointPairList();
            }

            // Only this pass's rows are merged and copied into the grid.
            if (tbl_RP.Rows.Count > 0) tbl_RP.Clear();

            DateTime startDT = DateTime.Now;
            DateTime timestampThisSample = new DateTime();
            for (int x = 0; x < pReadCount; x++)
            {

                if (PollLogData(LogPollType.RP, ref currentRP, true, ref tbl_RP, ref pplArr_previewSample, ref timestampThisSample))
                {
                    // Newest timestamp kept so it can later be saved next to the RP.
                    lastReadTimeStamp = new XDate(timestampThisSample);
                    UpdateTimeRemainingFromProgress(x + 1, pReadCount, startDT);
                    ReportProgressPolling(bgw, x + 1, pReadCount);
                }

                // Cancelling returns before the merge, so points read this pass stay only in the
                // local lists.
                if (cancelPoll)
                {
                    Debug.WriteLine("!!!!!!Caught cancelPoll!!!!!!");
                    return;
                }
            }
            // Reports 99 before the merge and grid copy run; the completion event follows them.
            bgw.ReportProgress(99);

            for (int x = 0; x < 16; x++)
            {
                if (pplArr_previewSample[x].Count > 0)
                {
                    if (Statix.bulkPPLprocessingDone) postBulkProcMonitorPPL_1to16[x].Add(pplArr_previewSample[x]);
                    else arrMonitorPPList_1to16[x].Add(pplArr_previewSample[x]);
                }

            }

            // Same column mapping as in PollEveryNewSample: Trigger is left out and Index restarts
            // at 1.
            for (int i = 0; i < tbl_RP.Rows.Count; i++)
            {
                tblBackLogForDGV.Rows.Add((i + 1).ToString(),
                    tbl_RP.Rows[i][0],
                    tbl_RP.Rows[i][2],
                    tbl_RP.Rows[i][3],
                    tbl_RP.Rows[i][4],
                    tbl_RP.Rows[i][5],
                    tbl_RP.Rows[i][6],
                    tbl_RP.Rows[i][7],
                    tbl_RP.Rows[i][8],
                    tbl_RP.Rows[i][9],
                    tbl_RP.Rows[i][10],
                    tbl_RP.Rows[i][11],
                    tbl_RP.Rows[i][12],
                    tbl_RP.Rows[i][13],
                    tbl_RP.Rows[i][14],
                    tbl_RP.Rows[i][15],
                    tbl_RP.Rows[i][16],
                    tbl_RP.Rows[i][17]
                    );
            }


        }

        /// <summary>
        /// Used when only the ring buffer itself is available: starts four slots past WP and reads
        /// samplesMax - 4 slots, 31771 with samplesMax 31775, wrapping to slot 0 in PollLogData.
        /// </summary>
        public static void bw_RP_Wrapped_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("inside bw_RP_Wrapped_DoWork()");

            AssignPointerWithValue(LogPollType.RP, WP_atFirstRead + 4);
            currentRP = WP_atFirstRead + 4;
            RP_readCount = (int)samplesMax - 4;
            RPpoll(RP_readCount, bw_RP_Wrapped);
        }
        public static void bw_RP_Wrapped_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RP_Wrapped_RunWorkerCompleted != null) Event_BW_RP_Wrapped_RunWorkerCompleted(null, EventArgs.Empty);
        }



        /// <summary>
        /// Reads backwards from the newest sample until it passes the display window start, filling
        /// tbl_Partial_RRP and arrPPL_bulkDisp_1to16, then leaves the older remainder for the
        /// silent reader.
        /// </summary>
        public static void bw_RRP_withDClessthanRRP_RC_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("bw_RRP_withDClessthanRRP_RC_DoWork() Invoked");
            try
            {
                // RRP starts at the newest filled slot, one before WP.
                AssignPointerWithValue(LogPollType.RRP, WP_atFirstRead - 1);
                currentRRP = WP_atFirstRead - 1;

                DateTime timestampThisSample = new DateTime();
                DateTime startDT = DateTime.Now;

                int rep = 0;
                int overallCounter = 0;
                int finalReadCount;


                if (thisRetroMethod == RetroMethod.TIME)
                {
                    do
                    {

                        // At the third iteration the device RP is moved to RP_nextRead, once.
                        if (rep == 2)
                        {
                            AssignPointerWithValue(LogPollType.RP, RP_nextRead);
                            currentRP = RP_nextRead;
                        }


                        // Short-circuit keeps PollLogData from running once rep reaches readCount.
                        if (rep < readCount && PollLogData(LogPollType.RRP, ref currentRRP, true, ref tbl_Partial_RRP, ref arrPPL_bulkDisp_1to16, ref timestampThisSample))
                        {
                            // Estimating waits until more than ten reads and ten points on the
                            // first present module, so the covered span is large enough to
                            // extrapolate.
                            if (rep > 9 && arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count > 9)
                            {
                                // On a first run readCount is the true total; otherwise the total
                                // is extrapolated from the time covered so far.
                                finalReadCount = onlyDClessthanRCbecauseFirstRun
                                    ? readCount
                                    : EstimateTotalSamples(rep + 1, GraphSettClass.autoScrollRange, arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex][0].X, arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex][arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count - 1].X);

                                // A result of -1 means too little span yet, so progress is not
                                // reported for this read.
                                if (finalReadCount != -1)
                                {
                                    overallCounter++;
                                    overallCounter += finalReadCount;

                                    UpdateTimeRemainingFromProgress(rep + 1, finalReadCount, startDT);
                                    ReportProgressPolling(bw_RRP_withDClessthanRRP_RC, rep + 1, finalReadCount);
                                }
                            }
                            else Debug.WriteLine("counter <= 10!!!");
                        }
                        rep++;

                        // Reading runs newest to oldest, so the first sample at or before the
                        // window start ends the display read; that sample belongs with the older
                        // data.
                        if (timestampThisSample <= minDTrequiredDev)
                        {
                            // Find the one that goes under going backwards in time
                            var itemCollection = tbl_Partial_RRP.Rows[tbl_Partial_RRP.Rows.Count - 1];
                            // The boundary row is copied into silentTable, which holds data older
                            // than the window.
                            object[] initArr = itemCollection.ItemArray;
                            silentTable.Rows.Add(initArr);
                            // The row was added and never accepted, so Delete removes it from the
                            // table at once.
                            tbl_Partial_RRP.Rows[tbl_Partial_RRP.Rows.Count - 1].Delete();


                            // The boundary point is dropped from each list holding more than one
                            // point, so the chart keeps at least one.
                            for (int x = 0; x < 16; x++)
                            {
                                if (arrPPL_bulkDisp_1to16[x].Count > 1)
                                    arrPPL_bulkDisp_1to16[x].RemoveAt(arrPPL_bulkDisp_1to16[x].Count - 1);
                            }
                            Debug.WriteLine("timestampThisSample (" + timestampThisSample + ") <= minDTrequiredDev (" + minDTrequiredDev + ")\nNeed to implement, PPL_RRP_background = thisPPL[last], thisPPL[last].RemoveAt(last))");
                            break;
                        }


                    } while (rep < readCount);
                }

                TimeSpan userTakenTime = DateTime.Now - startDT;
                decimal aveMilliSec = ((decimal)userTakenTime.TotalMilliseconds) / ((decimal)rep);

                Debug.WriteLine(
                        "counter: " + rep + "\n" +
                        "TotalSeconds: " + userTakenTime.TotalSeconds + "\n" +
                        "aveMilliSec: " + aveMilliSec
                        );

                // Samples older than the window, left for bw_RRP_PollSilent_DoWork; both its total
                // and its countdown start here.
                silent_RRP_count = readCount - rep;
                remaining_RRP_readCount = readCount - rep;
                // displayCount becomes the number of backward iterations, the boundary sample
                // included.
                displayCount = rep;

                // Reverse the arrays
                for (int x = 0; x < 16; x++)
                    arrPPL_bulkDisp_1to16[x].Reverse();
            }
            catch (Exception ex) { MyMessageBox.Show("Error232: " + ex); }

            if (arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count > 0)
            {
                Debug.WriteLine("\n\nFinished bw_RRP_withDClessthanRRP_RC_DoWork():\n" +
                    "arrPPL_bulkDisp[firstPresentIM][0].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex][0].X).ToString() + "\n" +
                    "arrPPL_bulkDisp[firstPresentIM][lastSample].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex][arrPPL_bulkDisp_1to16[0].Count - 1].X).ToString());
            }
            else Debug.WriteLine("arrPPL_bulkDisp[firstPresentIMindex].Count == 0");
        }

        public static void bw_RRP_withDClessthanRRP_RC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted != null) Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted(null, EventArgs.Empty);
        }



        /// <summary>
        /// Polls for samples written since the last forward poll and reads them into monitorTable
        /// and the active monitor lists without any database write.
        /// </summary>
        public static void bw_RP_PollNoDB_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("bw_RP_PollNoDB_DoWork() Invoked");
            newDataAdded = false;
            try
            {
                ushort[] devPtrs = null;

                if (!GetPointersFromDevice(ref devPtrs)) return;

                // New samples since WP_atLastPoll, with wrap. Example with samplesMax 31775: last
                // WP 31770, now 5 gives -31765, so 31775 + 1 - 31770 + 5 = 11.
                int temp_readCount = devPtrs[1] - WP_atLastPoll;
                if (temp_readCount < 0) temp_readCount = (int)samplesMax + 1 - WP_atLastPoll + devPtrs[1];

                // An unchanged WP gives 0, and nothing is read or flagged.
                if (temp_readCount > 0)
                {
                    WP_atLastPoll = devPtrs[1];

                    newDataAdded = true;

                    DateTime timestampThisSample = new DateTime();
                    // Points go to the set chosen by Statix.bulkPPLprocessingDone; when that set
                    // was never created, they stay in a local array only.
                    PointPairList[] thisPPLarr = Statix.bulkPPLprocessingDone ? postBulkProcMonitorPPL_1to16 : arrMonitorPPList_1to16;
                    if (thisPPLarr == null)
                    {
                        thisPPLarr = new PointPairList[16];
                        for (int x = 0; x < 16; x++)
                            thisPPLarr[x] = new PointPairList();
                    }

                    // A failed slot is only logged; the loop still runs temp_readCount times.
                    for (int x = 0; x < temp_readCount; x++)
                    {
                        if (!PollLogData(LogPollType.RP, ref currentRP, true, ref monitorTable, ref thisPPLarr, ref timestampThisSample))
                            Debug.WriteLine("In bw_RP_Poll_DoWorkComFunctions.PollLogData() returned false...");
                    }
                    Debug.WriteLine("\n\nFinished bw_RP_PollNoDB_DoWork():\n" +
                        "thisPPLarr[firstPresentIM][0].X: " + MyConvert_ZedGraph.XDate_to_DateTime(thisPPLarr[Statix.firstPresentIMindex][0].X).ToString() + "\n" +
                        "thisPPLarr[firstPresentIM][lastSample].X: " + MyConvert_ZedGraph.XDate_to_DateTime(thisPPLarr[Statix.firstPresentIMindex][thisPPLarr[Statix.firstPresentIMindex].Count - 1].X).ToString());
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Exexexex: " + ex);
            }
        }

        public static void bw_RP_PollNoDB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RP_PollNoDB_RunWorkerCompleted != null) Event_BW_RP_PollNoDB_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads at most 1000 older samples per pass backwards into silentTable without plotting;
        /// callers run it again until remaining_RRP_readCount is used up.
        /// </summary>
        public static void bw_RRP_PollSilent_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("bw_RRP_PollSilent_DoWork() Invoked");

            // The start time is fixed on the first pass only, so the time estimate covers all
            // passes.
            if (bw_RRP_PollSilent_DoWork_FirstRun)
            {
                RRPsilentStartTime = DateTime.Now;
                lastTimeUpdate = RRPsilentStartTime;
                bw_RRP_PollSilent_DoWork_FirstRun = false;
            }

            // functions as a catchup...
            int BGinterval = 1000;
            // Shrinks the batch to no more than what is left. Example: 37 left gives 1000 down in
            // steps of 10 to 30; 3 left goes 10, 8, 6, 4, 3; 0 left ends at 0.
            if (BGinterval > remaining_RRP_readCount)
                while (BGinterval > remaining_RRP_readCount)
                {
                    if (BGinterval > 10) BGinterval -= 10;
                    else if (BGinterval > 4) BGinterval -= 2;
                    else BGinterval--;
                }

            DateTime timestampThisSample = new DateTime();
            PointPairList[] arrPPLunused = new PointPairList[16];
            for (int x = 0; x < 16; x++) arrPPLunused[x] = new PointPairList();

            // Each pass continues from currentRRP as left by the previous pass.
            for (int x = 0; x < BGinterval; x++)
            {

                // In REALTIME mode the device RP is moved to WP_atFirstRead at the second read of
                // a pass; a failed write leaves the flag false so a later pass tries again.
                if (thisRetroMethod == RetroMethod.REALTIME
                    && !RP_movedToCorrectPosition
                    && x == 1)
                {
                    bool rc = AssignPointerWithValue(LogPollType.RP, WP_atFirstRead);
                    if (rc)
                    {
                        currentRP = WP_atFirstRead;
                        RP_movedToCorrectPosition = true;
                    }
                }

                // addToPPL is false, so these samples add table rows but no points.
                if (PollLogData(LogPollType.RRP, ref currentRRP, false, ref silentTable, ref arrPPLunused, ref timestampThisSample))
                {
                    // Position within the whole silent read. Example: 5000 in total, 3000 left at
                    // pass start, x = 9 gives 2010.
                    int silent_RRP_counter = silent_RRP_count - remaining_RRP_readCount + x + 1;
                    UpdateTimeRemainingFromProgress(silent_RRP_counter, silent_RRP_count, RRPsilentStartTime);
                    ReportProgressPolling(bw_RRP_PollSilent, silent_RRP_counter, silent_RRP_count);
                }

            }

            // Subtracted by the batch size even when some slots failed to read.
            remaining_RRP_readCount -= BGinterval;

            if (arrPPLunused[Statix.firstPresentIMindex].Count > 0)
            {
                Debug.WriteLine("\n\nFinished bw_RRP_PollSilent_DoWork():\n" +
                    "arrPPLunused[firstPresentIM][0].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrPPLunused[Statix.firstPresentIMindex][0].X).ToString() + "\n" +
                    "arrPPLunused[firstPresentIM][lastSample].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrPPLunused[Statix.firstPresentIMindex][arrPPLunused[Statix.firstPresentIMindex].Count - 1].X).ToString());
            }
            else Debug.WriteLine("arrPPLunused[firstPresentIMindex].Count <= 0!");
        }

        public static void bw_RRP_PollSilent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_PollSilent_RunWorkerCompleted != null) Event_BW_RRP_PollSilent_RunWorkerCompleted(null, EventArgs.Empty);
        }


        /// <summary>
        /// Writes the collected rows to the database according to thisRetroMethod: TIME and SAMPLES
        /// store older rows, window rows and monitor rows; REALTIME leaves out the window rows.
        /// </summary>
        public static void bw_RRP_DBSilent_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("bw_RRP_DBSilent_DoWork() entry");


            if (thisRetroMethod == RetroMethod.TIME || thisRetroMethod == RetroMethod.SAMPLES)
            {
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, silentTable);
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, tbl_Partial_RRP);
                DBMethods.monitorInsertDataToDatabase(Statix.devSerial, monitorTable);
            }
            else if (thisRetroMethod == RetroMethod.REALTIME)
            {
                DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, silentTable);
                DBMethods.monitorInsertDataToDatabase(Statix.devSerial, monitorTable);
            }
        }
        public static void bw_RRP_DBSilent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_DBSilent_RunWorkerCompleted != null) Event_BW_RRP_DBSilent_RunWorkerCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reads readCount samples backwards from the newest into tempTable and arrPPList, then
        /// reverses the lists to oldest-first.
        /// </summary>
        public static void bw_RRP_Poll_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("bw_RRP_Poll_DoWork() Invoked at: " + DateTime.Now.ToString());
            // RRP starts at the newest filled slot, WP_atFirstRead - 1.
            AssignPointerWithValue(LogPollType.RRP, WP_atFirstRead - 1);
            currentRRP = WP_atFirstRead - 1;

            DateTime timestampThisSample = new DateTime();
            DateTime dt_now = DateTime.Now;
            lastTimeUpdate = DateTime.Now;
            for (int x = 0; x < readCount; x++)
            {
                // After the first read the device RP is moved to RP_nextRead, once.
                if (x == 1)
                {
                    AssignPointerWithValue(LogPollType.RP, RP_nextRead);
                    currentRP = RP_nextRead;
                }

                if (PollLogData(LogPollType.RRP, ref currentRRP, true, ref tempTable, ref arrPPList, ref timestampThisSample))
                {
                    // As reading goes backwards, this ends as the day number of the oldest sample
                    // read.
                    oldestDateFromDev = ZedGraph.XDate.CalendarDateToJulianDay(
                        timestampThisSample.Year,
                        timestampThisSample.Month,
                        timestampThisSample.Day,
                        timestampThisSample.Hour,
                        timestampThisSample.Minute,
                        timestampThisSample.Second
                        );
                    UpdateTimeRemainingFromProgress(x + 1, readCount, dt_now);
                    ReportProgressPolling(bw_RRP_Poll, x + 1, readCount);
                }
                else
                {
                    Debug.WriteLine("In bw_RRP_Poll_DoWork, ComFunctions.PollLogData() returned false");
                }
            }

            // Lists were filled newest first; reversing gives the increasing X order the chart
            // expects.
            if (readCount > 0)
                for (int x = 0; x < 16; x++)
                    arrPPList[x].Reverse();

            if (arrPPList[Statix.firstPresentIMindex].Count > 0)
            {
                Debug.WriteLine("\n\nFinished bw_RRP_Poll_DoWork():\n" +
                    "arrPPList[firstPresentIM][0].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrPPList[Statix.firstPresentIMindex][0].X).ToString() + "\n" +
                    "arrPPList[firstPresentIM][lastSample].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrPPList[Statix.firstPresentIMindex][arrPPList[Statix.firstPresentIMindex].Count - 1].X).ToString());
            }
        }
        public static void bw_RRP_Poll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_Poll_RunWorkerCompleted != null) Event_BW_RRP_Poll_RunWorkerCompleted(null, EventArgs.Empty);
        }
        /// <summary>
        /// Stores the rows of bw_RRP_Poll_DoWork in the database.
        /// </summary>
        public static void bw_RRP_DB_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("bw_RRP_DB_DoWork() Invoked at: " + DateTime.Now.ToString());
            // Only runs the insert when tempTable holds more than one row.
            if (tempTable.Rows.Count > 1) DBMethods.InsertDataToDatabaseBackwards(Statix.devSerial, tempTable);
        }

        /// <summary>
        /// Raises the RP poll progress event, so it reaches the same listeners as bw_RP_Poll
        /// progress.
        /// </summary>
        public static void bw_RRP_DB_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progPerc = e.ProgressPercentage;
            if (progPerc > 100) progPerc = 100;
            if (progPerc < 0) progPerc = 0;

            if (Event_BW_RP_Poll_ProgressChanged != null) Event_BW_RP_Poll_ProgressChanged(null, EventArgs.Empty);
        }

        public static void bw_RRP_DB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RRP_DB_RunWorkerCompleted != null) Event_BW_RRP_DB_RunWorkerCompleted(null, EventArgs.Empty);
        }

        #region Special conditions regarding RP polling

        public static void RP_PollCheck()
        {
        }

        /// <summary>
        /// Reads RP_readCount samples forward into tbl_RP and fresh arrRP_PPL lists, stopping early
        /// on cancellation, then appends the points to the active monitor set.
        /// </summary>
        public static void bw_RP_Poll_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Debug.WriteLine("bw_RP_Poll_DoWork() Invoked\nRP_readCount: " + RP_readCount);
                // A cancellation already pending returns before any device read.
                if (bw_RP_Poll.CancellationPending)
                {
                    e.Cancel = true;
                    Debug.WriteLine("Just caught graphProcCancelPending... 20");
                    return;
                }

                if (RP_readCount > 0)
                {
                    // Lists are recreated each pass, so only this pass's points are appended
                    // below.
                    for (int x = 0; x < 16; x++) arrRP_PPL[x] = new PointPairList();

                    if (tbl_RP.Rows.Count > 0) tbl_RP.Clear();

                    DateTime startDT = DateTime.Now;
                    DateTime timestampThisSample = new DateTime();
                    for (int x = 0; x < RP_readCount; x++)
                    {
                        // Cancelling mid-read returns before the merge, so this pass's points are
                        // not shown.
                        if (bw_RP_Poll.CancellationPending)
                        {
                            e.Cancel = true;
                            Debug.WriteLine("Just caught graphProcCancelPending... 24, x:" + x);
                            return;
                        }

                        // Newest timestamp kept so it can be saved with the RP later.
                        if (PollLogData(LogPollType.RP, ref currentRP, true, ref tbl_RP, ref arrRP_PPL, ref timestampThisSample))
                        {
                            lastReadTimeStamp = new XDate(timestampThisSample);
                            UpdateTimeRemainingFromProgress(x + 1, RP_readCount, startDT);
                            ReportProgressPolling(bw_RP_Poll, x + 1, RP_readCount);
                        }

                    }

                    // Reports 99 only when neither the global nor the worker cancel flag is set.
                    if (!Statix.graphProcCancelPending && !bw_RP_Poll.CancellationPending)
                        bw_RP_Poll.ReportProgress(99);

                    for (int x = 0; x < 16; x++)
                        if (arrRP_PPL[x].Count > 0)
                        {
                            if (Statix.bulkPPLprocessingDone) postBulkProcMonitorPPL_1to16[x].Add(arrRP_PPL[x]);
                            else arrMonitorPPList_1to16[x].Add(arrRP_PPL[x]);
                        }

                    if (arrRP_PPL[Statix.firstPresentIMindex].Count > 0)
                    {
                        Debug.WriteLine("\n\nFinished bw_RP_Poll_DoWork():\n" +
                            "arrTempPPL[firstPresentIM][0].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrRP_PPL[Statix.firstPresentIMindex][0].X).ToString() + "\n" +
                            "arrTempPPL[firstPresentIM][lastSample].X: " + MyConvert_ZedGraph.XDate_to_DateTime(arrRP_PPL[Statix.firstPresentIMindex][arrRP_PPL[Statix.firstPresentIMindex].Count - 1].X).ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in bw_RP_Poll_DoWork:\n" + ex);
            }
        }

        public static void bw_RP_Poll_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progPerc = e.ProgressPercentage;
            if (progPerc > 100) progPerc = 100;
            if (progPerc < 0) progPerc = 0;

            if (Event_BW_RP_Poll_ProgressChanged != null) Event_BW_RP_Poll_ProgressChanged(null, EventArgs.Empty);
        }

        public static void bw_RP_Poll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Event_BW_RP_Poll_RunWorkerCompleted != null) Event_BW_RP_Poll_RunWorkerCompleted(null, EventArgs.Empty);
        }

        #endregion


        #region STATIC Communication specific to datalogging

        /// <summary>
        /// Computes RP_readCount, the samples from RP to WP, for the next forward poll and records
        /// WP in WP_atLastPoll. Returns false when no connection can be opened or the pointers
        /// cannot be read.
        /// </summary>
        public static bool GetRP_RC()
        {
            // Opens the connection first when none is open; failure to open returns false.
            if (!TcpRtuWrap.isConnected)
            {
                Debug.WriteLine("\n\n=========================================\nInside GetRP_RC and !Statix.isConnected\n======================\n\n");
                if (!TcpRtuWrap.OpenConnections()) return false;
            }



            try
            {
                ushort[] thisPtrs = null;
                int WP = -1;
                int RP = -1;
                ushort[] dev_infoRegister = null;

                bool wrapAroundDetected = false;

                int many_j = 0;
                int maxCheck = 10;
                // Rereads the pointers while WP is below RP, up to 11 reads in total, before
                // treating it as a real wraparound.
                do
                {
                    if (!GetPointersFromDevice(ref thisPtrs)) return false;

                    WP = thisPtrs[1];
                    RP = thisPtrs[2];
                    RP_readCount = WP - RP;

                    Debug.WriteLine("WP: " + WP + ", RP: " + RP);
                    if (RP_readCount < 0)
                    {
                        wrapAroundDetected = true;
                        Debug.WriteLine("\n\n+++++++++++++++++++++++++++++\nreadCount < 0, index: " + many_j + "\n+++++++++++++++++++++++++++++\n\n");
                    }
                    else wrapAroundDetected = false;
                    many_j++;
                } while (wrapAroundDetected && !(many_j > maxCheck));


                if (wrapAroundDetected)
                {
                    // Wrapped count. Example with samplesMax 31775: RP 31700, WP 50 gives 31775 -
                    // 1 - 31700 + 50 = 124.
                    RP_readCount = (int)samplesMax - 1 - RP + WP;
                    Debug.WriteLine("\n\n\n===============\nLEGIT WRAPAROUND\nWP_atLastPoll: " + WP_atLastPoll + "\nWPval: " + WP + "\n========================\n\n\n");
                }

                Debug.WriteLine("Assigned WP_atLastPoll: " + WP_atLastPoll + " with WPval: " + WP + " at " + DateTime.Now.ToString());
                // Recorded even when no new samples exist, so bw_RP_PollNoDB_DoWork counts from
                // here.
                WP_atLastPoll = WP;
                Debug.WriteLine("Leaving GetRP_RC");
                return true;
            }
            catch (Exception ex) { Debug.WriteLine("Error in GetRP_RC: " + ex); return false; }



        }

        /// <summary>
        /// Reads the sample just before the stored RP and compares its timestamp with the stored
        /// time; outside five minutes either way it reports the buffer as overwritten.
        /// </summary>
        private static bool HasDeviceWrapped(int RP_DB, double RP_Time)
        {
            Debug.WriteLine("\nInside HasDeviceWrapped()\n" +
                "RP_DB: " + RP_DB + "\nRP_Time: " + RP_Time);

            // The stored time belongs to the sample before the RP, so that slot is the one read.
            int RP = RP_DB - 1;
            bool result = AssignPointerWithValue(LogPollType.RP, RP);
            currentRP = RP;
            // Channel formats must be loaded before a sample can be decoded; they are read once
            // and kept.
            if (!permLogDataAssigned)
            {
                sampleData = new SampleData();
                if (ReadInfoRegister()) permLogDataAssigned = true;
            }

            // Reads one sample from the RP read register into sampleData.
            bool test_result = BuildMessageSingleLogData(16552);



            // The timestamp passes through string form with the current culture on the way to an
            // XDate.
            string timeStamp_string = sampleData.timeStamp.ToString();
            DateTime timeStamp_DateTime = DateTime.Parse(timeStamp_string);
            double timeStamp_Xdate = new XDate(timeStamp_DateTime);

            Debug.WriteLine("timestamp from dev: " + timeStamp_Xdate);

            DateTime dbTime = MyConvert_ZedGraph.XDate_to_DateTime(RP_Time);
            DateTime devTime = MyConvert_ZedGraph.XDate_to_DateTime(timeStamp_Xdate);

            TimeSpan now_range = new TimeSpan(0, 5, 0);

            // Example: stored time 10:00:00 and device 10:03:00 means unchanged; 10:06:00 or
            // 09:54:00 means wrapped.
            if (devTime < dbTime + now_range && devTime > dbTime - now_range)
            {

                Debug.WriteLine("dbTime == devTime\nDevTime: " + devTime.ToString() + "\ndbTime: " + dbTime.ToString());

                Debug.WriteLine("dev(z): " + timeStamp_Xdate +
                    "\nDB(RP_time): " + RP_Time + "\n\n");
                return false;
            }
            else
            {
                Debug.WriteLine("dbTime != devTime\nDevTime: " + devTime.ToString() + "\ndbTime: " + dbTime.ToString());
                return true;
            }
        }

        #region Device, ... Specific properties
        /// <summary>
        /// Writes a pointer as two registers: 484 for RRP, 488 for WP, 490 for RP. On a
        /// little-endian host the first register gets the low 16 bits and the second the high 16
        /// bits; 40000 gives {40000, 0}.
        /// </summary>
        public static bool AssignPointerWithValue(LogPollType pLogPollType, int writeVal)
        {

            Debug.WriteLine("#$### Assigning " + pLogPollType + " value: " + writeVal + " $$####");
            int writePtrAdrs = -1;

            // Any other type leaves the address at -1 and the write goes there.
            switch (pLogPollType)
            {
                case LogPollType.RRP: writePtrAdrs = 484; break;
                case LogPollType.WP: writePtrAdrs = 488; break;
                case LogPollType.RP: writePtrAdrs = 490; break;
            }


            ushort valsShortMSB = BitConverter.ToUInt16(BitConverter.GetBytes(writeVal), 0);
            ushort valsShortLSB = BitConverter.ToUInt16(BitConverter.GetBytes(writeVal), 2);
            ushort[] regVal = new ushort[2] { valsShortMSB, valsShortLSB };


            return TcpRtuWrap.WriteRegisterBlock(writePtrAdrs, 2, regVal);
        }

        /// <summary>
        /// Reads the 16 module status registers to learn which modules are present, then reads each
        /// present module's decimal places into Statix, which float formatting uses.
        /// </summary>
        public static bool AssignPollDependantConfigData()
        {
            ushort[] status = null;
            if (TcpRtuWrap.ReadRegisterBlock(ref status, RegMaps.RegMap_Zen16.moduleStatus, 16))
            {
                Statix.presentIMs = new bool[16];

                List<int> listOfPresentIMs = new List<int>();
                for (int moduleNumber = 0; moduleNumber < 16; moduleNumber++)
                {
                    // Only the low byte of each status register is examined.
                    BitArray statusBitarr = new BitArray(new byte[1] { (byte)status[moduleNumber] });


                    // A module counts as present when bit 2 of that byte is clear.
                    Statix.presentIMs[moduleNumber] = !statusBitarr[2];
                    if (!statusBitarr[2])
                    {
                        listOfPresentIMs.Add(moduleNumber + 1);
                        // firstPresentIM is set only when still -1, so a value from an earlier
                        // call is kept.
                        if (Statix.firstPresentIM == -1) Statix.firstPresentIM = moduleNumber + 1;
                    }

                }

                Statix.IMcount = listOfPresentIMs.Count;
                Statix.IMnumbers = new int[Statix.IMcount];
                for (int x = 0; x < Statix.IMcount; x++) Statix.IMnumbers[x] = listOfPresentIMs[x];

                Statix.IMdecimals = new int[16];
                for (int x = 0; x < Statix.IMcount; x++)
                {


                    int channel = Statix.IMnumbers[x];
                    // Each module's format register address is derived from its 1-based number
                    // with a fixed offset.
                    int chanAdrs = channel + 8511 - 192;
                    ushort[] chanFormat = null;
                    TcpRtuWrap.ReadRegisterBlock(ref chanFormat, chanAdrs, 1);
                    // The low three bits of the format register give 0..7 decimal places; a low
                    // byte of 0b00101010 gives 2.
                    byte loByte = (byte)chanFormat[0];

                    byte[] decimalPlacesByte = new byte[1];
                    BitArray resultBitArray = new BitArray(new byte[1] { loByte });
                    BitArray next_logBit = new BitArray(8);
                    next_logBit[0] = resultBitArray[0];
                    next_logBit[1] = resultBitArray[1];
                    next_logBit[2] = resultBitArray[2];
                    next_logBit.CopyTo(decimalPlacesByte, 0);

                    // Stored at channel - 1, so modules that are not present keep 0.
                    Statix.IMdecimals[channel - 1] = (int)decimalPlacesByte[0];
                }


                return true;
            }
            return false;
        }

        #endregion Device, ... Specific properties

        #region Logging Related


        /// <summary>
        /// Reads the info block in two steps: one register to learn its byte length from the first
        /// data byte, then the whole block, which ProcessInfoResponse decodes.
        /// </summary>
        public static bool ReadInfoRegister()
        {
            int adrs = 16550;
            int firstResponsePackLength;

            // The first byte of the returned data is taken as the block length in bytes.
            bool response = TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(adrs, 1);
            if (response)
            {
                if (TcpRtuWrap.conType == ConType.RTU)
                {
                    firstResponsePackLength = TcpRtuWrap.arrbyRTUdata[0];
                }
                else
                {
                    byte[] temp_by = TCPfunctions.GetLastReceivedData();
                    firstResponsePackLength = temp_by[0];
                }
            }
            else
            {
                return false;
            }




            // Bytes rounded up to whole registers: 45 bytes give 23 registers.
            int secondPollRegs = firstResponsePackLength;
            if (secondPollRegs % 2 != 0) secondPollRegs++;
            secondPollRegs = secondPollRegs / 2;

            bool secOK = TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(adrs, secondPollRegs);
            if (secOK)
            {
                byte[] response_data;
                if (TcpRtuWrap.conType == ConType.RTU)
                    response_data = TcpRtuWrap.arrbyRTUdata;
                else
                {
                    response_data = TCPfunctions.GetLastReceivedData();
                }
                return ProcessInfoResponse(response_data);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Version text built by ProcessInfoResponse.
        /// </summary>
        static string firmwareVersion = String.Empty;
        public static bool permLogDataAssigned = false;

        /// <summary>
        /// One entry per logged channel in sample order; ProcessLogData decodes values in this
        /// order, and PollLogData expects at least 16.
        /// </summary>
        public static List<ChannelFormat> listChannelFormats = new List<ChannelFormat>();

        /// <summary>
        /// Decodes the info block: header bytes 1 to 5, then 5-byte channel entries from byte 6,
        /// each adding its value width to logDataReadLength. The list is rebuilt from empty on each
        /// call.
        /// </summary>
        public static bool ProcessInfoResponse(byte[] data)
        {
            listChannelFormats.Clear();

            sampleSize = data[1];

            // Bytes 2 and 3 form a big-endian number whose decimal digits get dots after the first
            // and third digit: 1234 gives "1.23.4".
            string intermediary_version_string = ((data[2] * 256) + data[3]).ToString();

            StringBuilder firmware_ver_sb = new StringBuilder();
            for (int i = 0; i < intermediary_version_string.Length; i++)
            {
                firmware_ver_sb.Append(intermediary_version_string[i]);
                if (i == 2 || i == 0)
                    firmware_ver_sb.Append(".");
            }
            firmwareVersion = firmware_ver_sb.ToString(); // for dataGridView printout...

            timeFormat = data[5];

            // Starts at 7 for the sample header: trigger, day, month, year and three time bytes,
            // which ProcessLogData skips with index 7.
            logDataReadLength = 7;

            int counter = 0;
            int i1 = 6;
            // At most 20 entries, each 5 bytes: register (2 bytes, big-endian), unit code, divtime
            // and the alpha byte.
            while (i1 < data.Length && counter < 20)
            {
                try
                {


                    int reg = (data[i1] * 256) + data[i1 + 1];
                    int reg_unit = data[i1 + 2];
                    regType reg_unit_as_char = regType.NULL;
                    // Unit codes choose the type and byte width; an unmatched code leaves NULL and
                    // adds no width, and ProcessLogData then moves no index for it.
                    switch (reg_unit)
                    {
                        case 0: reg_unit_as_char = regType.U8; logDataReadLength += 1; break;
                        case 16: reg_unit_as_char = regType.S8; logDataReadLength += 1; break;
                        case 32: reg_unit_as_char = regType.U16; logDataReadLength += 2; break;
                        case 48: reg_unit_as_char = regType.S16; logDataReadLength += 2; break;
                        case 64: reg_unit_as_char = regType.U32; logDataReadLength += 4; break;
                        case 80: reg_unit_as_char = regType.S32; logDataReadLength += 4; break;
                        case 96:

                            reg_unit_as_char = regType.ASCII;

                            // ASCII widths depend on the source register address: 62, 30 or 8
                            // bytes. ProcessLogData takes the same width.
                            if (reg == 16543)
                            {
                                logDataReadLength += 62;
                            }
                            else if ((reg > 16566 && reg < 16694) || (reg > 16896 && reg < 16912))
                            {
                                logDataReadLength += 30;
                            }
                            else logDataReadLength += 8;
                            break;
                        case 112: reg_unit_as_char = regType.F32; logDataReadLength += 4; break;
                        case 128: reg_unit_as_char = regType.U24; logDataReadLength += 3; break;
                        case 144: reg_unit_as_char = regType.S24; logDataReadLength += 3; break;
                    }


                    int divtime = data[i1 + 3];



                    // The string MyConvert.Decimal_to_Base returns for divtime and 8 is
                    // left-padded to three characters, since GetDisplayFormat reads its third
                    // character.
                    string divtime_base_converted = MyConvert.Decimal_to_Base(divtime, 8);

                    if (divtime_base_converted.Length == 1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("0");
                        sb.Append("0");
                        sb.Append(divtime_base_converted);
                        divtime_base_converted = sb.ToString();
                    }
                    else if (divtime_base_converted.Length == 2)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("0");
                        sb.Append(divtime_base_converted);
                        divtime_base_converted = sb.ToString();
                    }

                    // A nonzero alpha byte marks the channel as having an appended character.
                    int ascii_show_bitrep = data[i1 + 4];
                    bool hasAlphaChar = ascii_show_bitrep > 0 ? true : false;

                    listChannelFormats.Add(new ChannelFormat(hasAlphaChar, ascii_show_bitrep, divtime_base_converted, reg_unit_as_char, reg));
                }
                catch (Exception ex)
                {
                    // A failing entry, such as one running past the end of data, is logged and
                    // skipped, and parsing continues with the next 5 bytes.
                    Debug.WriteLine("Error in BuildInfoObjects():\n" + ex);
                }

                counter++;
                i1 += 5;
            }

            // Bytes rounded up to registers: 16 F32 channels give 7 + 64 = 71 bytes, so 36
            // registers.
            if (logDataReadLength % 2 != 0) logDataReadLength++;
            logDataReadLength = logDataReadLength / 2;

            return true;
        }

        /// <summary>
        /// Reads one sample at the RP or RRP read register with up to three tries, adds it as a row
        /// and optionally as points, and steps the local pointer: RP forward wrapping to 0, RRP
        /// back wrapping to samplesMax - 1.
        /// </summary>
        public static bool PollLogData(LogPollType pLogPollType, ref int currentPointer, bool addToPPL, ref DataTable pTbl, ref PointPairList[] pPPL_1to16, ref DateTime timestampThisSample)
        {
            ushort iregEquiv = 0;
            // The WP type is not read at all: it shows a message and returns false.
            switch (pLogPollType)
            {
                case LogPollType.RRP: iregEquiv = 16548;
                    break;
                case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION);
                    return false;
                case LogPollType.RP: iregEquiv = 16552;
                    break;
            }

            // b turns true only after a decode succeeds with a nonzero trigger.
            bool b = false;
            int counter = 0;
            int limit = 3;

            // Channel formats are loaded once on first use, since decoding needs logDataReadLength
            // and listChannelFormats.
            if (!permLogDataAssigned)
            {
                if (ReadInfoRegister()) permLogDataAssigned = true;
            }

            while (!b && counter < limit)
            {
                b = BuildMessageSingleLogData(iregEquiv);
                counter++;
                // Trigger 0 marks an empty slot, handled in the else branch.
                if (sampleData.trigger != 0)
                {
                    if (b)
                    {
                        try
                        {
                            // Needs at least 16 channel formats and values; fewer throw, the
                            // exception is caught and the try counts as failed.
                            string[] tempArrDataToParse = new string[16];
                            for (int i = 0; i < 16; i++)
                                tempArrDataToParse[i] = listChannelFormats[i].hasAlphaChar ? sampleData.listVals[i] + listChannelFormats[i].alphaChar : sampleData.listVals[i];

                            string date_string = sampleData.timeStamp.ToString();
                            // Row shape matches the InitTables layout: date string, trigger, 16
                            // values.
                            pTbl.Rows.Add(date_string, sampleData.trigger,
                                tempArrDataToParse[0], tempArrDataToParse[1], tempArrDataToParse[2], tempArrDataToParse[3],
                                tempArrDataToParse[4], tempArrDataToParse[5], tempArrDataToParse[6], tempArrDataToParse[7],
                                tempArrDataToParse[8], tempArrDataToParse[9], tempArrDataToParse[10], tempArrDataToParse[11],
                                tempArrDataToParse[12], tempArrDataToParse[13], tempArrDataToParse[14], tempArrDataToParse[15]
                                );


                            // ExtractNumbers turns each value string into a number, so appended
                            // characters do not stop plotting.
                            if (addToPPL)
                            {
                                timestampThisSample = DateTime.Parse(date_string);
                                double timeStampDB = new XDate(timestampThisSample);
                                for (int x = 0; x < 16; x++)
                                {
                                    pPPL_1to16[x].Add(timeStampDB, ExtractNumbers(tempArrDataToParse[x]));
                                }
                            }

                            // The local pointer follows the slot just read so callers can write it
                            // back to the device.
                            switch (pLogPollType)
                            {
                                case LogPollType.RRP: currentPointer--; if (currentPointer < 0) currentPointer = (int)samplesMax - 1; break;
                                case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION);
                                    break;
                                case LogPollType.RP: currentPointer++; if (currentPointer > (int)samplesMax - 1) currentPointer = 0; break;
                            }


                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("Error in PollLogData with pLogPollType = " + pLogPollType + ":\n" + ex);
                            b = false;
                        }
                    }
                    else
                    {
                        Debug.WriteLine("PollLogData returned false");
                        // On a failed decode the device pointer is rewritten from the local copy
                        // so the next try rereads the same slot.
                        ushort[] arrPtrs = new ushort[1];
                        GetPointersFromDevice(ref arrPtrs);


                        if (arrPtrs != null) Debug.WriteLine("RRP: " + arrPtrs[0] + "\nWP: " + arrPtrs[1] + "\nRP: " + arrPtrs[2]);

                        switch (pLogPollType)
                        {

                            case LogPollType.RRP: AssignPointerWithValue(LogPollType.RRP, currentPointer); break;
                            case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION);
                                break;
                            case LogPollType.RP: AssignPointerWithValue(LogPollType.RP, currentPointer); break;
                        }

                    }
                }
                else
                {
                    // An empty slot is skipped by stepping the local pointer; b stays false, so
                    // the loop tries the next slot within the three tries.
                    Debug.WriteLine("sampleData.trigger == 0 so skipping");
                    switch (pLogPollType)
                    {
                        case LogPollType.RRP: currentPointer--; if (currentPointer < 0) currentPointer = (int)samplesMax - 1; break;
                        case LogPollType.WP: MyMessageBox.Show("Still to be implemented", MyMessageBox.Icons.EXCLAMATION);
                            break;
                        case LogPollType.RP: currentPointer++; if (currentPointer > (int)samplesMax - 1) currentPointer = 0; break;
                    }

                }
            }

            return b;
        }


        /// <summary>
        /// Reads logDataReadLength registers at startAdrs as raw bytes and decodes them into
        /// sampleData; returns false when the read fails.
        /// </summary>
        public static bool BuildMessageSingleLogData(ushort startAdrs)
        {

            // --------- CHECK IF SD CARD IS PRESENT --------

            ushort[] SD_CardPresence = null;
            TcpRtuWrap.ReadRegisterBlock(ref SD_CardPresence, 8426, 1);

            bool ok = TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(startAdrs, logDataReadLength);

            if (ok)
            {
                byte[] monitorResponseData = null;
                if (TcpRtuWrap.conType == ConType.RTU)
                {
                    monitorResponseData = TcpRtuWrap.arrbyRTUdata;
                }
                else
                {
                    monitorResponseData = TCPfunctions.GetLastReceivedData();
                }

                // When the SD card register is nonzero, the first 7 bytes of the response are
                // dropped before decoding.
                if (SD_CardPresence[0] != 0)
                {
                    // the polling packet is correct, but it is being appended with the data found on the SD card
                    int memberRequired = monitorResponseData.Length;
                    // The shifted copy keeps the full length, so its last 7 bytes stay zero.
                    byte[] newPolledData = new byte[memberRequired];

                    for (int x = 0; x < newPolledData.Length - 7; x++)
                    {
                        newPolledData[x] = monitorResponseData[x + 7];
                    }





                    return ProcessLogData(newPolledData, TransferMethod.COM);
                }




                return ProcessLogData(monitorResponseData, TransferMethod.COM);
            }


            return false;
        }

        /// <summary>
        /// Decodes one logged sample into sampleData
        /// </summary>
        /// <param name="data">the array of data from the device</param>
        /// <returns>true if no errors</returns>
        public static bool ProcessLogData(byte[] data, TransferMethod transferMethod)
        {
            // Decodes one sample: trigger, date, hundredths of a second since midnight, then
            // channel values by listChannelFormats starting at byte 7. Any exception or an
            // unsupported trigger returns false.
            try
            {
                sampleData = new SampleData();
                sampleData.trigger = data[0];

                // Only triggers 24 and 26 (SamplingDataFormat) are decoded.
                if (sampleData.trigger != 26 && sampleData.trigger != 24)
                {
                    Debug.WriteLine("trigger: " + sampleData.trigger + " is not supported");
                    return false;
                }
                int day = data[1];
                int month = data[2];

                // A year byte with fewer than three decimal digits gets "20" put in front, and the
                // result is parsed as the year.
                string potentialCorruptedRTC_year_value = data[3].ToString();
                if (potentialCorruptedRTC_year_value.Length < 3)
                {
                    var sb_coarrected_yr = new StringBuilder();

                    sb_coarrected_yr.Append("20");
                    sb_coarrected_yr.Append(potentialCorruptedRTC_year_value);
                    potentialCorruptedRTC_year_value = sb_coarrected_yr.ToString();
                }



                int year = Convert.ToInt32(potentialCorruptedRTC_year_value);


                // Bytes 4..6 are a big-endian count of hundredths since midnight. Example: 4500050
                // gives 45000 whole seconds, so 12:30:00, with 50 hundredths.
                ulong msNow = ((ulong)data[4] << 16 | (ulong)data[5] << 8 | (ulong)data[6]);
                // Integer division on the ulong drops the hundredths before converting to double.
                double calc_seconds_now = msNow / 100;

                decimal calc_seconds_dec = ((decimal)data[4] * 65536 + (decimal)data[5] * 256 + (decimal)data[6]);
                decimal calc_seconds_div = calc_seconds_dec / 100;
                decimal calc_seconds_mod = calc_seconds_dec % 100;

                int hundredthSecs = (int)calc_seconds_mod;
                sampleData.hundredthSecs = (int)calc_seconds_mod;

                TimeSpan result = TimeSpan.FromSeconds(calc_seconds_now);
                try
                {
                    // An invalid day, month or year makes the constructor throw; this is logged
                    // and returns false.
                    sampleData.timeStamp = new DateTime(year, month, day, result.Hours, result.Minutes, result.Seconds, (int)(calc_seconds_mod));

                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Date parse error: " + ex + ".....\n" +
                        "Years: " + year + "\n" +
                        "Month: " + month + "\n" +
                        "Day: " + day + "\n" +
                        "Hours: " + result.Hours + "\n" +
                        "Minutes: " + result.Minutes + "\n" +
                        "Seconds: " + result.Seconds);
                    return false;
                }


                // channel counts from 1 and is passed to the float formatter as the module number.
                int channel = 1;
                int index = 7;
                foreach (ChannelFormat cFormat in listChannelFormats)
                {
                    byte[] cFormBytes = new byte[4];
                    byte[] sByteArr = new byte[2];
                    short[] sValArr = new short[1];
                    string sVal = string.Empty;


                    switch (cFormat.thisRegType)
                    {
                        case regType.U8:
                        case regType.S8:
                            sByteArr[0] = data[index];
                            index += 1;
                            sByteArr[1] = 0;
                            // S8 is cast through sbyte so bytes above 127 become negative.
                            sVal = GetDisplayFormat(cFormat.thisRegType == regType.S8 ? (sbyte)sByteArr[0] : (int)sByteArr[0], cFormat.displayFormat, cFormat.hasAlphaChar);

                            break;

                        case regType.S16:
                        case regType.U16:
                            sByteArr[0] = data[index];
                            sByteArr[1] = data[index + 1];
                            index += 2;

                            // ByteArrayConvertor builds a big-endian short, so both S16 and U16
                            // are read as signed 16-bit.
                            sValArr = ByteArrayConvertor(sByteArr);
                            sVal = GetDisplayFormat(sValArr[0], cFormat.displayFormat, cFormat.hasAlphaChar);
                            if (cFormat.hasAlphaChar) // append the Alpha character
                            {
                                StringBuilder templateSB16 = new StringBuilder();
                                templateSB16.Append(sVal);
                                templateSB16.Append(Convert.ToChar(cFormat.alphaChar));
                                sVal = templateSB16.ToString();
                            }
                            break;
                        case regType.S32:
                        case regType.U32:
                            cFormBytes[0] = data[index];
                            cFormBytes[1] = data[index + 1];
                            cFormBytes[2] = data[index + 2];
                            cFormBytes[3] = data[index + 3];
                            index += 4;

                            // Big-endian 32-bit assembly; U32 is passed as uint so high values
                            // stay positive.
                            int val32 = (cFormBytes[0] << 24) | (cFormBytes[1] << 16) | (cFormBytes[2] << 8) | cFormBytes[3];
                            sVal = GetDisplayFormat(cFormat.thisRegType == regType.U32 ? (uint)val32 : (long)val32, cFormat.displayFormat, cFormat.hasAlphaChar);
                            if (cFormat.hasAlphaChar) // append the Alpha character
                            {
                                StringBuilder templateSB32 = new StringBuilder();
                                templateSB32.Append(sVal);
                                templateSB32.Append(Convert.ToChar(cFormat.alphaChar));
                                sVal = templateSB32.ToString();
                            }
                            break;
                        case regType.ASCII:
                            // Same width rule as ProcessInfoResponse, so index stays in step with
                            // logDataReadLength.
                            int asciiLength = cFormat.srcReg == 16543 ? 62
                                : ((cFormat.srcReg > 16566 && cFormat.srcReg < 16694) || (cFormat.srcReg > 16896 && cFormat.srcReg < 16912)) ? 30 : 8;

                            StringBuilder sbAscii = new StringBuilder();
                            for (int x = 0; x < asciiLength; x++)
                            {
                                // Zero bytes are skipped, so padding leaves no characters.
                                if (data[index + x] != 0)
                                {
                                    char thisChar = Convert.ToChar(data[index + x]);
                                    sbAscii.Append("" + thisChar);
                                }
                            }
                            index += asciiLength;
                            sVal = sbAscii.ToString();

                            break;
                        case regType.F32:
                            // Bytes are put in reverse order because BitConverter reads
                            // little-endian on common hosts.
                            cFormBytes[3] = data[index];
                            cFormBytes[2] = data[index + 1];
                            cFormBytes[1] = data[index + 2];
                            cFormBytes[0] = data[index + 3];
                            index += 4;

                            float f = BitConverter.ToSingle(cFormBytes, 0);

                            sVal = GetDisplayFormat(channel, f, cFormat.displayFormat, cFormat.hasAlphaChar, transferMethod);
                            if (cFormat.hasAlphaChar) // append the Alpha character
                            {
                                StringBuilder templateSBf32 = new StringBuilder();
                                templateSBf32.Append(sVal);
                                templateSBf32.Append(Convert.ToChar(cFormat.alphaChar));
                                sVal = templateSBf32.ToString();
                            }

                            break;

                        case regType.S24:
                        case regType.U24:
                            cFormBytes[0] = data[index];
                            cFormBytes[1] = data[index + 1];
                            cFormBytes[2] = data[index + 2];
                            int val24 = (cFormBytes[0] << 16) | (cFormBytes[1] << 8) | cFormBytes[2];
                            // S24 sign-extension: 0xFFFFFE is 16777214, minus 0x1000000 gives -2.
                            if (cFormat.thisRegType == regType.S24 && val24 > 0x7FFFFF) val24 -= 0x1000000;
                            index += 3;

                            sVal = GetDisplayFormat(val24, cFormat.displayFormat, cFormat.hasAlphaChar);
                            break;
                    }

                    // One string per channel format, in listChannelFormats order.
                    sampleData.listVals.Add(sVal);
                    channel++;
                }

                if (sampleData.listVals.Count < 1)
                {
                    Debug.WriteLine("sampleData.listVals.Count < 1");
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in ProcessLogData(): " + ex);
                return false;
            }
        }

        /// <summary>
        /// Shifts each byte into a short, big-endian: {0x12, 0x34} gives 0x1234.
        /// </summary>
        private static short[] ByteArrayConvertor(byte[] arr)
        {
            short[] returnVal = new short[1];

            for (int x = 0; x < arr.Length; x++)
            {
                returnVal[0] += arr[x];
                if (x != arr.Length - 1)
                {
                    returnVal[0] = (short)(returnVal[0] << 8);

                }
            }
            return returnVal;

        }

        /// <summary>
        /// Scales an integer by the third character of displayFormat. Example: 12345 with '5' gives
        /// 123.45, or 1234.5 with hasAlphaChar. An empty format returns the plain integer text.
        /// </summary>
        private static string GetDisplayFormat(long intVal, string displayFormat, bool hasAlphaChar)
        {
            string sRes = intVal.ToString();

            if (displayFormat.Length > 0)
            {
                decimal displayVal = (decimal)intVal;

                if (hasAlphaChar) displayVal *= 10;

                // Characters other than '2'..'6' leave the value unscaled.
                switch (displayFormat[2])
                {
                    case '2': displayVal = (displayVal / 100000); break;
                    case '3': displayVal = (displayVal / 10000); break;
                    case '4': displayVal = (displayVal / 1000); break;
                    case '5': displayVal = (displayVal / 100); break;
                    case '6': displayVal = (displayVal / 10); break;
                    // don't do 1 and the other because the decimal is in the middle of 000 - 0000 - 00.00,,
                }

                sRes = displayVal.ToString();
            }

            return sRes;

        }

        /// <summary>
        /// Scales like the integer overload; for COM data from a present module it rounds to that
        /// module's decimal places, and otherwise prints decimal.ToString.
        /// </summary>
        private static string GetDisplayFormat(int module, float flVal, string displayFormat, bool hasAlphaChar, TransferMethod transferMethod)
        {
            string sRes = "";
            decimal displayVal = (decimal)flVal;

            if (displayFormat.Length > 0)
            {
                if (hasAlphaChar) displayVal *= (decimal)10;

                switch (displayFormat[2])
                {
                    case '2': displayVal = (displayVal / 100000); break;
                    case '3': displayVal = (displayVal / 10000); break;
                    case '4': displayVal = (displayVal / 1000); break;
                    case '5': displayVal = (displayVal / 100); break;
                    case '6': displayVal = (displayVal / 10); break;
                        // don't do 1 and the other because the decimal is in the middle of 000 - 0000 - 00.00,,
                }
            }



            // module is a 1-based channel number indexing presentIMs and IMdecimals.
            if (transferMethod == TransferMethod.COM && Statix.presentIMs[module - 1])
            {
                int presentIMDecimal = Statix.IMdecimals[module - 1];

                // Two decimal places give "#0.00", so 3.14159 prints as "3.14".
                string displayString_2 = "#0";

                if (presentIMDecimal > 0) displayString_2 += ".";
                for (int x = 0; x < presentIMDecimal; x++) displayString_2 += "0";
                string res = displayVal.ToString(displayString_2);

                sRes = res;

            }
            else
            {
                sRes = displayVal.ToString();
            }

            return sRes;


        }


        /// <summary>
        ///  Decodes the data logging setting from the time code
        /// </summary>
        public static void GetDataLoggingSetting(string timeCode, ref string dataLogBufferType, ref string DateTimeStamp, ref string LogPrintTrigger)
        {

            // BIT 0 of UNSIGNED
            switch (timeCode[0])
            {
                // timeCode needs at least three characters; a character with no case leaves that
                // ref argument unchanged.
                case '0': dataLogBufferType = "No Data Logging"; break;
                case '1': dataLogBufferType = "Cyclic Buffer"; break;
                case '2': dataLogBufferType = "Linear FIFO Buffer"; break;
                case '3': dataLogBufferType = "Reset Buffer Number to 0"; break;
            }

            // BIT 1 of UNSIGNED
            switch (timeCode[1])
            {
                case '0': DateTimeStamp = "Printer No Time Stamp"; break;
                case '1': DateTimeStamp = "Printer mm-dd-yy hrs:mins:sec"; break;
                case '2': DateTimeStamp = "Printer dd-mm-yy hrs:mins:sec"; break;
                case '3': DateTimeStamp = "Printer hrs:mins:sec"; break;
                case '4': DateTimeStamp = "Spreadsheet No Time Stamp"; break;
                case '5': DateTimeStamp = "Spreadsheet mm-dd-yy hrs:mins:sec"; break;
                case '6': DateTimeStamp = "Spreadsheet dd-mm-yy hrs:mins:sec"; break;
                case '7': DateTimeStamp = "Spreadsheet hrs:mins:sec"; break;
            }

            // BIT 2 of UNSIGNED
            switch (timeCode[2])
            {
                case '0': LogPrintTrigger = "No Trigger"; break;
                case '1': LogPrintTrigger = "PROGRAM"; break;
                case '2': LogPrintTrigger = "F1 BUTTON"; break;
                case '3': LogPrintTrigger = "F2 BUTTOM"; break;
                case '4': LogPrintTrigger = "HOLD PIN"; break;
                case '5': LogPrintTrigger = "LOCK PIN"; break;
            }

        }

        /// <summary>
        /// Reads two registers into samples; result[1] is the high word, so {100, 1} gives 65636.
        /// On failure samples is left as it was.
        /// </summary>
        public static bool GetSamplesMax(ref uint samples)
        {
            try
            {
                ushort[] result = null;

                if (TcpRtuWrap.ReadRegisterBlock(ref result, RegMaps.RegMap_Zen16.samplesMax, 2))
                {

                    samples = ((uint)result[1] << 16) | result[0];

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex) { Debug.WriteLine("Ex in GetGenConfig: " + ex); return false; }
        }

        public static bool WriteLogPointersToDevice()
        {
            try
            {
                // A fixed table of 20 values written to the block starting at 4274.
                ushort[] logPtrs = new ushort[20]{
                    17, 19, 21, 23, 25, 27, 29, 31, 33, 35,
                    37, 39, 41, 43, 45, 47, 525, 527, 529, 531
                 };

                return TcpRtuWrap.WriteRegisterBlock(4274, 20, logPtrs);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error writing values to LogPointers:\n" + ex);
                return false;
            }
        }
        /// <summary>
        /// Gets the different pointers that are sent to the device to set up the logging pointers --> these need to be read 'initially'
        /// </summary>
        public static bool GetLogPointersFromDevice(ref ushort[] pointers)
        {
            // Reads 32 registers from 4274, the same start that WriteLogPointersToDevice writes 20
            // values to.
            try
            {
                return TcpRtuWrap.ReadRegisterBlock(ref pointers, 4274, 32);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the RRP, WP and RP registers one by one and returns them in that order; a failed
        /// read skips the rest, and building the array from a missing read throws, which yields
        /// null and false.
        /// </summary>
        public static bool GetPointersFromDevice(ref ushort[] USpoints)
        {

            ushort[] thisPtrs = null;
            ushort[] res_2 = null;
            ushort[] res_3 = null;
            try
            {

                bool ok = TcpRtuWrap.ReadRegisterBlock(ref thisPtrs, 484, 1);
                if (ok) ok = TcpRtuWrap.ReadRegisterBlock(ref res_2, 488, 1);
                if (ok) ok = TcpRtuWrap.ReadRegisterBlock(ref res_3, 490, 1);



                // Order [RRP, WP, RP] matches the addresses AssignPointerWithValue writes.
                USpoints = new ushort[] { thisPtrs[0], res_2[0], res_3[0] };


                return ok;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in GetPointersFromDevice: " + ex);
                USpoints = null;
                return false;
            }

        }

        #endregion Logging Related

        #region Pointer modifying and reading

        /// <summary>
        /// Resetting any RP-type pointer
        /// </summary>
        /// <param name="reg">Any register in the RP block of the device</param>
        /// <returns>return success or failure</returns>
        public static bool ResetPointer(int reg)
        {
            // Writes 0 to two registers from reg, with the same encoding as
            // AssignPointerWithValue.
            int pRP = 0;

            ushort valsShortMSB = BitConverter.ToUInt16(BitConverter.GetBytes(pRP), 0);
            ushort valsShortLSB = BitConverter.ToUInt16(BitConverter.GetBytes(pRP), 2);
            ushort[] regVal = new ushort[2] { valsShortMSB, valsShortLSB };

            return TcpRtuWrap.WriteRegisterBlock(reg, 2, regVal);

        }
        #endregion Pointer modifying and reading

        #endregion STATIC Communication specific to datalogging


        #region EventHandlers to break thread
        /// <summary>
        /// These events are raised from the RunWorkerCompleted and ProgressChanged handlers with a
        /// null sender and EventArgs.Empty; listeners read results from the static fields.
        /// </summary>
        public static event EventHandler Event_BW_InitPoll_RunWorkerCompleted;

        public static event EventHandler Event_BW_BackLog_RunWorkerCompleted;

        public static event EventHandler Event_BW_RP_Wrapped_RunWorkerCompleted;


        public static event EventHandler Event_BW_RP_Poll_RunWorkerCompleted;
        public static event EventHandler Event_BW_RRP_DB_RunWorkerCompleted;
        public static event EventHandler Event_BW_RRP_PollSilent_RunWorkerCompleted;
        public static event EventHandler Event_BW_RP_PollNoDB_RunWorkerCompleted;
        public static event EventHandler Event_BW_RRP_withDClessthanRRP_RC_RunWorkerCompleted;
        public static event EventHandler Event_BW_RRP_DBSilent_RunWorkerCompleted;

        public static event EventHandler Event_BW_RRP_Poll_RunWorkerCompleted;

        /// <summary>
        /// Raised by both bw_RP_Poll_ProgressChanged and bw_RRP_DB_ProgressChanged.
        /// </summary>
        public static event EventHandler Event_BW_RP_Poll_ProgressChanged;
        public static event EventHandler Event_ProgressChanged_Generic;

        #endregion EventHandlers to break thread

        public enum PollResult
        {
            NULL = 0,
            SUCCESS = 1,
            BAD_TRIGGER = 2,
        }

        /// <summary>
        /// COM lets the float formatter apply the per-module decimal places; other values print
        /// unrounded.
        /// </summary>
        public enum TransferMethod
        {
            COM = 0,
            SD_CARD = 1,
        }

        /// <summary>
        /// Trigger bytes of the samples ProcessLogData decodes.
        /// </summary>
        public enum SamplingDataFormat : byte
        {
            /// <summary>
            /// The two trigger bytes ProcessLogData accepts; any other value is rejected.
            /// </summary>
            TEST_CHART_SAMPLE = 24,
            SD_SAMPLE = 26,
        }

    }

}
