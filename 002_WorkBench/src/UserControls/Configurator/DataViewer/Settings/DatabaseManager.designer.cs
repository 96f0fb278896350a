using System.Windows.Forms;
using System.Drawing;
using WorkBench.UI.ColorTheme;
namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    partial class DatabaseManager
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseManager));
            this.pnlDone = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTitleUnderline = new System.Windows.Forms.Panel();
            this.pnlScrollView = new System.Windows.Forms.Panel();
            this.pnlImportSD = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.pnlRemove = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlDone
            // 
            this.pnlDone.BackColor = System.Drawing.Color.Transparent;
            this.pnlDone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDone.BackgroundImage")));
            this.pnlDone.Location = new System.Drawing.Point(281, 362);
            this.pnlDone.Name = "pnlDone";
            this.pnlDone.Size = new System.Drawing.Size(83, 36);
            this.pnlDone.TabIndex = 0;
            this.pnlDone.Click += new System.EventHandler(this.pnlDone_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Location = new System.Drawing.Point(20, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(132, 16);
            this.panel2.TabIndex = 1;
            // 
            // pnlTitleUnderline
            // 
            this.pnlTitleUnderline.BackColor = System.Drawing.Color.LightGray;
            this.pnlTitleUnderline.Location = new System.Drawing.Point(20, 42);
            this.pnlTitleUnderline.Name = "pnlTitleUnderline";
            this.pnlTitleUnderline.Size = new System.Drawing.Size(334, 1);
            this.pnlTitleUnderline.TabIndex = 2;
            // 
            // pnlScrollView
            // 
            this.pnlScrollView.AutoScroll = true;
            this.pnlScrollView.Location = new System.Drawing.Point(20, 60);
            this.pnlScrollView.Name = "pnlScrollView";
            this.pnlScrollView.Size = new System.Drawing.Size(334, 112);
            this.pnlScrollView.TabIndex = 3;
            // 
            // pnlImportSD
            // 
            this.pnlImportSD.BackColor = System.Drawing.Color.Transparent;
            this.pnlImportSD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlImportSD.BackgroundImage")));
            this.pnlImportSD.Location = new System.Drawing.Point(197, 178);
            this.pnlImportSD.Name = "pnlImportSD";
            this.pnlImportSD.Size = new System.Drawing.Size(157, 23);
            this.pnlImportSD.TabIndex = 4;
            this.pnlImportSD.Click += new System.EventHandler(this.pnlImportSD_Click);
            // 
            // pnlEdit
            // 
            this.pnlEdit.BackColor = System.Drawing.Color.Transparent;
            this.pnlEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEdit.BackgroundImage")));
            this.pnlEdit.Location = new System.Drawing.Point(103, 178);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(51, 23);
            this.pnlEdit.TabIndex = 5;
            this.pnlEdit.Click += new System.EventHandler(this.pnlEdit_Click);
            // 
            // pnlRemove
            // 
            this.pnlRemove.BackColor = System.Drawing.Color.Transparent;
            this.pnlRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRemove.BackgroundImage")));
            this.pnlRemove.Location = new System.Drawing.Point(20, 178);
            this.pnlRemove.Name = "pnlRemove";
            this.pnlRemove.Size = new System.Drawing.Size(77, 23);
            this.pnlRemove.TabIndex = 6;
            this.pnlRemove.Click += new System.EventHandler(this.pnlRemove_Click);
            // 
            // DatabaseManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlRemove);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlImportSD);
            this.Controls.Add(this.pnlScrollView);
            this.Controls.Add(this.pnlTitleUnderline);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlDone);
            this.Name = "DatabaseManager";
            this.Size = new System.Drawing.Size(374, 407);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlDone;
        private Panel panel2;
        private Panel pnlTitleUnderline;
        private Panel pnlScrollView;
        private Panel pnlImportSD;
        private Panel pnlEdit;
        private Panel pnlRemove;
    }
}
