using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SampleApp
{
    /// <summary>
    /// Shows an XML reply of the server as text.
    /// </summary>
    public class XMLDisplayForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtXML;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public XMLDisplayForm()
        {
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
            this.txtXML = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtXML
            // 
            this.txtXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtXML.Location = new System.Drawing.Point(0, 0);
            this.txtXML.Multiline = true;
            this.txtXML.Name = "txtXML";
            this.txtXML.ReadOnly = true;
            this.txtXML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtXML.Size = new System.Drawing.Size(592, 413);
            this.txtXML.TabIndex = 0;
            this.txtXML.Text = "";
            // 
            // XMLDisplayForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 413);
            this.Controls.Add(this.txtXML);
            this.Name = "XMLDisplayForm";
            this.Text = "XML";
            this.ResumeLayout(false);

        }
        #endregion

        public String XML
        {
            get { return txtXML.Text; }
            set { txtXML.Text = value; }
        }
    }
}
