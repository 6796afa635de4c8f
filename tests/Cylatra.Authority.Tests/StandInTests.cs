using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Cylatra.Authority;
using Xunit;

namespace Cylatra.Authority.Tests
{
    /// <summary>
    /// The jobs that talk to the verify server, run against the stand-in in stubs/, which always refuses.
    /// </summary>
    public class StandInTests : IDisposable
    {
        private string host = TestHosts.ClosedHost();
        private VerifyServer.VerifyServer server;
        private Verify verify = new Verify(new AppLoginParameter("app", "1.0", "100"), "user", "pass");
        private List<string> messages = new List<string>();

        public StandInTests()
        {
            server = new VerifyServer.VerifyServer(host);
            server.Start();
            TestHosts.PointAt(host);
            verify.OnStatusChange += messages.Add;
        }

        public void Dispose()
        {
            server.Stop();
        }

        [Fact]
        public void RegisterIsRefused()
        {
            verify.RegisterPcMachineCode();

            Assert.False(verify.RegisterOK);
            Assert.Equal(VerifyServer.VerifyServer.RefusalMessage, messages[messages.Count - 1]);
        }

        [Fact]
        public void ClientListIsRefusedAndEmpty()
        {
            MachineCodeManager manager = MachineCodeManager.Instance;
            manager.LocdCode(verify);

            Assert.Equal(VerifyServer.VerifyServer.RefusalMessage, messages[messages.Count - 1]);
            Assert.Empty(((ListView)manager.Controls.Find("lvPCList", true)[0]).Items);
        }

        [Fact]
        public void SelectFastServerFindsTheAnsweringHost()
        {
            TestHosts.PointAt(TestHosts.ClosedHost(), host);
            HostList.SelectFastServer();
            for (int i = 0; i < 100 && HostList.FastServer == -1; i++)
            {
                Thread.Sleep(100);
            }

            Assert.Equal(1, HostList.FastServer);
        }
    }
}
