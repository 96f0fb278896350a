/*
 * Imports a logger's SD-card dump file into the database on a BackgroundWorker that runs once
 * bgwParse.RunWorkerAsync is called. DoWork reads a 512-byte header holding the sample count,
 * serial number and channel presence, and passes a rebuilt info packet to DataLogHelper. It then
 * reads 128-byte records from byte 640 and turns each record whose first byte is 26 or 23 into an
 * entry in a DataLogCollection. ProgressChanged formats a count string and raises ProgressUpdated.
 * RunWorkerCompleted writes the collection to a per-source table only after a successful,
 * uncancelled import, then raises ImportComplete in every case.
 */
using System;
using WorkBench;
using WorkBench.DataLogReader;
using System.Windows.Forms;

namespace WorkBench
{
    internal class SDCard_Parse
    {
        public event EventHandler ImportComplete;
        public event EventHandler ProgressUpdated;
        /// <summary>
        /// Set only at the end of DoWork and read in RunWorkerCompleted to decide whether anything
        /// is saved.
        /// </summary>
        public bool successfulImport = false;
        /// <summary>
        /// Keeps the channel setup from ProcessInfoResponse, which the later ProcessLogData calls
        /// on the same instance rely on.
        /// </summary>
        DataLogHelper dataLogHelper = new DataLogHelper();
        
        public System.ComponentModel.BackgroundWorker bgwParse = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Filled on the worker thread and read only in RunWorkerCompleted, after DoWork has
        /// returned.
        /// </summary>
        DataLogCollection dataLogCollection = new DataLogCollection();

        private string fileName = "";
        /// <summary>
        /// Text and percentage set in ProgressChanged just before ProgressUpdated is raised, so
        /// handlers read them from this object.
        /// </summary>
        public string stProgress;
        public int intProgress;
        public string dataSourceName = "";
        public string err = "";
        /// <summary>
        /// A plain flag checked once per record. Cancelling does not go through CancelAsync, so the
        /// worker's Cancelled result stays false.
        /// </summary>
        public bool cancelImport = false;
        public UInt32 successCounter = 0;//total successful samples
        /// <summary>
        /// Holds successCounter plus the count of non-log records. It ends the read loop once it
        /// reaches WP and feeds the progress figures.
        /// </summary>
        private UInt32 samplesDone;//remaining samples
        /// <summary>
        /// Read from header bytes 0–3, high byte first.
        /// </summary>
        public UInt32 WP;//total samples
        
        public SDCard_Parse(string fileName, string dataSourceName)
        {
            this.dataSourceName = dataSourceName;
            this.fileName = fileName;
            bgwParse.DoWork += bgwParse_DoWork;
            bgwParse.RunWorkerCompleted += bgwParse_RunWorkerCompleted;
            bgwParse.ProgressChanged += bgwParse_ProgressChanged;
            // WorkerReportsProgress must be true, or the ReportProgress calls in DoWork throw
            // InvalidOperationException.
            bgwParse.WorkerSupportsCancellation = true;
            bgwParse.WorkerReportsProgress = true;
           
        }

        private void bgwParse_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                using (System.IO.FileStream fs = System.IO.File.Open(fileName, System.IO.FileMode.Open))
                {
                    byte[] headerNumBytes512 = new byte[512];
                    fs.Read(headerNumBytes512, 0, 512);
                    successCounter = 0;
                    UInt32 index = 0;

                    // Big-endian: bytes 00 00 27 10 give 10,000 samples.
                    WP = (UInt32)((headerNumBytes512[0] << 24) | (headerNumBytes512[1] << 16) | (headerNumBytes512[2] << 8) | (headerNumBytes512[3]));

                    byte mode = headerNumBytes512[4];

                    UInt32 baseSetting = (UInt32)((headerNumBytes512[5] << 24) | (headerNumBytes512[6] << 16) | (headerNumBytes512[7] << 8) | (headerNumBytes512[8]));
                    byte RTC_min = headerNumBytes512[9];
                    byte RTC_sec = headerNumBytes512[10];
                    byte RTC_hund = headerNumBytes512[11];

                    // Bytes 12–15 read big-endian and stored as decimal text; for example 00 01 E2
                    // 40 gives "123456".
                    Statix.devSerial = ((UInt32)((headerNumBytes512[12] << 24) | (headerNumBytes512[13] << 16) | (headerNumBytes512[14] << 8) | (headerNumBytes512[15]))).ToString();

                    byte devMajor = headerNumBytes512[16];
                    byte devMinor = headerNumBytes512[17];
                    byte devBuild = headerNumBytes512[18];

                    string tempBuild = devBuild.ToString();
                    // Adds a decimal point two digits from the right: 5 becomes "0.05", 42 becomes
                    // "0.42", 123 becomes "1.23".
                    if (tempBuild.Length == 1) tempBuild = "0.0" + tempBuild;
                    else if (tempBuild.Length == 2) tempBuild = "0." + tempBuild;
                    else
                    {
                        string first = tempBuild.Substring(0, tempBuild.Length - 2);
                        string last = tempBuild.Substring(tempBuild.Length - 2, 2);
                        tempBuild = first + "." + last;
                    }
                    
                    /*We need to replicate the packet to mimick data coming from a socket.
                        * 1. Get number of channels
                        * 2. Skip to device info packet in file.
                        * 3. Created fixed-length array and fill it in.
                        * 4. Add command byte and forward on to DataLogHelper.
                        */
                    byte numberOfChannels = headerNumBytes512[256];
                    // Presence bytes start at offset 257; even the largest count, 255, ends at
                    // offset 511, inside the 512-byte header.
                    byte[] listChannelPresence = new byte[numberOfChannels];
                    for (int i = 257; i < 257 + numberOfChannels; i++)
                        listChannelPresence[i - 257] = headerNumBytes512[i];

                    // Index 0 is left as 0 where a socket packet carries its command byte, so the
                    // presence bytes sit at the same offsets as in a live response.
                    byte[] packet = new byte[listChannelPresence.Length + 1];
                    for (int i = 0; i < listChannelPresence.Length; i++)
                        packet[i + 1] = listChannelPresence[i];//Add 1 for command byte


                    // On rejection DoWork returns with err set and successfulImport false, so
                    // nothing is stored but ImportComplete is still raised.
                    if (!dataLogHelper.ProcessInfoResponse(packet))
                    {
                        successfulImport = false;
                        err = "Error processing sample header - Unrecognisable format";
                        return;
                    }

                    //Skip number of blank bytes
                    fs.Position = 640;

                    // Reading is split into passes of up to 10,000 records. For WP 25,000:
                    // repeatForMax is 2 and remainder is 5,000, so three passes read 10,000,
                    // 10,000 and 5,000. For WP 10,000 there is a single pass of 10,000.
                    UInt32 maxImportSamples = 10000;

                    UInt32 repeatFor = 0;
                    UInt32 repeatForMax = 0;
                    UInt32 remainder = 0;
                    Boolean stillRead = true;

                    if (WP > maxImportSamples)
                    {
                        repeatForMax = (WP / maxImportSamples);
                        remainder = WP - maxImportSamples * (repeatForMax);
                    } 
                    else
                        remainder = WP;

                    stillRead = true;

                    dataLogCollection.ClearList();

                    // Every pass appends to the same collection; the passes only cap how many
                    // records each inner loop reads.
                    for (uint j = 0; j < repeatForMax + 1; j++)
                    {
                        repeatFor = 0;

                        UInt32 currentMaxSamples = j == repeatForMax ? remainder : maxImportSamples;

                        //read all samples
                        while (stillRead && repeatFor < currentMaxSamples && samplesDone < WP)
                        {
                            const int numbytes = 128;

                            // A new zeroed buffer for each record. If the file ends at the
                            // record's first byte, buf[0] stays 0 and the record counts as
                            // non-log.
                            byte[] buf = new byte[numbytes];

                            if (numbytes > 0)
                            {
                                for (int i = 0; i < numbytes; i++)
                                {
                                    int readByte = fs.ReadByte();
                                    if (readByte < 0)//Last byte read
                                    {
                                        stillRead = false;
                                        break;
                                    }
                                    else
                                        buf[i] = (byte)readByte;
                                }
                                int trigger = buf[0];

                                // Records with any other first byte are counted in index but not
                                // stored.
                                if (trigger != 26 && trigger != 23)//It was not a log sample
                                {
                                    index++;
                                }
                                else//It was a log sample
                                {
                                    SingleDataLogEntry singleDataLog = new SingleDataLogEntry();
                                    dataLogHelper.ProcessLogData(buf, DataLogHelper.TransferMethod.SD_CARD, -1, ref singleDataLog);

                                    // The collection may decline an entry whose trigger it does
                                    // not support, but successCounter still counts it.
                                    dataLogCollection.AddLogIfTriggerIsSupported(singleDataLog);                                
                                    successCounter++;
                                }

                                //=================================================
                                
                                samplesDone = successCounter + index;

                                // Progress is sent only when samplesDone is a multiple of 103; for
                                // example 5,150 of 10,000 gives 51.5, floored to 51.
                                if (samplesDone % 103 == 0)
                                {
                                    // Decimal division keeps the fraction that integer division
                                    // would drop. WP is never 0 here, because the loop only runs
                                    // while samplesDone < WP.
                                    Decimal progressDislay = ((Decimal)samplesDone) / ((Decimal)WP) * 100;
                                    Int32 intProgress = (Int32)(Math.Floor(progressDislay));

                                    bgwParse.ReportProgress(intProgress);
                                }

                                // Returning here skips setting successfulImport to true, so a
                                // cancelled import saves nothing.
                                if(cancelImport)
                                {
                                    successfulImport = false;
                                    return;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as the file not opening, marks the import unsuccessful and
                // leaves err unchanged.
                successfulImport = false;
                return;
            }

            successfulImport = true;
        }

        private void bgwParse_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Reports of 0 are ignored, so the displayed progress only moves once at least 1% is
            // done.
            if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100)
            {
                // "#,#" adds group separators from the current culture, so 10000 shows as "10,000"
                // under en-US.
                stProgress = (samplesDone).ToString("#,#")
                    + "/" + (WP).ToString("#,#") + " samples";
                intProgress = e.ProgressPercentage;
                if (ProgressUpdated != null)
                {
                    ProgressUpdated(this, EventArgs.Empty);
                }
            }
        }

        private void bgwParse_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!cancelImport && successfulImport)
            {
                // The order matters: the settings row for the source is inserted first, then its
                // ID is looked up by name to build the data table name.
                DBMethods.InsertNewRowIntoDataViewerSettingsTable(false, "" , dataSourceName);
                
                int dataSourceID = -1;
                DBMethods.GetDataSourceIDForSDCard(dataSourceName, ref dataSourceID);

                // Stored in Statix so other code reading the shared state uses the table just
                // filled.
                Statix.tbSourceData_Full = DBMethods.dataTablePrefix + dataSourceID;
                if (!DBMethods.DoesTableExist(Statix.tbSourceData_Full))
                    DBMethods.CreateNewDeviceDataTable(Statix.tbSourceData_Full);

                DBMethods.InsertDataLogCollectionIntoTable(Statix.tbSourceData_Full, dataLogCollection);
            }
            
            // Raised after success, failure or cancel; handlers tell these apart with
            // successfulImport, cancelImport and err.
            if (ImportComplete != null)
            {
                ImportComplete(this, EventArgs.Empty);
            }

        }
        
        /// <summary>
        /// Takes effect after the record DoWork is currently reading, not at once.
        /// </summary>
        public void CancelImport()
        {
            cancelImport = true;
        }
    }
}
