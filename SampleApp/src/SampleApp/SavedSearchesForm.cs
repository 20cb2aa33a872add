/*
 * Modal picker for saved searches. The constructor asks the query controller for the entries of
 * one type and adds them to the list box in list order, so a list box index is also an index into
 * m_queries. OK, Enter or a double-click fetches the chosen entry's full definition by its key and
 * closes the dialog with DialogResult.OK. Cancel closes without fetching, so XMLQuery stays null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Lists the saved searches of one type; OK reads the chosen one's search definition.
    /// </summary>
    public class SavedSearchesForm : System.Windows.Forms.Form
    {
        private ClientSession m_session;
        private IRMList m_queries;
        private string m_xmlQuery = null;

        private System.Windows.Forms.ListBox lstQueries;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SavedSearchesForm(ClientSession session, int type)
        {
            m_session = session;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The filter is built by concatenation, so a type of 3 sends <Filter Type="3"/>.
            string queryList = session.getQueryController().getQueryList("<Filter Type=\"" + type + "\"/>");
            m_queries = new IRMList(queryList, "QueryID", "QueryNm");
            for (int ii = 0; ii < m_queries.Count; ii++)
                lstQueries.Items.Add(m_queries.Caption(ii));
            // Preselecting the first entry lets OK work at once; an empty list leaves nothing
            // selected.
            if (lstQueries.Items.Count > 0)
                lstQueries.SelectedIndex = 0;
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
            this.lstQueries = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstQueries
            // 
            this.lstQueries.Location = new System.Drawing.Point(8, 8);
            this.lstQueries.Name = "lstQueries";
            this.lstQueries.Size = new System.Drawing.Size(304, 160);
            this.lstQueries.TabIndex = 0;
            this.lstQueries.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(152, 176);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // SavedSearchesForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 208);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstQueries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SavedSearchesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Saved Searches";
            this.ResumeLayout(false);

        }
        #endregion

        public string XMLQuery
        {
            get { return m_xmlQuery; }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // With nothing selected (index -1) the handler returns and the dialog stays open.
            if (lstQueries.SelectedIndex < 0)
                return;
            // The key is held as text and converted to Int64; a non-numeric key makes Convert
            // throw before DialogResult is set.
            m_xmlQuery = m_session.getQueryController().getQueryById(Convert.ToInt64(m_queries.PrimaryKey(lstQueries.SelectedIndex)));
            this.DialogResult = DialogResult.OK;
        }
    }
}
