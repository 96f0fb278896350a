using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using WorkBench.DataClasses;

namespace WorkBench
{
    /// <summary>
    /// Builds a configuration certificate as lines of HTML. The intro opens body and div#container
    /// and GetHTML_Setpoints closes them, so those two fragments must come first and last. The
    /// wiring fragment belongs right after the meter configuration, which ends with the Wiring
    /// heading.
    /// </summary>
    class Config_Cert
    {
        /// <summary>
        /// Returns HTML used in the cert, for the logo, date and model details
        /// </summary>
        /// <param name="logo">File name of the logo image</param>
        /// <param name="dtDate">Date to show, usually DateTime.Now()</param>
        /// <param name="model">Meter model</param>
        /// <param name="powerSup">Power Supply</param>
        /// <param name="relayOut">Relay Output, only shown if != ""</param>
        /// <param name="serial">Serial number of the meter</param>
        /// <param name="softVers">Software version</param>
        public static string[] GetHTML_IntroAndCertDets(string logo, DateTime dtDate, string model, string powerSup,
        string relayOut, string serial, string softVers)
        {
            // Paths are made by appending straight onto Statix.appDataDir with backslashes turned
            // into forward slashes, so it must end in a separator: C:\Data\ gives
            // C:/Data/config-cert/... . Argument values go into the markup as given. The container
            // div opened here stays open.
            string[] strLogo = {"<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">",
                "<html xmlns=\"http://www.w3.org/1999/xhtml\" >",
                "<head>",
                "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />",
                "<link href=\"" + Statix.appDataDir.Replace('\\', '/') + "config-cert/scripts/config-cert.css\" rel=\"stylesheet\" type=\"text/css\" />",
                "</head>",
                "<body>",
                "<div id=\"logo\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/branding/" + logo + "')\"></div>",
                "<div id=\"container\">",
                "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">",
                "<tr>",
                "<br/>",
                "<td colspan=\"2\" class=\"nopadding\"><h1>Configuration Certificate</h1></td>",
                "</tr>",
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h2>Certificate Details</h2></td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Certificate Date</th>",
                "<td>" + dtDate.ToString() + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Model</th>",
                "<td>" + model + "</td>",
                "</tr>",
                "<tr>",
                "<td>&nbsp;</td>",
                "<td>" + powerSup + "</td>",
                "</tr>"};

            // This row has no header cell, so the relay output reads as a further line under
            // Model, like the power supply row.
            string[] strRelayOut = {
                "<tr>",
                "<td>&nbsp;</td>",
                "<td>" + relayOut + "</td>",
                "</tr>"};

          

            string[] strPowerConfig = {
                "<tr>",
                "<th scope=\"row\">Serial Number</th>",
                "<td>" + serial + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Software Version</th>",
                "<td>" + softVers + "</td>",
                "</tr>",
                "</table>"};

            List<string> strHTML = new List<string>();
            // Order sets the rows: intro and power supply, the optional relay row, then serial and
            // software version. A null relayOut is not equal to "", so it still adds the relay row
            // with an empty cell.
            foreach (string str in strLogo)
                strHTML.Add(str);
            //some models have relay's others may have an AO module
            if (relayOut != "")
                foreach (string str in strRelayOut)
                    strHTML.Add(str);
             foreach (string str in strPowerConfig)
                strHTML.Add(str);

             // Copied into an array of exact size to match the return type of the other builders.
             string[] strHTMLarray = new string[strHTML.Count];
             for (int i = 0; i < strHTML.Count; i++)
                 strHTMLarray[i] = strHTML[i];

            return strHTMLarray;
        }

        /// <summary>
        /// Returns HTML used in the cert, for the sales details
        /// </summary>
        /// <param name="distName">Name of Distributor</param>
        /// <param name="distNum">Phone number of distributor</param>
        /// <param name="salesPers">Name of sales person, salutation and email</param>
        /// <param name="distInv">Dist Invoice number</param>
        /// <param name="custName">Customer name</param>
        /// <param name="custNum">Customer phone</param>
        /// <param name="custContactPers">Customer contact person name, salutation and email</param>
        /// <param name="custPO">Customer PO</param>
        public static string[] GetHTML_SalesDetails(string distName, string distNum, string salesPers, string distInv,
            string custName, string custNum, string custContactPers, string custPO)
        {
            // This table is closed here and stands alone. Distributor and customer values sit side
            // by side in each row.
            string[] strHTML = {"<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">",
                "<tr>",
                "<td colspan=\"4\" class=\"nopadding\"><h2>Sale Details</h2></td>",
                "</tr>",
                "<tr>",
                "<th>&nbsp;</th>",
                "<td class=\"subhead\">Distributor</td>",
                "<td class=\"col3 subhead\">Customer</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Company Name</th>",
                "<td>" + distName + "</td>",
                "<td class=\"col3\">" + custName + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Phone</th>",
                "<td>" + distNum + "</td>",
                "<td class=\"col3\">" + custNum + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Contact Person</th>",
                "<td>" + salesPers + "</td>",
                "<td class=\"col3\">" + custContactPers + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Purchase Ref</th>",
                "<td>" + distInv + "</td>",
                "<td class=\"col3\">" + custPO + "</td>",
                "</tr>",
                "</table>"};

            return strHTML;
        }

        /// <summary>
        /// Returns HTML used in the cert, for the meter configuration
        /// </summary>
        /// <param name="inputType">Input type</param>
        /// <param name="displayScaling">Eng Low and High</param>
        /// <param name="outputScaling">OP Low and high</param>
        /// <param name="sp1ValAndType">SP1 value and type</param>
        /// <param name="sp2ValAndType">SP2 value and type</param>
        public static string[] GetHTML_MeterConfig(string inputType, string displayScaling, string outputScaling,
            string sp1ValAndType, string sp2ValAndType)
        {
            // Ends with the Wiring heading and closes the table, so the GetHTML_Wiring output is
            // meant to follow directly.
            string[] strHTML = {"<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">",
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h2>Meter Configuration</h2></td>",
                "</tr>",
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h3>Inputs</h3></td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Input Type</th>",
                "<td>" + inputType + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Scaling</th>",
                "<td>" + displayScaling + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">Retransmission OP Scaling</th>",
                "<td>" + outputScaling + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">SP1 Value, Type</th>",
                "<td>" + sp1ValAndType + "</td>",
                "</tr>",
                "<tr>",
                "<th scope=\"row\">SP2 Value, Type</th>",
                "<td>" + sp2ValAndType + "</td>",
                "</tr>",
                "<tr>",
                "<td colspan=\"2\" class=\"nopadding\"><h3>Wiring</h3></td>",
                "</tr>",
                "</table>"};

            return strHTML;
        }

        /// <summary>
        /// Returns HTML used in the cert, for the wiring type 
        /// </summary>
        /// <param name="imData">Meter data holding the sensor type and range</param>
        /// <param name="wiringType">2 or 3 wire config</param>
        /// <param name="gf40_hwMods">Installed hardware modules (power supply, relays, AO module)</param>
        public static string[] GetHTML_Wiring(IMdataClass imData, WiringTypes wiringType, GF40_HardwareModules gf40_hwMods)
        {
            string strNoOp = "";
            string aoImg = "";
            // Every type other than LV gets pwr_hv.png.
            string powerSup = gf40_hwMods.powSuppType == PowSuppType.LV ? @"pwr_lv.png" : @"pwr_hv.png";
            // With no relays and no AO module, the top wiring block gets class "hidden" and the
            // meter top image without outputs is used. One relay or any AO type shows both.
            if (gf40_hwMods.relays == 0 && gf40_hwMods.aoType == AOTypes.NONE)
            {
                strNoOp = @"hidden";
                aoImg = "meter-top_no-op.png";
            }
            else
            {
                strNoOp = "";
                aoImg = "meter-top.png";
            }

            string inpImg = "";
            // The helper fills inpImg through ref. When it returns false, the name is used as the
            // call left it, with no .png appended.
            bool showImg = WorkBench.HTML.HTMLHelper.GetInputIdFromSensorInfo(imData.sensorType,
                imData.sensorRange, wiringType, out inpImg);

            // For pot ranges the pot image names replace whatever the helper chose. Other ranges
            // keep its name.
            if (showImg)
            {
                //go through image names and use pot images not normal resistor input images for pot inputs
                if (imData.sensorRange == SensorRange.POT_MODE_1)
                    inpImg = "input_Pot_4-20kohm";
                else if (imData.sensorRange == SensorRange.POT_MODE_2)
                    inpImg = "input_Pot_1-4kohm";
                else if (imData.sensorRange == SensorRange.POT_MODE_3)
                    inpImg = "input_Pot_0-1kohm";

                // Names are given without an extension, so it is added once here for all of them.
                inpImg += ".png";
            }

            // The setpoint and AO images are always written. Only the class on wrng-top decides
            // whether they show.
            string[] strHTML = {"<div id=\"outline-wrng\">",
              "<div id=\"gf40\" class=\"\">",
                 "<div id=\"wrng-top\" class=\"" + strNoOp + "\">",
                    "<div id=\"sp\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/sp_2_reset.png')\"></div>",
                    "<div id=\"ao\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/ao.png')\"></div>",
                 "</div>",
                 "<div id=\"meter-top\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/" + aoImg + "')\"></div>",
                 "<div id=\"wrng-btm\">",
                    "<div id=\"input\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/" + inpImg + "')\"></div>",
                    "<div id=\"pwr\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/" + powerSup + "')\"></div>",
                 "</div>",
                 "<div id=\"meter-btm\" style=\"background-image:url('" + Statix.appDataDir.Replace('\\', '/') + "config-cert/wiring/meter-btm.png')\"></div>",
               "</div>",
            "</div>",
            "</div>"};

            return strHTML;

        }

        /// <summary>
        /// Returns HTML that closes the cert
        /// </summary>
        public static string[] GetHTML_Setpoints()
        {
            // Despite the name, this closes the container div, body and html opened by
            // GetHTML_IntroAndCertDets, so it must be the last fragment.
            string[] strHTML = {
                "</div>",
                "</body>",
                "</html>"};

            return strHTML;
        }
    }
}
