using System;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// Helpers over a device's read copy (init) and edited copy (alt).
    /// </summary>
    public static class DataClassHelper
    {
        /// <summary>
        /// The channel's edited data when the edited copy has the channel, else the read data
        /// (null if neither has it).
        /// </summary>
        public static AODataClass GetMostRecentAOData(string channel, Device init, Device alt)
        {
            int index = alt.GetAODataIndexUsingChannelString(channel);
            if (index != -1)
                return alt.listAOData[index];
            index = init.GetAODataIndexUsingChannelString(channel);
            return index == -1 ? null : init.listAOData[index];
        }

        public static Relay GetMostRecentRelayData(string channel, Device init, Device alt)
        {
            int index = alt.GetRelayDataIndexUsingChannelString(channel);
            if (index != -1)
                return alt.listRelayData[index];
            index = init.GetRelayDataIndexUsingChannelString(channel);
            return index == -1 ? null : init.listRelayData[index];
        }

        public static string GetSensorRangeValText_IM(SensorRange sensorRange)
        {
            string rangeValText = "";

            // Several ranges share one text because the difference lies in decimal places, flow
            // mode or jumper range. For current sensors that difference is shown in the Jump Range
            // row.
            switch (sensorRange)
            {
                // TC
                case SensorRange.J:
                    rangeValText = "J Type";
                    break;
                case SensorRange.K:
                    rangeValText = "K Type";
                    break;
                case SensorRange.R:
                    rangeValText = "R Type";
                    break;
                case SensorRange.S:
                    rangeValText = "S Type";
                    break;
                case SensorRange.T:
                    rangeValText = "T Type";
                    break;
                case SensorRange.B:
                    rangeValText = "B Type";
                    break;
                case SensorRange.N:
                    rangeValText = "N Type";
                    break;
                case SensorRange.E:
                    rangeValText = "E Type";
                    break;
                // RTD
                case SensorRange.PT100_1dp:
                    rangeValText = "PT100";
                    break;
                case SensorRange.PT1000_1dp:
                    rangeValText = "PT1000";
                    break;
                case SensorRange.PT100_2dp:
                    rangeValText = "PT100";
                    break;
                case SensorRange.PT1000_2dp:
                    rangeValText = "PT1000";
                    break;
                // mA
                case SensorRange.mA_0to20:
                    rangeValText = "0-20mA";
                    break;
                case SensorRange.mA_4to20:
                    rangeValText = "4-20mA";
                    break;
                case SensorRange.mA_0to20_flowRate:
                    rangeValText = "0-20mA";
                    break;
                case SensorRange.mA_4to20_flowRate:
                    rangeValText = "4-20mA";
                    break;
                // V
                case SensorRange.V_0to1:
                    rangeValText = "0-1V";
                    break;
                case SensorRange.V_0to10:
                    rangeValText = "0-10V";
                    break;
                case SensorRange.V_0to10_flowRate:
                    rangeValText = "0-10V";
                    break;
                case SensorRange.V_0to18:
                    rangeValText = "0-18V";
                    break;
                case SensorRange.mV_0to200:
                    rangeValText = "0-200mV";
                    break;
                // Pulse
                case SensorRange.CountFast:
                    rangeValText = "General Fast Counter";
                    break;
                case SensorRange.CountDebounced:
                    rangeValText = "General Debounced Counter";
                    break;
                case SensorRange.FreqGen:
                    rangeValText = "General Frequency";
                    break;
                case SensorRange.FlowCount:
                    rangeValText = "Flow Count";
                    break;
                case SensorRange.FlowRate:
                    rangeValText = "Flow Rate";
                    break;
                case SensorRange.RPM:
                    rangeValText = "RPM";
                    break;
                // POT
                case SensorRange.POT_0to1:
                    rangeValText = "Low Range (<2 kOhms)";
                    break;
                case SensorRange.POT_0to18:
                    rangeValText = "High Range (>2 kOhms)";
                    break;
                // Current Sensor
                case SensorRange.Current_010_100:
                    rangeValText = "ACCS-010";
                    break;
                case SensorRange.Current_010_150:
                    rangeValText = "ACCS-010";
                    break;
                case SensorRange.Current_010_200:
                    rangeValText = "ACCS-010";
                    break;
                case SensorRange.Current_420_100:
                    rangeValText = "ACCS-420";
                    break;
                case SensorRange.Current_420_150:
                    rangeValText = "ACCS-420";
                    break;
                case SensorRange.Current_420_200:
                    rangeValText = "ACCS-420";
                    break;
                // Attenuator
                case SensorRange.Atten_1dp:
                    rangeValText = "0-1000.0V";
                    break;
                case SensorRange.Atten_2dp:
                    rangeValText = "0-100.00V";
                    break;
                default:
                    break;
            }

            return rangeValText;
        }
    }
}
