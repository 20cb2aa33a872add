/*
 * Collects a data source, a user name and a password, then calls ClientSession.login. The dialog
 * returns OK only after login returns without throwing. After that, SelectedUserName and
 * SelectedDatabaseName hold the accepted user and the data source's primary key. The combo shows
 * each data source's caption, while login receives the primary key at the same index, so combo
 * positions and list positions must stay aligned. A WebException or SoapException is shown in a
 * message box and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Net;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Signs in through the session: the data source, user name and password are chosen here, and
    /// OK closes the dialog only when the server accepts them.
    /// </summary>
    public class LoginForm : System.Windows.Forms.Form
    {
        private ClientSession m_session;
        private Form1 m_parent;
        private IRMList m_dataSources;
        private String m_language;
        /// <summary>
        /// Stays null until a login succeeds, so a cancelled dialog exposes null here and in
        /// m_selectedDatabaseName.
        /// </summary>
        private String m_selectedUserName;
        private String m_selectedDatabaseName;

        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.ComboBox cmbDataSource;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LoginForm(ClientSession session, Form1 parent, IRMList dataSources, string userName, string databaseName, string language)
        {
            m_session = session;
            m_parent = parent;
            m_dataSources = dataSources;
            m_language = language;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Items are added in list order, so combo index ii is data source ii. For example,
            // with captions A, B, C and databaseName B, SelectedIndex becomes 1. If captions
            // repeat, the last match wins.
            for (int ii = 0; ii < dataSources.Count; ii++)
            {
                cmbDataSource.Items.Add(dataSources.Caption(ii));
                if (dataSources.Caption(ii) == databaseName)
                    cmbDataSource.SelectedIndex = ii;
            }
            // When no caption matches, the first entry is chosen. With an empty list, the index
            // stays -1.
            if (cmbDataSource.SelectedIndex < 0 && cmbDataSource.Items.Count > 0)
                cmbDataSource.SelectedIndex = 0;
            txtUserName.Text = userName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDataSource = new System.Windows.Forms.Label();
            this.cmbDataSource = new System.Windows.Forms.ComboBox();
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
            this.lblDataSource.Location = new System.Drawing.Point(16, 16);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(80, 20);
            this.lblDataSource.TabIndex = 0;
            this.lblDataSource.Text = "Data Source";
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataSource.Location = new System.Drawing.Point(104, 16);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new System.Drawing.Size(176, 21);
            this.cmbDataSource.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(16, 48);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(80, 20);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "User";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(104, 48);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(176, 20);
            this.txtUserName.TabIndex = 3;
            this.txtUserName.Text = "";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(16, 80);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(104, 80);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(176, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(296, 160);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.cmbDataSource);
            this.Controls.Add(this.lblDataSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.ResumeLayout(false);

        }
        #endregion

        public String SelectedUserName
        {
            get { return m_selectedUserName; }
        }

        public String SelectedDatabaseName
        {
            get { return m_selectedDatabaseName; }
        }

        /// <summary>
        /// Signs in with the chosen data source's JNDI name; a refused sign-in is shown and the
        /// dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            int index = cmbDataSource.SelectedIndex;
            // The combo is a DropDownList and the constructor preselects an entry, so -1 here
            // means the list was empty and OK does nothing.
            if (index < 0)
                return;
            try
            {
                // The wait cursor is reset on success and in each catch branch.
                Cursor = Cursors.WaitCursor;
                m_session.login(txtUserName.Text, txtPassword.Text, m_dataSources.PrimaryKey(index), m_language);
                Cursor = Cursors.Default;
                m_selectedUserName = txtUserName.Text;
                // Stores the primary key passed to login, not the caption shown in the combo.
                m_selectedDatabaseName = m_dataSources.PrimaryKey(index);
                // OK has no DialogResult of its own, so setting it here is what closes the modal
                // dialog, and only after a login has succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch(WebException wex)
            {
                Cursor = Cursors.Default;
                // WebException is a transport-level failure reaching the server; the dialog stays
                // open for another try.
                MessageBox.Show(this, wex.Message, "Login");
            }
            catch(SoapException sex)
            {
                Cursor = Cursors.Default;
                // SoapException is a fault returned by the server, such as refused credentials;
                // the message is shown and the dialog stays open.
                MessageBox.Show(this, sex.Message, "Login");
            }
        }
    }
}
