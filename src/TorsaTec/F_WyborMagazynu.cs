/*
 * Modal picker that lists warehouses from tslMagazyn ordered by Nr_Mag and preselects the one
 * passed in. For a user login the list is narrowed to the entries granted with Dostep=1 for this
 * login and CommonInfo.ModuleName. OK and Anuluj close the form through their designer
 * DialogResult, and the caller then reads the choice with CurrMag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>Chooses the current warehouse; a user login sees only those it may use in this module.</summary>
    public partial class F_WyborMagazynu : Form
    {
        private DataTable tslMagazyn;

        public F_WyborMagazynu(short nrMag)
        {
            InitializeComponent();
            string query = "select Nr_Mag, Nazwa from tslMagazyn";
            if (CommonInfo.LoginType == TypesOfLogin.User)
            {
                // Single quotes in the login and module name are doubled so that each value stays
                // inside its SQL string literal.
                query += string.Format(" WHERE Nr_Mag IN (select SubModID from toolSysAppsAccess SAA " +
                                        "INNER JOIN toolsysLicencja LIC ON LIC.IDMod = SAA.IDMod " +
                                        "INNER JOIN toolSysUzytkownicy UZ ON UZ.ID = SAA.IDLog " +
                                        "WHERE UZ.Login='{0}' AND NazwaMod = '{1}' AND Dostep=1)",
                                        CommonInfo.LoginName.Replace("'", "''"), CommonInfo.ModuleName.Replace("'", "''"));
            }
            CommonInfo.OpenSQLDataTable(query + " ORDER BY Nr_Mag", out tslMagazyn);
            dgvMagazyny.AutoGenerateColumns = false;
            dgvMagazyny.DataSource = tslMagazyn;
            // When no row equals nrMag, the current cell stays where data binding put it.
            foreach (DataGridViewRow row in dgvMagazyny.Rows)
            {
                if (Convert.ToInt16(((DataRowView)row.DataBoundItem)["Nr_Mag"]) == nrMag)
                    dgvMagazyny.CurrentCell = row.Cells[0];
            }
            // An empty list leaves nothing to choose, so OK is disabled.
            btnOK.Enabled = tslMagazyn.Rows.Count > 0;
        }

        public short CurrMag()
        {
            return Convert.ToInt16(((DataRowView)dgvMagazyny.CurrentRow.DataBoundItem)["Nr_Mag"]);
        }

        private void dgvMagazyny_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so a double click there does not confirm.
            if (e.RowIndex >= 0)
                btnOK.PerformClick();
        }
    }
}
