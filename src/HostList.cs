/*
 * Keeps the list of verification hosts and picks one to talk to. The list comes from an encrypted
 * JSON payload, either read lazily from a local file or passed in through BytesToHost. A
 * hard-coded list is used when both give nothing. CurrentVerifyHost cycles through the list by
 * CurrentHostListIndex, and SelectFastServer probes every host in parallel to record the first one
 * that answers. All state is static and shared by the whole process.
 */
using System;
using System.Collections.Generic;

using System.IO;
using Cylatra.SimpleJson;
using System.Net;
using System.Threading;

namespace Cylatra.Authority
{
    /// <summary>
    /// 主机列表与切换
    /// </summary>
    public class HostList
    {
        /// <summary>
        /// 本地主机列表，如果本地不存在或为空，则使用硬编码列表
        /// </summary>
        private static List<string> VerifyHosts
        {
            get
            {
                // The file is read only while the list is empty. Once the fallback is assigned the
                // list stays non-empty, so the file is not read again unless the setter empties
                // it.
                if (_verifyhost == null || _verifyhost.Count == 0)
                {
                    ReadLocalHostListFile();
                }
                if (_verifyhost == null || _verifyhost.Count == 0)
                {
                    _verifyhost = new List<string>("203.0.113.1:918,203.0.113.2:918,203.0.113.3:918".Split(','));
                }
                return _verifyhost;
            }
            set { _verifyhost = value; }
        }

        public static int VerifyHostsCount
        {
            get
            {
                return VerifyHosts.Count;
            }
        }

        public static string CurrentVerifyHost
        {
            get
            {
                // The index wraps and is stored back, so callers can simply increment
                // CurrentHostListIndex to move on. For example, with 3 hosts an index of 4 becomes
                // 1.
                CurrentHostListIndex = CurrentHostListIndex % VerifyHosts.Count;
                return VerifyHosts[CurrentHostListIndex];
            }
        }

        public static string MainVerifyHost
        {
            get
            {
                return _mainVerifyHost;
            }
            set
            {
                // Null or empty values are ignored, so the main host cannot be cleared.
                if (!string.IsNullOrEmpty(value))
                {
                    _mainVerifyHost = value;
                }
            }
        }

        public static string HostListFilePath = AppDomain.CurrentDomain.BaseDirectory + "System\\HostList.dat";
        public static bool IsSuccessGetHostList = false;

        public static void BytesToHost(byte[] bys)
        {
            string pass_default = "YOUR_HOSTLIST_KEY";

            var data = Crypt.Php_Decrypt(bys, pass_default);
            var json = JSON.Parse(data);
            // The list is replaced only for status "200" with a non-empty data array. Otherwise
            // the previous list and IsSuccessGetHostList stay as they were.
            if (json["status"].Value == "200" && json["data"].AsArray.Count > 0)
            {
                IsSuccessGetHostList = true;
                _verifyhost = new List<string>();
                for (int i = 0; i < json["data"].AsArray.Count; i++)
                {
                    _verifyhost.Add(json["data"][i]["address"].Value);
                }
            }
        }
        public static int CurrentHostListIndex = 0;

        private static List<string> _verifyhost = new List<string>();
        private static string _mainVerifyHost = "203.0.113.1:918";
        private static void ReadLocalHostListFile()
        {
            if (File.Exists(HostListFilePath))
            {
                BytesToHost(File.ReadAllBytes(HostListFilePath));
            }
        }
        public static void SaveToHostListFile(byte[] bytes)
        {
            try
            {
                using (var fs = new FileStream(HostListFilePath, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            catch
            {
            }
        }

        public static List<string> LocalHosts
        {
            get { return new List<string>(); }
        }

        /// <summary>
        /// Holds -1 until a host answers, then the VerifyHosts index of the first host that did.
        /// </summary>
        static int fastServer = -1;
        public static int FastServer
        {
            get { return fastServer; }
        }

        static bool selectEnd = false;
        public static void SelectFastServer()
        {
            // selectEnd becomes true once any host answers, and later calls then return at once.
            if (selectEnd) return;
            for (int i = 0; i < VerifyHosts.Count; i++)
            {
                string host = VerifyHosts[i];
                // The for-loop variable i is shared across iterations, so each thread captures its
                // own copy.
                int index = i;
                new Thread(() =>
                {
                    try
                    {
                        var wc = new WebClient();
                        if (wc.DownloadString(string.Format("http://{0}/verify/?a=handshake", host)) == "HTMLOK")
                        {
                            if (!selectEnd) selectEnd = true;
                            // The value is written only while fastServer is still -1, so the first
                            // responder wins and later answers cannot overwrite it.
                            Interlocked.CompareExchange(ref fastServer, index, -1);
                        }
                    }
                    catch { }
                }).Start();
            }
        }

    }
}
