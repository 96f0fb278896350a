/*
 * Appends plain-text history records to the file at Statix.filePath_History, one for an input
 * configuration and one for a setpoint configuration. Each public writer returns at once when
 * Statix.writeHistory is off. Otherwise it builds a list of lines that starts with the device
 * header from GenHistoryInfo, adds a channel line, and adds key/value rows that ConfigCert lays
 * into a SectionTable. AppendLines then writes the whole list as one time-stamped block.
 */
using Define.ProductInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WorkBench.DataClasses;

namespace WorkBench
{
    public static class HistoryFile
    {
        /// <summary>
        /// The record holds the device header, the input channel, the input's table rows, then the
        /// retransmission key/values, in that order.
        /// </summary>
        public static void WriteInputConfiguration(Device device, IMDataClass imData)
        {
            if (!Statix.writeHistory)
                return;

            // GenHistoryInfo returns a new list, so each record's lines are built from scratch.
            List<string> lines = GenHistoryInfo(device);
            lines.Add("Channel: Input " + imData.channel);

            SectionTable table = new SectionTable();
            ConfigCert.AddInputToTable(imData, false, ref table);
            AddKeyValues(table.keyValuePairs, ref lines);

            AddKeyValues(ConfigCert.GetRetransmission_KeyValues(device, imData), ref lines);

            AppendLines(lines.ToArray());
        }

        public static void WriteSetpointHistory(Device device, SPDataClass spData)
        {
            if (!Statix.writeHistory)
                return;

            List<string> lines = GenHistoryInfo(device);

            // A partner channel is looked up only in dual mode; if none is found, the
            // single-setpoint wording and table are used below.
            SPDataClass spData2 = spData.isDualMode ? device.GetOtherDualModeChannel(spData) : null;

            string chan = "Channel";
            if (spData.isDualMode)
                chan += "s";

            string SP = "";
            if (spData.isDualMode && spData2 != null)
                SP = "Setpoints " + spData.channel + " & " + spData2.channel;
            else
                SP = "Setpoint " + spData.channel;

            lines.Add(chan + ": " + SP);

            // Channel numbers below 3 (for example 1 or 2) take decimal places from the first
            // input's data, and 3 or above from the second; both come from Statix.device, not the
            // device argument.
            IMDataClass imData = spData.channelAsInt < 3 ? Statix.device.listIMdata[0] : Statix.device.listIMdata[1];

            SectionTable table = new SectionTable();

            if (spData.isDualMode && spData2 != null)
                ConfigCert.AddSetpointToTable_DualModes(spData, spData2, imData.decimalPlaces, ref table);
            else
                ConfigCert.AddSetpointToTable(spData, imData.decimalPlaces, ref table);

            AddKeyValues(table.keyValuePairs, ref lines);

            AppendLines(lines.ToArray());
        }
                
        private static List<string> GenHistoryInfo(Device device)
        {
            List<string> lines = new List<string>();

            // The purchase reference line is added, as the first line, only when the OEM setting
            // matches this one value.
            if (Statix.oemComp == OEM_Comp.Teldavik)
            {
                lines.Add("Purchase reference: " + device.purchaseRef);
            }

            lines.AddRange(new string[] { "Product code: " + device.productCode, "Firmware: " + device.firmware, "Serial: " + device.serial });

            return lines;
        }

        /// <summary>
        /// Adds one "key: value" line per pair, in list order, to the caller's list.
        /// </summary>
        private static void AddKeyValues(List<KeyValue> keyValues, ref List<string> lines)
        {
            foreach (KeyValue kv in keyValues)
                lines.Add(kv.key + ": " + kv.value);
        }

        private static void AppendLines(string[] lines)
        {
            // Checked again here, so a direct call still writes nothing while history is off.
            if (!Statix.writeHistory)
                return;

            DateTime dt = DateTime.Now;
            // The hour has no padding while minutes and seconds use two digits, for example
            // 9:07:05.
            string content = dt.ToString("dd/MM/yyyy") + " " + dt.Hour.ToString("0") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00") + "\r\n";

            // Lines are joined with CRLF, with no separator after the last one.
            for (int i = 0; i < lines.Length; i++)
            {
                content += lines[i];
                if (i < lines.Length - 1)
                    content += "\r\n";
            }

            // Ends the block with a blank line, so records in the file are separated by one empty
            // line.
            content += "\r\n\r\n";

            // FileMode.Append creates the file if it is absent and writes after any existing
            // content.
            using (FileStream fs = new FileStream(Statix.filePath_History, FileMode.Append))
            {
                // ASCII encoding replaces any non-ASCII character with '?'.
                byte[] info = Encoding.ASCII.GetBytes(content);
                fs.Write(info, 0, info.Length);

                fs.Flush();
                fs.Close();
            }
        }
    }
}
