/*
 * Tests save the payment-method names through the settings window, then drive the settlement
 * window of a receipt. UstawFormyPlatnosci saves the names that the settlement's main-method box
 * lists, and NowyParagon starts the session and inserts a bare cash receipt. The checks cover the
 * method offered and returned, the refusal of an underpayment with nothing booked, and the split
 * of a payment into cash, card, other and change with its rows in tblRejestrVATspWplaty.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The settlement of a receipt and the local settings it reads (the payment method names).
    /// Both write the user's settings file, so they run in the database collection, one at a time.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class RozliczenieTests
    {
        /// <summary>
        /// Every test calls this first, so the three names do not depend on what was saved before;
        /// DialogResult OK confirms that the save went through.
        /// </summary>
        private static void UstawFormyPlatnosci()
        {
            using (var form = new F_Parametry())
            {
                form.Show();
                form.Find<TextBox>("tbCash").Text = "Gotówka";
                form.Find<TextBox>("tbCreditCard").Text = "Karta";
                form.Find<TextBox>("tbOtherPay").Text = "Przelew";
                form.Find<Button>("btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void SavedSettingsAreReadByTheSettlement()
        {
            UstawFormyPlatnosci();

            // Without an accounting unit (JK -1) the settlement offers the three configured methods
            // and preselects the document's one.
            using (var form = new F_DokSprzedazy_Rozlicz(-1, 20m, 3.74m, "Karta", string.Empty, -1, DateTime.Today))
            {
                form.Show();
                var cb = form.Find<ComboBox>("cbSposobZaplatyGlowny");
                // The box is bound to rows with a Nazwa column, listed in the order they were
                // saved.
                Assert.Equal(new[] { "Gotówka", "Karta", "Przelew" }, cb.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["Nazwa"]));
                Assert.Equal("Karta", cb.SelectedValue);

                // The method picked there is the one that the caller gets back.
                cb.SelectedValue = "Gotówka";
                form.Find<Button>("btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Gotówka", form.GetSposobZaplaty());
            }
        }

        /// <summary>A cash receipt of today in the session's warehouse, for customer 1.</summary>
        private static int NowyParagon()
        {
            // The class has no constructor that starts the session, so it is started here.
            TestSession.Start();
            UstawFormyPlatnosci();
            string nrDok = "PA/" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The row is inserted directly, with type PPA, a fresh "PA/" number and today for
            // every date; SCOPE_IDENTITY returns the new ID.
            using (SqlCommand cmd = new SqlCommand(@"INSERT INTO tblDokSprz (RokObr, Nr_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, TerminZaplaty, SposobZaplaty)
                VALUES (@RokObr, @NrMag, 'PPA', @NrDokum, @Data, @Data, 1, 1, @Data, 'Gotówka'); SELECT CAST(SCOPE_IDENTITY() AS INT)", CommonInfo.Conn))
            {
                cmd.Parameters.AddWithValue("@RokObr", CommonInfo.CurrentStringContext);
                cmd.Parameters.AddWithValue("@NrMag", (short)CommonInfo.CurrentIDContext);
                cmd.Parameters.AddWithValue("@NrDokum", nrDok);
                cmd.Parameters.AddWithValue("@Data", DateTime.Today);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void UnderpaymentIsRefusedAndNothingIsBooked()
        {
            using (var form = new F_DokSprzedazy_Rozlicz(NowyParagon(), 94.24m, 17.62m, "Gotówka", string.Empty, 1, DateTime.Today))
            {
                form.Show();
                form.Find<gnTextBoxCtrl>("tbKwotaZaplatyGlowna").Text = "50";
                form.Find<Button>("btnSave").PerformClick();

                // After Save the form stays open: the error is set on the remaining-amount box,
                // and -1 from GetIDRejestrVATsp means no register entry was made.
                Assert.Equal(DialogResult.None, form.DialogResult);
                // errorProv is private, so it is read through reflection with SalesTests.Prywatne.
                var bledy = (ErrorProvider)typeof(F_DokSprzedazy_Rozlicz).GetField("errorProv", SalesTests.Prywatne).GetValue(form);
                Assert.Equal("Suma wg form płatności jest mniejsza niż kwota do zapłaty", bledy.GetError(form.Find<gnTextBoxCtrl>("tbPozostalo")));
                Assert.Equal(-1, form.GetIDRejestrVATsp());
            }
        }

        [Fact]
        public void SettlementBooksCashCardAndOtherAndGivesChange()
        {
            int idDok = NowyParagon();
            using (var form = new F_DokSprzedazy_Rozlicz(idDok, 150m, 28.05m, "Gotówka", string.Empty, 1, DateTime.Today))
            {
                form.Show();
                form.Find<gnTextBoxCtrl>("tbKwotaZaplatyGlowna").Text = "50";
                form.Find<gnTextBoxCtrl>("tbKwotaZaplatyDod").Text = "60";
                form.Find<gnTextBoxCtrl>("tbSposobyZaplatInne").Text = "50";
                // 50 + 60 + 50 = 160 against 150 already shows the change caption before Save.
                Assert.Equal("Reszta do zwrotu", form.Find<Label>("lblPozostalo").Text);

                form.Find<Button>("btnSave").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // 160 tendered for 150: the change comes off the cash, which is booked as kept.
                var kwoty = form.KwotyWgFormPlatnosci;
                Assert.Equal(new[] { 40m, 60m, 50m, 10m }, new[] { kwoty.Gotowka, kwoty.Karta, kwoty.Inne, kwoty.Reszta });
                int idRejestru = form.GetIDRejestrVATsp();
                Assert.NotEqual(-1, idRejestru);

                var wplaty = new System.Data.DataTable();
                using (SqlCommand cmd = new SqlCommand("SELECT SposobZaplaty, Kwota FROM tblRejestrVATspWplaty WHERE ID_RejestrVATsp = @ID ORDER BY Kwota", CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@ID", idRejestru);
                    new SqlDataAdapter(cmd).Fill(wplaty);
                }
                // Rows are ordered by Kwota, so 40, 50 and 60 come as cash, Przelew and Karta; the
                // change has no row of its own.
                Assert.Equal(new[] { "Gotówka 40.00", "Przelew 50.00", "Karta 60.00" },
                    wplaty.Rows.Cast<System.Data.DataRow>().Select(r => r["SposobZaplaty"] + " " + ((decimal)r["Kwota"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            }

            // Opened again and left with "Zakończ": the booked entry stays.
            using (var form = new F_DokSprzedazy_Rozlicz(idDok, 150m, 28.05m, "Gotówka", string.Empty, 1, DateTime.Today))
            {
                form.Show();
                form.Find<Button>("btnExit").PerformClick();
            }
            // Exactly one register entry is joined to the document, so reopening the window and
            // leaving it kept that entry and added none.
            Assert.Equal(1, Convert.ToInt32(SalesTests.Sql("SELECT COUNT(*) FROM tblRejestrVATsp R JOIN tblDokSprz D ON D.ID_RejestrVATsp = R.ID WHERE D.ID = @p0", idDok)));
        }
    }
}
