/*
 * Dialog that inserts a new row into tslTypyKlientow or renames an existing one, chosen by whether
 * the constructor got an empty type. On Load an existing row fills both boxes and the key box is
 * locked, so only Nazwa can change. Save (also fired by Enter, as it is the AcceptButton) trims
 * and checks both texts, runs the parameterised SQL on CommonInfo.Conn and closes with
 * DialogResult.OK. On success the saved key is exposed through CurrTypKlienta.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Dodanie lub edycja typu klienta (tslTypyKlientow); CurrTypKlienta zwraca typ zapisanej pozycji.
    /// </summary>
    public partial class F_TypyKlientow_Add : Form
    {
        // TypKlienta edytowanej pozycji; pusty - nowa pozycja
        private string _TypKlienta;

        public F_TypyKlientow_Add(string typKlienta)
        {
            InitializeComponent();
            // Null is stored as string.Empty so that it counts as a new row in both later checks.
            _TypKlienta = typKlienta ?? string.Empty;
        }

        public string CurrTypKlienta
        {
            get { return _TypKlienta; }
        }

        private void F_TypyKlientow_Add_Load(object sender, EventArgs e)
        {
            // A new row keeps blank, editable boxes, limited by the designer to 10 and 50
            // characters.
            if (_TypKlienta == string.Empty) return;
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT Typ_Klienta, Nazwa FROM tslTypyKlientow WHERE Typ_Klienta=@Typ_Klienta", CommonInfo.Conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Typ_Klienta", _TypKlienta);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            if (dt.Rows.Count > 0)
            {
                // When the query fails or finds no row, dt stays empty and the boxes stay blank,
                // yet the key box is still locked below.
                tbTypKlienta.Text = dt.Rows[0]["Typ_Klienta"] as string ?? string.Empty;
                tbNazwa.Text = dt.Rows[0]["Nazwa"] as string ?? string.Empty;
            }
            // klucza istniejącej pozycji nie zmienia się
            tbTypKlienta.ReadOnly = true;
            tbNazwa.Select();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // In edit mode this is the locked value loaded on Load; if nothing was loaded it is
            // empty, so the check below stops the save.
            string klucz = tbTypKlienta.Text.Trim();
            if (klucz.Length == 0 || tbNazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wypełnij oba pola", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string sql = (_TypKlienta == string.Empty)
                ? "INSERT INTO tslTypyKlientow (Typ_Klienta, Nazwa) VALUES (@Typ_Klienta, @Nazwa)"
                : "UPDATE tslTypyKlientow SET Nazwa=@Nazwa WHERE Typ_Klienta=@Typ_Klienta";
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@Typ_Klienta", klucz);
                    cmd.Parameters.AddWithValue("@Nazwa", tbNazwa.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            // Reached only when the command did not throw, so CurrTypKlienta then reports the
            // trimmed key that was written.
            _TypKlienta = klucz;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so the caller sees Cancel and
        /// CurrTypKlienta keeps the constructor value.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
