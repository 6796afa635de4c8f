using System.IO;
using System.Reflection;
using Cylatra.Authority;
using Xunit;

namespace Cylatra.Authority.Tests
{
    public class HostListTests
    {
        [Fact]
        public void ListFileGivesCurrentHostThatWrapsRound()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, TestHosts.ListBytes("200", "127.0.0.1:9001", "127.0.0.1:9002"));
                HostList.HostListFilePath = file;
                // an empty list makes HostList read its file again
                typeof(HostList).GetField("_verifyhost", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

                HostList.CurrentHostListIndex = 0;
                Assert.Equal("127.0.0.1:9001", HostList.CurrentVerifyHost);
                HostList.CurrentHostListIndex = 3;
                Assert.Equal("127.0.0.1:9002", HostList.CurrentVerifyHost);
                Assert.Equal(1, HostList.CurrentHostListIndex);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReplyNotStatus200LeavesListAsItWas()
        {
            TestHosts.PointAt("127.0.0.1:9001");
            HostList.BytesToHost(TestHosts.ListBytes("500", "127.0.0.1:9003"));

            Assert.Equal(1, HostList.VerifyHostsCount);
            Assert.Equal("127.0.0.1:9001", HostList.CurrentVerifyHost);
        }
    }
}
