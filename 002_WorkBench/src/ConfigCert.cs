/*
 * Builds a configuration certificate for the device held in Statix.device and saves it as a PDF.
 * ViewPDF makes a list of certificate sections in a fixed order: certificate details, sale
 * details, one table per input, then one table per setpoint or dual-mode pair. The public static
 * builders add key/value rows to a SectionTable passed in by the caller. WritePDF then reads each
 * section back as rows through GetCSV and draws them as text lines on A4 pages. The file goes to
 * the temp folder and is then opened. A failed write returns false, but a failed viewer launch
 * still returns true.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using WorkBench.DataClasses;

namespace WorkBench
{
    /// <summary>
    /// Configuration certificate of the connected device (NEW-generation data model): the device's
    /// inputs, retransmission and setpoints as certificate sections, written to a PDF and opened.
    /// The table builders are shared with HistoryFile.
    /// </summary>
    public class ConfigCert
    {
        /// <summary>
        /// Adds rows in a fixed order, Name first and only when showName is set (ViewPDF passes
        /// true). Numeric fields are shown through ToString with no decimal-place formatting. The
        /// name and units are shown as stored.
        /// </summary>
        public static void AddInputToTable(IMDataClass imData, bool showName, ref SectionTable table)
        {
            if (showName)
                table.AddRow("Name", imData.name.value);
            table.AddRow("Input Type", imData.sensorType.ToString());
            table.AddRow("Range", DataClassHelper.GetSensorRangeValText_IM(imData.sensorRange));
            table.AddRow("Decimal Places", imData.decimalPlaces.ToString());
            table.AddRow("Scalar", imData.scalar.ToString());
            table.AddRow("Offset", imData.offset.ToString());
            table.AddRow("Units", imData.engUnits.value);
            table.AddRow("Filter Time", imData.filterTime.ToString());
            table.AddRow("Sensor Fail", imData.sensorFail.ToString());
        }

        /// <summary>
        /// Merlin/Sentry hold the retransmission points on the device (mA or mV pair, in thousandths
        /// of output units); other devices hold them on the input.
        /// </summary>
        public static List<KeyValue> GetRetransmission_KeyValues(Device device, IMDataClass imData)
        {
            List<KeyValue> kvs = new List<KeyValue>();
            // When retransmission is NONE, the list holds just this one "None" row and the method
            // returns at once. The scaling rows are added only for an active output mode.
            kvs.Add(new KeyValue("Retransmission", imData.outputMode == AOMode.NONE ? "None" : imData.outputMode.ToString()));
            if (imData.outputMode == AOMode.NONE)
                return kvs;

            // Keeps at least one decimal digit. Two decimal places give "0.00", and zero decimal
            // places give "0.0" because Math.Max lifts 0 to 1.
            string format = "0." + new string('0', Math.Max(imData.decimalPlaces, 1));
            // The device stores input points as scaled integers. For example, with 2 decimal
            // places the factor is 100, so a stored 12345 reads 123.45.
            decimal factor = (decimal)Math.Pow(10, imData.decimalPlaces);
            decimal inZero, inFull, outZero, outFull;
            // On this branch the points are read from the device rather than the input. mA_4to20
            // selects the mA pair, and any other active mode selects the mV pair. Output values
            // are divided by 1000, so a stored 4000 prints as 4.000.
            if (device.isMerlinSentry)
            {
                bool mA = imData.outputMode == AOMode.mA_4to20;
                inZero = (mA ? device.inputZeroAO_mA : device.inputZeroAO_mV) / factor;
                inFull = (mA ? device.inputFullAO_mA : device.inputFullAO_mV) / factor;
                outZero = (mA ? device.outputZeroAO_mA : device.outputZeroAO_mV) / 1000m;
                outFull = (mA ? device.outputFullAO_mA : device.outputFullAO_mV) / 1000m;
            }
            else
            {
                // These values are taken from the input as they are, with no factor applied.
                inZero = imData.output_zeroIn; inFull = imData.output_fullIn;
                outZero = imData.output_zeroOut; outFull = imData.output_fullOut;
            }
            kvs.Add(new KeyValue("Retransmission Input Scaling", inZero.ToString(format) + " to " + inFull.ToString(format)));
            // Output scaling always prints three decimals, whatever the input's decimal places.
            kvs.Add(new KeyValue("Retransmission Output Scaling", outZero.ToString("0.000") + " to " + outFull.ToString("0.000")));
            return kvs;
        }

        /// <summary>
        /// sourceDp is passed through to the on/off value formatting. ViewPDF takes it from the
        /// input that the setpoint reads.
        /// </summary>
        public static void AddSetpointToTable(SPDataClass spData, int sourceDp, ref SectionTable table)
        {
            table.AddRow("Mode", spData.GetSetpointModeText());
            // An OFF setpoint produces only the Mode row.
            if (spData.spMode == SPmode.OFF)
                return;
            // ALARM mode uses the alarm function text, and every other active mode uses the
            // control function text.
            table.AddRow("Function", spData.spMode == SPmode.ALARM ? spData.GetSPAlarmFuncText() : spData.GetSPControlFuncText());
            table.AddRow("On Value", spData.OnValueString(sourceDp));
            table.AddRow("Off Value", spData.OffValueString(sourceDp));
            table.AddRow("Make Delay", spData.makeDelay.ToString());
            table.AddRow("Break Delay", spData.breakDelay.ToString());
        }

        /// <summary>One table for a pump alternation or heat/cool pair: the function once, the values of both setpoints.</summary>
        public static void AddSetpointToTable_DualModes(SPDataClass spData, SPDataClass spData2, int sourceDp, ref SectionTable table)
        {
            // Mode and function come from spData alone. spData2 adds only its on and off values,
            // labelled with its own channel. Delays are not listed for a pair.
            table.AddRow("Mode", spData.GetSetpointModeText());
            table.AddRow("Function", spData.GetSPControlFuncText());
            foreach (SPDataClass sp in new SPDataClass[] { spData, spData2 })
            {
                table.AddRow("Setpoint " + sp.channel + " On Value", sp.OnValueString(sourceDp));
                table.AddRow("Setpoint " + sp.channel + " Off Value", sp.OffValueString(sourceDp));
            }
        }

        /// <summary>
        /// Builds the certificate of Statix.device, writes it as a PDF in the temp folder and opens
        /// it. wiringTypes holds one entry per input, or is null where the device draws its own wiring.
        /// </summary>
        public bool ViewPDF(CertificateDetails cDetails, WiringTypes[] wiringTypes)
        {
            // Every section is built from this one device object, read once at the start.
            Device device = Statix.device;
            List<CertificateSection> sections = new List<CertificateSection>();

            CertificateSection cert = new CertificateSection("Certificate Details");
            SectionTable tCert = new SectionTable();
            // DateTime.Now.ToString formats the date in the current culture.
            tCert.AddRow("Certificate Date", DateTime.Now.ToString());
            tCert.AddRow("Model", device.modelName);
            tCert.AddRow("Product Code", device.productCode);
            tCert.AddRow("Serial Number", device.serial);
            tCert.AddRow("Firmware", device.firmware);
            cert.AddTable(tCert);
            sections.Add(cert);

            CertificateSection sale = new CertificateSection("Sale Details");
            // Both tables go in one section. Their rows are added in step, so row n of each has
            // the same key.
            SectionTable tDist = new SectionTable("Distributor"), tCust = new SectionTable("Customer");
            tDist.AddRow("Company Name", cDetails.distName); tCust.AddRow("Company Name", cDetails.custName);
            tDist.AddRow("Phone", cDetails.distPh); tCust.AddRow("Phone", cDetails.custPh);
            tDist.AddRow("Contact Person", cDetails.distContact); tCust.AddRow("Contact Person", cDetails.custContact);
            tDist.AddRow("Purchase Ref", cDetails.distInv); tCust.AddRow("Purchase Ref", cDetails.custPO);
            sale.AddTable(tDist);
            sale.AddTable(tCust);
            sections.Add(sale);

            CertificateSection inputs = new CertificateSection("Inputs");
            // The loop index i pairs each input with wiringTypes[i]. A null or shorter array, or a
            // NULL entry, leaves out the Wiring row. TrimStart removes leading underscores from
            // the enum name before it is printed.
            for (int i = 0; i < device.listIMdata.Count; i++)
            {
                IMDataClass imData = device.listIMdata[i];
                SectionTable table = new SectionTable("Input " + imData.channel);
                AddInputToTable(imData, true, ref table);
                if (wiringTypes != null && i < wiringTypes.Length && wiringTypes[i] != WiringTypes.NULL)
                    table.AddRow("Wiring", wiringTypes[i].ToString().TrimStart('_'));
                // Retransmission rows go straight into the key/value list, after Name, input
                // settings and Wiring.
                table.keyValuePairs.AddRange(GetRetransmission_KeyValues(device, imData));
                inputs.AddTable(table);
            }
            // A section is added only when it has content, so a device with no inputs has no
            // Inputs section.
            if (device.listIMdata.Count > 0)
                sections.Add(inputs);

            CertificateSection setpoints = new CertificateSection("Setpoints");
            // Holds partner setpoints already printed as the second half of a pair, so they get no
            // table of their own.
            List<SPDataClass> done = new List<SPDataClass>();
            foreach (SPDataClass spData in device.listSPdata)
            {
                // With no inputs there are no decimal places to format with, so every setpoint is
                // skipped. The Setpoints section is still added when listSPdata has entries, but
                // it has no tables.
                if (done.Contains(spData) || device.listIMdata.Count == 0)
                    continue;
                // as in HistoryFile: setpoints 1-2 take input 1's decimal places, the others input 2's
                int dp = device.listIMdata[Math.Min(spData.channelAsInt < 3 ? 0 : 1, device.listIMdata.Count - 1)].decimalPlaces;
                // A pair is formed only when the setpoint is dual-mode and the device returns a
                // partner. Otherwise a single table is drawn.
                SPDataClass spData2 = spData.isDualMode ? device.GetOtherDualModeChannel(spData) : null;
                SectionTable table;
                if (spData2 != null)
                {
                    table = new SectionTable("Setpoints " + spData.channel + " & " + spData2.channel);
                    AddSetpointToTable_DualModes(spData, spData2, dp, ref table);
                    // Whichever member of a pair comes first in listSPdata heads the table. The
                    // other is marked done and skipped when the loop reaches it.
                    done.Add(spData2);
                }
                else
                {
                    table = new SectionTable("Setpoint " + spData.channel);
                    AddSetpointToTable(spData, dp, ref table);
                }
                setpoints.AddTable(table);
            }
            if (device.listSPdata.Count > 0)
                sections.Add(setpoints);

            // The file name carries the device serial, so certificates for different devices get
            // different names in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "Configuration Certificate " + device.serial + ".pdf");
            try
            {
                WritePDF(sections, path);
            }
            catch (Exception ex)
            {
                // If writing fails, the error is logged and false is returned, and no viewer is
                // started.
                Console.WriteLine("Certificate: " + ex.Message);
                return false;
            }

            try
            {
                // Any exception from starting the viewer is caught below and does not change the
                // result.
                Process.Start(path);
            }
            catch (Exception ex)
            {
                // the certificate is made; only the viewer could not be started
                Console.WriteLine("Certificate saved to " + path + ", no viewer: " + ex.Message);
            }
            return true;
        }

        /// <summary>Lays the sections' rows (title, table titles, key and value columns) out on A4 pages.</summary>
        private static void WritePDF(List<CertificateSection> sections, string path)
        {
            // Each section's GetCSV rows are drawn one text line each, and y tracks the current
            // vertical position in points.
            PdfDocument doc = new PdfDocument();
            doc.Info.Title = "Configuration Certificate";
            XPdfFontOptions ansi = new XPdfFontOptions(PdfFontEncoding.WinAnsi);
            XFont fontH1 = new XFont("Arial", 18, XFontStyle.Bold, ansi), fontH2 = new XFont("Arial", 13, XFontStyle.Bold, ansi);
            XFont fontH3 = new XFont("Arial", 11, XFontStyle.Bold, ansi), font = new XFont("Arial", 10, XFontStyle.Regular, ansi);
            // Margin and line height are in points. Text starts 50 points in from the page edges,
            // and each row moves down 16 points.
            const double margin = 50, lineH = 16;
            XGraphics gfx = null;
            double y = 0, bottom = 0;

            // Shared state for the layout: gfx, y and bottom are captured and updated here. Each
            // new page disposes the previous page's graphics, then resets y to the top margin and
            // bottom to the page height minus the margin.
            Action newPage = () =>
            {
                if (gfx != null) gfx.Dispose();
                PdfPage page = doc.AddPage();
                gfx = XGraphics.FromPdfPage(page);
                bottom = page.Height.Point - margin;
                y = margin;
            };
            newPage();
            gfx.DrawString("Configuration Certificate", fontH1, XBrushes.Black, margin, y);
            y += 2 * lineH;

            foreach (CertificateSection section in sections)
            {
                List<string[]> rows = section.GetCSV();
                for (int r = 0; r < rows.Count; r++)
                {
                    // The page-break check runs before each row, so any row starting at or above
                    // bottom is drawn on the current page.
                    if (y > bottom) newPage();
                    string[] row = rows[r];
                    // The first row of each section is its title. y += 4 is evaluated before
                    // drawing, which puts 4 extra points above each section heading.
                    if (r == 0)
                        gfx.DrawString(row[0], fontH2, XBrushes.Black, margin, y += 4);
                    else if (row.Length == 2)
                    {
                        // Two-cell rows are key/value pairs. The key is indented 10 points and the
                        // value starts 210 points from the margin. A null value is drawn as empty
                        // text.
                        gfx.DrawString(row[0], font, XBrushes.Black, margin + 10, y);
                        gfx.DrawString(row[1] ?? "", font, XBrushes.Black, margin + 210, y);
                    }
                    else if (row[0] != "")
                        gfx.DrawString(row[0], fontH3, XBrushes.Black, margin, y);
                    y += lineH;
                }
            }
            // Only the last page's graphics are still open here, because newPage disposed the
            // earlier ones.
            gfx.Dispose();
            doc.Save(path);
        }
    }
}
