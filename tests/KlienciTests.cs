/*
 * Exercises the customer form F_Klienci_Add as a user reaches it from F_ZmienKlienta, together
 * with the dictionary and lookup windows it opens, against the test database. Each test registers
 * DialogAnswers handlers for the windows it expects. It then triggers the action by clicking, by
 * pressing an accelerator key, or by calling a private handler through reflection, and reads
 * tblKlienci and related tables back through Skalar. Customers are made either through the form or
 * directly with Klient. Some tests start a local HTTP server for dictionary files, drive Mono's
 * file dialog, or set X11 input focus.
 */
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
    [Collection(TestSession.Collection)]
    public class KlienciTests
    {
        public KlienciTests()
        {
            TestSession.Start();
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
            // An empty nazwa is passed where a test wants the name check to fail.
            k.Find<TextBox>("tbAkronim").Text = akronim;
            k.Find<TextBox>("tbNazwaFirmy").Text = nazwa;
            k.Find<TextBox>("tbUlica").Text = "ul. Testowa 1";
            k.Find<TextBox>("tbKodPocztowy").Text = "60-101";
            k.Find<TextBox>("tbMiasto").Text = "Poznań";
        }

        /// <summary>
        /// Saves the new customer the way the form offers before bank editing ("Płatność" tab, Yes),
        /// which reopens it as an existing customer.
        /// </summary>
        private static void ZapiszPrzedEdycja(F_Klienci_Add k, DialogAnswers okna)
        {
            // The answer is registered before the tab switch because selecting tabPlatnosc raises
            // the question. After Yes the form must hold a positive CurrIDOdbiorcy.
            okna.OnMessage("Zapisać dane przed edycją banków", "Yes");
            k.Find<TabControl>("tabCtrl").SelectedTab = k.Find<TabPage>("tabPlatnosc");
            Assert.True(k.CurrIDOdbiorcy > 0);
        }

        /// <summary>Where the program finds GUSLib.dll when it lies beside it (the test host lies elsewhere).</summary>
        private static void GUSLibObok(F_Klienci_Add k)
        {
            // Points the private pathToGUSLib field at the test output folder and enables the four
            // buttons that use the library.
            k.GetType().GetField("pathToGUSLib", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(k, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GUSLib.dll"));
            foreach (string b in new[] { "btnPobierzZGUS", "btnPobierzZKAS", "btnCheckVIES", "btnCheckVATWL" })
                k.Find<Button>(b).Enabled = true;
        }

        /// <summary>A saved customer, as an earlier session left it; returns its ID.</summary>
        internal static int Klient(string nazwa)
        {
            // The braced UID is used both to insert the row and to find it again, instead of the 0
            // given for IDOdbiorcy.
            string uid = Guid.NewGuid().ToString("B");
            Skalar(@"INSERT INTO tblKlienci (IDOdbiorcy, Akronim, Nazwa_Firmy, Ulica, Kod_Pocztowy, Miasto, IDKraju, StatusKlienta, Rodzaj, UID, Uzytkownik, Aktualizacja)
                     VALUES (0, @p0, @p0, 'ul. Stara 1', '60-101', 'Poznań', 'PL', 'A', 'F', @p1, 'admin', GETDATE())", nazwa, uid);
            return Convert.ToInt32(Skalar("SELECT IDOdbiorcy FROM tblKlienci WHERE UID=@p0", uid));
        }

        /// <summary>The key the accelerator table gives an action.</summary>
        private static Keys Skrot(Accelerators akcja)
        {
            // accelHash maps key names to Accelerators values. The first entry whose value equals
            // akcja has its key parsed into Keys; with none, the exception names the action.
            foreach (System.Collections.DictionaryEntry e in Parametry.accelHash)
                if ((Accelerators)e.Value == akcja)
                    return (Keys)Enum.Parse(typeof(Keys), e.Key.ToString());
            throw new InvalidOperationException("no key for " + akcja);
        }

        private static void Klawisz(F_Klienci_Add k, Keys klawisz)
        {
            // Calls the protected OnKeyDown through reflection, so the form's own key handling
            // runs as for a real key press.
            k.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(k, new object[] { new KeyEventArgs(klawisz) });
        }

        /// <summary>Answers Mono's open/save file window: types the path and confirms.</summary>
        private static void Plik(Form okno, string sciezka)
        {
            // The path box is the editable ComboBox of exactly type ComboBox; the first button
            // labelled Save or Open confirms.
            var nazwa = okno.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList && c.GetType() == typeof(ComboBox));
            nazwa.Text = sciezka;
            okno.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        /// <summary>Opens the customer form from F_ZmienKlienta's "+" and runs the job in it.</summary>
        private static void ZKlientem(DialogAnswers okna, Action<F_Klienci_Add> praca)
        {
            // The handler must be registered before the "+" click, because that click opens
            // F_Klienci_Add. F_ZmienKlienta is disposed when the using block ends, and okna.Check
            // follows.
            okna.On<F_Klienci_Add>(praca);
            using (var zmien = new ZalneVo.F_ZmienKlienta(-1, false))
            {
                zmien.Show();
                zmien.Find<Button>("btnKlientAdd").PerformClick();
            }
            okna.Check();
        }

        [Fact]
        public void NowyKlientZapisanyINumerowanyWracaDoZmianyKlienta()
        {
            using (var okna = new DialogAnswers())
            using (var zmien = new ZalneVo.F_ZmienKlienta(-1, false))
            {
                okna.On<F_Klienci_Add>(k =>
                {
                    Wpisz(k, "NOWY1", "Klient Nowy Jeden");
                    k.Find<Button>("btnSave").PerformClick();
                });
                zmien.Show();
                zmien.Find<Button>("btnKlientAdd").PerformClick();
                okna.Check();

                // After the customer form closes, F_ZmienKlienta shows the new id; int.Parse
                // throws if the box is empty.
                int id = int.Parse(zmien.Find<TextBox>("tbIDPlatnika").Text);
                Assert.True(id > 0);
                Assert.Equal("Klient Nowy Jeden", Skalar("SELECT Nazwa_Firmy FROM tblKlienci WHERE IDOdbiorcy=@p0", id));
                Assert.Empty(okna.Unanswered);
            }
        }
        [Fact]
        public void ZmianaNazwyZapisujeDawneDaneWHistorii()
        {
            int id = 0;
            using (var okna = new DialogAnswers())
            {
                ZKlientem(okna, k =>
                {
                    Wpisz(k, "ZMIANA", "Nazwa Przed Zmianą");
                    // Saving first makes the later rename a change to an existing customer, which
                    // brings up the change-data page.
                    ZapiszPrzedEdycja(k, okna);
                    id = k.CurrIDOdbiorcy;
                    k.Find<TabControl>("tabCtrl").SelectedTab = k.Find<TabPage>("tabDanePodst");
                    k.Find<TextBox>("tbNazwaFirmy").Text = "Nazwa Po Zmianie";
                    // When pairs a condition with an action. Once tabPg_ZmianaDanych gets a
                    // parent, btnZmianaTak confirms the change.
                    okna.When(() => k.Find<TabPage>("tabPg_ZmianaDanych").Parent != null,
                              () => k.Find<Button>("btnZmianaTak").PerformClick());
                    k.Find<Button>("btnSave").PerformClick();
                });
                Assert.Equal("Nazwa Po Zmianie", Skalar("SELECT Nazwa_Firmy FROM tblKlienci WHERE IDOdbiorcy=@p0", id));
                // The history table keeps the name from before the change.
                Assert.Equal("Nazwa Przed Zmianą", Skalar("SELECT Nazwa_Firmy FROM tblKlienciZmiany WHERE IDOdbiorcy=@p0", id));
                Assert.Empty(okna.Unanswered);
            }
            // A second change taking effect on the same day, entered later, replaces that day's history row.
            using (var okna = new DialogAnswers())
            using (var k = new F_Klienci_Add(id))
            {
                okna.On<F_Klienci_Add>(f =>
                {
                    f.Find<TabControl>("tabCtrl").SelectedTab = f.Find<TabPage>("tabDanePodst");
                    f.Find<TextBox>("tbNazwaFirmy").Text = "Nazwa Trzecia";
                    okna.When(() => f.Find<TabPage>("tabPg_ZmianaDanych").Parent != null,
                              () => f.Find<Button>("btnZmianaTak").PerformClick());
                    f.Find<Button>("btnSave").PerformClick();
                });
                k.ShowDialog();
                okna.Check();
                Assert.Empty(okna.Unanswered);
            }
            // string_agg joins all history rows. The single name "Nazwa Po Zmianie" means one row
            // remains, holding the name before the second change; two rows would join both names.
            Assert.Equal("Nazwa Po Zmianie", Skalar("SELECT string_agg(Nazwa_Firmy, ', ') FROM tblKlienciZmiany WHERE IDOdbiorcy=@p0", id));
        }

        [Fact]
        public void KontoBankoweDodaneSprawdzoneNaBialejLiscieIUsuniete()
        {
            const string konto = "PL61109010140000071219812874";
            using (var okna = new DialogAnswers())
            {
                string uid = null;
                object stan = null;
                // The NIP may already exist from earlier runs; "No" lets the form carry on.
                okna.OnMessage("Taki NIP już istnieje", "No")
                    .On<F_Klienci_Banki_Add>(b =>
                    {
                        b.Find<TextBox>("tbNazwa").Text = "Bank Testowy";
                        b.Find<TextBox>("tbKonto").Text = konto;
                        b.Find<Button>("btnSave").PerformClick();
                    })
                    .On(f => f.GetType().FullName == "GUSLib.F_CheckWLBankAccount", f => f.Find<Button>("btnOK").PerformClick())
                    .OnMessage("Czy na pewno chcesz usunąć", "Yes");
                ZKlientem(okna, k =>
                {
                    Wpisz(k, "BANK", "Klient Z Kontem");
                    k.Find<TextBox>("tbNIP").Text = "1234563218";
                    ZapiszPrzedEdycja(k, okna);
                    GUSLibObok(k);
                    // The braced form matches how UID_MainTab is stored for the bank rows.
                    uid = k.CurrUIDOdbiorcy.ToString("B");
                    var navi = k.Find<BindingNavigator>("bindingNaviBanki");
                    navi.Items["btnAdd"].PerformClick();
                    // btnAdd opens F_Klienci_Banki_Add, answered above, so exactly one bank row is
                    // expected afterwards.
                    Assert.Equal(1, k.Find<DataGridView>("dgBanki").Rows.Count);
                    navi.Items["btnCheckAccount"].PerformClick();
                    // Stan is read right after the check and before the delete; 1 is expected.
                    stan = Skalar("SELECT Stan FROM tslBanki WHERE UID_MainTab=@p0", uid);
                    navi.Items["btnDelete"].PerformClick();
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Equal(1, Convert.ToInt32(stan));
                // After the confirmed delete no bank row of this customer remains.
                Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tslBanki WHERE UID_MainTab=@p0", uid)));
                Assert.Empty(okna.Unanswered);
            }
        }

        [Fact]
        public void DokumentZObrazemDodanyIPokazany()
        {
            // in a folder of its own: Mono's file dialog, which later tests open in the temporary folder, makes
            // thumbnails of the pictures there on a thread that can deadlock with a click on its Save button
            string plik = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "skan")).FullName, "skan_testowy.png");
            // A 20 × 10 bitmap gives a size the preview can be compared against.
            using (var bmp = new System.Drawing.Bitmap(20, 10))
                bmp.Save(plik, System.Drawing.Imaging.ImageFormat.Png);
            using (var okna = new DialogAnswers())
            {
                System.Drawing.Size pokazany = System.Drawing.Size.Empty;
                okna.On<F_Klienci_Dok_Add>(d =>
                    {
                        d.Find<TextBox>("tbNazwa").Text = "Umowa";
                        // the file the user picks in the open-file dialog
                        d.GetType().GetMethod("DodajObraz", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { plik });
                        d.Find<Button>("btnSave").PerformClick();
                    })
                    .On<F_PodgladDok>(p =>
                    {
                        pokazany = p.Find<PictureBox>("pbObraz").Image.Size;
                        p.Close();
                    });
                ZKlientem(okna, k =>
                {
                    Wpisz(k, "DOKUM", "Klient Z Dokumentem");
                    ZapiszPrzedEdycja(k, okna);
                    k.Find<TabControl>("tabCtrl").SelectedTab = k.Find<TabPage>("tabPg_Docs");
                    k.Find<BindingNavigator>("bindingNaviDocs").Items["btnAddDocs"].PerformClick();
                    var dg = k.Find<DataGridView>("dgDocs");
                    // The grid's first cell of the first row holds the name typed in the document
                    // form.
                    Assert.Equal("Umowa", dg.Rows[0].Cells[0].Value);
                    // double-click on the image count opens the preview
                    k.GetType().GetMethod("dgDocs_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(k, new object[] { dg, new DataGridViewCellEventArgs(1, 0) });
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Equal(new System.Drawing.Size(20, 10), pokazany);
                Assert.Empty(okna.Unanswered);
            }
        }

        [Fact]
        public void FormaPrawnaPobranaDodanaUsunietaIWybrana()
        {
            // The finally block kills the server even when an assertion fails.
            var serwer = SerwerSlownikow.Start();
            try
            {
                using (var okna = new DialogAnswers())
                {
                    string kod = null, nazwa = null;
                    // A code from the time of day down to milliseconds keeps the added legal form
                    // apart from those of earlier runs.
                    string nowy = "T" + DateTime.Now.ToString("HHmmssfff");
                    okna.On<F_ListaPlikow>(l => l.Find<Button>("btnChoose").PerformClick())
                        .On<F_FormaPrawna_Add>(a =>
                        {
                            a.Find<TextBox>("tbKod").Text = nowy;
                            a.Find<TextBox>("tbNazwa").Text = "Forma testowa";
                            a.Find<Button>("btnSave").PerformClick();
                        })
                        .OnMessage("Czy na pewno chcesz usunąć", "Yes")
                        .On<F_FormaPrawna>(fp =>
                        {
                            var navi = fp.Find<BindingNavigator>("bindingNavi");
                            var dg = fp.Find<DataGridView>("dgMain");
                            ((ToolStripDropDownButton)navi.Items["btnWczytaj"]).DropDownItems["btnPobierzZInt"].PerformClick();
                            // The download from the local server must leave all six listed codes
                            // in tslFormyPrawne.
                            Assert.Equal(6, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tslFormyPrawne WHERE Kod IN ('SA','SPZOO','SJ','SK','SC','DG')")));
                            int wierszy = dg.Rows.Count;
                            navi.Items["btnAdd"].PerformClick();
                            Assert.Equal(wierszy + 1, dg.Rows.Count);
                            // SC is selected and deleted, which returns the row count to its value
                            // before the add.
                            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "SC").Cells[0];
                            navi.Items["btnDelete"].PerformClick();
                            Assert.Equal(wierszy, dg.Rows.Count);
                            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == nowy).Cells[0];
                            // Choosing the new row closes the list and fills tbFormaPrawna and
                            // lblFormaPrawnaInfo in the customer form.
                            navi.Items["btnChoose"].PerformClick();
                        });
                    ZKlientem(okna, k =>
                    {
                        k.Find<Button>("btnSearchFormaPrawna").PerformClick();
                        kod = k.Find<TextBox>("tbFormaPrawna").Text;
                        nazwa = k.Find<Label>("lblFormaPrawnaInfo").Text;
                        k.Find<Button>("btnExit").PerformClick();
                    });
                    Assert.Equal(nowy, kod);
                    Assert.Equal("Forma testowa", nazwa);
                    // The delete must have reached the table, not only the grid.
                    Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tslFormyPrawne WHERE Kod='SC'")));
                    Assert.Empty(okna.Unanswered);
                }
            }
            finally
            {
                serwer.Kill();
            }
        }

        [Fact]
        public void DaneZGUSBialejListyIVIESWypelniajaPola()
        {
            using (var okna = new DialogAnswers())
            {
                string nazwa = null, nip = null, vat = null, vatUE = null;
                bool podatnikUE = false;
                // The F_DaneZGUS handler is registered before the catch-all that presses OK in any
                // other GUSLib window.
                okna.OnMessage("Taki NIP już istnieje", "No")
                    .On(f => f.GetType().FullName == "GUSLib.F_DaneZGUS", f =>
                    {
                        f.Find<TextBox>("tbZapytanie").Text = "123456785";
                        f.Find<Button>("btnSzukaj").PerformClick();
                        f.Find<Button>("btnOK").PerformClick();
                    })
                    .On(f => f.GetType().Namespace == "GUSLib", f => f.Find<Button>("btnOK").PerformClick());
                ZKlientem(okna, k =>
                {
                    GUSLibObok(k);
                    // The country is set to PL before the lookups run.
                    k.Find<ComboBox>("cbIDKraju").SelectedValue = "PL";
                    k.Find<Button>("btnPobierzZGUS").PerformClick();
                    // The name is cleared, so the value read after btnPobierzZKAS must come from
                    // that lookup.
                    k.Find<TextBox>("tbNazwaFirmy").Text = string.Empty;
                    k.Find<Button>("btnPobierzZKAS").PerformClick();
                    nazwa = k.Find<TextBox>("tbNazwaFirmy").Text;
                    nip = k.Find<TextBox>("tbNIP").Text;
                    k.Find<Button>("btnCheckVATWL").PerformClick();
                    vat = k.Find<Label>("lblStatusVAT").Text;
                    k.Find<Button>("btnCheckVIES").PerformClick();
                    vatUE = k.Find<Label>("lblStatusVATUE").Text;
                    podatnikUE = k.Find<CheckBox>("chbPodatnikUE").Checked;
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Equal("Hurtownia Przykładowa Sp. z o.o.", nazwa);
                Assert.Equal("1234563218", nip);
                Assert.StartsWith("VAT aktywny na", vat);
                Assert.StartsWith("VAT UE aktywny na", vatUE);
                // The VIES check must also tick chbPodatnikUE.
                Assert.True(podatnikUE);
                Assert.Empty(okna.Unanswered);
            }
        }
        [Fact]
        public void KlawiszUsunNaHistoriiUsuwaOstatniaZmianeIPrzywracaNazwe()
        {
            int id = Klient("Nazwa Nowa");
            // One history row ending yesterday, holding an older name than the current one.
            Skalar("INSERT INTO tblKlienciZmiany (IDOdbiorcy, DataDo, Nazwa_Firmy, Ulica, Miasto, Kod_Pocztowy, NIP, NIP_BEZ, Aktualizacja, Uzytkownik) VALUES (@p0, @p1, 'Nazwa Dawna', 'ul. Stara 1', 'Poznań', '60-101', '', '', GETDATE(), 'admin')",
                   id, DateTime.Today.AddDays(-1));
            using (var okna = new DialogAnswers())
            using (var k = new F_Klienci_Add(id))
            {
                okna.OnMessage("Czy na pewno chcesz usunąć", "Yes")
                    .On<F_Klienci_Add>(f =>
                    {
                        f.Find<TabControl>("tabCtrl").SelectedTab = f.Find<TabPage>("tabPg_Historia");
                        Assert.Equal(1, f.Find<DataGridView>("dgKlienciZmiany").Rows.Count);
                        // Delete is sent as its accelerator key while the history tab is shown,
                        // and the confirmation is answered Yes.
                        Klawisz(f, Skrot(Accelerators.Delete));
                        f.Close();
                    });
                k.ShowDialog();
                okna.Check();
                Assert.Empty(okna.Unanswered);
            }
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tblKlienciZmiany WHERE IDOdbiorcy=@p0", id)));
            // Deleting the last change restores its name into tblKlienci.
            Assert.Equal("Nazwa Dawna", Skalar("SELECT Nazwa_Firmy FROM tblKlienci WHERE IDOdbiorcy=@p0", id));
        }

        [Fact]
        public void KlawiszEdycjiNaStatusieOtwieraWybranyStatus()
        {
            string symbol = null;
            using (var okna = new DialogAnswers())
            {
                okna.On<F_StatusKlienta_Add>(st =>
                    {
                        symbol = st.Find<TextBox>("tbSymbol").Text;
                        st.Find<TextBox>("tbOpis").Text = "Aktywny klient";
                        st.Find<Button>("btnSave").PerformClick();
                    });
                ZKlientem(okna, k =>
                {
                    var status = k.Find<ComboBox>("cbStatusKlienta");
                    status.SelectedValue = "A";
                    // The combo gets focus so the Edit key applies to the selected status.
                    status.Focus();
                    Klawisz(k, Skrot(Accelerators.Edit));
                    // The combo text shows the description saved in the edit form.
                    Assert.Equal("Aktywny klient", status.Text);
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Empty(okna.Unanswered);
            }
            // The edit form opened on the selected symbol, not on a new entry.
            Assert.Equal("A", symbol);
        }

        [Fact]
        public void NotatkaZapisanaIUsunieta()
        {
            int id = Klient("Klient Z Notatka");
            object zapisana = null;
            using (var okna = new DialogAnswers())
            using (var k = new F_Klienci_Add(id))
            {
                okna.On<F_Klienci_Add>(f =>
                {
                    f.Find<TabControl>("tabCtrl").SelectedTab = f.Find<TabPage>("tabPg_Notes");
                    f.Find<TextBox>("tbNotatki").Text = "Dzwonić po 10:00";
                    var navi = f.Find<BindingNavigator>("bindingNavigator1");
                    navi.Items["btnNotatki_Zapisz"].PerformClick();
                    // The note is read between saving and deleting, since the delete removes it
                    // again.
                    zapisana = Skalar("SELECT Uwagi FROM fktKlienci_uwagi WHERE IDOdbiorcy=@p0", id);
                    navi.Items["btnNotatki_Usun"].PerformClick();
                    f.Close();
                });
                k.ShowDialog();
                okna.Check();
                Assert.Empty(okna.Unanswered);
            }
            Assert.Equal("Dzwonić po 10:00", zapisana);
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM fktKlienci_uwagi WHERE IDOdbiorcy=@p0", id)));
        }
        [Fact]
        public void FormyPrawneEksportowaneDoCSVIXMLIWczytaneZXML()
        {
            string katalog = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "formy_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(katalog);
            string xml = System.IO.Path.Combine(katalog, "FormyPrawne.xml"), csv = System.IO.Path.Combine(katalog, "FormyPrawne.csv");
            string usuniety = null;
            using (var okna = new DialogAnswers())
            {
                int przed = Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tslFormyPrawne"));
                // the file windows in the order the form opens them: XML export, CSV export, XML import
                var pliki = new System.Collections.Generic.Queue<string>(new[] { xml, csv, xml });
                // Each file dialog takes the next path from the queue, so the XML file exported
                // first is the one imported last.
                okna.On(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f => Plik(f, pliki.Dequeue()))
                    .OnMessage("Plik został zapisany", "OK")
                    .OnMessage("Zapisano plik", "OK")
                    .OnMessage("Czy na pewno chcesz usunąć", "Yes");
                okna.On<F_FormaPrawna>(fp =>
                {
                    var navi = fp.Find<BindingNavigator>("bindingNavi");
                    navi.Items["btnXML"].PerformClick();
                    navi.Items["btnExportToCSV"].PerformClick();
                    var dg = fp.Find<DataGridView>("dgMain");
                    // The code of the current row is kept before deleting it; the XML import
                    // brings it back, which keeps the count equal to przed.
                    usuniety = (string)dg.CurrentRow.Cells[0].Value;
                    navi.Items["btnDelete"].PerformClick();
                    ((ToolStripDropDownButton)navi.Items["btnWczytaj"]).DropDownItems["btnWczytXML"].PerformClick();
                    navi.Items["btnExit"].PerformClick();
                });
                ZKlientem(okna, k =>
                {
                    k.Find<Button>("btnSearchFormaPrawna").PerformClick();
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Equal(przed, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tslFormyPrawne")));
                Assert.Empty(okna.Unanswered);
            }
            Assert.Contains("KodSystemowy=\"P88XML_FormyPrawne\"", System.IO.File.ReadAllText(xml));
            // The CSV was written before the delete, so it still holds the deleted code.
            Assert.Contains(usuniety, System.IO.File.ReadAllText(csv));
            // The folder stays: Mono's file dialog opens the next time in the folder it used last.
        }
        [Fact]
        public void PlatnikWybranyZWyszukiwaniaWypelniaDane()
        {
            string nazwa = "Płatnik " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int idPlatnika = Klient(nazwa);
            string id = null, akronim = null, firma = null;
            using (var okna = new DialogAnswers())
            {
                // The search form is answered by searching for the unique name and choosing the
                // result.
                okna.On<lanroVio.F_SearchForm>(sf =>
                {
                    sf.Find<TextBox>("tbSzukaj").Text = nazwa;
                    sf.Find<Button>("btnSzukaj").PerformClick();
                    sf.Find<Button>("btnWybierz").PerformClick();
                });
                ZKlientem(okna, k =>
                {
                    k.Find<Button>("btnZnajdzPlatnika").PerformClick();
                    id = k.Find<TextBox>("tbIDPlatnika").Text;
                    akronim = k.Find<TextBox>("tbAkronim").Text;
                    firma = k.Find<TextBox>("tbNazwaFirmy").Text;
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Empty(okna.Unanswered);
            }
            // The chosen customer's id, acronym and company name all come from the search result.
            Assert.Equal(idPlatnika.ToString(), id);
            Assert.Equal(nazwa, akronim);
            Assert.Equal(nazwa, firma);
        }
        [Fact]
        public void NowyTypKlientaDodanyPrzyciskiemPlusIWybrany()
        {
            // A code from minutes, seconds and milliseconds keeps the new client type apart from
            // earlier runs.
            string typ = "T" + DateTime.Now.ToString("mmssfff"), wybrany = null;
            using (var okna = new DialogAnswers())
            {
                okna.On<F_TypyKlientow_Add>(t =>
                {
                    t.Find<TextBox>("tbTypKlienta").Text = typ;
                    t.Find<TextBox>("tbNazwa").Text = "Typ " + typ;
                    t.Find<Button>("btnSave").PerformClick();
                });
                ZKlientem(okna, k =>
                {
                    // The "+" button opens F_TypyKlientow_Add; after saving, the new type must be
                    // selected in cbTypKlienta.
                    k.Find<Button>("btnTypKlienta").PerformClick();
                    wybrany = k.Find<ComboBox>("cbTypKlienta").SelectedValue as string;
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Empty(okna.Unanswered);
            }
            Assert.Equal(typ, wybrany);
        }

        /// <summary>Saves with Ctrl+S; true when the summary of failed checks named the error and the dialog stayed open.</summary>
        private static bool ZapiszZBledem(F_Klienci_Add k, DialogAnswers okna, string blad)
        {
            // The handler matches only a message box containing blad and sets pokazany. The result
            // is true only when that box appeared and the form is still visible afterwards;
            // btnExit then closes it.
            bool pokazany = false;
            okna.On(f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).Contains(blad), f => { pokazany = true; DialogAnswers.Click(f, "OK"); });
            Klawisz(k, Skrot(Accelerators.Save));
            bool otwarte = pokazany && k.Visible;
            k.Find<Button>("btnExit").PerformClick();
            return otwarte;
        }

        [Fact]
        public void NieudaneSprawdzeniePokazujeBladIZostawiaOkno()
        {
            using (var okna = new DialogAnswers())
            {
                bool otwarte = false;
                ZKlientem(okna, k =>
                {
                    Wpisz(k, "ZLYNR", "Klient Zły Numer");
                    // Id 1 is expected to exist already, so the save must show "Taki numer
                    // odbiorcy już istnieje".
                    k.Find<TextBox>("tbIDOdbiorcy").Text = "1";
                    otwarte = ZapiszZBledem(k, okna, "Taki numer odbiorcy już istnieje");
                });
                Assert.True(otwarte);
                Assert.Empty(okna.Unanswered);
            }
        }

        [Fact]
        public void PustaNazwaNicNieZapisuje()
        {
            string akronim = "PUSTA" + DateTime.Now.ToString("mmssfff");
            using (var okna = new DialogAnswers())
            {
                bool otwarte = false;
                ZKlientem(okna, k =>
                {
                    Wpisz(k, akronim, "");
                    otwarte = ZapiszZBledem(k, okna, "Nazwa nie może być krótsza");
                });
                Assert.True(otwarte);
                Assert.Empty(okna.Unanswered);
            }
            // No row with the unique acronym may exist after the refused save.
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT COUNT(*) FROM tblKlienci WHERE Akronim=@p0", akronim)));
        }

        [Fact]
        public void NotatkaNowegoKlientaZapisana()
        {
            int id = 0;
            using (var okna = new DialogAnswers())
            {
                ZKlientem(okna, k =>
                {
                    Wpisz(k, "NOTKA", "Klient Nowy Z Notatką");
                    // The customer is saved first so the note has an IDOdbiorcy to belong to.
                    ZapiszPrzedEdycja(k, okna);
                    id = k.CurrIDOdbiorcy;
                    k.Find<TabControl>("tabCtrl").SelectedTab = k.Find<TabPage>("tabPg_Notes");
                    k.Find<TextBox>("tbNotatki").Text = "Nowa notatka";
                    k.Find<BindingNavigator>("bindingNavigator1").Items["btnNotatki_Zapisz"].PerformClick();
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Empty(okna.Unanswered);
            }
            Assert.Equal("Nowa notatka", Skalar("SELECT Uwagi FROM fktKlienci_uwagi WHERE IDOdbiorcy=@p0", id));
        }

        [Fact]
        public void AnulujZamykaOknoGdyNazwaNieJestPoprawna()
        {
            // The count is taken before and compared after, so neither the invalid name nor the
            // cancel may add a customer.
            object klientow = Skalar("SELECT COUNT(*) FROM tblKlienci");
            bool zamkniete = false, poKliknieciu = false;
            using (var okna = new DialogAnswers())
            {
                ZKlientem(okna, k =>
                {
                    k.FormClosed += (o, e) => zamkniete = true;
                    var nazwa = k.Find<TextBox>("tbNazwaFirmy");
                    nazwa.Focus();
                    // "A" is an invalid name, and moving focus to tbAkronim must leave focus on
                    // tbNazwaFirmy.
                    nazwa.Text = "A";
                    k.Find<TextBox>("tbAkronim").Focus();
                    Assert.True(nazwa.Focused);
                    // A real click, not PerformClick, must close the form despite the invalid
                    // name. The form is closed by hand only so the handler can return when that
                    // fails.
                    SalesEntryTests.Kliknij(k.Find<Button>("btnExit"));
                    poKliknieciu = zamkniete;
                    if (!poKliknieciu)
                        k.Close();
                });
                Assert.Empty(okna.Unanswered);
            }
            Assert.True(poKliknieciu);
            Assert.Equal(klientow, Skalar("SELECT COUNT(*) FROM tblKlienci"));
        }

        [Fact]
        public void IDPlatnikaWpisujeJegoNIP()
        {
            int idPlatnika = Klient("Płatnik Z NIP");
            // The payer has a formatted NIP and its digits-only twin.
            Skalar("UPDATE tblKlienci SET NIP='526-000-12-46', NIP_BEZ='5260001246' WHERE IDOdbiorcy=@p0", idPlatnika);
            string nip = null;
            using (var okna = new DialogAnswers())
            {
                okna.OnMessage("Taki NIP już istnieje", "No");
                ZKlientem(okna, k =>
                {
                    var platnik = k.Find<TextBox>("tbIDPlatnika");
                    platnik.Focus();
                    platnik.Text = idPlatnika.ToString();
                    // Leaving tbIDPlatnika by moving focus is what fills tbNIP with the payer's
                    // formatted NIP.
                    k.Find<TextBox>("tbUlica").Focus();
                    nip = k.Find<TextBox>("tbNIP").Text;
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Empty(okna.Unanswered);
            }
            Assert.Equal("526-000-12-46", nip);
        }

        /// <summary>Gives a window the X input focus, as a window manager gives it to the active modal window.</summary>
        private static void FokusX(Form f)
        {
            // Finds XplatUIX11 inside the Windows Forms assembly and calls its static
            // XSetInputFocus with the display handle and the form's handle. The third argument is
            // built from the method's own parameter type, so the enum type need not be named here.
            var x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            var ustaw = x11.GetMethod("XSetInputFocus", BindingFlags.NonPublic | BindingFlags.Static);
            ustaw.Invoke(null, new object[] { x11.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null),
                f.Handle, Enum.ToObject(ustaw.GetParameters()[2].ParameterType, 1), IntPtr.Zero });
        }

        [Fact]
        public void OknoPostepuZnikaPoWczytaniuZXML()
        {
            // The stubs folder is reached four levels up from the test output folder.
            string plik = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Slowniki/Wspolne/Slowniki/FormaPrawna/FormyPrawne.xml"));
            bool postep = true;
            using (var okna = new DialogAnswers())
            {
                // After the file dialog is answered, X focus goes back to F_FormaPrawna, as a
                // window manager would give it.
                okna.On(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f => { Plik(f, plik); FokusX(Application.OpenForms.OfType<F_FormaPrawna>().First()); })
                    .On<F_FormaPrawna>(fp =>
                    {
                        ((ToolStripDropDownButton)fp.Find<BindingNavigator>("bindingNavi").Items["btnWczytaj"]).DropDownItems["btnWczytXML"].PerformClick();
                        // Right after the import returns, no F_ProgressForm may remain open.
                        postep = Application.OpenForms.OfType<F_ProgressForm>().Any();
                        fp.Close();
                    });
                ZKlientem(okna, k =>
                {
                    k.Find<Button>("btnSearchFormaPrawna").PerformClick();
                    k.Find<Button>("btnExit").PerformClick();
                });
                Assert.Empty(okna.Unanswered);
            }
            Assert.False(postep);
        }
    }

    /// <summary>The dictionary server: stubs/Slowniki served on the port of the SlownikiURL setting (default 8088).</summary>
    internal static class SerwerSlownikow
    {
        public static System.Diagnostics.Process Start()
        {
            string katalog = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Slowniki"));
            var uri = new Uri(System.Configuration.ConfigurationManager.AppSettings["SlownikiURL"] ?? "http://127.0.0.1:8088/");
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3",
                string.Format("-m http.server {0} --bind 127.0.0.1 --directory \"{1}\"", uri.Port, katalog)) { UseShellExecute = false, RedirectStandardError = true });
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (var c = new System.Net.Sockets.TcpClient("127.0.0.1", uri.Port))
                        return p;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            return p;
        }
    }
}
