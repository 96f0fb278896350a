/*
 * Starts the application. If a ToolBox.dlog file exists in the app data folder, it turns on file
 * logging. It then reads the user's culture to set the date-order and country flags in Statix, and
 * logs the software version and number separators. Next it takes a named mutex, so only the
 * process that creates it goes on: that process may apply post-update settings when launched with
 * "postUpdate", then opens MainForm in WORKBENCH or TOOLBOX mode as Statix.softwareType decides.
 * Statix holds the shared state that Main writes before any form exists.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using Define;
using Define.Utilities;
using Define.ProductInfo;

namespace WorkBench
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="args">
        /// args[0] = "prod" for production version, else it is the non-production version.
        /// args[1] if software type is MerlinSentry, "true" value will run software in automatic mode.
        /// </param>
        [STAThread]
        static void Main(string[] args)
        {
            string path = Statix.appDataDir;
            // Logging depends only on whether the file exists; its contents are not read here.
            Logging.loggingEnabled = File.Exists(path + "\\ToolBox.dlog");
            if (Logging.loggingEnabled)
            {
                FileInfo file = new FileInfo(path + "\\ToolBox.dlog");
                const int MAX_FILE_SIZE = 128 * 1024;
                // A log over 128 KB (131,072 bytes) is emptied before logging is set up, so it
                // starts again instead of growing; for example a 200,000-byte file is cut to 0,
                // while a 100,000-byte file is left as it is.
                if (file.Length > MAX_FILE_SIZE)
                {
                    // FileMode.Truncate needs an existing file, which the File.Exists check above
                    // has already confirmed.
                    using (FileStream fileStream = new FileStream(path + "\\ToolBox.dlog", FileMode.Truncate))
                    {
                        fileStream.Close();
                    }
                }

                Logging.SetupLogFile(path + "\\ToolBox.dlog");
            }           
            // Clearing cached culture data lets the thread started below read the user's current
            // regional settings rather than values cached earlier in this process.
            Thread.CurrentThread.CurrentCulture.ClearCachedData();
            // The lambda writes the culture into the State object passed to Start, and Join makes
            // sure Result is set before it is read on the next lines.
            Thread t = new Thread((s) => ((State)s).Result = Thread.CurrentThread.CurrentCulture);
            var state = new State();
            t.Start(state);
            t.Join();
            CultureInfo regionInfo = state.Result;
            string shortDateFormat = regionInfo.DateTimeFormat.ShortDatePattern;
            // Day-first is true when the short date pattern begins with d or D, for example
            // "dd/MM/yyyy"; "M/d/yyyy" or an empty pattern gives false.
            Statix.dateFormatHasDayFirst = shortDateFormat.Length > 0 && shortDateFormat.Substring(0, 1).ToLower() == "d";

            // Country is matched on text in the culture's display name; if none of these matches,
            // Statix.country keeps its starting value.
            if (regionInfo.DisplayName.Contains("Australia")) Statix.country = Country.AUS;
            else if (regionInfo.DisplayName.Contains("New Zealand")) Statix.country = Country.NZ;
            else if (regionInfo.DisplayName.Contains("United Kingdom")) Statix.country = Country.UK;
            else if (regionInfo.DisplayName.Contains("United States")) Statix.country = Country.USA;
            else if (regionInfo.DisplayName.Contains("South Africa")) Statix.country = Country.SA;

            string numberGroupSeperator = regionInfo.NumberFormat.NumberGroupSeparator;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(numberGroupSeperator);
            // The bytes C2 A0 are the UTF-8 form of a no-break space; it is swapped for a plain
            // space, and this local copy is only used in the log line below.
            if ((data.Length == 2) && (data[0] == 0xC2) && (data[1] == 0xA0)) numberGroupSeperator = " ";

            //Log the software details
            Logging.LogToFile("\r\n\r\n");
            Logging.LogToFile("#######   Application has opened   ##########\n");
            string versionStr = "### " + Statix.softwareType.ToString() + " v" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " ###";
            Console.WriteLine(versionStr);
            Logging.LogToFile(versionStr);
            Logging.LogToFile("Region: " + regionInfo.DisplayName);
            Logging.LogToFile("Number decimal seperator: \"" + regionInfo.NumberFormat.NumberDecimalSeparator + "\"");
            Logging.LogToFile("Number group seperator: \"" + numberGroupSeperator + "\"");
           

            try
            {
                String mutexName = "";
                mutexName = "ToolBox"; 
                bool createdNew = true;

                // The mutex is requested as initially owned. createdNew comes back false when
                // another process already has a mutex with this name, and then no form is opened.
                // The mutex is held until Application.Run returns and the using block ends.
                using (Mutex mutex = new Mutex(true, mutexName, out createdNew))
                {
                    // Both calls must come before any window is created, which is why they precede
                    // MainForm.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    if (createdNew)
                    {
                        if (args.Length != 0)
                        {
                            // isProductionVersion changes only when arguments are given, so a
                            // "postUpdate" launch leaves it false.
                            Statix.isProductionVersion = args[0] == "prod";
                            // After an update, this reads the install time from updateRef.xml in
                            // the temporary update folder, stores it in an app setting, and
                            // deletes that folder. Any exception, such as a missing file, node or
                            // setting key, is swallowed and startup continues.
                            if(args[0] == "postUpdate")
                            {

                                try
                                {
                                    string localAppData;
                                    string updateAppDir;
                                    string updateRefPath;

                                    localAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                                    localAppData += "\\Example Devices\\";

                                    updateAppDir = localAppData + "tempUpdateDir\\";
                                    updateRefPath = updateAppDir + "updateRef.xml";
                                    // The lines are joined with no separator before parsing, so
                                    // any line breaks inside text values are lost.
                                    string[] lines = File.ReadAllLines(updateRefPath);

                                    string readtext = "";
                                    for (int i = 0; i < lines.Length; i++)
                                    {
                                        readtext += lines[i];
                                    }

                                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                                    xmlDoc.LoadXml(readtext);
                                    // Selects the UpdateInfo root element; if it is absent,
                                    // lastUpdateStamp stays "" and that empty value is still
                                    // saved.
                                    System.Xml.XmlNodeList xmlNodes = xmlDoc.SelectNodes("UpdateInfo");
                                    string lastUpdateStamp = "";
                                    foreach (System.Xml.XmlNode root in xmlNodes)
                                    {
                                        lastUpdateStamp = root["InstallTime"].InnerText;
                                    }

                                    Configuration configuration =  ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                                    configuration.AppSettings.Settings["08xx2"].Value = lastUpdateStamp;
                                    configuration.Save(ConfigurationSaveMode.Modified);
                                    // Refreshing the section makes later AppSettings reads in this
                                    // process see the saved value.
                                    ConfigurationManager.RefreshSection("appSettings");

                                    System.IO.Directory.Delete(updateAppDir, true);
                                }
                                catch (Exception)
                                {
                                    
                                }
                            }
                        }

                        // Only these two software types open a form; any other value lets Main
                        // finish without showing a window.
                        if (Statix.softwareType == SoftwareType.WORKBENCH)
                        {
                            try
                            {
                                // Both handlers are registered before Application.Run, so
                                // exceptions on the UI thread and on other threads reach
                                // FatalExceptionObject.
                                AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
                                    FatalExceptionObject(e.ExceptionObject);

                                    Application.ThreadException += (sender, e) => FatalExceptionObject(e.Exception);

                                    Form form = new MainForm(false);

                                        Application.Run(form);
                            }
                            catch (UnauthorizedAccessException ex)
                            {
                                //Access was denied to one of the paths
                            }
                            catch(Exception ex)
                            {
                            }
                        }
                        else if (Statix.softwareType == SoftwareType.TOOLBOX)
                        {
                            bool isAutomatic = false;
                            // Any argument equal to "true", at any position, turns on automatic
                            // mode; for example {"prod","true"} does.
                            for(int i =0; i < args.Length; i++)
                            {
                                if(args[i] == "true")
                                {
                                    isAutomatic = true;
                                    break;
                                }
                            }

                            Application.Run(new MainForm(isAutomatic));
                        }
                    }
                    else
                    {
                        //If mutex already exists, dont create another instance of the app
                    }
                }
            }
            catch(Exception ex)
            { 

            }
        }

        /// <summary>
        /// Carries the culture read on the helper thread back to Main.
        /// </summary>
        class State
        {
            public System.Globalization.CultureInfo Result { get; set; }
        }


        // PRIVATE METHODS

        private static void FatalExceptionObject(object exceptionObject)
        {
            // UnhandledException can deliver an object that is not an Exception; such an object is
            // wrapped in a NotSupportedException carrying its ToString text.
            var exception = exceptionObject as Exception;
            if (exception == null)
            {
                exception = new NotSupportedException(
                  "Unhandled exception doesn't derive from System.Exception: " +
                   exceptionObject.ToString());
            }
        }



    }
}
