/*
 * Builds and shows a modal message dialog. Each constructor runs the designer setup, stores the
 * icon and button choice, then calls SetupUI. SetupUI hides every button and banner and
 * right-aligns the chosen buttons in the footer. It then places the chosen banner with a grey rule
 * above the message and resizes the client height to fit the wrapped label. Button clicks and the
 * Enter key set DialogResult through the private Close helper. The static MyMessageBox turns each
 * constructor into a Show overload that returns ShowDialog's result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Define.UICommon
{
    /// <summary>
    /// Modal message form that shows a status banner, a wrapping message and one of the fixed
    /// button sets, and sizes its height to fit the text.
    /// </summary>
    public class MyMessageBoxInstance : Form
    {
        private MyMessageBox.Icons thisIcons;
        /// <summary>
        /// Kept after setup because the KeyDown handler reads it to decide what Enter returns.
        /// </summary>
        private MyMessageBox.Buttons thisButtons;

        /// <summary>
        /// Gap in pixels between neighbouring visible buttons, subtracted after each one is placed.
        /// </summary>
        private int interButtonMargin = 10;

        private Panel pnlFooter;
        private Label lblMessage1;

        private Panel pnlEndTest;
        private Panel pnlAbort;
        private Panel pnlContinue;
        private Panel pnlSkip;
        private Panel pnlRetry;
        private Panel pnlNo;
        private Panel pnlYes;
        private Panel pnlOkay;

        private Panel pnlSuccess;
        private Panel pnlError;
        private Panel pnlNote;
        private Panel pnlWarning;

        private Panel pnlUnderline;
        private IContainer components = null;

        /// <summary>
        /// Uses no banner and the single OK button.
        /// </summary>
        public MyMessageBoxInstance(string message)
        {
            InitializeComponent();
            this.thisIcons = MyMessageBox.Icons.NONE;
            this.thisButtons = MyMessageBox.Buttons.OK;
            SetupUI(message, this.thisIcons, this.thisButtons);
        }
        /// <summary>
        /// The button set is always OK here, so Enter answers it.
        /// </summary>
        public MyMessageBoxInstance(string message, MyMessageBox.Icons iconSel)
        {
            InitializeComponent();
            this.thisIcons = iconSel;
            this.thisButtons = MyMessageBox.Buttons.OK;
            SetupUI(message, this.thisIcons, this.thisButtons);
        }
        public MyMessageBoxInstance(string message, MyMessageBox.Icons iconSel, MyMessageBox.Buttons btns)
        {
            InitializeComponent();
            this.thisIcons = iconSel;
            this.thisButtons = btns;
            SetupUI(message, iconSel, btns);
        }
        /// <summary>
        /// Joins the lines into one text before running the same layout as the single-message
        /// constructors.
        /// </summary>
        public MyMessageBoxInstance(string[] messages, MyMessageBox.Icons iconSel, MyMessageBox.Buttons btns)
        {
            InitializeComponent();
            this.thisIcons = iconSel;
            this.thisButtons = btns;
            string fMsg = "";
            for (int m = 0; m < messages.Length; m++)
            {
                // Every line gets a trailing newline, including the last one, so the label ends
                // with an empty line that adds to its height. An empty array gives an empty
                // message.
                fMsg += messages[m]+"\n";
            }
            SetupUI(fMsg, iconSel, btns);
        }

        /// <summary>
        /// Needs InitializeComponent to have run first, because it reads the designer's panels, the
        /// footer height and the 408 px client width. The steps run in order: buttons, then banner,
        /// then label text, then height, because the final height reads the label size only after
        /// the text is set.
        /// </summary>
        private void SetupUI(string message, MyMessageBox.Icons icons, MyMessageBox.Buttons btns)
        {
            //clear the buttons
            Panel[] btnPanels = new Panel[] {pnlOkay, pnlYes, pnlNo, pnlRetry, pnlSkip, pnlContinue, pnlAbort, pnlEndTest};
            foreach (Panel p in btnPanels)
            {
                p.Visible = false;
                // Hidden buttons are unanchored so that the height change at the end moves only
                // the visible ones.
                p.Anchor = AnchorStyles.None;
            }

            //reveal the correct ones
            List<Panel> toShow = new List<Panel>();
            // Each of the six Buttons values has a case. Each list is in left-to-right display
            // order, which the reversed loop below relies on.
            switch (btns)
            {
                case MyMessageBox.Buttons.OK:
                    toShow.Add(pnlOkay);
                    break;
                case MyMessageBox.Buttons.ABORT:
                    toShow.Add(pnlAbort);
                    break;
                case MyMessageBox.Buttons.CONTINUE:
                    toShow.Add(pnlContinue);
                    break;
                case MyMessageBox.Buttons.RETRY_YES_NO:
                    toShow.Add(pnlRetry);
                    toShow.Add(pnlYes);
                    toShow.Add(pnlNo);
                    break;
                case MyMessageBox.Buttons.RETRY_SKIP_ENDTEST:
                    toShow.Add(pnlRetry);
                    toShow.Add(pnlSkip);
                    toShow.Add(pnlEndTest);
                    break;
                case MyMessageBox.Buttons.YES_NO:
                    toShow.Add(pnlYes);
                    toShow.Add(pnlNo);
                    break;
            }

            //position the base on the right of the form
            int fX = this.ClientSize.Width - 10;

            //ordering is reversed to enable buttons from the right edge first
            for (int b = toShow.Count - 1; b > -1; b--)
            {
                // Buttons are placed from the right edge leftwards inside the footer. With a width
                // of 408 and YES_NO, fX starts at 398, No lands at 338, and Yes lands at 268.
                fX -= toShow[b].Width;
                // Only X changes. Y keeps the designer's 12 inside the footer, so all buttons
                // share one row.
                toShow[b].Location = new Point(fX, toShow[b].Location.Y);
                fX -= interButtonMargin;

                // Bottom-right anchoring pins the button to the footer's lower right corner when
                // the client height changes at the end.
                toShow[b].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                toShow[b].Visible = true;
            }

            //Head of message
            Panel[] msgBgdPanels = new Panel[] { pnlSuccess, pnlError, pnlNote, pnlWarning };
            foreach(Panel p in msgBgdPanels)
            {
                p.Visible = false;
            }
            Panel relevantPanel = null;
            // NONE leaves relevantPanel null, which takes the banner-less layout below. So does
            // any value without a case.
            switch (icons)
            {
                case MyMessageBox.Icons.TICK:
                    relevantPanel = pnlSuccess;
                    break;
                case MyMessageBox.Icons.CROSS:
                    relevantPanel = pnlError;
                    break;
                case MyMessageBox.Icons.EXCLAMATION:
                    relevantPanel = pnlWarning;
                    break;
                case MyMessageBox.Icons.INFORMATION:
                    relevantPanel = pnlNote;
                    break;
                case MyMessageBox.Icons.NONE:
                    break;
            }
            if (relevantPanel != null)
            {
                // The designer stacks the banners at different heights, so the chosen one is moved
                // to the top corner.
                relevantPanel.Location = new Point(20, 20);
                relevantPanel.Visible = true;

                // The designer's dim grey for the rule is replaced with a lighter grey whenever a
                // banner is shown.
                pnlUnderline.BackColor = Color.FromArgb(192, 192, 192);
                pnlUnderline.Anchor = AnchorStyles.None;
                // With the banner at y 20 and a height of 21, the line sits at 43 and the message
                // starts at 43 + 1 + 15 = 59.
                pnlUnderline.Location = new Point(20, relevantPanel.Location.Y + relevantPanel.Height + 2);
                // The width is the client width less 20 px per side: with 408 that gives 368.
                pnlUnderline.Size = new Size(this.ClientSize.Width - 40, 1);
                // The line is anchored left and right only after it is sized, so it keeps a 20 px
                // margin on each side when the width changes.
                pnlUnderline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                pnlUnderline.Visible = true;

                lblMessage1.Location = new Point(20, pnlUnderline.Location.Y + pnlUnderline.Height + 15);
            }
            else
            {
                // With no banner, the message takes the top corner the banner would have used, and
                // the rule is hidden.
                lblMessage1.Location = new Point(20, 20);
                pnlUnderline.Visible = false;
            }

            // A height of 0 leaves the height unlimited. The auto-sized label wraps at the width
            // limit and grows downward, and the next step reads that height.
            lblMessage1.MaximumSize = new Size(this.ClientSize.Width - 40, 0);
            lblMessage1.Text = message;

            // Without a banner, a 45 px label gives 20 + 45 + 58 + 15 = 138. The footer and
            // buttons are anchored to the bottom, so they follow the new height.
            int fY = lblMessage1.Location.Y + lblMessage1.Height + pnlFooter.Height + 15;
            // Only the height changes. The width stays at the designer's 408, so the button
            // positions worked out above still hold.
            this.ClientSize = new Size(this.ClientSize.Width, fY);
        }

        /// <summary>
        /// Every button handler and the Enter key route through this helper, so the result reaches
        /// the caller only via DialogResult.
        /// </summary>
        private void Close(DialogResult dr)
        {
            // DialogResult is set before closing so that ShowDialog returns it.
            this.DialogResult = dr;
            base.Close();
        }

        private void pnlOkay_Click(object sender, EventArgs e)
        {
            Close(DialogResult.OK);
        }

        private void pnlYes_Click(object sender, EventArgs e)
        {
            Close(DialogResult.Yes);
        }

        private void pnlNo_Click(object sender, EventArgs e)
        {
            Close(DialogResult.No);
        }

        private void pnlRetry_Click(object sender, EventArgs e)
        {
            Close(DialogResult.Retry);
        }

        /// <summary>
        /// Callers testing for Skip must check DialogResult.Ignore.
        /// </summary>
        private void pnlSkip_Click(object sender, EventArgs e)
        {
            // Skip is reported as Ignore.
            Close(DialogResult.Ignore);
        }

        private void pnlAbort_Click(object sender, EventArgs e)
        {
            Close(DialogResult.Abort);
        }

        private void pnlContinue_Click(object sender, EventArgs e)
        {
            // Continue and Okay both return OK, so callers cannot tell them apart.
            Close(DialogResult.OK);
        }

        private void pnlEndTest_Click(object sender, EventArgs e)
        {
            // End test returns the same Abort as the Abort button.
            Close(DialogResult.Abort);
        }

        /// <summary>
        /// Keys other than Return are ignored, and so is Return with modifiers, because KeyData
        /// includes modifier keys.
        /// </summary>
        private void MyMessageBoxInstance_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only answers the single-button sets. Sets with several buttons ignore it.
            if (e.KeyData == Keys.Return)
            {
                // CONTINUE maps to OK here, matching its click handler.
                if (this.thisButtons == MyMessageBox.Buttons.OK || this.thisButtons == MyMessageBox.Buttons.CONTINUE)
                {
                    Close(DialogResult.OK);
                }
                else if (this.thisButtons == MyMessageBox.Buttons.ABORT)
                {
                    Close(DialogResult.Abort);
                }
            }
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control at designer positions, with images loaded from the form's
        /// resources. The button panels sit in a row inside the footer that runs past the 408 px
        /// form, and the banners are stacked down the left side. SetupUI later hides all of these,
        /// then moves and shows only the chosen ones.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyMessageBoxInstance));
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlEndTest = new System.Windows.Forms.Panel();
            this.pnlAbort = new System.Windows.Forms.Panel();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.pnlSkip = new System.Windows.Forms.Panel();
            this.pnlRetry = new System.Windows.Forms.Panel();
            this.pnlNo = new System.Windows.Forms.Panel();
            this.pnlYes = new System.Windows.Forms.Panel();
            this.pnlOkay = new System.Windows.Forms.Panel();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pnlSuccess = new System.Windows.Forms.Panel();
            this.pnlError = new System.Windows.Forms.Panel();
            this.pnlNote = new System.Windows.Forms.Panel();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.pnlUnderline = new System.Windows.Forms.Panel();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlFooter
            //
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.pnlFooter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFooter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFooter.BackgroundImage")));
            this.pnlFooter.Controls.Add(this.pnlEndTest);
            this.pnlFooter.Controls.Add(this.pnlAbort);
            this.pnlFooter.Controls.Add(this.pnlContinue);
            this.pnlFooter.Controls.Add(this.pnlSkip);
            this.pnlFooter.Controls.Add(this.pnlRetry);
            this.pnlFooter.Controls.Add(this.pnlNo);
            this.pnlFooter.Controls.Add(this.pnlYes);
            this.pnlFooter.Controls.Add(this.pnlOkay);
            this.pnlFooter.Location = new System.Drawing.Point(0, 178);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(408, 58);
            this.pnlFooter.TabIndex = 0;
            //
            // pnlEndTest
            //
            this.pnlEndTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEndTest.BackgroundImage")));
            this.pnlEndTest.Location = new System.Drawing.Point(548, 12);
            this.pnlEndTest.Name = "pnlEndTest";
            this.pnlEndTest.Size = new System.Drawing.Size(89, 36);
            this.pnlEndTest.TabIndex = 7;
            this.pnlEndTest.Click += new System.EventHandler(this.pnlEndTest_Click);
            //
            // pnlAbort
            //
            this.pnlAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAbort.BackgroundImage")));
            this.pnlAbort.Location = new System.Drawing.Point(468, 12);
            this.pnlAbort.Name = "pnlAbort";
            this.pnlAbort.Size = new System.Drawing.Size(74, 36);
            this.pnlAbort.TabIndex = 6;
            this.pnlAbort.Click += new System.EventHandler(this.pnlAbort_Click);
            //
            // pnlContinue
            //
            this.pnlContinue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContinue.BackgroundImage")));
            this.pnlContinue.Location = new System.Drawing.Point(367, 12);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.Size = new System.Drawing.Size(95, 36);
            this.pnlContinue.TabIndex = 5;
            this.pnlContinue.Click += new System.EventHandler(this.pnlContinue_Click);
            //
            // pnlSkip
            //
            this.pnlSkip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSkip.BackgroundImage")));
            this.pnlSkip.Location = new System.Drawing.Point(301, 12);
            this.pnlSkip.Name = "pnlSkip";
            this.pnlSkip.Size = new System.Drawing.Size(60, 36);
            this.pnlSkip.TabIndex = 4;
            this.pnlSkip.Click += new System.EventHandler(this.pnlSkip_Click);
            //
            // pnlRetry
            //
            this.pnlRetry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRetry.BackgroundImage")));
            this.pnlRetry.Location = new System.Drawing.Point(227, 12);
            this.pnlRetry.Name = "pnlRetry";
            this.pnlRetry.Size = new System.Drawing.Size(68, 36);
            this.pnlRetry.TabIndex = 3;
            this.pnlRetry.Click += new System.EventHandler(this.pnlRetry_Click);
            //
            // pnlNo
            //
            this.pnlNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNo.BackgroundImage")));
            this.pnlNo.Location = new System.Drawing.Point(161, 12);
            this.pnlNo.Name = "pnlNo";
            this.pnlNo.Size = new System.Drawing.Size(60, 36);
            this.pnlNo.TabIndex = 2;
            this.pnlNo.Click += new System.EventHandler(this.pnlNo_Click);
            //
            // pnlYes
            //
            this.pnlYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlYes.BackgroundImage")));
            this.pnlYes.Location = new System.Drawing.Point(95, 12);
            this.pnlYes.Name = "pnlYes";
            this.pnlYes.Size = new System.Drawing.Size(60, 36);
            this.pnlYes.TabIndex = 1;
            this.pnlYes.Click += new System.EventHandler(this.pnlYes_Click);
            //
            // pnlOkay
            //
            this.pnlOkay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOkay.BackgroundImage")));
            this.pnlOkay.Location = new System.Drawing.Point(15, 12);
            this.pnlOkay.Name = "pnlOkay";
            this.pnlOkay.Size = new System.Drawing.Size(74, 36);
            this.pnlOkay.TabIndex = 0;
            this.pnlOkay.Click += new System.EventHandler(this.pnlOkay_Click);
            //
            // lblMessage1
            //
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage1.Location = new System.Drawing.Point(134, 23);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(58, 15);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "Message";
            //
            // pnlSuccess
            //
            this.pnlSuccess.BackColor = System.Drawing.Color.Transparent;
            this.pnlSuccess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSuccess.BackgroundImage")));
            this.pnlSuccess.Location = new System.Drawing.Point(20, 20);
            this.pnlSuccess.Name = "pnlSuccess";
            this.pnlSuccess.Size = new System.Drawing.Size(99, 21);
            this.pnlSuccess.TabIndex = 3;
            //
            // pnlError
            //
            this.pnlError.BackColor = System.Drawing.Color.Transparent;
            this.pnlError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlError.BackgroundImage")));
            this.pnlError.Location = new System.Drawing.Point(20, 47);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(76, 21);
            this.pnlError.TabIndex = 4;
            //
            // pnlNote
            //
            this.pnlNote.BackColor = System.Drawing.Color.Transparent;
            this.pnlNote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNote.BackgroundImage")));
            this.pnlNote.Location = new System.Drawing.Point(20, 74);
            this.pnlNote.Name = "pnlNote";
            this.pnlNote.Size = new System.Drawing.Size(69, 21);
            this.pnlNote.TabIndex = 5;
            //
            // pnlWarning
            //
            this.pnlWarning.BackColor = System.Drawing.Color.Transparent;
            this.pnlWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWarning.BackgroundImage")));
            this.pnlWarning.Location = new System.Drawing.Point(20, 101);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(115, 21);
            this.pnlWarning.TabIndex = 6;
            //
            // pnlUnderline
            //
            this.pnlUnderline.BackColor = System.Drawing.Color.DimGray;
            this.pnlUnderline.Location = new System.Drawing.Point(20, 128);
            this.pnlUnderline.Name = "pnlUnderline";
            this.pnlUnderline.Size = new System.Drawing.Size(612, 1);
            this.pnlUnderline.TabIndex = 7;
            //
            // MyMessageBoxInstance
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 236);
            this.Controls.Add(this.pnlUnderline);
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.pnlNote);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.pnlSuccess);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.pnlFooter);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyMessageBoxInstance";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyMessageBoxInstance_KeyDown);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// Each call builds a new form and shows it modally. Closing it from the title bar returns
    /// Cancel.
    /// </summary>
    public static class MyMessageBox
    {
        /// <summary>
        /// The declared order does not decide display order. SetupUI maps each value to its panels
        /// explicitly.
        /// </summary>
        public enum Buttons {OK, ABORT, CONTINUE, YES_NO, RETRY_YES_NO, RETRY_SKIP_ENDTEST};
        /// <summary>
        /// Each value except NONE selects one banner panel in SetupUI.
        /// </summary>
        public enum Icons {TICK, CROSS, EXCLAMATION, INFORMATION, NONE};

        /// <summary>
        /// Uses no banner and the OK button, through the one-argument constructor.
        /// </summary>
        public static DialogResult Show(string message)
        {
            MyMessageBoxInstance mmb = new MyMessageBoxInstance(message);
            return mmb.ShowDialog();
        }

        /// <summary>
        /// The button set is fixed to OK.
        /// </summary>
        public static DialogResult Show(string message, Icons iconSel)
        {
            MyMessageBoxInstance mmb = new MyMessageBoxInstance(message, iconSel);
            return mmb.ShowDialog();
        }

        /// <summary>
        /// Passes all three choices straight to the matching constructor.
        /// </summary>
        public static DialogResult Show(string message, Icons iconSel, Buttons btns)
        {
            MyMessageBoxInstance mmb = new MyMessageBoxInstance(message, iconSel, btns);
            return mmb.ShowDialog();
        }

        /// <summary>
        /// The lines are joined, each followed by a newline, before layout.
        /// </summary>
        public static DialogResult Show(string[] messages, Icons iconSel, Buttons btns)
        {
            MyMessageBoxInstance mmb = new MyMessageBoxInstance(messages, iconSel, btns);
            return mmb.ShowDialog();
        }
    }
}
