/*
 * Pairs one logged value, kept as a string, with the type info (log type, channel, format and
 * register type) that describes it.
 */
namespace WorkBench.DataLogReader
{
    public class DataLogValue
    {
        public DataLogTypeInfo dataLogTypeInfo;
        public string value; 

        public DataLogValue() { }

        public DataLogValue(DataLogTypeInfo dataLogTypeInfo, string value)
        {
            this.dataLogTypeInfo = dataLogTypeInfo;
            this.value = value;
        }
    }
}
