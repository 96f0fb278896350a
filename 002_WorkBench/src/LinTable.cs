/*
 * Shows a 64-value linearization table as 32 grid rows, with inputs in linData[0..31] and outputs
 * in linData[32..63], and lets the user edit, clear, save or reload it. The constructors fill
 * linData and the grid either from device registers read over TcpRtuWrap or from a supplied list,
 * then switch to the grid view. LoadView toggles between the grid and a list of saved table names,
 * and rewires the shared OK and Cancel buttons for each view. ValidateAndExtractData copies the
 * grid back into linData; OK, which closes with DialogResult.OK, and Save both run it first, and
 * Save then stores linData in the database under a name from LinSave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.ProductInfo;
using Define.Utilities;
using WorkBench.DataClasses;

namespace WorkBench
{
    public partial class LinTable : Form
    {
        /// <summary>
        /// Holds 64 signed values, the 32 inputs followed by the 32 outputs. The constructors set
        /// it, and ValidateAndExtractData overwrites it, so after an OK result it holds the grid's
        /// validated contents.
        /// </summary>
        public short[] linData;
        /// <summary>
        /// VIEW_LIN shows the grid and TABLE_NAMES shows the saved-name list. NULL is only the
        /// starting state, so the first LoadView call has no handlers to detach.
        /// </summary>
        enum ViewState
        {
            VIEW_LIN,
            TABLE_NAMES,
            NULL
        }
        private ViewState viewState = ViewState.NULL;

        /// <summary>
        /// ValidateAndExtractData records one of these codes and maps each code other than NONE to
        /// its own message.
        /// </summary>
        enum err
        {
            NONE,
            ATLEAST_TWO,
            BAD_VALUES,
            IN_DONT_ASCEND,
            OUT_OF_RANGE
        }

        /// <summary>
        /// These bounds are the range of a short, so the (short) casts in validation cannot
        /// overflow.
        /// </summary>
        private int min = -32768;
        private int max = 32767;
        private IContainer components = null;

        public LinTable(IMDataClass imData)
        {
            InitializeComponent();
            ushort[] vals = new ushort[64];
            try
            {
                bool success;
                // Merlin Sentry devices take the two-block GF40 read; every other device goes
                // through GetLinTable.
                if (Statix.device.isMerlinSentry)
                {
                    success = GetLinTable_GF40(ref vals);
                }
                else
                {
                    success = GetLinTable(imData, ref vals);
                }
                if (!success)
                {
                    MyMessageBox.Show("Error reading linearization data from the device", MyMessageBox.Icons.CROSS);

                    return;
                }

                linData = new short[64];
                for (int i = 0; i < 64; ++i)
                {
                    linData[i] = MyConvert.U16_to_S16(vals[i]);
                }

                // String columns let Clear put empty text in a cell, and validation parses that
                // text itself.
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("#", typeof(string));
                dtbl.Columns.Add("       Input", typeof(string));
                dtbl.Columns.Add("       Output", typeof(string));
                for (int i = 0; i < 32; ++i)
                {
                    // Row i pairs input linData[i] with output linData[i + 32]; for example, row
                    // "1" shows indexes 0 and 32.
                    dtbl.Rows.Add(new object[] { (i + 1).ToString(), linData[i].ToString(), linData[i + 32].ToString() });
                }

                dgvLinTable.DataSource = dtbl;
            }
            catch (Exception)
            {
                MyMessageBox.Show("Error reading linearization data from the device", MyMessageBox.Icons.CROSS);
            }

            // Sorting is turned off because validation and loading address rows by index and need
            // row 1 to stay first.
            foreach (DataGridViewColumn dC in dgvLinTable.Columns)
            {
                dC.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            LoadView(ViewState.VIEW_LIN);
        }

        /// <summary>
        /// Expects exactly 64 entries, inputs first and outputs second, since the grid reads
        /// indexes up to i + 32 = 63.
        /// </summary>
        public LinTable(List<short> altListLinTable)
        {
            InitializeComponent();

            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("#", typeof(string));
            dtbl.Columns.Add("       Input", typeof(string));
            dtbl.Columns.Add("       Output", typeof(string));
            for (int i = 0; i < 32; ++i)
            {
                dtbl.Rows.Add(new object[] { (i + 1).ToString(), altListLinTable[i].ToString(), altListLinTable[i + 32].ToString() });
            }

            dgvLinTable.DataSource = dtbl;
            linData = new short[64];
            for (int i = 0; i < altListLinTable.Count; ++i)
            {
                linData[i] = altListLinTable[i];
            }

            LoadView(ViewState.VIEW_LIN);
        }

        /// <summary>Old generation: the staged table of a GF40 / Zen16 input.</summary>
        public LinTable(List<short> altListLinTable, MeterType meterType) : this(altListLinTable)
        {
        }

        /// <summary>Old generation: reads input chNum's table from a GF40 / Zen16 meter.</summary>
        public LinTable(int chNum, MeterType meterType) : this(ReadLinTable_OldGen(chNum, meterType))
        {
        }

        /// <summary>
        /// GF40: the two 32-register blocks at 0xFF; Zen16: the channel written to register 8223,
        /// then 64 registers at 3327. A failed read shows the error and gives an empty table.
        /// </summary>
        private static List<short> ReadLinTable_OldGen(int chNum, MeterType meterType)
        {
            // The result always has 64 entries, so the list constructor can index up to 63.
            ushort[] vals = new ushort[64];
            bool success;
            try
            {
                // For Zen16 the channel is written to the module-select register first, and &&
                // skips the 64-register read at 3327 if that write fails.
                success = meterType == MeterType.GF40
                    ? GetLinTable_GF40(ref vals)
                    : TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)chNum) && TcpRtuWrap.ReadRegisterBlock(ref vals, 3327, 64);
            }
            catch (Exception)
            {
                success = false;
            }
            if (!success)
            {
                MyMessageBox.Show("Error reading linearization data from the device", MyMessageBox.Icons.CROSS);
                // A failed read yields an all-zero table instead of no table.
                vals = new ushort[64];
            }
            return new List<ushort>(vals).ConvertAll(MyConvert.U16_to_S16);
        }

        /// <summary>
        /// The old view's handlers are removed before the new ones are added; without this, the
        /// buttons would pile up handlers across view switches, and one click would run both the
        /// apply and the load-list action.
        /// </summary>
        private void LoadView(ViewState viewState)
        {
            if (this.viewState == ViewState.VIEW_LIN)
            {
                this.btnCancel.Click -= btnClose_Click;
                this.btnOk.Click -= btnApply_Click;
            }
            if (this.viewState == ViewState.TABLE_NAMES)
            {
                this.btnCancel.Click -= btnBack_Click;
                this.btnOk.Click -= btnLoadList_Click;
            }

            this.viewState = viewState;

            if (this.viewState == ViewState.VIEW_LIN)
            {
                this.btnCancel.Click += btnClose_Click;
                this.btnOk.Click += btnApply_Click;
            }
            if (this.viewState == ViewState.TABLE_NAMES)
            {
                this.btnCancel.Click += btnBack_Click;
                this.btnOk.Click += btnLoadList_Click;
            }

            {
                // The grid, with its Load, Clear and Save buttons, shares the form's area with
                // listOne, so exactly one of the two is visible.
                dgvLinTable.Visible = btnLoad.Visible = btnClear.Visible = btnSave.Visible = this.viewState == ViewState.VIEW_LIN;
                listOne.Visible = this.viewState == ViewState.TABLE_NAMES;
            }
        }

        /// <summary>
        /// The columns come from the bound DataTable, so this styling depends on a constructor
        /// having set DataSource before the form loads.
        /// </summary>
        private void LinTable_Load(object sender, EventArgs e)
        {
            dgvLinTable.Columns[0].Width = 28;
            dgvLinTable.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLinTable.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLinTable.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLinTable.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLinTable.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLinTable.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Returns false on any failed step or exception, which callers turn into an error message.
        /// </summary>
        private static bool GetLinTable(IMDataClass imData, ref ushort[] linData)
        {
            var iLinRegister = Statix.device.isZen ? 3327 : 0xFF;
            linData = new ushort[64];

            try
            {
                if (Statix.device.isZen)
                {
                    // On Zen devices the channel must be selected before the shared table
                    // registers hold that channel's data.
                    if (!TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)imData.channelAsInt))
                    {
                        return false;
                    }
                }
                else if (Statix.device.deviceType == DeviceType.MERLIN || Statix.device.deviceType == DeviceType.LOGICZEN)
                {
                    // Sets a static station ID on TcpRtuWrap, and that value persists for later
                    // calls made through it.
                    TcpRtuWrap.stationID = (byte)imData.stationID;
                }

                if (!TcpRtuWrap.ReadRegisterBlock(ref linData, iLinRegister, 64))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads inputs from 0xFF and outputs from 0xFF + 32 as two 32-register blocks, then joins
        /// them into the same inputs-then-outputs layout that the other readers return.
        /// </summary>
        private static bool GetLinTable_GF40(ref ushort[] linData)
        {
            linData = new ushort[64];

            try
            {
                ushort[] input = new ushort[32];
                ushort[] output = new ushort[32];

                if (!TcpRtuWrap.ReadRegisterBlock(ref input, 0xFF, 32))
                {
                    return false;
                }

                if (!TcpRtuWrap.ReadRegisterBlock(ref output, 0xFF + 32, 32))
                {
                    return false;
                }

                for (int i = 0; i < 32; ++i)
                {
                    linData[i] = input[i];
                    linData[i + 32] = output[i];
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// After Clear, validation reports ATLEAST_TWO until rows 1 and 2 are filled in again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 32; i++)
            {
                dgvLinTable.Rows[i].Cells[1].Value = "";
                dgvLinTable.Rows[i].Cells[2].Value = "";
            }
            dgvLinTable.Refresh();
        }

        /// <summary>
        /// The dialog closes with OK only when validation passes, at which point linData holds the
        /// grid values.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!ValidateAndExtractData())
            {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Validation runs first so that linData matches the grid before it is written; nothing is
        /// stored if the name dialog is cancelled.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateAndExtractData())
            {
                return;
            }

            LinSave dlg = new LinSave();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                DBMethods.WriteLinTableToDB(dlg.name, this.linData);
            }
        }

        /// <summary>
        /// Rows 1 and 2 must be filled; a later row with either cell blank reuses the previous
        /// row's pair; inputs must not decrease; every value must fit a short. For example, rows
        /// (0,0), (100,50) and a blank row store (100,50) in row 3. Each row is written into
        /// linData as soon as it is parsed, so a failed run can leave linData partly changed.
        /// </summary>
        private bool ValidateAndExtractData()
        {
            err CurrentError = err.NONE;
            int last_in = -1;
            int last_out = -1;
            for (int i = 0; i < 32; ++i)
            {
                try
                {
                    if (i == 0 || i == 1)
                    {
                        // A null cell makes ToString throw, and the outer catch reports that as
                        // BAD_VALUES.
                        if (dgvLinTable.Rows[i].Cells[1].Value.ToString() == ""
                        || dgvLinTable.Rows[i].Cells[2].Value.ToString() == "")
                        {
                            CurrentError = err.ATLEAST_TWO;
                        }
                    }

                    // Once an error is set, later rows are no longer parsed, though a blank row 2
                    // can still replace an error from row 1.
                    if (CurrentError == err.NONE)
                    {
                        if (i == 0)
                        {
                            last_in = Convert.ToInt32(dgvLinTable.Rows[i].Cells[1].Value.ToString());
                            last_out = Convert.ToInt32(dgvLinTable.Rows[i].Cells[2].Value.ToString());

                            if (!(last_in >= min && last_in <= max && last_out >= min && last_out <= max))
                            {
                                CurrentError = err.OUT_OF_RANGE;
                                break;
                            }

                            this.linData[i] = (short)last_in;
                            this.linData[i + 32] = (short)last_out;
                        }
                        else
                        {
                            try
                            {
                                string tmp_in = dgvLinTable.Rows[i].Cells[1].Value.ToString();
                                string tmp_out = dgvLinTable.Rows[i].Cells[2].Value.ToString();

                                // If either cell is blank, both are replaced, so a half-filled row
                                // repeats the whole previous point.
                                if (tmp_in == "" || tmp_out == "")
                                {
                                    tmp_in = last_in.ToString();
                                    tmp_out = last_out.ToString();
                                }

                                int value_in = Convert.ToInt32(tmp_in);
                                int value_out = Convert.ToInt32(tmp_out);

                                if (!(value_in >= min && value_in <= max && value_out >= min && value_out <= max))
                                {
                                    CurrentError = err.OUT_OF_RANGE;
                                    break;
                                }

                                // Equal inputs pass, as in 10 then 10, while 10 then 5 fails; the
                                // failing row is still stored before the error is reported.
                                if (value_in < last_in)
                                { CurrentError = err.IN_DONT_ASCEND; }

                                this.linData[i] = (short)value_in;
                                this.linData[i + 32] = (short)value_out;

                                last_in = value_in;
                                last_out = value_out;
                            }
                            catch
                            {
                                CurrentError = err.BAD_VALUES;
                            }
                        }
                    }
                }
                catch
                {
                    CurrentError = err.BAD_VALUES;
                }
            }

            if (CurrentError != err.NONE)
            {
                string s = "";
                switch (CurrentError)
                {
                    case err.ATLEAST_TWO:
                        s = "You must fill out rows 1 and 2."; break;
                    case err.BAD_VALUES:
                        s = "Bad values. Please check you have only entered numbers."; break;
                    case err.IN_DONT_ASCEND:
                        s = "Input values must be in ascending or equal order."; break;
                    case err.OUT_OF_RANGE:
                        s = "Values must be between -32768 and 32767."; break;
                }
                MyMessageBox.Show(s, MyMessageBox.Icons.CROSS);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancel in the grid view closes the dialog without touching linData.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// If the names cannot be read, the form stays in the grid view.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            string[] tableNames = null;
            if (!DBMethods.GetLinTableNamesFromDB(ref tableNames))
            {
                MyMessageBox.Show("Unable to retrieve lin tables from the database", MyMessageBox.Icons.CROSS);

                return;
            }

            this.listOne.Items.Clear();
            foreach (string s in tableNames)
            {
                this.listOne.Items.Add(s);
            }

            LoadView(ViewState.TABLE_NAMES);
        }

        /// <summary>
        /// Copies only into the grid; linData changes later, when OK or Save validates. The stored
        /// table needs 64 entries in the inputs-then-outputs layout.
        /// </summary>
        private void btnLoadList_Click(object sender, EventArgs e)
        {
            if (this.listOne.SelectedItem == null)
            {
                MyMessageBox.Show("Please select a table name or click cancel to return.", MyMessageBox.Icons.CROSS);

                return;
            }

            string name = this.listOne.SelectedItem.ToString();
            short[] table = null;
            if (!DBMethods.GetLinTableFromDB(name, ref table))
            {
                MyMessageBox.Show("Unable to retrieve lin table from the database", MyMessageBox.Icons.CROSS);

                return;
            }

            for (int i = 0; i < 32; i++)
            {
                dgvLinTable.Rows[i].Cells[1].Value = table[i].ToString();
                dgvLinTable.Rows[i].Cells[2].Value = table[i + 32].ToString();
            }

            LoadView(ViewState.VIEW_LIN);
        }

        /// <summary>
        /// Returns to the grid without changing any cell.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            LoadView(ViewState.VIEW_LIN);
        }
    }
}
