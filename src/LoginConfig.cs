/*
 * Holds login and proxy settings as static fields and stores them in an INI file in the
 * application folder. LoadConfig fills the fields from the file, and SaveConfig writes them back.
 * Both passwords are stored encrypted with a key derived from the machine name.
 */
using System;
using System.IO;
using Cylatra.SimpleJson;

namespace Cylatra.Authority
{
    /// <summary>
    /// 登录設置
    /// </summary>
    public class LoginConfig
    {
        public static string UserName;
        public static string Password;
        public static int LoginServer = -1;
        public static bool IsAutoLogin;
        public static bool RememberMe = false;
        public static int ProxyType = 0;
        public static string ProxyServer;
        public static string ProxyPort;
        public static string ProxyUsername;
        public static string ProxyPassword;
        public static string ProxyDomain;

        public static string IniFile = AppDomain.CurrentDomain.BaseDirectory + "LoginConfig.ini";

        /// <summary>
        /// The key is the first 8 characters of the MD5 text of the machine name. Renaming the
        /// machine therefore changes the key used for passwords saved earlier.
        /// </summary>
        static string iniPassword = Crypt.MD5(Environment.MachineName, 32).Substring(0, 8);

        /// <summary>
        /// 加载配置
        /// </summary>
        public static void LoadConfig()
        {
            // Without the file nothing is loaded, and every field keeps its current value.
            if (File.Exists(IniFile))
            {
                var ini = new INI(IniFile);
                UserName = ini.IniReadValue("User", "UserName");
                var strPass = ini.IniReadValue("User", "Password");
                if (!string.IsNullOrEmpty(strPass))
                {
                    try
                    {
                        // Password is assigned only when decryption succeeds. If it throws,
                        // Password keeps its previous value.
                        strPass = Crypt.DecryptString(strPass, iniPassword);
                        Password = strPass;
                    }
                    catch { }
                }

                #region 强制服务器列表
                // A missing or non-numeric value gives server 0, not the field's initial -1.
                if (!int.TryParse(ini.IniReadValue("User", "LoginServer"), out LoginServer))
                {
                    LoginServer = 0;
                }
                #endregion

                // A missing or unreadable value means false. The "True" and "False" text written
                // by SaveConfig parses back correctly.
                if (!bool.TryParse(ini.IniReadValue("User", "IsAutoLogin"), out IsAutoLogin))
                {
                    IsAutoLogin = false;
                }

                if (!bool.TryParse(ini.IniReadValue("User", "RememberMe"), out RememberMe))
                {
                    RememberMe = false;
                }
                if (!int.TryParse(ini.IniReadValue("User", "ProxyType"), out ProxyType))
                {
                    ProxyType = 0;
                }

                ProxyServer = ini.IniReadValue("Proxy", "ProxyServer");
                ProxyPort = ini.IniReadValue("Proxy", "ProxyPort");
                ProxyUsername = ini.IniReadValue("Proxy", "ProxyUsername");
                ProxyPassword = ini.IniReadValue("Proxy", "ProxyPassword");
                if (!string.IsNullOrEmpty(ProxyPassword))
                {
                    try
                    {
                        ProxyPassword = Crypt.DecryptString(ProxyPassword, iniPassword);
                    }
                    catch { }
                }
                ProxyDomain = ini.IniReadValue("Proxy", "ProxyDomain");
            }
        }

        public static void SaveConfig()
        {
            var ini = new INI(IniFile);

            ini.IniWriteValue("User", "UserName", UserName);

            // An empty Password leaves the stored entry untouched, so clearing it in memory does
            // not erase a saved one.
            if (!string.IsNullOrEmpty(Password))
            {
                var strPass = Crypt.EncryptString(Password, iniPassword);
                ini.IniWriteValue("User", "Password", strPass);
            }
            ini.IniWriteValue("User", "LoginServer", LoginServer.ToString());
            ini.IniWriteValue("User", "IsAutoLogin", IsAutoLogin.ToString());
            ini.IniWriteValue("User", "RememberMe", RememberMe.ToString());
            ini.IniWriteValue("User", "ProxyType", ProxyType.ToString());

            ini.IniWriteValue("Proxy", "ProxyServer", ProxyServer);
            ini.IniWriteValue("Proxy", "ProxyPort", ProxyPort);
            ini.IniWriteValue("Proxy", "ProxyUsername", ProxyUsername);
            // An empty proxy password is written as is instead of being encrypted.
            ini.IniWriteValue("Proxy", "ProxyPassword", string.IsNullOrEmpty(ProxyPassword) ? ProxyPassword : Crypt.EncryptString(ProxyPassword, iniPassword));
            ini.IniWriteValue("Proxy", "ProxyDomain", ProxyDomain);
        }
    }
}
