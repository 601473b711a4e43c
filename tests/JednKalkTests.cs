/*
 * Opens F_JK_Add as a calling program does for warehouse 90: new unit, SetNrMag set, CurrJK read
 * when ShowDialog returns OK. A DialogAnswers handler types the names and saves. The stored
 * fksJednKalk row must carry the warehouse's address, tax number, contact data and default bank. A
 * second attempt with the same JK typed in must stop at the validation message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// F_JK_Add (accounting units, fksJednKalk) as a calling program opens it for a warehouse:
    /// a new unit (JK -1) filled from the warehouse (SetNrMag), saved, CurrJK read on OK.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class JednKalkTests
    {
        public JednKalkTests()
        {
            TestSession.Start();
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

        [Fact]
        public void NowaJednostkaZDanymiMagazynu()
        {
            short nrMag = 90;
            // Clears rows from earlier runs for the fixed warehouse number, bank rows before the
            // warehouse row, so the inserts below do not clash.
            Skalar("DELETE FROM tslBankiWlasne WHERE NrMag=@p0; DELETE FROM tslMagazyn WHERE Nr_Mag=@p0", nrMag);
            Skalar("INSERT INTO tslMagazyn (Nr_Mag, Nazwa, NazwaFirmy, Ulica, NrDomu, NrLokalu, Miasto, Kod_Pocztowy, Poczta, IDKraju, NIP, Telefon, email, Uzytkownik) " +
                   "VALUES (@p0, 'Filia', 'Filia Sp. z o.o.', 'Rynek', '5', '2', 'Kraków', '31-001', 'Kraków', 'PL', '5260250274', '12 345 67 89', 'filia@example.pl', 'admin')", nrMag);
            // the copy takes the warehouse's default bank
            Skalar("INSERT INTO tslBankiWlasne (NrMag, Nazwa, Konto, Domyslny) VALUES (@p0, 'Bank Filii', '61109010140000071219812874', 1)", nrMag);

            // jk stays -1 unless the dialog closes with OK, and then jk > 0 fails.
            short jk = -1;
            using (var okna = new DialogAnswers())
            {
                // The handler fills only the two name fields; every other value must come from the
                // warehouse chosen by SetNrMag.
                okna.On<F_JK_Add>(f =>
                {
                    f.Find<TextBox>("tbNazwa").Text = "Filia";
                    f.Find<TextBox>("tbNazwaSkr").Text = "FILIA";
                    f.Find<Button>("btnSave").PerformClick();
                });
                // the calling program
                using (var frm = new F_JK_Add(-1, -1) { SetNrMag = nrMag })
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                        jk = frm.CurrJK;
                }
                okna.Check();
                Assert.Empty(okna.Unanswered);
            }

            Assert.True(jk > 0);
            // The SELECT's column order must match the expected array; r[3] is NrLokalu, so "2" is
            // expected there.
            using (var cmd = new SqlCommand("SELECT Nazwa, NazwaFirmy, Ulica, NrLokalu, Miasto, KodPocztowy, IDKraju, NIP, Telefon, email, NazwaBanku, KontoBankowe, Uzytkownik FROM fksJednKalk WHERE JK=@p0", CommonInfo.Conn))
            {
                cmd.Parameters.AddWithValue("@p0", jk);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(new object[] { "Filia", "Filia Sp. z o.o.", "Rynek", "2", "Kraków", "31-001", "PL", "5260250274", "12 345 67 89",
                                                "filia@example.pl", "Bank Filii", "61109010140000071219812874", "admin" },
                                 new object[] { r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12] });
                }
            }

            // A second new unit with that symbol is stopped at the symbol, before any insert.
            string komunikat = null;
            using (var okna = new DialogAnswers())
            {
                // The message box handler records the text. If no box appears, komunikat stays
                // null and the final assertion fails.
                okna.On(f => DialogAnswers.IsMessageBox(f), f => { komunikat = DialogAnswers.MessageText(f); DialogAnswers.Click(f, "OK"); })
                    .On<F_JK_Add>(f =>
                    {
                        f.Find<TextBox>("tbJK").Text = jk.ToString();
                        f.Find<TextBox>("tbNazwa").Text = "Filia 2";
                        f.Find<TextBox>("tbNazwaSkr").Text = "FILIA2";
                        f.Find<Button>("btnSave").PerformClick();
                        // The refused save leaves the form open, so btnExit closes it and lets
                        // ShowDialog return.
                        f.Find<Button>("btnExit").PerformClick();
                    });
                using (var frm = new F_JK_Add(-1, -1) { SetNrMag = nrMag })
                    frm.ShowDialog();
                okna.Check();
            }
            Assert.Equal("Nie wszystkie pola zostały prawidłowo wypełnione", komunikat);
        }
    }
}
