/*
 * The caller passes two parallel lists in which entry i of the masks belongs to entry i of the
 * addresses. Each pair becomes one list row with the first row pre-selected. OK, Enter or a
 * double-click on a row joins the selected pair into selecIP and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Picks the network interface a LAN scan runs on when this computer has several IPv4
    /// addresses; selecIP is the chosen address and its mask as "a.b.c.d/m.m.m.m".
    /// </summary>
    public class MultipleIP : Form
    {
        public string selecIP = "";
        private ListBox listAddresses = new ListBox();
        /// <summary>
        /// The lists are parallel: masks must have at least as many entries as addrs.
        /// </summary>
        private List<string> addrs, masks;

        public MultipleIP(List<string> addrs, List<string> masks)
        {
            this.addrs = addrs;
            this.masks = masks;
            Text = "Select a network";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 180);

            listAddresses.SetBounds(12, 12, 276, 120);
            listAddresses.Parent = this;
            for (int i = 0; i < addrs.Count; i++)
                listAddresses.Items.Add(addrs[i] + "  (mask " + masks[i] + ")");
            // At least one address is required, because selecting index 0 in an empty list throws.
            listAddresses.SelectedIndex = 0;
            listAddresses.DoubleClick += btnOK_Click;

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(122, 142, 80, 28);
            btnOK.Parent = this;
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(208, 142, 80, 28);
            btnCancel.Parent = this;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            selecIP = addrs[listAddresses.SelectedIndex] + "/" + masks[listAddresses.SelectedIndex];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
