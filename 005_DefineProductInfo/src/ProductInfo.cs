/*
 * Builds a catalogue of supported device types for one OEM, with display names and short product
 * codes. It uses that catalogue to write and parse the colon-separated product strings stamped
 * into devices, and to build the dash-joined codes shown to users. The ProductInfo constructor
 * picks one OEM branch, which sets branding fields and fills supportedDevices through
 * AddSupportedProduct; the instance lookups, the parser and the code builders then search that
 * list by type or by product code. A static string-format version is shared by all instances:
 * ParseProductInfo sets it from the last string it accepted, and GetFullStampableProductCode_Zens
 * reads it. StampProductInfo carries parsed results, DeviceSettings titles a device using two
 * default-OEM catalogues, and the static predicates group DeviceType and PortType members into
 * families.
 */
using System;
using System.Collections.Generic;

namespace Define.ProductInfo
{
    public class ProductInfo
    {
        /// <summary>
        /// Set once in the constructor and read by the OEM branch methods to choose which catalogue
        /// to add. The constructor assigns it before calling them, which is why branching on it
        /// inside those methods works.
        /// </summary>
        private SoftwareType softwareType;
        /// <summary>
        /// OEM chosen at construction; the constructor's switch on this value selects which branch
        /// method fills the catalogue.
        /// </summary>
        private OEM_Comp oem;

        /// <summary>
        /// Catalogue for OEM_Comp.RALRIREL. Only TOOLBOX adds devices; for WORKBENCH the list stays
        /// empty and softwareName keeps its field default. Calls with two strings give a separate
        /// short code (MERLIN gets "MER"), while single-name calls reuse the name as the code.
        /// </summary>
        private void Ralrirel()
        {
            companyURL = "www.ralrirel.com";
            if (softwareType == SoftwareType.TOOLBOX)
            {
                softwareName = "Ralrirel ToolBox";
                AddSupportedProduct(DeviceType.MERLIN, "Merlin", "MER");
                AddSupportedProduct(DeviceType.SENTRY, "Sentry", "SEN");
                AddSupportedProduct(DeviceType.JAVELIN, "Javelin", "JAV-2DLI");
                AddSupportedProduct(DeviceType.XU2, "TM-2DLI");
                AddSupportedProduct(DeviceType.XU4, "TM-4DPI");
                AddSupportedProduct(DeviceType.HEADMOUNT, "TM-2HL");
                AddSupportedProduct(DeviceType.HEADMOUNT_ISO, "TM-2HLI");
            }
        }

        /// <summary>
        /// Catalogue for OEM_Comp.DEFINE and for every OEM value the constructor's switch does not
        /// name. It is the only branch that also fills a WORKBENCH list, holding the Zen-family
        /// codes that GetShortProductCode and ParseProductInfo match against. Entries passed false
        /// are stored with canSimulate false.
        /// </summary>
        private void Define()
        {
            companyURL = "www.orbit-devices.example";
            if (softwareType == SoftwareType.TOOLBOX)
            {
                softwareName = "Orbit ToolBox";
                AddSupportedProduct(DeviceType.MERLIN, "Merlin", "MER");
                AddSupportedProduct(DeviceType.SENTRY, "Sentry", "SEN");
                AddSupportedProduct(DeviceType.P2P_INPUT, "P2P-I");
                AddSupportedProduct(DeviceType.P2P_OUTPUT, "P2P-O", false);
                AddSupportedProduct(DeviceType.P2P_REPEATER, "P2P-R", false);
                AddSupportedProduct(DeviceType.WG_BASE, "Path Finder Base", false);
                AddSupportedProduct(DeviceType.WG_REMOTE, "Digital I/O Remote", false);
                AddSupportedProduct(DeviceType.WG_REMOTE_ANALOG, "Analog + Digital I/O Remote", false);
                AddSupportedProduct(DeviceType.JAVELIN, "Javelin", "JAV-2DLI");
                AddSupportedProduct(DeviceType.XU2, "TM-2DLI");
                AddSupportedProduct(DeviceType.XU4, "TM-4DPI");
                AddSupportedProduct(DeviceType.HEADMOUNT, "TM-2HL");
                AddSupportedProduct(DeviceType.HEADMOUNT_ISO, "TM-2HLI");
            }
            else
            {
                softwareName = "Orbit WorkBench";
                // These short codes, such as "ZEN-16", are what the second field of a stamped
                // product string must equal, so changing one changes which stamped strings
                // ParseProductInfo accepts.
                AddSupportedProduct(DeviceType.ZEN_16, "Zen-16", "ZEN-16", false);
                AddSupportedProduct(DeviceType.ZEN_LOG, "Zen Datalogger", "ZEN-LOG");
                AddSupportedProduct(DeviceType.ZEN_RTU_U, "Zen RTU/U", "ZEN-RTU/U");
                AddSupportedProduct(DeviceType.ZEN_RTU_R, "Zen RTU/R", "ZEN-RTU/R");
                AddSupportedProduct(DeviceType.ZEN_IOT, "Zen IoT", "ZEN-IOT");
                AddSupportedProduct(DeviceType.ZEN_RTU_MINI, "Zen RTU Mini", "ZEN-RTU-MINI");
                AddSupportedProduct(DeviceType.NIMBUS, "Nimbus", "NIM");
                AddSupportedProduct(DeviceType.IOT_BRIDGE, "IoT Bridge", "IOT-BRIDGE", false);
            }
        }

        /// <summary>
        /// Also renames the Twin-Link group. The TOOLBOX catalogue has P2P entries, so
        /// twinLinkSupported is true, but no transmitter entries, so allTransmittersSupported is
        /// false.
        /// </summary>
        private void Galnetix()
        {
            companyURL = "www.galnetix.co.nz";
            groupName_TwinLink = "Z-2400-A2IO";
            if (softwareType == SoftwareType.TOOLBOX)
            {
                softwareName = "uP Configure";
                AddSupportedProduct(DeviceType.MERLIN, "IN-uP4");
                AddSupportedProduct(DeviceType.SENTRY, "uP4-Din");
                AddSupportedProduct(DeviceType.P2P_INPUT, "Z-2400-A2I");
                AddSupportedProduct(DeviceType.P2P_OUTPUT, "Z-2400-A2O", false);
                AddSupportedProduct(DeviceType.P2P_REPEATER, "Z-2400-A2R", false);
            }
        }

        // productStringVersion 1 : productType in ProductCode
        // productStringVersion 2 : both productType and productGeneration in ProductCode

        public static int productStringVersion { get { return _productStringVersion; } }

        /// <summary>
        /// Field initializers run before the constructor body, so these defaults hold until the
        /// chosen branch method overwrites them; a branch that skips a field leaves its default in
        /// place.
        /// </summary>
        public string softwareName = "Orbit WorkBench";
        public string companyURL = "www.orbit-devices.example";
        public string groupName_TwinLink = "Twin-Link";
        public string groupName_Transmitters = "Transmitters";
        /// <summary>
        /// Filled only by AddSupportedProduct during construction, in call order. The lookups below
        /// take the first matching entry, so the order decides which entry wins if a type appears
        /// more than once.
        /// </summary>
        public List<SupportedDevice> supportedDevices = new List<SupportedDevice>();
        /// <summary>
        /// Shared by all instances. It starts at 1 and changes only through
        /// SetProductStringVersion, which ParseProductInfo calls after a successful parse, so the
        /// format GetFullStampableProductCode_Zens writes follows the last string accepted.
        /// </summary>
        private static int _productStringVersion = 1;

        /// <summary>
        /// True for the maxi, mini and RTU families plus four single types. ZEN_RTU_U sits in both
        /// the maxi and RTU sets, which is harmless inside an OR. ZEN_RIO is in none of these, so
        /// IsZen(ZEN_RIO) is false.
        /// </summary>
        public static bool IsZen(DeviceType deviceType) {
            return IsZenMaxi(deviceType)
                || IsZenMini(deviceType)
                || IsZenFamilyRTU(deviceType)
                || deviceType == DeviceType.NIMBUS
                || deviceType == DeviceType.IOT_BRIDGE
                || deviceType == DeviceType.ZEN6
                || deviceType == DeviceType.ZEN_IOT_G3;
        }
        /// <summary>
        /// No range check; any int is stored. Only the value 2 changes the stampable layout, since
        /// that method tests for equality with 2.
        /// </summary>
        public static void SetProductStringVersion(int version)
        {
            _productStringVersion = version;
        }

        /// <summary>
        /// The same four types for which PowerSupplyInclMv returns true.
        /// </summary>
        public static bool IsZenMaxi(DeviceType deviceType) {
            return (deviceType == DeviceType.ZEN_16
                || deviceType == DeviceType.ZEN_LOG
                || deviceType == DeviceType.ZEN_RTU_U
                || deviceType == DeviceType.ZEN_RTU_R);
        }
        public static bool IsZenMini(DeviceType deviceType) {
            return deviceType == DeviceType.ZEN_IOT || deviceType == DeviceType.ZEN_RTU_MINI;
        }
        /// <summary>
        /// Includes ZEN_RTU_G3, which is in neither the maxi nor the mini set, so IsZen reaches it
        /// only through this test.
        /// </summary>
        public static bool IsZenFamilyRTU(DeviceType deviceType) {
            return (deviceType == DeviceType.ZEN_RTU_U
                || deviceType == DeviceType.ZEN_RTU_R
                || deviceType == DeviceType.ZEN_RTU_MINI
                || deviceType == DeviceType.ZEN_RTU_G3);
        }

        /// <summary>
        /// ZEN_RTU_U, ZEN_RTU_R and ZEN_RTU_MINI are Zen types for which this returns false.
        /// </summary>
        public static bool ZenHasDataLogging(DeviceType deviceType) {
            return deviceType == DeviceType.ZEN_16
                || deviceType == DeviceType.ZEN_LOG
                || deviceType == DeviceType.ZEN_IOT
                || deviceType == DeviceType.NIMBUS
                || deviceType == DeviceType.IOT_BRIDGE;
        }

        public static bool IsXPort(PortType portType)
        {
            // True for exactly the four XPORT_ members.
            return portType == PortType.XPORT_ASCII || portType == PortType.XPORT_MBTCP || portType == PortType.XPORT_EIP || portType == PortType.XPORT_PRO;
        }
        public static bool IsTCP(PortType portType)
        {
            // Any XPort type or either WiFi type counts; ETH and the CELL types return false here.
            return IsXPort(portType) || portType == PortType.WIFI_GECKO || portType == PortType.WIFI_ESP32;

        }

        /// <summary>
        /// The mini types ZEN_IOT and ZEN_RTU_MINI are excluded, which matches
        /// GetFullDisplayableProductCode_Zens: it appends an input module count for minis instead
        /// of the power supply.
        /// </summary>
        public static bool ProductCodeInclPowerSupply(DeviceType deviceType)
        {
            return deviceType == DeviceType.ZEN_16 
                || deviceType == DeviceType.ZEN_LOG
                || deviceType == DeviceType.ZEN_RTU_R
                || deviceType == DeviceType.ZEN_RTU_U
                || deviceType == DeviceType.NIMBUS
                || deviceType == DeviceType.ZEN_IOT_G3
                || deviceType == DeviceType.ZEN_RTU_G3
                || deviceType == DeviceType.ZEN6;
        }

        public static bool PowerSupplyInclMv(DeviceType deviceType)
        {
            return deviceType == DeviceType.ZEN_16 
                || deviceType == DeviceType.ZEN_LOG
                || deviceType == DeviceType.ZEN_RTU_R
                || deviceType == DeviceType.ZEN_RTU_U;
        }

        /// <summary>
        /// True only when each of the five transmitter types has at least one catalogue entry; the
        /// first missing type returns false, so an empty catalogue gives false. For example, a
        /// catalogue holding XU2, XU4, HEADMOUNT and HEADMOUNT_ISO but no JAVELIN gives false.
        /// </summary>
        public bool allTransmittersSupported
        {
            get
            {
                DeviceType[] deviceTypes = { DeviceType.JAVELIN, DeviceType.XU2, DeviceType.XU4, DeviceType.HEADMOUNT, DeviceType.HEADMOUNT_ISO };
                foreach (DeviceType deviceType in deviceTypes)
                {
                    bool typeIsSupported = false;
                    foreach (SupportedDevice supportedDevice in supportedDevices)
                    {
                        if (supportedDevice.type == deviceType)
                        {
                            typeIsSupported = true;
                            break;
                        }
                    }
                    if (!typeIsSupported)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// True as soon as any P2P input, output or repeater entry is found; false for an empty
        /// catalogue.
        /// </summary>
        public bool twinLinkSupported
        {
            get
            {
                foreach (SupportedDevice supportedDevice in supportedDevices)
                {
                    if (supportedDevice.type == DeviceType.P2P_INPUT || supportedDevice.type == DeviceType.P2P_OUTPUT || supportedDevice.type == DeviceType.P2P_REPEATER)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Assigns softwareType before the switch because each branch method reads it. OEM values
        /// without a case, NONE and the members from ToolSensor on, fall to Define() and get its
        /// catalogue and URL. Construction is the only time the catalogue is filled.
        /// </summary>
        public ProductInfo(SoftwareType softwareType, OEM_Comp oem = OEM_Comp.DEFINE)
        {
            this.softwareType = softwareType;
            this.oem = oem;
            switch (oem)
            {
                case OEM_Comp.GALNETIX:
                    Galnetix();
                    break;
                case OEM_Comp.IXTAVIA:
                    Ixtavia();
                    break;
                case OEM_Comp.RALRIREL:
                    Ralrirel();
                    break;
                case OEM_Comp.MELVENIA:
                    MelveNia();
                    break;
                default:
                    Define();
                    break;
            }
        }

        /// <summary>
        /// Uses the name as the product code too, so ("TM-2DLI") gives name and code "TM-2DLI".
        /// </summary>
        private void AddSupportedProduct(DeviceType type, string name, bool canSimulate = true)
        {
            AddSupportedProduct(type, name, name, canSimulate);
        }
        /// <summary>
        /// Stores "" as the generation. ParseProductInfo compares that exactly with the string's
        /// generation field, so these entries match only version 1 strings or version 2 strings
        /// whose generation field is empty.
        /// </summary>
        private void AddSupportedProduct(DeviceType type, string name, string productCode, bool canSimulate = true)
        {
            supportedDevices.Add(new SupportedDevice(type, name, productCode, "", canSimulate));
        }
        /// <summary>
        /// Lets an entry require a specific generation string in ParseProductInfo's exact-match
        /// test.
        /// </summary>
        private void AddSupportedProduct(DeviceType type, string name, string productCode, string generation, bool canSimulate = true)
        {
            supportedDevices.Add(new SupportedDevice(type, name, productCode, generation, canSimulate));
        }

        /// <summary>
        /// Linear search where the first match wins. Returns "" for a type that is not in this
        /// catalogue instead of throwing, so callers must treat "" as not found.
        /// </summary>
        public string GetNameFromType(DeviceType deviceType)
        {
            foreach (SupportedDevice supportedDevice in supportedDevices)
            {
                if (supportedDevice.type.Equals(deviceType))
                {
                    return supportedDevice.name;
                }
            }
            return "";
        }

        public string GetShortProductCode(DeviceType deviceType)
        {
            // List.Find returns null when nothing matches, and that null becomes "" below, the
            // same not-found value GetNameFromType uses.
            SupportedDevice supportedDevice = supportedDevices.Find(d => d.type.Equals(deviceType));
            if (supportedDevice == null) return "";
            else return supportedDevice.productCode;
        }

        /// <summary>
        /// With version 1, ZEN_LOG, HV and ETH give "1:ZEN-LOG:HV:ETH"; with version 2 and G3 the
        /// result is "2:ZEN-LOG:G3:HV:ETH". Enum ToString writes member names, which
        /// ParseProductInfo reads back with Enum.Parse. Only port 1 is written, so a version 2
        /// parse fills ports 2 and 3 from its defaults. A type with no catalogue entry yields an
        /// empty code field, as in "1::HV:ETH".
        /// </summary>
        public string GetFullStampableProductCode_Zens(DeviceType deviceType, PowerSupplyType powerSupplyType, PortType port1Type, DeviceGeneration deviceGeneration)
        {
            string retVal = productStringVersion + ":" + GetShortProductCode(deviceType) + ":";
            if (productStringVersion == 2)
            {
                retVal += deviceGeneration.ToString() + ":";
            }
            return retVal + powerSupplyType.ToString() + ":" + port1Type.ToString();
        }

        private string GetProductGenerationString(DeviceGeneration generation)
        {
            switch (generation)
            {
                case DeviceGeneration.G3:
                    return "-G3";
                default:
                    return "";

            }
        }
        private string GetProductTypeString(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.ZEN_IOT_G3:
                    return "-IOT";
                default:
                    return "";

            }
        }

        /// <summary>
        /// For example, ZEN_16 with no generation, HV, ports [RS232, NONE, NONE] and isZen16_RTC_SD
        /// true gives "ZEN-16-HV-RS-232-RTC-SD". For minis the input module count replaces the
        /// power supply: ZEN_IOT with 4 inputs yields "ZEN-IOT-4", and ZEN_RTU_MINI yields
        /// "ZEN-RTU-MINI4" with no dash.
        /// </summary>
        public string GetFullDisplayableProductCode_Zens(StampProductInfo productInfo, int inputModulesCount, bool isZen16_RTC_SD = false)
        {
            string prodCode = GetShortProductCode(productInfo.deviceType);
            // Both suffix helpers return "" for most inputs, so a set generation changes the code
            // only for G3 and, for the type suffix, only for ZEN_IOT_G3. ZEN_IOT_G3 with G3
            // appends "-IOT-G3" after whatever short code the catalogue holds, which is "" when it
            // holds none.
            if (productInfo.deviceGeneration != DeviceGeneration.NULL)
            {
                prodCode += GetProductTypeString(productInfo.deviceType);
                prodCode += GetProductGenerationString(productInfo.deviceGeneration);
            }

            if (IsZenMini(productInfo.deviceType))
            {
                if (productInfo.deviceType != DeviceType.ZEN_RTU_MINI)
                {
                    prodCode += "-";
                }
                prodCode += inputModulesCount.ToString();
            }
            else
            {
                prodCode += "-" + productInfo.powerSupply.ToString();
            }
            prodCode += GetDisplayablePortString(productInfo.deviceType, productInfo.listPortTypes);
            if (productInfo.deviceType==DeviceType.ZEN_16)
            {
                prodCode += "-RTC";
                if (isZen16_RTC_SD)
                {
                    prodCode += "-SD";
                }
            }
            return prodCode;
        }

        /// <summary>
        /// Appends one suffix per listed port, in list order; ports without a case, such as NONE,
        /// PROG and RTU, add nothing. XPORT_MBTCP shows as "-ETH" on ZEN_16 and as "-EMOD" on every
        /// other type.
        /// </summary>
        private string GetDisplayablePortString(DeviceType deviceType, List<PortType> listPortType)
        {
            string prodCode = "";
            foreach (PortType port1Type in listPortType)
            {
                switch (port1Type)
                {
                    
                    case PortType.CELL:
                        prodCode += "-CELL";
                        break;
                    case PortType.ETH:
                        prodCode += "-ETH";
                        break;
                    case PortType.RS232:
                        prodCode += "-RS-232";
                        break;
                    case PortType.RS485:
                        prodCode += "-RS-485";
                        break;
                    case PortType.RS422:
                        prodCode += "-RS";
                        break;
                    case PortType.XPORT_EIP:
                        prodCode += "-EIP";
                        break;
                    case PortType.XPORT_PRO:
                        prodCode += "-EIOT";
                        break;
                    case PortType.WIFI_GECKO:
                        prodCode += "-WIFI";
                        break;
                    case PortType.WIFI_ESP32:
                        prodCode += "-WIFI2";
                        break;
                    case PortType.RF_900_DIGI:
                        prodCode += "-RF-900-Digi";
                        break;
                    case PortType.CELL_M1_AU:
                        prodCode += "-Modem-M1-AU";
                        break;
                    case PortType.CELL_M1_E1:
                        prodCode += "-Modem-M1-EU";
                        break;
                    case PortType.CELL_M1_NA:
                        prodCode += "-Modem-M1-NA";
                        break;
                    case PortType.CELL_M1_WW:
                        prodCode += "-Modem-M1-WW";
                        break;
                    case PortType.CELL_3G_DIGI:
                        prodCode += "-Modem-3G-Digi";
                        break;
                    case PortType.CELL_LE910C1_NA:
                        prodCode += "-Modem-LTE-NA";
                        break;
                    case PortType.CELL_LE910C1_AP:
                        prodCode += "-Modem-LTE-AP";
                        break;
                    case PortType.CELL_LE910C1_EU:
                        prodCode += "-Modem-LTE-EU";
                        break;
                    case PortType.XPORT_MBTCP:
                        prodCode += deviceType.Equals(DeviceType.ZEN_16) ? "-ETH" : "-EMOD";
                        break;
                    default:
                        // Moves on to the next port, which has the same effect as break here
                        // because nothing follows the switch inside the loop.
                        continue;
                }
            }
            return prodCode;
        }

        /// <summary>
        /// Accepts "version:code:..." strings. Any failure lands in the catch, which clears the
        /// result and returns false: null input, too few fields, an unknown version, no catalogue
        /// match, or a name Enum.Parse rejects. The ref argument is replaced with a new object
        /// first, so the caller's previous instance is never modified.
        /// </summary>
        public bool ParseProductInfo(string productInfo, ref StampProductInfo stampedProductInfo)
        {
            bool ret = false;
            stampedProductInfo = new StampProductInfo();

            string versionNumber = null;
            string prodCode = "";
            string deviceGeneration = "";
            string powerVoltage = "NULL";
            // Version 1 strings never set ports 2 and 3, so they keep "NONE" and parse as
            // PortType.NONE.
            string port1Type = "NONE";
            string port2Type = "NONE";
            string port3Type = "NONE";

            try
            {
                // The field count is not checked first; reading past the end throws
                // IndexOutOfRangeException, which the catch turns into false.
                string[] productInfoArray = productInfo.Split(':');
                if (productInfoArray[0].Equals("1"))
                {
                    versionNumber = productInfoArray[0];
                    prodCode = productInfoArray[1];
                    powerVoltage = productInfoArray[2];
                    port1Type = productInfoArray[3];
                }
                else if (productInfoArray[0].Equals("2"))
                {
                    versionNumber = productInfoArray[0];
                    prodCode = productInfoArray[1];
                    deviceGeneration = productInfoArray[2];
                    powerVoltage = productInfoArray[3];
                    port1Type = productInfoArray[4];
                    // Worked example: "2:ZEN-RTU/U::HV:ETH" has five fields, so ports 2 and 3
                    // default to RS485 and RS232. The empty generation matches the entry's "",
                    // giving ZEN_RTU_U, DeviceGeneration.NULL, HV and ports [ETH, RS485, RS232].
                    port2Type = productInfoArray.Length>5 ? productInfoArray[5] : "RS485";
                    port3Type = productInfoArray.Length>6 ? productInfoArray[6] : "RS232";
                    // Turns the short forms "232" and "485" into the enum names RS232 and RS485 so
                    // Enum.Parse accepts them.
                    if (port2Type == "232" || port2Type == "485") port2Type = "RS" + port2Type;
                    if (port3Type == "232" || port3Type == "485") port3Type = "RS" + port3Type;
                    // A G3 string with "RTU" in the port 1 field takes its type from the code
                    // "ZEN-RTU" instead, and port 1 becomes NONE.
                    if (deviceGeneration=="G3" && port1Type=="RTU")
                    {
                        prodCode = "ZEN-RTU";
                        port1Type = "NONE";
                    }

                }
                else
                {
                    throw new Exception("Invalid device version number.");
                }

                foreach (SupportedDevice supportedDevice in supportedDevices)
                {
                    // Code and generation must both match exactly, with case-sensitive string
                    // equality; the first matching entry sets type and generation.
                    if (prodCode == supportedDevice.productCode && deviceGeneration == supportedDevice.generation)
                    {
                        ret = true;
                        stampedProductInfo.deviceType = supportedDevice.type;
                        // The generation is parsed case-insensitively only for version 2 with a
                        // non-empty field; version 1 always yields NULL.
                        stampedProductInfo.deviceGeneration = versionNumber == "2" && deviceGeneration != "" ? (DeviceGeneration)Enum.Parse(typeof(DeviceGeneration), deviceGeneration, true) : DeviceGeneration.NULL;
                        break;
                    }
                }
                // No match throws with the input as its message, but the catch discards it, so
                // callers see only false.
                if (!ret)
                    throw new Exception(productInfo);

                stampedProductInfo.powerSupply = (PowerSupplyType)Enum.Parse(typeof(PowerSupplyType), powerVoltage, true);
                stampedProductInfo.listPortTypes.Add((PortType)Enum.Parse(typeof(PortType), port1Type, true));
                stampedProductInfo.listPortTypes.Add((PortType)Enum.Parse(typeof(PortType), port2Type, true));
                stampedProductInfo.listPortTypes.Add((PortType)Enum.Parse(typeof(PortType), port3Type, true));

                // Runs last, after every parse has succeeded, so a rejected string leaves the
                // shared version unchanged. An accepted one changes it for all instances,
                // including the stampable builder.
                SetProductStringVersion(int.Parse(versionNumber));

            }
            catch (Exception)
            {
                // Even a partial fill, such as a type set before a bad power name, is cleared back
                // to NULL type and an empty port list.
                stampedProductInfo.Unset();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same first-match linear search as GetNameFromType, returning whether any entry exists.
        /// </summary>
        public bool IsSupportedDevice(DeviceType deviceType)
        {
            foreach (SupportedDevice device in supportedDevices)
            {
                if (device.type.Equals(deviceType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// TOOLBOX catalogue of single-name entries, so each product code equals its name. It has
        /// no JAVELIN or P2P entries, so allTransmittersSupported and twinLinkSupported are both
        /// false.
        /// </summary>
        private void Ixtavia()
        {
            companyURL = "www.ixtavia.co.uk";
            if (softwareType == SoftwareType.TOOLBOX)
            {
                softwareName = "Ixtavia ToolBox";
                AddSupportedProduct(DeviceType.MERLIN, "PR40U");
                AddSupportedProduct(DeviceType.XU2, "TXDU2");
                AddSupportedProduct(DeviceType.XU4, "TXDU4");
                AddSupportedProduct(DeviceType.HEADMOUNT, "TXHU");
                AddSupportedProduct(DeviceType.HEADMOUNT_ISO, "TXHUI");
            }
        }

        /// <summary>
        /// TOOLBOX gets a single MERLIN entry whose name and code are the same string.
        /// </summary>
        private void MelveNia()
        {
            companyURL = "www.melvenia.com";
            if (softwareType == SoftwareType.TOOLBOX)
            {
                softwareName = "TDRO23 Config Tool";
                AddSupportedProduct(DeviceType.MERLIN, "TDRO23");
            }
        }
    }
    /// <summary>
    /// NULL = 0, so a default or unset field means no type. Member names are what
    /// DeviceSettings.title shows when a type has no catalogue code.
    /// </summary>
    public enum DeviceType
    {
        NULL = 0,

        //Zens
        ZEN_16,
        ZEN_LOG,
        ZEN_RIO,
        ZEN_RTU_R,
        ZEN_RTU_U,
        ZEN_RTU_MINI,
        ZEN_RTU_G3,
        ZEN_IOT,
        NIMBUS,
        ZEN_IOT_G3,
        ZEN6,
        IOT_BRIDGE,

        //Merlin
        MERLIN,
        SENTRY,

        //Javelin
        JAVELIN,
        XU2,
        XU4,
        HEADMOUNT,
        HEADMOUNT_ISO,

        //GenNet
        P2P_OUTPUT,
        P2P_INPUT,
        P2P_REPEATER,
        WG_BASE,
        WG_REMOTE,
        WG_REMOTE_ANALOG,
        WQSM,

        // Named by callers from other product lines, with no catalogue entry here (README, "Enum names")
        Scorpius,
        IND,
        SRE_IND,
        NET,
        IO,
        LOGICZEN,
        LMW,
        LMWV2,
        SGFit,
        SGFitV2,
        IMLoggerPlus,
        MERLIN_2_0,
        MERLIN_MA_HW,
        MERLIN_MA_LITE,
        NITESENTRY,
        NITESENTRY_LOG,
        NimbusIoTBridge_Thermocouple,
        CDP,
        PRESSURE_PEK,
        PRESSURE_NON_PEK
    }
    /// <summary>
    /// Names are parsed case-insensitively from the generation field of version 2 stamped strings.
    /// </summary>
    public enum DeviceGeneration
    {
        NULL = 0,

        G3,
        G2
    }
    /// <summary>
    /// NULL = 0. DeviceSettings.moduleType counts only IN_ISO and IN_NONISO as inputs.
    /// </summary>
    public enum ModuleType
    {
        NULL = 0,

        IN_ISO,
        IN_NONISO,
        OUT_ISO,
        RELAY
    }
    /// <summary>
    /// PROG is 0, so an unassigned PortType field holds PROG, not NONE. Names are parsed
    /// case-insensitively from stamped strings, so renaming a member changes which stamped text is
    /// accepted.
    /// </summary>
    public enum PortType
    {
        PROG,
        RS232,
        RS485,
        RS232_485_COMBO,
        RS232_485_TELIT,
        RS422,
        XPORT_ASCII,
        XPORT_MBTCP,
        XPORT_EIP,
        XPORT_PRO,
        MODEM,
        CELL,
        ETH,
        WIFI_GECKO,
        WIFI_ESP32,
        MBPNIO,
        CELL_M1_AU,
        CELL_M1_NA,
        CELL_M1_E1,
        CELL_LE910C1_NA,
        CELL_LE910C1_EU,
        CELL_LE910C1_AP,
        CELL_3G_DIGI,
        RF_900_DIGI,
        CELL_M1_WW,
        RTU,
        PH,
        CONDUCTANCE,
        NONE,
        CLI         // port 1 held in the XPort Pro command-line session (XPortProComms)
    }
    /// <summary>
    /// NULL is last, so default(PowerSupplyType) is HV; StampProductInfo sets NULL explicitly.
    /// </summary>
    public enum PowerSupplyType
    {
        HV,
        MV,
        LV,
        LV2,

        NULL
    }
    public enum SoftwareType
    {
        TOOLBOX,
        WORKBENCH
    }
    /// <summary>
    /// Values are explicit. The ProductInfo constructor defaults to DEFINE, and
    /// DeviceSettings.title writes these names as its first part.
    /// </summary>
    public enum OEM_Comp
    {
        NONE = 0,

        DEFINE = 1,
        GALNETIX = 2,
        IXTAVIA = 3,
        RALRIREL = 4,
        MELVENIA = 5,
        ToolSensor = 6,
        Teldavik = 7,
        IGT = 8,
        P3 = 9
    }

    /// <summary>
    /// Builds its own workbench and toolbox catalogues for OEM_Comp.DEFINE on every instance,
    /// whatever the oem field holds, and uses them only to look up a short code for the title.
    /// </summary>
    public class DeviceSettings
    {
        public DeviceType deviceType;
        public OEM_Comp oem;
        /// <summary>
        /// Neither this nor port1Type is set by the constructor, so they start as HV and PROG, each
        /// enum's zero member, and title shows them until they are assigned.
        /// </summary>
        public PowerSupplyType powerSupplyType;
        public PortType port1Type;
        public ModuleInfo[] modules;
        ProductInfo productInfoWB = new ProductInfo(SoftwareType.WORKBENCH, OEM_Comp.DEFINE);
        ProductInfo productInfoTB = new ProductInfo(SoftwareType.TOOLBOX, OEM_Comp.DEFINE);
        public DeviceSettings(DeviceType deviceType, OEM_Comp oem)
        {
            this.deviceType = deviceType;
            this.oem = oem;
        }

        /// <summary>
        /// This has the form "OEM  |  code  |  power  |  port". The power and port parts are
        /// omitted when NULL or NONE. For GALNETIX it is always "GALNETIX  |  A16".
        /// </summary>
        public string title
        {
            get
            {
                string retVal = "";
                retVal += oem.ToString();
                if (oem == OEM_Comp.GALNETIX)
                {
                    retVal += "  |  A16";
                    return retVal;
                }

                // Tries the workbench catalogue first, then toolbox, then the enum name. DEFINE,
                // ZEN_LOG, HV and ETH give "DEFINE  |  ZEN-LOG  |  HV  |  ETH"; MERLIN has no
                // workbench code and gets "MER" from toolbox; ZEN_RIO is in neither and shows
                // "ZEN_RIO".
                string prodCode = productInfoWB.GetShortProductCode(deviceType);
                if (prodCode == "")
                {
                    prodCode = productInfoTB.GetShortProductCode(deviceType);
                }
                if (prodCode == "")
                {
                    prodCode = deviceType.ToString();
                }
                retVal += "  |  " + prodCode;
                if (powerSupplyType != PowerSupplyType.NULL)
                {
                    retVal += "  |  " + powerSupplyType.ToString();
                }
                if (port1Type != PortType.NONE)
                {
                    retVal += "  |  " + port1Type.ToString();
                }
                return retVal;
            }
        }

        public ModuleType moduleType      // should only be an input since outputs don't have settings
        {
            get
            {
                // Takes the type of the first input module in array order, or NULL when there is
                // none.
                List<ModuleInfo> inputModules = getInputsFromModulesList;
                if (inputModules.Count > 0)
                {
                    return inputModules[0].moduleType;
                }
                else
                {
                    return ModuleType.NULL;
                }
            }
        }

        /// <summary>
        /// modules must be assigned before this is read, since its Length is used; a new list is
        /// built on each call.
        /// </summary>
        private List<ModuleInfo> getInputsFromModulesList
        {
            get
            {
                List<ModuleInfo> inputModules = new List<ModuleInfo>();
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i].moduleType == ModuleType.IN_ISO || modules[i].moduleType == ModuleType.IN_NONISO)
                    {
                        inputModules.Add(modules[i]);
                    }
                }
                return inputModules;
            }
        }
    }

    /// <summary>
    /// Read-only after construction: the fields are set only in the constructor and are exposed
    /// through getters.
    /// </summary>
    public class SupportedDevice
    {
        DeviceType _type;
        string _name;
        string _productCode;
        bool _canSimulate;
        string _generation;

        public DeviceType type { get { return _type; } }
        public string name { get { return _name; } }
        public string productCode { get { return _productCode; } }
        public bool canSimulate { get { return _canSimulate; } }
        public string generation { get { return _generation; } }

        public SupportedDevice(DeviceType type, string name, string productCode, string generation, bool canSimulate)
        {
            _type = type;
            _name = name;
            _productCode = productCode;
            _canSimulate = canSimulate;
            _generation = generation;
        }
    }

    /// <summary>
    /// Pairs a channel number with its module type; both fields stay writable.
    /// </summary>
    public class ModuleInfo
    {
        public Int32 channelNumber;
        public ModuleType moduleType;
        public ModuleInfo(Int32 channelNumber, ModuleType moduleType)
        {
            this.channelNumber = channelNumber;
            this.moduleType = moduleType;
        }
    }

    /// <summary>
    /// Result of ParseProductInfo and input to GetFullDisplayableProductCode_Zens; the field
    /// defaults describe an unstamped device.
    /// </summary>
    public class StampProductInfo
    {
        public DeviceGeneration deviceGeneration = DeviceGeneration.NULL;
        public DeviceType deviceType = DeviceType.NULL;
        public PowerSupplyType powerSupply = PowerSupplyType.NULL;
        public List<PortType> listPortTypes = new List<PortType>();
        public Boolean isStamped = false;

        public StampProductInfo()
        { }

        /// <summary>
        /// Starts with a one-item port list built from portType.
        /// </summary>
        public StampProductInfo(DeviceType deviceType, PowerSupplyType powerSupply, PortType portType, DeviceGeneration deviceGeneration = DeviceGeneration.NULL, Boolean isStamped = false)
        {
            this.deviceType = deviceType;
            this.powerSupply = powerSupply;
            this.listPortTypes.Add( portType);
            this.isStamped = isStamped;
            this.deviceGeneration = deviceGeneration;
        }

        /// <summary>
        /// Keeps the caller's list object itself, so later changes through either reference are
        /// seen by both.
        /// </summary>
        public StampProductInfo(DeviceType deviceType, PowerSupplyType powerSupply, List<PortType> listPortTypes, DeviceGeneration deviceGeneration, Boolean isStamped)
        {
            this.deviceType = deviceType;
            this.powerSupply = powerSupply;
            this.listPortTypes = listPortTypes;
            this.isStamped = isStamped;
            this.deviceGeneration = deviceGeneration;
        }

        /// <summary>
        /// Copies the list reference, not its items, so Unset on the copy also empties the
        /// original's ports.
        /// </summary>
        public StampProductInfo(StampProductInfo stampProductInfo)
        {
            deviceType = stampProductInfo.deviceType;
            powerSupply = stampProductInfo.powerSupply;
            listPortTypes = stampProductInfo.listPortTypes;
            isStamped = stampProductInfo.isStamped;
            deviceGeneration = stampProductInfo.deviceGeneration;
        }

        /// <summary>
        /// Clears the list in place instead of replacing it, so any other holder of the same list
        /// sees it emptied; the other fields return to their initializer values.
        /// </summary>
        public void Unset()
        {
            deviceType = DeviceType.NULL;
            powerSupply = PowerSupplyType.NULL;
            listPortTypes.Clear();
            deviceGeneration = DeviceGeneration.NULL;
            isStamped = false;
        }
    }
}
