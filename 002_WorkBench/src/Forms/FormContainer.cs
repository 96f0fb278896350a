using System;
using System.Drawing;
using System.Windows.Forms;
using WorkBench.HTML;
using WorkBench.UserControls;

namespace WorkBench.Forms
{
    /// <summary>
    /// Contains some user controls in a window
    /// </summary>
    public partial class FormContainer : Form
    {
        private System.Windows.Forms.UserControl uc; //store it here for saving changes when OK is clicked

        /// <summary>
        /// Create a Window container
        /// </summary>
        /// <param name="pUC">user control to add to the form</param>
        public FormContainer(System.Windows.Forms.UserControl pUC) : this(pUC, true)
        {
        }

        /// <summary>
        /// Without buttons the hosted control closes the window itself.
        /// </summary>
        public FormContainer(System.Windows.Forms.UserControl pUC, bool showButtons)
        {
            InitializeComponent();
            pnlFooter.Visible = showButtons;

            uc = pUC;

            //can be graph or historical or online
            uc.Parent = pnlContainer;
            // Pinned to the top-left so the panel size below matches the control exactly.
            uc.Location = new Point(0, 0);
            //resize the form to fit the contents
            pnlContainer.Size = new Size(uc.Width, uc.Height);
            this.ClientSize = new Size(uc.Width, uc.Height + (showButtons ? pnlFooter.Height + 1 : 0));
            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Raised once the window is on screen.
        /// </summary>
        public event EventHandler FormShown;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (FormShown != null)
                FormShown(this, e);
        }

        public void UpdateTitle(string title)
        {
            this.Text = title;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving depends on the control's Name, so renaming GraphSettUC or OnlineRangeUC stops
            // its settings being saved. Any other control just closes with OK.
            if (uc.Name == "GraphSettUC")
                GraphSettClass.SaveGraphSettToClassAndDB((GraphSettUC)uc);
            else if (uc.Name == "OnlineRangeUC")
            {
                // The start date is stored as the text of its Julian number.
                Statix.stJulFromDB = ((OnlineRangeUC)uc).GetSelectedStartDateAsJulian().ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
