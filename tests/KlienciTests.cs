using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The customer jobs as the sales window opens them: "Zmień klienta" (F_ZmienKlienta) → "+"
    /// → the customer form (F_Klienci_Add) and the dialogs it opens.
    /// </summary>
    [Collection("Baza")]
    public class KlienciTests
    {
        public KlienciTests()
        {
            Sesja.Otworz();
        }

        private static object Pole(Form f, string nazwa)
        {
            return f.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        private static object Skalar(string sql, params object[] wartosci)
        {
            using (var cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                for (int i = 0; i < wartosci.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, wartosci[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Types the data a new customer needs into the customer form.</summary>
        private static void Wpisz(F_Klienci_Add k, string akronim, string nazwa)
        {
            k.Find<TextBox>("tbAkronim").Text = akronim;
            k.Find<TextBox>("tbNazwaFirmy").Text = nazwa;
            k.Find<TextBox>("tbUlica").Text = "ul. Testowa 1";
            k.Find<TextBox>("tbKodPocztowy").Text = "60-101";
            k.Find<TextBox>("tbMiasto").Text = "Poznań";
        }

        [Fact]
        public void NowyKlientZapisanyINumerowanyWracaDoZmianyKlienta()
        {
            using (var okna = new ModalWindows())
            using (var zmien = new ZalneVo.F_ZmienKlienta(-1, false))
            {
                okna.On<F_Klienci_Add>(k =>
                {
                    Wpisz(k, "NOWY1", "Klient Nowy Jeden");
                    k.Find<Button>("btnSave").PerformClick();
                });
                zmien.Show();
                zmien.Find<Button>("btnKlientAdd").PerformClick();

                int id = int.Parse(zmien.Find<TextBox>("tbIDPlatnika").Text);
                Assert.True(id > 0);
                Assert.Equal("Klient Nowy Jeden", Skalar("SELECT Nazwa_Firmy FROM tblKlienci WHERE IDOdbiorcy=@p0", id));
                Assert.Empty(okna.Unanswered);
            }
        }
    }
}
