using System;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Web.Services.Protocols;

namespace SampleApp
{
    /// <summary>
    /// Logs messages and faults to the Log Messages tab of the main window, and shows faults in a
    /// message box over the owner window.
    /// </summary>
    public class Util
    {
        private Form1 m_owner;
        private Form1 m_logForm;

        public Util(Form1 owner, Form1 logForm)
        {
            m_owner = owner;
            m_logForm = logForm;
        }

        public void log(String msg)
        {
            m_logForm.log(DateTime.Now.ToString(), msg);
        }

        public void logWebException(WebException wex)
        {
            log("WebException: " + wex.Status + ": " + wex.Message);
        }

        /// <summary>
        /// Logs the fault's message and its detail; with show, the message is shown as well.
        /// </summary>
        public void handleSoapException(SoapException sex, bool show)
        {
            log("SoapException: " + sex.Message);
            if (sex.Detail != null && sex.Detail.InnerXml.Length > 0)
                m_logForm.appendText("\r\n\t" + sex.Detail.InnerXml);
            if (show)
                showSoapException(sex);
        }

        public void showSoapException(SoapException sex)
        {
            MessageBox.Show(m_owner, sex.Message, "Server Error");
        }

        public void logXMLErr(XmlException e, String call)
        {
            log("XML error in the reply of " + call + ": " + e.Message);
        }

        /// <summary>
        /// The status of a task from its percent done: 100 and more is done, below 0 failed.
        /// </summary>
        public static String makeStatusMsg(int status)
        {
            if (status >= 100)
                return "Completed";
            if (status < 0)
                return "Failed";
            return "Running";
        }
    }
}
