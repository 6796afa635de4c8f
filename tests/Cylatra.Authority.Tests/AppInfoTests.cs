using System;
using Cylatra.Authority;
using Cylatra.SimpleJson;
using Xunit;

namespace Cylatra.Authority.Tests
{
    public class AppInfoTests
    {
        [Fact]
        public void ParseAppInfoReadsEveryField()
        {
            // the server may send numbers and flags as strings or as JSON values
            AppInfo info = AppInfo.ParseAppInfo(JSON.Parse("{\"status\":\"200\",\"data\":{\"username\":\"u1\","
                + "\"cn_version\":\"采集器\",\"version\":\"2.1\",\"need_register_machine_code\":\"true\","
                + "\"need_use_soft_dog\":false,\"service_expire_time\":\"2027-01-31 12:30:00\","
                + "\"verify_pc_all_count\":\"5\",\"verify_pc_use_count\":2,\"client_id\":\"c9\",\"parent\":\"p1\"}}"));

            Assert.Equal("u1", info.UserName);
            Assert.Equal("采集器", info.CnVersion);
            Assert.Equal("2.1", info.Version);
            Assert.True(info.NeedRegisterMachineCode);
            Assert.False(info.NeedUseSoftDog);
            Assert.Equal(new DateTime(2027, 1, 31, 12, 30, 0), info.ServiceExpireTime);
            Assert.Equal(5, info.VerifyPcAllCount);
            Assert.Equal(2, info.VerifyPcUseCount);
            Assert.Equal("c9", info.ClientId);
            Assert.Equal("p1", info.Parent);
        }
    }
}
