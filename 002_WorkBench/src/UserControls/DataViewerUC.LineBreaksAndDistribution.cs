/*
 * Builds the X-axis window, value ranges, gap-split line runs and value-count distribution for a
 * 16-channel chart control drawn with ZedGraph. StoreMinMaxFromPPL scans flat per-channel
 * PointPairLists for min and max. LineBreakProcessing instead splits those lists into runs
 * wherever consecutive samples are further apart than lineBreakRange, ReprocessMinMax_WithBreaks
 * then scans the runs, and later batches extend the runs through PostBulkLineBreakProcessing.
 * FollowCPsetMinMax reads the stored time maxima to slide the main and sub-graph X axes. The
 * distribution methods pick one channel, flatten its Y values and tally how often each distinct
 * value occurs, either in memory or from the temporary database table, keeping value and count
 * extremes in dist_MinMax_X and dist_MinMax_Y.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic; using System.Linq;
using ZedGraph;
using System.Data;
using System.Diagnostics;

namespace WorkBench.UserControls
{
    public partial class DataViewerUC : System.Windows.Forms.UserControl
    {
        #region methods


        #region minimax, autoscroll, linebreak
        /// <summary>
        /// Slides the main graph's X axis to show the last autoScrollRange of data ending at the
        /// stored latest time, then does the same for the sub graphs using the latest time of any
        /// channel, padding both windows on each side. It reads mainMinMax_Time and
        /// subsMinMax_Time, so a min/max pass must have run first. Any exception is only written to
        /// debug output, leaving the axes as far as they got.
        /// </summary>
        private void FollowCPsetMinMax()
        {
            try
            {
                // mainMinMax_Time[1] holds the latest time for the main graph as an XDate double.
                DateTime cpMaxDT = MyConvert_ZedGraph.XDate_to_DateTime(this.mainMinMax_Time[1]);
                DateTime xMinDT = cpMaxDT - GraphSettClass.autoScrollRange;
                // Only whole-second fields are passed, so any fraction of a second is dropped from
                // the window start.
                XDate xMinXDate = (XDate)ZedGraph.XDate.CalendarDateToXLDate(xMinDT.Year, xMinDT.Month, xMinDT.Day, xMinDT.Hour, xMinDT.Minute, xMinDT.Second);

                // The window start is clamped to the first point of the channel at
                // Statix.firstPresentIMindex_withData, so the axis does not open on time before
                // that data. Example: autoScrollRange 10 min and latest point 12:00:00 give
                // 11:50:00, but if that first point is at 11:55:00 the start becomes 11:55:00.
                double OverallPPListXmin = arrPPL_16Ch[Statix.firstPresentIMindex_withData][0].X;
                if ((double)xMinXDate < OverallPPListXmin) xMinXDate = (XDate)OverallPPListXmin;

                xMinDT = MyConvert_ZedGraph.XDate_to_DateTime(xMinXDate);

                TimeSpan xAxisDiff = cpMaxDT - xMinDT;

                // Continuing the example, a 5 minute span is 300 s, so 2% pads each side by 6 s
                // and the axis runs from 11:54:54 to 12:00:06.
                long xAxisExpansionAmt_Ticks = (long)(xAxisDiff.Ticks * 0.02d);   // 2% expansion of both sides
                TimeSpan xAxisExpansionAmt_TS = new TimeSpan(xAxisExpansionAmt_Ticks);
                // For a 60 s span 2% is only 1.2 s, so the pad is raised to 2 s.
                if (xAxisExpansionAmt_TS < new TimeSpan(0, 0, 2)) xAxisExpansionAmt_TS = new TimeSpan(0, 0, 2);    // 2 seconds minimum

                cpMaxDT += xAxisExpansionAmt_TS;
                xMinDT -= xAxisExpansionAmt_TS;
                zgcMain.GraphPane.XAxis.Scale.Min = ZedGraph.XDate.CalendarDateToXLDate(xMinDT.Year, xMinDT.Month, xMinDT.Day, xMinDT.Hour, xMinDT.Minute, xMinDT.Second);
                zgcMain.GraphPane.XAxis.Scale.Max = ZedGraph.XDate.CalendarDateToXLDate(cpMaxDT.Year, cpMaxDT.Month, cpMaxDT.Day, cpMaxDT.Hour, cpMaxDT.Minute, cpMaxDT.Second);

                /////////////////////////////////////////////////////////////////////////////////////////
                // Now play the same game with sub graphs

                // first ascertain the latest point out of all 16 sub graphs
                double maxIM = -1d;
                // maxIM starts at -1; if no channel's stored end time exceeds -1 it stays there
                // and the sub-graph block below is skipped.
                for (int i = 0; i < 16; i++)
                {
                    if (subsMinMax_Time[i][1] > maxIM) maxIM = subsMinMax_Time[i][1];
                }
                DateTime maxDT = MyConvert_ZedGraph.XDate_to_DateTime(maxIM);
                xMinDT = maxDT - GraphSettClass.autoScrollRange;
                if (maxIM != -1d)
                {
                    XDate xMinXDate_sub = (XDate)ZedGraph.XDate.CalendarDateToXLDate(xMinDT.Year, xMinDT.Month, xMinDT.Day, xMinDT.Hour, xMinDT.Minute, xMinDT.Second);

                    // The earliest sub-graph time is seeded from that same channel, taken from its
                    // first run when line breaks are on or its flat list otherwise; the loop then
                    // lowers it to the earliest first point of any active non-empty channel.
                    double overallPPListXmin_sub = GraphSettClass.lineBreakEnabled ? g_arrPPLA_1to16[Statix.firstPresentIMindex_withData][0][0].X :
                                                                                     arrPPL_16Ch_Indv[Statix.firstPresentIMindex_withData][0].X;

                    for (int i = 0; i < 16; i++)
                    {
                        if (arrBoolActiveIM[i])
                        {
                            if (GraphSettClass.lineBreakEnabled)
                            {
                                if (g_arrPPLA_1to16[i][0].Count > 0 && g_arrPPLA_1to16[i][0][0].X < overallPPListXmin_sub) overallPPListXmin_sub = g_arrPPLA_1to16[i][0][0].X;
                            }
                            else
                            {
                                if (arrPPL_16Ch_Indv[i].Count > 0 && arrPPL_16Ch_Indv[i][0].X < overallPPListXmin_sub) overallPPListXmin_sub = arrPPL_16Ch_Indv[i][0].X;
                            }
                        }
                    }

                    if ((double)xMinXDate_sub < overallPPListXmin_sub) xMinXDate_sub = (XDate)overallPPListXmin_sub;

                    xMinDT = MyConvert_ZedGraph.XDate_to_DateTime(xMinXDate_sub);

                    TimeSpan xAxisDiff_sub = maxDT - xMinDT;

                    long xAxisExpansionAmt_Ticks_sub = (long)(xAxisDiff_sub.Ticks * 0.02d);   // 2% expansion of both sides
                    TimeSpan xAxisExpansionAmt_TS_sub = new TimeSpan(xAxisExpansionAmt_Ticks_sub);
                    if (xAxisExpansionAmt_TS_sub < new TimeSpan(0, 0, 2)) xAxisExpansionAmt_TS_sub = new TimeSpan(0, 0, 2);    // 2 seconds minimum

                    maxDT += xAxisExpansionAmt_TS_sub;
                    xMinDT -= xAxisExpansionAmt_TS_sub;
                    // All sub graphs get the same window; graphs marked blanked for lack of data
                    // keep their axes unchanged.
                    for (int i = 0; i < listSubZGCs.Count; i++)
                    {
                        // Tag is parsed with Convert.ToInt32, so each sub graph's Tag must hold
                        // its channel number.
                        int chanNo = System.Convert.ToInt32(listSubZGCs[i].Tag);
                        if (!subs_graphBlankedDueToNoData[chanNo - 1])    // NOTE the -1 : Tag. Required for indexing
                        {
                            listSubZGCs[i].GraphPane.XAxis.Scale.Min = ZedGraph.XDate.CalendarDateToXLDate(xMinDT.Year, xMinDT.Month, xMinDT.Day, xMinDT.Hour, xMinDT.Minute, xMinDT.Second);
                            listSubZGCs[i].GraphPane.XAxis.Scale.Max = ZedGraph.XDate.CalendarDateToXLDate(maxDT.Year, maxDT.Month, maxDT.Day, maxDT.Hour, maxDT.Minute, maxDT.Second);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in FollowCPsetMinMax:\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Updates the main and per-channel time and value ranges from a batch of flat per-channel
        /// lists. The first call that finds an active non-empty channel seeds ranges from first and
        /// last points and sets firstMinMaxStored; from then on the second loop, including on that
        /// seeding call, moves the time maximum to each list's last X and widens the value range.
        /// The time minimum is only set while seeding.
        /// </summary>
        private void StoreMinMaxFromPPL(PointPairList[] arrPPL)
        {
            try
            {
                if (!firstMinMaxStored)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (arrBoolActiveIM[i] && arrPPL[i].Count > 0)
                        {
                            // Every active non-empty channel flagged as a preferred main channel
                            // writes the same main range here, so the last one seeded wins and all
                            // of them then widen it together below.
                            if (arrBoolPrefMainChannels[i])
                            {
                                mainMinMax_Time[0] = arrPPL[i][0].X;
                                mainMinMax_Time[1] = arrPPL[i][arrPPL[i].Count - 1].X;
                                mainMinMax_Value[0] = arrPPL[i][0].Y;
                                // Both value bounds start at the first Y; the scan below widens
                                // them.
                                mainMinMax_Value[1] = arrPPL[i][0].Y;
                            }

                            subsMinMax_Time[i][0] = arrPPL[i][0].X;
                            subsMinMax_Time[i][1] = arrPPL[i][arrPPL[i].Count - 1].X;
                            subsMinMax_Value[i, 0] = arrPPL[i][0].Y;
                            subsMinMax_Value[i, 1] = arrPPL[i][0].Y;
                            firstMinMaxStored = true;

                        }
                    }
                }

                // Example: a channel seeded with Y 5 whose batch holds 3, 8 and 5 ends with a
                // value range of 3 to 8.
                for (int i = 0; i < 16; i++)
                {
                    if (firstMinMaxStored && arrBoolActiveIM[i] && arrPPL[i].Count > 0)
                    {
                        for (int j = 0; j < arrPPL[i].Count; j++)
                        {
                            if (arrBoolPrefMainChannels[i])
                            {
                                // Set again on each inner pass; the value is the same every time.
                                mainMinMax_Time[1] = arrPPL[i][arrPPL[i].Count - 1].X;
                                if (arrPPL[i][j].Y < mainMinMax_Value[0]) mainMinMax_Value[0] = arrPPL[i][j].Y;
                                if (arrPPL[i][j].Y > mainMinMax_Value[1]) mainMinMax_Value[1] = arrPPL[i][j].Y;
                            }


                            subsMinMax_Time[i][1] = arrPPL[i][arrPPL[i].Count - 1].X;
                            if (arrPPL[i][j].Y < subsMinMax_Value[i, 0]) subsMinMax_Value[i, 0] = arrPPL[i][j].Y;
                            if (arrPPL[i][j].Y > subsMinMax_Value[i, 1]) subsMinMax_Value[i, 1] = arrPPL[i][j].Y;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in StoreMinMaxFromPPL:\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the main and per-channel ranges from scratch from line-break runs, one array of
        /// runs per channel. Only active channels with more than one sample in total are used. A
        /// channel's time range runs from the first point of its first run to the last point of its
        /// last run.
        /// </summary>
        private void ReprocessMinMax_WithBreaks(PointPairList[][] arrPPL)
        {
            try
            {
                int[] arrSamples = new int[16];
                for (int i = 0; i < 16; i++)
                {
                    if (arrPPL[i][0] != null)    // maybe a fair chance of this being null, remember it's usually only samples 1-4 that are only being used
                    {
                        // Counts samples across all runs; channels whose first run is null keep 0
                        // and are skipped by every loop below.
                        int totSamples = 0;
                        for (int k = 0; k < arrPPL[i].Length; k++) totSamples += arrPPL[i][k].Count;
                        arrSamples[i] = totSamples;
                    }
                }

                // SET MAIN
                for (int i = 0; i < 16; i++)
                {
                    // The main range is seeded from the first qualifying preferred channel only;
                    // break stops there and the third loop widens it with the others.
                    if (arrBoolActiveIM[i] && arrBoolPrefMainChannels[i] && arrSamples[i] > 1)
                    {
                        mainMinMax_Time[0] = arrPPL[i][0][0].X;
                        int len = arrPPL[i].Length;
                        int innerLen = arrPPL[i][len - 1].Count;
                        mainMinMax_Time[1] = arrPPL[i][len - 1][innerLen - 1].X;

                        mainMinMax_Value[0] = arrPPL[i][0][0].Y;
                        mainMinMax_Value[1] = arrPPL[i][0][0].Y;

                        break;
                    }
                }

                // SET SUBS
                for (int i = 0; i < 16; i++)
                {
                    if (arrBoolActiveIM[i] && arrSamples[i] > 1)
                    {
                        subsMinMax_Time[i][0] = arrPPL[i][0][0].X;
                        int len = arrPPL[i].Length;
                        int innerLen = arrPPL[i][len - 1].Count;
                        subsMinMax_Time[i][1] = arrPPL[i][len - 1][innerLen - 1].X;

                        subsMinMax_Value[i, 0] = arrPPL[i][0][0].Y;
                        subsMinMax_Value[i, 1] = arrPPL[i][0][0].Y;
                    }
                }

                // NOW CHECK THEM ALL
                for (int i = 0; i < 16; i++)
                {
                    // Each channel is compared against the seeds, so the main range ends up
                    // spanning every qualifying preferred channel and each sub range its own
                    // channel.
                    if (arrBoolActiveIM[i] && arrSamples[i] > 1)
                    {
                        int len = arrPPL[i].Length;
                        int innerLen = arrPPL[i][len - 1].Count;

                        if (arrBoolPrefMainChannels[i])
                        {
                            if (arrPPL[i][0][0].X < mainMinMax_Time[0]) mainMinMax_Time[0] = arrPPL[i][0][0].X;
                            if (arrPPL[i][len - 1][innerLen - 1].X > mainMinMax_Time[1]) mainMinMax_Time[1] = arrPPL[i][len - 1][innerLen - 1].X;
                        }
                        if (arrPPL[i][0][0].X < subsMinMax_Time[i][0]) subsMinMax_Time[i][0] = arrPPL[i][0][0].X;
                        if (arrPPL[i][len - 1][innerLen - 1].X > subsMinMax_Time[i][1]) subsMinMax_Time[i][1] = arrPPL[i][len - 1][innerLen - 1].X;

                        // Scans every point of every run for Y extremes.
                        for (int j = 0; j < arrPPL[i].Length; j++)
                        {
                            for (int k = 0; k < arrPPL[i][j].Count; k++)
                            {
                                if (arrBoolPrefMainChannels[i])
                                {
                                    if (arrPPL[i][j][k].Y < mainMinMax_Value[0]) mainMinMax_Value[0] = arrPPL[i][j][k].Y;
                                    if (arrPPL[i][j][k].Y > mainMinMax_Value[1]) mainMinMax_Value[1] = arrPPL[i][j][k].Y;
                                }
                                if (arrPPL[i][j][k].Y < subsMinMax_Value[i, 0]) subsMinMax_Value[i, 0] = arrPPL[i][j][k].Y;
                                if (arrPPL[i][j][k].Y > subsMinMax_Value[i, 1]) subsMinMax_Value[i, 1] = arrPPL[i][j][k].Y;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in ReprocessMinMax_WithBreaks():\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Splits each channel's flat list into runs, opening a new run whenever a point is more
        /// than lineBreakRange after the previous one. Example with lineBreakRange 5 s: points at
        /// 0, 1, 2, 10 and 11 s give runs [0,1,2] and [10,11]; a gap of exactly 5 s does not break,
        /// as the test is strict. Returns false on any exception, when g_arrPPLA_1to16 may hold
        /// only some channels' runs. The ref parameter is read but not reassigned.
        /// </summary>
        private bool LineBreakProcessing(ref PointPairList[] arrPPL)
        {
            try
            {
                // Replaces any previous runs, so PostBulkLineBreakProcessing extends what this
                // builds and must come after it.
                g_arrPPLA_1to16 = new PointPairList[16][];
                for (int i = 0; i < 16; i++) g_arrPPLA_1to16[i] = new PointPairList[1];

                DateTime prev_DT = new DateTime();
                DateTime current_DT = new DateTime();
                // One counter per channel, holding the index of the run being filled.
                int[] arrBreakCounters = new int[16];
                for (int i = 0; i < 16; i++) arrBreakCounters[i] = 0;

                for (int i = 0; i < 16; i++)
                {
                    // Empty channels still get one empty run, so later code can index [i][0].
                    if (arrPPL[i].Count == 0)
                    {
                        g_arrPPLA_1to16[i][0] = new PointPairList();
                        continue;
                    }
                    for (int j = 0; j < arrPPL[i].Count; j++)
                    {
                        // The first point has nothing to compare with; it opens run 0 and becomes
                        // the reference time. prev_DT is reset here per channel, so channels never
                        // compare against each other.
                        if (j == 0)
                        {
                            // store back main DT, set to defult for first run later check
                            prev_DT = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[i][j].X);
                            g_arrPPLA_1to16[i][0] = new PointPairList();
                            g_arrPPLA_1to16[i][arrBreakCounters[i]].Add(arrPPL[i][j].X, arrPPL[i][j].Y);
                        }
                        else
                        {
                            current_DT = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[i][j].X);

                            if (current_DT > (prev_DT + GraphSettClass.lineBreakRange))
                            {
                                // The array of runs grows by one on each break by copying
                                // references into a larger array; existing runs are kept as they
                                // are.
                                arrBreakCounters[i]++;
                                PointPairList[] temp = new PointPairList[arrBreakCounters[i] + 1];
                                for (int k = 0; k < arrBreakCounters[i]; k++) temp[k] = g_arrPPLA_1to16[i][k];
                                temp[arrBreakCounters[i]] = new PointPairList();
                                g_arrPPLA_1to16[i] = temp;
                            }

                            g_arrPPLA_1to16[i][arrBreakCounters[i]].Add(arrPPL[i][j].X, arrPPL[i][j].Y);
                            prev_DT = current_DT;    // roll back datetime
                        }
                    }
                }
                return true;
            }
            catch (OutOfMemoryException)
            {
                Debug.WriteLine("Caught OutOfMemoryException in LineBreakProcessing(), returning false");
                return false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in LineBreakProcessing(): " + ex.ToString());
                return false;
            }
        }
        #endregion


        #region distribution
        /// <summary>
        /// Picks the distribution channel and copies its Y values into a new array for
        /// DistributionProcessing, setting visibleSamplesCount to its sample count. The loop has no
        /// break, so the highest matching index wins.
        /// </summary>
        private void DistributionPreprocessing(ref double[] arrdubDistList, PointPairList[] arrPPL)
        {
            // We want this method to set a value to 'visibleSamplesCount'
            // The last channel which has "Enabled => False" is used for distribution, if none of those, use IM1

            int DistIndex = -1;
            for (int i = 0; i < 16; i++)
            {
                if (!this.arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i])
                {
                    DistIndex = i;
                }
            }
            // Statix.firstPresentIM is 1-based here, hence the -1; outside ONLINE mode index 0 is
            // used.
            if (DistIndex == -1) DistIndex = (thisDVtype == DVtype.ONLINE ? Statix.firstPresentIM - 1 : 0);    // IM1

            // The ref array is replaced, not filled; an empty channel yields a zero-length array
            // and a count of 0.
            arrdubDistList = new double[arrPPL[DistIndex].Count];
            this.visibleSamplesCount = arrPPL[DistIndex].Count;
            for (int i = 0; i < arrPPL[DistIndex].Count; i++) arrdubDistList[i] = arrPPL[DistIndex][i].Y;
        }

        /// <summary>
        /// Flattens the chosen channel's runs, in run order, into one array. Returns false, leaving
        /// arrdubDistList and visibleSamplesCount unchanged, when that channel's first run is null
        /// or all its runs are empty. Example: runs of 3 and 2 points give a 5-element array with
        /// run 0 first.
        /// </summary>
        private bool ReprocessDist_Preprocessing_WithBreaks(ref double[] arrdubDistList, PointPairList[][] arrPPL)
        {
            // We want this method to set a value to 'visibleSamplesCount'
            // The first channel which has "Enabled => False" is used for distribution, if none of those, use the first ON IM

            Debug.WriteLine("ReprocessDist_Preprocessing_WithBreaks() entry");

            int DistIndex = -1;
            for (int i = 0; i < 16; i++)
            {
                if (!this.arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i])
                {
                    DistIndex = i;
                    break;
                }
            }
            // Unlike DistributionPreprocessing, this fallback does not depend on thisDVtype.
            if (DistIndex == -1) DistIndex = Statix.firstPresentIM - 1;    // first ON IM

            if (arrPPL[DistIndex][0] == null) return false;

            int totSamples = 0;
            for (int i = 0; i < arrPPL[DistIndex].Length; i++) totSamples += arrPPL[DistIndex][i].Count;

            if (totSamples > 0)
            {
                arrdubDistList = new double[totSamples];
                this.visibleSamplesCount = totSamples;

                int counter = 0;
                for (int i = 0; i < arrPPL[DistIndex].Length; i++)
                {
                    for (int j = 0; j < arrPPL[DistIndex][i].Count; j++)
                    {
                        arrdubDistList[counter] = arrPPL[DistIndex][i][j].Y;
                        counter++;
                    }
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Tallies how often each distinct value occurs in list_av and appends one point per value
        /// to tally_pointList, X the value and Y its count, in order of first appearance rather
        /// than sorted. Values are compared after conversion to decimal using a linear search, so
        /// work grows with samples times distinct values. tally_pointList is appended to, not
        /// cleared.
        /// </summary>
        private void DistributionProcessing(ref PointPairList tally_pointList, double[] list_av)
        {
            ///////////////////////////////////////////////////////////////////////////////////////////////////
            #region Improved Distribution PointList creation - 2010-03-29
            List<decimal> list_discreetValues = new List<decimal>();
            List<int> list_discreetValueCounts = new List<int>();

            for (int i = 0; i < list_av.Length; i++)
            {
                decimal currentVal = (decimal)list_av[i];

                bool foundMatch = false;
                int matchIndex = -1;

                for (int j = 0; j < list_discreetValues.Count; j++)
                {
                    if (currentVal == list_discreetValues[j])
                    {
                        foundMatch = true;
                        matchIndex = j;
                        break;
                    }
                }

                if (foundMatch)
                {
                    list_discreetValueCounts[matchIndex]++;
                }
                else
                {
                    list_discreetValues.Add(currentVal);
                    list_discreetValueCounts.Add(1);
                }
            }

            // Example: 1.5, 2, 1.5 gives points (1.5, 2) and (2, 1), an X range of 1.5 to 2 and a
            // count range of 0 to 2.
            for (int i = 0; i < list_discreetValues.Count; i++)
            {
                double currentVal = (double)list_discreetValues[i];
                int currentCount = (int)list_discreetValueCounts[i];

                // store abs. max min counts and x-axis vals for hopper.mouseDownProcessing()
                if (i == 0)
                {
                    this.dist_MinMax_X[0] = currentVal;
                    this.dist_MinMax_X[1] = currentVal;
                    // The lower count bound is seeded with 0 and every count is at least 1, so it
                    // stays 0 and the count axis starts at zero.
                    this.dist_MinMax_Y[0] = 0d;
                    this.dist_MinMax_Y[1] = currentCount;
                }
                else
                {
                    if (currentVal < this.dist_MinMax_X[0]) this.dist_MinMax_X[0] = currentVal;
                    if (currentVal > this.dist_MinMax_X[1]) this.dist_MinMax_X[1] = currentVal;
                    if (currentCount < this.dist_MinMax_Y[0]) this.dist_MinMax_Y[0] = currentCount;
                    if (currentCount > this.dist_MinMax_Y[1]) this.dist_MinMax_Y[1] = currentCount;
                }

                tally_pointList.Add(currentVal, (double)currentCount);
            }
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////////////////////
        }

        /// <summary>
        /// Folds a new batch from the distribution channel into the existing tally g_distTallyPPL
        /// and adds its size to visibleSamplesCount. There is no fallback channel here; without an
        /// active channel whose distribution panel is disabled it returns with nothing changed.
        /// </summary>
        private void PostBulkDistributionProcessing(PointPairList[] arrPPL)
        {
            // We want this method to add to 'visibleSamplesCount'
            // The first channel which has "Enabled => False" is used for distribution

            int DistIndex = -1;
            for (int i = 0; i < 16; i++)
            {
                if (!this.arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i])
                {
                    DistIndex = i;
                    break;
                }
            }

            if (DistIndex == -1)
            {
                Debug.WriteLine("DistIndex == -1!!!!"); return;
            }

            this.visibleSamplesCount += arrPPL[DistIndex].Count;
            double[] dubArrPPLdistVals = new double[arrPPL[DistIndex].Count];
            for (int i = 0; i < arrPPL[DistIndex].Count; i++) dubArrPPLdistVals[i] = arrPPL[DistIndex][i].Y;

            List<decimal> list_discreetValues = new List<decimal>();
            List<int> list_discreetValueCounts = new List<int>();

            // The existing tally is unpacked into parallel lists so each new value either bumps a
            // count or is appended after the old values; counts are cast back to int.
            for (int i = 0; i < g_distTallyPPL.Count; i++)
            {
                list_discreetValues.Add((decimal)g_distTallyPPL[i].X);
                list_discreetValueCounts.Add((int)g_distTallyPPL[i].Y);
            }


            for (int i = 0; i < dubArrPPLdistVals.Length; i++)
            {
                decimal currentVal = (decimal)dubArrPPLdistVals[i];

                bool foundMatch = false;
                int matchIndex = -1;

                for (int j = 0; j < list_discreetValues.Count; j++)
                {
                    if (currentVal == list_discreetValues[j])
                    {
                        foundMatch = true;
                        matchIndex = j;
                        break;
                    }
                }

                if (foundMatch)
                {
                    list_discreetValueCounts[matchIndex]++;
                }
                else
                {
                    list_discreetValues.Add(currentVal);
                    list_discreetValueCounts.Add(1);
                }
            }

            // The tally is rebuilt in place, so holders of g_distTallyPPL see the merged result,
            // and extremes are recomputed over old and new values. Example: tally (1,4), (2,1)
            // plus batch 2, 3 gives (1,4), (2,2), (3,1).
            g_distTallyPPL.Clear();
            for (int i = 0; i < list_discreetValues.Count; i++)
            {
                double currentVal = (double)list_discreetValues[i];
                int currentCount = (int)list_discreetValueCounts[i];

                if (i == 0)
                {
                    this.dist_MinMax_X[0] = currentVal;
                    this.dist_MinMax_X[1] = currentVal;
                    this.dist_MinMax_Y[0] = 0d;
                    this.dist_MinMax_Y[1] = currentCount;
                }
                else
                {
                    if (currentVal < this.dist_MinMax_X[0]) this.dist_MinMax_X[0] = currentVal;
                    if (currentVal > this.dist_MinMax_X[1]) this.dist_MinMax_X[1] = currentVal;
                    if (currentCount < this.dist_MinMax_Y[0]) this.dist_MinMax_Y[0] = currentCount;
                    if (currentCount > this.dist_MinMax_Y[1]) this.dist_MinMax_Y[1] = currentCount;
                }

                this.g_distTallyPPL.Add(currentVal, (double)currentCount);
            }
        }

        /// <summary>
        /// Appends new samples to the runs that LineBreakProcessing already built, so it needs
        /// g_arrPPLA_1to16 to exist. An empty last run in a channel simply takes the new points.
        /// For each channel, the first new sample is compared against the last stored point, so a
        /// gap that spans two batches still starts a new run.
        /// </summary>
        private bool PostBulkLineBreakProcessing(PointPairList[] arrPPL)
        {
            // since we are already primed with the main g_arrPPLAs, we can use the end values of them to work out whether or not to put new discreet values in
            try
            {
                DateTime prev_DT = new DateTime();
                DateTime current_DT = new DateTime();
                int[] arrBreakCounters = new int[16];
                // Each counter starts at the channel's last existing run, so new points continue
                // that run unless a gap is found; g_arrPPLA_1to16 must already hold at least one
                // run per channel.
                for (int i = 0; i < 16; i++) arrBreakCounters[i] = g_arrPPLA_1to16[i].Length - 1;

                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < arrPPL[i].Count; j++)
                    {
                        if (j == 0)
                        {
                            // store back main DT, set to default for first run later check
                            int c = g_arrPPLA_1to16[i][arrBreakCounters[i]].Count;
                            // If the last run is empty, the first new sample is its own reference,
                            // so it goes into that empty run without a break.
                            if (c > 0) prev_DT = MyConvert_ZedGraph.XDate_to_DateTime(g_arrPPLA_1to16[i][arrBreakCounters[i]][c - 1].X);
                            else prev_DT = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[i][j].X);
                        }

                        // Example with lineBreakRange 5 s: last stored point at 100 s and new
                        // points at 103 and 110 s; 103 joins the last run and 110 opens a new one.
                        current_DT = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[i][j].X);

                        if (current_DT > (prev_DT + GraphSettClass.lineBreakRange))
                        {
                            arrBreakCounters[i]++;
                            PointPairList[] temp = new PointPairList[arrBreakCounters[i] + 1];
                            for (int k = 0; k < arrBreakCounters[i]; k++) temp[k] = g_arrPPLA_1to16[i][k];
                            temp[arrBreakCounters[i]] = new PointPairList();
                            g_arrPPLA_1to16[i] = temp;
                        }

                        g_arrPPLA_1to16[i][arrBreakCounters[i]].Add(arrPPL[i][j].X, arrPPL[i][j].Y);
                        prev_DT = current_DT;    // roll back datetime
                    }
                }

                return true;
            }
            catch (OutOfMemoryException)
            {
                Debug.WriteLine("Caught OutOfMemoryException in LineBreakProcessing(), returning false");
                return false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error in LineBreakProcessing(): " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds the distribution tally from the temporary database table instead of in-memory
        /// lists. It picks the channel the same way as DistributionPreprocessing, reads that
        /// channel's column in chunks, passes each chunk's values with pplTally to
        /// CompareValuesAgainstTally, then records the value and count extremes.
        /// visibleSamplesCount is set to the table's row count.
        /// </summary>
        private void DistributionProcessing_DB(ref PointPairList pplTally)
        {
            // We want this method to store a tally PointPairList into 'pplTally'

            pplTally.Clear();
            int DistIndex = -1;
            for (int i = 0; i < 16; i++) if (!this.arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i]) DistIndex = i;
            if (DistIndex == -1) DistIndex = (thisDVtype == DVtype.ONLINE ? Statix.firstPresentIM - 1 : 0);    // IM1

            // Column names are 1-based, so channel index 2 reads column V3.
            string whereClause = "SELECT V" + (DistIndex + 1).ToString() + " FROM " + Statix.stTempTableName;

            // It has been proven that if we get too many rows at a time the task is significantly slowed,
            // so we find the number of rows and if more than maybe 100,000, we query and process multiple times.

            int start = 1;
            int max = 100000;

            int totalRows = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
            this.visibleSamplesCount = totalRows;

            if (totalRows > max)
            {
                // Example: 250,000 rows gives ceil(2.5) = 3 queries covering IDs 1 to 100,000,
                // 100,001 to 200,000, and 200,001 upward; the last chunk has no upper bound.
                int numQueries = (int)Math.Ceiling((decimal)totalRows / (decimal)max);

                for (int j = 0; j < numQueries; j++)
                {
                    string newWhereClause;
                    if (j != numQueries - 1) newWhereClause = whereClause + " WHERE ID >= " + start.ToString() + " AND ID < " + (start + max).ToString();
                    else newWhereClause = whereClause + " WHERE ID >= " + start.ToString();

                    DataTable dtResults = null;
                    DBMethods.GenericDBread(newWhereClause, ref dtResults);

                    List<decimal> list_currentValues = new List<decimal>();
                    // Each chunk's values are collected as decimal before being handed to
                    // CompareValuesAgainstTally.
                    for (int i = 0; i < dtResults.Rows.Count; i++) list_currentValues.Add(System.Convert.ToDecimal(dtResults.Rows[i][0]));    // stored as single, read as decimal

                    CompareValuesAgainstTally(list_currentValues, ref pplTally);

                    start = start + max;
                }
            }
            else    // < max, shouldn't be many HG rows
            {
                DataTable dtResults = null;
                DBMethods.GenericDBread(whereClause, ref dtResults);

                List<decimal> list_currentValues = new List<decimal>();
                for (int i = 0; i < dtResults.Rows.Count; i++) list_currentValues.Add(System.Convert.ToDecimal(dtResults.Rows[i][0]));    // stored as single, read as decimal

                CompareValuesAgainstTally(list_currentValues, ref pplTally);
            }

            // Now get min and max values into dist member properties for Graphing algorithm
            for (int i = 0; i < pplTally.Count; i++)
            {
                // Extremes are taken over the whole tally after all chunks, with the count lower
                // bound seeded at 0 as in DistributionProcessing.
                double X = pplTally[i].X;
                // Counts are held as doubles in the tally and converted back to int for
                // comparison.
                int Y = System.Convert.ToInt32(pplTally[i].Y);

                if (i == 0)
                {
                    this.dist_MinMax_X[0] = X;
                    this.dist_MinMax_X[1] = X;
                    this.dist_MinMax_Y[0] = 0d;
                    this.dist_MinMax_Y[1] = Y;
                }
                else
                {
                    if (X < this.dist_MinMax_X[0]) this.dist_MinMax_X[0] = X;
                    if (X > this.dist_MinMax_X[1]) this.dist_MinMax_X[1] = X;
                    if (Y < this.dist_MinMax_Y[0]) this.dist_MinMax_Y[0] = Y;
                    if (Y > this.dist_MinMax_Y[1]) this.dist_MinMax_Y[1] = Y;
                }
            }
        }
        #endregion



        #endregion
    }
}
