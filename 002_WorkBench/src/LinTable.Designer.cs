using System;
using System.Windows.Forms;

namespace WorkBench
{
    partial class LinTable
    {
        private DataGridView dgvLinTable;
        private Button btnClear;
        private Button btnLoad;
        private Button btnOk;
        private ListBox listOne;
        private Button btnSave;
        private Button btnCancel;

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
            dgvLinTable = new DataGridView();
            btnClear = new Button();
            btnLoad = new Button();
            btnOk = new Button();
            listOne = new ListBox();
            btnSave = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvLinTable).BeginInit();
            SuspendLayout();
            dgvLinTable.AllowUserToAddRows = false;
            dgvLinTable.AllowUserToDeleteRows = false;
            dgvLinTable.AllowUserToResizeColumns = false;
            dgvLinTable.AllowUserToResizeRows = false;
            dgvLinTable.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            dgvLinTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvLinTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvLinTable.Location = new System.Drawing.Point(12, 38);
            dgvLinTable.Name = "dgvLinTable";
            dgvLinTable.RowHeadersVisible = false;
            dgvLinTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dgvLinTable.Size = new System.Drawing.Size(359, 263);
            dgvLinTable.TabIndex = 0;
            // 
            // btnClear
            // 
            btnClear.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            btnClear.BackColor = System.Drawing.Color.LightGray;
            btnClear.ForeColor = System.Drawing.Color.Black;
            btnClear.Location = new System.Drawing.Point(215, 9);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(53, 23);
            btnClear.TabIndex = 1;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // btnLoad
            // 
            btnLoad.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            btnLoad.BackColor = System.Drawing.Color.LightGray;
            btnLoad.ForeColor = System.Drawing.Color.Black;
            btnLoad.Location = new System.Drawing.Point(327, 9);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new System.Drawing.Size(44, 23);
            btnLoad.TabIndex = 2;
            btnLoad.Text = "Load";
            btnLoad.UseVisualStyleBackColor = false;
            btnLoad.Click += new EventHandler(btnLoad_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnOk.BackColor = System.Drawing.Color.LightGray;
            btnOk.ForeColor = System.Drawing.Color.Black;
            btnOk.Location = new System.Drawing.Point(296, 307);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 6;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            // 
            // listOne
            // 
            listOne.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            listOne.Cursor = Cursors.Default;
            listOne.FormattingEnabled = true;
            listOne.Location = new System.Drawing.Point(12, 10);
            listOne.Name = "listOne";
            listOne.Size = new System.Drawing.Size(359, 290);
            listOne.TabIndex = 7;
            listOne.Visible = false;
            // 
            // btnSave
            // 
            btnSave.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            btnSave.Location = new System.Drawing.Point(274, 9);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(47, 23);
            btnSave.TabIndex = 9;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnCancel.BackColor = System.Drawing.Color.LightGray;
            btnCancel.ForeColor = System.Drawing.Color.Black;
            btnCancel.Location = new System.Drawing.Point(215, 307);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // LinTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(383, 337);
            Controls.Add(btnSave);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(btnLoad);
            Controls.Add(btnClear);
            Controls.Add(dgvLinTable);
            Controls.Add(listOne);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LinTable";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Linearization Table";
            Load += new EventHandler(LinTable_Load);
            ((System.ComponentModel.ISupportInitialize)dgvLinTable).EndInit();
            ResumeLayout(false);
        }
    }
}
