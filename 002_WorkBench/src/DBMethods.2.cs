namespace WorkBench
{
    /// <summary>
    /// The DBMethods member that saves GraphSettClass; it joins the build with that class.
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
    }
}
