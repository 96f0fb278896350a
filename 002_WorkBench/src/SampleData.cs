/*
 * Holds one recorded sample: a trigger value, a timestamp with hundredths of a second, and its
 * values as strings.
 */
using System;
using System.Collections.Generic;

using ZedGraph;

namespace WorkBench
{
    public class SampleData
    {
        public int trigger;
        public DateTime timeStamp;
        public int hundredthSecs;
        public List<string> listVals = new List<string>();

        public SampleData()
        {
        }
    }
}
