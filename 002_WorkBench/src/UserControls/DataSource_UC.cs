/*
 * Shows a data source picker with three image panels and a back strip. Clicking any of them raises
 * a matching static event, so each subscription covers every instance and sender identifies the
 * control. Hovering swaps the panel's or arrow's background for a rollover image loaded from the
 * Img folder under Statix.appDir, and leaving loads the plain image back.
 */
using System;
using Define.Utilities;
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls
{
  public class DataSource_UC : UserControl
  {
    private System.Windows.Forms.Panel pnlConnected;
    private System.Windows.Forms.Panel pnlOffline;
    private System.Windows.Forms.Panel pnlSDcard;
    private System.Windows.Forms.Panel pnlBack;
    private System.Windows.Forms.PictureBox pbBackArrow;
    private System.Windows.Forms.Label label1;
    private System.ComponentModel.IContainer components = null;

    public DataSource_UC()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so this colour replaces the designer's Silver.
      this.BackColor = Color.FromArgb(240, 240, 240);
    }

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSource_UC));
      this.pnlConnected = new System.Windows.Forms.Panel();
      this.pnlOffline = new System.Windows.Forms.Panel();
      this.pnlSDcard = new System.Windows.Forms.Panel();
      this.pnlBack = new System.Windows.Forms.Panel();
      this.pbBackArrow = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.pnlBack.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbBackArrow)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlConnected
      // 
      this.pnlConnected.BackColor = System.Drawing.Color.Transparent;
      this.pnlConnected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlConnected.BackgroundImage")));
      this.pnlConnected.Location = new System.Drawing.Point(95, 59);
      this.pnlConnected.Name = "pnlConnected";
      this.pnlConnected.Size = new System.Drawing.Size(225, 73);
      this.pnlConnected.TabIndex = 0;
      this.pnlConnected.Click += new System.EventHandler(this.GenOnline_Click);
      this.pnlConnected.MouseEnter += new System.EventHandler(this.GenOnline_MouseEnter);
      this.pnlConnected.MouseLeave += new System.EventHandler(this.GenOnline_MouseLeave);
      // 
      // pnlOffline
      // 
      this.pnlOffline.BackColor = System.Drawing.Color.Transparent;
      this.pnlOffline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOffline.BackgroundImage")));
      this.pnlOffline.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.pnlOffline.Location = new System.Drawing.Point(95, 151);
      this.pnlOffline.Name = "pnlOffline";
      this.pnlOffline.Size = new System.Drawing.Size(225, 73);
      this.pnlOffline.TabIndex = 1;
      this.pnlOffline.Click += new System.EventHandler(this.GenOffline_Click);
      this.pnlOffline.MouseEnter += new System.EventHandler(this.GenOffline_MouseEnter);
      this.pnlOffline.MouseLeave += new System.EventHandler(this.GenOffline_MouseLeave);
      // 
      // pnlSDcard
      // 
      this.pnlSDcard.BackColor = System.Drawing.Color.Transparent;
      this.pnlSDcard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSDcard.BackgroundImage")));
      this.pnlSDcard.Location = new System.Drawing.Point(95, 246);
      this.pnlSDcard.Name = "pnlSDcard";
      this.pnlSDcard.Size = new System.Drawing.Size(225, 73);
      this.pnlSDcard.TabIndex = 2;
      this.pnlSDcard.Click += new System.EventHandler(this.GenSDcard_Click);
      this.pnlSDcard.MouseEnter += new System.EventHandler(this.GenSDcard_MouseEnter);
      this.pnlSDcard.MouseLeave += new System.EventHandler(this.GenSDcard_MouseLeave);
      // 
      // pnlBack
      // 
      this.pnlBack.BackColor = System.Drawing.Color.Transparent;
      this.pnlBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBack.BackgroundImage")));
      this.pnlBack.Controls.Add(this.pbBackArrow);
      this.pnlBack.Location = new System.Drawing.Point(0, 0);
      this.pnlBack.Name = "pnlBack";
      this.pnlBack.Size = new System.Drawing.Size(75, 335);
      this.pnlBack.TabIndex = 3;
      this.pnlBack.Click += new System.EventHandler(this.Back_Click);
      this.pnlBack.MouseEnter += new System.EventHandler(this.Back_MouseEnter);
      this.pnlBack.MouseLeave += new System.EventHandler(this.Back_MouseLeave);
      // 
      // pbBackArrow
      // 
      this.pbBackArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackArrow.BackgroundImage")));
      this.pbBackArrow.Location = new System.Drawing.Point(14, 153);
      this.pbBackArrow.Name = "pbBackArrow";
      this.pbBackArrow.Size = new System.Drawing.Size(45, 48);
      this.pbBackArrow.TabIndex = 0;
      this.pbBackArrow.TabStop = false;
      this.pbBackArrow.Click += new System.EventHandler(this.Back_Click);
      this.pbBackArrow.MouseEnter += new System.EventHandler(this.Back_MouseEnter);
      this.pbBackArrow.MouseLeave += new System.EventHandler(this.Back_MouseLeave);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(81, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(254, 30);
      this.label1.TabIndex = 4;
      this.label1.Text = "Select a Data Source";
      // 
      // DataSource_UC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pnlBack);
      this.Controls.Add(this.pnlSDcard);
      this.Controls.Add(this.pnlOffline);
      this.Controls.Add(this.pnlConnected);
      this.Name = "DataSource_UC";
      this.Size = new System.Drawing.Size(341, 335);
      this.pnlBack.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbBackArrow)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Static, so a handler added here receives clicks from every instance until it is removed.
    /// </summary>
    public static event EventHandler OnlineClick;
    private void GenOnline_Click(object sender, EventArgs e)
    {
      // With no subscribers the click does nothing.
      if (OnlineClick != null)
        OnlineClick(this, EventArgs.Empty);
    }

    private void GenOnline_MouseEnter(object sender, EventArgs e)
    {
      // Each mouse entry loads the image from disk again instead of reusing a cached one.
      pnlConnected.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/connected_ro.png");
      Helper.InvalidateAndRefreshControl(pnlConnected);
    }

    private void GenOnline_MouseLeave(object sender, EventArgs e)
    {
      pnlConnected.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/connected.png");
      Helper.InvalidateAndRefreshControl(pnlConnected);
    }

    public static event EventHandler OfflineClick;
    private void GenOffline_Click(object sender, EventArgs e)
    {
      if (OfflineClick != null)
        OfflineClick(this, EventArgs.Empty);
    }

    private void GenOffline_MouseEnter(object sender, EventArgs e)
    {
      pnlOffline.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/database_ro.png");
      Helper.InvalidateAndRefreshControl(pnlOffline);
    }

    private void GenOffline_MouseLeave(object sender, EventArgs e)
    {
      pnlOffline.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/database.png");
      Helper.InvalidateAndRefreshControl(pnlOffline);
    }

    public static event EventHandler SDcardClick;
    private void GenSDcard_Click(object sender, EventArgs e)
    {
      if (SDcardClick != null)
        SDcardClick(this, EventArgs.Empty);
    }

    private void GenSDcard_MouseEnter(object sender, EventArgs e)
    {
      pnlSDcard.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/sdCard_ro.png");
      Helper.InvalidateAndRefreshControl(pnlSDcard);
    }

    private void GenSDcard_MouseLeave(object sender, EventArgs e)
    {
      pnlSDcard.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/sdCard.png");
      Helper.InvalidateAndRefreshControl(pnlSDcard);
    }

    public static event EventHandler BackClick;
    /// <summary>
    /// Both the back strip and the arrow inside it are wired here, so a click on either raises
    /// BackClick.
    /// </summary>
    private void Back_Click(object sender, EventArgs e)
    {
      if (BackClick != null)
        BackClick(this, EventArgs.Empty);
    }

    private void Back_MouseEnter(object sender, EventArgs e)
    {
      // Hovering either the strip or the arrow changes only the arrow's image.
      pbBackArrow.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/arrow_ro.png");
      Helper.InvalidateAndRefreshControl(pbBackArrow);
    }

    private void Back_MouseLeave(object sender, EventArgs e)
    {
      pbBackArrow.BackgroundImage = System.Drawing.Image.FromFile(Statix.appDir + @"Img/arrow.png");
      Helper.InvalidateAndRefreshControl(pbBackArrow);
    }
  }
}
