/*
 * Shows the session's data source and user in two status-bar panels of a small topmost window.
 * Session must be set before Show, because Load reads it. Load sizes the window to fit the panels
 * and places it near the bottom right of the primary screen. Any click on the window closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IRM;

namespace IRMSysTray {
  public class frmSysTrayInfo : System.Windows.Forms.Form {

    private System.Windows.Forms.StatusBar statusBar;
    private System.Windows.Forms.StatusBarPanel panelDSN;
    private System.Windows.Forms.StatusBarPanel panelUser;
    
    private IRMSession session = null;

    private System.ComponentModel.Container components = null;

    public frmSysTrayInfo() {
    
      InitializeComponent();
    }

    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    public StatusBar Details {

      get { return statusBar; }
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSysTrayInfo));
      this.statusBar = new System.Windows.Forms.StatusBar();
      this.panelDSN = new System.Windows.Forms.StatusBarPanel();
      this.panelUser = new System.Windows.Forms.StatusBarPanel();
      ((System.ComponentModel.ISupportInitialize)(this.panelDSN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelUser)).BeginInit();
      this.SuspendLayout();
      // 
      // statusBar
      // 
      this.statusBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.statusBar.Location = new System.Drawing.Point(0, 0);
      this.statusBar.Name = "statusBar";
      this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                  this.panelDSN,
                                                                                  this.panelUser});
      this.statusBar.ShowPanels = true;
      this.statusBar.Size = new System.Drawing.Size(154, 20);
      this.statusBar.SizingGrip = false;
      this.statusBar.TabIndex = 0;
      this.statusBar.Click += new System.EventHandler(this.statusBar_Click);
      this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
      // 
      // panelDSN
      // 
      this.panelDSN.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
      this.panelDSN.Icon = ((System.Drawing.Icon)(resources.GetObject("panelDSN.Icon")));
      this.panelDSN.Text = "DSN";
      this.panelDSN.ToolTipText = "Current Records System";
      this.panelDSN.Width = 59;
      // 
      // panelUser
      // 
      this.panelUser.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
      this.panelUser.Icon = ((System.Drawing.Icon)(resources.GetObject("panelUser.Icon")));
      this.panelUser.Text = "User   ";
      this.panelUser.ToolTipText = "Current User";
      this.panelUser.Width = 59;
      // 
      // frmSysTrayInfo
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(154, 20);
      this.ControlBox = false;
      this.Controls.Add(this.statusBar);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSysTrayInfo";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.TopMost = true;
      this.Click += new System.EventHandler(this.frmSysTrayInfo_Click);
      this.Load += new System.EventHandler(this.frmSysTrayInfo_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelDSN)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelUser)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    [Browsable(false)]
    public IRMSession Session {

      get { return session; }
      set { session = value; }
    }
    
    private void frmSysTrayInfo_Load(object sender, System.EventArgs e) {
      
      Cursor.Current = Cursors.WaitCursor;

      try {
        
        string dataSource = Session.DataSource;

        // Only the text after the last "/" is kept, so "a/b/SYS" gives "SYS". With no slash,
        // LastIndexOf returns -1, Remove(0, 0) runs, and the whole string stays.
        panelDSN.Text     = dataSource.Remove(0, dataSource.LastIndexOf("/") + 1);
        panelUser.Text    = Session.IsHostLogin ? Session.HostUserName : Session.UserName;
        
        // Width is both panel widths plus 6; the height is unchanged.
        Size = new Size(panelDSN.Width + panelUser.Width + 6, Size.Height);
        
        Rectangle workingRectangle = Screen.PrimaryScreen.Bounds;

        // With a 1024x768 screen, width 150 and height 26, x is 1024-150-50 = 824 and y is
        // 768-52-4 = 712.
        Location = new Point(workingRectangle.Width - Width - 50, workingRectangle.Height - 2 * Height - 4);
      } catch( Exception exc ) {
        
        // A failure such as a null Session is logged and the window closes itself.
        Event.Log(exc, false);
        Close();
      }

      Cursor.Current = Cursors.Default;
    }

    private void statusBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e) {

      Close();
    }

    private void statusBar_Click(object sender, System.EventArgs e) {
      
      Close();
    }

    private void frmSysTrayInfo_Click(object sender, System.EventArgs e) {
      
      Close();
    }
  }
}
