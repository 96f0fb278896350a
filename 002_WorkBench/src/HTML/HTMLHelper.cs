/*
 * Maps UI tabs and sensor settings to help-page file names and wiring-image ids, and uses an empty
 * string as the common "no match" result. GetHelpPage_ToolBox and GetHelpPage_WorkBench pick a
 * page from a Tab; the ToolBox one also reads the device in Statix.device, and the WorkBench one
 * reads the Modbus connection type. GetWiringImageFromSensorInfo is the core mapping from sensor
 * type, range and wiring to an "input_..." id. The P2P and transmitter variants call it first,
 * return empty when it finds nothing, then add a device-family prefix and replace some pulse,
 * potentiometer and current ids. InputHtmlIds repeats those ids as constants.
 */
using System;

using WorkBench.DataClasses;

using Define;
using ProductInfo = Define.ProductInfo;

namespace WorkBench.HTML
{
  internal class HTMLHelper
  {
    #region Members
    public static readonly string urlDir= String.Concat("file:///", Statix.appDir.Replace('\\', '/'), "Help Files/");

    // Module (WorkBench) + Subject (connectivity) + Method
    public static readonly string urlConnectProg            = "zen-connect-prog.html";
    /// <summary>
    /// GetHelpPage_WorkBench uses this page for RTU connections and the TCP page for TCPIP. Any
    /// other connection type gets urlConnectProg.
    /// </summary>
    public static readonly string urlConnectRtu             = "zen-connect-rtu.html";
    public static readonly string urlConnectTcp             = "zen-connect-tcp.html";

    // Module (WorkBench) + Subject (All)
    public static readonly string urlSimulator_WorkBench    = "zen-simulator.html";

    // Module (ToolBox) + Subject (Connectivity)
    public static readonly string urlConnect_ToolBox        = "toolbox-connect.html";

    // Module (ToolBox) + Subject (All)
    public static readonly string urlSimulator_ToolBox      = "toolbox-simulator.html";

    // Module (ToolBox) + Subject (Merlin)
    public static readonly string urlAdvanced_ToolBox       = "gf40-advanced.html";
    /// <summary>
    /// Has the same file name as urlInput below, so both names lead to one page.
    /// </summary>
    public static readonly string urlInput_Merlin           = "gf40-input.html";
    public static readonly string urlTopDisplay_Merlin      = "merlin-browser-display.html";

    // Module (ToolBox) + Subject (Sentry)
    public static readonly string urlInput_Sentry           = "sentry-input.html";
    /// <summary>
    /// Sentry has its own setpoints page, while Merlin uses the shared urlSetpoints.
    /// </summary>
    public static readonly string urlSetpoints_Sentry       = "sentry-setpoints.html";
    public static readonly string urlTopDisplay_Sentry      = "sentry-browser-display.html";

    // Module (ToolBox) + Subject (P2P)
    public static readonly string urlOverviewInput_P2P      = "p2p-overview-input.html";
    /// <summary>
    /// GetHelpPage_ToolBox picks these overview pages by P2P device type. P2P input and Scorpius
    /// devices share the P2P input and setpoint pages.
    /// </summary>
    public static readonly string urlOverviewOutput_P2P     = "p2p-overview-output.html";
    public static readonly string urlOverviewRepeater_P2P   = "p2p-overview-repeater.html";
    public static readonly string urlInput_P2P              = "p2p-input.html";
    public static readonly string urlSetpoints_P2P          = "p2p-setpoints.html";

    // Module (ToolBox) + Subject (Transmitters)
    public static readonly string urlInput_Transmitters     = "tm-input.html";

    // Module (ToolBox) + Subject (Zen)
    public static readonly string urlSetpoints              = "setpoints.html";

    // Module (WorkBench) + Subject (Zen)
    public static readonly string urlOverview_Zen           = "zen-overview.html";
    /// <summary>
    /// GetHelpPage_WorkBench returns these Zen pages one per tab, whatever the connected device is.
    /// </summary>
    public static readonly string urlInput_Zen              = "zen-input.html";
    public static readonly string urlDIs                    = "zen-digital-input.html";
    public static readonly string urlTots                   = "zen-totalizers.html";
    public static readonly string urlRetrans                = "zen-retransmission.html";
    public static readonly string urlRelays                 = "zen-relays.html";
    public static readonly string urlPlugins                = "zen-plugins.html";
    public static readonly string urlLogging                = "zen-logging.html";
    public static readonly string urlModem_Setup            = "zen-modem_setup.html";
    public static readonly string urlModem_DynDNS           = "zen-modem_dyn-DNS.html";
    public static readonly string urlModem_Contacts         = "zen-modem_contacts.html";
    public static readonly string urlModem_Alerts           = "zen-modem_alerts.html";
    public static readonly string urlWifi_Setup             = "zen-wifi_setup.html";
    public static readonly string urlWifi_Contacts          = "zen-wifi_contacts.html";
    public static readonly string urlWifi_DynDNS            = "zen-wifi_dyn-DNS.html";
    public static readonly string urlWifi_ServerUpdates     = "zen-wifi_server-updates.html";
    public static readonly string urlXPortPro_Setup         = "zen-ethernet_setup.html";
    public static readonly string urlModemWifi_DataLog      = "zen-modem-wifi_data-log-email.html";
    public static readonly string urlXively                 = "zen-xively.html";
    public static readonly string urlWifiEthernet_Alarms    = "zen-wifi_alerts.html";
    public static readonly string urlRemoteIO               = "zen-remote-io.html";
    public static readonly string urlRemoteIO_Status        = "zen-remote-io_io-status.html";

    // GF40 / Zen16 input page sections (old-generation configurator); the pages are not in the tree
    public static readonly string urlInput                  = "gf40-input.html";
    public static readonly string urlDisplay                = "gf40-display.html";
    public static readonly string urlScaling                = "gf40-scaling.html";
    public static readonly string urlOutput                 = "gf40-output.html";

    public static readonly string id_IOSetup                = "io-setup";
    public static readonly string id_App1                   = "app-1";
    public static readonly string id_App2                   = "app-2";
    public static readonly string id_App3                   = "app-3";
    public static readonly string id_App4                   = "app-4";
    public static readonly string id_WiredRS485             = "wired-rs485";
    public static readonly string id_WirelessLAN            = "wireless";
    public static readonly string id_CloudLAN               = "cloud-lan";
    public static readonly string id_RemoteIOControl        = "remote-io-descr";
    public static readonly string id_RemoteIOField          = "field-device-descr";
    public static readonly string id_Modem                  = "modem-descr";
    public static readonly string id_Alarms                 = "alarms-descr";

    /// <summary>
    /// The P2P and transmitter wiring methods use these ids in place of the core potentiometer id,
    /// with their device prefix in front. For example, a P2P input with POT_0to1 gives
    /// "p2p-input_Pot_lessThan2kohm".
    /// </summary>
    public static readonly string id_Input_POT_0to1                = "input_Pot_lessThan2kohm";
    public static readonly string id_Input_POT_0to18               = "input_Pot_greaterThan2kohm";
    /// <summary>
    /// Used only by the transmitter method, for POT_0to18 when Statix.device.isTransmitter is true.
    /// </summary>
    public static readonly string id_Input_POT_0to18_Transmitters  = "input_Pot_lessThan1Mohm";
    #endregion // Members

    #region Methods For New System
    // FULL HELP PAGE
    public static string GetHelpPage_ToolBox( Tab tab )
    {
      // Cases that depend on the device return only when the device matches. Otherwise they break
      // out to the empty result at the end.
      switch( tab )
      {
        case Tab.SIMULATOR:     return urlSimulator_ToolBox;

        // Only the three P2P device types have an overview page. Every other device falls through
        // to "".
        case Tab.OVERVIEW:
        {
          if( Statix.device.deviceType== ProductInfo.DeviceType.P2P_INPUT ) return urlOverviewInput_P2P;
          if( Statix.device.deviceType== ProductInfo.DeviceType.P2P_OUTPUT ) return urlOverviewOutput_P2P;
          if( Statix.device.deviceType== ProductInfo.DeviceType.P2P_REPEATER ) return urlOverviewRepeater_P2P;
          break;
        }

        // The checks run in order, so an earlier type match wins before isTransmitter is tested.
        // For example, a Merlin gets urlInput_Merlin whatever isTransmitter says, and a
        // transmitter of none of these types gets urlInput_Transmitters.
        case Tab.INPUTS:
        {
          if( Statix.device.deviceType== ProductInfo.DeviceType.MERLIN ) return urlInput_Merlin;
          if( Statix.device.deviceType== ProductInfo.DeviceType.SENTRY ) return urlInput_Sentry;
          if( Statix.device.deviceType== ProductInfo.DeviceType.P2P_INPUT || Statix.device.deviceType== ProductInfo.DeviceType.Scorpius ) return urlInput_P2P;
          if( Statix.device.isTransmitter ) return urlInput_Transmitters;
          break;
        }

        // Merlin uses the generic setpoints page. Transmitters and other devices have no setpoints
        // page here and get "".
        case Tab.SETPOINTS:
        {
          if( Statix.device.deviceType== ProductInfo.DeviceType.MERLIN ) return urlSetpoints;
          if( Statix.device.deviceType== ProductInfo.DeviceType.SENTRY ) return urlSetpoints_Sentry;
          if( Statix.device.deviceType== ProductInfo.DeviceType.P2P_INPUT || Statix.device.deviceType== ProductInfo.DeviceType.Scorpius ) return urlSetpoints_P2P;
          break;
        }

        // The same advanced page is returned for every device type.
        case Tab.ADVANCED:  return urlAdvanced_ToolBox;

        // Every tab not listed, CONNECT included, gets the connect page. So unlike the three
        // device-dependent cases, this branch never gives an empty result.
        default:            return urlConnect_ToolBox;
      }

      // Reached only through the breaks in OVERVIEW, INPUTS and SETPOINTS when no device type
      // matched.
      return "";
    }
    #endregion // Methods For New System

    #region Methods
    /// <summary>
    /// Each Zen tab maps to one fixed page. Only CONNECT also looks at connectionType, and
    /// Statix.device is not read here.
    /// </summary>
    public static string GetHelpPage_WorkBench( Tab tab, Define.ModbusMaster.ConType connectionType )
    {
      switch( tab )
      {
        // Every path of the inner switch returns, which is why this case needs no break of its
        // own.
        case Tab.CONNECT:
          // RTU and TCPIP have their own pages. Every other connection type, whatever it is, falls
          // to the default programming-connect page.
          switch( connectionType )
          {
            case Define.ModbusMaster.ConType.RTU:   return urlConnectRtu;
            case Define.ModbusMaster.ConType.TCPIP: return urlConnectTcp;
            default:                                return urlConnectProg;
          }
        
        case Tab.SIMULATOR:   return urlSimulator_WorkBench;
        case Tab.OVERVIEW:    return urlOverview_Zen;
        case Tab.INPUTS:      return urlInput_Zen;
        case Tab.DI:          return urlDIs;
        case Tab.TOT:         return urlTots;
        case Tab.RETRANS:     return urlRetrans;
        case Tab.SETPOINTS:   return urlSetpoints;
        case Tab.RELAYS:      return urlRelays;
        case Tab.LOGGING:     return urlLogging;
        case Tab.MODEM:       return urlModem_Setup;
        case Tab.WIFI:        return urlWifi_Setup;
        case Tab.XPORT_PRO:   return urlXPortPro_Setup;
        case Tab.REMOTEIO:    return urlRemoteIO;
        case Tab.PLUGINS:     return urlPlugins;
      }

      // Tabs with no case here, such as ADVANCED, get the empty result.
      return "";
    }
    #endregion // Methods

    #region Wiring
    /// <summary>
    /// Builds "nimbus-input", then a channel digit and an underscore, then a sensor part.
    /// </summary>
    public static string GetWiringImageFromSensorInfo_Nimbus(
      int channelNumber,
      SensorType sensorType)
    {
      string html = "nimbus-input";

      // Any channel number other than 1 is treated as channel 2. For example, channel 3 with mA
      // gives "nimbus-input2_mA_0or4to20".
      html += channelNumber == 1 ? "1_" : "2_";

      // Only NTC, mA and V have Nimbus images. Every other sensor type returns "", and the prefix
      // built above is dropped.
      switch( sensorType )
      {
        case SensorType.NTC:    return html + "Temp_NTC";
        case SensorType.mA:     return html + "mA_0or4to20";
        case SensorType.V:      return html + "V_0to10_DC";
      }

      return "";
    }

    /// <summary>The wiring image id for a sensor (old-generation callers); false when there is none.</summary>
    public static bool GetInputIdFromSensorInfo(SensorType sensorType, SensorRange sensorRange, WiringTypes wiringType, out string id)
    {
      // id is always assigned. When nothing matches it holds "", and the method returns false.
      id = GetWiringImageFromSensorInfo( sensorType, sensorRange, wiringType );
      return id != "";
    }

    /// <summary>
    /// The central sensor-to-image mapping that the P2P and transmitter methods build on. Its ids
    /// are written as literals that match constants in InputHtmlIds, so a rename must be made in
    /// both places. It returns "" for any combination it does not handle.
    /// </summary>
    public static string GetWiringImageFromSensorInfo(
      SensorType sensorType,
      SensorRange sensorRange,
      WiringTypes wiringType)
    {
      switch( sensorType )
      {
        // Thermal sensors get one image each, and range and wiring are ignored.
        case SensorType.TC:     return "input_Temp_TC";
        case SensorType.RTD:    return "input_Temp_RTD";
        case SensorType.NTC:    return "input_Temp_NTC";

        // For mA sensors only the wiring matters. _4mA and any wiring not listed both give the
        // plain mA image, so this case never returns empty.
        case SensorType.mA:
        {
          switch( wiringType )
          {
            case WiringTypes._4mA:     return "input_mA_0or4to20";
            case WiringTypes._2wire:   return "input_mA_Trans2_0or4to20";
            case WiringTypes._3wire:   return "input_mA_Trans3_0or4to20";
            case WiringTypes._4wire:   return "input_mA_Trans4_0or4to20";

            default:                   return "input_mA_0or4to20";
          }
        }

        case SensorType.V:
        {
          // For voltage sensors the range is the main key. Inside V_0to1 the device type decides,
          // and inside the 0 to 10 V and ±10 V ranges the wiring decides.
          switch( sensorRange )
          {
            case SensorRange.V_0to1:
            {
              // Reads Statix.device when the method runs, so the same arguments can give a
              // different id depending on the connected device.
              if( Statix.device.isTransmitter )
                return "input_V_neg100mVto1V_DC";
              else
                return "input_V_neg200mVto1V_DC";
            }
          
            // The 2-, 3- and 4-wire transmitter wirings get their own images. _0to10V and any
            // other wiring get the plain 0 to 10 V image.
            case SensorRange.V_0to10:
            {
              switch( wiringType )
              {
                case WiringTypes._0to10V:  return "input_V_0to10_DC";
                case WiringTypes._2wire:   return "input_V_Trans2_0to10_DC";
                case WiringTypes._3wire:   return "input_V_Trans3_0to10_DC";
                case WiringTypes._4wire:   return "input_V_Trans4_0to10_DC";
                
                default:                   return "input_V_0to10_DC";
              }
            }

            // The flow-rate range shares the plain 0 to 10 V image and ignores the wiring.
            case SensorRange.V_0to10_flowRate:  return "input_V_0to10_DC";
            case SensorRange.V_0to18:           return "input_V_0to18_DC";

            // This range has no 2-wire variant, so _2wire falls to the default plain ±10 V image.
            case SensorRange.V_neg10to10_DC:
            {
              switch( wiringType )
              {
                case WiringTypes._neg10to10V:  return "input_V_neg10to10_DC";
                case WiringTypes._3wire:       return "input_V_Trans3_neg10to10_DC";
                case WiringTypes._4wire:       return "input_V_Trans4_neg10to10_DC";

                default:                       return "input_V_neg10to10_DC";
              }
            }

            case SensorRange.V_neg10to30_DC:    return "input_V_neg10to30_DC";
            case SensorRange.V_300_DC:          return "input_V_0to300_DC";
            // mV_0to200 and V_0to100mV both map to the ±200 mV image, and V_0to100V maps to the 0
            // to 50 V image.
            case SensorRange.mV_0to200:         return "input_mV_neg200to200_DC";
            case SensorRange.V_0to100mV:        return "input_mV_neg200to200_DC";
            case SensorRange.V_0to100V:         return "input_V_0to50_DC";
          }
        
          // A voltage range with no case above reaches this break and ends as "".
          break;
        }

        case SensorType.PULSE:
        {
          // Pulse ranges split into frequency-style ranges, which get "input_" plus the range
          // name, and counter ranges, which get fixed ids. For example, FlowRate gives
          // "input_FlowRate". The wiring is not read here. Any other pulse range breaks to "".
          if( sensorRange == SensorRange.FreqGen || sensorRange == SensorRange.FlowRate || sensorRange == SensorRange.RPM )
          {
            string html = "input_";

            if( sensorRange== SensorRange.FreqGen )      return html + "FreqGen";
            if( sensorRange== SensorRange.FlowRate )     return html + "FlowRate";
            if( sensorRange == SensorRange.RPM )         return html + "RPM";
          }

          else
          {
            if( sensorRange== SensorRange.CountFast )     return "input_FastCtr";
            if( sensorRange== SensorRange.CountDebounced) return "input_DebouncedCtr";
            if( sensorRange== SensorRange.FlowCount )     return "input_FlowCount";
          }

          break;
        }

        case SensorType.POT:
        {
          // Merlin or Sentry devices map the three POT modes to their own images, and any other
          // range breaks to "". Every other device gets the generic potentiometer image whatever
          // the range is.
          if( Statix.device.isMerlinSentry )
          {
            if( sensorRange== SensorRange.POT_MODE_1 ) return "input_Pot_4-20kohm";
            if( sensorRange== SensorRange.POT_MODE_2 ) return "input_Pot_1-4kohm";
            if( sensorRange== SensorRange.POT_MODE_3 ) return "input_Pot_0-1kohm";
          }
          else return "input_Potentiometer";
          break;
        }

        case SensorType.Current:
        {
          // The three 0 to 10 V current ranges get the voltage image. Every other range gets the 4
          // to 20 mA image, so Current never gives an empty result.
          if( sensorRange== SensorRange.Current_010_100 ||
              sensorRange== SensorRange.Current_010_150 ||
              sensorRange== SensorRange.Current_010_200 ) return "input_ACCS_V_0to10";

          else return "input_ACCS_mA_4to20";
        }

        // The attenuator has a single image, whatever the range and wiring.
        case SensorType.Atten:  return "input_define-attenuator";
      }

      // Reached by unmatched V, PULSE and POT cases and by sensor types with no case above.
      return "";
    }
    #endregion // Wiring

    #region Wiring P2P
    /// <summary>
    /// Takes the core id, returns "" when there is none, and otherwise adds "p2p-" in front. It
    /// then replaces the id for frequency-style pulse ranges and for POT_0to1 and POT_0to18. Those
    /// replacements only run when the core mapping found something. For example, a Merlin or Sentry
    /// potentiometer in range POT_0to1 gets "" from the core and so returns "" here too.
    /// </summary>
    public static string GetHTML_Wiring_Img_P2P( IMDataClass imData, WiringTypes wiringType )
    {
      string html= "p2p-";

      // Get wiring image for analog inputs
      string imageFile= GetWiringImageFromSensorInfo( imData.sensorType, imData.sensorRange, wiringType );
      
      // Fail - No wiring match, no wiring image
      if( imageFile== "") return "";
      
      // Finish and return the image file
      imageFile= html + imageFile;

      // Else, if it is a digital image, like PNP/NPN, then rewrite the analog imageFile
      if( imData.sensorType== SensorType.PULSE &&
          ( imData.sensorRange== SensorRange.FreqGen ||
            imData.sensorRange== SensorRange.FlowRate ||
            imData.sensorRange== SensorRange.RPM ))
      {
        // For frequency-style pulses the wiring decides the image, and any wiring other than PNP
        // or NPN_EXC is treated as NPN. For example, FreqGen with PNP gives "p2p-input_PNP".
        // Counter ranges keep the prefixed core id.
        if( wiringType== WiringTypes.PNP )
          imageFile= html + "input_PNP";
        else if( wiringType== WiringTypes.NPN_EXC )
          imageFile= html + "input_NPNwithEXC";
        else imageFile= html + "input_NPN";
      }

      else if( imData.sensorRange== SensorRange.POT_0to1 ) imageFile= html + id_Input_POT_0to1;
      else if( imData.sensorRange== SensorRange.POT_0to18 ) imageFile= html + id_Input_POT_0to18;

      // When nothing is replaced, the result is "p2p-" plus the core id. For example, TC gives
      // "p2p-input_Temp_TC".
      return imageFile;
    }

    /// <summary>
    /// Takes the core id first and returns "" when there is none. It then picks a prefix from
    /// Statix.device.deviceType and builds the final id from the prefix plus either a replacement
    /// id or the core id. For a device type with no case below, the prefix stays empty and the
    /// result has no prefix.
    /// </summary>
    public static string GetHTML_Wiring_Img_Transmitters( IMDataClass imData, WiringTypes wiringType )
    {
      string imageFile = GetWiringImageFromSensorInfo( imData.sensorType, imData.sensorRange, wiringType );

      // Fail - No wiring match, no wiring image
      if( imageFile== "") return "";

      string transHtml = "";
      string fileAppend= "";

      // HEADMOUNT and HEADMOUNT_ISO get the same image prefix, "tm-hmNew-" or "tm-hm-", chosen by
      // isHeadMountNewCase. So for a given input, both give the same image id.
      switch( Statix.device.deviceType )
      {
        case ProductInfo.DeviceType.JAVELIN:
          transHtml= "tm-jav-";
          fileAppend = "input-jav";
          break;
        case ProductInfo.DeviceType.XU2:
          transHtml= "tm-2wire-";
          fileAppend = "input-2wire";
          break;
        case ProductInfo.DeviceType.XU4:
          transHtml= "tm-4wire-";
          fileAppend = "input-4wire";
          break;
        case ProductInfo.DeviceType.HEADMOUNT:
          if( Statix.device.isHeadMountNewCase)
          {
            transHtml= "tm-hmNew-";
            fileAppend = "input-hm-non-new";
          }
          else
          {
            transHtml= "tm-hm-";
            fileAppend = "input-hm-non";
          }
          break;
        case ProductInfo.DeviceType.HEADMOUNT_ISO:
          if( Statix.device.isHeadMountNewCase)
          {
            transHtml= "tm-hmNew-";
            fileAppend = "input-hm-iso-new";
          }
          else
          {
            transHtml= "tm-hm-";
            fileAppend = "input-hm-iso";
          }
          break;
      }

      // Finish and return the image file
      string finalImageFile= "";

      // For any pulse sensor only the wiring picks the image. A wiring other than NPN, PNP or
      // NPN_EXC leaves the result "", even though the core id was found.
      if( imData.sensorType== SensorType.PULSE )
      {
        if( wiringType== WiringTypes.NPN )
          finalImageFile= transHtml + "input_NPN";
        else if( wiringType== WiringTypes.PNP )
          finalImageFile = transHtml + "input_PNP";
        else if( wiringType== WiringTypes.NPN_EXC )
          finalImageFile = transHtml + "input_NPNwithEXC";
      }

      else if( imData.sensorRange== SensorRange.POT_0to1 ) finalImageFile = transHtml + id_Input_POT_0to1;
      else if( imData.sensorRange== SensorRange.POT_0to18 )
      {
        // POT_0to18 has a separate image for transmitters. Other devices get the greater-than-2 kΩ
        // one.
        if( Statix.device.isTransmitter )
          finalImageFile= transHtml + id_Input_POT_0to18_Transmitters;
        else
          finalImageFile= transHtml + id_Input_POT_0to18;
      }

      else if( imData.sensorRange== SensorRange.Current_010_100 ||
               imData.sensorRange== SensorRange.Current_010_150 ||
               imData.sensorRange== SensorRange.Current_010_200 )
        finalImageFile= transHtml + "input_ACCS_V_0to10";

      else if( imData.sensorRange== SensorRange.Current_420_100 ||
               imData.sensorRange== SensorRange.Current_420_150 ||
               imData.sensorRange== SensorRange.Current_420_200 )
        finalImageFile= transHtml + "input_ACCS_mA_4to20";

      else finalImageFile= transHtml + imageFile;

      // In the final fallback the core id is kept. For example, JAVELIN with RTD gives
      // "tm-jav-input_Temp_RTD".
      return finalImageFile;
    }
    #endregion // Wiring
  }

  /// <summary>
  /// The wiring ids here are the same strings that GetWiringImageFromSensorInfo returns as
  /// literals. The parameter ids name sections of the input help pages.
  /// </summary>
  internal static class InputHtmlIds
  {
    #region Input Wiring ids
    public const string tc                          = "input_Temp_TC";
    public const string rtd                         = "input_Temp_RTD";
    public const string ntc                         = "input_Temp_NTC";

    public const string mA                          = "input_mA_0or4to20";
    public const string mA_2                        = "input_mA_Trans2_0or4to20";
    public const string mA_3                        = "input_mA_Trans3_0or4to20";
    public const string mA_4                        = "input_mA_Trans4_0or4to20";

    public const string _200mV                      = "input_mV_neg200to200_DC";

    public const string neg100mVto1V                = "input_V_neg100mVto1V_DC";
    public const string _1V                         = "input_V_neg200mVto1V_DC";
    public const string _0to10V                     = "input_V_0to10_DC";
    public const string _0to10V_2                   = "input_V_Trans2_0to10_DC";
    public const string _0to10V_3                   = "input_V_Trans3_0to10_DC";
    public const string _0to10V_4                   = "input_V_Trans4_0to10_DC";

    public const string neg10to10V                  = "input_V_neg10to10_DC";
    public const string neg10to10V_3                = "input_V_Trans3_neg10to10_DC";
    public const string neg10to10V_4                = "input_V_Trans4_neg10to10_DC";

    public const string neg10to30V                  = "input_V_neg10to30_DC";
    public const string _0to18V                     = "input_V_0to18_DC";
    public const string _0to50V                     = "input_V_0to50_DC";
    public const string _300VDC                     = "input_V_0to300_DC";

    public const string fastCtr                     = "input_FastCtr";
    public const string debouncedCtr                = "input_DebouncedCtr";
    public const string flowCount                   = "input_FlowCount";
    public const string freqGen                     = "input_FreqGen";
    public const string freqGen_EXC                 = "input_FreqGen_withEXC";
    public const string flowRate                    = "input_FlowRate";
    public const string flowRate_EXC                = "input_FlowRate_withEXC";
    public const string rpm                         = "input_RPM";
    public const string rpm_exc                     = "input_RPM_withEXC";

    public const string pot_ID                      = "input_Potentiometer";
    public const string pot_less1                   = "input_Pot_0-1kohm";
    public const string pot_1to4                    = "input_Pot_1-4kohm";
    public const string pot_4to20                   = "input_Pot_4-20kohm";

    public const string current_010                 = "input_ACCS_V_0to10";
    public const string current_420                 = "input_ACCS_mA_4to20";

    /// <summary>
    /// Has the same value as clamping in the parameter ids below.
    /// </summary>
    public const string p2pClamping                 = "clamping";

    public const string atten                       = "input_define-attenuator";
    #endregion // Input Wiring ids

    #region Input Parameter Ids
    public const string chanName                  = "channel-name";
    public const string engUnits                  = "engineering-units";
    public const string engUnits_ACCS             = "engineering-units-accs";
    public const string engUnits_Flow             = "engineering-units-flow";
    public const string sensorFail                = "sensor-fail";
    public const string offsetTrim                = "offset-trim";
    public const string filterTime                = "filter-time-constant";
    public const string jumpRange                 = "jumpRange";
    public const string clamping                  = "clamping";
    public const string lin                       = "linearization";
    public const string zero                      = "zero";
    public const string tempScale                 = "temp-scale";
    public const string sensorTypeTC              = "sensor-type-tc";
    public const string sensorTypeRTD             = "sensor-type-rtd";
    public const string sensorTypeNTC             = "sensor-type-ntc";
    public const string mAFlowRate                = "ma-flow-rate";
    public const string VFlowRate                 = "v-flow-rate";
    /// <summary>
    /// Has the same value as dp below, so both names point to one section.
    /// </summary>
    public const string decimalPlaces             = "decimal-places";

    public const string heading420                = "heading-420";
    public const string heading0420               = "heading-0420";
    public const string scalingOffset             = "scaling-offset";

    public const string kFactor                   = "K-factor";
    public const string kFactorNote               = "input_K-factor";
    public const string ppr                       = "PPR";
    public const string pprNote                   = "input_PPR";
    
    public const string factoryDefault            = "factory-default";
    public const string customScaling             = "custom-scaling";
    public const string twoPoint                  = "two-point";

    public const string display                   = "display";
    public const string bright                    = "brightness";
    public const string dp                        = "decimal-places";
    public const string autoRanging               = "auto-ranging";

    public const string outputRetrans             = "output-retrans";
    public const string outputFailState_Merlin    = "fail-state";
    public const string outputScaling_Merlin      = "output-scaling";

    /// <summary>
    /// Builds a new array on each call, so callers can change it without affecting later calls. It
    /// holds the 34 wiring ids listed. The three Merlin/Sentry potentiometer ids, p2pClamping and
    /// all parameter ids are left out.
    /// </summary>
    public static string[] GetInputIds()
    {
      return new string[]
      {
        tc, rtd, ntc,
        mA, mA_2, mA_3, mA_4,
        _200mV,
        neg100mVto1V, _1V, _0to10V, _0to10V_2, _0to10V_3, _0to10V_4,
        neg10to10V, neg10to10V_3, neg10to10V_4,
        neg10to30V, _0to18V, _0to50V, _300VDC,
        fastCtr, debouncedCtr, flowCount, atten,
        freqGen, freqGen_EXC, flowRate, flowRate_EXC, rpm, rpm_exc,
        pot_ID,
        current_010, current_420
      };
    }

    #endregion // Input Parameter Ids
  }
}
