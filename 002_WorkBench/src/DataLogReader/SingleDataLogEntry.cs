/*
 * Holds one log record: its timestamp, trigger code, logged values and the position it was read
 * from. The collection keeps it only when supportedTrigger is true.
 */
using System.Collections.Generic;
using System;
using ZedGraph;

namespace WorkBench.DataLogReader
{
    public class SingleDataLogEntry
    {
        public DateTime timestamp;
        public int trigger;
        public bool supportedTrigger
        {
            get
            {
               
                // Only these three trigger codes count as supported.
                if ((this.trigger == 23)
                     || (this.trigger == 24)
                     || (this.trigger == 26))
                    return true;
                else
                    return false;
            }
        }
        public List<DataLogValue> listLogValues = new List<DataLogValue>();

        /// <summary>
        /// -1 marks that no read position was given, as with the default constructor.
        /// </summary>
        public int readPosition = -1;


        public SingleDataLogEntry()
        {
        }

        public SingleDataLogEntry(int readPosition)
        {
            this.readPosition = readPosition;
        }

        public double GetTimestampAsXDate()
        {
            // The timestamp goes through its string form before becoming a ZedGraph XDate double
            // for the graph's X axis.
            return (double)(new XDate(DateTime.Parse(this.timestamp.ToString())));
        }
    }
}
