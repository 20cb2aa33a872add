using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using com.ibm.gre;
using IRMProxies.ibm.com;
using IRMSysTray;
using Xunit;
using static IRM.Tests.FormDriver;

namespace IRM.Tests
{
    /// <summary>
    /// The tray program's jobs, through its forms as its Main joins them, against the stand-in;
    /// IRMSession reads the stand-in's address from the configuration, as the program does.
    /// </summary>
    public class SysTrayTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server on its own
        /// free port.
        /// </summary>
        private readonly StandIn m_standIn = new StandIn();

        public SysTrayTests()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing the key first keeps a port written by an earlier test from lingering beside
            // the new one.
            config.AppSettings.Settings.Remove("IRMSession.m_serverNamePort");
            config.AppSettings.Settings.Add("IRMSession.m_serverNamePort", m_standIn.ServerNamePort);
            config.Save();
        }

        public void Dispose()
        {
            m_standIn.Dispose();
        }

        private static frmSysTray Start()
        {
            frmSysTray tray = new frmSysTray();
            tray.Show();
            return tray;
        }

        private static string[] Menu(frmSysTray tray)
        {
            // The popup handler runs first so the items reflect the current sign-in state, which
            // the Login and Logout checks rely on.
            Call(tray, "contextMenu_Popup");
            return Get<ContextMenu>(tray, "contextMenu").MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray();
        }

        private static void LeftClick(frmSysTray tray)
        {
            // A single left-button click with no wheel movement, as the icon's mouse-up handler
            // would receive it.
            Call(tray, "notifyIcon_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private static void SignIn(Form login, string userName, string password)
        {
            Get<TextBox>(login, "txtUserName").Text = userName;
            Get<TextBox>(login, "txtPassword").Text = password;
            Get<Button>(login, "btnOK").PerformClick();
        }

        [Fact]
        public void StartShowsTheTrayIconWithLoginAndExitAndHidesTheWindow()
        {
            using (frmSysTray tray = Start())
            {
                Assert.False(tray.Visible);
                Assert.True(Get<NotifyIcon>(tray, "notifyIcon").Visible);
                Assert.Equal(new[] { "Login", "Exit" }, Menu(tray));
            }
        }

        [Fact]
        public void LoginFromTheMenuReportsAWrongPasswordKeepsTheDialogAndSignsIn()
        {
            using (frmSysTray tray = Start())
            {
                // Console.Error is captured because the failed login is reported there, and it is
                // restored before the asserts.
                TextWriter error = Console.Error;
                StringWriter log = new StringWriter();
                Console.SetError(log);
                Form shown = null;
                // Three windows are expected in turn: the login dialog with a wrong password, the
                // message box reporting it, which is closed, then the login dialog again with the
                // right password.
                using (Drive(On<frmLogin>(login => SignIn(login, "administrator", "wrong")),
                             OnDialog("MessageBoxForm", box => { shown = box; box.Close(); }),
                             On<frmLogin>(login => SignIn(login, "administrator", "irm"))))
                    Call(tray, "mnuLogin_Click");
                Console.SetError(error);
                Assert.IsNotType<frmLogin>(shown);
                Assert.Contains("Login failed", log.ToString());
                Assert.Equal("administrator", Get<IRMSession>(tray, "session").UserName);
                Assert.Equal(new[] { "Logout", "Exit" }, Menu(tray));
            }
        }

        [Fact]
        public void LeftClickWhileSignedInShowsTheInfoPopupThatAClickCloses()
        {
            using (frmSysTray tray = Start())
            {
                // While signed out, a left click opens the login dialog instead of the info popup.
                using (Drive(On<frmLogin>(login => SignIn(login, "clerk", "clerk"))))
                    LeftClick(tray);
                // Once signed in, the same click shows the info popup, whose panels give the
                // database name and the user.
                LeftClick(tray);
                frmSysTrayInfo info = Get<frmSysTrayInfo>(tray, "details");
                Assert.Equal(new[] { "IRMDB", "clerk" }, info.Details.Panels.Cast<StatusBarPanel>().Select(p => p.Text).ToArray());
                // Clicking the status bar disposes the popup and clears the tray's reference, so
                // the next click builds a fresh one.
                Call(info, "statusBar_Click");
                Assert.True(info.IsDisposed);
                Assert.Null(Get<frmSysTrayInfo>(tray, "details"));
                LeftClick(tray);
                Assert.True(Get<frmSysTrayInfo>(tray, "details").Visible);
            }
        }

        [Fact]
        public void LogoutOffersLoginAgainAndExitLogsOutAndEnds()
        {
            // There is no using block because Exit disposes the tray itself, as the assert after
            // it checks.
            frmSysTray tray = Start();
            using (Drive(On<frmLogin>(login => SignIn(login, "clerk", "clerk"))))
                Call(tray, "mnuLogin_Click");
            Call(tray, "mnuLogout_Click");
            Assert.Equal(new[] { "Login", "Exit" }, Menu(tray));
            using (Drive(On<frmLogin>(login => SignIn(login, "clerk", "clerk"))))
                Call(tray, "mnuLogin_Click");
            // The service id is read before Exit so that the server can be asked afterwards
            // whether the session still exists.
            string serviceId = Get<IRMSession>(tray, "session").ServiceId;
            Call(tray, "mnuExit_Click");
            Assert.True(tray.IsDisposed);
            UserControllerEJBService user = new UserControllerEJBService(serviceId, "http://" + m_standIn.ServerNamePort + "/IRMWebServices/services/UserControllerEJB");
            // A refused call with the old id shows that Exit logged out on the server, not only in
            // the tray.
            Assert.Throws<SoapException>(() => user.getUserId());
        }

        [Fact]
        public void ConnectionIsNoLongerValidOnceTheServerEndsTheSession()
        {
            IRMSession session = new IRMSession();
            session.login("clerk", "clerk", "jdbc/IRMDB", "en");
            Assert.True(session.ConnectionValid);
            ClientControllerEJBBeanService client = new ClientControllerEJBBeanService();
            client.Url = "http://" + m_standIn.ServerNamePort + "/IRMWebServices/services/ClientControllerEJBBean";
            client.id = new IRMProxies.ibm.com.IRMHeader();
            client.id.serviceId = session.ServiceId;
            // This ends the session through another proxy without touching the IRMSession object,
            // so the false result shows that ConnectionValid checks with the server.
            client.logout();
            Assert.False(session.ConnectionValid);
        }

        [Fact]
        public void LogoutDeletesTheConnectionFile()
        {
            IRMSession session = new IRMSession();
            session.login("clerk", "clerk", "jdbc/IRMDB", "en");
            session.SerializeConnectionInfo();
            Assert.Contains(session.ServiceId, File.ReadAllText(IRMSession.ConnectionInfoFile));
            session.Logout();
            // Logout removes the file, and afterwards the session reports no connection available.
            Assert.False(File.Exists(IRMSession.ConnectionInfoFile));
            Assert.False(session.ConnectionAvailable);
        }
    }
}
