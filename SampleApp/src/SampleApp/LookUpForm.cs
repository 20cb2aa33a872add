/*
 * Shows the file plan in a tree drawn by CommonTasks.DrawFilePlan and lets the user pick a
 * container. A node's children are fetched only when it is first expanded, and a node whose only
 * child has a null Tag counts as not yet loaded. OK is enabled only while the selected node's
 * component has a positive FlPlnCmpntDefID. Pressing OK copies that component into
 * SelectedComponent and returns OK, while Cancel leaves it null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Picks a container from the file plan, whose levels are loaded as they are expanded.
    /// </summary>
    public class LookUpForm : System.Windows.Forms.Form
    {
        private ClientSession m_session;
        private Form1 m_parent;
        private Util util;
        /// <summary>
        /// Null until OK is pressed, so callers should test the dialog result before reading
        /// SelectedComponent.
        /// </summary>
        private IRMComponent m_selectedComponent = null;

        private System.Windows.Forms.TreeView tvLookUp;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LookUpForm(ClientSession session, Form1 parent)
        {
            m_session = session;
            m_parent = parent;
            // Passed to CommonTasks.addTargetList each time a level is loaded.
            util = new Util(parent, parent);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The tree view is created in InitializeComponent, so the file plan can be drawn only
            // after that call.
            CommonTasks.DrawFilePlan(session, tvLookUp);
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
            this.tvLookUp = new System.Windows.Forms.TreeView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvLookUp
            // 
            this.tvLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLookUp.HideSelection = false;
            this.tvLookUp.Location = new System.Drawing.Point(0, 0);
            this.tvLookUp.Name = "tvLookUp";
            this.tvLookUp.Size = new System.Drawing.Size(312, 333);
            this.tvLookUp.TabIndex = 0;
            this.tvLookUp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLookUp_AfterSelect);
            this.tvLookUp.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvLookUp_BeforeExpand);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 333);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(312, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(144, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(228, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // LookUpForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 373);
            this.Controls.Add(this.tvLookUp);
            this.Controls.Add(this.pnlButtons);
            this.Name = "LookUpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose a Container";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public IRMComponent SelectedComponent
        {
            get { return m_selectedComponent; }
        }

        private void tvLookUp_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Only a node whose sole child has a null Tag is loaded. A node with no children,
            // several children, or a tagged sole child expands without a fetch.
            if (e.Node.Nodes.Count == 1 && e.Node.FirstNode.Tag == null)
            {
                IRMComponent irm = (IRMComponent) e.Node.Tag;
                this.Cursor = Cursors.WaitCursor;
                // The level is requested by the expanded node's view id and component id.
                CommonTasks.addTargetList(m_session, e.Node, irm.FlPlnViewID, irm.FlPlnCmpntID, util);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only a file plan component can be chosen, not a view or the root.
        /// </summary>
        private void tvLookUp_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            IRMComponent irm = (IRMComponent) e.Node.Tag;
            // A node with a null Tag, or with a definition id of 0 or less, disables OK. For
            // example, a definition id of 0 gives false.
            btnOK.Enabled = irm != null && irm.FlPlnCmpntDefID > 0;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // OK can only be enabled through the check in AfterSelect, so the selected node here
            // holds a component with a positive definition id.
            m_selectedComponent = (IRMComponent) tvLookUp.SelectedNode.Tag;
            this.DialogResult = DialogResult.OK;
        }
    }
}
