using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    /// <summary>
    /// Podgląd obrazów dokumentu. Z nazwą pliku pokazuje ten plik; bez niej obrazy dokumentu o
    /// podanym ID ze źródła "KlienciDok" (tblKlienciDok_Images), po kolei.
    /// </summary>
    public partial class F_PodgladDok : Form
    {
        private string _plik;
        private int _ID;
        private string _zrodlo;
        private List<KeyValuePair<string, byte[]>> obrazy = new List<KeyValuePair<string, byte[]>>();
        private int pozycja = 0;

        public F_PodgladDok(string plik, int ID, string zrodlo)
        {
            InitializeComponent();
            _plik = plik ?? string.Empty;
            _ID = ID;
            _zrodlo = zrodlo;
        }

        private void F_PodgladDok_Load(object sender, EventArgs e)
        {
            if (_plik != string.Empty)
            {
                obrazy.Add(new KeyValuePair<string, byte[]>(Path.GetFileName(_plik), File.ReadAllBytes(_plik)));
            }
            else if (_zrodlo == "KlienciDok")
            {
                DataTable dt = new DataTable();
                try
                {
                    using (SqlDataAdapter da = new SqlDataAdapter("SELECT LP, Obraz FROM tblKlienciDok_Images WHERE ID_KlienciDok=@ID ORDER BY LP", CommonInfo.Conn))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@ID", _ID);
                        da.Fill(dt);
                    }
                }
                catch (SqlException ex)
                {
                    CommonInfo.SQLErrorHandlerMsg(ex);
                }
                foreach (DataRow dr in dt.Rows)
                {
                    obrazy.Add(new KeyValuePair<string, byte[]>("Obraz nr " + Convert.ToString(dr["LP"]), dr["Obraz"] as byte[] ?? new byte[0]));
                }
            }
            PokazObraz();
        }

        private void PokazObraz()
        {
            btnPoprzedni.Enabled = pozycja > 0;
            btnNastepny.Enabled = pozycja < obrazy.Count - 1;
            Image stary = pbObraz.Image;
            pbObraz.Image = null;
            if (stary != null) stary.Dispose();
            if (obrazy.Count == 0)
            {
                lblPozycja.Text = "Brak obrazów";
                return;
            }
            lblPozycja.Text = string.Format("{0} / {1}  {2}", pozycja + 1, obrazy.Count, obrazy[pozycja].Key);
            try
            {
                using (MemoryStream ms = new MemoryStream(obrazy[pozycja].Value))
                {
                    // kopia, bo obraz z Image.FromStream potrzebuje otwartego strumienia
                    using (Image img = Image.FromStream(ms))
                    {
                        pbObraz.Image = new Bitmap(img);
                    }
                }
            }
            catch (ArgumentException)
            {
                lblPozycja.Text += " - tego pliku nie można wyświetlić jako obrazu";
            }
        }

        private void btnPoprzedni_Click(object sender, EventArgs e)
        {
            if (pozycja > 0) pozycja--;
            PokazObraz();
        }

        private void btnNastepny_Click(object sender, EventArgs e)
        {
            if (pozycja < obrazy.Count - 1) pozycja++;
            PokazObraz();
        }
    }
}
