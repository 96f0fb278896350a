namespace WorkBench
{
    /// <summary>
    /// Meter family, from the model name at register 16564 (ComFunctions.GetMeterType).
    /// </summary>
    public enum MeterType
    {
        NULL,
        ZEN16,
        GF40
    }
}
