/*
 * Declares the enumerations and small interfaces used across the application's namespaces: app and
 * connection states, register data types, UI tabs, sensor, setpoint and output settings, data-log
 * and data-viewer modes, and Telnet negotiation byte values. Most enums take implicit numbers from
 * zero in declaration order, so inserting or reordering a member renumbers every later one
 * wherever values are cast to integers or persisted. The Windows Forms import serves only the
 * TextBox parameter of IDeviceProperty_String.
 */
using System.Windows.Forms;

namespace WorkBench
{
    public enum APPSTATE
    {
        INIT,
        CONNECTING,
        CONNECTED,
        DISCONNECTING,
        DISCONNECTED,
        WRITING,
        SEARCHING,
        PAUSED
    }

    /// <summary>
    /// NULL comes last and equals 8, so it is not the default; an unassigned ConTask reads
    /// BAUD_ONLY.
    /// </summary>
    public enum ConTask
    {
        BAUD_ONLY,
        TEST_CON,
        CONFIG_READ_WORKBENCH,
        CONFIG_READ_TOOLBOX,
        CONFIG_WRITE,
        DV_INIT,
        WORKBENCH_FULL_READ,
        WRITE_MODEL_CODE,
        NULL
    }

    /// <summary>
    /// default(ConnectedDisplayRangeType) is VIEW_LATEST, the zero member, not NULL.
    /// </summary>
    public enum ConnectedDisplayRangeType
    {
        VIEW_LATEST,
        VIEW_FROM,
        NULL
    }

    /// <summary>
    /// UNKNOWN is zero, so an unassigned Country field reads UNKNOWN.
    /// </summary>
    public enum Country
    {
        UNKNOWN,
        AUS,
        NZ,
        SA,
        UK,
        USA
    }

    /// <summary>
    /// NULL is zero, so an unassigned RegType reads NULL rather than a real data type.
    /// </summary>
    public enum RegType
    {
        NULL,
        U8,
        S8,
        U16,
        S16,
        U32,
        S32,
        ASCII,
        F32,
        U24,
        S24,
        STRING
    }

    public enum Tab
    {
        NULL,
        CONNECT,
        SIMULATOR,
        OVERVIEW,
        PORTS,
        INPUTS,
        DI,
        TOT,
        RETRANS,
        SETPOINTS,
        RELAYS,
        AUX,
        LOGGING,
        DATAVIEWER,
        PLUGINS,
        ABOUT,
        REMOTEIO,
        FIELD_DEVICE,
        CONTROL_OUTPUTS,
        FIELD_INPUTS,
        MODEM,
        WIFI,
        XPORT_PRO,
        ADVANCED,
        DISCONNECT
    }

    /// <summary>
    /// Members start with an underscore where the name would otherwise begin with a digit, which C#
    /// identifiers cannot.
    /// </summary>
    public enum WiringTypes
    {
        NULL,
        _4mA,
        _0to10V,
        _neg10to10V,
        _2wire,
        _3wire,
        _4wire,
        NPN,
        PNP,
        NPN_EXC
    }
}

namespace WorkBench.ComClasses
{
    /// <summary>
    /// SGA is Telnet option code 3.
    /// </summary>
    internal enum Options
    {
        SGA = 3
    }

    /// <summary>
    /// These are the Telnet command byte values; IAC, 255, is the escape byte sent before each
    /// command such as DO or WILL.
    /// </summary>
    internal enum Verbs
    {
        WILL = 251,
        WONT = 252,
        DO = 253,
        DONT = 254,
        IAC = 255
    }
}

namespace WorkBench.DataClasses
{
    public enum AOMode
    {
        NONE,
        mA_0to20,
        mA_4to20,
        V_0to10,
        V_neg10to10,
        mA_4to20_and_V_0to10
    }

    public enum BaseMacro
    {
        NONE,
        MODEM,
        WIFI,
        XPORT_PRO
    }

    public enum CustomMacro
    {
        NONE,
        XIVELY,
        AWS,
        AZURE,
        CAYENNE,
        DEVICEWISE,
        IOT_STREAM,
        WATSON,
        THING_WORX,
        CUSTOM_CLOUD,
        REMOTEIO_CONTROL,
        REMOTEIO_FIELD
    }

    public enum DevicePropertyPreset
    {
        NONE,
        ZERO_BASED_ENUM,
        FLAG,
        NON_READ_WRITE
    }

    public enum DisplayType
    {
        NONE,
        _4x_7seg
    }

    /// <summary>
    /// GetValue and SetValue exchange plain objects, so callers must cast to the type the
    /// implementation holds; a wrong unboxing cast fails at run time.
    /// </summary>
    public interface IDeviceProperty
    {
        bool ReadValue();
        bool WriteValueIfDifferentOrForced(object refValue);
        object GetValue();
        void SetValue(object newValue);
        void ClearForceWriteFlag();
    }

    public interface IDeviceProperty_String
    {
        void SetupTextBoxValueAndMaxLength(TextBox txt);
    }

    public enum InputState
    {
        NORMAL,
        SENSOR_ERROR,
        OVER_RANGE,
        UNDER_RANGE,
        FLASH_ERROR
    }

    public enum P2PO_Delay
    {
        _45s,
        _2m,
        _10m,
        _30m,
        _4h
    }

    /// <summary>
    /// Backed by byte, so each value must fit 0 to 255; the values are explicit, so OUTPUT is 200
    /// even though declared after INPUT.
    /// </summary>
    public enum P2P_Main_StationIDs : byte
    {
        INPUT = 201,
        OUTPUT = 200,
        REPEATER = 255
    }

    public enum PowSuppType
    {
        UNKNOWN,
        LV,
        HV,
        UV
    }

    public enum RIOtype
    {
        NONE,
        STD_SETPOINTS,
        ADV_SETPOINTS
    }

    /// <summary>
    /// NULL equals 3 and RS485 is zero, so an unassigned link type reads RS485, not NULL.
    /// </summary>
    public enum RemIO_LinkType
    {
        RS485,
        CLOUD_LAN,
        WIRELESS_LAN,
        NULL
    }

    public enum SPTypes
    {
        UNKNOWN,
        USB_ONLY,
        RS485
    }

    public enum SPalarmFunction
    {
        ABOVE,
        BELOW,
        ABOVE_HYST,
        BELOW_HYST,
        BETWEEN,
        OUTSIDE
    }

    public enum SPcontrolFunction
    {
        ON_OFF_BELOW,
        ON_OFF_ABOVE,
        PUMP_ALT_FILL,
        PUMP_ALT_DRAIN,
        PUMP_ALT_BACKUP_FILL,
        PUMP_ALT_BACKUP_DRAIN,
        HEAT_COOL
    }

    public enum SPmode
    {
        OFF,
        CONTROL,
        ALARM
    }

    public enum ScaleOffsetType
    {
        FACTORY,
        CUSTOM_INIT,
        CUSTOM_SPAN,
        CUSTOM_COUNTERGEN,
        CUSTOM_FLOWCOUNT,
        CUSTOM_FLOWRATE,
        CUSTOM_RPM,
        TWOPOINT_INIT,
        TWOPOINT_CUSTOM,
        CURRENT_SENSOR,
        NULL
    }

    public enum SensorFail
    {
        LOW,
        HIGH
    }

    /// <summary>
    /// Worked numbers: the eight thermocouple letters take 0 to 7, so PT100_1dp is 8, and NULL ends
    /// the list at 56. A member added before UNSUPPORTED keeps every earlier number but shifts
    /// UNSUPPORTED and NULL up by one.
    /// </summary>
    public enum SensorRange
    {
        J,
        K,
        R,
        S,
        T,
        B,
        N,
        E,
        PT100_1dp,
        PT1000_1dp,
        PT100_2dp,
        PT1000_2dp,
        mA_0to20,
        mA_4to20,
        V_0to1,
        V_0to10,
        V_0to18,
        mV_0to200,
        CountFast,
        CountDebounced,
        FreqGen,
        FlowCount,
        FlowRate,
        RPM,
        POT_0to18,
        POT_0to1,
        Current_010_100,
        Current_010_150,
        Current_010_200,
        Current_420_100,
        Current_420_150,
        Current_420_200,
        Atten_1dp,
        Atten_2dp,
        mA_0to20_flowRate,
        mA_4to20_flowRate,
        V_0to10_flowRate,
        V_neg10to30_DC,
        V_neg10to10_DC,
        V_300_DC,
        V_300_AC,
        POT_MODE_1,
        POT_MODE_2,
        POT_MODE_3,
        MAINS_FREQ_MERLIN,
        NTC_1,
        NTC_2,
        V_0to100mV,
        V_0to100V,
        PT100_1dp_DIN,
        PT100_1dp_JIS,
        PT100_1dp_CN10,
        PT1000_1dp_DIN,
        PT1000_1dp_JIS,
        NTC_SHS_A5,
        UNSUPPORTED,
        NULL
    }

    /// <summary>
    /// TEMP_CATEGORY is zero, so an unassigned SensorType reads TEMP_CATEGORY, not NULL.
    /// </summary>
    public enum SensorType
    {
        TEMP_CATEGORY,
        TC,
        RTD,
        mA,
        V,
        PULSE,
        POT,
        Current,
        Atten,
        NTC,
        NULL
    }

    public enum SensorTypeDI
    {
        STATUS,
        GENCOUNTER,
        GENFREQ,
        FLOW_COUNT,
        FLOW_RATE,
        RPM,
        UNSUPPORTED
    }

    public enum WirelessPowerRegion
    {
        NONE,
        NZ_AUS,
        USA,
        EUROPE,
        SA
    }
}

namespace WorkBench.DataLogReader
{
    public enum DataLogType
    {
        NULL,
        INPUT,
        DI,
        TOT,
        AUX
    }

    public enum PointerType
    {
        REVERSE_READ,
        READ,
        WRITE
    }

    public enum PollType
    {
        INIT,
        FULL,
        UPDATE,
        NONE
    }
}

namespace WorkBench.Helpers
{
    /// <summary>
    /// INPUT is zero, so default(CHANNEL_TYPE) is INPUT; NULL equals 6.
    /// </summary>
    public enum CHANNEL_TYPE
    {
        INPUT,
        OUTPUT,
        DIGITAL_INPUT,
        TOTALIZER,
        SETPOINT,
        AUX,
        NULL
    }
}

namespace WorkBench.UserControls
{
    public enum RemoteIOTab
    {
        SETUP,
        STATUS
    }
}

namespace WorkBench.UserControls.Configurator
{
    public interface IBaseChannelClass
    {
        bool LoadChannel(string channel);
    }
}

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public enum DVGraphType
    {
        MAIN,
        CHAN,
        DIST,
        LIST,
        NULL
    }

    public enum DVSectionType
    {
        CHANNELS,
        DI_TOT,
        AUX,
        NULL
    }

    public enum DVSourceType
    {
        ONLINE,
        OFFLINE,
        NULL
    }

    /// <summary>
    /// ONLINE_INIT_DL is zero and therefore the default state; NONE equals 8.
    /// </summary>
    public enum DVState
    {
        ONLINE_INIT_DL,
        ONLINE_INIT_PROCESSING,
        ONLINE_DISPLAYING_PENDING_BACKLOG,
        ONLINE_BACKLOG_DL,
        ONLINE_DISPLAYING_UPTODATE,
        OFFLINE_SELECT_SOURCE,
        OFFLINE_PROCESSING,
        OFFLINE_DISPLAYING,
        NONE
    }
}

namespace WorkBench.UserControls.Configurator.LockUnlock
{
    public enum LockType
    {
        VIEW_MODE,
        DEVICE_LOCK,
        DEVICE_LOCK_CHANGE_PASS
    }
}
