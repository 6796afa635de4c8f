using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using Cylatra.Http;
using Cylatra.SimpleJson;

namespace Cylatra.Authority
{
    /// <summary>
    /// 验证账户，注册对话框与客户端管理为其工作
    /// </summary>
    public class Verify
    {
        public AppLoginParameter AppLoginParemeter;
        public string UserName = "";
        public string Password = "";
        public IWebProxy IWebProxy = null;
        public bool RegisterOK = false;
        /// <summary>
        /// 状态信息
        /// </summary>
        public Action<string> OnStatusChange = delegate { };

        public Verify(AppLoginParameter appLoginParameter, string userName, string password)
        {
            AppLoginParemeter = appLoginParameter;
            UserName = userName;
            Password = password;
        }

        /// <summary>
        /// 本机机器码：机器名与第一个有物理地址的网卡地址的MD5，大写
        /// </summary>
        public string MachineCode
        {
            get
            {
                string mac = "";
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    {
                        mac = nic.GetPhysicalAddress().ToString();
                        break;
                    }
                }
                return Crypt.MD5(Environment.MachineName + mac, 32).ToUpper();
            }
        }

        /// <summary>
        /// 向验证服务器注册当前电脑，结果由RegisterOK与OnStatusChange给出，不抛出异常
        /// </summary>
        public void RegisterPcMachineCode()
        {
            RegisterOK = false;
            try
            {
                string appParam = string.Format(
                    "username={0}&password={1}&app_name={2}&pc_id={3}&pcname={4}"
                    , UserName
                    , Password
                    , AppLoginParemeter.App_EngName
                    , MachineCode
                    , Environment.MachineName
                    );
                HttpProc httpReq = new HttpProc();
                httpReq.Address = string.Format("http://{0}/verify/register", HostList.CurrentVerifyHost);
                httpReq.WebProxy = IWebProxy;
                httpReq.BinaryData = Crypt.Php_Encrypt_ToBytes(appParam, "<REGISTER_ENCRYPTION_KEY>");
                httpReq.ContentType = "application/x-www-form-urlencoded";
                httpReq.Encoding = Encoding.UTF8;
                OnStatusChange("开始注册当前电脑");
                byte[] binaryData = httpReq.DownResponseToBytes();
                if (httpReq.StatusCode != 200)
                {
                    Interlocked.Increment(ref HostList.CurrentHostListIndex);
                    throw new Exception("网络异常:状态码1-" + httpReq.StatusCode);
                }
                if (binaryData.Length <= 3 || !(
                    (binaryData[0] == 3 && binaryData[1] == 5 && binaryData[2] == 7) ||
                    (binaryData[0] == 2 && binaryData[1] == 4 && binaryData[2] == 8)))
                {
                    Interlocked.Increment(ref HostList.CurrentHostListIndex);
                    throw new Exception("服务器返回数据格式错误,错误码-002");
                }
                byte[] b = new byte[binaryData.Length - 3];
                Array.Copy(binaryData, 3, b, 0, b.Length);
                string php_data = Crypt.Php_Decrypt(b, "");
                JSONNode json;
                try
                {
                    json = JSON.Parse(php_data);
                }
                catch
                {
                    Interlocked.Increment(ref HostList.CurrentHostListIndex);
                    throw new Exception("服务器返回了错误的数据,错误码-003");
                }
                RegisterOK = json["status"].Value == "200";
                string message = json["message"].Value;
                if (string.IsNullOrEmpty(message))
                {
                    message = RegisterOK ? "注册成功" : "注册失败，请重试或联系客服";
                }
                OnStatusChange(message);
            }
            catch (Exception exp)
            {
                OnStatusChange(exp.Message);
            }
        }
    }
}
