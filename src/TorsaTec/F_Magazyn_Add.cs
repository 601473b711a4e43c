using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>Adds a warehouse (tslMagazyn), or edits the one given by its number.</summary>
    public partial class F_Magazyn_Add : Form
    {
        private readonly int _nrMag;
        private readonly int _jk;

        public short CurrNrMag { get; private set; }

        public F_Magazyn_Add(int nrMag, int jk)
        {
            InitializeComponent();
            _nrMag = nrMag;
            _jk = jk;
            cbMetodaRozchodu.Items.AddRange(new object[] { "1 - FIFO", "2 - LIFO" });
            cbMetodaRozchodu.SelectedIndex = 0;
            if (nrMag < 0)
            {
                tbNrMag.Text = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL("SELECT ISNULL(MAX(Nr_Mag), 0) + 1 FROM tslMagazyn"));
            }
            else
            {
                System.Data.DataTable dt;
                CommonInfo.OpenSQLDataTable(string.Format("SELECT Nr_Mag, Nazwa, MetodaRozchodu, LiczycWStu FROM tslMagazyn WHERE Nr_Mag={0}", nrMag), out dt);
                if (dt.Rows.Count > 0)
                {
                    tbNrMag.Text = Convert.ToString(dt.Rows[0]["Nr_Mag"]);
                    tbNrMag.Enabled = false;
                    tbNazwa.Text = (string)dt.Rows[0]["Nazwa"];
                    cbMetodaRozchodu.SelectedIndex = (int)dt.Rows[0]["MetodaRozchodu"] == 2 ? 1 : 0;
                    chbLiczycWStu.Checked = (bool)dt.Rows[0]["LiczycWStu"];
                }
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            short nr;
            if (!short.TryParse(tbNrMag.Text, out nr) || nr <= 0 || tbNazwa.Text.Trim() == string.Empty)
            {
                gnMsgBox.MsgBox.Show("Podaj numer i nazwę magazynu");
                return;
            }
            string sql = _nrMag < 0
                ? "INSERT INTO tslMagazyn (Nr_Mag, Nazwa, MetodaRozchodu, LiczycWStu, JK) VALUES (@Nr_Mag, @Nazwa, @MetodaRozchodu, @LiczycWStu, @JK)"
                : "UPDATE tslMagazyn SET Nazwa=@Nazwa, MetodaRozchodu=@MetodaRozchodu, LiczycWStu=@LiczycWStu WHERE Nr_Mag=@Nr_Mag";
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@Nr_Mag", nr);
                    cmd.Parameters.AddWithValue("@Nazwa", tbNazwa.Text.Trim());
                    cmd.Parameters.AddWithValue("@MetodaRozchodu", cbMetodaRozchodu.SelectedIndex + 1);
                    cmd.Parameters.AddWithValue("@LiczycWStu", chbLiczycWStu.Checked);
                    cmd.Parameters.AddWithValue("@JK", _jk < 0 ? (object)DBNull.Value : (short)_jk);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
                return;
            }
            CurrNrMag = nr;
            DialogResult = DialogResult.OK;
        }
    }
}
