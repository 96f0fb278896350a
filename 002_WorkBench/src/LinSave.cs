/*
 * A small modal dialog asks for a table name. OK trims the text and closes with DialogResult.OK
 * only when something is left. Cancel and Escape close with DialogResult.Cancel through the
 * button's own result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Asks for the name a linearisation table is saved under (LinTable's Save). OK only with a
    /// name; the name is in name.
    /// </summary>
    public class LinSave : Form
    {
        /// <summary>
        /// The trimmed text is set even when OK is rejected, so it should be read only after the
        /// dialog returns OK.
        /// </summary>
        public string name = "";
        private readonly TextBox txtName = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public LinSave()
        {
            Text = "Save linearisation table";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 90);

            var lblName = new Label { Text = "Name", Location = new Point(12, 15), AutoSize = true };
            txtName.Location = new Point(60, 12);
            txtName.Width = 228;
            btnOk.Text = "OK";
            btnOk.Location = new Point(132, 52);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(213, 52);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { lblName, txtName, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            name = txtName.Text.Trim();
            // A name of only spaces trims to an empty string, so the dialog stays open with no
            // message.
            if (name == "")
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
