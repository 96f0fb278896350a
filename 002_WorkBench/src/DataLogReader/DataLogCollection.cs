/*
 * Holds a list of log entries for a data log. Entries are added only when their trigger is
 * supported. ClearList empties the list so it can be refilled.
 */
using System.Collections.Generic;

namespace WorkBench.DataLogReader
{
    public class DataLogCollection
    {
        public List<SingleDataLogEntry> listLogEntries = new List<SingleDataLogEntry>();

        public DataLogCollection()
        {
        }

        public void ClearList()
        {
            this.listLogEntries.Clear();
        }

        public void AddLogIfTriggerIsSupported(SingleDataLogEntry logEntry)
        {
            // Entries with any other trigger code are dropped silently.
            if (logEntry.supportedTrigger)
                listLogEntries.Add(logEntry);
        }

    }
}
