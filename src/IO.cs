using System.IO;

namespace Cylatra.Authority
{
    public class IO
    {
        /// <summary>
        /// 保存文本到文件
        /// </summary>
        public static void SaveFile(string path, string text)
        {
            File.WriteAllText(path, text);
        }
    }
}
