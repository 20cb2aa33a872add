using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.ibm.gre;

// The tests that make forms share one message loop thread under Mono, and SampleApp reads its
// settings through the process configuration, so test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IRM.Tests
{
    /// <summary>
    /// A fresh records server stand-in on a free port, with its seed data, for one test.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly RecordsServer.Server Server;
        public readonly string ServerNamePort;

        public StandIn()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new RecordsServer.Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            Server.Start();
            ServerNamePort = "localhost:" + port;
        }

        /// <summary>
        /// A session signed in as the seeded administrator.
        /// </summary>
        public ClientSession Login()
        {
            ClientSession session = new ClientSession(ServerNamePort);
            session.login("administrator", "irm", "jdbc/IRMDB", "en");
            return session;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
