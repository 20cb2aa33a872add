/*
 * Lists the rows of a life cycle result list for one task, filled by
 * CommonTasks.DisplayLifeCycleResultList with the given view id and roots-only flag. Activating a
 * row takes the IRMComponent stored in that row's Tag, switches the main form to its file plan tab
 * and asks it to locate the matching tree node. The constructor keeps the task id, session,
 * results and view id in fields, while the activation handler uses only the parent form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Shows the results of a life cycle task; choosing a row finds it in the file plan of the
    /// main window.
    /// </summary>
    public class LifeCycleResultListForm : System.Windows.Forms.Form
    {
        private string m_taskId;
        private ClientSession m_session;
        private Form1 m_parent;
        private IRMLifeCycleResultList m_results;
        private int m_viewId;

        private System.Windows.Forms.ListView lvResults;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LifeCycleResultListForm(string taskId, ClientSession session, Form1 parent, IRMLifeCycleResultList results, int viewId, bool rootsOnly)
        {
            m_taskId = taskId;
            m_session = session;
            m_parent = parent;
            m_results = results;
            m_viewId = viewId;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This overwrites the generic title that InitializeComponent sets, so it has to come
            // after that call to keep the task id.
            this.Text = "Life Cycle Results of Task " + taskId;
            // The list view exists only after InitializeComponent, so it can be filled only after
            // that call.
            CommonTasks.DisplayLifeCycleResultList(lvResults, results, viewId, rootsOnly);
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
            this.lvResults = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResults.FullRowSelect = true;
            this.lvResults.Location = new System.Drawing.Point(0, 0);
            this.lvResults.MultiSelect = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(692, 333);
            this.lvResults.TabIndex = 0;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.ItemActivate += new System.EventHandler(this.lvResults_ItemActivate);
            // 
            // LifeCycleResultListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(692, 333);
            this.Controls.Add(this.lvResults);
            this.Name = "LifeCycleResultListForm";
            this.Text = "Life Cycle Results";
            this.ResumeLayout(false);

        }
        #endregion

        private void lvResults_ItemActivate(object sender, System.EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; this guard covers activation
            // with no selection.
            if (lvResults.SelectedItems.Count == 0)
                return;
            // The row's Tag must hold an IRMComponent, or the cast throws InvalidCastException.
            IRMComponent irm = (IRMComponent) lvResults.SelectedItems[0].Tag;
            m_parent.SetFilePlanTabActive();
            // The node is located by three values read from the activated row's component:
            // component id, view id and definition id.
            m_parent.FindTreeNode(irm.FlPlnCmpntID, irm.FlPlnViewID, irm.FlPlnCmpntDefID);
        }
    }
}
