/*
 * Adds or edits one row of tslStatusKlienta in a modal dialog. An empty symbol means a new row;
 * any other symbol means that row is loaded on Load and later updated. Saving trims both fields,
 * rejects empty ones, then runs INSERT or UPDATE on the shared CommonInfo.Conn. Only after the
 * command succeeds is the trimmed key kept for CurrSymbol and DialogResult.OK set. An SqlException
 * goes to CommonInfo.SQLErrorHandlerMsg and leaves the form open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Dodanie lub edycja statusu klienta (tslStatusKlienta); CurrSymbol zwraca symbol zapisanej pozycji.
    /// </summary>
    public partial class F_StatusKlienta_Add : Form
    {
        // Symbol edytowanej pozycji; pusty - nowa pozycja
        private string _Symbol;

        public F_StatusKlienta_Add(string symbol)
        {
            InitializeComponent();
            // Null becomes the empty string, because Load and btnSave_Click test for a new row by
            // comparing with string.Empty.
            _Symbol = symbol ?? string.Empty;
        }

        public string CurrSymbol
        {
            get { return _Symbol; }
        }

        private void F_StatusKlienta_Add_Load(object sender, EventArgs e)
        {
            // For a new row there is nothing to load, and the key box stays editable.
            if (_Symbol == string.Empty) return;
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT Symbol, Opis FROM tslStatusKlienta WHERE Symbol=@Symbol", CommonInfo.Conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Symbol", _Symbol);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            if (dt.Rows.Count > 0)
            {
                // A DBNull value fails the as cast, gives null, and is shown as an empty box.
                tbSymbol.Text = dt.Rows[0]["Symbol"] as string ?? string.Empty;
                tbOpis.Text = dt.Rows[0]["Opis"] as string ?? string.Empty;
            }
            // klucza istniejącej pozycji nie zmienia się
            tbSymbol.ReadOnly = true;
            tbOpis.Select();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string klucz = tbSymbol.Text.Trim();
            if (klucz.Length == 0 || tbOpis.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wypełnij oba pola", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // _Symbol still holds the constructor value here, so it alone picks INSERT or UPDATE.
            // In edit mode the key comes from the read-only box filled on Load, so the WHERE
            // matches the loaded row.
            string sql = (_Symbol == string.Empty)
                ? "INSERT INTO tslStatusKlienta (Symbol, Opis) VALUES (@Symbol, @Opis)"
                : "UPDATE tslStatusKlienta SET Opis=@Opis WHERE Symbol=@Symbol";
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@Symbol", klucz);
                    cmd.Parameters.AddWithValue("@Opis", tbOpis.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            // Set only after ExecuteNonQuery returned; for example " VIP " is saved and reported
            // as "VIP". Cancel or an SQL error leaves the constructor value.
            _Symbol = klucz;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
