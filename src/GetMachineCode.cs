/*
 * Puts the machine code passed to the constructor in a read-only box and copies it to the
 * clipboard when the form loads. If the clipboard write throws, the "copied" hint is hidden and
 * the exception message is shown instead.
 */
using System;
using System.Windows.Forms;
using Cylatra.Http;
using Cylatra.SimpleJson;

namespace Cylatra.Authority
{
    public partial class GetMachineCode : Form
    {
        private string _machineCode = "";
        public GetMachineCode(string machineCode)
        {
            InitializeComponent();
            this._machineCode = machineCode;
        }

        private void GetMachineCode_Load(object sender, EventArgs e)
        {
            this.txtMC.Text = this._machineCode;
            try
            {
                // Clipboard.SetText throws for a null or empty string, so an empty machine code
                // ends up in the catch below.
                Clipboard.SetText(this._machineCode);
            }
            catch (System.Exception ex)
            {
                lbClipTip.Visible = false;
                
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this._machineCode);
                
            }
            catch (System.Exception ex)
            {
                lbClipTip.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
