/*
 * Exercises receipts, invoices and corrections in F_Main with stock documents on, checking the
 * database after each window action. Each test gets a fresh item and a delivery of 10 from
 * NowyTowar and opens the window through Otworz. It then inspects tblDokSprz, tblDokMag and the
 * delivery's Stan. Otworz writes the settings, creates the window, unhooks its Shown handler and
 * runs the start-up methods by reflection in a fixed order. SalesEntryTests reuses the static
 * helpers Sql, Wywolaj, Pole, NowyTowar and Otworz. Modal dialogs are answered by DialogAnswers
 * scopes wrapped around the click that opens them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The sales window's jobs through F_Main as Program builds it, with stock documents on (sale code 2 WZ,
    /// correction code 3 KWZ). The session is the test's own (behind the licence): the window's login on Shown is
    /// left out and the steps StartAppLogin and StartUpApplication take after it are run in their order. Each test
    /// makes its item (card 1, central price 10.00) and a delivery of 10 at 5.00.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class SalesTests : IDisposable
    {
        /// <summary>
        /// Flags for the private instance methods and fields reached by reflection throughout both
        /// test classes; Wywolaj adds Public so public methods resolve too.
        /// </summary>
        internal const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// S plus eight lower-case GUID characters, unique per test instance.
        /// AServiceIsSoldBesideGoodsWithoutTakingStock derives the service's index from it by
        /// swapping the first letter.
        /// </summary>
        private readonly string indeks = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// ID of the delivery's stock line. StanDostawy reads its Stan, which starts at 10, so
        /// every stock assertion counts from 10.
        /// </summary>
        private readonly int idDostawy;
        private readonly F_Main okno;
        private readonly System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;

        public SalesTests()
        {
            TestSession.Start();
            // The item and its delivery exist before Otworz, so the window's first load can
            // already find them.
            idDostawy = NowyTowar(indeks, "Towar " + indeks);
            okno = Otworz();
        }

        /// <summary>
        /// An item of card 1 (VAT 23, 12 in a package) with yesterday's central price and a delivery of 10 at 5.00 in the
        /// session's warehouse; gives the delivery's stock line.
        /// </summary>
        internal static int NowyTowar(string indeks, string nazwa, decimal cena = 10m, string jm = "szt")
        {
            // Card 1 and VAT 23, with 12 units in a package; the calculator test's 2 packages give
            // 24 from this value.
            Sql("INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT, IloscWOpakZb) VALUES (1, @p0, @p1, @p2, '23', 12)", indeks, nazwa, jm);
            // The central net is the gross divided by 1.23, rounded to two places: 10 gives 8.13.
            // Dating it yesterday puts it in force today.
            Sql("INSERT INTO tblCennik (Typ, WK, Indeks, WazneOd, CenaZbytuNetto, CenaZbytuBrutto) VALUES ('Centralny', 1, @p0, @p1, @p2, @p3)",
                indeks, DateTime.Today.AddDays(-1), Math.Round(cena / 1.23m, 2), cena);
            // A receipt-into-stock header (KodDok 1) in the session's warehouse and year, dated
            // yesterday. SCOPE_IDENTITY returns its ID as the scalar.
            int pz = Convert.ToInt32(Sql("INSERT INTO tblDokMag (Nr_Mag, KodDok, RokObr, NrDokum, DataWystawienia) VALUES (@p0, 1, @p1, @p2, @p3); SELECT CAST(SCOPE_IDENTITY() AS INT)",
                (short)CommonInfo.CurrentIDContext, CommonInfo.CurrentStringContext, "PZ/" + indeks, DateTime.Today.AddDays(-1)));
            // One line of 10 with Stan 10 and both prices at 5; the returned ID is the delivery
            // that sales take stock from.
            return Convert.ToInt32(Sql("INSERT INTO tblDokMagSzcz (ID_DokMag, LP, WK, Indeks, Ilosc, Stan, CenaDok, CenaEwid, VAT) VALUES (@p0, 1, 1, @p1, 10, 10, 5, 5, '23'); SELECT CAST(SCOPE_IDENTITY() AS INT)", pz, indeks));
        }

        public void Dispose()
        {
            okno.Dispose();
            // F_Main sets its own culture on the thread (day-month-year dates); the other tests run with the usual one.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = kultura;
            // Other tests read the window's settings with their defaults: stock documents off.
            new FormSettingStore("F_Main").SetGlobalAppSettingValue("UseDocMag", "N");
        }

        internal static object Sql(string sql, params object[] values)
        {
            // Parameters are named @p0, @p1 and so on after their position in values.
            // ExecuteScalar returns the first column of the first row, or null when there is none.
            // CommonInfo.Conn is used as it stands, so it must already be open.
            using (var cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        internal static object Wywolaj(F_Main f, string metoda, params object[] args)
        {
            // The overload is picked by the runtime types of args, so arguments must be non-null
            // and exactly typed. For example, LoadData(-1, false) needs (int, bool), and a call
            // with no args finds the parameterless method.
            return typeof(F_Main).GetMethod(metoda, Prywatne | BindingFlags.Public, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(f, args);
        }

        internal static void Pole(F_Main f, string nazwa, object wartosc)
        {
            // Sets a private instance field by name. An unknown name makes GetField return null,
            // and the call then fails.
            typeof(F_Main).GetField(nazwa, Prywatne).SetValue(f, wartosc);
        }

        /// <param name="ustawieniaTestu">further local settings ("Klucz=wartość"), set after the usual ones</param>
        internal static F_Main Otworz(params string[] ustawieniaTestu)
        {
            var ustawienia = new FormSettingStore("F_Main");
            // Each setting is split at '=': "UseDocMag=T" gives key UseDocMag and value T. Only
            // the part before a second '=' is kept, so values may not contain one. Test settings
            // come last and so override a repeated key.
            foreach (var u in System.Linq.Enumerable.Concat(new[] { "DefaultCustomer=1", "Cash=Gotówka", "CreditCard=Karta", "OtherPay=Przelew", "UseDocMag=T", "SaleCode=2", "SaleCorCode=3", "UseFiscalPrinter=N" }, ustawieniaTestu))
                ustawienia.SetGlobalAppSettingValue(u.Split('=')[0], u.Split('=')[1]);

            var f = new F_Main(new string[0]);
            // RemoveEventHandler removes a handler equal to this delegate, with the same target
            // and method, so Show below does not run F_Main_Shown.
            typeof(Form).GetEvent("Shown").RemoveEventHandler(f, Delegate.CreateDelegate(typeof(EventHandler), f, typeof(F_Main).GetMethod("F_Main_Shown", Prywatne)));
            // Showing creates the window and its control handles, which the tests need to focus,
            // click and send messages.
            f.Show();
            // StartAppLogin after the licence and the warehouse (F_Main.cs:521-565), then StartUpApplication.
            Wywolaj(f, "UstawRokObrotowy");
            Wywolaj(f, "UstawMaske");
            // The default customer comes from the DefaultCustomer setting written above, or -1
            // when it is absent; int.Parse fails on a non-number.
            Pole(f, "_domyslnyKlient", int.Parse(ustawienia.GetGlobalAppSettingValue("DefaultCustomer", "-1")));
            Wywolaj(f, "UstawInfoMagazyn");
            Wywolaj(f, "UstawKodyDok");
            // The default currency comes from the system variables, falling back to an empty
            // string.
            DetalParams.walutaDomyslna = ustawienia.GetSysVarsText("RENRONEX-OBROT", "WAL", "PL", CommonInfo.ConnectionString, string.Empty);
            Wywolaj(f, "UstawCenySegmentowe");
            // Month index 0 is set before the first LoadData, so the initial list uses it.
            f.Find<ComboBox>("cbMiesiac").SelectedIndex = 0;
            Wywolaj(f, "LoadData", -1, false);
            Wywolaj(f, "UstawDrukFisk");
            // The cash and card names match the Cash and CreditCard settings written above; the
            // settling test books its payment under Gotówka.
            Pole(f, "_sz_gotowka", "Gotówka");
            Pole(f, "_sz_karta", "Karta");
            return f;
        }

        private DataRowView Biezacy => (DataRowView)((BindingSource)typeof(F_Main).GetField("bs", Prywatne).GetValue(okno)).Current;

        private int NowyParagon()
        {
            // Asserts a PPA receipt became current and returns its ID, which later SQL checks use.
            okno.Find<Button>("btnNew").PerformClick();
            Assert.Equal("PPA", Biezacy["Typ"]);
            return (int)Biezacy["ID"];
        }

        /// <summary>Types the index, leaves the field (its check fills the line), types the quantity and adds.</summary>
        private void DodajPozycje(int ilosc, string jakiIndeks = null)
        {
            TextBox tbIndeks = okno.Find<TextBox>("tbIndeks");
            // With jakiIndeks null the test's own item is used.
            tbIndeks.Text = jakiIndeks ?? indeks;
            var e = new CancelEventArgs();
            typeof(F_Main).GetMethod("tbIndeks_Validating", Prywatne).Invoke(okno, new object[] { tbIndeks, e });
            Assert.False(e.Cancel);
            okno.Find<TextBox>("tbIlosc").Text = ilosc.ToString();
            okno.Find<Button>("btnAddPos").PerformClick();
        }

        private decimal StanDostawy => Convert.ToDecimal(Sql("SELECT Stan FROM tblDokMagSzcz WHERE ID = @p0", idDostawy));

        /// <summary>
        /// The label's Tag is unboxed as decimal, so the total is read without culture-dependent
        /// text parsing.
        /// </summary>
        private decimal Suma => (decimal)okno.Find<Label>("lblSumaWartosc").Tag;

        [Fact]
        public void NewReceiptGetsItsStockDocument()
        {
            int id = NowyParagon();
            // The receipt's ID_DokMag must be the stock document with code 2 that links back to it
            // through ID_DokSprz.
            Assert.Equal(Convert.ToInt32(Biezacy["ID_DokMag"]), Convert.ToInt32(Sql("SELECT ID FROM tblDokMag WHERE ID_DokSprz = @p0 AND KodDok = 2", id)));
        }

        [Fact]
        public void FoundItemFillsTheLineAndIsAddedWithItsStockLine()
        {
            int id = NowyParagon();
            TextBox tbIndeks = okno.Find<TextBox>("tbIndeks");
            tbIndeks.Text = indeks;
            typeof(F_Main).GetMethod("tbIndeks_Validating", Prywatne).Invoke(okno, new object[] { tbIndeks, new CancelEventArgs() });
            Assert.Equal("Towar " + indeks, okno.Find<TextBox>("tbNazwa").Text);
            // Validation fills the name and the central gross price of 10.
            Assert.Equal(10m, okno.Find<gnTextBoxCtrl>("tbCena").TextAsDecimal());

            DodajPozycje(4);

            // 4 × 10 gives 40, one line of 4 is saved, and the delivery drops from 10 to 6.
            Assert.Equal(40m, Suma);
            Assert.Equal(4m, Convert.ToDecimal(Sql("SELECT SUM(Ilosc) FROM tblDokSprzSzcz WHERE ID_DokSprz = @p0", id)));
            Assert.Equal(6m, StanDostawy);
        }

        [Fact]
        public void AServiceIsSoldBesideGoodsWithoutTakingStock()
        {
            string usluga = "U" + indeks.Substring(1);
            // Card 2, with no package quantity and no delivery of its own.
            Sql("INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT) VALUES (2, @p0, 'Usługa', 'usł', '23')", usluga);
            Sql("INSERT INTO tblCennik (Typ, WK, Indeks, WazneOd, CenaZbytuNetto, CenaZbytuBrutto) VALUES ('Centralny', 2, @p0, @p1, 20, 24.60)", usluga, DateTime.Today.AddDays(-1));
            int id = NowyParagon();
            DodajPozycje(1, usluga);
            // The typed index is looked up in the card chosen last; the user starts again from all cards.
            Pole(okno, "_wkWybrane", (short)-1);
            DodajPozycje(3);

            // The service and the goods make two lines on the receipt.
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblDokSprzSzcz WHERE ID_DokSprz = @p0", id)));
            // The service still gets a stock line of 1, but with no delivery. COUNT comes back as
            // a number, and Convert.ToString makes it "1".
            Assert.Equal("1", Convert.ToString(Sql("SELECT COUNT(*) FROM tblDokMagSzcz S JOIN tblDokMag D ON D.ID = S.ID_DokMag WHERE D.ID_DokSprz = @p0 AND S.Indeks = @p1 AND S.ID_Dostawy IS NULL AND S.Ilosc = 1", id, usluga)));
            // Only the 3 goods take stock: 10 − 3 = 7.
            Assert.Equal(7m, StanDostawy);
        }

        [Fact]
        public void RemovingALineTakesItsQuantityOffTheStockLines()
        {
            int id = NowyParagon();
            DodajPozycje(5);
            DodajPozycje(3);
            // The line of 5: its stock lines, newest first, are the 3 (deleted) and the 5, which keeps 5 - 2.
            var detal = (BindingSource)typeof(F_Main).GetField("bsDetail", Prywatne).GetValue(okno);
            // Find returns the position of the line whose quantity is 5; the value is 5m because
            // the column holds decimals.
            detal.Position = detal.Find("Ilosc", 5m);
            okno.Find<Button>("btnRemovePos").PerformClick();

            // Both adds bring the delivery to 2. Removing the 5 leaves a total of 3 × 10 = 30,
            // stock lines summing to 3, and the delivery at 2 + 5 = 7.
            Assert.Equal(30m, Suma);
            Assert.Equal(3m, Convert.ToDecimal(Sql("SELECT SUM(S.Ilosc) FROM tblDokMagSzcz S JOIN tblDokMag D ON D.ID = S.ID_DokMag WHERE D.ID_DokSprz = @p0", id)));
            Assert.Equal(7m, StanDostawy);
        }

        [Fact]
        public void DiscountOnTheWholeDocument()
        {
            int id = NowyParagon();
            DodajPozycje(5);
            using (new DialogAnswers().On(f => f is F_WyliczUpust, f =>
            {
                f.Find<gnTextBoxCtrl>("tbWysokoscUpustu").Text = "10";
                f.Find<Button>("btnRefresh").PerformClick();
                f.Find<Button>("btnSetDiscount").PerformClick();
            }))
                okno.Find<Button>("btnUpustTotal").PerformClick();

            // A 10 % document discount lands on the single line: 5 × 10 less 10 % is 45.
            Assert.Equal(10m, Convert.ToDecimal(Sql("SELECT Upust FROM tblDokSprzSzcz WHERE ID_DokSprz = @p0", id)));
            Assert.Equal(45m, Suma);
            // The line removed after the discount gives its stock back.
            okno.Find<Button>("btnRemovePos").PerformClick();
            // The delivery goes back from 5 to 10 even though the line was discounted.
            Assert.Equal(10m, StanDostawy);
        }

        [Fact]
        public void SettlingBooksThePaymentAndOpensThePrintout()
        {
            int id = NowyParagon();
            DodajPozycje(2);
            bool wydruk = false;
            using (new DialogAnswers()
                .On(f => f is F_DokSprzedazy_Rozlicz, f =>
                {
                    // 50 is tendered against a receipt of 2 × 10.
                    f.Find<gnTextBoxCtrl>("tbKwotaZaplatyGlowna").Text = "50";
                    f.Find<Button>("btnSave").PerformClick();
                })
                .On(f => f is FRPrintingForm.F_PrintFR, f => { wydruk = true; f.DialogResult = DialogResult.Cancel; }))
                okno.Find<Button>("btnPrint").PerformClick();

            // The print form was shown, and answering Cancel closed it.
            Assert.True(wydruk);
            // The cash payment booked is the receipt's 20, not the 50 tendered.
            Assert.Equal(20m, Convert.ToDecimal(Sql("SELECT SUM(W.Kwota) FROM tblRejestrVATspWplaty W JOIN tblDokSprz D ON D.ID_RejestrVATsp = W.ID_RejestrVATsp WHERE D.ID = @p0 AND W.SposobZaplaty = 'Gotówka'", id)));
        }

        [Fact]
        public void ReturnMakesACorrectionWithItsStockReturnAtThePrice()
        {
            int id = NowyParagon();
            DodajPozycje(2);
            using (new DialogAnswers().On(f => f is F_Korekta, f =>
            {
                // A new quantity of 0 on the receipt's single line returns both units.
                f.Find<DataGridView>("dgMain").Rows[0].Cells["dgcNowaIlosc"].Value = 0m;
                f.Find<gnComboBoxCtrl>("cbPrzyczynaKorekty").Text = "Zwrot towaru";
                f.Find<Button>("btnSaveHdrData").PerformClick();
            }))
                okno.Find<Button>("btnReturn").PerformClick();
            // Closes any log windows left open, over a copied list so closing does not change the
            // collection being read.
            foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                if (f is TorsaTec.F_LogWindow)
                    f.Close();

            // The correction becomes current, and its ID_DokSprzKor points to the corrected
            // receipt.
            Assert.Equal("KPA", Biezacy["Typ"]);
            int idKor = (int)Biezacy["ID"];
            Assert.Equal(id, Convert.ToInt32(Sql("SELECT ID_DokSprzKor FROM tblDokSprz WHERE ID = @p0", idKor)));
            // The correction's stock document (code 3) holds −2 at the sale price of 10.00, not
            // the delivery's 5.00, and the delivery is back at 10.
            Assert.Equal("-2.000 10.00", Sql("SELECT CAST(S.Ilosc AS varchar(20)) + ' ' + CAST(CAST(S.CenaDok AS numeric(10,2)) AS varchar(20)) FROM tblDokMagSzcz S JOIN tblDokMag D ON D.ID = S.ID_DokMag WHERE D.ID_DokSprz = @p0 AND D.KodDok = 3", idKor));
            Assert.Equal(10m, StanDostawy);
        }

        [Fact]
        public void DeletingADocumentDeletesItsStockDocument()
        {
            int id = NowyParagon();
            DodajPozycje(2);
            // Only the confirmation about the receipt having lines is answered Yes; any other
            // message box is left unanswered.
            using (new DialogAnswers().On(f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).StartsWith("Paragon zawiera pozycje"), f => DialogAnswers.Click(f, "Yes")))
                okno.Find<Button>("btnRemove").PerformClick();

            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblDokSprz WHERE ID = @p0", id)));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblDokMag WHERE ID_DokSprz = @p0", id)));
            // Deleting the receipt and its stock document also gives the 2 units back.
            Assert.Equal(10m, StanDostawy);
        }
        /// <summary>A customer made for the test; its number from the largest one in use.</summary>
        private static int NowyKlient()
        {
            // MAX + 1 needs tblKlienci to hold at least one row, because an empty table gives
            // DBNull, which Convert.ToInt32 rejects.
            int id = Convert.ToInt32(Sql("SELECT MAX(IDOdbiorcy) FROM tblKlienci")) + 1;
            Sql("INSERT INTO tblKlienci (IDOdbiorcy, Nazwa_Firmy, Akronim, Miasto, UID) VALUES (@p0, @p1, @p2, @p3, @p4)",
                id, "Firma " + id, "K" + id, "Kraków", Guid.NewGuid().ToString());
            return id;
        }

        /// <summary>Answers the customer dialog (F_ZmienKlienta) with the customer's number (and a registration number).</summary>
        private static DialogAnswers WybierzKlienta(int id, string nrRej = "")
        {
            // The returned scope is not yet disposed; the caller's using keeps it active around
            // the click that opens the dialog.
            return new DialogAnswers().On(f => f is F_ZmienKlienta, f =>
            {
                f.Find<gnTextBoxCtrl>("tbIDPlatnika").Text = id.ToString();
                f.Find<gnTextBoxCtrl>("tbNrRej").Text = nrRej;
                f.Find<Button>("btnSave").PerformClick();
            });
        }

        [Fact]
        public void NewInvoiceForTheChosenCustomerAndRegistrationNumber()
        {
            int klient = NowyKlient();
            // The registration number is asked for when the fiscal printer prints invoices with it.
            GalvaRa.FiscalParams.FiscalPrintInvoice = GalvaRa.FiscalParams.FiscalPrintRegNo = true;
            try
            {
                using (WybierzKlienta(klient, "KR 4711"))
                    okno.Find<Button>("btnNewFV").PerformClick();
            }
            finally
            {
                GalvaRa.FiscalParams.FiscalPrintInvoice = GalvaRa.FiscalParams.FiscalPrintRegNo = false;
            }

            Assert.Equal("FVP", Biezacy["Typ"]);
            Assert.Equal(klient, (int)Biezacy["IDPlatnika"]);
            // The registration number is stored in the document's Opis with a fixed prefix.
            Assert.Equal("Nr rejestracyjny: KR 4711", Sql("SELECT Opis FROM tblDokSprz WHERE ID = @p0", (int)Biezacy["ID"]));
            // The invoice's stock document gets the same customer as its receiver.
            Assert.Equal(klient, Convert.ToInt32(Sql("SELECT IDOdbiorcy FROM tblDokMag WHERE ID_DokSprz = @p0 AND KodDok = 2", (int)Biezacy["ID"])));
        }

        [Fact]
        public void ChangingTheCustomerOfADocument()
        {
            int id = NowyParagon();
            int klient = NowyKlient();
            using (WybierzKlienta(klient))
                okno.Find<Button>("btnZmienKlienta").PerformClick();

            Assert.Equal(klient, Convert.ToInt32(Sql("SELECT IDOdbiorcy FROM tblDokSprz WHERE ID = @p0", id)));
            // The label shows the customer's number and its acronym, here K plus the number.
            Assert.Equal("Klient: " + klient + " - K" + klient, okno.Find<Label>("lblKlient").Text);
        }

        [Fact]
        public void PriceAfterDiscountGivesTheDiscountOfTheAddedLine()
        {
            int id = NowyParagon();
            TextBox tbIndeks = okno.Find<TextBox>("tbIndeks");
            tbIndeks.Text = indeks;
            typeof(F_Main).GetMethod("tbIndeks_Validating", Prywatne).Invoke(okno, new object[] { tbIndeks, new CancelEventArgs() });
            var poUpuscie = okno.Find<gnTextBoxCtrl>("tbCenaPoUp");
            poUpuscie.Focus();
            // The item's price is 10, so a price of 8 after discount means (10 − 8) / 10 = 20 %.
            poUpuscie.Text = "8";
            Assert.Equal(20m, okno.Find<gnTextBoxCtrl>("tbUpust").TextAsDecimal());

            okno.Find<Button>("btnAddPos").PerformClick();
            Assert.Equal(20m, Convert.ToDecimal(Sql("SELECT Upust FROM tblDokSprzSzcz WHERE ID_DokSprz = @p0", id)));
            // The saved line keeps the 20 % discount, and one unit at 8 totals 8.
            Assert.Equal(8m, Suma);
        }
        [Fact]
        public void ImportFromTheStockBufferAddsItsLinesAndRemovesIt()
        {
            int id = NowyParagon();
            string opis = "Bufor " + indeks;
            int idBuf = Convert.ToInt32(Sql("INSERT INTO tblDokMagBuf (Nr_Mag, DataPrzyg, Opis) VALUES (@p0, @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS INT)",
                (short)CommonInfo.CurrentIDContext, DateTime.Now, opis));
            // Three units at 2.50 sit in the buffer.
            Sql("INSERT INTO tblDokMagSzczBuf (ID_DokMagBuf, LP, WK, Indeks, Ilosc, Cena) VALUES (@p0, 1, 1, @p1, 3, 2.50)", idBuf, indeks);
            using (new DialogAnswers().On(f => f is RENRONEX_Obrot.F_DokMagSzcz_Add_ZBuf, f =>
            {
                var grid = f.Find<DataGridView>("dgMain");
                foreach (DataGridViewRow r in grid.Rows)
                    if (r.DataBoundItem is DataRowView w && w["Opis"] as string == opis)
                        grid.CurrentCell = System.Linq.Enumerable.First(System.Linq.Enumerable.Cast<DataGridViewCell>(r.Cells), c => c.Visible);
                ((ToolStripButton)f.Find<ToolStrip>("bindingNavi").Items["btnChoose"]).PerformClick();
            }))
                okno.Find<Button>("btnImportBufor").PerformClick();
            foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                if (f is TorsaTec.F_LogWindow)
                    f.Close();

            // The line is priced from the price list (10.00), its stock taken off the delivery; the buffer is gone.
            Assert.Equal(30m, Suma);
            // Three units come off the delivery: 10 − 3 = 7.
            Assert.Equal(7m, StanDostawy);
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblDokMagBuf WHERE ID = @p0", idBuf)));
        }
        [Fact]
        public void FiscalFlagSetByHandWithAFiscalPrinter()
        {
            int id = NowyParagon();
            var grid = okno.Find<DataGridView>("dgParagony");
            // The DF column's index is used to build a double-click on the current receipt row.
            int kolumna = grid.Columns["dgcpDF"].Index;
            GalvaRa.FiscalParams.UseFiscalPrinter = true;
            try
            {
                // The double-click handler is invoked by reflection with the fiscal printer flag
                // on, and its confirmation is answered Yes.
                using (new DialogAnswers().On(f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).StartsWith("Czy chcesz zminenić status dokumentu z niefiskalnego"), f => DialogAnswers.Click(f, "Yes")))
                    typeof(F_Main).GetMethod("dgParagony_CellDoubleClick", Prywatne).Invoke(okno, new object[] { grid, new DataGridViewCellEventArgs(kolumna, grid.CurrentCell.RowIndex) });
            }
            finally
            {
                GalvaRa.FiscalParams.UseFiscalPrinter = false;
            }

            Assert.Equal("T", Biezacy["DF"]);
            // The trailing space in the LIKE pattern stops ID 12 from also matching a message for
            // ID 123.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM toolTraceChanges WHERE Przyczyna = 'zmiana statusu fiskalizacji' AND Komunikat LIKE @p0", "Dokument ID=" + id + " %")));
        }
        [Fact]
        public void ImportFromTheCollectorAddsItsLines()
        {
            int id = NowyParagon();
            // The collector folder is a Novitus directory under the test's base directory;
            // pamiec.txt is written into it.
            string novitus = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Novitus");
            var ustawienia = new FormSettingStore("F_KolektorCipherLab");
            ustawienia.SetSettingValue("Kolektor", novitus);
            // The exchange path includes the item index, so parallel or repeated runs do not share
            // it.
            ustawienia.SetSettingValue("WymianaImport", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "NovTrans-" + indeks));
            ustawienia.SetSettingValue("CenaWGroszach", "N");
            // One line of name, index, quantity 4 and price 9.99, written in windows-1250 so
            // Polish letters survive.
            System.IO.File.WriteAllLines(System.IO.Path.Combine(novitus, "pamiec.txt"), new[] { "Towar," + indeks + ",4,9.99" }, System.Text.Encoding.GetEncoding("windows-1250"));
            // Save is posted with BeginInvoke, so it runs once the dialog is up and pumping
            // messages.
            using (new DialogAnswers().On(f => f is TorsaTec.F_KolektorCipherLab, f => f.BeginInvoke(new Action(f.Find<Button>("btnSave").PerformClick))))
                okno.Find<Button>("btnImportKolektor").PerformClick();
            foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                if (f is TorsaTec.F_LogWindow)
                    f.Close();

            // The collector's quantity at the price list's price (10.00), its stock taken off the delivery.
            Assert.Equal(40m, Suma);
            // Four units at the price list's 10 total 40, not 4 × 9.99, and the delivery drops
            // from 10 to 6.
            Assert.Equal(6m, StanDostawy);
        }
    }
}
