using System.Collections.Generic;
using Cylatra.Authority;
using Xunit;

namespace Cylatra.Authority.Tests
{
    public class VerifyTests
    {
        [Fact]
        public void NoServerGivesNetworkErrorAndNextHost()
        {
            TestHosts.PointAt(TestHosts.ClosedHost(), TestHosts.ClosedHost());
            Verify verify = new Verify(new AppLoginParameter("app", "1.0", "100"), "user", "pass");
            List<string> messages = new List<string>();
            verify.OnStatusChange += messages.Add;

            MachineCodeManager.Instance.LocdCode(verify);
            Assert.Equal("网络异常:状态码1-0", messages[messages.Count - 1]);
            Assert.Equal(1, HostList.CurrentHostListIndex);

            verify.RegisterPcMachineCode();
            Assert.Equal("网络异常:状态码1-0", messages[messages.Count - 1]);
            Assert.Equal(2, HostList.CurrentHostListIndex);
            Assert.False(verify.RegisterOK);
        }
    }
}
