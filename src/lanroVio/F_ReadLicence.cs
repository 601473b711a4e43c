/*
 * Shows the state of a Licence built on the given connection string and lets the user pick a .lic
 * file and load it through that Licence. PokazStan runs once at construction and again after every
 * load attempt, so the label always shows what the Licence object holds at that point.
 */
using System;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>Reads a licence file signed by the maker into the database.</summary>
    public partial class F_ReadLicence : Form
    {
        private readonly Licence _lic;
        /// <summary>
        /// When true, the success message also asks the user to start the program again.
        /// </summary>
        private readonly bool _restartPotrzebny;

        public F_ReadLicence(string connectionString, bool restartPotrzebny)
        {
            InitializeComponent();
            _restartPotrzebny = restartPotrzebny;
            _lic = new Licence(connectionString);
            PokazStan();
        }

        private void PokazStan()
        {
            // A valid licence shows module, number and the expiry date in short date format;
            // otherwise the module and LicError.
            lblInfo.Text = _lic.LicenceIsValid()
                ? string.Format("Moduł: {0}, licencja nr: {1}, ważna do {2:d}", _lic.LicNazwaMod, _lic.LicNumer, _lic.LicData)
                : string.Format("Moduł: {0}, błąd licencji: {1}", _lic.LicNazwaMod, _lic.LicError);
        }

        private void btnPrzegladaj_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Licencja (*.lic)|*.lic|Wszystkie pliki (*.*)|*.*";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    tbPlik.Text = ofd.FileName;
            }
        }

        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            // A wrong path gets its own message and never reaches the licence reader.
            if (!System.IO.File.Exists(tbPlik.Text))
            {
                gnMsgBox.MsgBox.Show("Nie znaleziono pliku licencji");
                return;
            }
            if (_lic.WczytajPlikLicencji(tbPlik.Text))
                gnMsgBox.MsgBox.Show("Licencja została wczytana" + (_restartPotrzebny ? ", uruchom program ponownie" : string.Empty));
            else
                gnMsgBox.MsgBox.Show("Błąd licencji: " + _lic.LicError);
            PokazStan();
        }
    }
}
