/*
 * Browses record transfer tasks that the caller supplies. The constructor lists each task in
 * m_tasks order, so a list box index is also an index into m_tasks. Selecting a task asks the
 * batch controller for that task's record transfer results and draws them in the list view through
 * CommonTasks.DisplayResultList. Results are fetched again on every selection change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Lists record transfer tasks; choosing one shows its results.
    /// </summary>
    public class TransitionResultsForm : System.Windows.Forms.Form
    {
        private ClientSession m_session;
        private Form1 m_parent;
        private IRMList m_tasks;

        private System.Windows.Forms.ListBox lstTasks;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListView lvResults;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TransitionResultsForm(ClientSession session, Form1 parent, IRMList tasks)
        {
            m_session = session;
            m_parent = parent;
            m_tasks = tasks;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // A task captioned Move with key 7 appears as "Move  (7, " followed by its StartTime
            // value and ")". The key shown is the one used for the results lookup.
            for (int ii = 0; ii < tasks.Count; ii++)
                lstTasks.Items.Add(tasks.Caption(ii) + "  (" + tasks.PrimaryKey(ii) + ", " + tasks.getAttributeValue(ii, "StartTime") + ")");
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
            this.lstTasks = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lvResults = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lstTasks
            // 
            this.lstTasks.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstTasks.Location = new System.Drawing.Point(0, 0);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(692, 95);
            this.lstTasks.TabIndex = 0;
            this.lstTasks.SelectedIndexChanged += new System.EventHandler(this.lstTasks_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 95);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(692, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // lvResults
            // 
            this.lvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResults.FullRowSelect = true;
            this.lvResults.Location = new System.Drawing.Point(0, 98);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(692, 235);
            this.lvResults.TabIndex = 2;
            this.lvResults.View = System.Windows.Forms.View.Details;
            // 
            // TransitionResultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(692, 333);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lstTasks);
            this.Name = "TransitionResultsForm";
            this.Text = "Transition Results";
            this.ResumeLayout(false);

        }
        #endregion

        private void lstTasks_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clearing the selection raises this event with index -1. That case is ignored, and
            // the earlier results stay on screen.
            if (lstTasks.SelectedIndex < 0)
                return;
            string taskId = m_tasks.PrimaryKey(lstTasks.SelectedIndex);
            string results = m_session.getBatchController().getTaskResultsByID(taskId, IRMQueryCriteria.RECORD_TRANSFER, 0, 0);
            // The wait cursor covers only the rendering, because the server call above runs before
            // it is set.
            Cursor = Cursors.WaitCursor;
            CommonTasks.DisplayResultList(lvResults, new IRMResultList(results), 0);
            Cursor = Cursors.Default;
        }
    }
}
