/*
 * Shows whether a paid function of the module is active and activates it on request. The
 * constructor compares the number Licence computes for the key module/function with the
 * IDAktywacji stored under that key, and btnOK_Click inserts a row only when the typed number
 * equals that computed number.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Activation of a paid function of the module: its row in toolSysLicencja (NazwaMod =
    /// module/function) holds the activation number, which must be the one the licence computes.
    /// </summary>
    public partial class F_LicFunctionActivator : Form
    {
        private readonly string _nazwa;
        private readonly Licence _lic;

        public F_LicFunctionActivator(string functionName)
        {
            InitializeComponent();
            _lic = new Licence(CommonInfo.ConnectionString);
            // Key of the function's row, e.g. module "ABC" and function "Raport" give
            // "ABC/Raport".
            _nazwa = _lic.LicNazwaMod + "/" + functionName;
            // Equals(object) is true only for a string with the same characters, so a null or
            // non-string result counts as inactive; doubling quotes keeps a name like O'Neil
            // inside the SQL literal.
            bool aktywna = _lic.NumerAktywacji(_nazwa).Equals(CommonInfo.ReturnSingleValueFromSQL(
                string.Format("SELECT IDAktywacji FROM toolSysLicencja WHERE NazwaMod='{0}'", _nazwa.Replace("'", "''"))));
            lblInfo.Text = string.Format("Funkcja: {0} ({1}), licencja nr: {2}, stanowisko: {3}",
                functionName, aktywna ? "aktywna" : "nieaktywna", _lic.LicNumer, _lic.LicMachineId);
            // An active function needs no number: the box is locked and Aktywuj just closes the
            // dialog with OK.
            if (aktywna)
            {
                tbNumer.Enabled = false;
                btnOK.DialogResult = DialogResult.OK;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A locked box means the function is already active; the button's DialogResult closes
            // the form, and returning here avoids inserting a second row.
            if (!tbNumer.Enabled)
                return;
            if (tbNumer.Text.Trim() != _lic.NumerAktywacji(_nazwa))
            {
                gnMsgBox.MsgBox.Show("Aktywacja nie powiodła się");
                return;
            }
            using (SqlCommand cmd = new SqlCommand("INSERT INTO toolSysLicencja (NazwaMod, NrLicencji, IDAktywacji, IDMaszyny) VALUES (@NazwaMod, @NrLicencji, @IDAktywacji, @IDMaszyny)", CommonInfo.Conn))
            {
                cmd.Parameters.AddWithValue("@NazwaMod", _nazwa);
                cmd.Parameters.AddWithValue("@NrLicencji", _lic.LicNumer);
                cmd.Parameters.AddWithValue("@IDAktywacji", tbNumer.Text.Trim());
                cmd.Parameters.AddWithValue("@IDMaszyny", _lic.LicMachineId);
                cmd.ExecuteNonQuery();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
