/*
 * Shows a modal list box of target captions from an IRMList. OK or a double-click turns the
 * selected row into that entry's primary key, stored as a long, and closes the dialog with OK.
 * Rows are added in the IRMList's own order, so a row index is also the key index. Cancel leaves
 * FlPlnCmpntDefTgtID unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Lets the user pick one of several allowed target definitions.
    /// </summary>
    public class AllowedTargetsForm : System.Windows.Forms.Form
    {
        private IRMList m_targets;
        /// <summary>
        /// Stays 0 unless btnOK_Click accepts a selected row.
        /// </summary>
        private long m_nFlPlnCmpntDefTgtID = 0;

        private System.Windows.Forms.Label lblTargets;
        private System.Windows.Forms.ListBox lstTargets;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AllowedTargetsForm(IRMList targets)
        {
            m_targets = targets;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            for (int ii = 0; ii < targets.Count; ii++)
                lstTargets.Items.Add(targets.Caption(ii));
            // Preselects the first row so OK works at once; an empty list leaves nothing selected.
            if (lstTargets.Items.Count > 0)
                lstTargets.SelectedIndex = 0;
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
            this.lblTargets = new System.Windows.Forms.Label();
            this.lstTargets = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTargets
            // 
            this.lblTargets.Location = new System.Drawing.Point(8, 8);
            this.lblTargets.Name = "lblTargets";
            this.lblTargets.Size = new System.Drawing.Size(264, 20);
            this.lblTargets.TabIndex = 0;
            this.lblTargets.Text = "Choose the component to add";
            // 
            // lstTargets
            // 
            this.lstTargets.Location = new System.Drawing.Point(8, 32);
            this.lstTargets.Name = "lstTargets";
            this.lstTargets.Size = new System.Drawing.Size(264, 121);
            this.lstTargets.TabIndex = 1;
            this.lstTargets.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(112, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // AllowedTargetsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 200);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstTargets);
            this.Controls.Add(this.lblTargets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllowedTargetsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Allowed Targets";
            this.ResumeLayout(false);

        }
        #endregion

        public long FlPlnCmpntDefTgtID
        {
            get { return m_nFlPlnCmpntDefTgtID; }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // With no row selected (index -1), OK does nothing and the dialog stays open.
            if (lstTargets.SelectedIndex < 0)
                return;
            // The key of the selected row is converted to a long, e.g. a key of "12" becomes 12.
            m_nFlPlnCmpntDefTgtID = Convert.ToInt64(m_targets.PrimaryKey(lstTargets.SelectedIndex));
            this.DialogResult = DialogResult.OK;
        }
    }
}
