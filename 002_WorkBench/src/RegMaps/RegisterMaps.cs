// The register maps for the WorkBench
// The names have been changed to avoid collisions
// with InstMan
namespace WorkBench.RegMaps
{
    /// <summary>
    /// These values are register addresses and bit indexes used by Modbus reads and writes;
    /// changing one changes which device register is touched.
    /// </summary>
    public static class RegMap_Gen
    {
        public static int controlFlags = 74;
        /// <summary>
        /// Bit index within controlFlags, not a register address.
        /// </summary>
        public static int bInd_ControlFlags_SaveFlash = 0;
    }

    public static class RegMap_IM
    {
        public static int aux1 = 18;
        public static int aux3 = 22;
    }

    public static class RegMap_TransmitGen
    {
        public static int aoZeroScale = 8;
    }

    public static class RegMap_XU4
    {
        public static int su3_aoMode = 76;
        public static int aoZeroScale = 166;
        public static int aoFullScale = 168;
    }

    /// <summary>
    /// Addresses below 1024 belong to the input section and addresses from 1024 upwards to the
    /// display section.
    /// </summary>
    class RegMap_MerlinSentry
    {
        public static int inputFirmware = 15;
        public static int su1 = 72;                 // only to read configured lin table number
        public static int su3 = 76;                 // to read configured scaling options
        public static int saveFlashInput = 74;
        public static int filterTime = 75;
        public static int sensorErr = 13;
        public static int outputMaxMin = 10; // CURRENTLY USED ONLY BY QTP-CONFIG
        public static int cjcGain = 144;
        public static int linTable1st = 255;
        public static int scalingAux1st = 27;

        /// <summary>
        /// Raw and processed values sit next to each other; processedValue comes first at the lower
        /// address.
        /// </summary>
        public static int rawValue = 9;         // actually larger than 22-bit (int) data type
        public static int processedValue = 8;   // float

        public static int productID = 1024;
        public static int displayFirmware = 1025;
        public static int serial = 1026;
        /// <summary>
        /// For MerlinXU4 the coded byte array must be used instead of this register.
        /// </summary>
        public static int hwModules = 1028;             // won't work for MerlinXU4 as it's full scale reading, the coded byte array should be used instead
        public static int saveFlashDispGen = 1029; 
        public static int displayMode = 1031;
        public static int displayStatus = 1032;         // unlinearised signal that the display sends to the sensor
        public static int rawChar = 1034;               // signal the sensor sends to the display
        public static int displayValue = 1036;
        public static int scale = 1038;
        public static int offset = 1040;
        public static int offsetTrim = 1041;
        public static int dp = 1042;
        public static int brightness = 1043;
        public static int setpoints = 1044;
        public static int output_mA = 1064;

        public static int outputValue = 1068;           // float
        public static int DACSetup = 1070;              // output hi/lo, sourcing/sinking, DAC mode
        public static int generalSetup = 1071;          // invert dp
        /// <summary>
        /// spIndAux_Merlin and spIndAux_Sentry are separate addresses for the same setting; choose
        /// the one that matches the device family.
        /// </summary>
        public static int spIndAux_Merlin = 1072;       // setpoint indication zone, aux channel axis; VERY VERY IMPORTANT NOT TO CONFUSE WITH Zones_AuxAxis; these registers have same value despite different contents *** IMPORTANT ***
        public static int output_mv_Sentry = 1076;      // float; actual output in 0 - 100%
        public static int spIndAux_Sentry = 1200;       // setpoint indication zone, aux channel axis; VERY VERY IMPORTANT NOT TO CONFUSE WITH Zones_AuxAxis; these registers have same value despite different contents *** IMPORTANT ***

        /// <summary>
        /// The bInd_ fields are bit positions inside a register, so the same index value can appear
        /// in different registers.
        /// </summary>
        public static int bInd_enableTare = 0;
        public static int bInd_saveTare = 1;
        /// <summary>
        /// DAC mode bits live in the DACSetup register.
        /// </summary>
        public static int bInd_DACMode0 = 0;         // !! NOT used for XU4 !!
        public static int bInd_DACMode1 = 1;         // !! NOT used for XU4 !!
        public static int bInd_FailHigh = 7;         // !! NOT used for XU4 !!
    }

    class RegMap_Zen16
    {
        public static int firmware = 4105;
        public static int portSettings = 8206;
        public static int portStationIDs = 8210;
        public static int portModes = 8214;
        /// <summary>
        /// port1Flags and xportReset are the same register; bInd_ResetXPort and xportResetBitInd
        /// are both bit 2.
        /// </summary>
        public static int port1Flags = 8221;
        public static int bInd_Port1IsTCP = 1;
        public static int bInd_ResetXPort = 2;

        // reading from xport registers is very slow
        // so these are used to check the IP instead
        // of reading from the xport
        public static int xport_IPv4_Address = 4648;
        /// <summary>
        /// Mask and gateway follow the address, each three registers further on.
        /// </summary>
        public static int xport_IPv4_Mask = 4651;
        public static int xport_IPv4_Gateway = 4654;

        // writing to xport is very slow, to reset, just set
        // a bit, the bit is reset
        public static int xportReset = 8221;
        public static int xportResetBitInd = 2;
        
        /// <summary>
        /// A const, so its value is compiled into every caller; the others are static fields and
        /// can be changed at runtime.
        /// </summary>
        public const int serialNumber = 540;   // also appears in InstrumentManager.Config.cs
        public static int memoryReset = 16558;
        public static int lockReg = 16818;      // write UpdateTime to this register to trigger Update
        public static int serialPortNumInUse = 8218;   // value of port_num_inuse
        public static int oemControl = 8512;
        public static int baseMacro = 16820;
        public static int customMacro = 16824;
        public static int rioConnected = 8429;
        public static int macroAux_16bit = 5159;
        public static int macroDisable = 12271;
        public static int modelRegister = 8436;
        public static int powerControlFlags = 8203;
        public static int bInd_PSUDetected = 7;
        public static int shutdownIntv = 6128;
        public static int relaySource_DIs_Start = 32769;
        public static int relaySource_SPs_Start = 113;      
        /// <summary>
        /// 16 OR results, each built from 4 setpoints, cover all 64 setpoints.
        /// </summary>
        public static int relaySource_SP_ORs_Start = 257;   // start of 16 logical OR results, each derived from a group of 4 setpoints
        public static int relayModule_LogicalORs = 4662;
        public static int outputModule_CurrentValue = 40001;
        public static int moduleTarget_Offset = 36928;
        public static int calibrationLockTimer = 8438;
        public static int lastCalibratedPCID = 16812;

        //Daylight Savings Settings
        public static int dls_StartMonth = 8530;
        /// <summary>
        /// Start and end fields alternate: Month is 8530 for start and 8531 for end, Day 8532 and
        /// 8533, and so on. The times sit elsewhere, at 4658 and 4659.
        /// </summary>
        public static int dls_StartDay = 8532;
        public static int dls_StartRecurrence = 8534;
        public static int dls_StartTime = 4658;
        public static int dls_EndMonth = 8531;
        public static int dls_EndDay = 8533;
        public static int dls_EndRecurrence = 8535;
        public static int dls_EndTime = 4659;
        public static int dls_Offset = 8536;

        //LPBW Backup/Restore
        public static int modules_SaveFlash = 3146;

        // digital and logical input state (*MB_IMP* important for when reading states from holding registers)
        public static int digitalInputsGlobalState = 8200;        // Global status of all 4 digital inputs (independent of pops)(Bit 0=DI #1, Bit 1 = DI #2, Bit 2 = DI #3, Bit 3 = DI #4)
        /// <summary>
        /// Bit index of the state flag, not a register address.
        /// </summary>
        public static int digitalInputsGlobalStateBit = 7;

        public static int configChangedFlags = 6121;

        // Diagnostics
        public static int errorStatus = 8434;           // sensor or channel health errors over threshold (bits 0 to 15: chan 1 to 16; bit 16: Orion Link)
        public static int errorThreshold = 8435;        // error count threshold -- error status bits which are over threshold are latched True;

        // Input module window (write the module number to moduleSelect first; 0 = none)
        public static int moduleSelect = 8223;
        public static int moduleRawResult = 3081;       // the selected module's un-scaled result (16-bit signed)
        public static int moduleStatus = 4591;          // 16 registers, one a channel; bit 2 set = absent
        public static int channelFormat = 8320;         // 16 inputs then 10 totals; low 3 bits = decimal places
        public static int clock = 8237;                 // seconds, minutes, hours, weekday, date, month, year - 2000
        public static int samplesMax = 486;             // two registers, low word first
        public static int modelName = 16564;            // "A16..." on the Zen family

        // The rest of the program names no registers for the following; these addresses are this
        // program's own layout (the stand-in meter's register files follow it). Text is two
        // characters a register; a name or unit is 7 registers (14 characters, the pages' MaxLength).
        public static int productStamp = 20000;         // stamped product code (ProductInfo format)
        public static int productStampRegs = 16;
        public static int deviceName = 20016;
        public static int textRegs = 7;
        public static int loggingInterval = 20023;      // tenths of a second
        public static int analogSetup = 20024;          // analog output setup byte
        public static int diFormat = 8346;              // the 4 DIs, after the totals in the channel-format block
        public static int inputNames = 20100;           // 16 inputs
        public static int inputUnits = 20212;
        public static int diNames = 20324;              // DIs A-D
        public static int diUnits = 20352;
        public static int totNames = 20380;             // 10 totals
        public static int totUnits = 20450;
        public static int relayNames = 20520;           // relays A, B, then module relays 1-16
        public static int relaySources = 20646;         // one register a relay
        public static int aoNames = 20664;              // outputs A, B, then module outputs 1-16
        public static int aoSources = 20790;            // one register an output
        public static int aoZeroFixed = 20808;          // two registers an output (A, B)
        public static int aoFullFixed = 20812;
        public static int aoModuleScalar = 20816;       // float, two registers a module output
        public static int aoModuleOffset = 20848;       // two registers a module output

        // GSM modem (old generation: ModemUC, Modem_ContactsUC, Modem_EventsUC), 22000-22999: one
        // register a number; text two characters a register, sized from the pages' MaxLength: 30
        // characters 15 registers (modemShortText), 62 characters 31 (modemLongText); the APN,
        // domain, SMTP server and maintenance APN (no control) and the alarm texts are long text,
        // the SMTP port 7 registers of text.
        public static int modemShortText = 15;
        public static int modemLongText = 31;
        public static int modemServerPort = 22000;
        public static int modemDeviceID = 22001;
        public static int modemServerUpdateIntv = 22002;
        public static int modemShutdownIntv = 22003;
        public static int modemSignalStrength = 22004;  // read only
        public static int modemPhoneNum = 22010;        // short text from here to modemMyIP
        public static int modemPeerPhoneNum = 22025;
        public static int modemCompanyName = 22040;
        public static int modemSiteName = 22055;
        public static int modemServerIP = 22070;
        public static int modemKey = 22085;
        public static int modemMaintIP = 22100;
        public static int modemMyIP = 22115;            // read only
        public static int modemMaintEmail = 22130;      // long text from here to modemMaintAPN
        public static int modemMaintPhoneNum = 22161;
        public static int modemAPN = 22192;
        public static int modemDomain = 22223;
        public static int modemSMTPserver = 22254;
        public static int modemMaintAPN = 22285;
        public static int modemSMTPport = 22316;        // 7 registers of text
        public static int modemSMSalarmEnable = 22400;  // bit n: contact n + 1 gets the SMS alarms
        public static int modemEmailUpdateIntv = 22401;
        public static int modemStartOfDay = 22402;      // business hours, minutes after midnight
        public static int modemEndOfDay = 22403;
        public static int modemDataLogEmail = 22410;    // long text
        public static int modemSMSnums = 22441;         // contacts 1-8, short text each
        public static int modemEmails = 22561;          // contacts 1-8, long text each
        public static int modemAlarmTexts = 22850;      // SMS alarm texts 1-4, long text each

        // Input settings the input page edits and the rest of the program gives no register or
        // encoding for (sensor type and range, which Setup1/Setup2 hold undecoded, among them):
        // a block of inputSettingsRegs registers an input, input n's at inputSettings +
        // (n - 1) * inputSettingsRegs; the im_ fields are offsets in the block. One register a
        // value (an enum as its number, a bool as 0/1); int and float values two registers, low
        // word first.
        public static int inputSettings = 21000;        // 16 inputs: 21000-21639
        public static int inputSettingsRegs = 40;
        public static int im_sensorType = 0;
        public static int im_sensorRange = 1;
        public static int im_filterTime = 2;            // seconds
        public static int im_mainsV = 3;                // volts, for current sensors shown as power
        public static int im_scaleOffsetType = 4;
        public static int im_scalar = 5;                // float
        public static int im_offset = 7;
        public static int im_zeroPt1_In = 9;            // the scaling's zero and span points
        public static int im_zeroPt1_Out = 11;
        public static int im_spanPt2_In = 13;
        public static int im_spanPt2_Out = 15;
        public static int im_kFactor = 17;              // float: flow K-factor or RPM pulses a revolution
        public static int im_flowRateUnits = 19;
        public static int im_linTableActive = 20;
        public static int im_tempScaleIsCelcius = 21;
        public static int im_outputMode = 22;
        public static int im_outputZeroIn = 23;
        public static int im_outputFullIn = 25;
        public static int im_outputZeroOut = 27;
        public static int im_outputFullOut = 29;
        public static int im_settingsRegs = 31;         // the settings above: read, and written where changed
        public static int im_resetValue = 31;           // a counter's reset value, written when a reset is asked for
    }
}
