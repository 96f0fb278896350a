namespace WorkBench
{
    /// <summary>
    /// The graphs' default X-axis range (Settings, Graphing tab): a time span, a number of
    /// samples, or real time; -1 where none is stored.
    /// </summary>
    public enum DefaultXAxisTypes
    {
        TIME,
        SAMPLES,
        REALTIME
    }
}
