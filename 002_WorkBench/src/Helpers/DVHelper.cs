/*
 * Helpers for the data viewer: a channel name prefix for each section, and conversions between
 * ZedGraph XDate values, DateTime and date/time pickers, all kept to whole seconds.
 */
using System;
using System.Windows.Forms;
using Define;
using ZedGraph;
using WorkBench.UserControls.Configurator.DataViewer;

namespace WorkBench.Helpers
{
    static public class DVHelper
    {
        public static string GetChannelInitalTextInDatabase(DVSectionType dvSection, int chanNum)
        {
            if (dvSection == DVSectionType.CHANNELS)
            {
                return "Ch";
            }
            else if (dvSection == DVSectionType.DI_TOT)
            {
                // In the DI_TOT section, numbers below 5 are digital inputs and the rest are
                // totals, so 3 gives "DI" and 7 gives "Tot".
                if (chanNum < 5) 
                { 
                    return "DI"; 
                }
                else 
                {
                    return "Tot";
                }
            }
            else if (dvSection == DVSectionType.AUX)
            {
                return "Aux";
            }
            else 
                return "";
        }

        public static DateTime XDate_to_DateTime(double xDate)
        {
            int year, month, day, hour, minute;
            double second;
            ZedGraph.XDate.XLDateToCalendarDate(xDate, out year, out month, out day, out hour, out minute, out second);
            // The cast truncates fractional seconds, so 12.9 s becomes 12 s.
            return new DateTime(year, month, day, hour, minute, (int)second);
        }

        public static XDate DateTime_to_XDate(DateTime dt)
        {
            return  (XDate)(ZedGraph.XDate.CalendarDateToXLDate(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second));
        }

        public static DateTime GetDateTime_YearToSec(DateTime dtSource)
        {
            // Drops milliseconds and sub-second ticks, and the result's Kind is Unspecified.
            return new DateTime(dtSource.Year, dtSource.Month, dtSource.Day, dtSource.Hour, dtSource.Minute, dtSource.Second);
        }

        public static DateTime GetDateTime_From2DateTimePickers(DateTimePicker dtpDate, DateTimePicker dtpTime)
        {
            // The date parts come from the first picker and the time parts from the second.
            return new DateTime(dtpDate.Value.Year, dtpDate.Value.Month, dtpDate.Value.Day, dtpTime.Value.Hour, dtpTime.Value.Minute, dtpTime.Value.Second);
        }

    }
}
