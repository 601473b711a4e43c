using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Dodanie (ID = -1) lub edycja dokumentu klienta (tblKlienciDok) wraz z jego obrazami
    /// (tblKlienciDok_Images). Obrazy dodane lub usunięte na liście trafiają do bazy przy zapisie;
    /// CurrID zwraca ID zapisanego dokumentu.
    /// </summary>
    public partial class F_Klienci_Dok_Add : Form
    {
        private int _ID;
        private int _IDOdbiorcy;
        // obrazy dokumentu: ID (null - jeszcze nie zapisany), LP, Obraz
        private DataTable dtObrazy = new DataTable();
        private List<int> usunieteObrazy = new List<int>();

        public F_Klienci_Dok_Add(int ID, int IDOdbiorcy)
        {
            InitializeComponent();
            _ID = ID;
            _IDOdbiorcy = IDOdbiorcy;
        }

        public int CurrID
        {
            get { return _ID; }
        }

        private void F_Klienci_Dok_Add_Load(object sender, EventArgs e)
        {
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT ID, LP, Obraz FROM tblKlienciDok_Images WHERE ID_KlienciDok=@ID ORDER BY LP", CommonInfo.Conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@ID", _ID);
                    da.Fill(dtObrazy);
                }
                if (_ID > 0)
                {
                    DataTable dt = new DataTable();
                    using (SqlDataAdapter da = new SqlDataAdapter("SELECT Nazwa, Opis FROM tblKlienciDok WHERE ID=@ID", CommonInfo.Conn))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@ID", _ID);
                        da.Fill(dt);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        tbNazwa.Text = dt.Rows[0]["Nazwa"] as string ?? string.Empty;
                        tbOpis.Text = dt.Rows[0]["Opis"] as string ?? string.Empty;
                    }
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            dtObrazy.Columns.Add("Opis", typeof(string), "'Obraz nr ' + LP");
            lbObrazy.DisplayMember = "Opis";
            lbObrazy.DataSource = dtObrazy;
        }

        private void btnDodajObraz_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Obrazy i PDF|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff;*.pdf|Wszystkie pliki|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    DodajObraz(ofd.FileName);
                }
            }
        }

        private void DodajObraz(string plik)
        {
            object lp = dtObrazy.Compute("MAX(LP)", string.Empty);
            dtObrazy.Rows.Add(DBNull.Value, (lp == DBNull.Value ? 0 : Convert.ToInt32(lp)) + 1, File.ReadAllBytes(plik));
        }

        private void btnUsunObraz_Click(object sender, EventArgs e)
        {
            DataRowView obraz = lbObrazy.SelectedItem as DataRowView;
            if (obraz == null) return;
            if (obraz["ID"] != DBNull.Value) usunieteObrazy.Add(Convert.ToInt32(obraz["ID"]));
            obraz.Row.Delete();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tbNazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wpisz nazwę dokumentu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbNazwa.Select();
                return;
            }
            try
            {
                string sql = (_ID < 1)
                    ? @"INSERT INTO tblKlienciDok (IDOdbiorcy, Nazwa, Opis, Aktualizacja, Uzytkownik) VALUES (@IDOdbiorcy, @Nazwa, @Opis, GETDATE(), @Uzytkownik);
SELECT CAST(SCOPE_IDENTITY() AS INT)"
                    : @"UPDATE tblKlienciDok SET Nazwa=@Nazwa, Opis=@Opis, Aktualizacja=GETDATE(), Uzytkownik=@Uzytkownik WHERE ID=@ID;
SELECT @ID";
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@ID", _ID);
                    cmd.Parameters.AddWithValue("@IDOdbiorcy", _IDOdbiorcy);
                    cmd.Parameters.AddWithValue("@Nazwa", tbNazwa.Text.Trim());
                    cmd.Parameters.AddWithValue("@Opis", tbOpis.Text.Trim());
                    cmd.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName ?? string.Empty);
                    _ID = Convert.ToInt32(cmd.ExecuteScalar());
                }
                foreach (int idObrazu in usunieteObrazy)
                {
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM tblKlienciDok_Images WHERE ID=@ID", CommonInfo.Conn))
                    {
                        cmd.Parameters.AddWithValue("@ID", idObrazu);
                        cmd.ExecuteNonQuery();
                    }
                }
                usunieteObrazy.Clear();
                foreach (DataRow obraz in dtObrazy.Select("ID IS NULL"))
                {
                    using (SqlCommand cmd = new SqlCommand(@"INSERT INTO tblKlienciDok_Images (ID_KlienciDok, LP, Obraz, Aktualizacja, Uzytkownik)
VALUES (@ID_KlienciDok, @LP, @Obraz, GETDATE(), @Uzytkownik)", CommonInfo.Conn))
                    {
                        cmd.Parameters.AddWithValue("@ID_KlienciDok", _ID);
                        cmd.Parameters.AddWithValue("@LP", Convert.ToInt16(obraz["LP"]));
                        cmd.Parameters.Add("@Obraz", SqlDbType.VarBinary, -1).Value = obraz["Obraz"];
                        cmd.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName ?? string.Empty);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
