/*
 * Holds the application's shared state as public static fields: app state, folder and image paths
 * built from the install folder and roaming app data, cloud provider definitions, macro match
 * strings, regional flags set by Program.Main, device objects, and data-viewer table and
 * input-module values. Static initializers run in the order they are declared, so derived values
 * such as the paths and productInfo are computed once from what earlier fields hold at type
 * initialization; changing appDir or softwareType later does not update them. The methods map a
 * CustomMacro to its shared CloudProvider and a BaseMacro to a file name prefix.
 */
using System;
using Define.Utilities;
using System.IO;
using WorkBench.DataClasses;
using WorkBench.DataClasses.Configurator;
using Define.ProductInfo;

namespace WorkBench
{
    public class Statix
    {
        public static APPSTATE appState = APPSTATE.INIT;
        public static APPSTATE prePauseState = APPSTATE.CONNECTED;
        public static OEM_Comp oemComp = OEM_Comp.DEFINE;

        //=============================================
        //State-based getters
        public static bool appStateIsConnOrPausedConn
        {
            // True when connected, or when paused from a connected state; for example appState
            // PAUSED with prePauseState CONNECTED gives true, while PAUSED with any other
            // prePauseState gives false.
            get { return appState == APPSTATE.CONNECTED  || (appState == APPSTATE.PAUSED && prePauseState == APPSTATE.CONNECTED); }
        }
        //=============================================

        //_____________________________________________
        //Startup
        public static string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\"
                                                    + "Galnetix Instruments" + "\\"
                                                    + "uP Configure" + "\\"; //For Windows 7 // Used for local app data
        //_____________________________________________

        //_____________________________________________
        //File Paths
        public static bool isProductionVersion = false;
        /// <summary>
        /// Starts false and is not changed by Program.Main, which only sets isProductionVersion
        /// from its first argument.
        /// </summary>
        public static bool isInternalVersion = false;
        // Under Mono a second AppDomain's base directory (as in the tests) has no trailing separator.
        public static string appDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";
        /// <summary>
        /// Program.Main picks its form from this value. productInfo is also built from it during
        /// type initialization, so a later assignment does not change productInfo.
        /// </summary>
        public static SoftwareType softwareType = SoftwareType.WORKBENCH;

        /// <summary>
        /// These folders use "/" and end with it, so a file name can be appended directly; Windows
        /// accepts forward slashes in paths.
        /// </summary>
        public static string filePath_Help = appDir + "Help Files/";
        public static string filePath_HelpWiring = filePath_Help + "wiring/";
        public static string filePath_ToolBox = appDir + "Img/ToolBox/";
        public static string filePath_WorkBench = appDir + "Img/WorkBench/";
        public static string filePath_Gen = appDir + "Img/Gen/";
        public static string filePath_Branding = appDir + "Img/Branding/";
        public static string filePath_P2P = filePath_ToolBox + "P2P/";
        public static string filePath_RemoteIO = filePath_WorkBench + "RemIO/";
        public static string filePath_Modem = filePath_WorkBench + "Modem/";
        public static string filePath_WiFi = filePath_WorkBench + "WiFi/";
        public static string filePath_ModemWiFiGen = filePath_WorkBench + "ModemWiFi/";
        public static string filePath_XivelyIcons = filePath_ModemWiFiGen + "XivelyIcons/";
        public static string filePath_Dataviewer = filePath_WorkBench + "DV/";
        public static string filePath_MobileServProv = appDir + "/GPRS_Service_Providers";
        public static string filePath_Reg = appDir + "Reg/";
        public static string filePath_Cert = appDir + "cert/";
        public static string filePath_Cmp = appDir + "cmp/";
        public static string filePath_CmpBaseCloud = filePath_Cmp + "BaseClouds/";

        /// <summary>
        /// pluginFilePrefix returns these for MODEM, WIFI and XPORT_PRO; the trailing space keeps
        /// the prefix apart from the name that follows.
        /// </summary>
        public static string baseCloud_ModemPrefix = "Modem ";
        public static string baseCloud_WiFiPrefix = "Wifi ";
        public static string baseCloud_XPPPrefix = "XPP ";
        public static string baseCloud_Suffix = " Alarms";

        /// <summary>
        /// Each provider is created once at type initialization and shared:
        /// GetCloudProviderFromCustomMacro returns these same objects, so a change to one is seen
        /// everywhere.
        /// </summary>
        public static CloudProvider cloudProvider_DeviceWise = new CloudProvider(CustomMacro.DEVICEWISE, "DeviceWise", "Thing Key", "App Token", "App ID", false, false, false);
        public static CloudProvider cloudProvider_AWS = new CloudProvider(CustomMacro.AWS, "AWS", "Thing Name", "", "", true, true, true);
        public static CloudProvider cloudProvider_IoTStream = new CloudProvider(CustomMacro.IOT_STREAM, "IoTStream", "Device ID", "Stream Key", "API Key", false, false, false);
        public static CloudProvider cloudProvider_Watson = new CloudProvider(CustomMacro.WATSON, "Watson", "Device ID", "Device Auth Token", "", false, false, false);
        public static CloudProvider cloudProvider_Xively = new CloudProvider(CustomMacro.XIVELY, "Xively", "Device ID", "Device Secret", "Account ID", false, false, false);
        public static CloudProvider cloudProvider_Azure = new CloudProvider(CustomMacro.AZURE, "Azure", "Device ID", "SAS &sig=", "SAS &se=", false, false, false);
        public static CloudProvider cloudProvider_ThingWorx = new CloudProvider(CustomMacro.THING_WORX, "ThingWorx", "Thing Key", "Thing Token", "Thing Name", false, false, false);
        public static CloudProvider cloudProvider_Cayenne = new CloudProvider(CustomMacro.CAYENNE, "Cayenne", "Client ID", "Password", "Username", false, false, false);
        /// <summary>
        /// The lookup walks this array in order and returns the first provider whose customMacro
        /// matches.
        /// </summary>
        public static CloudProvider[] cloudProviders = new CloudProvider[] { cloudProvider_DeviceWise, cloudProvider_AWS, cloudProvider_Watson, cloudProvider_Xively, cloudProvider_Azure, cloudProvider_ThingWorx, cloudProvider_Cayenne };

        //For use with StreamReader LastIndexOf. The value is read from EEPROM file to retrieve which ini files are linked with it.
        public static string stMacroMatch_Wifi = "Wifi";
        public static string stMacroMatch_SilabsWifiBootLoader = "Silabs Boot Loader";
        public static string stMacroMatch_SilabsWifiXively = "Silabs Xively Alarms";
        public static string stMacroMatch_Modem = "Modem"; 
        public static string stMacroMatch_TelitBootLoader = "Telit Boot Loader";
        public static string stMacroMatch_TelitXively = "Telit Xively Alarms";
        public static string stMacroMatch_TelitCustom = "Telit SMS Alarms";
        public static string stMacroMatch_Eth = "Eth"; 
        public static string stMacroMatch_XPortProBootLoader = "XportPro Boot Loader";
        public static string stMacroMatch_XPortProXively = "XP Xively Alarms";
        public static string stMacroMatch_RemIOField = "Remote IO Slave";
        public static string stMacroMatch_RemIOControl = "Remote IO Master";

        //_____________________________________________

        //_____________________________________________
        //MerlinSentry

        public static string filePath_DefaultDCFs = appDataDir + "DefaultDCF\\";
        public static string filePath_TopDisplay = "file:///" + appDir.Replace('\\', '/') + "Img/ToolBox/MerlinSentry/";
        /// <summary>
        /// The file in app data that the writeHistory property below gates writing to.
        /// </summary>
        public static string filePath_History = appDataDir + "history.txt";
        //_____________________________________________

        //_____________________________________________
        //Regional
        public static Country country = Country.UNKNOWN;
        /// <summary>
        /// Starts as true and is set by Program.Main from the first character of the short date
        /// pattern.
        /// </summary>
        public static bool dateFormatHasDayFirst = true;
        //_____________________________________________

        //_____________________________________________
        //ProductInfo
        public static ProductInfo productInfo = new ProductInfo(softwareType, oemComp);
        //_____________________________________________

        //_____________________________________________
        //uP Config state
        public static bool isViewMode = false;
        public static bool isSimMode = false;
        public static string lockPass = "";
        public static string globalLockPass = "GLOBAL_LOCK_PASS_PLACEHOLDER";
        /// <summary>
        /// One entry per channel, 16 in all; firstPresentChannel stays -1 until a present channel
        /// is recorded.
        /// </summary>
        public static bool[] channelIsPresent = new bool[16];
        public static int firstPresentChannel = -1;
        //Chart state
        public static bool showCoord = true;
        //_____________________________________________
        
        //_____________________________________________
        //DeviceInfo
        public static Device device = new Device();
        /// <summary>
        /// Four Device objects created at load; writeHistory looks only at device.
        /// </summary>
        public static Device deviceAlt = new Device();
        public static Device fieldDevice = new Device();
        public static Device fieldDeviceAlt = new Device();
        //_____________________________________________

        //_____________________________________________
        //Dataviewer
        public static string devSerial = "";
        /// <summary>
        /// devSerial is filled by SDCard_Parse from the file header, and tbSourceData_Full is set
        /// there to the table an import wrote.
        /// </summary>
        public static string devName = "";
        public static string tbSourceData_Full = "";
        public static string tbSourceData_FilteredByRange = "tbSourceData_FilteredByRange";
        public static string stSourceTableName = "";
        public static string stTempTableName = "tbTemp";
        public static string stJulFromDB = "";
        /// <summary>
        /// Caps how many samples are graphed; 400,000 by default.
        /// </summary>
        public static Int32 graphingMaxSamples = 400000;
        public static bool graphProcCancelPending = false;
        public static bool bulkPPLprocessingDone = false;
        public static int logIntvInSec = 0;
        // Input modules of the connected logger: presence, count, 1-based numbers and decimals
        public static bool[] presentIMs = new bool[16];
        /// <summary>
        /// IMnumbers starts as an empty array, so its length is 0 until it is filled, while
        /// presentIMs and IMdecimals always have 16 slots.
        /// </summary>
        public static int IMcount = 0;
        public static int[] IMnumbers = new int[0];
        public static int[] IMdecimals = new int[16];
        /// <summary>
        /// -1 marks that no present input module has been found yet, matching firstPresentChannel.
        /// </summary>
        public static int firstPresentIM = -1;
        public static int firstPresentIMindex = 0;
        public static int firstPresentIMindex_withData = 0;
        //_____________________________________________

        //_____________________________________________
        //Helpful values
        public static float marginPercX = 0.10f;
        /// <summary>
        /// Fractions of the chart size, so 0.08 means 8%.
        /// </summary>
        public static float marginPercY = 0.08f;
        /// <summary>
        /// False when device is null, and also when the device is neither a transmitter nor a
        /// MerlinSentry.
        /// </summary>
        public static bool writeHistory { get { return (device != null && (device.isTransmitter || device.isMerlinSentry));  } }
        //_____________________________________________

        public static CloudProvider GetCloudProviderFromCustomMacro(CustomMacro customMacro) {
            // Linear search over cloudProviders; returns null when no provider has the given
            // macro.
            foreach (CloudProvider provider in cloudProviders) {
                if (provider.customMacro == customMacro)
                    return provider;
            }
            return null;
        }
        public static string pluginFilePrefix(BaseMacro baseMacro) {
            // Other BaseMacro values return "" rather than null, so callers can concatenate the
            // result without a check.
            switch (baseMacro) {
                case BaseMacro.MODEM:
                    return Statix.baseCloud_ModemPrefix;
                case BaseMacro.WIFI:
                    return Statix.baseCloud_WiFiPrefix;
                case BaseMacro.XPORT_PRO:
                    return Statix.baseCloud_XPPPrefix;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Both read from the productInfo built once from softwareType and oemComp.
        /// </summary>
        public static string softwareName { get { return productInfo.softwareName; } }
        public static string companyURL { get { return productInfo.companyURL; } }
    }
}
