/*
 * Drives the XML exchange of the sales settings through the real forms and helpers against the
 * test database, then checks the stored rows or the written file. Each test makes its own rows,
 * named with a random eight-character tag so runs do not collide. Input files are serialized into
 * the temp folder and deleted after use. Dialogs raised by the code under test are answered by
 * DialogAnswers handlers registered before the triggering action. Afterwards answers.Unanswered
 * must be empty, or must hold the error text where a failure is expected.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The XML exchange of the sales window's settings menu: the index base import (F_ImportIndeksow),
    /// the price-list import and the sales transmission (F_TransmisjaSprzedazy).
    /// </summary>
    [Collection(TestSession.Collection)]
    public class ImportyEksportyTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestSession.Start runs before every test.
        /// The shared collection keeps these tests from running in parallel with the others in it.
        /// </summary>
        public ImportyEksportyTests()
        {
            TestSession.Start();
        }

        /// <summary>
        /// Takes the first 8 of the 32 hex digits of a new GUID in "N" format and upper-cases them.
        /// Item indexes, group and unit names and temp file names are built from it.
        /// </summary>
        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        /// <summary>
        /// The file name joins the type name and a fresh tag, so two files of one type never share
        /// a path. The caller owns the file and deletes it.
        /// </summary>
        private static string WriteXml<T>(T data)
        {
            string path = Path.Combine(Path.GetTempPath(), typeof(T).Name + "-" + Tag() + ".xml");
            using (var sw = new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(sw, data);
            return path;
        }

        /// <summary>The default currency as the sales window reads it at its start (F_Main.cs:554).</summary>
        private static string Waluta()
        {
            // The same currency id is written into each price-list file and passed to the import,
            // so the file and the call agree.
            return new FormSettingStore("F_Main").GetSysVarsText("RENRONEX-OBROT", "WAL", "PL", CommonInfo.ConnectionString, string.Empty);
        }

        /// <summary>"Import cennika z pliku": the chosen file goes to the import (F_Main.PozycjeIUstawienia.cs:673).</summary>
        private static void ImportujCennik(P88XMLCennik plik)
        {
            // The temp file is deleted only when both assertions pass, because a failing Assert
            // throws before File.Delete.
            string xml = WriteXml(plik);
            using (var answers = new DialogAnswers())
            {
                Assert.True(P88Obrot_HelpersClass.ImportCennikaXML(xml, Waluta()));
                Assert.Empty(answers.Unanswered);
            }
            File.Delete(xml);
        }

        private static DialogAnswers Yes(DialogAnswers answers, string question)
        {
            // Matches any message box whose text begins with question and clicks Yes in it.
            // Returns whatever answers.On returns.
            return answers.On(f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).StartsWith(question),
                f => DialogAnswers.Click(f, "Yes"));
        }

        /// <summary>ShowDialog as the sales window's menu does it, with "Zapisz" pressed in the dialog.</summary>
        private static DialogResult SaveIn(Form form, DialogAnswers answers)
        {
            // BeginInvoke queues the click on the form's message loop, so it runs while
            // ShowDialog's modal loop is pumping rather than inside the handler itself. Single()
            // throws unless exactly one btnSave exists.
            answers.On(f => f == form, f => form.BeginInvoke(new Action(form.Controls.Find("btnSave", true).OfType<Button>().Single().PerformClick)));
            return form.ShowDialog();
        }

        [Fact]
        public void ImportsTheIndexBaseFromXml()
        {
            string tag = Tag();
            // stary already exists; the file renames it and changes its VAT, so it must be counted
            // as updated, not added.
            string stary = TowaryTests.NewItem("Stara nazwa " + tag, null, 1m);
            // Next(99999) yields 0 to 99998, so the group id falls in 700000 to 799998, away from
            // ordinary ids.
            int grupa = 700000 + new Random().Next(99999);
            // A group that the file no longer has is deleted.
            int staraGrupa = Convert.ToInt32(TowaryTests.Exec("INSERT INTO tslAsortyment (Nazwa) OUTPUT INSERTED.Asortyment VALUES ('Stara grupa')"));
            var plik = new P88XMLIndeksy();
            // The unit code is the tag's first four characters. The new item's JM refers to it, so
            // it is a unit that exists only in this file.
            plik.JednostkiMiary.Add(new P88XMLJednostkaMiary { JM = tag.Substring(0, 4), Nazwa = "Jednostka " + tag, Precyzja = 2 });
            plik.Asortymenty.Add(new P88XMLAsortyment { Asortyment = grupa, AsortNamePath = "\\", AsortRecPath = "\\", Typ = "T", Nazwa = "Grupa " + tag, ProwadzDateWaznosci = 1 });
            plik.Kartoteki.Add(new P88XMLKartoteka { WK = 1, Indeks = "N" + tag, KodKreskowy = "77" + tag, Nazwa = "Nowy " + tag, JM = tag.Substring(0, 4), VAT = "23",
                Asortyment = grupa, AsortymentSciezka = "\\", AsortymentNazwa = "Grupa " + tag });
            plik.Kartoteki.Add(new P88XMLKartoteka { WK = 1, Indeks = stary, Nazwa = "Nowa nazwa " + tag, JM = "szt", VAT = "8", AsortymentSciezka = "", AsortymentNazwa = "" });
            string xml = WriteXml(plik);

            using (var answers = new DialogAnswers())
            using (var form = new F_ImportIndeksow())
            {
                // Both the confirmation and the open-file dialog are answered before the form
                // opens; SaveIn then shows it and presses Zapisz.
                Yes(answers, "Ta operacja spowoduje wczytanie indeksów");
                TowaryTests.FileDialog(answers, "Open", xml);
                SaveIn(form, answers);
                Assert.Empty(answers.Unanswered);
                // One new index ("N" + tag) and one changed one (stary) give the counters 1 and 1.
                Assert.Equal("1", form.Controls.Find("lblDodano", true).Single().Text);
                Assert.Equal("1", form.Controls.Find("lblZaktualizowano", true).Single().Text);
            }
            File.Delete(xml);

            // Each query below reads back one effect of the import: the unit's precision, the new
            // group's name, the old group's absence, the new item's barcode and group, and the old
            // item's new name and VAT.
            Assert.Equal(2L, Convert.ToInt64(TowaryTests.Exec("SELECT Precyzja FROM tslJednostkaMiary WHERE JM = @jm", new SqlParameter("@jm", tag.Substring(0, 4)))));
            Assert.Equal("Grupa " + tag, TowaryTests.Exec("SELECT Nazwa FROM tslAsortyment WHERE Asortyment = @a", new SqlParameter("@a", grupa)));
            Assert.Null(TowaryTests.Exec("SELECT Nazwa FROM tslAsortyment WHERE Asortyment = @a", new SqlParameter("@a", staraGrupa)));
            Assert.Equal("Nowy " + tag + "|77" + tag + "|" + grupa, TowaryTests.Exec(
                "SELECT Nazwa + '|' + KodKreskowy + '|' + CAST(Asortyment AS varchar(10)) FROM tblKartOp WHERE WK = 1 AND Indeks = @i", new SqlParameter("@i", "N" + tag)));
            Assert.Equal("Nowa nazwa " + tag + "|8", TowaryTests.Exec(
                "SELECT Nazwa + '|' + VAT FROM tblKartOp WHERE WK = 1 AND Indeks = @i", new SqlParameter("@i", stary)));
        }

        [Fact]
        public void ExportsThePeriodsSalesInvoicesToXml()
        {
            string tag = Tag();
            // IDOdbiorcy is inserted as 0, and the id actually stored is read back through OUTPUT.
            int klient = Convert.ToInt32(TowaryTests.Exec(@"INSERT INTO tblKlienci (IDOdbiorcy, Nazwa_Firmy, Akronim, Ulica, Miasto, Kod_Pocztowy, NIP, UID)
                OUTPUT INSERTED.IDOdbiorcy VALUES (0, @naz, @akr, 'Polna 1', 'Radom', '26-600', '7960000000', @uid)",
                new SqlParameter("@naz", "Hurtownia " + tag), new SqlParameter("@akr", tag), new SqlParameter("@uid", "{" + Guid.NewGuid() + "}")));
            string kawa = TowaryTests.NewItem("Kawa " + tag, null, 20m);
            string chleb = TowaryTests.NewItem("Chleb " + tag, null, 4m);
            // Only kawa carries GTU_06; the invoice is still expected to have the flag set to 1.
            TowaryTests.Exec("UPDATE tblKartOp SET GTU = 'GTU_06' WHERE Indeks = @i", new SqlParameter("@i", kawa));
            string nr = "FV/" + tag;
            // The issue date is tomorrow and the delivery date is today. So the invoice can appear
            // in a period ending today only if the export selects by delivery date.
            int id = Convert.ToInt32(TowaryTests.Exec(
                @"INSERT INTO tblDokSprz (RokObr, Nr_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, TerminZaplaty, SposobZaplaty, Uzytkownik)
                  OUTPUT INSERTED.ID VALUES (@rok, @mag, 'FVP', @nr, @wyst, @data, @kl, @kl, @data, 'przelew', @uz)",
                new SqlParameter("@rok", CommonInfo.CurrentStringContext), new SqlParameter("@mag", CommonInfo.CurrentIDContext),
                new SqlParameter("@nr", nr), new SqlParameter("@data", DateTime.Today), new SqlParameter("@wyst", DateTime.Today.AddDays(1)), new SqlParameter("@kl", klient), new SqlParameter("@uz", CommonInfo.LoginName)));
            // The post-increment gives kawa LP 1 and chleb LP 2, which is the item order checked
            // in the file.
            short lp = 1;
            foreach (var poz in new[] { new { Indeks = kawa, Ilosc = 2m, Cena = 20m, VAT = "23" }, new { Indeks = chleb, Ilosc = 3m, Cena = 4m, VAT = "8" } })
                TowaryTests.Exec("INSERT INTO tblDokSprzSzcz (ID_DokSprz, LP, WK, Indeks, Ilosc, Cena, Upust, VAT) VALUES (@id, @lp, 1, @ind, @il, @cena, 0, @vat)",
                    new SqlParameter("@id", id), new SqlParameter("@lp", lp++), new SqlParameter("@ind", poz.Indeks),
                    new SqlParameter("@il", poz.Ilosc), new SqlParameter("@cena", poz.Cena), new SqlParameter("@vat", poz.VAT));
            // The file does not exist yet; the answer to the save dialog supplies this path.
            string xml = Path.Combine(Path.GetTempPath(), "Faktury-" + tag + ".xml");

            var proposed = new List<string>();
            using (var answers = new DialogAnswers())
            using (var form = new F_TransmisjaSprzedazy())
            {
                // proposed collects the name the save dialog offers. Exactly one entry is expected
                // later.
                TowaryTests.FileDialog(answers, "Save", xml, proposed);
                // The payer typed into "Wybrany płatnik"; the period is the form's own (this month up to today).
                form.Load += (s, e) => form.Controls.Find("tbPlatnik", true).Single().Text = klient.ToString();
                SaveIn(form, answers);
                Assert.Empty(answers.Unanswered);
            }
            // The expected default name covers the current month from its first day up to today,
            // in yyyyMMdd form on both sides.
            Assert.Equal(string.Format("Faktury_{0:yyyyMMdd}_{1:yyyyMMdd}", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today), proposed.Single());

            P88XMLFaktury plik;
            using (var sr = new StreamReader(xml))
                plik = (P88XMLFaktury)new XmlSerializer(typeof(P88XMLFaktury)).Deserialize(sr);
            File.Delete(xml);
            // Single() fails unless exactly one invoice matches the period and payer.
            P88XMLFaktury.Faktura faktura = plik.faktury.Single();
            Assert.Equal(nr, faktura.NrDokumentu);
            Assert.Equal(DateTime.Today, faktura.DataDostawy);
            Assert.Equal("Hurtownia " + tag, faktura.Nabywca.Nazwa);
            Assert.Equal(new[] { kawa, chleb }, faktura.PozycjeFaktury.Select(p => p.Indeks));
            // Cena is treated as gross: 2 × 20 + 3 × 4 = 40 + 12 = 52.
            Assert.Equal(52m, faktura.WartoscFaktury);
            // Per rate, net = gross / (1 + rate): 40 / 1.23 = 32.52 with 7.48 VAT, and 12 / 1.08 =
            // 11.11 with 0.89 VAT. InvariantCulture fixes the decimal point.
            Assert.Equal(new[] { "23:32.52:7.48", "8:11.11:0.89" }, faktura.PodliczeniaVAT.Select(v => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}:{2}", v.StawkaVAT, v.Netto, v.Vat)));
            Assert.Equal(1, faktura.JPKAttrib.GTU.GTU_06);
        }

        [Fact]
        public void ImportsAPriceListFromXml()
        {
            string tag = Tag();
            string stary = TowaryTests.NewItem("Cena stara " + tag, null, 5m);
            // The file reuses the UID of stary's existing price row, so the import must update
            // that row in place; line checks read it back by this UID.
            Guid uidStarej = (Guid)TowaryTests.Exec("SELECT UID FROM tblCennik WHERE WK = 1 AND Indeks = @i", new SqlParameter("@i", stary));
            // A price that the file no longer has is deleted.
            string bezCeny = TowaryTests.NewItem("Bez ceny " + tag, null, 7m);
            // At 23%, gross 6 gives net 6 / 1.23 ≈ 4.88, matching the pair of prices in the first
            // entry.
            var plik = new P88XMLCennik { TypCennika = "Centralny", IDWaluty = Waluta() };
            plik.Cenniki.Add(new P88XMLCenaIndeksu { UID = uidStarej, WK = 1, Indeks = stary, Nazwa = "Cena stara " + tag, JM = "szt", VAT = "23",
                AsortymentSciezka = "", AsortymentNazwa = "", WazneOd = DateTime.Today.AddDays(-1), CenaZbytuNetto = 4.88m, CenaZbytuBrutto = 6m });
            // Index "C" + tag is not in tblKartOp, so the import must create the item as well as
            // its price. 10 × 1.08 = 10.80.
            plik.Cenniki.Add(new P88XMLCenaIndeksu { UID = Guid.NewGuid(), WK = 1, Indeks = "C" + tag, KodKreskowy = "66" + tag, Nazwa = "Nowa cena " + tag, JM = "szt", VAT = "8",
                AsortymentSciezka = "", AsortymentNazwa = "", WazneOd = DateTime.Today, CenaZbytuNetto = 10m, CenaZbytuBrutto = 10.80m });
            ImportujCennik(plik);

            Assert.Equal(6m, TowaryTests.Exec("SELECT CenaZbytuBrutto FROM tblCennik WHERE UID = @u", new SqlParameter("@u", uidStarej)));
            Assert.Equal("Nowa cena " + tag, TowaryTests.Exec("SELECT Nazwa FROM tblKartOp WHERE WK = 1 AND Indeks = @i", new SqlParameter("@i", "C" + tag)));
            // The row is expected with Waluta NULL, although the file carried the session currency
            // id.
            Assert.Equal(10.80m, TowaryTests.Exec("SELECT CenaZbytuBrutto FROM tblCennik WHERE Typ = 'Centralny' AND Waluta IS NULL AND WK = 1 AND Indeks = @i",
                new SqlParameter("@i", "C" + tag)));
            Assert.Null(TowaryTests.Exec("SELECT UID FROM tblCennik WHERE Indeks = @i", new SqlParameter("@i", bezCeny)));

            // An index that the database refuses (a name over 100 characters) is reported.
            var zly = new P88XMLCennik { TypCennika = "Dla klienta", IDKlienta = KlienciTests.Klient("KZ" + tag), IDWaluty = Waluta() };
            zly.Cenniki.Add(new P88XMLCenaIndeksu { UID = Guid.NewGuid(), WK = 1, Indeks = "D" + tag, Nazwa = new string('x', 120), JM = "szt", VAT = "23",
                AsortymentSciezka = "", AsortymentNazwa = "", WazneOd = DateTime.Today, CenaZbytuNetto = 1m, CenaZbytuBrutto = 1.23m });
            string xml = WriteXml(zly);
            using (var answers = new DialogAnswers())
            {
                // The return value is not asserted because failure is expected; the error text
                // must instead remain in answers.Unanswered.
                P88Obrot_HelpersClass.ImportCennikaXML(xml, Waluta());
                Assert.Contains(answers.Unanswered, m => m.Contains("Błąd"));
            }
            File.Delete(xml);
        }

        [Fact]
        public void ACustomersPriceListReplacesOnlyThatCustomersPrices()
        {
            string tag = Tag();
            string ser = TowaryTests.NewItem("Ser " + tag, null, 8m);
            string maslo = TowaryTests.NewItem("Masło " + tag, null, 9m);
            // Builds one customer price list from UID and index pairs, each priced 5 net and 6.15
            // gross (5 × 1.23), and imports it.
            Action<int, Tuple<Guid, string>[]> importuj = (idKlienta, ceny) =>
            {
                var plik = new P88XMLCennik { TypCennika = "Dla klienta", IDKlienta = idKlienta, IDWaluty = Waluta() };
                foreach (var cena in ceny)
                    plik.Cenniki.Add(new P88XMLCenaIndeksu { UID = cena.Item1, WK = 1, Indeks = cena.Item2, Nazwa = (cena.Item2 == ser ? "Ser " : "Masło ") + tag, JM = "szt", VAT = "23",
                        AsortymentSciezka = "", AsortymentNazwa = "", WazneOd = DateTime.Today, CenaZbytuNetto = 5m, CenaZbytuBrutto = 6.15m });
                ImportujCennik(plik);
            };
            Guid pierwszego = Guid.NewGuid(), drugiegoSer = Guid.NewGuid(), drugiegoMaslo = Guid.NewGuid();
            int pierwszy = KlienciTests.Klient("K1" + tag), drugi = KlienciTests.Klient("K2" + tag);

            // First customer gets ser. Second gets ser and maslo, then again only ser, so the
            // third import must drop drugiegoMaslo and touch nothing else.
            importuj(pierwszy, new[] { Tuple.Create(pierwszego, ser) });
            importuj(drugi, new[] { Tuple.Create(drugiegoSer, ser), Tuple.Create(drugiegoMaslo, maslo) });
            importuj(drugi, new[] { Tuple.Create(drugiegoSer, ser) });

            // Returns the IDOdbiorcy of the price row with that UID, or whatever Exec gives when
            // the row is gone.
            Func<Guid, object> odbiorca = uid => TowaryTests.Exec("SELECT IDOdbiorcy FROM tblCennik WHERE UID = @u", new SqlParameter("@u", uid));
            Assert.Equal(pierwszy, odbiorca(pierwszego));
            Assert.Equal(drugi, odbiorca(drugiegoSer));
            Assert.Null(odbiorca(drugiegoMaslo));
            // The central prices are another list and stay.
            Assert.Equal(2, Convert.ToInt32(TowaryTests.Exec("SELECT COUNT(*) FROM tblCennik WHERE Typ = 'Centralny' AND Indeks IN (@s, @m)", new SqlParameter("@s", ser), new SqlParameter("@m", maslo))));
        }
    }
}
