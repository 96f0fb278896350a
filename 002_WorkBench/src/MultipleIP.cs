using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Asks which of this machine's IPv4 addresses to scan the LAN from; OK leaves the choice in
    /// selecIP as "address/mask".
    /// </summary>
    public class MultipleIP : Form
    {
        public string selecIP = "";

        private ListBox listIPs = new ListBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public MultipleIP(List<string> addrs, List<string> masks)
        {
            Text = "Network Interfaces";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 170);

            Label lblInfo = new Label();
            lblInfo.Text = "This computer has several network addresses. Scan from:";
            lblInfo.SetBounds(10, 8, 240, 28);

            listIPs.SetBounds(10, 40, 240, 90);
            for (int i = 0; i < addrs.Count; i++)
                listIPs.Items.Add(addrs[i] + "/" + masks[i]);
            if (listIPs.Items.Count > 0)
                listIPs.SelectedIndex = 0;
            listIPs.DoubleClick += btnOK_Click;

            btnOK.Text = "OK";
            btnOK.SetBounds(94, 138, 75, 23);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(175, 138, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { lblInfo, listIPs, btnOK, btnCancel });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (listIPs.SelectedIndex == -1)
                return;
            selecIP = listIPs.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
