/*
 * Lists the computers registered to a user's account for one application and lets the user disable
 * one of them, using two requests to the current verify host. LocdCode must run first: it stores
 * the Verify object that btnForbidMC_Click reuses for credentials, proxy and status text, and it
 * enables the disable button only after a list loads. Both requests are handled the same way:
 * encrypt the form parameters, check the HTTP status, strip a three-byte marker, decrypt, then
 * parse JSON. Failures are reported through Verify.OnStatusChange rather than thrown to the
 * caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Cylatra.Http;
using Cylatra.SimpleJson;
using System.Threading;

namespace Cylatra.Authority
{
    public partial class MachineCodeManager : Form
    {
        /// <summary>
        /// Set by LocdCode and read by btnForbidMC_Click, which depends on the button staying
        /// disabled until LocdCode has run.
        /// </summary>
        private Verify _verify;

        private static MachineCodeManager instance;
        public static MachineCodeManager Instance
        {
            get
            {
                // Builds a new form when none exists or the previous one was closed and disposed,
                // so callers never get a disposed form.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new MachineCodeManager();
                }
                return instance;
            }
        }

        public MachineCodeManager()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fetches the registered-computer list from /verify/live and fills lvPCList with one row
        /// per element of the data array: its pcname, and its live flag shown as 是 or 否. Each row's
        /// Tag keeps the ClientInfo so the disable handler can read pc_id.
        /// </summary>
        public void LocdCode(Verify verify)
        {
            string err = "";
            this._verify = verify;
            string appParam = string.Format(
                "username={0}&password={1}&app_name={2}"
                , verify.UserName
                , verify.Password
                , verify.AppLoginParemeter.App_EngName
                );
            HttpProc httpReq = new HttpProc();
            httpReq.Address = string.Format("http://{0}/verify/live", HostList.CurrentVerifyHost);
            httpReq.WebProxy = verify.IWebProxy;
            // The whole form body is encrypted to bytes rather than sent as plain fields, with a
            // different key from the shutdown request.
            httpReq.BinaryData = Crypt.Php_Encrypt_ToBytes(appParam, "<LIVE_ENCRYPTION_KEY>");
            httpReq.ContentType = "application/x-www-form-urlencoded";
            verify.OnStatusChange("开始获取已用列表");
            httpReq.Encoding = Encoding.UTF8;
            // This call sits outside the try, so an exception it throws reaches the caller and
            // does not advance the host index.
            byte[] binaryData = httpReq.DownResponseToBytes();
            try
            {

                if (httpReq.StatusCode != 200)
                {
                    // Interlocked keeps the increment atomic when other threads also advance the
                    // shared index.
                    Interlocked.Increment(ref  HostList.CurrentHostListIndex);
                    err = "状态码1-" + httpReq.StatusCode;
                    throw new Exception("网络异常:" + err);
                }
                string php_data = "";
                // The body needs more than the three marker bytes. For example, a 3-byte body is
                // rejected here, while a 4-byte body leaves a 1-byte payload.
                if (binaryData.Length > 3)
                {
                    if ((
                        (binaryData[0] == 3 && binaryData[1] == 5 && binaryData[2] == 7) ||
                        (binaryData[0] == 2 && binaryData[1] == 4 && binaryData[2] == 8))
                        )
                    {
                        // Copies everything after the marker. For example, a 100-byte body gives b
                        // the 97 bytes at offsets 3 to 99.
                        byte[] b = new byte[binaryData.Length - 3];
                        for (int i = 0; i < binaryData.Length - 3; i++)
                        {
                            b[i] = binaryData[i + 3];
                        }
                        binaryData = null;
                        php_data = Crypt.Php_Decrypt(b, "");
                        // Overwrites the "vrf" slot for the whole AppDomain; the shutdown handler
                        // writes the same slot.
                        AppDomain.CurrentDomain.SetData("vrf", php_data);
                    }
                    else
                    {
                        Interlocked.Increment(ref HostList.CurrentHostListIndex);
                        throw new Exception("服务器返回数据格式错误,错误码-002");
                    }
                }
                else
                {
                    Interlocked.Increment(ref HostList.CurrentHostListIndex);
                    throw new Exception("服务器返回数据格式错误,错误码-002");
                }
                try
                {
                    JSONNode json = JSON.Parse(php_data);
                    // Status "0" with a message is a server refusal. The message is shown as
                    // status, the current rows stay as they were, and the host index is not
                    // advanced.
                    if (json["status"].Value == "0" && !string.IsNullOrEmpty(json["message"].Value))
                    {
                        verify.OnStatusChange(json["message"].Value);
                        return;
                    }
                    lvPCList.Items.Clear();
                    for (int i = 0; i < json["data"].Count; i++)
                    {
                        ClientInfo info = new ClientInfo
                        {
                            pc_id = json["data"][i]["pc_id"],
                            pcname = json["data"][i]["pcname"],
                            live = json["data"][i]["live"].AsBool
                        };
                        var lvi = new ListViewItem(new string[] {
                            info.pcname,
                            info.live?"是":"否"
                        });
                        lvi.Tag = info;
                        lvPCList.Items.Add(lvi);
                    }
                    // Enabled even when the data array is empty; a click with no selected row then
                    // does nothing.
                    btnForbidMC.Enabled = true;
                }
                catch
                {
                    // Any exception while parsing or filling the list, including one from the UI
                    // calls, is replaced by the -003 message.
                    Interlocked.Increment(ref HostList.CurrentHostListIndex);
                    throw new Exception("服务器返回了错误的数据,错误码-003");
                }
            }
            catch (Exception exp)
            {
                verify.OnStatusChange(exp.Message);
            }
        }

        private void MachineCodeManager_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the pc_id of the first selected row to /verify/shutdown with the credentials
        /// stored by LocdCode. Response handling matches LocdCode up to the JSON step.
        /// </summary>
        private void btnForbidMC_Click(object sender, EventArgs e)
        {
            if (lvPCList.SelectedItems.Count >0)
            {
                var info = lvPCList.SelectedItems[0].Tag as ClientInfo;
                string err = "";
                string appParam = string.Format(
                    "username={0}&password={1}&app_name={2}&pc_id={3}"
                    , _verify.UserName
                    , _verify.Password
                    , _verify.AppLoginParemeter.App_EngName
                    , info.pc_id
                    );
                HttpProc httpReq = new HttpProc();
                httpReq.Address = string.Format("http://{0}/verify/shutdown", HostList.CurrentVerifyHost);
                httpReq.WebProxy = _verify.IWebProxy;
                httpReq.BinaryData = Crypt.Php_Encrypt_ToBytes(appParam, "<SHUTDOWN_ENCRYPTION_KEY>");
                httpReq.ContentType = "application/x-www-form-urlencoded";
                _verify.OnStatusChange("开始获取已用列表");
                httpReq.Encoding = Encoding.UTF8;
                byte[] binaryData = httpReq.DownResponseToBytes();
                try
                {

                    if (httpReq.StatusCode != 200)
                    {
                        Interlocked.Increment(ref HostList.CurrentHostListIndex);
                        err = "状态码1-" + httpReq.StatusCode;
                        throw new Exception("网络异常:" + err);
                    }
                    string php_data = "";
                    if (binaryData.Length > 3)
                    {
                        if ((
                            (binaryData[0] == 3 && binaryData[1] == 5 && binaryData[2] == 7) ||
                            (binaryData[0] == 2 && binaryData[1] == 4 && binaryData[2] == 8))
                            )
                        {
                            byte[] b = new byte[binaryData.Length - 3];
                            for (int i = 0; i < binaryData.Length - 3; i++)
                            {
                                b[i] = binaryData[i + 3];
                            }
                            binaryData = null;
                            php_data = Crypt.Php_Decrypt(b, "");
                            AppDomain.CurrentDomain.SetData("vrf", php_data);
                        }
                        else
                        {
                            Interlocked.Increment(ref HostList.CurrentHostListIndex);
                            throw new Exception("服务器返回数据格式错误,错误码-002");
                        }
                    }
                    else
                    {
                        Interlocked.Increment(ref HostList.CurrentHostListIndex);
                        throw new Exception("服务器返回数据格式错误,错误码-002");
                    }
                    try
                    {
                        JSONNode json = JSON.Parse(php_data);
                        // A refusal is shown both as status text and in a dialog, and the form
                        // stays open.
                        if (json["status"].Value == "0" && !string.IsNullOrEmpty(json["message"].Value))
                        {
                            _verify.OnStatusChange(json["message"].Value);

                            MessageBox.Show(json["message"].Value,"错误");
                            return;
                        }
                        // Only status "200" with a non-empty message sets DialogResult to OK,
                        // which closes the form when it was shown modally. Any other status is
                        // ignored.
                        if (json["status"].Value == "200" && !string.IsNullOrEmpty(json["message"].Value))
                        {
                            _verify.OnStatusChange(json["message"].Value);
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                    catch
                    {
                        Interlocked.Increment(ref HostList.CurrentHostListIndex);
                        throw new Exception("服务器返回了错误的数据,错误码-003");
                    }
                }
                catch (Exception exp)
                {
                    _verify.OnStatusChange(exp.Message);
                }
            }
        }
    }
}
