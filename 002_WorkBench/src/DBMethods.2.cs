namespace WorkBench
{
    /// <summary>
    /// DBMethods members that save the settings classes GraphSettClass and ConSettClass; they join
    /// the build with those classes.
    /// </summary>
    static partial class DBMethods
    {
        /// <summary>
        /// Stores the GraphSettClass values: ranges in seconds (auto scroll) and minutes (line break).
        /// </summary>
        public static bool SaveGraphSett()
        {
            return Try("SaveGraphSett", () => Execute("tbGraphSett", "UPDATE tbGraphSett SET AutoScroll = @p0, AutoScrollRange = @p1, LineBreak = @p2, LineBreakRange = @p3, " +
                "ExcludeUnderEn = @p4, ExcludeUnderVal = @p5, ExcludeOverEn = @p6, ExcludeOverVal = @p7, AutoDownload = @p8, DownloadPreview = @p9, PreviewSamples = @p10",
                GraphSettClass.autoScroll ? 1 : 0, (int)GraphSettClass.autoScrollRange.TotalSeconds, GraphSettClass.lineBreakEnabled ? 1 : 0,
                (int)GraphSettClass.lineBreakRange.TotalMinutes, GraphSettClass.excludeUnderEnabled ? 1 : 0, GraphSettClass.excludeUnderVal,
                GraphSettClass.excludeOverEnabled ? 1 : 0, GraphSettClass.excludeOverVal, GraphSettClass.autoDownload ? 1 : 0,
                GraphSettClass.downloadPreview ? 1 : 0, GraphSettClass.previewSamples));
        }

        /// <summary>
        /// Row 0 of tbConSett, in the column order ConSettUC reads; LastBaud is kept.
        /// </summary>
        public static bool SaveConSett(ConSettClass c)
        {
            return Try("SaveConSett", () => Execute("tbConSett", "UPDATE tbConSett SET RTUStatID = @p0, RTUTimeout = @p1, COMPort = @p2, TCPStatID = @p3, TCPTimeout = @p4, " +
                "TCPIP = @p5, TCPPort = @p6, MobileStatID = @p7, MobileIP = @p8, MobilePort = @p9, ConType = @p10",
                c.statID_RTU, c.timeout_RTU, c.comPort, c.statID_TCP, c.timeout_TCP, c.IP_TCP, c.port_TCP, c.statID_Mobile, c.IP_Mobile, c.port_Mobile, (int)c.conType));
        }
    }
}
