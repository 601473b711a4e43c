/*
 * Drives the main window through its top-bar buttons and the gear button's drop-down.
 * DialogAnswers catches each dialog the window opens, and the test reads, fills or closes it
 * before checking what the window or the database took from it. The constructor creates a fresh
 * item with a random index, extends its central price by a month, remembers the import folder
 * setting and only then opens the window, so the item is already stored when the window loads.
 * Dispose closes the window, restores the thread cultures and writes back the global settings that
 * the tests change. Several tests delete the rows they added before asserting, so a failed
 * assertion still leaves no row behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using FRPrintingForm;
using GN_OKP;
using lanroVio;
using TorsaTec;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The main window's top bar and its settings menu (the gear's drop-down): cash settlement, price check,
    /// settings, fiscal years, users, imports and exports. The dialogs' own work is tested with them; here the
    /// window opens them with its data and takes their result. Each test has its item (central price 10.00 until
    /// next month) with a delivery of 10 in the window's warehouse.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class MainMenuTests : IDisposable
    {
        /// <summary>
        /// "M" plus the first 8 hex digits of a new Guid in upper case gives each test its own
        /// 9-character code. It serves as the item index, the customer acronym, part of the temp
        /// folder name and, with an "N" in front, a login.
        /// </summary>
        private readonly string indeks = "M" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly F_Main okno;
        /// <summary>
        /// Dispose sets both CurrentCulture and CurrentUICulture back to this captured value.
        /// </summary>
        private readonly System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
        private readonly FormSettingStore ustawienia = new FormSettingStore("F_Main");
        /// <summary>
        /// The import folder as it was before the test. The price list import changes it, and
        /// Dispose writes it back.
        /// </summary>
        private readonly string folderImportu;

        public MainMenuTests()
        {
            TestSession.Start();
            // The item gets a delivery of 10, which the collector export test reads back as stock.
            SalesTests.NowyTowar(indeks, "Towar " + indeks);
            // Its price is valid until next month: the picker and the collector export show it.
            SalesTests.Sql("UPDATE tblCennik SET WazneDo = @p1 WHERE Indeks = @p0", indeks, DateTime.Today.AddMonths(1));
            // When the setting is unset, the default is the executable's folder, so Dispose always
            // writes back an explicit folder.
            folderImportu = ustawienia.GetGlobalAppSettingValue("XMLImpFldr", Path.GetDirectoryName(Application.ExecutablePath));
            okno = SalesTests.Otworz();
        }

        public void Dispose()
        {
            okno.Dispose();
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = kultura;
            // Each entry is "name=value". The name is what comes before the first '=' and the
            // value is everything after it, so a folder path that contains '=' stays whole. The
            // four switches are reset to fixed values, whatever they held before the test.
            foreach (var u in new[] { "UseDocMag=N", "BezFaktur=T", "UseScale=N", "DefaultCustomer=1", "XMLImpFldr=" + folderImportu })
                ustawienia.SetGlobalAppSettingValue(u.Split('=')[0], u.Substring(u.IndexOf('=') + 1));
        }

        /// <summary>An entry of the settings drop-down (the gear button's menu).</summary>
        private ToolStripItem Menu(string nazwa)
        {
            // Looks the item up by Name in the drop-down's collection. That indexer returns null
            // for an unknown name, so a misspelled entry fails at PerformClick with a
            // NullReferenceException.
            return okno.Find<DropDownButton>("btnUstawienia").Menu.Items[nazwa];
        }

        [Fact]
        public void AClickOnTheGearsArrowOpensItsMenuWithoutTheSettings()
        {
            var przycisk = okno.Find<DropDownButton>("btnUstawienia");
            bool ustawienia = false;
            using (new DialogAnswers().On(f => f is F_Parametry, f => { ustawienia = true; f.Close(); }))
                SalesEntryTests.Kliknij(przycisk, przycisk.Width - 5, przycisk.Height / 2);
            // Read before Close, which hides the menu.
            bool menu = przycisk.Menu.Visible;
            przycisk.Menu.Close();

            Assert.True(menu);
            Assert.False(ustawienia);
        }

        [Fact]
        public void CashSettlementOpensForTheWarehousesCashRegister()
        {
            // Stays -2 if F_PrintFR never opens.
            short kasa = -2;
            bool zakresDat = false;
            using (new DialogAnswers().On(f => f is F_PrintFR, f =>
            {
                kasa = ((F_PrintFR)f).CurrShortID;
                zakresDat = f.Find<Panel>("panZakresDat").Visible;
                f.Close();
            }))
                okno.Find<Button>("btnRozliczenie").PerformClick();

            // The expected register is the JK column of the current warehouse's tslMagazyn row.
            Assert.Equal(Convert.ToInt16(SalesTests.Sql("SELECT JK FROM tslMagazyn WHERE Nr_Mag = @p0", (short)CommonInfo.CurrentIDContext)), kasa);
            Assert.True(zakresDat);
        }

        [Fact]
        public void CheckingPricesShowsThePickerWithThePriceUntilItIsClosed()
        {
            // The picker as the window's start builds it (F_Main.cs:633).
            using (var picker = new F_WyborIndeksu(false, true))
            {
                // The picker is filled with stock data and put into the window's frmWyborIndeksu
                // field, so the price check button shows this instance.
                picker.WypelnijDaneStanow();
                SalesTests.Pole(okno, "frmWyborIndeksu", picker);
                object cena = null;
                // The click does not return until the picker is closed. This timer, started before
                // the click and ticked every 200 ms by the loop that runs while the picker is
                // shown, plays the user. It ignores ticks until the picker is visible, then stops
                // itself.
                var uzytkownik = new Timer { Interval = 200 };
                uzytkownik.Tick += (s, e) =>
                {
                    if (!picker.Visible)
                        return;
                    uzytkownik.Stop();
                    try
                    {
                        picker.SetFilter(indeks);
                        // Single fails unless the filter leaves exactly one row, the one for this
                        // item.
                        cena = picker.Find<DataGridView>("dgMain").Rows.Cast<DataGridViewRow>().Single().Cells["dgcCenaZbytuBrutto"].Value;
                    }
                    finally
                    {
                        // OnKeyDown is protected, so it is reached by reflection. It sits in
                        // finally so that Escape closes the picker even when filtering or reading
                        // the cell throws; otherwise the click above would never return.
                        typeof(Control).GetMethod("OnKeyDown", SalesTests.Prywatne).Invoke(picker, new object[] { new KeyEventArgs(Keys.Escape) });
                    }
                };
                uzytkownik.Start();
                okno.Find<Button>("btnSprawdzCeny").PerformClick();
                uzytkownik.Dispose();

                Assert.Equal(10m, Convert.ToDecimal(cena));
                Assert.False(picker.Visible);
                // Closing the picker leaves the window's index box empty.
                Assert.Equal(string.Empty, okno.Find<TextBox>("tbIndeks").Text);
            }
        }

        [Fact]
        public void SavedSettingsAreTakenByTheWindow()
        {
            // OUTPUT returns the ID the row was stored under. The test uses that ID, not the 0
            // written in VALUES.
            int klient = Convert.ToInt32(SalesTests.Sql(@"INSERT INTO tblKlienci (IDOdbiorcy, Nazwa_Firmy, Akronim, Ulica, Miasto, Kod_Pocztowy, UID)
                OUTPUT INSERTED.IDOdbiorcy VALUES (0, 'Sklep obok', @p0, 'Polna 1', 'Radom', '26-600', @p1)", indeks, "{" + Guid.NewGuid() + "}"));
            // Checked first, so the False at the end shows a change made by saving the settings.
            Assert.True(okno.Find<Button>("btnNewFV").Visible);
            using (var answers = new DialogAnswers().On(f => f is F_Parametry, f =>
            {
                // Clearing this box hides the invoice button, ticking the scale enables
                // btnGetWeight, and the default customer becomes the new receipt's payer.
                f.Find<CheckBox>("chbBezFaktur").Checked = false;
                f.Find<CheckBox>("chbUseScale").Checked = true;
                f.Find<TextBox>("tbDefaultCustomer").Text = klient.ToString();
                f.Find<Button>("btnSave").PerformClick();
            }))
            {
                okno.Find<Button>("btnUstawienia").PerformClick();
                // A new receipt is created after saving, so the last PPA row shows which payer the
                // window now uses.
                okno.Find<Button>("btnNew").PerformClick();
                // Empty means every dialog that opened was answered by the handler, with no
                // message box left over.
                Assert.Empty(answers.Unanswered);
            }

            Assert.False(okno.Find<Button>("btnNewFV").Visible);
            Assert.True(okno.Find<Button>("btnGetWeight").Enabled);
            Assert.Equal("Domyślny klient detaliczny", okno.Find<Label>("lblKlient").Text);
            Assert.Equal(klient, Convert.ToInt32(SalesTests.Sql("SELECT TOP 1 IDPlatnika FROM tblDokSprz WHERE Typ = 'PPA' ORDER BY ID DESC")));
        }

        [Fact]
        public void NewFiscalYearIsListedInTheWindow()
        {
            string rok = "R" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var answers = new DialogAnswers().On(f => f is F_OkresSpraw, f =>
            {
                // The grid is bound straight to a DataTable, so adding a row to the table is
                // enough for btnSave to store it.
                var lata = (DataTable)f.Find<DataGridView>("dgMain").DataSource;
                DataRow nowy = lata.NewRow();
                nowy["Symbol"] = rok;
                nowy["DataOd"] = new DateTime(1990, 1, 1);
                nowy["DataDo"] = new DateTime(1990, 12, 31);
                lata.Rows.Add(nowy);
                f.Find<Button>("btnSave").PerformClick();
                f.Close();
            }))
            {
                Menu("cmsUstawienia_LataObr").PerformClick();
                Assert.Empty(answers.Unanswered);
            }
            ComboBox lataWOknie = okno.Find<ComboBox>("cbRokObr");
            // Compares each item's displayed text, as the user sees it in the combo box, with the
            // new symbol.
            bool jest = lataWOknie.Items.Cast<object>().Any(r => lataWOknie.GetItemText(r) == rok);
            // Deleted before the assertions, so the row never outlives a failed test.
            SalesTests.Sql("DELETE FROM tblOkresySpraw WHERE Symbol = @p0", rok);

            Assert.True(jest);
            // Adding a year leaves the window on the current fiscal year.
            Assert.Equal(CommonInfo.CurrentStringContext, lataWOknie.Text);
        }

        [Fact]
        public void MenuOpensAccessManagementForAdminsAndTheIndexImportAndSalesTransmission()
        {
            var otwarte = new List<string>();
            bool dostep = false;
            using (var answers = new DialogAnswers()
                .On(f => f is F_Uzytkownicy, f =>
                {
                    // The access panel is expanded when an admin opens the dialog.
                    dostep = !f.Find<SplitContainer>("splitContainer").Panel2Collapsed;
                    otwarte.Add(f.Name);
                    f.Close();
                })
                .On(f => f is F_ImportIndeksow || f is F_TransmisjaSprzedazy, f => { otwarte.Add(f.Name); f.Close(); }))
            {
                Menu("mnuUstawienia_ZarzadzanieDostepem").PerformClick();
                Menu("mnuUstawienia_ImportIndeksow").PerformClick();
                Menu("mnuUstawienia_EksportSprzedazy").PerformClick();
                // As a plain user the same entry only shows a message. LoginType is put back to
                // Admin before any assertion runs.
                CommonInfo.LoginType = TypesOfLogin.User;
                Menu("mnuUstawienia_ZarzadzanieDostepem").PerformClick();
                CommonInfo.LoginType = TypesOfLogin.Admin;

                // Exactly these three forms, in this order, so the click made as a user opened no
                // form.
                Assert.Equal(new[] { "F_Uzytkownicy", "F_ImportIndeksow", "F_TransmisjaSprzedazy" }, otwarte);
                Assert.True(dostep);
                Assert.Contains(answers.Unanswered, m => m.Contains("Tylko administratorzy mogą zarządzać uprawnieniami"));
            }
        }

        /// <summary>A cell of the dialog's grid typed into as the user types (the edit is committed when the cell is left).</summary>
        private static void Wpisz(DataGridView dg, string kolumna, object wartosc)
        {
            // Moves to the cell in the current row; callers rely on the row they want being
            // current. BeginEdit(true) selects the cell's content. Text cells get the string
            // through their editing box, while check box cells, which have no editing control,
            // take the value through IDataGridViewEditingCell. EndEdit then commits it as leaving
            // the cell would. A text column given a non-string value throws at the cast.
            dg.CurrentCell = dg.CurrentRow.Cells[kolumna];
            dg.BeginEdit(true);
            if (dg.EditingControl != null)
                dg.EditingControl.Text = (string)wartosc;
            else
                ((IDataGridViewEditingCell)dg.CurrentCell).EditingCellFormattedValue = wartosc;
            dg.EndEdit();
        }

        [Fact]
        public void UserAddedInAccessManagementIsSavedWithItsPassword()
        {
            string login = "N" + indeks;
            int wiersze = 0, uzytkownicy = -1;
            using (var answers = new DialogAnswers().On(f => f is F_Uzytkownicy, f =>
            {
                var dg = f.Find<DataGridView>("dgUzytkownicy");
                // Wpisz writes into the current row, so this relies on btnDodaj making the added
                // row current.
                f.Find<Button>("btnDodaj").PerformClick();
                Wpisz(dg, "dgcLogin", login);
                Wpisz(dg, "dgcNazwa", "Nowy Kasjer");
                f.Find<TextBox>("tbHaslo").Text = "tajne";
                f.Find<Button>("btnUstawHaslo").PerformClick();
                // The grid's row count must equal the bound count, so the grid shows no extra row
                // beyond the users it is bound to.
                wiersze = dg.Rows.Count;
                uzytkownicy = ((BindingSource)dg.DataSource).Count;
                f.Find<Button>("btnSave").PerformClick();
                f.Close();
            }))
            {
                Menu("mnuUstawienia_ZarzadzanieDostepem").PerformClick();
                Assert.Empty(answers.Unanswered);
            }
            // Read before the delete that follows, matching login, name, type 'U' and the active
            // flag together.
            object haslo = SalesTests.Sql("SELECT Haslo FROM toolSysUzytkownicy WHERE Login = @p0 AND Nazwa = 'Nowy Kasjer' AND Typ = 'U' AND Aktywny = 1", login);
            SalesTests.Sql("DELETE FROM toolSysUzytkownicy WHERE Login = @p0", login);

            Assert.Equal(uzytkownicy, wiersze);
            // The stored password is the hash from F_Login.SkrotHasla, not the typed text.
            Assert.Equal(F_Login.SkrotHasla("tajne"), haslo);
        }

        [Fact]
        public void TickedWarehouseAccessIsSavedOnZapisz()
        {
            string modul = CommonInfo.ModuleName;
            // The module is renamed to the unique index, and a licence row is added for it, so the
            // access grid works on a module that belongs only to this test. Both are removed and
            // the name restored before the assertion.
            CommonInfo.ModuleName = indeks;
            object idMod = SalesTests.Sql("INSERT INTO toolSysLicencja (NazwaMod) OUTPUT INSERTED.IDMod VALUES (@p0)", indeks);
            object idLog = null, nrMag = null;
            using (new DialogAnswers().On(f => f is F_Uzytkownicy, f =>
            {
                // The ID of the user selected when the dialog opens; the ticked access belongs to
                // that user.
                idLog = ((DataRowView)f.Find<DataGridView>("dgUzytkownicy").CurrentRow.DataBoundItem)["ID"];
                var dg = f.Find<DataGridView>("dgDostep");
                nrMag = dg.CurrentRow.Cells["dgcNrMag"].Value;
                // A check box cell, so Wpisz takes its IDataGridViewEditingCell path.
                Wpisz(dg, "dgcDostep", true);
                f.Find<Button>("btnSave").PerformClick();
                f.Close();
            }))
                Menu("mnuUstawienia_ZarzadzanieDostepem").PerformClick();
            object dostep = SalesTests.Sql("SELECT Dostep FROM toolSysAppsAccess WHERE IDLog = @p0 AND IDMod = @p1 AND SubModID = @p2", idLog, idMod, nrMag);
            SalesTests.Sql("DELETE FROM toolSysAppsAccess WHERE IDMod = @p0; DELETE FROM toolSysLicencja WHERE IDMod = @p0", idMod);
            CommonInfo.ModuleName = modul;

            // A bit column comes back as a boxed bool, so it must equal true, not just be
            // non-null.
            Assert.Equal(true, dostep);
        }

        [Fact]
        public void PriceListImportReadsTheChosenFileAndKeepsItsFolder()
        {
            // The folder name includes the unique index, so parallel runs or leftovers do not
            // collide.
            string folder = Path.Combine(Path.GetTempPath(), "cennik-" + indeks);
            Directory.CreateDirectory(folder);
            string xml = Path.Combine(folder, "cennik.xml");
            // One central price on card 1 for this item, valid from today, with a gross of 12
            // against the 10 set in the constructor.
            var plik = new P88XMLCennik { TypCennika = "Centralny", IDWaluty = DetalParams.walutaDomyslna };
            plik.Cenniki.Add(new P88XMLCenaIndeksu { UID = Guid.NewGuid(), WK = 1, Indeks = indeks, Nazwa = "Towar " + indeks, JM = "szt", VAT = "23",
                AsortymentSciezka = "", AsortymentNazwa = "", WazneOd = DateTime.Today, CenaZbytuNetto = 9.76m, CenaZbytuBrutto = 12m });
            using (var sw = new StreamWriter(xml))
                new XmlSerializer(typeof(P88XMLCennik)).Serialize(sw, plik);

            // The confirmation message is answered Yes; any other message stays unanswered and
            // fails the check below.
            using (var answers = new DialogAnswers().On(f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).StartsWith("Ta operacja spowoduje wczytanie"),
                f => DialogAnswers.Click(f, "Yes")))
            {
                // Answers the Open file dialog with the XML file's path.
                TowaryTests.FileDialog(answers, "Open", xml);
                Menu("mnuUstawienia_ImportCenZPliku").PerformClick();
                Assert.Empty(answers.Unanswered);
            }
            Directory.Delete(folder, true);

            // A new central price row dated today holds the imported gross of 12.
            Assert.Equal(12m, Convert.ToDecimal(SalesTests.Sql("SELECT CenaZbytuBrutto FROM tblCennik WHERE Typ = 'Centralny' AND WK = 1 AND Indeks = @p0 AND WazneOd = @p1", indeks, DateTime.Today)));
            // The import folder setting now holds the chosen file's folder; Dispose puts the old
            // one back.
            Assert.Equal(folder, ustawienia.GetGlobalAppSettingValue("XMLImpFldr", string.Empty));
        }

        [Fact]
        public void CollectorExportGetsTheWarehousesStock()
        {
            DataTable dane = null;
            // The data is read before Close.
            using (new DialogAnswers().On(f => f is F_KolektorCipherLab, f => { dane = ((F_KolektorCipherLab)f).CollectorData; f.Close(); }))
                Menu("mnuUstawienia_EksportKolektor").PerformClick();

            // Single fails unless the export lists the item exactly once.
            DataRow towar = dane.Rows.Cast<DataRow>().Single(r => (string)r["Kod"] == indeks);
            Assert.Equal("Towar " + indeks, towar["Nazwa"]);
            Assert.Equal(10m, Convert.ToDecimal(towar["CenaZbytuBrutto"]));
            // The price of 10 and the stock of 10 both come from the constructor's item and
            // delivery.
            Assert.Equal(10m, Convert.ToDecimal(towar["Stan"]));
        }
    }
}
