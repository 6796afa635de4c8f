// 验证服务器（授权服务器）的替身：不是真正的验证服务器，对每个请求都拒绝，
// 不注册、不列出、不禁用任何电脑，也不接受任何密钥。只在本机回环地址上监听。
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Cylatra.Authority;

namespace VerifyServer
{
    public class VerifyServer
    {
        public const string RefusalMessage = "验证服务器替身：拒绝所有请求，未授予任何授权";

        private HttpListener listener = new HttpListener();

        /// <summary>
        /// hostPort如127.0.0.1:9180，只能是回环地址
        /// </summary>
        public VerifyServer(string hostPort)
        {
            Uri uri = new Uri("http://" + hostPort + "/");
            if (!IPAddress.IsLoopback(IPAddress.Parse(uri.Host)))
            {
                throw new ArgumentException("只能在回环地址上监听: " + hostPort);
            }
            listener.Prefixes.Add("http://" + hostPort + "/verify/");
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch { }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            context.Request.InputStream.CopyTo(Stream.Null);
            byte[] body;
            if (context.Request.HttpMethod == "GET" && context.Request.QueryString["a"] == "handshake")
            {
                body = Encoding.UTF8.GetBytes("HTMLOK");
            }
            else
            {
                byte[] reply = Crypt.Php_Encrypt_ToBytes("{\"status\":\"0\",\"message\":\"" + RefusalMessage + "\"}", "");
                body = new byte[reply.Length + 3];
                body[0] = 3;
                body[1] = 5;
                body[2] = 7;
                reply.CopyTo(body, 3);
            }
            context.Response.StatusCode = 200;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static void Main(string[] args)
        {
            new VerifyServer(args[0]).Start();
            Console.WriteLine("验证服务器替身（总是拒绝）在 http://{0}/verify/ 监听", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
