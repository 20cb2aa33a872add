using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using com.ibm.gre;
using IRMProxies.ibm.com;
using IRMSysTray;
using Xunit;

namespace IRM.Tests
{
    /// <summary>
    /// The tray program's jobs, through its forms as its Main joins them, against the stand-in;
    /// IRMSession reads the stand-in's address from the configuration, as the program does.
    /// </summary>
    public class SysTrayTests : IDisposable
    {
        private readonly StandIn m_standIn = new StandIn();

        public SysTrayTests()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("IRMSession.m_serverNamePort");
            config.AppSettings.Settings.Add("IRMSession.m_serverNamePort", m_standIn.ServerNamePort);
            config.Save();
        }

        public void Dispose()
        {
            m_standIn.Dispose();
        }

        private static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static frmSysTray Start()
        {
            frmSysTray tray = new frmSysTray();
            tray.Show();
            return tray;
        }

        private static string[] Menu(frmSysTray tray)
        {
            Call(tray, "contextMenu_Popup", tray, EventArgs.Empty);
            return Field<ContextMenu>(tray, "contextMenu").MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray();
        }

        private static void LeftClick(frmSysTray tray)
        {
            Call(tray, "notifyIcon_MouseUp", tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Runs action, which shows a modal dialog, while a timer plays the user: each step gets
        /// the visible form on top once it is another one than the last step's.
        /// </summary>
        private static void WhileModal(Action action, params Action<Form>[] steps)
        {
            int next = 0, ticks = 0;
            Form last = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (next < steps.Length && top != last && top.Visible)
                {
                    last = top;
                    top.BeginInvoke(steps[next++], top);
                }
                else if (++ticks > 100 && top.Visible)
                    top.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            Assert.Equal(steps.Length, next);
        }

        private static void SignIn(Form login, string userName, string password)
        {
            Field<TextBox>(login, "txtUserName").Text = userName;
            Field<TextBox>(login, "txtPassword").Text = password;
            Field<Button>(login, "btnOK").PerformClick();
        }

        [Fact]
        public void StartShowsTheTrayIconWithLoginAndExitAndHidesTheWindow()
        {
            using (frmSysTray tray = Start())
            {
                Assert.False(tray.Visible);
                Assert.True(Field<NotifyIcon>(tray, "notifyIcon").Visible);
                Assert.Equal(new[] { "Login", "Exit" }, Menu(tray));
            }
        }

        [Fact]
        public void LoginFromTheMenuReportsAWrongPasswordKeepsTheDialogAndSignsIn()
        {
            using (frmSysTray tray = Start())
            {
                TextWriter error = Console.Error;
                StringWriter log = new StringWriter();
                Console.SetError(log);
                Form shown = null;
                WhileModal(() => Call(tray, "mnuLogin_Click", tray, EventArgs.Empty),
                    login => SignIn(login, "administrator", "wrong"),
                    box => { shown = box; box.Close(); },
                    login => SignIn(login, "administrator", "irm"));
                Console.SetError(error);
                Assert.IsNotType<frmLogin>(shown);
                Assert.Contains("Login failed", log.ToString());
                Assert.Equal("administrator", Field<IRMSession>(tray, "session").UserName);
                Assert.Equal(new[] { "Logout", "Exit" }, Menu(tray));
            }
        }

        [Fact]
        public void LeftClickWhileSignedInShowsTheInfoPopupThatAClickCloses()
        {
            using (frmSysTray tray = Start())
            {
                WhileModal(() => LeftClick(tray), login => SignIn(login, "clerk", "clerk"));
                LeftClick(tray);
                frmSysTrayInfo info = Field<frmSysTrayInfo>(tray, "details");
                Assert.Equal(new[] { "IRMDB", "clerk" }, info.Details.Panels.Cast<StatusBarPanel>().Select(p => p.Text).ToArray());
                Call(info, "statusBar_Click", info, EventArgs.Empty);
                Assert.True(info.IsDisposed);
                Assert.Null(Field<frmSysTrayInfo>(tray, "details"));
                LeftClick(tray);
                Assert.True(Field<frmSysTrayInfo>(tray, "details").Visible);
            }
        }

        [Fact]
        public void LogoutOffersLoginAgainAndExitLogsOutAndEnds()
        {
            frmSysTray tray = Start();
            WhileModal(() => Call(tray, "mnuLogin_Click", tray, EventArgs.Empty), login => SignIn(login, "clerk", "clerk"));
            Call(tray, "mnuLogout_Click", tray, EventArgs.Empty);
            Assert.Equal(new[] { "Login", "Exit" }, Menu(tray));
            WhileModal(() => Call(tray, "mnuLogin_Click", tray, EventArgs.Empty), login => SignIn(login, "clerk", "clerk"));
            string serviceId = Field<IRMSession>(tray, "session").ServiceId;
            Call(tray, "mnuExit_Click", tray, EventArgs.Empty);
            Assert.True(tray.IsDisposed);
            UserControllerEJBService user = new UserControllerEJBService(serviceId, "http://" + m_standIn.ServerNamePort + "/IRMWebServices/services/UserControllerEJB");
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
            Assert.False(File.Exists(IRMSession.ConnectionInfoFile));
            Assert.False(session.ConnectionAvailable);
        }
    }
}
