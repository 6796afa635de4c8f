/*
 * Builds an application-info record from a JSON response whose fields all sit under a "data"
 * object. String values are converted into booleans, a date and integers as they are copied.
 */
using System;
using Cylatra.SimpleJson;

namespace Cylatra.Authority
{
    /// <summary>
    /// 应用程序信息
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName = "";
        /// <summary>
        /// 应用程序名
        /// </summary>
        public string CnVersion = "";
        /// <summary>
        /// 版本
        /// </summary>
        public string Version = "";
        /// <summary>
        /// 是否需要注册机器码
        /// </summary>
        public bool NeedRegisterMachineCode = false;
        /// <summary>
        /// 是否需要加软加密
        /// </summary>
        public bool NeedUseSoftDog = false;
        /// <summary>
        /// 服务到期时间
        /// </summary>
        public DateTime ServiceExpireTime = DateTime.Now;

        public int VerifyPcAllCount = 0;
        public int VerifyPcUseCount = 0;

        public string ClientId = "";
        /// <summary>
        /// Parent为从哪个应用程序的验证id
        /// </summary>
        public string Parent = "";

        /// <summary>
        /// Every key is read from N["data"], with no defaults. bool.Parse accepts only "True" or
        /// "False" in any case, so "true" gives true but "1" throws FormatException. DateTime.Parse
        /// also throws on text it cannot read. A malformed response therefore fails the whole parse
        /// rather than producing a partly filled object.
        /// </summary>
        public static AppInfo ParseAppInfo(JSONNode N)
        {
            return new AppInfo()
		    {
                UserName = N["data"]["username"].Value,
                CnVersion = N["data"]["cn_version"].Value,
                Version = N["data"]["version"].Value,
                NeedRegisterMachineCode = bool.Parse(N["data"]["need_register_machine_code"].Value),
                NeedUseSoftDog = bool.Parse(N["data"]["need_use_soft_dog"].Value),
                ServiceExpireTime = DateTime.Parse(N["data"]["service_expire_time"].Value),
                VerifyPcAllCount = N["data"]["verify_pc_all_count"].AsInt,
                VerifyPcUseCount = N["data"]["verify_pc_use_count"].AsInt,
                ClientId = N["data"]["client_id"].Value,
                Parent = N["data"]["parent"].Value
		    };
        }
    }
}
