/*
 * Holds the HTML element ids as string constants, grouped by input kind (breadcrumbs, temperature,
 * current, voltage, counters, frequency, potentiometer) and then by per-channel setting fields.
 * Each const value is copied into the code that uses it when that code compiles, so after changing
 * a string here, callers in other assemblies must be rebuilt.
 */
using System.Windows.Forms;

namespace WorkBench.HTML
{
    /// <summary>
    /// With no access modifier, the class is internal and visible only inside its own assembly.
    /// </summary>
    class InputHTMLids
    {
        public const string breadcrumb_gf40 = "breadcrumb-gf40";
        /// <summary>
        /// The value is "breadcrumb-zen" with no digits, so any match must use this string and not
        /// the field name.
        /// </summary>
        public const string breadcrumb_zen16 = "breadcrumb-zen";

        public const string tc = "input_Temp_TC";
        public const string rtd = "input_Temp_RTD";
        public const string ntc = "input_Temp_NTC";

        public const string mA = "input_mA_0or4to20";
        /// <summary>
        /// These variants insert Trans2, Trans3 or Trans4 into the base mA id.
        /// </summary>
        public const string mA_2 = "input_mA_Trans2_0or4to20";
        public const string mA_3 = "input_mA_Trans3_0or4to20";
        public const string mA_4 = "input_mA_Trans4_0or4to20";

        public const string _200mV = "input_mV_neg200to200_DC";
        public const string _1V = "input_V_neg200mVto1V_DC";
        public const string _0to10V = "input_V_0to10_DC";
        /// <summary>
        /// Voltage ranges have Trans3 and Trans4 variants here but no Trans2 variant.
        /// </summary>
        public const string _0to10V_3 = "input_V_Trans3_0to10_DC";
        public const string _0to10V_4 = "input_V_Trans4_0to10_DC";
        public const string neg10to10V = "input_V_neg10to10_DC";
        public const string neg10to10V_3 = "input_V_Trans3_neg10to10_DC";
        public const string neg10to10V_4 = "input_V_Trans4_neg10to10_DC";
        public const string neg10to30V = "input_V_neg10to30_DC";
        public const string _0to18V = "input_V_0to18_DC";
        public const string _300VDC = "input_V_0to300_DC";

        public const string fastCtr = "input_FastCtr";
        public const string debouncedCtr = "input_DebouncedCtr";
        public const string flowCount = "input_FlowCount";

        public const string freqGen = "input_FreqGen";
        /// <summary>
        /// Each _EXC field is its base id with "_withEXC" appended.
        /// </summary>
        public const string freqGen_EXC = "input_FreqGen_withEXC";
        public const string flowRate = "input_FlowRate";
        public const string flowRate_EXC = "input_FlowRate_withEXC";
        public const string rpm = "input_RPM";
        public const string rpm_exc = "input_RPM_withEXC";

        public const string pot_ID = "input_Potentiometer";
        /// <summary>
        /// The ohm ranges are written with hyphens, for example "0-1kohm".
        /// </summary>
        public const string pot_less1 = "input_Pot_0-1kohm";
        public const string pot_1to4 = "input_Pot_1-4kohm";
        public const string pot_4to20 = "input_Pot_4-20kohm";

        public const string atten = "input_define-attenuator";

        public const string chanName = "channel-name";
        public const string engUnits = "engineering-units";
        public const string engUnits_ACCS = "engineering-units-accs";
        public const string engUnits_Flow = "engineering-units-flow";
        public const string offsetTrim = "offset-trim";
        public const string filterTime = "filter-time-constant";
        /// <summary>
        /// This id is camelCase while its neighbours are hyphenated, so the exact spelling matters.
        /// </summary>
        public const string jumpRange = "jumpRange";

        public const string lin = "linearization";

        public const string current_010 = "input_ACCS_V_0to10";
        public const string current_420 = "input_ACCS_mA_4to20";

        public const string kFactor = "input_K-factor";
        public const string ppr = "input_PPR";
        public const string bright = "brightness";
        public const string dp = "decimal-places";
        public const string autoRanging = "auto-ranging";

    }
}
