using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.DataLogReader;
using WorkBench.UserControls;
using Xunit;

namespace WorkBench.Tests
{
    /// <summary>
    /// Points Statix.appDataDir (where DBMethods keeps its file) at a fresh folder for the tests.
    /// </summary>
    public class TempAppData : IDisposable
    {
        readonly string previous = Statix.appDataDir;
        /// <summary>
        /// The folder ends in a separator and is not created here. Dispose deletes it.
        /// </summary>
        public readonly string dir = Path.Combine(Path.GetTempPath(), "wb-db-" + Guid.NewGuid().ToString("N")) + "/";

        public TempAppData()
        {
            Statix.appDataDir = dir;
        }

        public void Dispose()
        {
            Statix.appDataDir = previous;
            // A failed delete, for example of a file still held open, must not fail the run.
            try { Directory.Delete(dir, true); } catch { }
        }
    }

    /// <summary>
    /// All DatabaseTests share one folder and so one database file. Each test therefore uses its
    /// own source, device and table names.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<TempAppData> { }

    [Collection("Database")]
    public class DatabaseTests
    {
        static readonly DateTime t0 = new DateTime(2021, 3, 7, 14, 5, 9);

        /// <summary>
        /// A poll table as DataLogHelper fills it: Date, Trigger, Channel1..16; one sample a minute.
        /// </summary>
        static DataTable PollTable(int samples, bool newestFirst)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Trigger", typeof(string));
            for (int x = 1; x < 17; x++) dt.Columns.Add("Channel" + x, typeof(string));
            for (int n = 0; n < samples; n++)
            {
                // With newestFirst, rows run from sample samples - 1 down to 0, but each row keeps
                // its own time and values.
                int k = newestFirst ? samples - 1 - n : n;
                // Channel c of sample k is k + c/10, so channel 16 is k + 1.6.
                dt.Rows.Add(new object[] { t0.AddMinutes(k), "26" }.Concat(Enumerable.Range(1, 16).Select(c => (object)(k + c / 10m).ToString())).ToArray());
            }
            return dt;
        }

        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true).Single();
        }

        [Fact]
        public void DVSettClass_ReadsBackWhatSaveDVSettStored()
        {
            // The order SDCard_Parse uses once an import is done
            Assert.True(DBMethods.InsertNewRowIntoDataViewerSettingsTable(false, "", "run 1"));
            int id = -1;
            Assert.True(DBMethods.GetDataSourceIDForSDCard("run 1", ref id));

            DVSettClass s = new DVSettClass(id);
            Assert.Equal(id, s.dataSourceID);
            Assert.Equal("run 1", s.dataSourceName);
            // A new data source starts with a 2-minute auto-scroll range and "$CH_NAME" titles.
            Assert.Equal(TimeSpan.FromMinutes(2), s.autoScrollRange);
            Assert.Equal("$CH_NAME", s.ch_SubGraph_Labels[0].title);

            s.autoScroll = true;
            s.autoScrollRange = new TimeSpan(0, 1, 30, 5);
            s.lineBreakEnabled = true;
            s.lineBreakRange = TimeSpan.FromDays(2);
            s.excludeOverEnabled = true;
            s.excludeOverVal = 7;
            s.previewSamples = 250;
            s.dtStart = t0;
            s.dtEnd = t0.AddDays(1);
            s.tot_SubGraph_Labels[9] = new GraphLabels("Tot 10", "When", "Litres");
            s.aux_SubGraph_Labels[15] = new GraphLabels("Aux 16", "When", "mA");
            Assert.True(DBMethods.SaveDVSett(s));   // SettingsMainContainer's Done

            DVSettClass back = new DVSettClass(id);
            Assert.True(back.autoScroll && back.lineBreakEnabled && back.excludeOverEnabled);
            Assert.Equal(s.autoScrollRange, back.autoScrollRange);
            Assert.Equal(s.lineBreakRange, back.lineBreakRange);
            Assert.Equal(7, back.excludeOverVal);
            Assert.Equal(250, back.previewSamples);
            Assert.Equal(t0, back.dtStart);
            Assert.Equal(t0.AddDays(1), back.dtEnd);
            Assert.Equal("Litres", back.tot_SubGraph_Labels[9].y_axis);
            Assert.Equal("Aux 16", back.aux_SubGraph_Labels[15].title);
            Assert.Equal("mA", back.aux_SubGraph_Labels[15].y_axis);
        }

        [Fact]
        public void SDImport_StoresCollectionAsDataSource_AndRemoveDropsIt()
        {
            // SDCard_Parse's completion, then DatabaseManager's list and remove
            DBMethods.InsertNewRowIntoDataViewerSettingsTable(false, "", "card");
            int id = -1;
            DBMethods.GetDataSourceIDForSDCard("card", ref id);
            // A source's sample table is named by the prefix plus its ID.
            string table = DBMethods.dataTablePrefix + id;
            Assert.False(DBMethods.DoesTableExist(table));
            Assert.True(DBMethods.CreateNewDeviceDataTable(table));

            DataLogCollection c = new DataLogCollection();
            for (int n = 0; n < 3; n++)
            {
                SingleDataLogEntry e = new SingleDataLogEntry { timestamp = t0.AddSeconds(n), trigger = 26 };
                e.listLogValues.Add(new DataLogValue(new DataLogTypeInfo(DataLogType.INPUT, 1), "1." + n));
                e.listLogValues.Add(new DataLogValue(new DataLogTypeInfo(DataLogType.TOT, 10), "10" + n));
                e.listLogValues.Add(new DataLogValue(new DataLogTypeInfo(DataLogType.AUX, 16), "-" + n));
                // Trigger 26 is one the collection keeps. Entries with a trigger it does not
                // support are left out.
                c.AddLogIfTriggerIsSupported(e);
            }
            Assert.True(DBMethods.InsertDataLogCollectionIntoTable(table, c));

            DataSource ds = DBMethods.GetAllDataSources().Single(d => d.dataSourceID == id);
            Assert.False(ds.isOnlineSource);
            Assert.Equal(3, ds.sampleCount);
            DataTable dt = null;
            Assert.True(DBMethods.GenericDBread("SELECT DateTime(TimeStamp), Ch1, Tot10, Aux16 FROM " + table + " WHERE ID = 3", ref dt));
            // ID 3 is entry n = 2, at t0 + 2 s.
            Assert.Equal(new object[] { "2021-03-07 14:05:11", "1.2", "102", "-2" }, dt.Rows[0].ItemArray);

            DBMethods.DropTable(table);
            DBMethods.RemoveFromDVSettTable(id);
            Assert.DoesNotContain(DBMethods.GetAllDataSources(), d => d.dataSourceID == id);
            // Once removed, the source leaves DVSettClass at dataSourceID -1.
            Assert.Equal(-1, new DVSettClass(id).dataSourceID);
        }

        [Fact]
        public void OnlineRange_BoundsFromSamples_SavesChoice_AndCountsJulianRange()
        {
            Statix.devSerial = "S100";
            Statix.stSourceTableName = "tbData_S100";
            // the poll reads backwards, newest first; the table still runs oldest first
            Assert.True(DBMethods.InsertDataToDatabaseBackwards("S100", PollTable(30, true)));

            using (OnlineRangeUC uc = new OnlineRangeUC())
            {
                // The earliest sample sets the from-date's lower bound.
                Assert.Equal(t0, Find<DateTimePicker>(uc, "dtpFromDate").MinDate);
                Find<DateTimePicker>(uc, "dtpFromDate").Value = t0.AddMinutes(10);
                Find<DateTimePicker>(uc, "dtpFromTime").Value = t0.AddMinutes(10);
                // Reading the start date also saves the choice as VIEW_FROM, which is checked
                // below.
                double fromJulian = uc.GetSelectedStartDateAsJulian();

                // rows 10..29 are at or after the chosen time; ID order follows time
                Assert.Equal(20, DBMethods.GetNumRowsInTable(Statix.stSourceTableName, fromJulian, fromJulian + 1));
                DataTable dt = null;
                DBMethods.GenericDBread("SELECT ID, DateTime(TimeStamp), V16 FROM " + Statix.stSourceTableName + " WHERE TimeStamp >= "
                                        + fromJulian.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + " ORDER BY TimeStamp ASC", ref dt);
                // IDs start at 1, so ID 11 is sample 10. Its V16 is 10 + 1.6.
                Assert.Equal(new object[] { 11L, "2021-03-07 14:15:09", "11.6" }, dt.Rows[0].ItemArray);
            }

            DVSettClass_Online online = new DVSettClass_Online("S100");
            Assert.Equal(ConnectedDisplayRangeType.VIEW_FROM, online.onlineDisplayRangeType);
            Assert.Equal(t0.AddMinutes(10), online.viewFromDT);

            using (OnlineRangeUC uc = new OnlineRangeUC())
            {
                uc.radViewLatest.Checked = true;
                Find<NumericUpDown>(uc, "numLatestVal").Value = 3;
                Find<ComboBox>(uc, "cmbLatestVal").SelectedIndex = 2;   // days
                // This is called only to save the View Latest choice: 3 days.
                uc.GetSelectedStartDateAsJulian();
            }
            online = new DVSettClass_Online("S100");
            Assert.Equal(ConnectedDisplayRangeType.VIEW_LATEST, online.onlineDisplayRangeType);
            Assert.Equal(TimeSpan.FromDays(3), online.viewLatestTimespan);
            using (OnlineRangeUC uc = new OnlineRangeUC())
            {
                Assert.True(uc.radViewLatest.Checked);
                Assert.Equal(3, Find<NumericUpDown>(uc, "numLatestVal").Value);
            }
        }

        [Fact]
        public void MissingTables_LeaveCallersAtTheirDefaults()
        {
            Statix.devSerial = "NONE";
            Statix.stSourceTableName = "tbData_NONE";
            using (OnlineRangeUC uc = new OnlineRangeUC())
            {
                // With no table the bound stays at the picker's own minimum date.
                Assert.Equal(new DateTime(1753, 1, 1), Find<DateTimePicker>(uc, "dtpFromDate").MinDate);
                Assert.True(uc.radViewFrom.Checked);
                // The user picks a from-date, then drags the slider
                Find<DateTimePicker>(uc, "dtpFromDate").Value = new DateTime(2024, 5, 1);
                TrackBar tbar = Find<TrackBar>(uc, "tbarFrom");
                tbar.Value = 500;
                // OnScroll is protected. Invoking it raises Scroll the way a drag does.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tbar, new object[] { EventArgs.Empty });
                Assert.True(uc.radViewFrom.Checked);
            }
            Assert.Equal(ConnectedDisplayRangeType.NULL, new DVSettClass_Online("NONE").onlineDisplayRangeType);
            Assert.Equal(0, DBMethods.GetNumRowsInTable("tbData_NONE"));
            DataTable dt = null;
            // A missing table makes the read fail and leaves dt null.
            Assert.False(DBMethods.GenericDBread("SELECT DateTime(MAX(TimeStamp)) FROM tbData_NONE", ref dt));
            Assert.Null(dt);
        }

        [Fact]
        public void PurgeTables_ListsDeviceTables_AndPurgeRestartsIDs()
        {
            DBMethods.InsertNewDeviceToDB("P7", "Boiler", new string[16], new string[16]);
            DBMethods.monitorInsertDataToDatabase("P7", PollTable(5, false));

            // purgeDatabaseToolStripMenuItem_Click builds the dialog from these two tables
            using (PurgeTables f = new PurgeTables(DBMethods.GetTablesList(), DBMethods.GetAllDevicesInTbDevices()))
            {
                CheckBox chk = f.Controls.OfType<CheckBox>().Single(c => c.Name == "P7");
                Assert.Equal("Boiler", chk.Text);
                Assert.True(DBMethods.ClearTable("tbData_" + chk.Name));
                // Resetting the counter makes the next insert start again at ID 1.
                Assert.True(DBMethods.ResetAutoIncrement("tbData_" + chk.Name));
            }
            Assert.Equal(0, DBMethods.GetNumRowsInTable("tbData_P7"));
            DBMethods.monitorInsertDataToDatabase("P7", PollTable(1, false));
            DataTable dt = null;
            DBMethods.GenericDBread("SELECT ID FROM tbData_P7", ref dt);
            Assert.Equal(1L, dt.Rows[0][0]);
        }

        [Fact]
        public void GraphSettings_SavedFromThePanel_AreLoadedByTheNextPanel()
        {
            using (GraphSettUC uc = new GraphSettUC(DVtype.OFFLINE))
            {
                uc.chkAutoScroll.Checked = true;
                uc.numDays.Value = 1; uc.numHours.Value = 2; uc.numMins.Value = 3; uc.numSecs.Value = 4;
                uc.chkLineBreak.Checked = true;
                uc.numLineBreak.Value = 2;
                // Index 3 is weeks, so 2 weeks gives 14 days.
                uc.cmbLineBreak.SelectedIndex = 3; // weeks
                uc.chkExcludeOver.Checked = true;
                uc.numExcludeOverVal.Value = 50;
                uc.numPreviewSamples.Value = 250;
                GraphSettClass.SaveGraphSettToClassAndDB(uc);
            }
            // The statics are cleared so the next panel's values can only come from the database.
            GraphSettClass.autoScroll = false;
            GraphSettClass.autoScrollRange = TimeSpan.Zero;
            GraphSettClass.lineBreakRange = TimeSpan.Zero;
            GraphSettClass.previewSamples = 10;

            using (GraphSettUC uc = new GraphSettUC(DVtype.OFFLINE))
            {
                Assert.True(uc.chkAutoScroll.Checked);
                Assert.Equal(new TimeSpan(1, 2, 3, 4), GraphSettClass.autoScrollRange);
                Assert.Equal(new TimeSpan(14, 0, 0, 0), GraphSettClass.lineBreakRange);
                Assert.Equal(3, uc.cmbLineBreak.SelectedIndex);
                Assert.Equal(2, uc.numLineBreak.Value);
                Assert.True(uc.chkExcludeOver.Checked);
                Assert.Equal(50, uc.numExcludeOverVal.Value);
                Assert.Equal(250, uc.numPreviewSamples.Value);
                uc.numLineBreak.Value = 37;
                uc.cmbLineBreak.SelectedIndex = 4; // months
                GraphSettClass.SaveGraphSettToClassAndDB(uc);
            }
            using (GraphSettUC uc = new GraphSettUC(DVtype.OFFLINE))
            {
                Assert.Equal(4, uc.cmbLineBreak.SelectedIndex);
                Assert.Equal(37, uc.numLineBreak.Value);
                GraphSettClass.SaveGraphSettToClassAndDB(uc);
                // Index 4 counts a month as 30 days, so 37 months gives 1110 days.
                Assert.Equal(new TimeSpan(1110, 0, 0, 0), GraphSettClass.lineBreakRange);
            }
        }
    }
}
