using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Dodanie lub edycja formy prawnej (tslFormyPrawne); CurrKOD zwraca kod zapisanej pozycji.
    /// </summary>
    public partial class F_FormaPrawna_Add : Form
    {
        // Kod edytowanej pozycji; pusty - nowa pozycja
        private string _Kod;

        public F_FormaPrawna_Add(string kod)
        {
            InitializeComponent();
            _Kod = kod ?? string.Empty;
        }

        public string CurrKOD
        {
            get { return _Kod; }
        }

        private void F_FormaPrawna_Add_Load(object sender, EventArgs e)
        {
            if (_Kod == string.Empty) return;
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT Kod, Nazwa FROM tslFormyPrawne WHERE Kod=@Kod", CommonInfo.Conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Kod", _Kod);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            if (dt.Rows.Count > 0)
            {
                tbKod.Text = dt.Rows[0]["Kod"] as string ?? string.Empty;
                tbNazwa.Text = dt.Rows[0]["Nazwa"] as string ?? string.Empty;
            }
            // klucza istniejącej pozycji nie zmienia się
            tbKod.ReadOnly = true;
            tbNazwa.Select();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string klucz = tbKod.Text.Trim();
            if (klucz.Length == 0 || tbNazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wypełnij oba pola", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string sql = (_Kod == string.Empty)
                ? "INSERT INTO tslFormyPrawne (Kod, Nazwa, Aktualizacja, Uzytkownik) VALUES (@Kod, @Nazwa, @Aktualizacja, @Uzytkownik)"
                : "UPDATE tslFormyPrawne SET Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik WHERE Kod=@Kod";
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@Kod", klucz);
                    cmd.Parameters.AddWithValue("@Nazwa", tbNazwa.Text.Trim());
                    cmd.Parameters.AddWithValue("@Aktualizacja", DateTime.Now);
                    cmd.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            _Kod = klucz;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
