/*
 * Reads tab-separated register definition files into IniRegInfo entries, then rewrites their
 * Modbus addresses from a second tab-separated map file. ProcessFile builds the list first, and
 * AlterWithAsciiToModbusMap then matches each map line against asciiAddress and updates
 * modbusAddress in place on the listed objects. GetMacroRegTypeFromIniRegType turns an entry's
 * IniRegType into the RegType used for writing. Both readers treat an unreadable file as empty and
 * skip any line that throws, so bad input gives a shorter list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Define.MacroWriter
{
    /// <summary>
    /// One register row; both addresses start out equal to the row's first column until a map file
    /// changes modbusAddress.
    /// </summary>
    public class IniRegInfo
    {
        public IniRegType regType;
        public string asciiAddress = "";
        public string modbusAddress = "";
        /// <summary>
        /// At most one of these two flags is set, because the suffix check uses else-if.
        /// </summary>
        public bool isReadOnly = false;
        public bool isWriteOnly = false;

        /// <summary>
        /// See the Gen320 Software Manual section on ".ini file" for more info on how to create/modify the ascii-based register .ini file.
        /// For possible register types, look at the enum IniRegType.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static List<IniRegInfo> ProcessFile(string path)
        {
            List<IniRegInfo> iniRegInfos = new List<IniRegInfo>();
            // Stays empty if the read throws, so the method then returns an empty list.
            string[] allLines = new string[] { };
            try
            {
                allLines = File.ReadAllLines(path);
            }
            catch { }
            foreach (string line in allLines)
            {
                try // skip any bad lines (so we don't clobber other good lines)
                {
                    string trimmedLine = line.Trim();
                    if (trimmedLine.Length < 1) continue;
                    var firstChar = trimmedLine[0];
                    if (firstChar == '#') continue;

                    // Column 0 is the address and column 1 the type name; any further columns are
                    // ignored.
                    string[] info = trimmedLine.Split('\t');
                    if (info.Length < 2) continue;

                    IniRegInfo i = new IniRegInfo();
                    i.asciiAddress = i.modbusAddress = info[0].Trim(); ;
                    string regTypeString = info[1].Trim();

                    // Type names that start with B and are longer than one character are dropped
                    // without creating an entry.
                    if (regTypeString.Length > 1 && regTypeString[0] == 'B') continue;

                    // Only names longer than three characters are checked for a suffix, e.g.
                    // U_16_R gives isReadOnly and leaves U_16 to parse.
                    if (regTypeString.Length > 3)
                    {
                        // check if read only or write only
                        string sub = regTypeString.Substring(regTypeString.Length - 2, 2);
                        bool hadTrue = false;
                        if (sub == "_R")
                        {
                            hadTrue = true;
                            i.isReadOnly = true;
                        }
                        else if (sub == "_W")
                        {
                            hadTrue = true;
                            i.isWriteOnly = true;
                        }
                        if (hadTrue)
                        {
                            // remove r/w flag from end
                            regTypeString = regTypeString.Substring(0, regTypeString.Length - 2);
                        }
                    }

                    // Parsing ignores case; an unknown name throws and the catch drops the line,
                    // while a numeric string is taken as the underlying value.
                    i.regType = (IniRegType)Enum.Parse(typeof(IniRegType), regTypeString, true);
                    iniRegInfos.Add(i);
                }
                catch (Exception ex)
                {
                }
            }

            return iniRegInfos;
        }
        /// <summary>
        /// A SimpleLogic file only lists IniRegType. This converts to Modbus RegType.
        /// </summary>
        /// <param name="iniRegType"></param>
        /// <returns></returns>
        public static RegType GetMacroRegTypeFromIniRegType(IniRegType iniRegType)
        {
            // Signed and unsigned variants of a width share one RegType; O_8 maps to OCTAL and
            // both L types to TXT.
            switch (iniRegType)
            {
                case IniRegType.U_8:
                case IniRegType.S_8: return RegType.INT8;
                case IniRegType.O_8: return RegType.OCTAL;
                case IniRegType.U_16:
                case IniRegType.S_16: return RegType.INT16;
                case IniRegType.S_24: return RegType.INT24;
                case IniRegType.U_32:
                case IniRegType.S_32: return RegType.INT32;
                case IniRegType.F_32: return RegType.F32;
                case IniRegType.L_8_T:
                case IniRegType.L_32_T: return RegType.TXT;
                // Any value outside the listed members maps to RegType.NULL.
                default: return RegType.NULL;
            }
        }
        /// <summary>
        /// Change the previously-prepared modbusIniRegInfo to match the addresses in the ascii-to-modbus .map file.
        /// </summary>
        /// <param name="asciiToModbusMapFilePath"></param>
        /// <param name="allIniRegInfo"></param>
        public static void AlterWithAsciiToModbusMap(string asciiToModbusMapFilePath, ref List<IniRegInfo> allIniRegInfo)
        {
            // With nothing to update, the map file is never opened.
            if (allIniRegInfo.Count < 1) return;

            string[] allLines = new string[] { };
            try
            {
                allLines = File.ReadAllLines(asciiToModbusMapFilePath);
            }
            catch { }
            foreach (string line in allLines)
            {
                try // skip any bad lines (so we don't clobber other good lines)
                {
                    string trimmedLine = line.Trim();
                    if (trimmedLine.Length < 1) continue;
                    var firstChar = trimmedLine[0];
                    if (firstChar == '#') continue;

                    string[] info = trimmedLine.Split('\t');
                    if (info.Length < 2) continue;

                    // Map columns are the ascii address, then the Modbus address it should take.
                    string asciiAddress = info[0].Trim();
                    string modbusAddress = info[1].Trim();

                    bool foundMatch = false;

                    // Only the first entry whose asciiAddress matches is changed; a duplicate
                    // later in the list keeps its original address, and a map line with no match
                    // changes nothing.
                    for (int i = 0; i < allIniRegInfo.Count; i++)
                    {
                        IniRegInfo iniRegInfo = allIniRegInfo[i];
                        if (iniRegInfo.asciiAddress == asciiAddress)
                        {
                            iniRegInfo.modbusAddress = modbusAddress;
                            foundMatch = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
