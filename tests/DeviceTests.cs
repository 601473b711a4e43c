using System.IO;
using GalvaRa;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The fiscal printer and the scale through the program's own device classes, against the
    /// stand-ins that tests/run starts (stubs/devices.sh) on /tmp/renronex-fiscal and /tmp/renronex-scale;
    /// one printer, so the printer tests run one at a time with the other database tests.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class FiscalPrinterTests
    {
        private const string Port = "/tmp/renronex-fiscal";
        private const string Log = "/tmp/renronex-fiscal.log";

        private static FiscalLib Open()
        {
            var fl = new FiscalLib(Port, FiscalLib.FiscalProtocol.Novitus, FiscalLib.CodePage.Mazovia) { DelayTime = 200 };
            Assert.True(fl.ComPortOpened);
            Assert.True(fl.SendDLE().ONL);
            Assert.False(fl.SendENQ().PAR);
            return fl;
        }

        /// <summary>Waits for the printer to confirm the close, reads its printout number, and
        /// returns what the stand-in logged since <paramref name="from"/>.</summary>
        private static string Finish(FiscalLib fl, long from, out string number)
        {
            for (int i = 0; i < 20 && !fl.SendENQ().CMD; i++)
                System.Threading.Thread.Sleep(200);
            number = fl.GetLastParNo();
            fl.CloseConnection();
            using (var f = new FileStream(Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(from, SeekOrigin.Begin);
                return new StreamReader(f).ReadToEnd();
            }
        }

        private static long LogSize() => File.Exists(Log) ? new FileInfo(Log).Length : 0;

        [Fact]
        public void ReceiptReachesThePrinterWithItsLinesLettersAndTotal()
        {
            long from = LogSize();
            FiscalLib fl = Open();
            fl.SendDeviceInfo(false);
            fl.ParagonStart(0, FiscalLib.BuyerIDType.NIP, "", "PA/0001/26", "", "");
            fl.ParagonLine(1, "Chleb żytni", "2.000", "A", 3.50m, 7.00m);
            fl.ParagonLine(2, "Mleko", "1.000", "B", 2.99m, 2.99m);
            fl.ParagonEndSimple(1, 0, 0m, 9.99m);
            string log = Finish(fl, from, out string number);

            Assert.Contains("PARAGON FISKALNY  nr wydruku " + number, log);
            Assert.Matches(@"1\. Chleb żytni +2\.000 x +3\.50 = +7\.00 A", log);
            Assert.Matches(@"2\. Mleko +1\.000 x +2\.99 = +2\.99 B", log);
            Assert.Contains("SUMA PLN: 9.99", log);
            Assert.True(int.Parse(number) > 0);
        }

        [Fact]
        public void InvoiceReachesThePrinter()
        {
            long from = LogSize();
            FiscalLib fl = Open();
            fl.InvoiceStart(0, "5260250995", new[] { "Sklep Testowy Sp. z o.o.", "ul. Polna 1", "00-001 Warszawa" }, true, false,
                "FVP/0001/26", "31-12-2026", "gotówka", "", "", "FVP/0001/26");
            fl.ParagonLine(1, "Kawa", "3.000", "A", 4.10m, 12.30m);
            fl.IvoiceEnd(1, false, "", "Jan Kowalski", 12.30m, 12.30m, "", "", "");
            string log = Finish(fl, from, out string number);

            Assert.Contains("FAKTURA  nr wydruku " + number, log);
            Assert.Contains("Faktura nr FVP/0001/26", log);
            Assert.Contains("Nabywca: Sklep Testowy Sp. z o.o.", log);
            Assert.Contains("NIP nabywcy: 5260250995", log);
            Assert.Matches(@"1\. Kawa +3\.000 x +4\.10 = +12\.30 A", log);
            Assert.Contains("SUMA PLN: 12.30", log);
            Assert.Contains("Wystawił: Jan Kowalski", log);
        }

        [Fact]
        public void CashierLogsInAndOut()
        {
            long from = LogSize();
            var fl = new FiscalLib(Port, FiscalLib.FiscalProtocol.Novitus, FiscalLib.CodePage.Mazovia);
            fl.LoginCashier("Anna Wiśniewska", "0");
            fl.LogoutCashier("Anna Wiśniewska", "0");
            string log = Finish(fl, from, out _);

            Assert.Contains("Kasjer zalogowany: Anna Wiśniewska (kasa 0)", log);
            Assert.Contains("Kasjer wylogowany: Anna Wiśniewska (kasa 0)", log);
        }
    }

    public class ScaleTests
    {
        [Fact]
        public void WeightIsReadFromTheScale()
        {
            File.WriteAllText("/tmp/renronex-scale.weight", "1.250");
            var dibal = new lanroVio.DibalAP1("/tmp/renronex-scale");
            Assert.True(dibal.ComPortOpened);
            Assert.True(dibal.SendENQ());
            lanroVio.DibalAP1.WeightInfo w = dibal.GetWeight();
            dibal.CloseCOMPort();

            Assert.True(w.state);
            Assert.Equal(1.250m, w.weight);
        }
    }
}
