using System;
using System.IO;
using System.Configuration;
using System.Xml;
using System.Web.Services.Protocols;

using com.ibm.gre;
using IRMProxies.ibm.com;

namespace IRM {
  /// <summary>
  /// The tray's session with the records server. The server address comes from the program's
  /// App.config (IRMSession.m_serverNamePort), and login is ClientSession's.
  /// </summary>
  public class IRMSession : ClientSession {

    private bool slaveLogin = false;

    /// <summary>
    /// Reads the server from the App.config file itself each time, so a value saved while the
    /// process runs (as the tests do) is seen: Mono's RefreshSection does not reload AppSettings.
    /// </summary>
    public IRMSession() : base(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["IRMSession.m_serverNamePort"].Value) {
    }

    /// <summary>
    /// The file other clients read the connection from, in the user's application data folder.
    /// </summary>
    public static string ConnectionInfoFile {

      get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IRM"), "IRMConnection.xml"); }
    }

    /// <summary>
    /// True once signed in, until Logout.
    /// </summary>
    public bool ConnectionAvailable {

      get { return m_serviceId != null; }
    }

    /// <summary>
    /// Asks the server with a cheap call whether it still accepts the service id; it refuses one
    /// whose session has ended.
    /// </summary>
    public bool ConnectionValid {

      get {

        try {

          getUserController().getUserId();
          return true;
        } catch( SoapException ) {

          return false;
        }
      }
    }

    public bool SlaveLogin {

      get { return slaveLogin; }
      set { slaveLogin = value; }
    }

    /// <summary>
    /// The data source's JNDI name, such as "jdbc/IRMDB".
    /// </summary>
    public string DataSource {

      get { return m_dataSource; }
    }

    public bool IsHostLogin {

      get { return m_isHostLogin; }
    }

    public string HostUserName {

      get { return m_hostUserName; }
    }

    public string UserName {

      get { return m_userName; }
    }

    /// <summary>
    /// Writes the connection to ConnectionInfoFile, so other clients can share it.
    /// </summary>
    public void SerializeConnectionInfo() {

      Directory.CreateDirectory(Path.GetDirectoryName(ConnectionInfoFile));

      XmlTextWriter writer = new XmlTextWriter(ConnectionInfoFile, System.Text.Encoding.UTF8);

      try {

        writer.WriteStartElement("Connection");
        writer.WriteAttributeString("Server", m_serverNamePort);
        writer.WriteAttributeString("DataSource", m_dataSource);
        writer.WriteAttributeString("UserName", m_userName);
        writer.WriteAttributeString("ServiceId", m_serviceId);
        writer.WriteAttributeString("HostLogin", m_isHostLogin ? "1" : "0");
        writer.WriteEndElement();
      } finally {

        writer.Close();
      }
    }

    /// <summary>
    /// Ends the session on the server and deletes the connection file. Does nothing when not
    /// signed in.
    /// </summary>
    public void Logout() {

      if( ConnectionAvailable ) {

        ClientControllerEJBBeanService controller = new ClientControllerEJBBeanService();

        controller.Url = getUrl("ClientControllerEJBBean");
        controller.id = new IRMProxies.ibm.com.IRMHeader();
        controller.id.serviceId = m_serviceId;
        controller.logout();

        m_serviceId = null;
        File.Delete(ConnectionInfoFile);
      }
    }
  }
}
