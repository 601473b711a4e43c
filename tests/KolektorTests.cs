/*
 * These tests drive the collector dialog from start to finish. The constructor applies the
 * collector settings, and each test then prepares the collector's memory file or database rows. It
 * opens the form in import or export direction and presses a button through Run. The test checks
 * the dialog result, any messages left unanswered in DialogAnswers, and the resulting table or
 * written file. All file content is read and written as windows-1250 text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The CipherLab collector (F_KolektorCipherLab) with the stand-in's download.exe and upload.exe, which the
    /// program's build puts into its Novitus folder; the collector's memory is the stand-in's pamiec.txt there.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class KolektorTests
    {
        /// <summary>
        /// The memory file and the export file are compared in this code page, so letters such as Ż
        /// and ó round-trip unchanged.
        /// </summary>
        private static readonly Encoding Cp1250 = Encoding.GetEncoding("windows-1250");
        private static readonly string Novitus = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Novitus");
        private static readonly string Pamiec = Path.Combine(Novitus, "pamiec.txt");
        private static readonly string Wymiana = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NovTrans");

        public KolektorTests()
        {
            // xUnit builds a new instance for each Fact, so every test starts with these settings.
            // This also restores Kolektor after the import test points it at an empty folder.
            TestSession.Start();
            // The collector's settings as a user leaves them: the tools' folder and the exchange folders.
            var settings = new FormSettingStore("F_KolektorCipherLab");
            settings.SetSettingValue("Kolektor", Novitus);
            settings.SetSettingValue("WymianaImport", Wymiana);
            settings.SetSettingValue("WymianaExport", Wymiana);
            // With "N", prices appear as decimal values (12.99, 12.50) in the memory lines, as the
            // assertions below expect.
            settings.SetSettingValue("CenaWGroszach", "N");
        }

        /// <summary>ShowDialog as the sales window does it, with the given button pressed in the dialog.</summary>
        private static DialogResult Run(F_KolektorCipherLab form, string button, DialogAnswers answers)
        {
            // Clicked after the answering tick returns, so the dialogs that the click opens get answered too.
            answers.On(f => f == form, f => form.BeginInvoke(new Action(form.Controls.Find(button, true).OfType<Button>().Single().PerformClick)));
            // ShowDialog blocks until the posted click closes the form, then returns its result.
            return form.ShowDialog();
        }

        [Fact]
        public void ImportTurnsTheCollectorsMemoryIntoLines()
        {
            Directory.CreateDirectory(Wymiana);
            // The file count is taken first so the test can confirm that an import leaves no files
            // behind in the exchange folder.
            int files = Directory.GetFiles(Wymiana).Length;
            // Each memory line is name,code,quantity,price. The table row is
            // name,code,price,quantity with the code trimmed: "5901234567890 ,2.5,12.99" becomes
            // "5901234567890", 12.99m, 2.5m.
            File.WriteAllLines(Pamiec, new[] { "Żółty ser,5901234567890 ,2.5,12.99", "Kawa,KAWA01,1,39.99" }, Cp1250);
            using (var answers = new DialogAnswers())
            using (var form = new F_KolektorCipherLab(F_KolektorCipherLab.TransDirection.Import))
            {
                Assert.Equal(DialogResult.OK, Run(form, "btnSave", answers));
                // An empty Unanswered list means no message box appeared during the import.
                Assert.Empty(answers.Unanswered);
                DataTable lines = form.CollectorData;
                Assert.Equal(2, lines.Rows.Count);
                Assert.Equal(new object[] { "Żółty ser", "5901234567890", 12.99m, 2.5m }, lines.Rows[0].ItemArray);
                Assert.Equal(new object[] { "Kawa", "KAWA01", 39.99m, 1m }, lines.Rows[1].ItemArray);
            }
            Assert.Equal(files, Directory.GetFiles(Wymiana).Length);

            // A tools folder without download.exe: the error is shown and the dialog goes on.
            string pusty = Path.Combine(Path.GetTempPath(), "kolektor-" + Guid.NewGuid().ToString("N"));
            // A separate store for the same form overrides only the tools folder, for the next
            // dialog.
            new FormSettingStore("F_KolektorCipherLab").SetSettingValue("Kolektor", pusty);
            using (var answers = new DialogAnswers())
            using (var form = new F_KolektorCipherLab(F_KolektorCipherLab.TransDirection.Import))
            {
                Assert.NotEqual(DialogResult.OK, Run(form, "btnSave", answers));
                // The missing tool yields a message containing "Błąd" that no handler answered,
                // and the result is not OK.
                Assert.Contains(answers.Unanswered, m => m.Contains("Błąd"));
            }
            Directory.Delete(pusty);
        }

        /// <summary>The items table that the sales window hands the export (its query, F_Main.PozycjeIUstawienia.cs:700-724).</summary>
        private static DataTable ItemsForCollector(bool tylkoSprzedaz)
        {
            // Today's date as yyyyMMdd is spliced into the query. It selects the price whose
            // WazneOD is not after today and whose WazneDo is empty or not before today; TOP 1
            // with the ORDER BY takes the latest-starting one.
            string d = DateTime.Now.Date.ToString("yyyyMMdd");
            string query;
            if (tylkoSprzedaz)
            {
                // Kod falls back to Indeks when the barcode is NULL or empty. Withdrawn items are
                // left out and each item gets quantity 1.
                query = $@"SELECT ISNULL(NULLIF(KO.KodKreskowy,''), KO.Indeks) AS Kod, KO.Nazwa, TAB.CenaZbytuBrutto, 1 AS Ilosc FROM tblKartOp KO
                          OUTER APPLY (select TOP 1 CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{d}' AND ISNULL(WazneDo,'{d}')>='{d}' AND Waluta IS NULL ORDER BY WazneOd DESC) TAB
                          WHERE KO.Wycofany = 0 ORDER BY KO.Nazwa";
            }
            else
            {
                // Stock is summed per item for the current warehouse over rows without ID_Dostawy
                // and with nonzero Stan. A UNION ALL then appends the items of card type 2 with
                // Stan 1.
                query = $@"SELECT ISNULL(NULLIF(KO.KodKreskowy,''), KO.Indeks) AS Kod, KO.Nazwa, TAB.CenaZbytuBrutto, SUM(DS.Stan) AS Stan FROM tblDokMagSzcz DS
                                        INNER JOIN tblDokMag DM ON DM.ID = DS.ID_DokMag
                                        INNER JOIN tblKartOp KO ON KO.WK = DS.WK AND KO.Indeks=DS.Indeks
                                        OUTER APPLY (select TOP 1 CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{d}' AND ISNULL(WazneDo,'{d}')>='{d}' AND Waluta IS NULL ORDER BY WazneOd DESC) TAB
                                        WHERE DM.Nr_Mag={(Int16)CommonInfo.CurrentIDContext} AND DS.ID_Dostawy IS NULL AND DS.Stan<>0
                                        GROUP BY KO.WK, KO.Indeks, KO.KodKreskowy, KO.Nazwa, KO.Opis, KO.JM, KO.Nr_Katalog, KO.Szerokosc, KO.Dlugosc, KO.Wysokosc, KO.VAT, TAB.CenaZbytuBrutto
                                        UNION ALL
                                        SELECT ISNULL(NULLIF(KO.KodKreskowy,''), KO.Indeks) AS Kod, KO.Nazwa, TAB.CenaZbytuBrutto, 1 AS Stan FROM tblKartOp KO
                                        INNER JOIN tslKartMag KM ON KM.WK=KO.WK 
                                        OUTER APPLY (select CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{d}' AND ISNULL(WazneDo,'{d}')>='{d}') TAB
                                        WHERE KM.TypKartoteki=2 AND KO.Wycofany = 0 
                                        ORDER BY KO.Nazwa";
            }
            DataTable dt;
            // OpenSQLDataTable reports success as its return value, so a failed query fails the
            // test here.
            Assert.True(CommonInfo.OpenSQLDataTable(query, out dt));
            return dt;
        }

        [Fact]
        public void ExportWritesTheItemsFileInSalesOnlyAndStockMode()
        {
            // Skipping the leading tick digits keeps the fast-changing tail, so each run gets a
            // new code.
            string kod = "590" + DateTime.Now.Ticks.ToString().Substring(8);
            string indeks = TowaryTests.NewItem("Maka pszenna typ 650", kod, 12.5m);
            // OUTPUT INSERTED.ID returns the new warehouse document's key, which the detail row
            // below refers to.
            int dok = Convert.ToInt32(TowaryTests.Exec(@"INSERT INTO tblDokMag (Nr_Mag, KodDok, RokObr, NrDokum, DataWystawienia)
                OUTPUT INSERTED.ID VALUES (@mag, 1, @rok, @nr, @data)", new SqlParameter("@mag", CommonInfo.CurrentIDContext),
                new SqlParameter("@rok", CommonInfo.CurrentStringContext), new SqlParameter("@nr", "PZ/" + kod), new SqlParameter("@data", DateTime.Today)));
            // Stan 7 with no ID_Dostawy is what the stock query sums, giving the expected 7.00.
            TowaryTests.Exec("INSERT INTO tblDokMagSzcz (ID_DokMag, LP, WK, Indeks, Ilosc, Stan, VAT) VALUES (@dok, 1, 1, @ind, 7, 7, '23')",
                new SqlParameter("@dok", dok), new SqlParameter("@ind", indeks));
            string plik = Path.Combine(Path.GetTempPath(), "Stan-" + kod + ".txt");
            // "Maka pszenna typ 650" is cut to its first 16 characters.
            string name = "Maka pszenna typ"; // cut to the name length (16)

            // Sales-only: every active item, quantity 1, sent through upload.exe into the collector.
            File.Delete(Pamiec);
            using (var answers = new DialogAnswers())
            using (var form = new F_KolektorCipherLab(F_KolektorCipherLab.TransDirection.Export) { CollectorData = ItemsForCollector(true) })
            {
                Assert.Equal(DialogResult.OK, Run(form, "btnSave", answers));
                Assert.Empty(answers.Unanswered);
            }
            // Export line: name, code padded to 13 characters, then price and quantity with two
            // decimals.
            Assert.Contains(name + "," + kod.PadRight(13) + ",12.50,1.00", File.ReadAllLines(Pamiec, Cp1250));

            // With stock: the warehouse's stock, written only to a file the user names.
            using (var answers = new DialogAnswers())
            using (var form = new F_KolektorCipherLab(F_KolektorCipherLab.TransDirection.Export) { CollectorData = ItemsForCollector(false) })
            {
                // The Save file dialog is answered with plik, so the stock export goes to that
                // file.
                TowaryTests.FileDialog(answers, "Save", plik);
                Assert.Equal(DialogResult.OK, Run(form, "btnImportFromFile", answers));
                Assert.Empty(answers.Unanswered);
            }
            // The same item now carries its warehouse stock, 7.00, instead of 1.00.
            Assert.Contains(name + "," + kod.PadRight(13) + ",12.50,7.00", File.ReadAllLines(plik, Cp1250));
            File.Delete(plik);
        }
    }
}
