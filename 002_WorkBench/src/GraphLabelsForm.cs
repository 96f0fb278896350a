/*
 * A modal dialog edits the three labels of each of 18 graphs in one flat array that is read once
 * when the form is built. The combo index picks the graph, and its labels sit at index*3 to
 * index*3+2. shownGraph records whose labels are in the text boxes. Those edits are written back
 * into the array whenever the selection changes and again on OK. The array reaches the database
 * only through OK, so Cancel drops every edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// "Graph Labels" dialog: the title and axis labels of the main graph, the 16 channel graphs
    /// and the distribution graph (tbGraphLabels, 3 labels each in DBMethods.GetGraphLabelsFromDB
    /// order). OK saves them; the viewer reads them when it is next built.
    /// </summary>
    public class GraphLabelsForm : Form
    {
        /// <summary>
        /// Needs at least 54 entries (18 graphs × 3 labels). For example, Distribution is combo
        /// index 17 and uses entries 51 to 53.
        /// </summary>
        private string[] labels = DBMethods.GetGraphLabelsFromDB();
        /// <summary>
        /// -1 means no graph is shown yet. It stops the first selection from writing the
        /// still-empty text boxes over the loaded labels.
        /// </summary>
        private int shownGraph = -1;
        private ComboBox cmbGraph = new ComboBox();
        private TextBox[] txtLabels = new TextBox[3];

        public GraphLabelsForm()
        {
            Text = "Graph Labels";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 175);

            AddLabel("Graph", 12);
            cmbGraph.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGraph.Items.Add("Main graph");
            for (int i = 1; i <= 16; i++)
                cmbGraph.Items.Add("Channel " + i);
            cmbGraph.Items.Add("Distribution");
            cmbGraph.SetBounds(90, 10, 225, 21);
            cmbGraph.Parent = this;
            cmbGraph.SelectedIndexChanged += cmbGraph_SelectedIndexChanged;

            string[] names = { "Title", "X axis", "Y axis" };
            for (int i = 0; i < 3; i++)
            {
                AddLabel(names[i], 45 + i * 30);
                txtLabels[i] = new TextBox();
                txtLabels[i].SetBounds(90, 42 + i * 30, 225, 20);
                txtLabels[i].Parent = this;
            }

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(150, 138, 80, 28);
            btnOK.Parent = this;
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(235, 138, 80, 28);
            btnCancel.Parent = this;
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // This must come after the text boxes exist, because the change from -1 to 0 raises
            // the handler. The handler then fills the boxes with the main graph's labels.
            cmbGraph.SelectedIndex = 0;
        }

        private void AddLabel(string text, int y)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.Location = new Point(12, y);
            lbl.Parent = this;
        }

        /// <summary>
        /// Keeps the edits of the graph shown so far, then shows the chosen one.
        /// </summary>
        private void cmbGraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeepShownLabels();
            shownGraph = cmbGraph.SelectedIndex;
            for (int i = 0; i < 3; i++)
                txtLabels[i].Text = labels[shownGraph * 3 + i] ?? "";
        }

        private void KeepShownLabels()
        {
            if (shownGraph >= 0)
                for (int i = 0; i < 3; i++)
                    labels[shownGraph * 3 + i] = txtLabels[i].Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            KeepShownLabels();
            // On failure the dialog stays open, and the edits are kept in the array so OK can be
            // tried again.
            if (!DBMethods.UpdateGraphLabels(labels))
            {
                MyMessageBox.Show("Error communicating with database", MyMessageBox.Icons.CROSS);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
