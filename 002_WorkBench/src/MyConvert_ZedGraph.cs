/*
 * Converts between ZedGraph's XDate double and DateTime in both directions by going through
 * calendar fields, so neither direction keeps milliseconds.
 */
namespace WorkBench
{
    using System;
    using ZedGraph;
    
    internal class MyConvert_ZedGraph
    {
        public static DateTime XDate_to_DateTime(double xDate)
        {
            int year;
            int month;
            int day;
            int hour;
            int minute;
            double second;
            
            ZedGraph.XDate.XLDateToCalendarDate(xDate, out year, out month, out day, out hour, out minute, out second);
            // The (int) cast drops fractional seconds, so 12.7 seconds becomes 12.
            return new System.DateTime(year, month, day, hour, minute, (int)second);
        }
        
        public static ZedGraph.XDate DateTime_to_XDate(System.DateTime dt)
        {
            return (XDate)ZedGraph.XDate.CalendarDateToXLDate(dt.Year,
                dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);   
        }
    }
}
