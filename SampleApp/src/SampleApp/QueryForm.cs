/*
 * Builds one label and one text box per query criterion at run time, pre-filled with the
 * criterion's caption and current value. OK writes every box's text back to the query by index and
 * returns OK, while Cancel leaves the query unchanged. m_textBoxes keeps the boxes in criterion
 * order, so list position ii maps to criterion ii. getIRMBatchQuery hands back the same query
 * object cast to IRMBatchQuery.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// A text box for each criterion of a query, filled with its preset value; OK writes the
    /// values back to the query.
    /// </summary>
    public class QueryForm : System.Windows.Forms.Form
    {
        private Form1 m_parent;
        private IRMQuery m_query;
        private int m_type;
        /// <summary>
        /// Holds the TextBox controls in criterion order; btnOK_Click depends on this order.
        /// </summary>
        private ArrayList m_textBoxes;

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Panel pnlCriteria;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public QueryForm(Form1 parent, IRMQuery query, string prompt, int type)
        {
            m_parent = parent;
            m_query = query;
            m_type = type;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The query name replaces the generic title from InitializeComponent, so this line
            // must come after that call.
            this.Text = query.Name;
            lblPrompt.Text = prompt;
            m_textBoxes = new ArrayList();
            // Rows start 8 px down and are 28 px apart, so criteria 0, 1 and 2 sit at 8, 36 and
            // 64, with an 8 px gap under each 20 px row.
            int top = 8;
            // With zero criteria the panel stays empty and OK writes nothing.
            for (int ii = 0; ii < query.CriteriaCount; ii++)
            {
                Label label = new Label();
                label.Location = new System.Drawing.Point(8, top);
                label.Size = new System.Drawing.Size(160, 20);
                label.Text = query.getCriterionCaption(ii);
                TextBox textBox = new TextBox();
                textBox.Location = new System.Drawing.Point(176, top);
                textBox.Size = new System.Drawing.Size(200, 20);
                textBox.Text = query.getCriterionValue(ii);
                // The controls go into the auto-scrolling criteria panel, so rows that do not fit
                // its height can be scrolled to.
                pnlCriteria.Controls.Add(label);
                pnlCriteria.Controls.Add(textBox);
                m_textBoxes.Add(textBox);
                top += 28;
            }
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
            this.lblPrompt = new System.Windows.Forms.Label();
            this.pnlCriteria = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrompt.Location = new System.Drawing.Point(0, 0);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(392, 40);
            this.lblPrompt.TabIndex = 0;
            // 
            // pnlCriteria
            // 
            this.pnlCriteria.AutoScroll = true;
            this.pnlCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCriteria.Location = new System.Drawing.Point(0, 40);
            this.pnlCriteria.Name = "pnlCriteria";
            this.pnlCriteria.Size = new System.Drawing.Size(392, 160);
            this.pnlCriteria.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 200);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(392, 40);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(308, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // QueryForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 240);
            this.Controls.Add(this.pnlCriteria);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.pnlButtons);
            this.Name = "QueryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public IRMBatchQuery getIRMBatchQuery()
        {
            // The cast throws InvalidCastException when the query passed in is not an
            // IRMBatchQuery.
            return (IRMBatchQuery) m_query;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Every criterion is written, including unchanged ones; box ii sets criterion ii.
            for (int ii = 0; ii < m_textBoxes.Count; ii++)
                m_query.setCriterionValue(ii, ((TextBox) m_textBoxes[ii]).Text);
            // OK has no DialogResult of its own, so the values are written back before this closes
            // the dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
