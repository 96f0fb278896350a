/*
 * Turns buffered samples for 16 channels into point lists ready for graphing, first in one bulk
 * pass and then in incremental passes. The bulk pass merges the monitor buffer into
 * DataLogHelper's bulk lists, sorts them, drops excluded values, crops every channel to a shared
 * start time, records min/max and the distribution tally, and builds either line-broken or flat
 * display lists before releasing both buffers. The incremental pass repeats the filter, sort,
 * min/max and distribution steps on newly collected samples and appends them to the display
 * structures left by the bulk pass, cropping the line-broken lists again. Both passes check for
 * cancellation between stages and return early. CancelGraphingBWandWaitForExit raises the shared
 * Statix cancel flag and waits for the busy worker to stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using WorkBench.ComClasses;
using ZedGraph;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC : UserControl
    {
        #region /// DISTRIBUTION SPECIFIC ///

        //mostly used by the distribution
        private void CompareValuesAgainstTally(List<decimal> listDecVals, ref PointPairList pplTally)
        {
            // Builds a frequency tally by looking up each value by exact match against the X
            // values already in pplTally. A hit increments that point's Y, and a miss appends a
            // new point with Y of 1. Example: values 2.5, 3, 2.5 on an empty tally give (2.5, 2)
            // and (3, 1). The search is linear, so cost grows with the number of values times the
            // number of distinct values.
            for (int a = 0; a < listDecVals.Count; a++)
            {
                decimal decVal = listDecVals[a];
                bool foundX = false;
                int foundIndex = -1;
                for (int b = 0; b < pplTally.Count; b++)
                {
                    // X is a double, so it is converted to decimal for the comparison with the
                    // decimal value.
                    if (decVal == Convert.ToDecimal(pplTally[b].X))
                    {
                        foundX = true;
                        foundIndex = b;
                        break;
                    }
                }

                if (foundX)
                    pplTally[foundIndex].Y++;
                else
                    pplTally.Add((double)decVal, 1);
            }
        }
        #endregion

        #region /// CROP & THIN ///
        /// <summary>
        /// Crops all 16 channel lists to one common start time, so that no channel keeps more than
        /// graphingMaxSamples points. Each list must be sorted by ascending X. Returns false when
        /// no channel exceeds the limit, in which case nothing is removed, or when an exception is
        /// caught. Returns true after cropping.
        /// </summary>
        private bool CropToMax_NoBreaks(ref PointPairList[] arrPPLtoCrop)
        {
            try
            {
                int oldCount, newCount;
                // Used only for the debug count. Statix.firstPresentIMindex_withData must be a
                // valid channel index, or the catch below returns false before anything is
                // cropped.
                oldCount = arrPPLtoCrop[Statix.firstPresentIMindex_withData].Count;
                Debug.WriteLine("\n#####################################\nLength before: " + oldCount + "\n#####################################\n");

                int oldestPurgeAdviceIndex = -1;
                double highestXDate = -1, localX;
                // For each channel over the limit, index localCount - graphingMaxSamples is the
                // oldest point that would survive if the channel kept only its newest
                // graphingMaxSamples. Example: 1500 points and a limit of 1000 give index 500. The
                // largest such X across channels becomes the cutoff, so every channel keeps only
                // points at or after it.
                for (int i = 0; i < 16; i++)
                {
                    int localCount = arrPPLtoCrop[i].Count;
                    if (localCount > graphingMaxSamples)
                    {
                        localX = arrPPLtoCrop[i][localCount - graphingMaxSamples].X;
                        if (localX > highestXDate)
                        {
                            highestXDate = localX;
                            oldestPurgeAdviceIndex = i;
                        }
                    }
                }

                // A value of -1 means no channel was over the limit.
                if (highestXDate != -1)
                {
                    DateTime highestDT = MyConvert_ZedGraph.XDate_to_DateTime(highestXDate);
                    Debug.WriteLine("Discovered highestDT with count>graphingMaxSamples: " + highestDT.ToString());

                    for (int i = 0; i < 16; i++)
                    {
                        int localCount = arrPPLtoCrop[i].Count;
                        if (localCount > 0)
                        {
                            DateTime localDT = new DateTime();
                            double currentX = -1;
                            int cutoffIndex = 0;
                            currentX = arrPPLtoCrop[i][0].X;
                            // Advances to the first point whose X is not below the cutoff. The
                            // (cutoffIndex + 1) bound stops at the last point, so a channel whose
                            // points are all older still keeps its final point.
                            while (currentX < highestXDate && (cutoffIndex + 1) < localCount)
                            {
                                cutoffIndex++;
                                currentX = arrPPLtoCrop[i][cutoffIndex].X;
                                localDT = MyConvert_ZedGraph.XDate_to_DateTime(currentX);
                            }

                            int remain = localCount - cutoffIndex;
                            // Removes points 0 to cutoffIndex-1. When the first point is already
                            // at or after the cutoff, cutoffIndex is 0 and nothing is removed.
                            arrPPLtoCrop[i].RemoveRange(0, cutoffIndex);
                        }
                    }
                }
                else
                {
                    Debug.WriteLine("highestXDate == -1!!!!  not removing anything");
                    return false;
                }
                newCount = arrPPLtoCrop[Statix.firstPresentIMindex_withData].Count;
                Debug.WriteLine("\n#####################################\nLength after: " + newCount + "\n#####################################\n");
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in CropToMax_NoBreaks:\n" + ex);
                return false;
            }
        }

        /// <summary>
        /// Does the same cropping as CropToMax_NoBreaks, but on g_arrPPLA_1to16, where each channel
        /// is an array of separate lines (point lists). Samples are counted across all lines of a
        /// channel, and the last line is treated as the newest. Channels whose array or first line
        /// is null are skipped. Always returns true.
        /// </summary>
        private bool CropToMax_WithBreaks()
        {
            int oldestPurgeAdviceIndex = -1;
            double highestXDate = -1, localX;
            for (int i = 0; i < 16; i++)
            {
                if (this.g_arrPPLA_1to16[i] != null && this.g_arrPPLA_1to16[i][0] != null)
                {
                    int totalSamples = 0;
                    int linesInChannel = g_arrPPLA_1to16[i].Length;
                    int[] counts_inLine_1toX = new int[g_arrPPLA_1to16[i].Length];
                    for (int j = 0; j < linesInChannel; j++)
                    {
                        counts_inLine_1toX[j] = g_arrPPLA_1to16[i][j].Count;
                        totalSamples += g_arrPPLA_1to16[i][j].Count;
                    }

                    if (totalSamples > graphingMaxSamples)
                    {
                        int lowestLine = -1;
                        int accumulatedSamples = 0;
                        int localIndex = linesInChannel;
                        while (accumulatedSamples < graphingMaxSamples && localIndex > 0)
                        {
                            localIndex--;
                            accumulatedSamples += g_arrPPLA_1to16[i][localIndex].Count;
                        }
                        lowestLine = localIndex;
                        int samplesBelowCurrentLine = accumulatedSamples - g_arrPPLA_1to16[i][lowestLine].Count;
                        int samplesRemainInCurrentLine = graphingMaxSamples - samplesBelowCurrentLine;
                        int firstSampleIndex = g_arrPPLA_1to16[i][lowestLine].Count - samplesRemainInCurrentLine;
                        localX = this.g_arrPPLA_1to16[i][lowestLine][firstSampleIndex].X;

                        if (localX > highestXDate)
                        {
                            highestXDate = localX;
                            oldestPurgeAdviceIndex = i;
                            Debug.WriteLine("Inside channel[" + i + "], discovered heighest xDate: " + MyConvert_ZedGraph.XDate_to_DateTime(highestXDate));
                        }
                    }
                }
            }

            // Second pass: in every channel with samples, whole lines before the cutoff are
            // dropped and the line containing it is trimmed.
            if(highestXDate!=-1)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (this.g_arrPPLA_1to16[i] != null && this.g_arrPPLA_1to16[i][0] != null)
                    {
                        int totalSamples = 0;
                        int linesInChannel = g_arrPPLA_1to16[i].Length;
                        int[] counts_inLine_1toX = new int[g_arrPPLA_1to16[i].Length];
                        for (int j = 0; j < linesInChannel; j++)
                        {
                            counts_inLine_1toX[j] = g_arrPPLA_1to16[i][j].Count;
                            totalSamples += g_arrPPLA_1to16[i][j].Count;
                        }
                        
                        if (totalSamples > 0)
                        {
                            DateTime localDT = new DateTime();
                            double currentX = -1;
                            int cutoffIndex = -1;
                            int lineIndexOfXorHigher=-1;

                            currentX = g_arrPPLA_1to16[i][0][0].X;
                            // Channels that already start at or after the cutoff are left
                            // untouched.
                            if (currentX < highestXDate)
                            {
                                // Moves line by line, scanning each one from its start, until a
                                // point at or after the cutoff is found or the last line is
                                // reached. lineIndexOfXorHigher ends on the line holding the
                                // cutoff, and cutoffIndex on the position inside it.
                                while (currentX < highestXDate && (lineIndexOfXorHigher + 1) < g_arrPPLA_1to16[i].Length)
                                {
                                    cutoffIndex = 0;
                                    lineIndexOfXorHigher++;
                                    while (currentX < highestXDate && (cutoffIndex + 1) < g_arrPPLA_1to16[i][lineIndexOfXorHigher].Count)
                                    {
                                        cutoffIndex++;
                                        currentX = g_arrPPLA_1to16[i][lineIndexOfXorHigher][cutoffIndex].X;
                                        localDT = MyConvert_ZedGraph.XDate_to_DateTime(currentX);
                                    }
                                }

                                for (int j = 0; j < lineIndexOfXorHigher; j++)
                                {
                                    int arrayLen = g_arrPPLA_1to16[i].Length - 1;
                                    PointPairList[] NEW_ppla = new PointPairList[arrayLen];
                                    for (int k = 0; k < NEW_ppla.Length; k++)
                                    {
                                        NEW_ppla[k] = new PointPairList();
                                        NEW_ppla[k].Add(g_arrPPLA_1to16[i][k + 1]);
                                    }

                                    g_arrPPLA_1to16[i] = new PointPairList[NEW_ppla.Length];

                                    for (int k = 0; k < NEW_ppla.Length; k++)
                                    {
                                        g_arrPPLA_1to16[i][k] = new PointPairList();
                                        g_arrPPLA_1to16[i][k].Add(NEW_ppla[k]);
                                    }
                                }
                                // Finally trims the points before the cutoff from what is now the
                                // first line.
                                g_arrPPLA_1to16[i][0].RemoveRange(0, cutoffIndex);
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Removes the interior of runs of equal Y values in each of the 16 channels, keeping each
        /// run's first and last points. A run counts once three consecutive points share a Y value,
        /// and Y is compared as decimal for exact equality. Always returns true.
        /// </summary>
        private bool ThinData_NoBreaks(ref PointPairList[] arrPPLtoThin)
        {
            bool inTerminateMode = false;
            int startIndex=-1, endIndex=-1;
            decimal workingMarkedDecimal = 1.9M;
            uint coincidenceCounter=0;

            
            for(int i=0;i<16;i++)
            {
                int initialCount = arrPPLtoThin[i].Count;
                List<int> removeStart = new List<int>();
                List<int> removeEnd = new List<int>();
                for (int j = 0; j < arrPPLtoThin[i].Count; j++)
                {
                    // The first point of each channel resets the run state, because these
                    // variables are shared across channels.
                    if (j == 0)
                    {
                        inTerminateMode = false;
                        workingMarkedDecimal = Convert.ToDecimal(arrPPLtoThin[i][j].Y);
                        coincidenceCounter = 0;
                        continue;
                    }
                    else
                    {
                        decimal currentDecimal = Convert.ToDecimal(arrPPLtoThin[i][j].Y);
                        if (currentDecimal == workingMarkedDecimal)
                        {
                            coincidenceCounter++;
                            // A counter of 2 means the marked value and the next two points match,
                            // so the run starts two points back. Later matches only move endIndex.
                            if (coincidenceCounter > 1)
                            {
                                if (inTerminateMode)
                                    endIndex = j;
                                else
                                {
                                    inTerminateMode = true;
                                    startIndex = j - 2;
                                    endIndex = j;
                                }
                            }
                        }
                        else
                        {
                            // A value change closes an open run and records its bounds. A run
                            // still open at the channel's last point is never recorded, so it
                            // stays in full.
                            if (inTerminateMode)
                            {
                                inTerminateMode = false;
                                coincidenceCounter = 0;
                                removeStart.Add(startIndex);
                                removeEnd.Add(endIndex);
                            }
                            workingMarkedDecimal = currentDecimal;
                            coincidenceCounter = 0;
                        }
                    }
                    
                }

                // Runs are removed from last to first, and each run from its end backwards, so
                // indices still waiting to be removed do not shift. Only indices strictly between
                // start and end go. Example: Y values 5,5,5,5,7 record start 0 and end 3, removing
                // indices 2 and 1 and leaving 5,5,7.
                for (int j = removeStart.Count-1; j >= 0; j--)
                {
                    for (int k = removeEnd[j]-1; k > removeStart[j]; k--)
                        arrPPLtoThin[i].RemoveAt(k);
                }

                int newCount = arrPPLtoThin[i].Count;

                Debug.WriteLine("Reduced Channel[" + i + "]by " + (initialCount - newCount) + " from " + initialCount + " to " + newCount);
            }

            return true;
        }

        #region /// METHODS TO CALL BUT NOT THREAD SENSITIVE ///
        /// <summary>
        /// Stops timerPoll first, then cancels whichever graphing worker is busy, preferring
        /// DataLogHelper.bw_RP_Poll when both are. Returns true once nothing is busy, and also
        /// after the wait times out. Returns false only when an exception is caught, after
        /// restarting timerPoll. On the true paths timerPoll stays stopped.
        /// </summary>
        private bool CancelGraphingBWandWaitForExit()
        {
            Debug.WriteLine("CheckGraphingFunctionBusy() ENTRY");
            timerPoll.Stop();
            try
            {
                if (DataLogHelper.bw_RP_Poll.IsBusy || bwGraphProcessing.IsBusy)
                {
                    BackgroundWorker localBW;
                    if (DataLogHelper.bw_RP_Poll.IsBusy)
                        localBW = DataLogHelper.bw_RP_Poll;
                    else
                        localBW = bwGraphProcessing;

                    Debug.WriteLine("CancelAndRerunGraphingBW, need to cancel:\nbwRPPoll.IsBusy = " + DataLogHelper.bw_RP_Poll.IsBusy + "\nbwGraphProcessing.IsBusy = " + bwGraphProcessing.IsBusy + "\n");
                    // MonitorBulkProcessing polls this flag between stages and returns early when
                    // it is set.
                    Statix.graphProcCancelPending = true;
                    localBW.CancelAsync();

                    int waitCount = 0;
                    // Waits up to 500 rounds of 50 ms, about 25 seconds. Application.DoEvents
                    // keeps the UI thread processing messages during the wait, so callbacks posted
                    // to it can still run.
                    while (localBW.IsBusy && waitCount < 500)
                    {
                        Application.DoEvents();
                        Debug.WriteLine("CancelAndRerunGraphingBW waiting... bgw.IsBusy: " + localBW.IsBusy + "  counter: " + waitCount);
                        System.Threading.Thread.Sleep(50);
                        waitCount++;
                    }
                    // The flag is cleared whether or not the worker stopped, so later processing
                    // is not cut short by it.
                    Statix.graphProcCancelPending = false;
                    if (waitCount < 500)
                    {
                        Debug.WriteLine("CheckGraphingFunctionBusy() successful cancel and wait");
                        return true;
                    }
                    else
                        Debug.WriteLine("\n\n\n\n!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!\nTimedOut in CancelAndRerunGraphingBW\n!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!\n\n\n\n\n\n");
                    return true;
                }
                else
                {
                    Debug.WriteLine("CheckGraphingFunctionBusy() success as nothing is busy");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in CancelAndRerunGraphingGW(), restarting timer:\n" + ex.ToString());
                timerPoll.Start();
            }
            return false;
        }
        #endregion

        #region /// METHODS TO CALL IN BACKGROUND WORKER ///

        /// <summary>
        /// Bulk pass. Every early return after a cancel check skips the final release and leaves
        /// the bulk lists in place. Any exception is caught and logged, after which the elapsed
        /// time is still written.
        /// </summary>
        private void MonitorBulkProcessing()
        {
            Debug.WriteLine("MonitorBulkProcessing() ENTRY");
            DateTime start = DateTime.Now;
            if (Statix.graphProcCancelPending)
            {
                Debug.WriteLine("Just caught graphProcCancelPending... 1");
                return;
            }

            try
            {
                monitorGraphWithBreaks = false;
                synchronizedWithDevice = true;

                // Appends each channel's monitor points to its bulk list. A failure here is only
                // logged, and processing continues with whatever was merged.
                try
                {
                    for (int i = 0; i < 16; i++)
                        DataLogHelper.arrPPL_bulkDisp_1to16[i].Add(DataLogHelper.arrMonitorPPList_1to16[i]);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Erorr adding arrMonitorPPList to arrPPL_bulkDisp: " + ex);
                }

                //DEBUG FROM HERE
                int localCount2 = DataLogHelper.arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count;
                Debug.WriteLine("\n\n#####################################\nLength: " + localCount2 + "\n#####################################\n\n");
                //DEBUG TO HERE

                int totalCount = 0;
                for (int i = 0; i < 16; i++)
                    totalCount += DataLogHelper.arrPPL_bulkDisp_1to16[i].Count;

                // The cropping below assumes ascending X, so all channels are sorted whenever
                // IsInOrder reports otherwise.
                if (!IsInOrder(DataLogHelper.arrPPL_bulkDisp_1to16))
                {
                    for (int i = 0; i < 16; i++)
                        DataLogHelper.arrPPL_bulkDisp_1to16[i].Sort(SortType.XValues);
                }


                // The monitor buffer is emptied and its array set to null once merged, so anything
                // that fills it again must first assign a new array.
                for (int i = 0; i < 16; i++)
                {
                    DataLogHelper.arrMonitorPPList_1to16[i].Clear();
                }
                DataLogHelper.arrMonitorPPList_1to16 = null;
                Debug.WriteLine("\n\nJust nulled arrMonitorPPList\n\n");
                GC.Collect();

                if (Statix.graphProcCancelPending)
                {
                    Debug.WriteLine("Just caught graphProcCancelPending... 4");
                    return;
                }

                // totalCount is taken before filtering, so points that the exclusion filter
                // removes completely still take this branch.
                if (totalCount > 0)
                {
                    // Builds a new list per channel from the points that pass the filter. Points
                    // in inactive channels are never excluded. In active channels, a Y below
                    // excludeUnderVal or above excludeOverVal is dropped, and values equal to a
                    // limit are kept.
                    if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                    {
                        for (int j = 0; j < 16; j++)
                        {
                            ArrayList alIndicesToRemove = new ArrayList();
                            List<int> listAllowedIndices = new List<int>();
                            for (int i = 0; i < DataLogHelper.arrPPL_bulkDisp_1to16[j].Count; i++)
                            {
                                try
                                {
                                    bool violated = false;
                                    if (arrBoolActiveIM[j])
                                    {
                                        if (GraphSettClass.excludeUnderEnabled && DataLogHelper.arrPPL_bulkDisp_1to16[j][i].Y < GraphSettClass.excludeUnderVal)
                                            violated = true;
                                        if (GraphSettClass.excludeOverEnabled && DataLogHelper.arrPPL_bulkDisp_1to16[j][i].Y > GraphSettClass.excludeOverVal)
                                            violated = true;
                                    }

                                    if (!violated)
                                        listAllowedIndices.Add(i);
                                    else
                                        alIndicesToRemove.Add(i);
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine(": \n" + ex.ToString());
                                }
                            }
                            PointPairList allowedList = new PointPairList();
                            for (int i = 0; i < listAllowedIndices.Count; i++)
                            {
                                allowedList.Add(DataLogHelper.arrPPL_bulkDisp_1to16[j][listAllowedIndices[i]]);
                            }
                            DataLogHelper.arrPPL_bulkDisp_1to16[j] = allowedList;
                        }
                    }

                    //need to find firstPresentIMindex_withData for both crop and thin methods
                    for (int i = 0; i < 16; i++)
                    {
                        // Picks the first active channel with points; CropToMax_NoBreaks reads its
                        // count. If no channel qualifies, the previous value stays.
                        if (arrBoolActiveIM[i])
                        {
                            if (DataLogHelper.arrPPL_bulkDisp_1to16[i].Count > 0)
                            {
                                Statix.firstPresentIMindex_withData = i;
                                Debug.WriteLine("Discovered firstPresentIMindex_withData: " + Statix.firstPresentIMindex_withData);
                                break;
                            }
                        }
                    }


                    // Cropping comes before min/max and the distribution, so both are computed
                    // from the cropped points. The crop's return value is not checked.
                    CropToMax_NoBreaks(ref DataLogHelper.arrPPL_bulkDisp_1to16);

                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 5");
                        return;
                    }

                    StoreMinMaxFromPPL(DataLogHelper.arrPPL_bulkDisp_1to16);
                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 6");
                        return;
                    }


                    // DistributionPreprocessing fills preProcList from all cropped channels, and
                    // DistributionProcessing tallies it into the list stored in g_distTallyPPL.
                    double[] preProcList = null;
                    PointPairList dist_pplTally = new PointPairList();
                    DistributionPreprocessing(ref preProcList, DataLogHelper.arrPPL_bulkDisp_1to16);
                    DistributionProcessing(ref dist_pplTally, preProcList);
                    g_distTallyPPL = dist_pplTally;
                    reprocessDist = false;

                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 7");
                        return;
                    }

                    // With line breaks enabled, the bulk lists go to LineBreakProcessing.
                    // Otherwise each channel's points are copied into a fresh
                    // g_arrDisplayedPPList_1to16, which MonitorPostBulkProcessing later appends
                    // to.
                    if (GraphSettClass.lineBreakEnabled)
                    {
                        if (!LineBreakProcessing(ref DataLogHelper.arrPPL_bulkDisp_1to16))
                            Debug.WriteLine("Caught outofmemory in LineBreakProcessing, do something!");
                        monitorGraphWithBreaks = true;
                    }
                    else
                    {
                        g_arrDisplayedPPList_1to16 = new PointPairList[16];
                        for (int i = 0; i < 16; i++)
                        {
                            g_arrDisplayedPPList_1to16[i] = new PointPairList();
                            g_arrDisplayedPPList_1to16[i].Add(DataLogHelper.arrPPL_bulkDisp_1to16[i]);
                        }
                        monitorGraphWithBreaks = false;
                    }

                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 3");
                        return;
                    }

                    if (followCP)
                        FollowCPsetMinMax();

                    if (Statix.graphProcCancelPending)
                    {
                        Debug.WriteLine("Just caught graphProcCancelPending... 8");
                        return;
                    }
                }
                else
                {
                    // With no samples at all, the tally and, without line breaks, the flat display
                    // lists are reset to empty.
                    g_distTallyPPL = new PointPairList();
                    reprocessDist = false;

                    if (GraphSettClass.lineBreakEnabled)
                    {
                        monitorGraphWithBreaks = true;
                    }
                    else
                    {
                        g_arrDisplayedPPList_1to16 = new PointPairList[16];
                        for (int i = 0; i < 16; i++)
                            g_arrDisplayedPPList_1to16[i] = new PointPairList();
                        monitorGraphWithBreaks = false;
                    }
                }

                // The done flag is set before the bulk lists are cleared. The bulk array is then
                // set to null, so a later bulk pass needs it reassigned.
                Statix.bulkPPLprocessingDone = true;

                for (int i = 0; i < 16; i++)
                    DataLogHelper.arrPPL_bulkDisp_1to16[i].Clear();
                DataLogHelper.arrPPL_bulkDisp_1to16 = null;
                GC.Collect();

            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error MonitorBulkProcessing:\n" + ex.ToString());
            }

            DateTime end = DateTime.Now;
            TimeSpan diff = end - start;

            Debug.WriteLine("Time inside MonitorUpdate: " + diff.TotalSeconds + " seconds");
        }

        /// <summary>
        /// Incremental pass over DataLogHelper.postBulkProcMonitorPPL_1to16: filters and sorts the
        /// new samples, updates min/max and the distribution, then appends them to the display
        /// structures from the bulk pass. It checks bwGraphProcessing.CancellationPending rather
        /// than Statix.graphProcCancelPending, and it has no exception handler of its own.
        /// </summary>
        private void MonitorPostBulkProcessing()
        {
            Debug.WriteLine("MonitorPostBulkProcessing() entry");
            DateTime start = DateTime.Now;

            int postBulkCount = 0;
            for (int i = 0; i < 16; i++)
                postBulkCount += DataLogHelper.postBulkProcMonitorPPL_1to16[i].Count;

            if (postBulkCount > 0)
            {
                // Uses the same exclusion rule as the bulk pass: only active channels are
                // filtered, and values equal to a limit are kept.
                if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        ArrayList alIndicesToRemove = new ArrayList();
                        List<int> listAllowedIndices = new List<int>();
                        for (int i = 0; i < DataLogHelper.postBulkProcMonitorPPL_1to16[j].Count; i++)
                        {
                            try
                            {
                                bool violated = false;
                                if (arrBoolActiveIM[j])
                                {
                                    if (GraphSettClass.excludeUnderEnabled && DataLogHelper.postBulkProcMonitorPPL_1to16[j][i].Y < GraphSettClass.excludeUnderVal)
                                        violated = true;
                                    if (GraphSettClass.excludeOverEnabled && DataLogHelper.postBulkProcMonitorPPL_1to16[j][i].Y > GraphSettClass.excludeOverVal)
                                        violated = true;
                                }
                                if (!violated)
                                    listAllowedIndices.Add(i);
                                else
                                    alIndicesToRemove.Add(i);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine("Error in Monitor Exclusions: \n" + ex.ToString());
                            }
                        }

                        PointPairList allowedList = new PointPairList();
                        for (int i = 0; i < listAllowedIndices.Count; i++)
                        {
                            allowedList.Add(DataLogHelper.postBulkProcMonitorPPL_1to16[j][listAllowedIndices[i]]);
                        }
                        DataLogHelper.postBulkProcMonitorPPL_1to16[j] = allowedList;
                    }
                }


                // Returning here or at the later cancel checks skips the clear at the end, so the
                // pending samples stay in the lists.
                if (this.bwGraphProcessing.CancellationPending)
                {
                    Debug.WriteLine("Just caught bwGraphProcessing_DoWork... 4");
                    return;
                }

                // Set only if no channel has been chosen yet, so an existing choice is kept.
                if (Statix.firstPresentIMindex_withData == -1)
                    for (int i = 0; i < 16; i++)
                        if (arrBoolActiveIM[i])
                            if (DataLogHelper.postBulkProcMonitorPPL_1to16[i].Count > 0)
                            {
                                Statix.firstPresentIMindex_withData = i;
                                Debug.WriteLine("Discovered firstPresentIMindex_withData: " + Statix.firstPresentIMindex_withData);
                                break;
                            }

                if (!IsInOrder(DataLogHelper.postBulkProcMonitorPPL_1to16))
                {
                    for (int i = 0; i < 16; i++)
                        DataLogHelper.postBulkProcMonitorPPL_1to16[i].Sort(SortType.XValues);
                }

                StoreMinMaxFromPPL(DataLogHelper.postBulkProcMonitorPPL_1to16);

                if (this.bwGraphProcessing.CancellationPending)
                {
                    Debug.WriteLine("Just caught bwGraphProcessing_DoWork... 3");
                    return;
                }

                PostBulkDistributionProcessing(DataLogHelper.postBulkProcMonitorPPL_1to16);

                if (this.bwGraphProcessing.CancellationPending)
                {
                    Debug.WriteLine("Just caught bwGraphProcessing_DoWork... 4");
                    return;
                }

                // With line breaks, the samples go to PostBulkLineBreakProcessing, and
                // CropToMax_WithBreaks then trims every channel to graphingMaxSamples from a
                // shared start time.
                if (GraphSettClass.lineBreakEnabled)
                {
                    //DataLogHelper.postBulkProcMonitorPPL_1to16 contains data which we want to append to g_arrPPLA_1to16
                    if (!PostBulkLineBreakProcessing(DataLogHelper.postBulkProcMonitorPPL_1to16))
                        Debug.WriteLine("Caught outofmemory in LineBreakProcessing, do something!");

                    //==============
                    //here we need to check if current count from all channels is > some value
                    //if so, purge from bottom up to equilibrium
                    //==============
                    CropToMax_WithBreaks();

                    monitorGraphWithBreaks = true;
                }
                else
                {
                    // Without line breaks, the samples are appended to the flat display lists,
                    // which must already exist from the bulk pass.
                    for (int i = 0; i < 16; i++)
                        g_arrDisplayedPPList_1to16[i].Add(DataLogHelper.postBulkProcMonitorPPL_1to16[i]);
                    monitorGraphWithBreaks = false;
                }

                // Emptying the lists but keeping the array means the next call sees only samples
                // added after this point.
                for (int i = 0; i < 16; i++)
                    DataLogHelper.postBulkProcMonitorPPL_1to16[i].Clear();
            }

            DateTime end = DateTime.Now;
            TimeSpan diff = end - start;

            Debug.WriteLine("Time inside PostBulkMonitorUpdate: " + diff.TotalSeconds + " seconds");
        }

        #endregion
    }
}
