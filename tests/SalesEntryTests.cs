/*
 * Drives the sales window's document list and entry line through reflection and simulated input,
 * then asserts on control text and grid rows. Each test makes its own rows marked with a random
 * eight-character tag and opens F_Main through SalesTests.Otworz. The constructor adds a year
 * period named after the tag and switches segment prices on for a market named after it, all
 * before the window opens, so they are in place when the window starts. Dispose closes any helper
 * forms left open, restores the thread culture and the settings, removes the period and calls
 * TestSession.Start again. Lista keeps only rows carrying the tag, so rows from other tests never
 * reach the assertions.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The sales window's list (year, month, "moje", filter) and its entry line (picker, prices from the price
    /// lists, quantity helpers, on-screen numpad, eraser), driven through F_Main as SalesTests.Otworz builds it.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class SalesEntryTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters from a new GUID. Document numbers, item names, the
        /// period name and symbol, and the market symbol all embed it, which lets Lista and the
        /// cleanup pick out this test's rows.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly F_Main okno;
        /// <summary>
        /// Global F_Main settings. Dispose writes back the off values for every feature key
        /// switched on here or in Otworz: stock documents, segment prices, market and on-screen
        /// keyboard.
        /// </summary>
        private readonly FormSettingStore ustawienia = new FormSettingStore("F_Main");
        /// <summary>
        /// Captured by the field initializer, which runs before the constructor body and so before
        /// Otworz. Dispose restores it to both CurrentCulture and CurrentUICulture.
        /// </summary>
        private readonly System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;

        public SalesEntryTests()
        {
            TestSession.Start();
            // A year 2000 period whose symbol is R plus the first four tag characters. It is
            // inserted before Otworz, and the list test later switches the window to it.
            Sql("INSERT INTO tblOkresySpraw (Symbol, Nazwa, DataOd, DataDo, Domyslny, Zamkniety) VALUES (@p0, @p1, @p2, @p3, 0, 0)",
                "R" + tag.Substring(0, 4), "Rok " + tag, new DateTime(2000, 1, 1), new DateTime(2000, 12, 31));
            // Set before Otworz, which calls UstawCenySegmentowe. The market symbol S plus the tag
            // matches the segment price row inserted by
            // TheSegmentPriceWithItsMarkupGoesIntoThePrice.
            ustawienia.SetGlobalAppSettingValue("ShowSegmentPrice", "T");
            ustawienia.SetGlobalAppSettingValue("SegmentMarket", "S" + tag);
            okno = SalesTests.Otworz();
        }

        public void Dispose()
        {
            // Disposes the numpad, on-screen keyboard and index picker that tests open and never
            // close. ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is F_NumPad || f is F_Keyboard || f is TorsaTec.F_WyborIndeksu).ToList())
                f.Dispose();
            okno.Dispose();
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = kultura;
            ustawienia.SetGlobalAppSettingValue("UseDocMag", "N");
            ustawienia.SetGlobalAppSettingValue("ShowSegmentPrice", "N");
            ustawienia.SetGlobalAppSettingValue("SegmentMarket", "");
            ustawienia.SetGlobalAppSettingValue("UseOnScreenKbd", "N");
            // Removes the period by its tag-bearing name, so the year table keeps no period from
            // this test.
            Sql("DELETE FROM tblOkresySpraw WHERE Nazwa = @p0", "Rok " + tag);
            TestSession.Start();
        }

        private static object Sql(string sql, params object[] values) => SalesTests.Sql(sql, values);

        /// <summary>An item (goods card 1) with today's central price and a delivery of 10 at 5.00.</summary>
        private string Towar(string nazwa, decimal cena)
        {
            // E plus eight GUID characters, independent of the tag, so each call gets a fresh
            // index; the name carries the tag instead.
            string indeks = "E" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            SalesTests.NowyTowar(indeks, nazwa, cena);
            return indeks;
        }

        /// <summary>Types the index into the entry line and leaves the field.</summary>
        private void Wpisz(string indeks)
        {
            TextBox tbIndeks = okno.Find<TextBox>("tbIndeks");
            tbIndeks.Text = indeks;
            var e = new CancelEventArgs();
            // Setting Text alone runs no validation. The private tbIndeks_Validating handler is
            // therefore invoked by reflection, with the box as sender, as leaving the field would;
            // a cancelled event means the index was rejected and fails the test.
            typeof(F_Main).GetMethod("tbIndeks_Validating", SalesTests.Prywatne).Invoke(okno, new object[] { tbIndeks, e });
            Assert.False(e.Cancel);
        }

        private void Dokument(string nr, string rok, DateTime data, string uzytkownik)
        {
            // Inserts a PPA receipt directly in the session's warehouse, with payer and receiver 1
            // and cash payment. @p3 serves as the issue, delivery and due date, and uzytkownik is
            // the user that the only-one-user checkbox filters on.
            Sql(@"INSERT INTO tblDokSprz (RokObr, Nr_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, TerminZaplaty, SposobZaplaty, Uzytkownik)
                VALUES (@p0, @p1, 'PPA', @p2, @p3, @p3, 1, 1, @p3, 'Gotówka', @p4)", rok, (short)CommonInfo.CurrentIDContext, nr, data, uzytkownik);
        }

        /// <summary>
        /// Reads each grid row's number and keeps those containing the tag. It sorts them so the
        /// assertions do not depend on the grid's order.
        /// </summary>
        private string[] Lista => okno.Find<DataGridView>("dgParagony").Rows.Cast<DataGridViewRow>()
            .Select(r => (string)r.Cells["dgcpNrDokum"].Value).Where(n => n.Contains(tag)).OrderBy(n => n).ToArray();

        /// <summary>The user picks an entry of the combo: it takes the focus from the entry line, then the entry.</summary>
        private static void Wybierz(ComboBox combo, int indeks)
        {
            combo.Focus();
            combo.SelectedIndex = indeks;
        }

        [Fact]
        public void TheListByMonthByMyDocumentsAndByYear()
        {
            string rok = CommonInfo.CurrentStringContext, inny = "R" + tag.Substring(0, 4);
            // Another day of the same month: yesterday, or tomorrow on the first of the month. For
            // example, on 1 March AddDays(-1) would fall in February, so AddDays(1) gives 2 March
            // instead.
            DateTime wczesniej = DateTime.Today.Day > 1 ? DateTime.Today.AddDays(-1) : DateTime.Today.AddDays(1);
            Dokument("PPA/1/" + tag, rok, DateTime.Today, "admin");
            Dokument("PPA/2/" + tag, rok, wczesniej, "admin");
            Dokument("PPA/3/" + tag, inny, new DateTime(2000, DateTime.Today.Month, 1), "admin");
            Dokument("PPA/4/" + tag, rok, DateTime.Today, "kasjer");
            // PPA/2 is on another day, PPA/3 in another year and PPA/4 by another user, so with
            // month index 0 set by Otworz only PPA/1 is listed.
            SalesTests.Wywolaj(okno, "LoadData", -1, false);
            Assert.Equal(new[] { "PPA/1/" + tag }, Lista);

            // Index DateTime.Today.Month, for example 7 in July, lists the whole current month, so
            // PPA/2 joins.
            Wybierz(okno.Find<ComboBox>("cbMiesiac"), DateTime.Today.Month);
            Assert.Equal(new[] { "PPA/1/" + tag, "PPA/2/" + tag }, Lista);

            CheckBox moje = okno.Find<CheckBox>("chbOnlyOneUser");
            moje.Focus();
            // Clearing the checkbox drops the user filter, and the kasjer receipt PPA/4 appears.
            moje.Checked = false;
            Assert.Equal(new[] { "PPA/1/" + tag, "PPA/2/" + tag, "PPA/4/" + tag }, Lista);

            ComboBox lata = okno.Find<ComboBox>("cbRokObr");
            // Choosing the 2000 period lists only PPA/3. The last assertion shows the choice also
            // changes CommonInfo.CurrentStringContext, the session's current year.
            Wybierz(lata, lata.FindStringExact(inny));
            Assert.Equal(new[] { "PPA/3/" + tag }, Lista);
            Assert.Equal(inny, CommonInfo.CurrentStringContext);
        }

        [Fact]
        public void TheFilterBuilderFiltersTheListByNumber()
        {
            Dokument("PPA/1/" + tag, CommonInfo.CurrentStringContext, DateTime.Today, "admin");
            Dokument("PPA/2/" + tag, CommonInfo.CurrentStringContext, DateTime.Today, "admin");
            SalesTests.Wywolaj(okno, "LoadData", -1, false);
            // The answer fills the modal filter builder when it opens, typing the number's tail
            // and clicking filter; the using scope ends the answer once btnFilter returns.
            using (new DialogAnswers().On(f => f is F_FilterBuilderForm, f =>
            {
                f.Find<TextBox>("tbWartosc").Text = "2/" + tag;
                f.Find<Button>("btnFiltruj").PerformClick();
            }))
                okno.Find<Button>("btnFilter").PerformClick();

            // Checking Rows.Count as well proves the filter hides every other row, not just the
            // other tagged one.
            Assert.Equal(new[] { "PPA/2/" + tag }, Lista);
            Assert.Equal(1, okno.Find<DataGridView>("dgParagony").Rows.Count);
        }

        [Fact]
        public void TheSegmentPriceWithItsMarkupGoesIntoThePrice()
        {
            string indeks = Towar("Segment " + tag, 10m);
            // A market-segment price for the tag's market, gross 9 and net 7.32, valid from
            // yesterday and so in force today.
            Sql("INSERT INTO tblCennik (Typ, SymbolRynku, WK, Indeks, WazneOd, CenaZbytuNetto, CenaZbytuBrutto) VALUES ('Segment rynkowy', @p0, 1, @p1, @p2, 7.32, 9)",
                "S" + tag, indeks, DateTime.Today.AddDays(-1));
            Wpisz(indeks);
            var btnCeny = okno.Find<DropDownButton>("btnCeny");
            Assert.True(btnCeny.Visible);
            btnCeny.ShowDropDownMenu();
            Application.DoEvents();

            // The markups match net price over the 5.00 delivery cost. The central net is 10 /
            // 1.23 rounded to 8.13, as NowyTowar stores it, so (8.13 − 5) / 5 = 62.60 %. The
            // segment net gives (7.32 − 5) / 5 = 46.40 %.
            Assert.Equal(new[] { "CE: 10.00 Narzut: 62.60", "SR: 9.00 Narzut: 46.40" }, btnCeny.Menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // Taking the segment entry sets the price to 9, and with no discount the price after
            // discount is 9 too.
            btnCeny.Menu.Items[1].PerformClick();
            btnCeny.Menu.Close();
            Assert.Equal(9m, okno.Find<gnTextBoxCtrl>("tbCena").TextAsDecimal());
            Assert.Equal(9m, okno.Find<gnTextBoxCtrl>("tbCenaPoUp").TextAsDecimal());
        }

        [Fact]
        public void TheCalculatorThePackagesAndTheNumpadGiveTheQuantity()
        {
            // The index is checked (and its card taken) only on an open receipt.
            okno.Find<Button>("btnNew").PerformClick();
            // A receipt must be open so the typed index is checked; the item's package quantity is
            // 12, as set by NowyTowar.
            Wpisz(Towar("Opakowania " + tag, 10m));
            var menu = okno.Find<DropDownButton>("btnCalcIlosc").Menu;
            var ilosc = okno.Find<gnTextBoxCtrl>("tbIlosc");
            // Keys 3, * and 4 give 12, which OK writes to the quantity.
            using (new DialogAnswers().On(f => f is F_Calculator, f =>
            {
                foreach (string klawisz in new[] { "3", "*", "4" })
                    f.Find<FlowLayoutPanel>("flpKlawisze").Controls.OfType<Button>().First(b => b.Text == klawisz).PerformClick();
                f.Find<Button>("btnOK").PerformClick();
            }))
                ((ToolStripMenuItem)menu.Items["cmsCalc_Kalkulator"]).PerformClick();
            Assert.Equal(12m, ilosc.TextAsDecimal());

            // With package chosen and 2 entered, the quantity becomes 2 × 12 = 24, from
            // IloscWOpakZb.
            using (new DialogAnswers().On(f => f is TorsaTec.F_Indeks_WyliczIlosc, f =>
            {
                f.Find<RadioButton>("rbOpakowanie").Checked = true;
                f.Find<gnTextBoxCtrl>("tbIloscWprowadzona").Text = "2";
                f.Find<Button>("btnSave").PerformClick();
            }))
                ((ToolStripMenuItem)menu.Items["cmsCalc_Opakowania"]).PerformClick();
            Assert.Equal(24m, ilosc.TextAsDecimal());
            // Cancelled, the calculator leaves the quantity as it was.
            using (new DialogAnswers().On(f => f is F_Calculator, f => f.Find<Button>("btnAnuluj").PerformClick()))
                ((ToolStripMenuItem)menu.Items["cmsCalc_Kalkulator"]).PerformClick();
            Assert.Equal(24m, ilosc.TextAsDecimal());

            // With the on-screen keyboard set, a double-click on the quantity opens the numpad, which types into it.
            ustawienia.SetGlobalAppSettingValue("UseOnScreenKbd", "T");
            SalesTests.Pole(okno, "useOnScreenKbd", true);
            // OnMouseDoubleClick is protected, so reflection raises MouseDoubleClick with a
            // two-click left-button event at 5,5. The private useOnScreenKbd flag set just above
            // lets the window react to it.
            typeof(Control).GetMethod("OnMouseDoubleClick", SalesTests.Prywatne).Invoke(ilosc, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            var numpad = (F_NumPad)CommonInfo.FindFormOpen("F_NumPad");
            // C clears the 24 and 5 types a single digit, so the box holds exactly "5".
            foreach (string klawisz in new[] { "C", "5" })
                numpad.Find<FlowLayoutPanel>("flpKlawisze").Controls.OfType<Button>().First(b => b.Text == klawisz).PerformClick();
            Assert.Equal("5", ilosc.Text);
        }

        /// <summary>
        /// Reads F_Main's private field bs by reflection, casts it to BindingSource and returns the
        /// ID of its current DataRowView.
        /// </summary>
        private int BiezacyDokument => (int)((System.Data.DataRowView)((BindingSource)typeof(F_Main).GetField("bs", SalesTests.Prywatne).GetValue(okno)).Current)["ID"];

        /// <summary>A mouse click on the control as Mono's window gets it (button down and up at x,y; 5,5 unless given).</summary>
        internal static void Kliknij(Control c, int x = 5, int y = 5)
        {
            // WndProc is protected, so it is invoked by reflection. 0x201 and 0x202 are the Win32
            // left-button down and up messages. wParam is 1 on the down message to flag the held
            // button and 0 on the up message. lParam packs y in the high word and x in the low
            // word, so 5,5 gives 0x50005. Reading Handle creates the control's window if it has
            // none.
            foreach (int msg in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", SalesTests.Prywatne).Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((y << 16) | x)) });
            Application.DoEvents();
        }

        [Fact]
        public void AClickOnPAWithTheItemFieldEmptyMakesANewReceipt()
        {
            okno.Find<Button>("btnNew").PerformClick();
            int pierwszy = BiezacyDokument;
            Assert.True(okno.Find<TextBox>("tbIndeks").Focused);

            // After PerformClick the focus sits in the empty index field. A real mouse click on
            // the same button then makes a second receipt, shown by the changed current ID.
            Kliknij(okno.Find<Button>("btnNew"));
            Assert.NotEqual(pierwszy, BiezacyDokument);
        }

        [Fact]
        public void TheOnScreenKeyboardTypesAWholeCodeBeforeTheItemIsLookedUp()
        {
            string indeks = Towar("Klawiatura " + tag, 10m);
            okno.Find<Button>("btnNew").PerformClick();
            SalesTests.Pole(okno, "useOnScreenKbd", true);
            var tbIndeks = okno.Find<TextBox>("tbIndeks");
            typeof(Control).GetMethod("OnMouseDoubleClick", SalesTests.Prywatne).Invoke(tbIndeks, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            var klawiatura = (F_Keyboard)CommonInfo.FindFormOpen("F_Keyboard");
            // Each key is clicked in the keyboard's window, which the click activates.
            Action<string> klawisz = k =>
            {
                klawiatura.Activate();
                Application.DoEvents();
                klawiatura.Find<FlowLayoutPanel>("flpKlawisze").Controls.OfType<Button>().First(b => b.Text == k).PerformClick();
                Application.DoEvents();
            };
            // The code is E followed by upper-case hex, so each letter is sent as Shift plus its
            // lower-case key, and digits go straight. For example, E3 becomes Shift, e, 3.
            foreach (char znak in indeks)
            {
                if (char.IsLetter(znak))
                    klawisz("Shift");
                klawisz(char.ToLower(znak).ToString());
            }
            // The whole code has been typed but the name is still empty: no lookup runs while keys
            // arrive.
            Assert.Equal(indeks, tbIndeks.Text);
            Assert.Equal("", okno.Find<TextBox>("tbNazwa").Text);

            // Enter ends the input, and only then is the item looked up and its name filled.
            klawisz("Enter");
            Assert.Equal("Klawiatura " + tag, okno.Find<TextBox>("tbNazwa").Text);
        }

        [Fact]
        public void TheEraserClearsTheEntryLine()
        {
            Wpisz(Towar("Gumka " + tag, 10m));
            okno.Find<Button>("btnClear").PerformClick();
            // Every field of the entry line, from index to price after discount, must be empty
            // after the eraser.
            foreach (string pole in new[] { "tbIndeks", "tbNazwa", "tbIlosc", "tbCena", "tbUpust", "tbCenaPoUp" })
                Assert.Equal("", okno.Find<TextBox>(pole).Text);
        }

        [Fact]
        public void TheMagnifierPicksOneOfSeveralItemsIntoTheEntryLine()
        {
            Towar("Młotek " + tag + " mały", 10m);
            // Both hammers share the text typed below, so the search finds two items; the larger
            // one costs 25.
            string duzy = Towar("Młotek " + tag + " duży", 25m);
            // The picker as StartUpApplication builds it (stock documents, no timer).
            var picker = new TorsaTec.F_WyborIndeksu(false, true);
            picker.WypelnijDaneStanow();
            SalesTests.Pole(okno, "frmWyborIndeksu", picker);
            okno.Find<TextBox>("tbIndeks").Text = "Młotek " + tag;
            // The picker is shown beside the window, which waits until it hides: the choice is made meanwhile.
            okno.BeginInvoke(new Action(() =>
            {
                var grid = picker.Find<DataGridView>("dgMain");
                // Exactly the two tagged hammers match the typed text.
                Assert.Equal(2, grid.Rows.Count);
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["dgcIndeks"].Value == duzy).Cells["dgcIndeks"];
                TowaryTests.Item(picker, "btnWybierz").PerformClick();
            }));
            // PerformClick returns only after the posted choice has hidden the picker, so the
            // assertions see the filled line.
            okno.Find<Button>("btnIndeksZnajdz").PerformClick();

            Assert.Equal(duzy, okno.Find<TextBox>("tbIndeks").Text);
            Assert.Equal("Młotek " + tag + " duży", okno.Find<TextBox>("tbNazwa").Text);
            Assert.Equal(25m, okno.Find<gnTextBoxCtrl>("tbCena").TextAsDecimal());
            // The stock shown is the 10 of the chosen item's delivery from NowyTowar.
            Assert.Equal("Bieżący stan: 10", okno.Find<Label>("lblBiezacyStan").Text);
        }
    }
}
