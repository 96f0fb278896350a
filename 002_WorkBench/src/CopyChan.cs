/*
 * A borderless dialog that lets the user pick channels to copy a configuration to. It shows
 * sixteen numbered buttons. The constructor enables only the channels flagged in presentIMs and
 * connects them to one shared toggle handler. Each click adds or removes that channel number in
 * listSelectedChans and recolors its button. OK closes with DialogResult.OK only when at least one
 * channel is selected, and Cancel closes with DialogResult.Cancel. The caller reads
 * listSelectedChans after the dialog closes.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WorkBench
{
	public class CopyChan : Form
	{
		/// <summary>
		/// Index i holds the button labelled i+1, so index 0 is btnIM1 and index 15 is btnIM16.
		/// </summary>
		Button[]   arrusBtns = new Button[16];

        /// <summary>
        /// Holds 1-based channel numbers in the order they were clicked. A number is never listed
        /// twice, because a second click removes it.
        /// </summary>
        public List<int> listSelectedChans = new List<int>();

        Color clrUnselectedChanBtn = Color.Silver;
        Color clrSelectedChanBtn = Color.LawnGreen;

    #region Constructors
        
        /// <summary>
        /// presentIMs needs at least 16 entries, since the loop reads indexes 0 to 15. Entry i
        /// decides whether channel i+1 can be selected.
        /// </summary>
        public CopyChan(bool[] presentIMs)
		{
 			InitializeComponent();

			arrusBtns[0] = btnIM1;
			arrusBtns[1] = btnIM2;
			arrusBtns[2] = btnIM3;
			arrusBtns[3] = btnIM4;
			arrusBtns[4] = btnIM5;
			arrusBtns[5] = btnIM6;
			arrusBtns[6] = btnIM7;
			arrusBtns[7] = btnIM8;
			arrusBtns[8] = btnIM9;
            arrusBtns[9] = btnIM10;
            arrusBtns[10] = btnIM11;
            arrusBtns[11] = btnIM12;
            arrusBtns[12] = btnIM13;
            arrusBtns[13] = btnIM14;
            arrusBtns[14] = btnIM15;
            arrusBtns[15] = btnIM16;

			for (int i = 0; i < 16; i++)
			{
                if (presentIMs[i])
                {
                    arrusBtns[i].Enabled = true;
                    arrusBtns[i].ForeColor = Color.Black;
                    arrusBtns[i].BackColor = clrUnselectedChanBtn;
                    // Only enabled buttons get the toggle handler, so a channel that is not
                    // present can never enter listSelectedChans.
                    arrusBtns[i].Click += new System.EventHandler(btnIMsGen_Click);
                }
                else
                {
                    arrusBtns[i].Enabled = false;
                    arrusBtns[i].ForeColor = Color.White;
                    arrusBtns[i].BackColor = Color.WhiteSmoke;
                }
            }
 		}

    #endregion Constructors


    #region Button-push event handlers


        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the message is shown and the dialog stays open with its
            // DialogResult unchanged.
            if (listSelectedChans.Count < 1)
                MyMessageBox.Show("No channels have been selected", MyMessageBox.Icons.CROSS);
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnIMsGen_Click(object sender, EventArgs e)
        {
            int ind = -1, imNum;
            bool foundInd = false;

            Button btnIM = (Button)sender;
            // The channel number comes from the button's text, not its array index, so btnIM10
            // with text "10" yields 10.
            imNum = Convert.ToInt32(btnIM.Text);

            // Example: with the list [3, 10], clicking 10 finds ind 1, removes it and restores the
            // silver color. Clicking 5 instead appends it, giving [3, 10, 5].
            for (int i = 0; i < listSelectedChans.Count; i++)
            {
                if (listSelectedChans[i] == imNum)
                {
                    foundInd = true;
                    ind = i;
                    break;
                }
            }

            if (foundInd)
            {
                listSelectedChans.RemoveAt(ind);
                btnIM.BackColor = clrUnselectedChanBtn;
            }
            else
            {
                listSelectedChans.Add(imNum);
                btnIM.BackColor = clrSelectedChanBtn;
            }
        }

        #endregion Button-push event handlers

        /// <summary>
        /// Clean Up any Resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so the null check skips that disposal
			// here.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The layout puts buttons 1 to 8 in the top row at y 40 and buttons 9 to 16 in the second
        /// row at y 66. OK and Cancel sit beside the second row.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnIM1;
        private System.Windows.Forms.Button btnIM2;
        private System.Windows.Forms.Button btnIM3;
        private System.Windows.Forms.Button btnIM4;
        private System.Windows.Forms.Button btnIM5;
        private System.Windows.Forms.Button btnIM6;
        private System.Windows.Forms.Button btnIM7;
        private System.Windows.Forms.Button btnIM8;
        private System.Windows.Forms.Button btnIM9;
        private System.Windows.Forms.Button btnIM10;
        private System.Windows.Forms.Button btnIM11;
        private System.Windows.Forms.Button btnIM12;
        private System.Windows.Forms.Button btnIM13;
        private System.Windows.Forms.Button btnIM14;
        private System.Windows.Forms.Button btnIM15;
        private System.Windows.Forms.Button btnIM16;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.btnIM1 = new System.Windows.Forms.Button();
            this.btnIM2 = new System.Windows.Forms.Button();
            this.btnIM3 = new System.Windows.Forms.Button();
            this.btnIM4 = new System.Windows.Forms.Button();
            this.btnIM5 = new System.Windows.Forms.Button();
            this.btnIM6 = new System.Windows.Forms.Button();
            this.btnIM7 = new System.Windows.Forms.Button();
            this.btnIM8 = new System.Windows.Forms.Button();
            this.btnIM9 = new System.Windows.Forms.Button();
            this.btnIM10 = new System.Windows.Forms.Button();
            this.btnIM11 = new System.Windows.Forms.Button();
            this.btnIM12 = new System.Windows.Forms.Button();
            this.btnIM13 = new System.Windows.Forms.Button();
            this.btnIM14 = new System.Windows.Forms.Button();
            this.btnIM15 = new System.Windows.Forms.Button();
            this.btnIM16 = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(32, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(313, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select which channels to copy configuration to";
            // 
            // btnIM1
            // 
            this.btnIM1.Location = new System.Drawing.Point(8, 40);
            this.btnIM1.Name = "btnIM1";
            this.btnIM1.Size = new System.Drawing.Size(28, 24);
            this.btnIM1.TabIndex = 1;
            this.btnIM1.Text = "1";
            this.btnIM1.UseVisualStyleBackColor = true;
            // 
            // btnIM2
            // 
            this.btnIM2.Location = new System.Drawing.Point(37, 40);
            this.btnIM2.Name = "btnIM2";
            this.btnIM2.Size = new System.Drawing.Size(28, 24);
            this.btnIM2.TabIndex = 2;
            this.btnIM2.Text = "2";
            this.btnIM2.UseVisualStyleBackColor = true;
            // 
            // btnIM3
            // 
            this.btnIM3.Location = new System.Drawing.Point(66, 40);
            this.btnIM3.Name = "btnIM3";
            this.btnIM3.Size = new System.Drawing.Size(28, 24);
            this.btnIM3.TabIndex = 3;
            this.btnIM3.Text = "3";
            this.btnIM3.UseVisualStyleBackColor = true;
            // 
            // btnIM4
            // 
            this.btnIM4.Location = new System.Drawing.Point(95, 40);
            this.btnIM4.Name = "btnIM4";
            this.btnIM4.Size = new System.Drawing.Size(28, 24);
            this.btnIM4.TabIndex = 4;
            this.btnIM4.Text = "4";
            this.btnIM4.UseVisualStyleBackColor = true;
            // 
            // btnIM5
            // 
            this.btnIM5.Location = new System.Drawing.Point(124, 40);
            this.btnIM5.Name = "btnIM5";
            this.btnIM5.Size = new System.Drawing.Size(28, 24);
            this.btnIM5.TabIndex = 5;
            this.btnIM5.Text = "5";
            this.btnIM5.UseVisualStyleBackColor = true;
            // 
            // btnIM6
            // 
            this.btnIM6.Location = new System.Drawing.Point(153, 40);
            this.btnIM6.Name = "btnIM6";
            this.btnIM6.Size = new System.Drawing.Size(28, 24);
            this.btnIM6.TabIndex = 6;
            this.btnIM6.Text = "6";
            this.btnIM6.UseVisualStyleBackColor = true;
            // 
            // btnIM7
            // 
            this.btnIM7.Location = new System.Drawing.Point(182, 40);
            this.btnIM7.Name = "btnIM7";
            this.btnIM7.Size = new System.Drawing.Size(28, 24);
            this.btnIM7.TabIndex = 7;
            this.btnIM7.Text = "7";
            this.btnIM7.UseVisualStyleBackColor = true;
            // 
            // btnIM8
            // 
            this.btnIM8.Location = new System.Drawing.Point(211, 40);
            this.btnIM8.Name = "btnIM8";
            this.btnIM8.Size = new System.Drawing.Size(28, 24);
            this.btnIM8.TabIndex = 8;
            this.btnIM8.Text = "8";
            this.btnIM8.UseVisualStyleBackColor = true;
            // 
            // btnIM9
            // 
            this.btnIM9.Location = new System.Drawing.Point(8, 66);
            this.btnIM9.Name = "btnIM9";
            this.btnIM9.Size = new System.Drawing.Size(28, 24);
            this.btnIM9.TabIndex = 9;
            this.btnIM9.Text = "9";
            this.btnIM9.UseVisualStyleBackColor = true;
            // 
            // btnIM10
            // 
            this.btnIM10.Location = new System.Drawing.Point(37, 66);
            this.btnIM10.Name = "btnIM10";
            this.btnIM10.Size = new System.Drawing.Size(28, 24);
            this.btnIM10.TabIndex = 10;
            this.btnIM10.Text = "10";
            this.btnIM10.UseVisualStyleBackColor = true;
            // 
            // btnIM11
            // 
            this.btnIM11.Location = new System.Drawing.Point(66, 66);
            this.btnIM11.Name = "btnIM11";
            this.btnIM11.Size = new System.Drawing.Size(28, 24);
            this.btnIM11.TabIndex = 11;
            this.btnIM11.Text = "11";
            this.btnIM11.UseVisualStyleBackColor = true;
            // 
            // btnIM12
            // 
            this.btnIM12.Location = new System.Drawing.Point(95, 66);
            this.btnIM12.Name = "btnIM12";
            this.btnIM12.Size = new System.Drawing.Size(28, 24);
            this.btnIM12.TabIndex = 12;
            this.btnIM12.Text = "12";
            this.btnIM12.UseVisualStyleBackColor = true;
            // 
            // btnIM13
            // 
            this.btnIM13.Location = new System.Drawing.Point(124, 66);
            this.btnIM13.Name = "btnIM13";
            this.btnIM13.Size = new System.Drawing.Size(28, 24);
            this.btnIM13.TabIndex = 13;
            this.btnIM13.Text = "13";
            this.btnIM13.UseVisualStyleBackColor = true;
            // 
            // btnIM14
            // 
            this.btnIM14.Location = new System.Drawing.Point(153, 66);
            this.btnIM14.Name = "btnIM14";
            this.btnIM14.Size = new System.Drawing.Size(28, 24);
            this.btnIM14.TabIndex = 14;
            this.btnIM14.Text = "14";
            this.btnIM14.UseVisualStyleBackColor = true;
            // 
            // btnIM15
            // 
            this.btnIM15.Location = new System.Drawing.Point(182, 66);
            this.btnIM15.Name = "btnIM15";
            this.btnIM15.Size = new System.Drawing.Size(28, 24);
            this.btnIM15.TabIndex = 15;
            this.btnIM15.Text = "15";
            this.btnIM15.UseVisualStyleBackColor = true;
            // 
            // btnIM16
            // 
            this.btnIM16.Location = new System.Drawing.Point(211, 66);
            this.btnIM16.Name = "btnIM16";
            this.btnIM16.Size = new System.Drawing.Size(28, 24);
            this.btnIM16.TabIndex = 16;
            this.btnIM16.Text = "16";
            this.btnIM16.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(259, 67);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(54, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(319, 67);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CopyChan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(381, 98);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnIM16);
            this.Controls.Add(this.btnIM15);
            this.Controls.Add(this.btnIM14);
            this.Controls.Add(this.btnIM13);
            this.Controls.Add(this.btnIM12);
            this.Controls.Add(this.btnIM11);
            this.Controls.Add(this.btnIM10);
            this.Controls.Add(this.btnIM9);
            this.Controls.Add(this.btnIM8);
            this.Controls.Add(this.btnIM7);
            this.Controls.Add(this.btnIM6);
            this.Controls.Add(this.btnIM5);
            this.Controls.Add(this.btnIM4);
            this.Controls.Add(this.btnIM3);
            this.Controls.Add(this.btnIM2);
            this.Controls.Add(this.btnIM1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CopyChan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CopyChan";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
