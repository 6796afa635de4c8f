using System.IO;
using Cylatra.Authority;
using Xunit;

namespace Cylatra.Authority.Tests
{
    public class LoginConfigTests
    {
        [Fact]
        public void SaveThenLoadGivesSettingsBackWithPasswordEncrypted()
        {
            string file = Path.GetTempFileName();
            try
            {
                LoginConfig.IniFile = file;
                LoginConfig.UserName = "张三";
                LoginConfig.Password = "密码secret";
                LoginConfig.LoginServer = 2;
                LoginConfig.IsAutoLogin = true;
                LoginConfig.RememberMe = true;
                LoginConfig.ProxyType = 1;
                LoginConfig.ProxyServer = "127.0.0.1";
                LoginConfig.ProxyPort = "8080";
                LoginConfig.ProxyUsername = "pu";
                LoginConfig.ProxyPassword = "代理密码pp";
                LoginConfig.ProxyDomain = "pd";
                LoginConfig.SaveConfig();

                LoginConfig.UserName = LoginConfig.Password = LoginConfig.ProxyServer = LoginConfig.ProxyPort = null;
                LoginConfig.ProxyUsername = LoginConfig.ProxyPassword = LoginConfig.ProxyDomain = null;
                LoginConfig.LoginServer = LoginConfig.ProxyType = -1;
                LoginConfig.IsAutoLogin = LoginConfig.RememberMe = false;
                LoginConfig.LoadConfig();

                Assert.Equal("张三", LoginConfig.UserName);
                Assert.Equal("密码secret", LoginConfig.Password);
                Assert.Equal(2, LoginConfig.LoginServer);
                Assert.True(LoginConfig.IsAutoLogin);
                Assert.True(LoginConfig.RememberMe);
                Assert.Equal(1, LoginConfig.ProxyType);
                Assert.Equal(new[] { "127.0.0.1", "8080", "pu", "代理密码pp", "pd" }, new[] { LoginConfig.ProxyServer,
                    LoginConfig.ProxyPort, LoginConfig.ProxyUsername, LoginConfig.ProxyPassword, LoginConfig.ProxyDomain });
                string text = File.ReadAllText(file);
                Assert.DoesNotContain("密码secret", text);
                Assert.DoesNotContain("代理密码pp", text);
                Assert.NotEqual("", new INI(file).IniReadValue("User", "Password"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void BrokenValuesFallBackToDefaults()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "[User]\nUserName=u\nPassword=not-a-cipher\nLoginServer=x\nIsAutoLogin=yes\nRememberMe=1\nProxyType=?\n");
                LoginConfig.IniFile = file;
                LoginConfig.Password = null;
                LoginConfig.IsAutoLogin = LoginConfig.RememberMe = true;
                LoginConfig.LoadConfig();

                Assert.Equal("u", LoginConfig.UserName);
                Assert.Null(LoginConfig.Password);
                Assert.Equal(0, LoginConfig.LoginServer);
                Assert.False(LoginConfig.IsAutoLogin);
                Assert.False(LoginConfig.RememberMe);
                Assert.Equal(0, LoginConfig.ProxyType);
                Assert.Equal("", LoginConfig.ProxyServer);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
