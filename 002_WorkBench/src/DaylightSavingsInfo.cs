/*
 * Holds one country's daylight-saving schedule: start and end month, weekday, recurrence count and
 * time in minutes, plus an offset. The constructor passes the country to AssignInfo, which fills
 * these public fields from a fixed per-country table.
 */
using System.Windows.Forms;

namespace WorkBench
{
    class DaylightSavingsInfo
    {
        public byte startMonth = 0;
        public byte startDayOfTheWeek = 0;
        public byte startRecurrence = 0;
        public ushort startTimeInMinutes = 0;

        public byte endMonth = 0;
        public byte endDayOfTheWeek = 0;
        public byte endRecurrence = 0;
        public ushort endTimeInMinutes = 0;

        /// <summary>
        /// The offset starts at 60 and no country case changes it, so every instance keeps 60
        /// unless a caller overwrites this public field.
        /// </summary>
        public sbyte daylightSavingsOffset = 60;

        /// <summary>
        /// All fields are set before construction returns.
        /// </summary>
        public DaylightSavingsInfo(Country country)
        {
            AssignInfo(country);
        }

        /// <summary>
        /// Only the months and the offset are reset here; the weekday, recurrence and time fields
        /// rely on their zero initial values, which holds because this private method runs only
        /// from the constructor.
        /// </summary>
        void AssignInfo(Country country)
        {
            startMonth = 0;
            endMonth = 0;
            daylightSavingsOffset = 60;

            switch (country)
            {
                case Country.AUS:
                    startMonth = 10;
                    startDayOfTheWeek = 0;  // Sunday
                    startRecurrence = 1;
                    startTimeInMinutes = 120;
                    endMonth = 4;
                    endDayOfTheWeek = 0;    // Sunday
                    endRecurrence = 1;
                    endTimeInMinutes = 180;
                    break;
                case Country.NZ:
                    startMonth = 9;
                    startDayOfTheWeek = 0;  // Sunday
                    startRecurrence = 5;
                    startTimeInMinutes = 120;
                    endMonth = 4;
                    endDayOfTheWeek = 0;    // Sunday
                    endRecurrence = 1;
                    endTimeInMinutes = 180;
                    break;
                // SA, and any country without a case, keeps both months at 0.
                case Country.SA:
                    break;
                case Country.UK:
                    startMonth = 3;
                    startDayOfTheWeek = 0;  // Sunday
                    startRecurrence = 5;
                    startTimeInMinutes = 60;
                    endMonth = 10;
                    endDayOfTheWeek = 0;    // Sunday
                    endRecurrence = 5;
                    endTimeInMinutes = 120;
                    break;
                // Times are counted in minutes, so 120 is two hours and 180 is three.
                case Country.USA:
                    startMonth = 3;
                    startDayOfTheWeek = 0;  // Sunday
                    startRecurrence = 2;
                    startTimeInMinutes = 120;
                    endMonth = 11;
                    endDayOfTheWeek = 0;    // Sunday
                    endRecurrence = 1;
                    endTimeInMinutes = 120;
                    break;
                default:
                    break;
            }
        }
    }
}
