/*
 * A Windows Forms panel that asks for a password and applies one of three lock actions chosen by
 * LockType at construction: switching WorkBench to view mode, password-protecting a device, or
 * changing a device password. The constructor picks the description and title image, embeds a
 * repeat-password or first-password child control, and sizes itself around it. The child raises
 * EnableApply and DisableApply, which swap the lock button's image and record its name in
 * pnlLock.Tag. The click handler acts only when that Tag names the active image. It then updates
 * the shared Statix state and the database, or stores the password, and raises LockClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;

namespace WorkBench.UserControls.Configurator.LockUnlock
{
    /// <summary>
    /// Callers subscribe to LockClicked and CancelClicked; for the device lock types they read the
    /// public password field once LockClicked fires.
    /// </summary>
    public class LockConfiguration : UserControl
    {
        #region Events
        public event EventHandler LockClicked;
        public event EventHandler CancelClicked;
        #endregion

        #region Class Scope Variables/Objects
        LockControls_First lockControls_First;
        LockControls_Repeat lockControls_Repeat;

        /// <summary>
        /// Whichever description is chosen, the constructor appends stDesc_PasswordLength to it.
        /// </summary>
        const string stDesc_ViewMode = "Locking the configuration will switch WorkBench into View Mode. All configuration controls will be hidden, but the user will still be able to view and extract logged data for the currently connected device.";

        /// <summary>
        /// Image names are relative and every load prepends Statix.filePath_WorkBench; the active
        /// names also serve as the pnlLock.Tag value that marks the button as enabled.
        /// </summary>
        string imgTitle_ViewMode = "title_SwitchToViewMode.png";
        string imgLock_ViewMode = "btn_SwitchToViewMode.png";
        string imgLock_Inactive_ViewMode = "btn_SwitchToViewMode_Inactive.png";

        const string stDesc_DeviceLock = "Password protecting the device will prevent configuration of the device " +
                                        "from any installation of WorkBench without knowledge of this password.";
        string imgTitle_DeviceLock = "title_PasswordProtectDevice.png";
        string imgLock_DeviceLock = "btn_PasswordProtect.png";
        string imgLock_Inactive_DeviceLock = "btn_PasswordProtect_Inactive.png";

        const string stDesc_DeviceLock_ChangePass = "Please enter a new password.";
        string imgTitle_DeviceLock_ChangePass = "title_ChangeDevicePassword.png";
        string imgLock_DeviceLock_ChangePass = "btn_UpdatePassword.png";
        string imgLock_Inactive_DeviceLock_ChangePass = "btn_UpdatePassword_Inactive.png";

        const string stDesc_PasswordLength = "The password must be at least 4 and no greater than 20 characters long and can only contain letters and numbers.";

        /// <summary>
        /// Decides which child control is created, so only one of lockControls_First and
        /// lockControls_Repeat is ever assigned.
        /// </summary>
        bool isRepeat = false;
        #endregion

        #region Constructor, Destructor
        public LockConfiguration(LockType lockType)
        {
            InitializeComponent();

            // Must be set before the branches below and before EnableApply or DisableApply run,
            // because all of them read it.
            this.lockType = lockType;

            string imgTitle = "";

            // ******* Process lock type ******
            if(lockType == LockType.VIEW_MODE)
            {
                lblDesc.Text = stDesc_ViewMode;
                imgTitle = imgTitle_ViewMode;
            }
            else if(lockType == LockType.DEVICE_LOCK)
            {
                lblDesc.Text = stDesc_DeviceLock;
                imgTitle = imgTitle_DeviceLock;
            }
            else if(lockType == LockType.DEVICE_LOCK_CHANGE_PASS)
            {
                lblDesc.Text = stDesc_DeviceLock_ChangePass;
                imgTitle = imgTitle_DeviceLock_ChangePass;
            }

            // ****** Add graphics to the title panel ******
            Image imgLock = Image.FromFile(Statix.filePath_WorkBench + imgTitle);
            // The title panel takes the image's own size rather than the designer size.
            pnlTitle.Size = imgLock.Size;
            pnlTitle.BackgroundImage = imgLock;

            // ******** Format UI Elements ********
            lblDesc.Text += "\n\n" + stDesc_PasswordLength;
            // A maximum width equal to the underline (501 px in the designer) with height 0 makes
            // the auto-sized label wrap at that width and grow only downward.
            lblDesc.MaximumSize = new System.Drawing.Size(pnlTitleUnderline.Width, 0);

            // ******* Add controls *******
            UserControl uc = null;
            // Only want the repeated password if the user has a password and the user is trying to lock the view mode
            isRepeat = (lockType == LockType.VIEW_MODE && Statix.lockPass != "");
            // True only for VIEW_MODE with a non-empty Statix.lockPass; that path starts with the
            // button active, while the first-password path starts inactive until the child raises
            // EnableApply.
            if(isRepeat)
            {
                uc = lockControls_Repeat = new LockControls_Repeat();
                EnableApply(this, new EventArgs());
                lockControls_Repeat.EnableApply += new EventHandler(EnableApply);
                lockControls_Repeat.DisableApply += new EventHandler(DisableApply);
            } else 
            {
                uc = lockControls_First = new LockControls_First();
                DisableApply(this, new EventArgs());
                lockControls_First.EnableApply += new EventHandler(EnableApply);
                lockControls_First.DisableApply += new EventHandler(DisableApply);
                // Enter is only forwarded from the first-password control, and it goes through
                // pnlLock_Click so the same enabled check applies.
                lockControls_First.EnterPressed += new EventHandler(lockControls_First_EnterPressed);
            }

            uc.Parent = this;
            // The child sits 15 px below the label's bottom, aligned with the underline; a label
            // at Y 65 and 60 px tall puts it at Y 140.
            uc.Location = new System.Drawing.Point(pnlTitleUnderline.Location.X, lblDesc.Location.Y + lblDesc.Height + 15);

            // Setting this UserControl's size
            this.Size = new System.Drawing.Size(this.Width, uc.Location.Y + uc.Height + 15 + pnlFooter.Height);
        }

        private void lockControls_First_EnterPressed(object sender, EventArgs e)
        {
            pnlLock_Click(this, new EventArgs());
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Loads the active image only when the Tag shows a different one, so repeated events don't
        /// reread the file, then right-aligns the button 10 px from this control's edge.
        /// </summary>
        private void EnableApply(object sender, EventArgs e)
        {
            string img = "";
            if(lockType == LockType.VIEW_MODE)
            {
                img = imgLock_ViewMode;
            }
            else if(lockType == LockType.DEVICE_LOCK)
            {
                img = imgLock_DeviceLock;
            }
            else if(lockType == LockType.DEVICE_LOCK_CHANGE_PASS)
            {
                img = imgLock_DeviceLock_ChangePass;
            }

            if(pnlLock.Tag == null || pnlLock.Tag.ToString() != img)
            {
                Image imgLock = Image.FromFile(Statix.filePath_WorkBench + img);

                pnlLock.Size = imgLock.Size;
                pnlLock.BackgroundImage = imgLock;
                pnlLock.Tag = img;
                pnlLock.Location = new Point(this.Width - pnlLock.Width - 10, pnlLock.Location.Y);
            }
        }
        /// <summary>
        /// Once this runs, the Tag no longer equals the active image name, so pnlLock_Click ignores
        /// clicks until EnableApply runs again.
        /// </summary>
        private void DisableApply(object sender, EventArgs e)
        {
            string img = "";
            if(lockType == LockType.VIEW_MODE)
            {
                img = imgLock_Inactive_ViewMode;
            }
            else if(lockType == LockType.DEVICE_LOCK)
            {
                img = imgLock_Inactive_DeviceLock;
            }
            else if(lockType == LockType.DEVICE_LOCK_CHANGE_PASS)
            {
                img = imgLock_Inactive_DeviceLock_ChangePass;
            }

            if(pnlLock.Tag == null || pnlLock.Tag.ToString() != img)
            {
                Image imgLock = Image.FromFile(Statix.filePath_WorkBench + img);

                pnlLock.Size = imgLock.Size;
                pnlLock.BackgroundImage = imgLock;
                pnlLock.Tag = img;
                pnlLock.Location = new Point(this.Width - pnlLock.Width - 10, pnlLock.Location.Y);
            }
        }

        /// <summary>
        /// Changes no state; it only notifies a subscriber if there is one.
        /// </summary>
        private void pnlCancel_Click(object sender, EventArgs e)
        {
            if(CancelClicked != null)
            {
                CancelClicked(this, new EventArgs());
            }
        }

        private void pnlLock_Click(object sender, EventArgs e)
        {
            // Don't process the click event if the button is diabled
            string img = "";
            if(lockType == LockType.VIEW_MODE)
            {
                img = imgLock_ViewMode;
            }
            else if(lockType == LockType.DEVICE_LOCK)
            {
                img = imgLock_DeviceLock;
            }
            else if(lockType == LockType.DEVICE_LOCK_CHANGE_PASS)
            {
                img = imgLock_DeviceLock_ChangePass;
            }

            // This Tag comparison is the enabled check: a null Tag or an inactive image name means
            // the button is disabled.
            if(pnlLock.Tag == null || pnlLock.Tag.ToString() != img)
            {
                return;
            }

            if(lockType == LockType.VIEW_MODE)
            {
                if(isRepeat)
                {
                    if(!lockControls_Repeat.radExisting.Checked) 
                    {
                        // With the existing-password option checked, Statix.lockPass keeps its
                        // stored value; otherwise the new password replaces it before the database
                        // write below.
                        Statix.lockPass = lockControls_Repeat.txtNewPass1.Text;
                    }
                    // Don't want to update the database with the existing password
                } else
                {
                    // On the first-password path the entered text becomes the lock password, and
                    // then view mode is set and saved together with it.
                    Statix.lockPass = lockControls_First.txtPass1.Text;
                }

                // ******* Lock WorkBench *******
                Statix.isViewMode = true;
                

                // ******* Make sure DB is updated ********
                DBMethods.UpdateViewModeStateAndPass(Statix.isViewMode, Statix.lockPass);
            }
            else if(lockType == LockType.DEVICE_LOCK || lockType == LockType.DEVICE_LOCK_CHANGE_PASS)
            {
                // Device modes leave Statix and the database untouched and only keep the text for
                // subscribers. lockControls_First is always the child here, because isRepeat is
                // false outside VIEW_MODE.
                password = lockControls_First.txtPass1.Text;
            }


            // ********* Notify subscribers that the lock has been applied *********
            if(LockClicked != null)
            {
                // Raised for all three lock types, after the state above has been updated.
                LockClicked(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Set only for DEVICE_LOCK and DEVICE_LOCK_CHANGE_PASS, and only when an enabled lock
        /// click is processed.
        /// </summary>
        public string password;

        /// <summary>
        /// Assigned once in the constructor, and it selects both the texts and every image name
        /// used afterwards.
        /// </summary>
        LockType lockType;

        #region Clean Up
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTitle;
        private Panel pnlTitleUnderline;
        private Label lblDesc;
        private Panel pnlFooter;
        private Panel pnlCancel;
        private Panel pnlLock;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockConfiguration));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlTitleUnderline = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlCancel = new System.Windows.Forms.Panel();
            this.pnlLock = new System.Windows.Forms.Panel();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Location = new System.Drawing.Point(20, 20);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(253, 21);
            this.pnlTitle.TabIndex = 0;
            // 
            // pnlTitleUnderline
            // 
            this.pnlTitleUnderline.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTitleUnderline.Location = new System.Drawing.Point(20, 47);
            this.pnlTitleUnderline.Name = "pnlTitleUnderline";
            this.pnlTitleUnderline.Size = new System.Drawing.Size(501, 1);
            this.pnlTitleUnderline.TabIndex = 1;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(17, 65);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(16, 15);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "...";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.pnlCancel);
            this.pnlFooter.Controls.Add(this.pnlLock);
            this.pnlFooter.Location = new System.Drawing.Point(0, 216);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(542, 62);
            this.pnlFooter.TabIndex = 3;
            // 
            // pnlCancel
            // 
            this.pnlCancel.BackColor = System.Drawing.Color.Transparent;
            this.pnlCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCancel.BackgroundImage")));
            this.pnlCancel.Location = new System.Drawing.Point(10, 13);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(103, 36);
            this.pnlCancel.TabIndex = 5;
            this.pnlCancel.Click += new System.EventHandler(this.pnlCancel_Click);
            // 
            // pnlLock
            // 
            this.pnlLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLock.BackColor = System.Drawing.Color.Transparent;
            this.pnlLock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLock.BackgroundImage")));
            this.pnlLock.Location = new System.Drawing.Point(354, 13);
            this.pnlLock.Name = "pnlLock";
            this.pnlLock.Size = new System.Drawing.Size(177, 36);
            this.pnlLock.TabIndex = 4;
            this.pnlLock.Click += new System.EventHandler(this.pnlLock_Click);
            // 
            // LockConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlTitleUnderline);
            this.Controls.Add(this.pnlTitle);
            this.Name = "LockConfiguration";
            this.Size = new System.Drawing.Size(542, 278);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
