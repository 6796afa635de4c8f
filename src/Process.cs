using System.Diagnostics;

namespace Cylatra.Authority
{
    public class Process
    {
        /// <summary>
        /// 用系统外壳打开文件
        /// </summary>
        public static void ProcessStart(string path, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(path, args);
            info.UseShellExecute = true;
            System.Diagnostics.Process.Start(info);
        }
    }
}
