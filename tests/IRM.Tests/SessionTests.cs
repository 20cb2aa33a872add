using System.IO;
using System.Web.Services.Protocols;
using com.ibm.gre;
using IRMProxies.ibm.com;
using Xunit;

namespace IRM.Tests
{
    public class SessionTests
    {
        [Fact]
        public void LoginGivesAServiceIdThatControllerCallsCarry()
        {
            using (StandIn standIn = new StandIn())
            {
                ClientSession session = new ClientSession(standIn.ServerNamePort);
                Assert.Contains("JNDIName=\"jdbc/IRMDB\"", session.getDataSourceList());
                // The seeded clerk signs in, and the id this returns is what the later controller
                // call depends on.
                Assert.NotEmpty(session.login("clerk", "clerk", "jdbc/IRMDB", "en"));
                // The seed data gives the clerk user id 2.
                Assert.Equal(2L, session.getUserController().getUserId());
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (StandIn standIn = new StandIn())
            {
                ClientSession session = new ClientSession(standIn.ServerNamePort);
                SoapException e = Assert.Throws<SoapException>(() => session.login("administrator", "wrong", "jdbc/IRMDB", "en"));
                Assert.Contains("Login failed", e.Message);
            }
        }

        [Fact]
        public void CallAfterLogoutIsRefused()
        {
            using (StandIn standIn = new StandIn())
            {
                ClientSession session = standIn.Login();
                ClientControllerEJBBeanService client = new ClientControllerEJBBeanService();
                // A second proxy carries the session's service id in its header and ends that
                // session on the server, while the session object still holds the id.
                client.Url = "http://" + standIn.ServerNamePort + "/IRMWebServices/services/ClientControllerEJBBean";
                client.id = new IRMProxies.ibm.com.IRMHeader();
                client.id.serviceId = session.ServiceId;
                client.logout();
                // The call still sends the id, so this refusal shows that the server, not the
                // client, rejects an ended session.
                Assert.Throws<SoapException>(() => session.getUserController().getUserId());
            }
        }

        [Fact]
        public void ExamplePrintsThePickListsAndLogsOut()
        {
            using (StandIn standIn = new StandIn())
            {
                StringWriter output = new StringWriter();
                PickListExample.Program.Run(standIn.ServerNamePort, "administrator", "irm", output);
                // Carriage returns are stripped so the expected text matches whatever line ending
                // the platform writes.
                Assert.Equal("1\tVital record review\n2\tSecurity class\nEntries of Vital record review:\n\tMonthly\n\tQuarterly\n\tYearly\n", output.ToString().Replace("\r", ""));
                Assert.Empty(standIn.Server.Store.Sessions);
            }
        }
    }
}
