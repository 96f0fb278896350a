using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace WorkBench
{
    public partial class PurgeTables : Form
    {
        private CheckBox[] chks;
        private GroupBox gb;

        public string[] selectedDevices;
        public int selectedCount;

        /// <summary>
        /// Builds one checkbox per row of tablesTable and sizes the form to fit them.
        /// </summary>
        public PurgeTables(DataTable tablesTable, DataTable devicesTable)
        {
            InitializeComponent();

            // Init open DialogResult to cancel
            btnCancel.DialogResult = DialogResult.Cancel;

            // Grab # of rows in Table, for generating correct size form
            int i = tablesTable.Rows.Count;
            chks = new CheckBox[i];
            // Sized for every row so all boxes can be picked. Only the first selectedCount entries
            // hold picks from the last Purge click.
            selectedDevices = new string[i];

            // We want to remove the "tbData_" from each of the table names
            // Form will display the device name, not the device database table name. (tbData_SERIAL)
            for (int cnt = 0; cnt < i; cnt++)
            {
                String tableName = tablesTable.Rows[cnt][1].ToString();
                // The first seven characters are dropped without checking them, for example
                // "tbData_e40_A" becomes "e40_A", the serial the caller puts back after "tbData_".
                tableName = tableName.Substring("tbData_".Length);
                chks[cnt] = new CheckBox();
                chks[cnt].Location = new Point(25, 60 + (cnt * 30));
                // Name keeps the stripped table name, which is returned to the caller. Text shows
                // the device name.
                chks[cnt].Name = tableName;
                chks[cnt].Size = new Size(200, 17);
                chks[cnt].UseVisualStyleBackColor = true;
                chks[cnt].Visible = true;

                // With no matching device row the text stays empty. With several matches the last
                // one wins.
                for (int j = 0; j < devicesTable.Rows.Count; j++)
                    if (tableName == devicesTable.Rows[j][0].ToString())
                        chks[cnt].Text = devicesTable.Rows[j][1].ToString();
                Controls.Add(chks[cnt]);

                selectedDevices[cnt] = String.Empty;
            }

            // Add GroupBox
            gb = new GroupBox();
            gb.Location = new Point(15, 45);
            gb.Name = "boxDevices";
            // Height grows 30 px per row, so 3 rows give 45 + 60 = 105.
            gb.Size = new Size(255, 45 + ((i - 1) * 30));
            gb.SendToBack();
            Controls.Add(gb);

            // Reposition controls below the device list
            chkSelectAll.Location = new Point(25, 70 + (i * 30));
            btnPurge.Location = new Point(54, 115 + (i * 30));
            btnCancel.Location = new Point(159, 115 + (i * 30));

            // With 3 rows the form height is 174 + 90 = 264.
            this.Size = new Size(292, 174 + (i * 30));
        }

        /// <summary>
        /// SelectAll state changed for chkSelectAll, iterate through array of checkboxes, set checked accordingly
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                foreach (CheckBox chk in chks)
                    chk.Checked = true;
            }
            else
            {
                foreach (CheckBox chk in chks)
                    chk.Checked = false;
            }
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            int j = 0;
            foreach (CheckBox chk in chks)
                if (chk.Checked)
                {
                    selectedDevices[j] = chk.Name; j++;
                }

            selectedCount = j;

            if (j > 0)
            {
                // Ask for confirmation before purging
                DialogResult res = MessageBox.Show("Are you sure you wish to clear all data for the selected device(s)?", "Confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                {
                    // Only a confirmed Yes closes the dialog. Answering No leaves it open with the
                    // selection intact.
                    DialogResult = DialogResult.Yes;
                    Close();
                }
            }
            else
                MessageBox.Show("Please select a device to purge its database");
        }
    }
}
