namespace WorkBench
{
    /// <summary>
    /// The meter a link answers as, from its type text (ComFunctions.GetMeterType): "A16..." is a
    /// Zen16, "GF40..." a GF40.
    /// </summary>
    public enum MeterType
    {
        NULL,
        ZEN16,
        GF40
    }
}
