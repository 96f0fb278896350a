using System;
using System.Drawing;
using System.Windows.Forms;
using Define.ProductInfo;
using WorkBench.UserControls;
namespace WorkBench
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        MainUC mainUI;

        private bool handleDoubleClicked = false;
        private bool isMaximized = false;

        private System.ComponentModel.IContainer components = null;

        public MainForm(bool isMaximized)
        {
            InitializeComponent();

            this.Text = Statix.softwareName;

            if (Statix.oemComp == OEM_Comp.GALNETIX)
            {
                Icon = ToolBox.Properties.Resources.uPConfigure;
            }
            else if (Statix.oemComp == OEM_Comp.ToolSensor)
            {
                Icon = ToolBox.Properties.Resources.tsToolBox;
            }
            else if (Statix.oemComp == OEM_Comp.MELVENIA)
            {
                Icon = ToolBox.Properties.Resources.TD_ToolBox;
            }
            else
            {
                Icon = ToolBox.Properties.Resources.ToolBox;
            }

            mainUI = new MainUC();
            if (this.HasChildren)
            {
                Controls.Clear();
            }
            mainUI.Parent = this;
            mainUI.Location = new Point(0, 0);
            mainUI.BringToFront();


            SetClientSizeCore(mainUI.Width, mainUI.Height);
            mainUI.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            Define.Utilities.Helper.InvalidateAndRefreshControl(this);
            ResizeCorrection();

            MainUC.ThisClose += ThisClose;

            if (isMaximized)
                WindowState = FormWindowState.Maximized;

            MainUC.ClickDrag += new EventHandler(MainUI_ClickDrag);


            MainUC.ToggleMaximize += new EventHandler(MainUI_ToggleMaximize);

        }

        private void MainUI_ToggleMaximize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Normal;
            else
                WindowState = FormWindowState.Maximized;
        }

        private void MainUI_ClickDrag(object sender, EventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
        }

        private void ThisClose(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == 0x0112))
            {
                if (m.WParam == (IntPtr)0xF032)
                {
                    handleDoubleClicked = true;
                    isMaximized = true;
                }
                else
                {
                    isMaximized = false;
                }
                if (m.WParam == (IntPtr)0xF122)
                    handleDoubleClicked = true;
            }
            base.WndProc(ref m);
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            ResizeCorrection();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (handleDoubleClicked)
            {
                handleDoubleClicked = false;
                ResizeCorrection();
            }
            else
                if (WindowState == FormWindowState.Maximized)
                ResizeCorrection();
        }

        private void ResizeCorrection()
        {
            mainUI.Size = ClientSize;
            Define.Utilities.Helper.InvalidateAndRefreshControl(mainUI);
            Define.Utilities.Helper.InvalidateAndRefreshControl(this);

            System.Windows.Forms.Application.DoEvents();
            mainUI.Size = ClientSize;
            Define.Utilities.Helper.InvalidateAndRefreshControl(mainUI);
            Define.Utilities.Helper.InvalidateAndRefreshControl(this);
            System.Windows.Forms.Application.DoEvents();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            mainUI.Shown();
        }

        private void shadow_Shown(object sender, EventArgs e)
        {
            BringToFront();
        }

        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            ResizeCorrection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(831, 513);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ToolBox";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
