/*
 * Sets up per-poll storage and a background worker that passes progress reports on to subscribers.
 * The constructor stores the log poll type and calls Init, which allocates sixteen point lists and
 * a table with date, second, hundredth-second, trigger and sixteen channel columns, then wires the
 * worker's handlers. Each progress report is copied into gProgPerc before Event_ProgressChanged
 * fires, so listeners read the percentage from that field rather than from the event arguments.
 */
using System;
using System.Data;
using System.ComponentModel;
using ZedGraph;
using System.Diagnostics;
using System.Windows.Forms;

namespace WorkBench.ComClasses
{
    class PollBot
    {
        public LogPollType gLogPollType;
        public BackgroundWorker gBW;
        public DateTime gDTatStartOfPoll;

        public event EventHandler Event_ProgressChanged;
        /// <summary>
        /// Latest percentage reported by the worker, overwritten on each report.
        /// </summary>
        public int gProgPerc;

        /// <summary>
        /// One point list per channel, indices 0 to 15 pairing with columns Channel1 to Channel16.
        /// </summary>
        public PointPairList[] gPPL;
        public DataTable gDT;

        // constructor
        public PollBot(LogPollType pLogPollType)
        {
            gLogPollType = pLogPollType;
            Init();
        }

        /// <summary>
        /// Calling this again replaces the lists, table and worker with fresh instances, discarding
        /// any collected points and rows.
        /// </summary>
        public void Init()
        {
            gPPL = new PointPairList[16];
            for (int i = 0; i < 16; i++)
                gPPL[i] = new PointPairList();

            gDT = new DataTable();
            gDT.Columns.Add("Date", typeof(DateTime));
            gDT.Columns.Add("Sec", typeof(string));
            gDT.Columns.Add("HunSec", typeof(string));
            gDT.Columns.Add("Trigger", typeof(string));
            // Running i from 1 to 16 gives names Channel1 through Channel16, sixteen columns to
            // match gPPL.
            for (int i = 1; i < 17; i++)
                gDT.Columns.Add("Channel" + i, typeof(string));

            // create background worker
            gBW = new BackgroundWorker();

            // specify delegate to run on background thread
            gBW.DoWork += new DoWorkEventHandler(gBW_DoWork);
            // specify delegate to run when background task completes
            gBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(gBW_RunWorkerCompleted);

            // add property to support progress bar activity
            gBW.WorkerReportsProgress = true;
            gBW.ProgressChanged += new ProgressChangedEventHandler(gBW_ProgressChanged);
            gBW.WorkerSupportsCancellation = true;
        }

        public void StartPoll(int startAdd, int readCount)
        {
            // Stamps the moment this poll begins.
            gDTatStartOfPoll = DateTime.Now;
        }

        // simple skeleton of DoWork delegate
        private void gBW_DoWork(object sender, DoWorkEventArgs e)
        {
             Debug.WriteLine("gBW_DoWork() entry");
        }

        // simple skeleton of RunWorkerCompleted delegate
        private void gBW_RunWorkerCompleted
            (object sender, RunWorkerCompletedEventArgs e)
        {
            Debug.WriteLine("gBW_RunWorkerCompleted() entry");

        }

        private void gBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            gProgPerc = e.ProgressPercentage;
            // The null check skips raising the event when nothing has subscribed.
            if (Event_ProgressChanged != null) Event_ProgressChanged(null, EventArgs.Empty);
        }
    }
}
