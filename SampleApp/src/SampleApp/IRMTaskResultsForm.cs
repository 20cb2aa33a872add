/*
 * Starts one IRMBatchQuery as a server task when the form loads, then polls it every 500 ms with a
 * timer. Each tick reads TaskStatus once and shows it as text and on the progress bar. A negative
 * status goes through fail. A status of 100 or more records the task id and builds the result list
 * from the query. fail, Cancel and the finishing tick each stop the timer before setting
 * DialogResult. TaskID and LifeCycleResultList stay null unless the OK path ran.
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
    /// Runs a batch query as a task on the server and waits for it: done, it closes with OK and
    /// gives the task id and its results; failed or cancelled, it closes with Cancel.
    /// </summary>
    public class IRMTaskResultsForm : System.Windows.Forms.Form
    {
        private IRMBatchQuery m_query;
        private string m_taskId = null;
        private IRMLifeCycleResultList m_lifeCycleResultList = null;

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        public IRMTaskResultsForm(IRMBatchQuery query)
        {
            m_query = query;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(8, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(304, 20);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Starting the task";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 32);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(304, 20);
            this.progressBar1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // IRMTaskResultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 96);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IRMTaskResultsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Life Cycle Task";
            this.Load += new System.EventHandler(this.IRMTaskResultsForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        public string TaskID
        {
            get { return m_taskId; }
        }

        public IRMLifeCycleResultList LifeCycleResultList
        {
            get { return m_lifeCycleResultList; }
        }

        private void IRMTaskResultsForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Network failures (WebException) and SOAP faults from starting the task both go
                // to fail, and the timer is never started.
                m_query.beginTask();
            }
            catch(WebException wex)
            {
                fail(wex.Message);
                return;
            }
            catch(SoapException sex)
            {
                fail(sex.Message);
                return;
            }
            lblStatus.Text = "Task " + m_query.TaskID + ": Running";
            // Polling begins only after beginTask returned without a fault.
            timer1.Start();
        }

        /// <summary>
        /// Reads the task's status: at 100 the results are read and the form closes with OK.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Read once per tick, so the label, the failure check and the bar all use the same
            // value.
            int status = m_query.TaskStatus;
            lblStatus.Text = "Task " + m_query.TaskID + ": " + Util.makeStatusMsg(status);
            // Checked before the bar is set, because ProgressBar.Value rejects values below its
            // Minimum, 0 by default.
            if (status < 0)
            {
                fail("Task " + m_query.TaskID + " failed");
                return;
            }
            // Clamped to the bar's default Maximum of 100, e.g. a status of 120 shows as 100 and
            // still counts as done below.
            progressBar1.Value = Math.Min(status, 100);
            if (status >= 100)
            {
                timer1.Stop();
                m_taskId = m_query.TaskID;
                // The result list is built only once the status has reached 100.
                m_lifeCycleResultList = new IRMLifeCycleResultList(m_query);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void fail(string msg)
        {
            // Stopping first keeps further ticks from firing while the message box is open.
            timer1.Stop();
            MessageBox.Show(this, msg, "Life Cycle Task");
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only stops polling and closes the dialog; no call is made on the query.
            timer1.Stop();
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
