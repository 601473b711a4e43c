using System;
using System.Windows.Forms;

namespace RENRONEX_Obrot
{
    /// <summary>
    /// Asks for the buyer's NIP to print on a receipt; the customer's stored NIP is offered.
    /// </summary>
    public partial class F_PodajNIP : Form
    {
        public F_PodajNIP(string nip)
        {
            InitializeComponent();
            tbNIP.Text = nip ?? string.Empty;
        }

        /// <summary>
        /// The number as typed, without spaces and dashes.
        /// </summary>
        public string GetVATID
        {
            get { return tbNIP.Text.Replace(" ", string.Empty).Replace("-", string.Empty).Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (GetVATID.Length == 0)
            {
                errorProv.SetError(tbNIP, "Podaj NIP nabywcy");
                tbNIP.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
