/*
 * Builds its field rows at run time from an IRMFields set, one label and text box for each visible
 * field. A box is read-only when its field is inactive or the mode is VIEW. m_textBoxes holds one
 * entry for each field index, so btnOK_Click can copy edited text back by the same index it uses
 * on m_fields. The mode chosen in the constructor decides the title, whether Cancel shows and
 * which server call OK makes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Shows the fields of a component template, a label and a text box for each visible field.
    /// OK adds a component under irm (or a view under the root), or updates irm; in view mode it
    /// only closes.
    /// </summary>
    public class ComponentForm : System.Windows.Forms.Form
    {
        public const int ADD = 1;
        public const int EDIT = 2;
        public const int VIEW = 3;              // read-only viewing, as viewSeletedItem passes it

        private ClientSession m_session;
        private IRMComponent m_irm;
        private Control m_parent;
        private IRMFields m_fields;
        private int m_mode;
        private ArrayList m_textBoxes;          // one per field, null for a hidden one

        private System.Windows.Forms.Panel pnlFields;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ComponentForm(ClientSession session, IRMComponent irm, Control parent, IRMFields fields, int mode)
        {
            m_session = session;
            m_irm = irm;
            m_parent = parent;
            m_fields = fields;
            m_mode = mode;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Adding under ROOT gives "Add View", adding elsewhere gives "Add to " plus the
            // component name, and any mode other than ADD or EDIT gives "View ".
            if (mode == ADD)
                this.Text = (irm.FlPlnCmpntDefID == IRMComponent.ROOT) ? "Add View" : "Add to " + irm.FlPlnCmpntNm;
            else if (mode == EDIT)
                this.Text = "Edit " + irm.FlPlnCmpntNm;
            else
                this.Text = "View " + irm.FlPlnCmpntNm;
            // In VIEW mode only OK is left, and it closes without sending anything.
            if (mode == VIEW)
                btnCancel.Visible = false;

            m_textBoxes = new ArrayList();
            // Rows start 8 pixels down and step by 28, e.g. the third visible field sits at 8 +
            // 2*28 = 64. Hidden fields take no space, and the panel scrolls once the rows pass its
            // height.
            int top = 8;
            for (int ii = 0; ii < fields.Count; ii++)
            {
                if (!fields.isVisible(ii))
                {
                    // The null placeholder keeps m_textBoxes aligned with field indexes: if field
                    // 2 is hidden, visible field 3 still has its box at index 3.
                    m_textBoxes.Add(null);
                    continue;
                }
                Label label = new Label();
                label.Location = new System.Drawing.Point(8, top);
                label.Size = new System.Drawing.Size(120, 20);
                label.Text = fields.getFlPlnCmpntAttrDefCapt(ii);
                TextBox textBox = new TextBox();
                textBox.Location = new System.Drawing.Point(136, top);
                textBox.Size = new System.Drawing.Size(232, 20);
                textBox.Name = fields.getFlPlnCmpntAttrDefColNm(ii);
                textBox.Text = fields.getValue(ii);
                // Read-only boxes are skipped when values are written back, so inactive fields
                // keep the values they were loaded with.
                textBox.ReadOnly = !fields.isActive(ii) || mode == VIEW;
                pnlFields.Controls.Add(label);
                pnlFields.Controls.Add(textBox);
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
            this.pnlFields = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFields
            // 
            this.pnlFields.AutoScroll = true;
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFields.Location = new System.Drawing.Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(392, 293);
            this.pnlFields.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 293);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(392, 40);
            this.pnlButtons.TabIndex = 1;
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
            // ComponentForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 333);
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ComponentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Component";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Writes the text boxes back to the fields and sends them; a fault is shown and the form
        /// stays open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Any mode other than ADD or EDIT, VIEW included, closes with OK and makes no server
            // call.
            if (m_mode != ADD && m_mode != EDIT)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }

            for (int ii = 0; ii < m_fields.Count; ii++)
            {
                TextBox textBox = (TextBox) m_textBoxes[ii];
                // Only visible, editable boxes are copied back, so setValue is never called for
                // hidden or inactive fields.
                if (textBox != null && !textBox.ReadOnly)
                    m_fields.setValue(ii, textBox.Text);
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // An ADD on the ROOT definition sends the fields as a new view with no parent id.
                // An ADD elsewhere passes the template's definition id and irm's component id as
                // the parent.
                if (m_mode == ADD && m_irm.FlPlnCmpntDefID == IRMComponent.ROOT)
                    m_session.getFilePlanDesignController().addFilePlanView(m_fields.FieldsXML);
                else if (m_mode == ADD)
                    m_session.getFilePlanComponentController().addFilePlanComponent(m_fields.FlPlnCmpntDefID, m_fields.FieldsXML, m_irm.FlPlnCmpntID);
                else
                    m_session.getFilePlanComponentController().updateFilePlanComponent(m_irm.FlPlnCmpntID, m_fields.FieldsXML, false);
                // The cursor is reset on both the success path and the SoapException path.
                Cursor = Cursors.Default;
                // Set only after the server call returns, so a fault leaves the user's edits in
                // place for another try.
                this.DialogResult = DialogResult.OK;
            }
            catch(SoapException sex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, sex.Message, "Component Operations");
            }
        }
    }
}
