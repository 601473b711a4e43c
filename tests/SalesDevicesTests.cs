using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The main window's jobs with the devices: the scale into the quantity, the fiscal receipt, the cashier's
    /// login and logout, exit. Against the stand-ins stubs/devices.sh starts (tests/run): the fiscal printer on
    /// /tmp/renronex-fiscal (its log /tmp/renronex-fiscal.log), the scale on /tmp/renronex-scale.
    /// Each test makes its item (card 1, central price 10.00, VAT 23) and a delivery of 10 at 5.00.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class SalesDevicesTests : IDisposable
    {
        private const string Log = "/tmp/renronex-fiscal.log";
        private static readonly string[] Drukarka = { "UseFiscalPrinter=T", "FiscalPrinterPort=/tmp/renronex-fiscal", "FiscalProtocol=Novitus",
            "FiscalCodePage=Mazovia", "DelayFiscComm=200", "FiscalVATValues=23|8|5|0|ZW|N/A" };
        private readonly string indeks = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
        private F_Main okno;

        public SalesDevicesTests()
        {
            TestSession.Start();
            SalesTests.NowyTowar(indeks, "Towar " + indeks, 10m, "kg");
        }

        public void Dispose()
        {
            if (okno != null && !okno.IsDisposed)
                okno.Dispose();
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = kultura;
            var ustawienia = new FormSettingStore("F_Main");
            foreach (var u in new[] { "UseDocMag=N", "UseFiscalPrinter=N", "FiscalPrinterPort=", "UseScale=N", "ScalePort=" })
                ustawienia.SetGlobalAppSettingValue(u.Split('=')[0], u.Split('=')[1]);
            GalvaRa.FiscalParams.UseFiscalPrinter = false;
        }

        /// <summary>The printer's log since the offset, once it shows the text (the cashier commands get no answer awaited).</summary>
        private static string LogZ(long od, string tekst)
        {
            for (int i = 0; i < 50 && !LogOd(od).Contains(tekst); i++)
                System.Threading.Thread.Sleep(100);
            return LogOd(od);
        }

        private static long Koniec() => File.Exists(Log) ? new FileInfo(Log).Length : 0;

        private static string LogOd(long od)
        {
            using (var f = new FileStream(Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(od, SeekOrigin.Begin);
                return new StreamReader(f).ReadToEnd();
            }
        }

        private System.Data.DataRowView Biezacy => (System.Data.DataRowView)((BindingSource)typeof(F_Main).GetField("bs", SalesTests.Prywatne).GetValue(okno)).Current;

        /// <summary>Settings (gear button) saved as they are.</summary>
        private void Ustawienia()
        {
            using (new DialogAnswers().On(f => f is F_Parametry, f => f.Find<Button>("btnSave").PerformClick()))
                okno.Find<Button>("btnUstawienia").PerformClick();
        }

        /// <summary>Types the item's index and leaves the field (its check fills the line: name, price, kg with 3 places).</summary>
        private void Towar()
        {
            TextBox tbIndeks = okno.Find<TextBox>("tbIndeks");
            tbIndeks.Text = indeks;
            typeof(F_Main).GetMethod("tbIndeks_Validating", SalesTests.Prywatne).Invoke(okno, new object[] { tbIndeks, new CancelEventArgs() });
        }

        private void Waz(string kg)
        {
            File.WriteAllText("/tmp/renronex-scale.weight", kg);
            okno.Find<Button>("btnGetWeight").PerformClick();
        }

        [Fact]
        public void ScaleFillsTheQuantityAlsoAfterSettings()
        {
            okno = SalesTests.Otworz("UseScale=T", "ScalePort=/tmp/renronex-scale");
            okno.Find<Button>("btnNew").PerformClick();
            Towar();
            Ustawienia();
            Waz("1.250");
            Assert.Equal("1.250", okno.Find<TextBox>("tbIlosc").Text);

            // Settings close the scale's port; the next weighing opens it again.
            Ustawienia();
            Waz("0.480");
            Assert.Equal("0.480", okno.Find<TextBox>("tbIlosc").Text);
        }

        [Fact]
        public void SettledReceiptIsFiscalisedWithoutAComputerCopy()
        {
            okno = SalesTests.Otworz(Drukarka);
            okno.Find<Button>("btnNew").PerformClick();
            int id = (int)Biezacy["ID"];
            Towar();
            okno.Find<TextBox>("tbIlosc").Text = "2";
            okno.Find<Button>("btnAddPos").PerformClick();
            long od = Koniec();

            bool wydruk = false;
            using (new DialogAnswers()
                .On(f => f is F_DokSprzedazy_Rozlicz, f =>
                {
                    f.Find<gnTextBoxCtrl>("tbKwotaZaplatyGlowna").Text = "50";
                    f.Find<Button>("btnSave").PerformClick();
                })
                .On(f => f is FRPrintingForm.F_PrintFR, f => { wydruk = true; f.DialogResult = DialogResult.Cancel; }))
                okno.Find<Button>("btnPrint").PerformClick();

            Assert.False(wydruk);
            Assert.Equal("T", Biezacy["DF"]);
            string log = LogOd(od);
            Assert.Contains("PARAGON FISKALNY  nr wydruku " + SalesTests.Sql("SELECT NrWydrFisk FROM tblDokSprz WHERE ID = @p0", id), log);
            Assert.Matches(@"1\. Towar " + indeks + @" +2\.000 x +10\.00 = +20\.00 A", log);
            // The cash kept (paid less the change), as the settlement books it.
            Assert.Contains("Gotówka: 20.00", log);
        }

        private const string Zalogowany = "Kasjer zalogowany: Administrator (kasa 0)", Wylogowany = "Kasjer wylogowany: Administrator (kasa 0)";

        [Fact]
        public void CashierLogsInAtStartAndOutOnExitWhichClosesTheProgram()
        {
            long od = Koniec();
            okno = SalesTests.Otworz(Drukarka);
            Assert.Contains(Zalogowany, LogZ(od, Zalogowany));

            od = Koniec();
            okno.Find<Button>("btnExit").PerformClick();
            // FormClosed's Application.Exit closes every window and posts a quit message; the test host runs no
            // message loop of the program, so it is taken off the queue here, or the next test's dialog would end at once.
            Application.DoEvents();

            Assert.Contains(Wylogowany, LogZ(od, Wylogowany));
            Assert.True(okno.IsDisposed);
            Assert.Empty(Application.OpenForms);
        }
    }
}
