namespace WorkBench.UserControls
{
    /// <summary>
    /// Where the data viewer's samples come from: a connected logger, the local database, or an
    /// imported SD card file.
    /// </summary>
    public enum DVtype
    {
        ONLINE,
        OFFLINE,
        SDCARD
    }
}
