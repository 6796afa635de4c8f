using System.Collections.Generic;
using System.IO;

namespace Cylatra.Authority
{
    /// <summary>
    /// INI文件读写（托管实现）
    /// </summary>
    public class INI
    {
        private string path;

        public INI(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取值，文件、节或键不存在时返回""
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int sectionEnd;
            int index = Find(lines, section, key, out sectionEnd);
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入值，没有文件、节或键时创建，其余行保持不变
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string entry = key + "=" + value;
            int sectionEnd;
            int index = Find(lines, section, key, out sectionEnd);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else if (sectionEnd >= 0)
            {
                lines.Insert(sectionEnd, entry);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// 查找键所在行，sectionEnd为节最后一个非空行之后的位置，节不存在时为-1
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim() == key)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
