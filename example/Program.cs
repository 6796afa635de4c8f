using System;
using System.Windows.Forms;
using Cylatra.Authority;

namespace Example
{
    /// <summary>
    /// 示例：应用程序使用Cylatra.Authority的部分。参数：验证服务器 [用户名 密码]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // 应用程序把加密的验证服务器列表交给HostList
            HostList.BytesToHost(Crypt.Php_Encrypt_ToBytes(
                "{\"status\":\"200\",\"data\":[{\"address\":\"" + args[0] + "\"}]}", "YOUR_HOSTLIST_KEY"));

            LoginConfig.LoadConfig();
            if (args.Length >= 3)
            {
                LoginConfig.UserName = args[1];
                LoginConfig.Password = args[2];
                LoginConfig.SaveConfig();
            }
            Verify verify = new Verify(new AppLoginParameter("example", "1.0", "100"), LoginConfig.UserName, LoginConfig.Password);
            verify.OnStatusChange += Console.WriteLine;

            new GetMachineCode(verify.MachineCode).ShowDialog();
            try
            {
                RegistApp.RegisterApp(verify);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            MachineCodeManager manager = MachineCodeManager.Instance;
            manager.LocdCode(verify);
            manager.ShowDialog();
        }
    }
}
