/*
 * Drives the fiscal printer and scale code over named ports, then checks what the device side
 * wrote to its log file and what the program stored in the database. Each printer test's
 * constructor sets the shared FiscalParams and replaces its own rows, so every test starts from
 * the same items and buyer. A test notes the log's length before the call and reads only what
 * comes after it. CreateFiscalBill is given a document ID, and the printout must show that
 * document's lines and buyer, while the document gets back the fiscal number and date.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using GalvaRa;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The fiscal printer and the scale through the program's own classes, against the stand-ins that
    /// tests/run starts (stubs/devices.sh) on /tmp/renronex-fiscal and /tmp/renronex-scale. One printer:
    /// the printer tests run one at a time with the other database tests. Rows: card 1 items FD-*,
    /// customer 7101, documents */FD.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class FiscalPrinterTests
    {
        private const string Port = "/tmp/renronex-fiscal";
        private const string Log = "/tmp/renronex-fiscal.log";

        public FiscalPrinterTests()
        {
            // Started first, because every helper below runs on CommonInfo.Conn.
            TestSession.Start();
            // F_Main.UstawDrukFisk's settings: the printer on the stand-in's port, its VAT letters A..F.
            FiscalParams.UseFiscalPrinter = true;
            FiscalParams.FiscalPrinterPort = Port;
            // A rate's position in this list gives its printed VAT letter: 23 is A, 8 is B, and so
            // on.
            FiscalParams.FiscalVATValues = "23|8|5|0|ZW|N/A";
            FiscalParams.DelayFiscComm = 200;
            // xUnit builds a new instance for each test, so these deletes remove the previous
            // test's rows, including documents it printed, before the same keys are inserted
            // again.
            Sql("DELETE FROM tblDokSprz WHERE NrDokum LIKE '%/FD'");
            Sql("DELETE FROM tblKartOp WHERE Indeks LIKE 'FD-%'");
            Sql("DELETE FROM tblKlienci WHERE IDOdbiorcy = 7101");
            Sql("INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT) VALUES (1, 'FD-SER', @p0, 'kg', '23'), (1, 'FD-MLEKO', @p1, 'szt', '8')",
                "Ser żółty", "Mleko 2%");
            Sql("INSERT INTO tblKlienci (IDOdbiorcy, Nazwa_Firmy, Akronim, Ulica, Kod_Pocztowy, Miasto, NIP, UID) VALUES (7101, @p0, 'FD', @p1, '00-950', @p2, @p3, @p4)",
                "Hurtownia Spożywcza Sp. z o.o.", "ul. Polna 1", "Warszawa", "526-025-09-95", Guid.NewGuid().ToString());
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row, which is how an INSERT with
        /// OUTPUT INSERTED.ID returns the new key. For plain statements the result is ignored.
        /// </summary>
        private static object Sql(string sql, params object[] values)
        {
            using (var cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A settled document of the type: 0.750 kg of cheese (23%) and 2 milk (8%), 29.98 in all.</summary>
        private static int Document(string typ, string nrDokum, int platnik)
        {
            // Zatw = 1 marks the document settled. @p3 sets every date to today, and @p4 makes the
            // customer both payer and recipient.
            int id = Convert.ToInt32(Sql("INSERT INTO tblDokSprz (RokObr, Nr_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, " +
                "TerminZaplaty, SposobZaplaty, Zatw) OUTPUT INSERTED.ID VALUES (@p0, 1, @p1, @p2, @p3, @p3, @p4, @p4, @p3, 'Gotówka', 1)",
                DateTime.Today.Year.ToString(), typ, nrDokum, DateTime.Today, platnik));
            // 0.750 x 32.00 = 24.00 at 23%, plus 2 x 2.99 = 5.98 at 8%, gives the 29.98 total.
            Sql("INSERT INTO tblDokSprzSzcz (ID_DokSprz, LP, WK, Indeks, Ilosc, Cena, VAT) VALUES (@p0, 1, 1, 'FD-SER', 0.750, 32.00, '23'), " +
                "(@p0, 2, 1, 'FD-MLEKO', 2, 2.99, '8')", id);
            return id;
        }

        /// <summary>
        /// A missing log counts as length 0, so the first read starts at the beginning.
        /// </summary>
        private static long LogSize() => File.Exists(Log) ? new FileInfo(Log).Length : 0;

        private static string LogSince(long from)
        {
            // ReadWrite sharing allows reading while the device process still has the file open
            // for writing.
            using (var f = new FileStream(Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Skips the output of earlier calls, so the assertions see only this call's
                // output.
                f.Seek(from, SeekOrigin.Begin);
                return new StreamReader(f).ReadToEnd();
            }
        }

        /// <summary>The printed lines, their VAT letters and the total; the document's fiscal number and date.</summary>
        private static void AssertPrinted(string log, int id, string kind)
        {
            // The patterns allow any run of spaces between columns, since the printed lines are
            // padded.
            Assert.Matches(@"1\. Ser żółty +0\.750 x +32\.00 = +24\.00 A", log);
            Assert.Matches(@"2\. Mleko 2% +2 x +2\.99 = +5\.98 B", log);
            Assert.Contains("SUMA PLN: 29.98", log);
            // The fiscal number the program stored must be the one printed after the document
            // kind.
            int number = Convert.ToInt32(Sql("SELECT NrWydrFisk FROM tblDokSprz WHERE ID = @p0", id));
            Assert.Contains(kind + "  nr wydruku " + number, log);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Sql("SELECT DataFisk FROM tblDokSprz WHERE ID = @p0", id)));
        }

        [Fact]
        public void SettledReceiptPrintsAndGetsItsFiscalNumberAndDate()
        {
            int id = Document("PPA", "PA/0001/FD", 1);
            long from = LogSize();

            // Paying 30.00 in cash against 29.98 leaves the 0.02 change. If the call fails, the
            // message boxes closed during it become the assertion message.
            Assert.True(P88Obrot_HelpersClass.CreateFiscalBill(false, id, "", 30.00M, 0M, 0M, 0.02M, ""), string.Join("; ", TestSession.ClosedMessages));

            string log = LogSince(from);
            AssertPrinted(log, id, "PARAGON FISKALNY");
            Assert.Contains("PA/0001/FD", log);
            Assert.Contains("Gotówka: 30.00", log);
            Assert.Contains("Reszta: 0.02", log);
        }

        [Fact]
        public void InvoicePrintsAsFiscalWithItsBuyer()
        {
            // Payer 7101 is the buyer inserted in the constructor, whose name, postcode, city and
            // NIP must appear on the invoice.
            int id = Document("FVP", "FV/0001/FD", 7101);
            long from = LogSize();

            // Paid exactly the total, so the printout reports payment in full.
            Assert.True(P88Obrot_HelpersClass.CreateFiscalBill(true, id, "", 29.98M), string.Join("; ", TestSession.ClosedMessages));

            string log = LogSince(from);
            AssertPrinted(log, id, "FAKTURA");
            Assert.Contains("Faktura nr FV/0001/FD", log);
            Assert.Contains("Nabywca: Hurtownia Spożywcza Sp. z o.o.", log);
            Assert.Contains("Nabywca: 00-950 Warszawa", log);
            Assert.Contains("NIP nabywcy: 526-025-09-95", log);
            Assert.Contains("Zapłata: w całości", log);
        }

        [Fact]
        public void InvoiceForABuyerOfSixLinesWithARegistrationNumberAndAnExemptSlotFirstPrints()
        {
            // The exempt slot comes before the 5% one (C is ZW, D is 5).
            FiscalParams.FiscalVATValues = "23|8|ZW|5|0|N/A";
            // A six-line name. Only its last line is checked on the printout, alongside the
            // postcode and city.
            Sql("UPDATE tblKlienci SET Nazwa_Firmy = @p0 WHERE IDOdbiorcy = 7101", "Linia 1\r\nLinia 2\r\nLinia 3\r\nLinia 4\r\nLinia 5\r\nLinia 6");
            int id = Document("FVP", "FV/0002/FD", 7101);
            // A third line at 5% raises the total to 29.98 + 4.00 = 33.98, the amount paid below.
            Sql("INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT) VALUES (1, 'FD-CHLEB', 'Chleb', 'szt', '5')");
            Sql("INSERT INTO tblDokSprzSzcz (ID_DokSprz, LP, WK, Indeks, Ilosc, Cena, VAT) VALUES (@p0, 3, 1, 'FD-CHLEB', 1, 4.00, '5')", id);
            long from = LogSize();

            // The last argument is the value the test name calls a registration number.
            Assert.True(P88Obrot_HelpersClass.CreateFiscalBill(true, id, "", 33.98M, 0M, 0M, 0M, "KR 4711"), string.Join("; ", TestSession.ClosedMessages));

            string log = LogSince(from);
            Assert.Matches(@"3\. Chleb +1 x +4\.00 = +4\.00 D", log);
            Assert.Contains("Nabywca: Linia 6", log);
            Assert.Contains("Nabywca: 00-950 Warszawa", log);
        }

        [Fact]
        public void CashierLogsInAndOut()
        {
            long from = LogSize();
            // Opened directly with the Novitus protocol and the Mazovia code page, which carries
            // the Polish letters of the cashier's name.
            var fl = new FiscalLib(Port, FiscalLib.FiscalProtocol.Novitus, FiscalLib.CodePage.Mazovia);
            fl.LoginCashier("Anna Wiśniewska", "0");
            fl.LogoutCashier("Anna Wiśniewska", "0");
            fl.SendENQ();
            fl.CloseConnection();

            string log = LogSince(from);
            Assert.Contains("Kasjer zalogowany: Anna Wiśniewska (kasa 0)", log);
            Assert.Contains("Kasjer wylogowany: Anna Wiśniewska (kasa 0)", log);
        }

        [Fact]
        public void APrinterErrorReachesTheProgram()
        {
            var fl = new FiscalLib(Port, FiscalLib.FiscalProtocol.Novitus, FiscalLib.CodePage.Mazovia);
            // Closing a receipt that was never opened: the printer answers the error query with 29.
            fl.ParagonEndSimple(1, 0, 0M, 0M);
            fl.CloseConnection();
            // ErrorCode is read after CloseConnection, so the code is still available once the
            // port is closed.
            Assert.Equal(29, fl.ErrorCode);
        }
    }

    /// <summary>
    /// Not in the database collection; it needs only the scale port and a weight file.
    /// </summary>
    public class ScaleTests
    {
        [Fact]
        public void WeightIsReadFromTheScale()
        {
            // The weight the scale side reports is written before the port opens.
            File.WriteAllText("/tmp/renronex-scale.weight", "1.250");
            var dibal = new DibalAP1("/tmp/renronex-scale");
            Assert.True(dibal.ComPortOpened);
            // The scale must answer ENQ before the weight is requested.
            Assert.True(dibal.SendENQ());
            DibalAP1.WeightInfo w = dibal.GetWeight();
            dibal.CloseCOMPort();

            // state true marks a valid reading, and the weight keeps the three decimals of 1.250.
            Assert.True(w.state);
            Assert.Equal(1.250m, w.weight);
        }
    }
}
