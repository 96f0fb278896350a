/*
 * Converts between the register numbers that name a data source and a channel label with its type,
 * in both directions, and turns the assembly version and channel types into display text.
 * Registers sit two apart in four blocks: inputs 645-675, digital inputs 525-531, totalisers
 * 289-307 and auxiliaries 315-345. GetChannelFromDataSourceReg and GetDataSourceRegFromChannelInfo
 * undo one another for each listed register. The one difference is that digital inputs come back
 * as the letters A-D, while the reverse lookup also accepts the digits 1-4.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Define.UICommon;

namespace WorkBench.Helpers
{
    class ConfigHelper
    {
        public static String GetDisplayableWbVersion()
        {
            System.Version v = Assembly.GetExecutingAssembly().GetName().Version;
            return "V " + v.Major.ToString() + "." + v.Minor.ToString() + "." + v.Build.ToString();
        }

        /// <summary>
        /// Any enum value not listed in the switch falls through to the empty string at the end.
        /// </summary>
        public static string GetChannelTypeText(CHANNEL_TYPE chType)
        {
            switch (chType)
            {
                case CHANNEL_TYPE.INPUT: return "Input";
                case CHANNEL_TYPE.OUTPUT: return "Output";
                case CHANNEL_TYPE.DIGITAL_INPUT: return "Digital Input";
                case CHANNEL_TYPE.TOTALIZER: return "Totaliser";
                case CHANNEL_TYPE.SETPOINT: return "Setpoint";
                case CHANNEL_TYPE.AUX: return "Auxiliary";
            }
            return "";
        }

        /// <summary>
        /// Returns the corresponding channel number and channel type 
        /// that corresponds to the pProcessSourceReg given (i.e. gets channel/source of process)
        /// </summary>
        public static bool GetChannelFromDataSourceReg(int sourceReg, ref string channel, ref CHANNEL_TYPE channelType)
        {
            // Only the channel label is chosen here; the type is chosen afterwards from the
            // register ranges, so both steps must agree. The n-th input is at 645 + 2 × (n − 1),
            // so 649 gives "3".
            switch (sourceReg)
            {
                case 0: channel = ""; break; //If pProcessSourceReg is zero, set channel to nothing (no source IS the channel)
                   
                // inputs
                case 645: channel = "1"; break;
                case 647: channel = "2"; break;
                case 649: channel = "3"; break;
                case 651: channel = "4"; break;
                case 653: channel = "5"; break;
                case 655: channel = "6"; break;
                case 657: channel = "7"; break;
                case 659: channel = "8"; break;
                case 661: channel = "9"; break;
                case 663: channel = "10"; break;
                case 665: channel = "11"; break;
                case 667: channel = "12"; break;
                case 669: channel = "13"; break;
                case 671: channel = "14"; break;
                case 673: channel = "15"; break;
                case 675: channel = "16"; break;

                //DI
                case 525: channel = "A"; break;
                case 527: channel = "B"; break;
                case 529: channel = "C"; break;
                case 531: channel = "D"; break;
                
                // Totalisers
                case 289: channel = "1"; break;
                case 291: channel = "2"; break;
                case 293: channel = "3"; break;
                case 295: channel = "4"; break;
                case 297: channel = "5"; break;
                case 299: channel = "6"; break;
                case 301: channel = "7"; break;
                case 303: channel = "8"; break;
                case 305: channel = "9"; break;
                case 307: channel = "10"; break;

                // aux
                case 315: channel = "1"; break;
                case 317: channel = "2"; break;
                case 319: channel = "3"; break;
                case 321: channel = "4"; break;
                case 323: channel = "5"; break;
                case 325: channel = "6"; break;
                case 327: channel = "7"; break;
                case 329: channel = "8"; break;
                case 331: channel = "9"; break;
                case 333: channel = "10"; break;
                case 335: channel = "11"; break;
                case 337: channel = "12"; break;
                case 339: channel = "13"; break;
                case 341: channel = "14"; break;
                case 343: channel = "15"; break;
                case 345: channel = "16"; break;

                // Any register not listed, including one lying between two listed registers,
                // leaves the channel empty.
                default: channel = ""; break;
            }

            // The bounds are open, so 644 < reg < 676 covers 645-675. A register outside all four
            // ranges, such as 0, leaves channelType as the caller passed it in.
            if ((sourceReg > 644) && (sourceReg < 676))
            { 
                channelType = CHANNEL_TYPE.INPUT;
            }
            else if ((sourceReg > 524) && (sourceReg < 532))
            {   
                channelType = CHANNEL_TYPE.DIGITAL_INPUT;
            }
            else if ((sourceReg > 288) && (sourceReg < 308))
            {  
                channelType = CHANNEL_TYPE.TOTALIZER;
            }
            else if ((sourceReg > 314) && (sourceReg < 346))
            {  
                channelType = CHANNEL_TYPE.AUX;
            }

            // Always true whatever the register, so callers cannot use the result to detect an
            // unknown register.
            return true;
        }

        /// <summary>
        /// Maps a channel label and type to its register, counting two apart from the block start,
        /// so totaliser "4" gives 289 + 2 × 3 = 295.
        /// </summary>
        public static bool GetDataSourceRegFromChannelInfo(string channel, CHANNEL_TYPE chanType, ref ushort sourceReg)
        {
            // Cleared first, so an empty label, a number out of range (input "17") or an unhandled
            // type such as OUTPUT or SETPOINT leaves 0.
            sourceReg = 0;
            if (channel == "") return true;

            if (chanType == CHANNEL_TYPE.INPUT)
            {
                // Convert.ToInt32 throws FormatException for a label that is not a whole number,
                // such as "A" with type INPUT; the TOTALIZER and AUX branches do the same.
                switch (Convert.ToInt32(channel))
                {
                    case 1: sourceReg = 645; break;
                    case 2: sourceReg = 647; break;
                    case 3: sourceReg = 649; break;
                    case 4: sourceReg = 651; break;
                    case 5: sourceReg = 653; break;
                    case 6: sourceReg = 655; break;
                    case 7: sourceReg = 657; break;
                    case 8: sourceReg = 659; break;
                    case 9: sourceReg = 661; break;
                    case 10: sourceReg = 663; break;
                    case 11: sourceReg = 665; break;
                    case 12: sourceReg = 667; break;
                    case 13: sourceReg = 669; break;
                    case 14: sourceReg = 671; break;
                    case 15: sourceReg = 673; break;
                    case 16: sourceReg = 675; break;
                }
            }
            else if (chanType == CHANNEL_TYPE.DIGITAL_INPUT)
            {
                // Matched as text, so both the letter that GetChannelFromDataSourceReg returns and
                // a digit 1-4 work; lowercase letters do not match.
                switch (channel)
                {
                    case "A":
                    case "1":
                        sourceReg = 525; break;
                    case "B":
                    case "2":
                        sourceReg = 527; break;
                    case "C":
                    case "3":
                        sourceReg = 529; break;
                    case "D":
                    case "4":
                        sourceReg = 531; break;
                }
            }
            else if (chanType == CHANNEL_TYPE.TOTALIZER)
            {
                switch (Convert.ToInt32(channel))
                {
                    case 1: sourceReg = 289; break;
                    case 2: sourceReg = 291; break;
                    case 3: sourceReg = 293; break;
                    case 4: sourceReg = 295; break;
                    case 5: sourceReg = 297; break;
                    case 6: sourceReg = 299; break;
                    case 7: sourceReg = 301; break;
                    case 8: sourceReg = 303; break;
                    case 9: sourceReg = 305; break;
                    case 10: sourceReg = 307; break;
                }
            }
            else if (chanType == CHANNEL_TYPE.AUX)
            {
                switch (Convert.ToInt32(channel))
                {
                    case 1: sourceReg = 315; break;
                    case 2: sourceReg = 317; break;
                    case 3: sourceReg = 319; break;
                    case 4: sourceReg = 321; break;
                    case 5: sourceReg = 323; break;
                    case 6: sourceReg = 325; break;
                    case 7: sourceReg = 327; break;
                    case 8: sourceReg = 329; break;
                    case 9: sourceReg = 331; break;
                    case 10: sourceReg = 333; break;
                    case 11: sourceReg = 335; break;
                    case 12: sourceReg = 337; break;
                    case 13: sourceReg = 339; break;
                    case 14: sourceReg = 341; break;
                    case 15: sourceReg = 343; break;
                    case 16: sourceReg = 345; break;
                }
            }

            // Returns true even when no register was found; a result of 0 is the only sign of
            // that.
            return true;
        }

    }
}
