/*
 * Imports a binary SD card log into a new database table through a two-panel dialog. The selection
 * panel checks the chosen file and name, creates a temporary table named from the input, then
 * swaps to the progress panel and starts a BackgroundWorker. The worker decodes a 512-byte header,
 * walks length-prefixed sample records from offset 640, and inserts each accepted sample. It then
 * runs a timestamp-sorted table clone. Progress events update the bar and count label, the cancel
 * button sets a flag the worker polls, and completion always closes the form, leaving the outcome
 * in DialogResult.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using WorkBench.ComClasses;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace WorkBench
{
  public class ParseSD : System.Windows.Forms.Form
  {
    /// <summary>
    /// Records handled so far, accepted plus rejected; written by the worker and read by the
    /// progress handler.
    /// </summary>
    private uint samplesDone;
    private string fileName = "";
    public string tblName = "";
    /// <summary>
    /// Sample count read from the header's first four bytes; the parse loop stops once samplesDone
    /// reaches it, and progress is measured against it.
    /// </summary>
    public uint WP;
    public uint successCounter = 0;
    /// <summary>
    /// Set only when the header info fails to parse, so a caller can show why DialogResult is No.
    /// </summary>
    public string err = "";
    private BackgroundWorker bgwParse = new BackgroundWorker();
    private ProgressBar pbOne;
    private Label lblSamplesCount;
    private Label label1;
    private Button btnCancelImport;
    /// <summary>
    /// Set by the cancel button on the UI thread and checked by the worker after each record.
    /// </summary>
    private bool cancelImport = false;
    private Panel pnlImporting;
    private Panel pnlMakeSelections;
    private Button btnBrowse;
    private TextBox txtSDcardFile;
    private Button btnImport;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button btnCancelBrowse;
    private Label label5;
    private TextBox txtName;
    private Label label2;
    /// <summary>
    /// Added to the visible panel's height whenever the form is sized around that panel.
    /// </summary>
    int yExtra = 38;
    private System.ComponentModel.IContainer components = null;

    #region constructor

    public ParseSD()
    {
      InitializeComponent();

      this.bgwParse.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwParse_DoWork);
      this.bgwParse.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwParse_RunWorkerCompleted);
      this.bgwParse.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwParse_ProgressChanged);
      this.bgwParse.WorkerSupportsCancellation = true;
      this.bgwParse.WorkerReportsProgress = true;
      pnlImporting.Visible = false;
      pnlMakeSelections.Visible = true;

      pnlMakeSelections.Location = new Point(4, 4);
      // Sizes the form to fit only the selection panel; btnImport_Click resizes it again for the
      // progress panel.
      this.Size = new Size(this.pnlMakeSelections.Width + 10, pnlMakeSelections.Height + yExtra);
    }

    #endregion

    /// <summary>
    /// Runs on the worker thread and sets DialogResult on each exit: OK after the sorted clone, No
    /// on a header failure or any exception, Cancel when the flag is seen.
    /// </summary>
    private void bgwParse_DoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        using (FileStream file = File.Open(fileName, FileMode.Open))
        {
          byte[] wpBuf = new byte[512];
          file.Read(wpBuf, 0, 512);

          successCounter = 0;
          uint errorCounter = 0;

          // Header fields are big-endian, so first bytes 00 00 27 10 give WP = 10000.
          WP = (uint)((wpBuf[0] << 24) | (wpBuf[1] << 16) | (wpBuf[2] << 8) | wpBuf[3]);
          byte channelsConfigured = wpBuf[4];
          uint LSTicks = (uint)((wpBuf[5] << 24) | (wpBuf[6] << 16) | (wpBuf[7] << 8) | wpBuf[8]);
          byte logInterval = wpBuf[9];
          byte userInitiated = wpBuf[10];
          byte LastHour = wpBuf[11];
          Statix.devSerial = ((uint)((wpBuf[12] << 24) | (wpBuf[13] << 16) | (wpBuf[14] << 8) | wpBuf[15])).ToString();
          // The second half of the header holds a length byte at offset 256, followed by that many
          // bytes of device info.
          byte packetSize = wpBuf[256];
          byte[] serialResponse = new byte[packetSize];
          for (int i = 257; i < 257 + packetSize; i++)
            serialResponse[i - 257] = wpBuf[(int)i];

          // Copies the info bytes one place to the right, leaving index 0 at its default, before
          // handing them to ProcessInfoResponse.
          byte[] info = new byte[serialResponse.Length + 1];
          for (int i = 0; i < serialResponse.Length; i++)
            info[i + 1] = serialResponse[i];

          if (!DataLogHelper.ProcessInfoResponse(info))
          {
            DialogResult = DialogResult.No;
            err = "Error processing sample header - Unrecognisable format";
            return;
          }

          // Records begin after the 256-byte first half plus 384 more bytes, at offset 640.
          file.Position = 256 + 384;  // skip to the address of the first sample

          uint currentChunk = 10000;
          uint samplesInCurrentIteration = 0;

          uint fullIterations = 0;
          uint samplesToProcess = 0;
          // Splits WP into passes: WP 25000 gives fullIterations 2 and samplesToProcess 5000, so
          // the for loop runs three times with currentChunk 5000 on the last; WP 8000 gives one
          // pass with currentChunk 8000.
          if (WP > currentChunk)
          {
            fullIterations = WP / currentChunk;
            samplesToProcess = WP - (currentChunk * fullIterations);
          }
          else
            samplesToProcess = WP;
          bool okToRead = true;
          for (uint j = 0; j < fullIterations + 1; j++)
          {
            samplesInCurrentIteration = 0;
            if (j == fullIterations)
              currentChunk = samplesToProcess;

            while ((okToRead) &&
                   (samplesInCurrentIteration < currentChunk) &&
                   (samplesDone < WP))
            {
              int dataLen = 0;
              byte[] receivedData = new byte[0];
              try
              {
                // Each record starts with a length byte, and a value above 3 is reduced by 4
                // before that many bytes are read. At end of file ReadByte returns -1, allocating
                // a negative-size array throws, and dataLen stays -1.
                dataLen = file.ReadByte();
                if (dataLen > 3)
                  dataLen -= 4;
                receivedData = new byte[dataLen];
              }
              catch (Exception er)
              {
                Debug.WriteLine("Error reading length byte: " + dataLen + "\nfile.Position: " + file.Position);
              }
              // A length of zero or less, including end of file, ends the whole parse, not just
              // this record.
              if (dataLen <= 0)
              {
                okToRead = false;
              }
              else
              {
                for (int i = 0; i < dataLen; i++)
                {
                  int readInt = file.ReadByte();
                  if (readInt < 0)
                  {
                    okToRead = false;
                    break;
                  }
                  receivedData[i] = (byte)readInt;
                }
                // test trigger
                byte trig = receivedData[0];
                // Only records whose first byte is one of the two sample formats are decoded.
                // Anything else counts as an error, which is logged for the first 300 and then for
                // every hundredth.
                if ((trig != (byte)DataLogHelper.SamplingDataFormat.SD_SAMPLE) &&
                    (trig != (byte)DataLogHelper.SamplingDataFormat.TEST_CHART_SAMPLE))
                {
                  if (errorCounter < 300 || (errorCounter % 100) == 0)
                    Debug.WriteLine("Error[" + errorCounter + "]: trigger: " + trig);
                  errorCounter++;
                }
                else
                {
                  // ProcessLogData fills DataLogHelper.sampleData, which the lines below read, so
                  // it must run first.
                  DataLogHelper.ProcessLogData(receivedData, DataLogHelper.TransferMethod.SD_CARD);

                  try
                  {
                    // we have the sampleData populated at this point. Insert this sample into the db
                    string[] values = new string[16];
                    // Builds 16 channel strings and appends the channel's alphaChar where its
                    // format has one.
                    for (int i = 0; i < 16; i++)
                      values[i] = DataLogHelper.listChannelFormats[i].hasAlphaChar ?
                                      DataLogHelper.sampleData.listVals[i] +
                                      DataLogHelper.listChannelFormats[i].alphaChar :
                                      DataLogHelper.sampleData.listVals[i];
                    string ts = DataLogHelper.sampleData.timeStamp.ToString();
                    // The timestamp is stored as a Julian number, and the "R" format below keeps
                    // the double's full precision in the string.
                    DateTime tsd = DateTime.Parse(ts);
                    double jst = DBMethods.ConvertDateToJulian(tsd.Year, tsd.Month, tsd.Day, tsd.Hour, tsd.Minute, tsd.Second);

                    if (successCounter % 1000 == 0)
                      Debug.WriteLine("Insert #: " + successCounter);

                    DBMethods.InsertSampleToDB(tblName, jst.ToString("R"), trig.ToString(),
                            values, false);
                    successCounter++;
                  }
                  catch (Exception er)
                  {
                    // A failed conversion or insert is counted as an error, and the import
                    // continues.
                    Debug.WriteLine("Error processing[" + errorCounter + "]: trigger: " + trig + " " + er);
                    errorCounter++;
                  }
                }
              }
              // Rejected records count toward samplesDone too, so the loop still ends once WP
              // records have been seen.
              samplesDone = successCounter + errorCounter;
              // calculate sample percentage completed
              if ((samplesDone % 103) == 0)
              {
                // Progress is reported whenever samplesDone is a multiple of 103; for example,
                // 5150 of 10000 gives 51.5, which truncates to 51.
                decimal percentComplete = ((decimal)((decimal)(samplesDone) / (decimal)(WP)) * 100);
                int percentCompleteInt = (int)(percentComplete);
                bgwParse.ReportProgress(percentCompleteInt);
              }
              if (cancelImport)
              {
                // Returning here skips the sorted clone and the OK result below.
                DialogResult = DialogResult.Cancel;
                return;
              }
            }
          }
        }
        // Reached only when the read loop ends without cancellation or an exception, after the
        // file is closed.
        DBMethods.CloneTableSortingByTimeStamp(tblName, Statix.stTempTableName);
      }
      catch (Exception er)
      {
        Debug.WriteLine("Error parsing: " + er);
        DialogResult = DialogResult.No;
        return;
      }
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// ProgressChanged is raised on the UI thread, so the controls can be updated here. Values
    /// outside 1 to 100 are ignored, which keeps the bar's Value within its range.
    /// </summary>
    private void bgwParse_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      if (e.ProgressPercentage > 0 && e.ProgressPercentage <= 100)
      {
        lblSamplesCount.Text = samplesDone.ToString("#,#") + "/" + WP.ToString("#,#") + " samples";
        lblSamplesCount.Invalidate();
        lblSamplesCount.Refresh();
        pbOne.Value = e.ProgressPercentage;
        pbOne.Invalidate();
        pbOne.Refresh();
      }
    }

    private void bgwParse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Closes the form whatever the outcome, because the worker has already set DialogResult.
      Close();
    }

    private void btnCancelImport_Click(object sender, EventArgs e)
    {
      // Only sets the flag, so the worker stops after finishing its current record.
      cancelImport = true;
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
      // Each failed check shows a message and returns, leaving the selection panel in place.
      if (this.txtSDcardFile.Text == "")
      {
        MyMessageBox.Show("Please select an SD card file", MyMessageBox.Icons.EXCLAMATION);
        return;
      }
      fileName = this.txtSDcardFile.Text;
      if (!File.Exists(fileName))
      {
        MyMessageBox.Show("File does not exist", MyMessageBox.Icons.EXCLAMATION);
        return;
      }
      if (this.txtName.Text == "")
      {
        MyMessageBox.Show("Please enter a name", MyMessageBox.Icons.EXCLAMATION);
        return;
      }
      // The name becomes part of a table name, so only letters, digits and underscores are
      // accepted.
      foreach (char c in this.txtName.Text)
      {
        if (!char.IsLetterOrDigit(c) && c != '_')
        {
          MyMessageBox.Show("Please use only letters, digits and underscores in the name", MyMessageBox.Icons.EXCLAMATION);
          return;
        }
      }

      tblName = "tbDataSD_" + this.txtName.Text;

      // A table that already exists with this name is refused, not overwritten.
      if (DBMethods.DoesTableExist(tblName))
      {
        MyMessageBox.Show("A data collection with this name already exists" + "\n" +
                          "Please enter a unique name", MyMessageBox.Icons.CROSS);
        return;
      }

      // The table must exist before the worker starts inserting into tblName.
      DBMethods.CreateTempTable(tblName);
      pnlMakeSelections.Visible = false;
      pnlImporting.Visible = true;
      pnlImporting.Location = new Point(4, 4);
      this.Size = new Size(this.pnlImporting.Width + 10, pnlImporting.Height + yExtra);
      bgwParse.RunWorkerAsync();
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
      OpenFileDialog fileDialog = new OpenFileDialog();
      fileDialog.Filter = "Binary Files |*.BIN;";
      fileDialog.Title = "Browse SD Card binary files";
      if (fileDialog.ShowDialog() == DialogResult.OK)
        this.txtSDcardFile.Text = fileDialog.FileName;

    }

    private void btnCancelBrowse_Click(object sender, EventArgs e)
    {
      // Closes without creating a table or starting the worker.
      this.DialogResult = DialogResult.Cancel;

      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.pbOne = new System.Windows.Forms.ProgressBar();
      this.lblSamplesCount = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnCancelImport = new System.Windows.Forms.Button();
      this.pnlImporting = new System.Windows.Forms.Panel();
      this.pnlMakeSelections = new System.Windows.Forms.Panel();
      this.txtName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.txtSDcardFile = new System.Windows.Forms.TextBox();
      this.btnImport = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.btnCancelBrowse = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.pnlImporting.SuspendLayout();
      this.pnlMakeSelections.SuspendLayout();
      this.SuspendLayout();
      // 
      // pbOne
      // 
      this.pbOne.Location = new System.Drawing.Point(12, 43);
      this.pbOne.Name = "pbOne";
      this.pbOne.Size = new System.Drawing.Size(356, 32);
      this.pbOne.TabIndex = 0;
      // 
      // lblSamplesCount
      // 
      this.lblSamplesCount.AutoSize = true;
      this.lblSamplesCount.Location = new System.Drawing.Point(116, 90);
      this.lblSamplesCount.Name = "lblSamplesCount";
      this.lblSamplesCount.Size = new System.Drawing.Size(0, 13);
      this.lblSamplesCount.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(7, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(344, 24);
      this.label1.TabIndex = 2;
      this.label1.Text = "Importing SD Card Samples to Database";
      // 
      // btnCancelImport
      // 
      this.btnCancelImport.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCancelImport.ForeColor = System.Drawing.Color.Black;
      this.btnCancelImport.Location = new System.Drawing.Point(12, 84);
      this.btnCancelImport.Name = "btnCancelImport";
      this.btnCancelImport.Size = new System.Drawing.Size(87, 40);
      this.btnCancelImport.TabIndex = 3;
      this.btnCancelImport.Text = "Cancel";
      this.btnCancelImport.UseVisualStyleBackColor = false;
      this.btnCancelImport.Click += new System.EventHandler(this.btnCancelImport_Click);
      // 
      // pnlImporting
      // 
      this.pnlImporting.BackColor = System.Drawing.Color.Gainsboro;
      this.pnlImporting.Controls.Add(this.label1);
      this.pnlImporting.Controls.Add(this.btnCancelImport);
      this.pnlImporting.Controls.Add(this.pbOne);
      this.pnlImporting.Controls.Add(this.lblSamplesCount);
      this.pnlImporting.Location = new System.Drawing.Point(6, 201);
      this.pnlImporting.Name = "pnlImporting";
      this.pnlImporting.Size = new System.Drawing.Size(380, 133);
      this.pnlImporting.TabIndex = 4;
      // 
      // pnlMakeSelections
      // 
      this.pnlMakeSelections.BackColor = System.Drawing.Color.Gainsboro;
      this.pnlMakeSelections.Controls.Add(this.txtName);
      this.pnlMakeSelections.Controls.Add(this.label2);
      this.pnlMakeSelections.Controls.Add(this.btnBrowse);
      this.pnlMakeSelections.Controls.Add(this.txtSDcardFile);
      this.pnlMakeSelections.Controls.Add(this.btnImport);
      this.pnlMakeSelections.Controls.Add(this.label3);
      this.pnlMakeSelections.Controls.Add(this.btnCancelBrowse);
      this.pnlMakeSelections.Controls.Add(this.label5);
      this.pnlMakeSelections.Location = new System.Drawing.Point(4, 4);
      this.pnlMakeSelections.Name = "pnlMakeSelections";
      this.pnlMakeSelections.Size = new System.Drawing.Size(380, 192);
      this.pnlMakeSelections.TabIndex = 5;
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(12, 111);
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(250, 20);
      this.txtName.TabIndex = 6;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(5, 80);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(370, 24);
      this.label2.TabIndex = 8;
      this.label2.Text = "Enter a Name to Refer to this Imported Data";
      // 
      // btnBrowse
      // 
      this.btnBrowse.Location = new System.Drawing.Point(268, 44);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(100, 23);
      this.btnBrowse.TabIndex = 7;
      this.btnBrowse.Text = "Browse";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // txtSDcardFile
      // 
      this.txtSDcardFile.Location = new System.Drawing.Point(12, 46);
      this.txtSDcardFile.Name = "txtSDcardFile";
      this.txtSDcardFile.Size = new System.Drawing.Size(250, 20);
      this.txtSDcardFile.TabIndex = 6;
      // 
      // btnImport
      // 
      this.btnImport.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnImport.ForeColor = System.Drawing.Color.Black;
      this.btnImport.Location = new System.Drawing.Point(268, 145);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new System.Drawing.Size(100, 40);
      this.btnImport.TabIndex = 4;
      this.btnImport.Text = "Import Data";
      this.btnImport.UseVisualStyleBackColor = false;
      this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(8, 8);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(312, 24);
      this.label3.TabIndex = 2;
      this.label3.Text = "Select an SD Card .bin File to Import";
      // 
      // btnCancelBrowse
      // 
      this.btnCancelBrowse.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCancelBrowse.ForeColor = System.Drawing.Color.Black;
      this.btnCancelBrowse.Location = new System.Drawing.Point(12, 145);
      this.btnCancelBrowse.Name = "btnCancelBrowse";
      this.btnCancelBrowse.Size = new System.Drawing.Size(87, 40);
      this.btnCancelBrowse.TabIndex = 3;
      this.btnCancelBrowse.Text = "Cancel";
      this.btnCancelBrowse.UseVisualStyleBackColor = false;
      this.btnCancelBrowse.Click += new System.EventHandler(this.btnCancelBrowse_Click);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(9, 97);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(0, 13);
      this.label5.TabIndex = 1;
      // 
      // ParseSD
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Gray;
      this.ClientSize = new System.Drawing.Size(398, 450);
      this.Controls.Add(this.pnlMakeSelections);
      this.Controls.Add(this.pnlImporting);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(365, 124);
      this.Name = "ParseSD";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.pnlImporting.ResumeLayout(false);
      this.pnlImporting.PerformLayout();
      this.pnlMakeSelections.ResumeLayout(false);
      this.pnlMakeSelections.PerformLayout();
      this.ResumeLayout(false);

    }
  }

}
