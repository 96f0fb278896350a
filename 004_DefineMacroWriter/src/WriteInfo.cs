using Define.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Define.MacroWriter
{
    /// <summary>
    /// One write request, a register address or range plus its values as text, converted to
    /// register words on demand.
    /// </summary>
    public class WriteInfo
    {
        public string registerAddress; // or range
        public RegType registerType = RegType.NULL;
        public List<string> values = new List<string>();
        public WriteInfo() { } // for .ini

        /// <summary>
        /// Intakes data and converts it to the proper internal modbus format.
        /// </summary>
        /// <param name="registerType">type of data</param>
        /// <param name="registerAddress">modbus address</param>
        /// <param name="valuesCsvCollection">Input exactly like it should be written comma-separated. Cannot be string. Pass through Helper.Txt2CsvCollection first if needed (has bracket char).</param>
        public WriteInfo(RegType registerType, string registerAddress, string valuesCsvCollection)
        {
            this.registerAddress = registerAddress;

            // inference fix: 0 (==0) fixed to 8 (leading zero) if len>1
            if (registerType == RegType.INT8)
                if (valuesCsvCollection.Substring(0, 1) == "0" && valuesCsvCollection.Length > 1)
                    registerType = RegType.OCTAL;

            this.registerType = registerType;

            if (registerType == RegType.MACRO)
            {
                // Empty entries are dropped, so "1,,2" gives two values.
                string[] parts = valuesCsvCollection.Split(',');
                for (int i = 0; i < parts.Length; i++)
                {
                    if (parts[i].Trim() != "")
                        values.Add(parts[i].Trim());
                }
            }
            else if (registerType == RegType.TXT)
            {
                // Strips the first and last characters, the surrounding quotes. An input shorter
                // than two characters throws.
                values.Add(valuesCsvCollection.Substring(1, valuesCsvCollection.Length - 2));
                // NOTE: String will have Quotes still, get rid of them with substring
            }
            else // if reg type is something other than MACRO or TXT, just use the value as an entry directly
                values.Add(valuesCsvCollection);
        }

        /// <summary>
        /// This function returns an array of ints to be passed directly into the Modbus WriteRegister code. It loops through the values list (so indices map to output index correctly). Formats data correctly. There may be multiple.
        /// Current edge-cases supported: 8-bit, 16-bit, up to 24-bit, up to 32-bit, float, parse macro type (macro folder or filename), need to pass in U8[] values to it from UI (does not handle strings).
        /// Note that converting stuff to UI values somewhat is done at Gen320Main.ProcessConfigRegisters, currently.
        /// </summary>
        /// <returns></returns>
        public ushort[] GetValuesForModbusWrite()
        {
            // First, get correct amount of data to return (based on reg type)
            int returnDataLength = values.Count; // this is a minimum size
            // Wide types take two 16-bit words per value. All others take one, so the output index
            // equals the value index.
            if (registerType == RegType.INT24 || registerType == RegType.INT32 || registerType == RegType.F32)
                returnDataLength = values.Count * 2; // double the amt if we need 32 bits (or 24)

            ushort[] returnData = new ushort[returnDataLength]; // make enough room for largest return
            
            // Then, convert the data first as if it was only one index
            for (int i = 0; i < values.Count; i++)
            {
                string singleValueOfList = values[i];
                if (registerType == RegType.MACRO)
                {
                    // Macro entries must be plain numbers within 0..65535, or the conversion
                    // throws.
                    returnData[i] = Convert.ToUInt16(singleValueOfList);
                }
                else if (registerType == RegType.INT8)
                {
                    // Parsed as 16-bit so that negative 8-bit inputs can be recognised before
                    // narrowing to the unsigned register form.
                    Int16 castInt16 = Convert.ToInt16(singleValueOfList); // may be negative
                    returnData[i] = (castInt16 < 0 ? MyConvert.S8_to_U8((SByte)castInt16) : (UInt16)castInt16);
                }
                else if (registerType == RegType.OCTAL)
                {
                    // Each decimal digit is one octal digit. The value is padded to three digits,
                    // for example 7 becomes "007" and 237 gives 2*64+3*8+7 = 159.
                    string valueString = Convert.ToInt32(singleValueOfList).ToString(); // value is of form e.g. 237
                    int currLength = valueString.Length;
                    int numLeadingZerosNeeded = 3 - currLength;
                    if (numLeadingZerosNeeded != 0)
                    {
                        // add in 000
                        for (int j = 0; j < numLeadingZerosNeeded; j++)
                            valueString = "0" + valueString;
                    }
                    // now e.g. 7 turns to 007
                    
                    int first = int.Parse(valueString.Substring(0, 1));
                    // Digits above 7 are not rejected and spill into the neighbouring bit fields.
                    // Four or more digits make the padding count negative, so only the first three
                    // are used.
                    int second = int.Parse(valueString.Substring(1, 1));
                    int third = int.Parse(valueString.Substring(2, 1));

                    byte valueAsOctal = (byte)((first << 6) | (second << 3) | third); // e.g. 237 would be 10011111
                    returnData[i] = valueAsOctal;
                }
                else if (registerType == RegType.INT16)
                {
                    Int64 castInt = Convert.ToInt64(singleValueOfList);
                    // Two's complement by hand, for example -1 gives 65536-1 = 65535.
                    UInt16 value = (castInt < 0 ? (UInt16)(UInt16.MaxValue + 1 - (castInt * -1)) : (UInt16)castInt);
                    returnData[i] = value;
                }
                else if (registerType == RegType.INT24)
                {
                    ushort[] outputPair = MyConvert.S24_to_TwoU16s(Convert.ToInt32(singleValueOfList));
                    returnData[i * 2] = outputPair[0];
                    returnData[(i * 2) + 1] = outputPair[1];
                }
                else if (registerType == RegType.INT32)
                {
                    // convert from s32 to unsigned
                    Int64 castInt = Convert.ToInt64(singleValueOfList);
                    // For example -1 gives 4294967296-1 = 0xFFFFFFFF. Values outside the 32-bit
                    // range throw in the cast.
                    UInt32 value = (castInt < 0 ? (UInt32)(UInt32.MaxValue + 1L - (castInt * -1)) : (UInt32)castInt);
                    
                    // Bytes come in machine order, little-endian on .NET Framework, so vhi holds
                    // the low 16 bits and is written first. For example 0x12345678 gives words
                    // 0x5678, 0x1234.
                    UInt16 vhi = BitConverter.ToUInt16(BitConverter.GetBytes(value), 0);
                    UInt16 vlo = BitConverter.ToUInt16(BitConverter.GetBytes(value), 2);
                    returnData[i*2] = vhi;
                    returnData[(i*2)+1] = vlo;
                }
                else if (registerType == RegType.F32)
                {
                    // similar to INT32, but use float instead of U32
                    float value = float.Parse(singleValueOfList, CultureInfo.InvariantCulture);

                    // Uses the same word order as INT32, low half first. Parsing is
                    // culture-invariant, so the decimal separator is always '.'.
                    byte[] bbytes = BitConverter.GetBytes(value);
                    UInt16 vhi = BitConverter.ToUInt16(bbytes, 0);
                    UInt16 vlo = BitConverter.ToUInt16(bbytes, 2);
                    returnData[i * 2] = vhi;
                    returnData[(i * 2) + 1] = vlo;
                }
            }

            return returnData;
        }
    }
}
