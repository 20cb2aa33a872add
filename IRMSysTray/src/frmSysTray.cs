/*
 * Runs a single-instance tray icon app whose form stays hidden. A named mutex in Main lets only
 * the first process run it. A left click on the icon opens or closes a small info window when the
 * session is connected and valid; otherwise it opens the login dialog. The context menu is rebuilt
 * on every popup to show Login or Logout, plus Exit. A successful login replaces the shared
 * session. The login and details fields track which dialog or window is open, so handlers avoid
 * duplicates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IRM;

namespace IRMSysTray {
  public class frmSysTray : System.Windows.Forms.Form {

    private System.Windows.Forms.ContextMenu contextMenu;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.MenuItem mnuLogin;
    private System.Windows.Forms.MenuItem mnuLogout;
    private System.Windows.Forms.MenuItem mnuExit;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The open info window, or null; it is reset both here and by SysTrayInfoClosed when the
    /// window closes.
    /// </summary>
    private frmSysTrayInfo details = null;

    private IRMSession session = null;
    /// <summary>
    /// Non-null only while Login() shows its dialog, which stops a second dialog and a menu rebuild
    /// meanwhile.
    /// </summary>
    private frmLogin login = null;

    public frmSysTray() {
      InitializeComponent();
      session = new IRMSession();
    }

    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        // Mono's NotifyIcon(IContainer) does not join the container, so it is disposed here.
        notifyIcon.Dispose();
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region windows generated code
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSysTray));
      this.contextMenu = new System.Windows.Forms.ContextMenu();
      this.mnuLogin = new System.Windows.Forms.MenuItem();
      this.mnuLogout = new System.Windows.Forms.MenuItem();
      this.mnuExit = new System.Windows.Forms.MenuItem();
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      //
      // contextMenu
      //
      this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.mnuLogin,
                                                                                this.mnuLogout,
                                                                                this.mnuExit});
      this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
      //
      // mnuLogin
      //
      this.mnuLogin.Index = 0;
      this.mnuLogin.Text = "Login";
      this.mnuLogin.Click += new System.EventHandler(this.mnuLogin_Click);
      //
      // mnuLogout
      //
      this.mnuLogout.Index = 1;
      this.mnuLogout.Text = "Logout";
      this.mnuLogout.Click += new System.EventHandler(this.mnuLogout_Click);
      //
      // mnuExit
      //
      this.mnuExit.Index = 2;
      this.mnuExit.Text = "Exit";
      this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
      //
      // notifyIcon
      //
      this.notifyIcon.ContextMenu = this.contextMenu;
      this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
      this.notifyIcon.Text = "IBM DB2 Records Manager";
      this.notifyIcon.Visible = true;
      this.notifyIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseUp);
      //
      // frmSysTray
      //
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(288, 133);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmSysTray";
      this.ShowInTaskbar = false;
      this.Text = "IBM DB2 Records Manager";
      this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
      this.Resize += new System.EventHandler(this.frmSysTray_Resize);
      this.Load += new System.EventHandler(this.frmSysTray_Load);
    }
    #endregion

    private void Login() {

      try {

        login = new frmLogin();

        login.StartPosition = FormStartPosition.CenterScreen;
        login.ShowDialog();

        if( login.DialogResult == DialogResult.OK ) {

          // The current session is replaced only on OK, so cancelling keeps the previous one.
          session = login.Session;
          session.SerializeConnectionInfo();

          session.SlaveLogin = true;
        }
      } catch( Exception exc ) {

        Event.Log(exc, true);
      }

      // This is reached after an exception too, so a failed login never blocks later ones, and
      // the closed dialog is released.
      if( login != null ) {

        login.Dispose();
      }
      login = null;
    }

    private void contextMenu_Popup(object sender, System.EventArgs e) {

      // Opening the menu closes the info window; its Closed handler then clears details.
      if( details != null ) {

        details.Close();
      }

      if( login == null ) {

        // Items are rebuilt on each popup: Logout if the session has a connection available, else
        // Login, with Exit always last.
        contextMenu.MenuItems.Clear();
        contextMenu.MenuItems.Add(session.ConnectionAvailable ? mnuLogout : mnuLogin);
        contextMenu.MenuItems.Add(mnuExit);
      }
    }

    private void mnuLogin_Click(object sender, System.EventArgs e) {

      Login();
    }

    private void mnuLogout_Click(object sender, System.EventArgs e) {

      session.Logout();
    }

    private void mnuExit_Click(object sender, System.EventArgs e) {

      // Closing the main form ends Application.Run in Main, so the program exits after logging
      // out.
      session.Logout();
      Close();
    }

    private void SysTrayInfoClosed(object sender, System.EventArgs e) {

      details = null;
    }

    private void notifyIcon_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {

      if( e.Button == MouseButtons.Left ) {

        // The window needs a connection that is both available and valid; any other state turns
        // the click into a login attempt.
        if( session.ConnectionAvailable && session.ConnectionValid ) {

          if( details == null ) {

            details = new frmSysTrayInfo();

            details.Session = session;

            details.Closed += new EventHandler(SysTrayInfoClosed);
            details.Show();
          } else {

            // A second left click closes the window; details is cleared here as well.
            details.Close();
            details = null;
          }
        } else {
          
          if( login == null ) {
            
            Login();
          }
        }
      }
    }

    private void frmSysTray_Resize(object sender, System.EventArgs e) {

      // Minimizing hides the form so that only the tray icon remains.
      if( WindowState == FormWindowState.Minimized ) {

        Hide();
      }
    }

    private void frmSysTray_Load(object sender, System.EventArgs e) {

      try {

        if( WindowState == FormWindowState.Minimized ) {

          Hide();
        }
      } catch( Exception exc ) {

        Event.Log(exc, true);
      }
    }

    [STAThread]
    public static void Main(string[] args) {

      // --------------------------------------------------------------------
      // Single-instance program
      // --------------------------------------------------------------------
      try {

        bool newMutexCreated;
        // initiallyOwned is true; newMutexCreated is false when another process already holds the
        // name, and Main then returns without running a form.
        System.Threading.Mutex mutex = new System.Threading.Mutex(true, "IRMSysTray", out newMutexCreated);

        if( newMutexCreated ) {

          Application.Run(new frmSysTray());
          // Keeps the mutex reachable until Run returns, so it cannot be collected while the app
          // runs.
          GC.KeepAlive(mutex);
        }
      } catch( Exception exc ) {

        Event.Log(exc, true);
      }
    }
  }
}
