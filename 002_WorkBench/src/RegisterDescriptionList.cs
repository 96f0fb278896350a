/*
 * Holds lookup tables for describing device registers, one row per register, with three text
 * columns: short name, long description and data-type label. The linearisation table is generated
 * in code, and the fixed tables for 8-bit, 16-bit and 32-bit float registers are literal arrays.
 * Rows carry no address, so a row's position within its table is the only thing that ties it to a
 * register. Inserting, removing or reordering a row therefore shifts every row after it onto a
 * different register.
 */
using System;

using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// All members are static, so every caller shares the same arrays; any code that writes into
    /// one of the literal tables changes it for all later readers.
    /// </summary>
    public static class RegisterDescriptionList
    {
        /// <summary>
        /// Builds a fresh 64 by 3 array on every read, so callers can change the result without
        /// affecting other readers. It costs a new allocation each time it is read.
        /// </summary>
        public static string[,] linTableDescList
        {
            get
            {
                // Rows 0 to 31 describe the 32 linearisation input points and rows 32 to 63
                // describe the 32 output points.
                string[,] list = new string[64, 3];
                for (int i = 0; i < 64; i++)
                {
                    // Point numbers are 1-based and restart for the output half. For example, i =
                    // 5 gives "Input 6", and i = 40 gives 41 - 32 = 9, which is "Output 9".
                    int cn = i + 1;
                    if (i >= 32)
                        cn -= 32;


                    // Uses the same boundary as the renumbering above, so both halves run from 1
                    // to 32.
                    if (i < 32)
                    {
                        list[i, 0] = "Input " + cn;
                        list[i, 1] = "Linearization input point " + cn;
                    }
                    else
                    {
                        list[i, 0] = "Output " + cn;
                        list[i, 1] = "Linearization output point " + cn;
                    }

                    // Every linearisation point, input or output, is labelled as a 16-bit signed
                    // value.
                    list[i, 2] = "16-bit Signed";
                }

                // Returned by value of reference to the new array only, never a shared one.
                return list;
            }
        }


        //********************
        // NOTE: all lines in here are order-specific.
        //********************
        public static string[,] eightBitDescList =
{ 
 { "System Status", "System status flags", "8-bit Unsigned" }
,{ "Module ID", "Module ID number (equals 5 for A16 isolated I/P module) fixed address for all input module types", "8-bit Unsigned" }
,{ "Not used", "", "8-bit Unsigned" }
,{ "Error State", "Error state", "8-bit Unsigned" }
,{ "Not used", "", "8-bit Unsigned" }
,{ "Not used", "", "8-bit Unsigned" }
,{ "Not used", "", "8-bit Unsigned" }
,{ "Not used", "", "8-bit Unsigned" }
,{ "Setup1", "Setup1 – configuration register", "8-bit Unsigned" }
,{ "Setup2", "Setup2 – configuration register", "8-bit Unsigned" }
,{ "Control Flags", "Control flags", "8-bit Unsigned" }
,{ "Averaging samples", "No of samples over which averaging is taken (1 – 255)", "8-bit Unsigned" }
,{ "Setup3", "Setup3 – Global configuration register", "8-bit Unsigned" }
,{ "Not used", "Address reserved for other models", "8-bit Unsigned" }
};

        //********************
        // NOTE: all lines in here are order-specific.
        //********************
public static string[,] ushortOthDescList =
{ 
{"System Status", "Copy of System status flags", "8-bit Unsigned" }
,{ "Result Ch1", "Result register for temperature, voltage or current", "16-bit Signed" }
};

        //********************
        // NOTE: all lines in here are order-specific.
        //********************
public static string[,] ushortMoreDescList =
{ 
{"Cold Junction", "Cold junction temperature in thermocouple mode", "16-bit Signed" }
,{ "Processed Data", "Processed data", "16-bit Signed" }
,{ "Result (raw)", "Un-scaled result for temperature, voltage or current", "16-bit Signed" }
,{ "Output clamp high", "High clamp value for output", "16-bit Signed" }
,{ "Output clamp low", "Low clamp value for output", "16-bit Signed" }
,{ "Not used", "Address reserved for other models", "16-bit Signed" }
,{ "Sensor Error", "Value displayed for sensor error (non volatile)", "16-bit Signed" }
,{ "CJC Offset Cal", "Cold junction compensation offset calibration", "16-bit Signed" }
,{ "Firmware Version", "Firmware version number", "16-bit Unsigned" }
,{ "A/D offset Cal", "Internal A/D offset calibration register", "16-bit Signed" }
,{ "A/D offset Cal (RTD mode)", "Internal A/D offset calibration register for RTD mode", "16-bit Signed" }
,{ "Auxiliary 1", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 2", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 3", "Serial number LSW", "16-bit Signed" }
,{ "Auxiliary 4", "Serial number MSW", "16-bit Signed" }
,{ "Not used", "Addresses reserved for other models", "16-bit Signed" }
,{ "Not used", "Addresses reserved for other models", "16-bit Signed" }
,{ "Auxiliary 5", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 6", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 7", "Used by UI as an output offset adjustment", "16-bit Signed" }
,{ "Auxiliary 8", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 9", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 10", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 11", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 12", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 13", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 14", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 15", "Reserved for UI use", "16-bit Signed" }
,{ "Auxiliary 16", "Reserved for UI use", "16-bit Signed" }
};

        //********************
        // NOTE: all lines in here are order-specific.
        //********************
        public static string[,] fl32DescList =
{ 
{"TC Scale", "Scale value for thermocouple calibration", "32-bit Float" }
,{ "TC Offset", "Offset value for thermocouple calibration", "32-bit Float" }
,{ "RTD Scale", "Scale value for RTD calibration (note: RTD scale factor is applied before linearization)", "32-bit Float" }
,{ "RTD Offset", "Offset value for RTD calibration (note: RTD offset is applied before linearization)", "32-bit Float" }
,{ "mA Scale", "Scale value for mA calibration", "32-bit Float" }
,{ "mA Offset", "Offset value for mA calibration", "32-bit Float" }
,{ "V Scale", "Scale value for voltage calibration", "32-bit Float" }
,{ "V Offset", "Offset value for voltage calibration", "32-bit Float" }
,{ "CJC gain Cal", "Cold junction compensation gain calibration", "32-bit Float" }
,{ "A/D gain Cal", "Internal A/D gain calibration register (gain value can only be from 0 to (2-223))", "32-bit Float" }
,{ "A/D gain Cal (PT1000)", "Internal A/D gain calibration register for PT1000 mode (gain value can only be from 0 to (2-223))", "32-bit Float" }
,{ "2V Scale", "Scale value for 2V voltage calibration", "32-bit Float" }
,{ "2V Offset", "Offset value for 2V voltage calibration", "32-bit Float" }
,{ "100mV Scale", "Scale value for 100 millivolt voltage calibration", "32-bit Float" }
,{ "100mV Offset", "Offset value for 100 millivolt voltage calibration", "32-bit Float" }
,{ "25mV Scale", "Scale value for 25 millivolt voltage calibration", "32-bit Float" }
,{ "25mV Offset", "Offset value for 25 millivolt voltage calibration", "32-bit Float" }
,{ "PT1000 Scale", "Scale value for PT1000 RTD calibration", "32-bit Float" }
,{ "PT1000 Offset", "Offset value for PT1000 RTD calibration", "32-bit Float" }
,{ "Hi Res RTD Scale", "Scale value for high res RTD calibration (0.01 deg C)", "32-bit Float" }
,{ "Hi Res RTD Offset", "Offset value for high res RTD calibration (0.01 deg C)", "32-bit Float" }
,{ "Hi Res PT1000 Scale", "Scale value for high res PT1000 calibration (0.01 deg C)", "32-bit Float" }
,{ "Hi Res PT1000 Offset", "Offset value for high res PT1000 calibration (0.01 deg C)", "32-bit Float" }
,{ "2.5mA Scale", "Scale value for 2.5mA calibration", "32-bit Float" }
,{ "2.5mA Offset", "Offset value for 2.5mA calibration", "32-bit Float" }
,{ "RTD A/D gain Cal", "Internal A/D gain calibration register for RTD range (gain value can only be from 0 to (2-223))", "32-bit Float" }
,{ "Hi Res RTD A/D gain Cal", "Internal A/D gain calibration register for high resolution RTD range (0.01 deg C) (gain value can only be from 0 to (2-223))", "32-bit Float" }
,{ "Hi Res PT1000 A/D gain Cal", "Internal A/D gain calibration register for high resolution PT1000 range (0.01 deg C) (gain value can only be from 0 to (2-223))", "32-bit Float" }
,{ "Frequency Cal", "Calibration register to calibrate oscillator frequency for frequency modes", "32-bit FLoat" }
};


    }
}
