/*
 * Loads one tslBanki account row into the dialog's controls when given an existing ID, and writes
 * the edited values back in a single SQL batch on save. Load and save both test the ID: below 1
 * means a new account, so nothing is loaded and an INSERT runs; otherwise the row is read and then
 * updated. Both batches end with a SELECT, so ExecuteScalar returns the row's ID, which is stored
 * in _ID and exposed through CurrID. Callers should read CurrID after the dialog returns OK; on a
 * SQL error the form stays open and _ID keeps its previous value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Dodanie (ID = -1) lub edycja konta bankowego klienta w tslBanki. Konto należy do rekordu,
    /// którego UID podano (tslBanki.UID_MainTab); CurrID zwraca ID zapisanego konta.
    /// </summary>
    public partial class F_Klienci_Banki_Add : Form
    {
        private string _UIDMainTab;
        private int _ID;

        public F_Klienci_Banki_Add(string uidMainTab, int ID)
        {
            InitializeComponent();
            _UIDMainTab = uidMainTab;
            _ID = ID;
        }

        public int CurrID
        {
            get { return _ID; }
        }

        private void F_Klienci_Banki_Add_Load(object sender, EventArgs e)
        {
            // IDs below 1 (for example -1 for a new account) have no row to load, so the fields
            // stay empty.
            if (_ID < 1) return;
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT Domyslny, Nazwa, Konto, SWIFT FROM tslBanki WHERE ID=@ID", CommonInfo.Conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@ID", _ID);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            // If the query failed or matched no row, dt is empty and the controls keep their
            // designer defaults.
            if (dt.Rows.Count > 0)
            {
                // A NULL Domyslny leaves the box unchecked.
                chbDomyslny.Checked = dt.Rows[0]["Domyslny"] != DBNull.Value && Convert.ToBoolean(dt.Rows[0]["Domyslny"]);
                tbNazwa.Text = dt.Rows[0]["Nazwa"] as string ?? string.Empty;
                tbKonto.Text = dt.Rows[0]["Konto"] as string ?? string.Empty;
                tbSWIFT.Text = dt.Rows[0]["SWIFT"] as string ?? string.Empty;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the account number is required; the name and SWIFT may be blank.
            if (tbKonto.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wpisz numer konta", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbKonto.Select();
                return;
            }
            // Stan is written, as 0, only on insert; an update leaves UID_MainTab and Stan
            // unchanged.
            string sql = (_ID < 1)
                ? @"INSERT INTO tslBanki (UID_MainTab, Domyslny, Stan, Nazwa, Konto, SWIFT, Uzytkownik, Aktualizacja)
VALUES (@UID_MainTab, @Domyslny, 0, @Nazwa, @Konto, @SWIFT, @Uzytkownik, GETDATE());
SELECT CAST(SCOPE_IDENTITY() AS INT)"
                : @"UPDATE tslBanki SET Domyslny=@Domyslny, Nazwa=@Nazwa, Konto=@Konto, SWIFT=@SWIFT, Uzytkownik=@Uzytkownik, Aktualizacja=GETDATE() WHERE ID=@ID;
SELECT @ID";
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@UID_MainTab", _UIDMainTab);
                    // Both @ID and @UID_MainTab are always added; each batch uses only the
                    // parameters it names.
                    cmd.Parameters.AddWithValue("@ID", _ID);
                    cmd.Parameters.AddWithValue("@Domyslny", chbDomyslny.Checked);
                    cmd.Parameters.AddWithValue("@Nazwa", tbNazwa.Text.Trim());
                    cmd.Parameters.AddWithValue("@Konto", tbKonto.Text.Trim());
                    cmd.Parameters.AddWithValue("@SWIFT", tbSWIFT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName ?? string.Empty);
                    // Editing ID 12 returns 12; an insert returns the new identity value.
                    _ID = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            // Setting OK ends a ShowDialog call with that result; btnExit yields Cancel through
            // its designer DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
