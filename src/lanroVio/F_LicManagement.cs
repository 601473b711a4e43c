/*
 * Displays which workstation the module's row in toolSysLicencja names, next to this workstation's
 * ID. When the constructor flag allows, it reassigns the licence here through
 * Licence.PrzypiszDoStanowiska and then redisplays.
 */
using System;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>Shows which workstation holds the module's licence; an admin may move it here.</summary>
    public partial class F_LicManagement : Form
    {
        private readonly Licence _lic;

        public F_LicManagement(bool zmianaPrzypisania)
        {
            InitializeComponent();
            btnPrzypisz.Enabled = zmianaPrzypisania;
            _lic = new Licence(CommonInfo.ConnectionString);
            PokazStan();
        }

        private void PokazStan()
        {
            // Convert.ToString turns a null result into empty text, so an unassigned licence shows
            // a blank workstation.
            string przypisana = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT IDMaszyny FROM toolSysLicencja WHERE NazwaMod='{0}'", _lic.LicNazwaMod.Replace("'", "''"))));
            lblInfo.Text = string.Format("Moduł: {0}\nLicencja nr: {1}, ważna do {2:d}\nPrzypisana do stanowiska: {3}\nTo stanowisko: {4}",
                _lic.LicNazwaMod, _lic.LicNumer, _lic.LicData, przypisana, _lic.LicMachineId);
        }

        private void btnPrzypisz_Click(object sender, EventArgs e)
        {
            _lic.PrzypiszDoStanowiska();
            // Reread after the change so the label shows the assignment as now stored.
            PokazStan();
        }
    }
}
