using System;
using System.IO;
using System.Net;
using System.Text;

namespace Cylatra.Http
{
    /// <summary>
    /// HTTP请求，失败时不抛出异常，由StatusCode判断
    /// </summary>
    public class HttpProc
    {
        public string Address = "";
        public IWebProxy WebProxy = null;
        public byte[] BinaryData = new byte[0];
        public string ContentType = "";
        public Encoding Encoding = Encoding.UTF8;
        /// <summary>
        /// 应答的状态码，没有应答时为0
        /// </summary>
        public int StatusCode = 0;

        /// <summary>
        /// POST BinaryData到Address，返回应答的字节，失败时返回空数组
        /// </summary>
        public byte[] DownResponseToBytes()
        {
            StatusCode = 0;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Address);
                request.Method = "POST";
                request.ContentType = ContentType;
                if (WebProxy != null)
                {
                    request.Proxy = WebProxy;
                }
                request.ContentLength = BinaryData.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(BinaryData, 0, BinaryData.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (MemoryStream ms = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(ms);
                    StatusCode = (int)response.StatusCode;
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                WebException wex = ex as WebException;
                if (wex != null && wex.Response is HttpWebResponse)
                {
                    StatusCode = (int)((HttpWebResponse)wex.Response).StatusCode;
                    wex.Response.Close();
                }
            }
            return new byte[0];
        }
    }
}
