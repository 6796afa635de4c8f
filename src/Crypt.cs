using System;
using System.Security.Cryptography;
using System.Text;

namespace Cylatra.Authority
{
    /// <summary>
    /// 摘要与加解密：设置文件用DES，通讯数据与主机列表用AES
    /// </summary>
    public class Crypt
    {
        private static readonly Encoding StrictUTF8 = new UTF8Encoding(false, true);

        /// <summary>
        /// MD5摘要，32位小写十六进制
        /// </summary>
        public static string MD5(string text, int length)
        {
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// DES加密为Base64，key为8个字符
        /// </summary>
        public static string EncryptString(string text, string key)
        {
            using (DES des = DES.Create())
            {
                byte[] k = Encoding.UTF8.GetBytes(key);
                return Convert.ToBase64String(Run(des.CreateEncryptor(k, k), Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// Base64的DES密文解密，密钥错误或数据损坏时抛出异常
        /// </summary>
        public static string DecryptString(string text, string key)
        {
            using (DES des = DES.Create())
            {
                byte[] k = Encoding.UTF8.GetBytes(key);
                return StrictUTF8.GetString(Run(des.CreateDecryptor(k, k), Convert.FromBase64String(text)));
            }
        }

        /// <summary>
        /// AES加密，密钥为key的MD5，随机IV放在密文前
        /// </summary>
        public static byte[] Php_Encrypt_ToBytes(string text, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = KeyBytes(key);
                byte[] cipher = Run(aes.CreateEncryptor(), Encoding.UTF8.GetBytes(text));
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return result;
            }
        }

        /// <summary>
        /// Php_Encrypt_ToBytes的解密，密钥错误或数据损坏时抛出异常
        /// </summary>
        public static string Php_Decrypt(byte[] bytes, string key)
        {
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                if (bytes.Length < iv.Length * 2)
                {
                    throw new CryptographicException("密文长度错误");
                }
                Array.Copy(bytes, iv, iv.Length);
                byte[] cipher = new byte[bytes.Length - iv.Length];
                Array.Copy(bytes, iv.Length, cipher, 0, cipher.Length);
                return StrictUTF8.GetString(Run(aes.CreateDecryptor(KeyBytes(key), iv), cipher));
            }
        }

        private static byte[] KeyBytes(string key)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
        }

        private static byte[] Run(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
