using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Dodanie lub edycja kraju (tslKraje); CurrIDKraju zwraca kod zapisanego kraju.
    /// </summary>
    public partial class F_Kraje_Add : Form
    {
        // IDKraju edytowanej pozycji; pusty - nowa pozycja
        private string _IDKraju;

        public F_Kraje_Add(string idKraju)
        {
            InitializeComponent();
            _IDKraju = idKraju ?? string.Empty;
        }

        public string CurrIDKraju
        {
            get { return _IDKraju; }
        }

        private void F_Kraje_Add_Load(object sender, EventArgs e)
        {
            if (_IDKraju == string.Empty) return;
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT IDKraju, Nazwa FROM tslKraje WHERE IDKraju=@IDKraju", CommonInfo.Conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@IDKraju", _IDKraju);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            if (dt.Rows.Count > 0)
            {
                tbIDKraju.Text = dt.Rows[0]["IDKraju"] as string ?? string.Empty;
                tbNazwa.Text = dt.Rows[0]["Nazwa"] as string ?? string.Empty;
            }
            // klucza istniejącej pozycji nie zmienia się
            tbIDKraju.ReadOnly = true;
            tbNazwa.Select();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string klucz = tbIDKraju.Text.Trim();
            if (klucz.Length == 0 || tbNazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wypełnij oba pola", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string sql = (_IDKraju == string.Empty)
                ? "INSERT INTO tslKraje (IDKraju, Nazwa) VALUES (@IDKraju, @Nazwa)"
                : "UPDATE tslKraje SET Nazwa=@Nazwa WHERE IDKraju=@IDKraju";
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@IDKraju", klucz);
                    cmd.Parameters.AddWithValue("@Nazwa", tbNazwa.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            _IDKraju = klucz;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
