/*
 * Dialog for registering the current PC's machine code. Registration runs on a background thread
 * through Verify, and Verify's status messages appear in the information box. The dialog closes
 * with OK only when Verify reports success. RegisterApp turns any other ending into an exception.
 */
using System;
using System.Windows.Forms;

namespace Cylatra.Authority
{
    public partial class RegistApp : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Verify verify;

        /// <summary>
        /// 应用程序注册对话框
        /// </summary>
        public RegistApp(Verify verify)
        {
            this.InitializeComponent();

            this.verify = verify;
            this.verify.OnStatusChange += SetTxt;

        }

        void SetTxt(string txt)
        {
            try
            {
                // Status events may arrive on a worker thread, so the update is marshalled through
                // Invoke. Errors from the form closing in the meantime are swallowed.
                if (this.IsDisposed) return;
                this.Invoke(new EventHandler((_, __) =>
                {
                    lblInformation.Text = txt;
                }));
            }
            catch { }
        }

        public static void RegisterApp(Verify vrf)
        {

            RegistApp apg = new RegistApp(vrf);
            if (apg.ShowDialog() != DialogResult.OK)
            {
                // Quitting or closing the window ends with a result other than OK and throws here,
                // so callers must treat the exception as not registered.
                throw new Exception("注册失败，请重试或联系客服");
            }

        }

        private void btnRegisterCurrentPc_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the thread runs, which prevents overlapping
            // registrations. It is re-enabled only on failure.
            btnRegisterCurrentPc.Enabled = false;
            System.Threading.Thread td = new System.Threading.Thread(RegisterCurrentPcThread);

            td.Start();
        }
        void RegisterCurrentPcThread()
        {
            verify.RegisterPcMachineCode();
            try
            {
                if (this.IsDisposed) return;
                this.Invoke(new EventHandler((_, __) =>
                {
                    if (verify.RegisterOK)
                    {
                        // Setting DialogResult on a modal form closes it, so ShowDialog returns
                        // OK.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        btnRegisterCurrentPc.Enabled = true;
                    }
                }));

            }
            catch { }
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnGetCode_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(verify.MachineCode);
                MessageBox.Show("机器码已成功复制到剪贴板", "获取机器码成功");
            }
            catch
            {
                // If the clipboard cannot be set, the machine code is written to a text file in
                // the application folder and that file is opened instead.
                var path = AppDomain.CurrentDomain.BaseDirectory + "MachineCode.txt";
                IO.SaveFile(path, verify.MachineCode);
                Process.ProcessStart(path, "");
            }
        }

        private void RegistApp_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                verify.OnStatusChange -= SetTxt;
            }
            base.Dispose(disposing);
        }


    }
}
