/*
 * Holds one device's settings as public fields, grouped into logging, device identity, analog
 * outputs, modem and setpoint/alarm sections, with no logic beyond a set of flags. Two groups of
 * booleans travel with the data, the *HasBeenRead flags and the *Altered flags, and all of them
 * are false at construction. Only SetAllWriteFlags changes any of them here: it turns on all six
 * *Altered flags at once, and nothing in this class sets the read flags. Numeric fields with no
 * initializer start at zero, and strings without one start as null.
 */
using System;
using System.Windows.Forms;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// Contains all the information required to setup a device.
    /// </summary>
    public class ConfigDataGen
    {
        // LOGGING
        public String logSetup;
        /// <summary>
        /// Neither logging field has an initializer, so logInterval starts at 0 and logSetup starts
        /// as null rather than an empty string.
        /// </summary>
        public Int32 logInterval;

        public bool AOhasBeenRead = false;
        public bool modemHasBeenRead = false;
        public bool alarmMasksAndTextHaveBeenRead = false;
        public bool allNamesHaveBeenRead = false;
        public bool allEngUnitsHaveBeenRead = false;

        public bool loggingAltered = false;
        public bool analogOutputAltered = false;
        public bool modemAltered = false;
        public bool modemContactsAltered = false;
        public bool modemEventsAltered = false;
        public bool setpointAlarmMasksAltered = false;

        /// <summary>
        /// Defaults to TimeSpan.Zero until assigned.
        /// </summary>
        public TimeSpan timeDiff;

        //Will be based on information needed to communicate with device
        public MeterType meterType = MeterType.NULL;

        // READ IN FROM DEVICE
        public String serial = "";
        /// <summary>
        /// Identity strings start as empty strings, so they can be compared or concatenated without
        /// a null check.
        /// </summary>
        public String firmware = "";
        public String gf40displayFirmware = "";
        public String devName = "";
        public String baseMacro = "";
        public String customMacro = "";
        public bool port1isTCP = false;
        public Byte port1sett = 0;
        public Byte port2sett = 0;
        public Byte port3sett = 0;
        public Byte port1add = 0;
        public Byte port2add = 0;
        public Byte port3add = 0;

        // LOGGING
        public String[] initLiveVals = new String[16];
        /// <summary>
        /// Both arrays are fixed at 16 slots; initLiveVals entries start as null and IMisPresent
        /// entries start as false.
        /// </summary>
        public bool[] IMisPresent = new bool[16];

        public bool hasDataLogging = false;
        public UInt32 maxSamples = 0;
        public bool hasRTC = false;

        // ANALOG OUTPUTS
        public String AOsetup; //"0" None, "1" Single, "2" Double
        /// <summary>
        /// The range and brightness fields have no initializer, so they start at 0.
        /// </summary>
        public Int16 inputZeroAO;
        public Int16 inputFullAO;
        public UInt16 outputZeroAO;
        public UInt16 outputFullAO;
        public Byte brightness;
        /// <summary>
        /// The signed per-output values start at -1, while sourceAO1 and sourceAO2 are unsigned and
        /// start at 0.
        /// </summary>
        public Int32 zeroAO1 = -1;
        public Int32 fullAO1 = -1;
        public Int32 lowCalAO1 = -1;
        public Int32 highCalAO1 = -1;
        public UInt16 sourceAO1 = 0;
        public Int32 zeroAO2 = -1;
        public Int32 fullAO2 = -1;
        public Int32 lowCalAO2 = -1;
        public Int32 highCalAO2 = -1;
        public UInt16 sourceAO2 = 0;

        // MODEM
        public bool hasModem = false;

        public string macroName_GSM = "";  // macro name
        /// <summary>
        /// The GSM Int32 settings also start at -1, while SMTPport_GSM is held as a string.
        /// </summary>
        public Int32 serverPort_GSM = -1;
        public Int32 devID_GSM = -1;       // device ID
        public Int32 serverUpdateInt = -1;
        public Int32 shutdownInt_GSM = -1;
        public Int32 signalStrength_GSM = -1;
        public string modemPhNum_GSM = "";
        public string peerPhNum_GSM = "";
        public string compName_GSM = "";
        public string serverIP_GSM = "";
        public string key_GSM = "";
        public string siteName_GSM = "";     // pppname
        public string maintPhNum_GSM = "";
        public string maintIP_GSM = "";
        public string APN_GSM = "";
        public string domain_GSM = "";
        public string maintAPN_GSM = "";
        public string SMTPserv_GSM = "";
        public string SMTPport_GSM = "";
        public string myIP_GSM = "";
        public string maintEmail_GSM = "";
        public string unitsSendingEmail = ""; // with device IDs

        // SETPOINTS & ALARMS
        public bool hasAlarms = false;
        /// <summary>
        /// Four 16-bit masks, each 0 until set.
        /// </summary>
        public UInt16 alarmMask1 = 0;
        public UInt16 alarmMask2 = 0;
        public UInt16 alarmMask3 = 0;
        public UInt16 alarmMask4 = 0;
        public Byte smsAlarmEnable = 0;
        public string smsAlarmText1 = "";
        public string smsAlarmText2 = "";
        public string smsAlarmText3 = "";
        public string smsAlarmText4 = "";
        public string dataLogEmail = "";
        public Int16 emailUpdateIntv = 0;

        public string auth1_GSM = "";
        public string auth2_GSM = "";
        public string auth3_GSM = "";
        public string auth4_GSM = "";
        public string auth5_GSM = "";
        public string auth6_GSM = "";
        public string auth7_GSM = "";
        public string auth8_GSM = "";
        public string email1_GSM = "";
        public string email2_GSM = "";
        public string email3_GSM = "";
        public string email4_GSM = "";
        public string email5_GSM = "";
        public string email6_GSM = "";
        public string email7_GSM = "";
        public string email8_GSM = "";
        public byte smsAttempts = 0;
        public byte smsInterval = 0;
        /// <summary>
        /// Both are unsigned 16-bit values, 0 until assigned.
        /// </summary>
        public UInt16 startOfDay = 0;
        public UInt16 endOfDay = 0;

        // Minimum info for ConfigData to be generated
        public ConfigDataGen()
        {
        }

        // For local devices to be setup, we want to write everything
        public void SetAllWriteFlags()
        {
            // All six *Altered flags are set; none of the *HasBeenRead flags are touched, and no
            // flag is cleared here.
            loggingAltered = true;
            analogOutputAltered = true;
            modemAltered = true;
            modemContactsAltered = true;
            modemEventsAltered = true;
            setpointAlarmMasksAltered = true;
        }
    }
}
