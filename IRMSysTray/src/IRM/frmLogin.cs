/*
 * A login dialog. Constructing it creates an IRMSession, fills the drop-down with the data-source
 * captions from the server and selects the first one. OK signs that session in with the typed name
 * and password and the key at the chosen index, and it closes the dialog only when login succeeds;
 * the caller then reads the session through Session.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.ibm.gre;

namespace IRM {
  public class frmLogin : System.Windows.Forms.Form {

    private System.Windows.Forms.Label lblDataSource;
    private System.Windows.Forms.ComboBox cboDataSource;
    private System.Windows.Forms.Label lblUserName;
    private System.Windows.Forms.TextBox txtUserName;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

    private IRMSession session = null;
    /// <summary>
    /// Keys and captions of the data sources, in the same order as the combo box items, so a
    /// selected index maps back to its key.
    /// </summary>
    private IRMList dataSources = null;

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Reads the data sources from the server, so a server that cannot be reached fails here,
    /// before the dialog shows.
    /// </summary>
    public frmLogin() {

      InitializeComponent();

      session = new IRMSession();
      dataSources = new IRMList(session.getDataSourceList(), "JNDIName", "Name");

      for( int i = 0; i < dataSources.Count; i++ ) {

        cboDataSource.Items.Add(dataSources.Caption(i));
      }

      if( dataSources.Count > 0 ) {

        cboDataSource.SelectedIndex = 0;
      }
    }

    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      this.lblDataSource = new System.Windows.Forms.Label();
      this.cboDataSource = new System.Windows.Forms.ComboBox();
      this.lblUserName = new System.Windows.Forms.Label();
      this.txtUserName = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.txtPassword = new System.Windows.Forms.TextBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblDataSource
      // 
      this.lblDataSource.Location = new System.Drawing.Point(8, 12);
      this.lblDataSource.Name = "lblDataSource";
      this.lblDataSource.Size = new System.Drawing.Size(80, 16);
      this.lblDataSource.TabIndex = 0;
      this.lblDataSource.Text = "Data source:";
      // 
      // cboDataSource
      // 
      this.cboDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboDataSource.Location = new System.Drawing.Point(96, 8);
      this.cboDataSource.Name = "cboDataSource";
      this.cboDataSource.Size = new System.Drawing.Size(168, 21);
      this.cboDataSource.TabIndex = 1;
      // 
      // lblUserName
      // 
      this.lblUserName.Location = new System.Drawing.Point(8, 44);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(80, 16);
      this.lblUserName.TabIndex = 2;
      this.lblUserName.Text = "User name:";
      // 
      // txtUserName
      // 
      this.txtUserName.Location = new System.Drawing.Point(96, 40);
      this.txtUserName.Name = "txtUserName";
      this.txtUserName.Size = new System.Drawing.Size(168, 20);
      this.txtUserName.TabIndex = 3;
      this.txtUserName.Text = "";
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(8, 76);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(80, 16);
      this.lblPassword.TabIndex = 4;
      this.lblPassword.Text = "Password:";
      // 
      // txtPassword
      // 
      this.txtPassword.Location = new System.Drawing.Point(96, 72);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.Size = new System.Drawing.Size(168, 20);
      this.txtPassword.TabIndex = 5;
      this.txtPassword.Text = "";
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(104, 108);
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 6;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(189, 108);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      // 
      // frmLogin
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(272, 141);
      this.Controls.Add(this.lblDataSource);
      this.Controls.Add(this.cboDataSource);
      this.Controls.Add(this.lblUserName);
      this.Controls.Add(this.txtUserName);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.txtPassword);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmLogin";
      this.Text = "Login";
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// The signed-in session, once the dialog has ended with OK.
    /// </summary>
    [Browsable(false)]
    public IRMSession Session {

      get { return session; }
    }

    /// <summary>
    /// Signs in to the chosen data source. A refused sign-in is shown and the dialog stays open for
    /// another try.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e) {

      Cursor.Current = Cursors.WaitCursor;

      try {

        session.login(txtUserName.Text, txtPassword.Text, dataSources.PrimaryKey(cboDataSource.SelectedIndex), "en");

        // Setting DialogResult closes the modal dialog; this runs only when login returns without
        // throwing.
        DialogResult = DialogResult.OK;
      } catch( Exception exc ) {

        // After the error is shown, the cursor is reset below and the dialog stays open.
        Event.Log(exc, true);
      }

      Cursor.Current = Cursors.Default;
    }
  }
}
