/*
 * Tests drive the printout window through its buttons against the shared test session, each on new
 * sales documents written by the same helper the sales window uses. NewDocument and Scalar write
 * the data, Open points the window at the program's templates and shows it, and DialogAnswers
 * answers the dialogs each action raises. The checks then read the preview text, the saved or
 * mailed PDF, the printer's output folder and the document's Druk flag. The mail test runs a local
 * Python SMTP debugging server and parses what it prints.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FRPrintingForm;
using gnCommonControls;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The printout window (F_PrintFR) as the sales window opens it after a document is settled
    /// (receipt DokumentSprzP1, invoice DokumentSprz1, CurrID = the document) and from the
    /// cash-settlement button (RozliczKas): preview, PDF, print, mail, settlement with service data.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class PrintoutsTests
    {
        public PrintoutsTests()
        {
            TestSession.Start();
        }

        /// <summary>
        /// A sales document of the session's warehouse, year and login, with two lines, made as the sales
        /// window makes it (P88Obrot_HelpersClass).
        /// </summary>
        private static int NewDocument(string typ, out string nrDokum)
        {
            // The number is the type's first two letters, eight hex digits of a new GUID and "/T",
            // so "PPA" gives something like "PP/3f9a0c1b/T", a fresh number on each call.
            nrDokum = typ.Substring(0, 2) + "/" + Guid.NewGuid().ToString("N").Substring(0, 8) + "/T";
            short mag = Convert.ToInt16(CommonInfo.CurrentIDContext);
            const int klient = 900001;
            // The customer is inserted only when its id is missing, so all documents of all tests
            // share one customer row.
            Scalar(@"INSERT INTO tblKlienci (IDOdbiorcy, IDPlatnika, Nazwa_Firmy, Akronim, Ulica, Miasto, Kod_Pocztowy, NIP, UID)
                     SELECT @kl, @kl, 'Klient Testowy', 'KLTEST', 'Polna 1', 'Radom', '26-600', '7960000000', @uid
                     WHERE NOT EXISTS (SELECT 1 FROM tblKlienci WHERE IDOdbiorcy = @kl)",
                new SqlParameter("@kl", klient), new SqlParameter("@uid", "{" + Guid.NewGuid() + "}"));
            foreach (string indeks in new[] { "CHLEB", "MASLO" })
            {
                // The two items on card WK 1 get the same guard, and each item's index is also
                // used as its name.
                Scalar(@"INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT) SELECT 1, @ind, @ind, 'szt', '23'
                         WHERE NOT EXISTS (SELECT 1 FROM tblKartOp WHERE WK = 1 AND Indeks = @ind)", new SqlParameter("@ind", indeks));
            }
            // The header uses the session's year and warehouse and today for every date, and
            // passes the test customer twice; the returned id is the document's row in tblDokSprz.
            int id = P88Obrot_HelpersClass.TworzNaglowekFaktury(CommonInfo.CurrentStringContext, mag, typ, nrDokum, DateTime.Today, DateTime.Today,
                klient, klient, "Gotówka", 0, DateTime.Today, false, string.Empty, false, string.Empty);
            Assert.True(id > 0);
            short lp = 1;
            foreach (var poz in new[] { new { Indeks = "CHLEB", Ilosc = 2m, Cena = 4.50m }, new { Indeks = "MASLO", Ilosc = 1m, Cena = 7.99m } })
            {
                Assert.Equal(string.Empty, P88Obrot_HelpersClass.TworzPozycjeFaktury(mag, klient, DateTime.Today, "PLN", true, id, lp++, 1,
                    poz.Indeks, string.Empty, string.Empty, poz.Ilosc, poz.Cena, 0m, "23", 0m, 0m, 0m, string.Empty));
            }
            return id;
        }

        /// <summary>
        /// Returns the first column of the first row from CommonInfo.Conn; for the inserts above
        /// that result is null and is ignored.
        /// </summary>
        private static object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (var cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The window as PrintIt opens it, its templates in the program's Wydruki folder, no data grid.</summary>
        private static F_PrintFR Open(F_PrintFR.zest kind, int id)
        {
            // CurrID picks the document to print; the settlement test passes -1 because it works
            // on a date range.
            var form = new F_PrintFR(kind) { CurrID = id };
            // The form looks for Wydruki beside the running executable; under the test host that is
            // the SDK's folder, so it is pointed at the program's own folder (the tests' output).
            typeof(F_PrintFR).GetField("reportPath", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Wydruki", "RENRONEX-OBROT"));
            form.Show();
            // The window keeps this choice in the user's settings; the tests set it themselves.
            form.Find<CheckBox>("chbShowPreviewTable").Checked = false;
            return form;
        }

        private static Form OpenForm(string name)
        {
            // Returns null when no open form has the name, which the mail test uses to check that
            // its window has closed.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name);
        }

        [Fact]
        public void PreviewShowsReceiptAndInvoiceWithTheirLines()
        {
            // Both kinds go through the same steps: receipts use type PPA and the "PARAGON" title,
            // invoices use FVP and "FAKTURA VAT".
            foreach (var kind in new[] { F_PrintFR.zest.DokumentSprzP1, F_PrintFR.zest.DokumentSprz1 })
            {
                string nr;
                int id = NewDocument(kind == F_PrintFR.zest.DokumentSprzP1 ? "PPA" : "FVP", out nr);
                using (var answers = new DialogAnswers())
                using (F_PrintFR form = Open(kind, id))
                {
                    form.Find<Button>("btnPreview").PerformClick();

                    // The preview is still open after PerformClick, so it is found by name and
                    // closed before the asserts; a failed check then cannot leave it open.
                    Form preview = OpenForm("PreviewForm");
                    Assert.NotNull(preview);
                    string text = preview.Find<TextBox>("tbRaport").Text;
                    preview.Close();
                    Assert.Empty(answers.Unanswered);
                    Assert.Contains((kind == F_PrintFR.zest.DokumentSprzP1 ? "PARAGON " : "FAKTURA VAT ") + nr, text);
                    Assert.Contains("CHLEB", text);
                    Assert.Contains("MASLO", text);
                }
            }
        }

        [Fact]
        public void SavesReceiptAsPdfWithNumberAndLines()
        {
            string nr;
            int id = NewDocument("PPA", out nr);
            string pdf = Path.Combine(Path.GetTempPath(), "paragon-" + Guid.NewGuid().ToString("N") + ".pdf");
            string proposed = null;
            // The save dialog is found by its title. Its name box is the exact ComboBox type whose
            // text ends in ".pdf", and the proposed name is kept before the temp path replaces it.
            using (var answers = new DialogAnswers().On(f => f.Text == "Zapisz raport do formatu PDF", f =>
            {
                ComboBox name = f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text.EndsWith(".pdf"));
                proposed = name.Text;
                name.Text = pdf;
                DialogAnswers.Click(f, "Save");
            }))
            using (F_PrintFR form = Open(F_PrintFR.zest.DokumentSprzP1, id))
            {
                form.Find<Button>("btnSaveToPDF").PerformClick();
                Assert.Empty(answers.Unanswered);
            }

            // The number contains slashes, so the expected name goes through the same
            // GetSafeFileName.
            Assert.Equal(CommonInfo.GetSafeFileName("Paragon_" + nr + ".pdf"), proposed);
            string text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", text);
            // A PDF writes text strings inside parentheses, so "(PARAGON " finds the title as a
            // string in the file.
            Assert.Contains("(PARAGON " + nr, text);
            Assert.Contains("CHLEB", text);
            Assert.Contains("MASLO", text);
            File.Delete(pdf);
        }

        [Fact]
        public void PrintGoesToThePrinterAndMarksTheDocumentPrinted()
        {
            // Jobs land in PRINTER_DIR/out, or in /tmp/renronex-printer/out when that variable is
            // unset; the file count taken first lets a new job be told apart from older ones.
            string outDir = Path.Combine(Environment.GetEnvironmentVariable("PRINTER_DIR") ?? "/tmp/renronex-printer", "out");
            string nr;
            int id = NewDocument("PPA", out nr);
            // A new document starts with Druk false, so a true value afterwards can only come from
            // this print.
            Assert.False(Convert.ToBoolean(Scalar("SELECT Druk FROM tblDokSprz WHERE ID = @id", new SqlParameter("@id", id))));
            int jobs = Directory.GetFiles(outDir).Length;

            using (var answers = new DialogAnswers())
            using (F_PrintFR form = Open(F_PrintFR.zest.DokumentSprzP1, id))
            {
                Assert.Equal("RENRONEX-Druk", form.Find<ComboBox>("cbPrinters").Text);
                form.Find<NumericUpDown>("nudIleKopii").Value = 1;
                form.Find<Button>("btnPrint").PerformClick();
                Assert.Empty(answers.Unanswered);
            }

            Assert.True(Convert.ToBoolean(Scalar("SELECT Druk FROM tblDokSprz WHERE ID = @id", new SqlParameter("@id", id))));
            // WaitFor polls the folder for up to about ten seconds for one more file.
            Assert.True(WaitFor(() => Directory.GetFiles(outDir).Length > jobs), "the printer got no job");
        }

        [Fact]
        public void PrintingAnotherDocumentLeavesAnEarlierPreviewedOneUnprinted()
        {
            string nrA, nrB;
            int a = NewDocument("PPA", out nrA);
            int b = NewDocument("PPA", out nrB);
            using (var answers = new DialogAnswers())
            {
                using (F_PrintFR form = Open(F_PrintFR.zest.DokumentSprzP1, a))
                {
                    form.Find<Button>("btnPreview").PerformClick();
                    OpenForm("PreviewForm").Close();
                    form.Find<Button>("btnExit").PerformClick();
                }
                using (F_PrintFR form = Open(F_PrintFR.zest.DokumentSprzP1, b))
                {
                    form.Find<Button>("btnPrint").PerformClick();
                }
                Assert.Empty(answers.Unanswered);
            }

            Assert.True(Convert.ToBoolean(Scalar("SELECT Druk FROM tblDokSprz WHERE ID = @id", new SqlParameter("@id", b))));
            Assert.False(Convert.ToBoolean(Scalar("SELECT Druk FROM tblDokSprz WHERE ID = @id", new SqlParameter("@id", a))));
        }

        [Fact]
        public void MailsThePdfThroughSmtp()
        {
            int port = FreePort();
            // -u makes Python write unbuffered, so each line the debugging server prints reaches
            // OutputDataReceived at once.
            var smtpd = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:" + port)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            var received = new StringBuilder();
            // Output arrives on another thread, so the builder is locked here and wherever it is
            // read.
            smtpd.OutputDataReceived += (s, e) => { lock (received) received.AppendLine(e.Data); };
            smtpd.BeginOutputReadLine();
            try
            {
                // The window must not try to send before the server accepts connections.
                Assert.True(WaitFor(() => CanConnect(port)), "no SMTP server");
                CommonInfo.SMTPEmail = "sklep@example.com";
                CommonInfo.SMTPSerwer = "127.0.0.1";
                CommonInfo.SMTPPort = port;
                CommonInfo.SMTPEnc = "brak";
                CommonInfo.SMTPAuth = false;

                string nr;
                int id = NewDocument("FVP", out nr);
                // Only the message box that asks about sending the PDF is answered with Yes; any
                // other dialog stays in Unanswered.
                using (var answers = new DialogAnswers().On(
                    f => DialogAnswers.IsMessageBox(f) && DialogAnswers.MessageText(f).StartsWith("Czy chcesz wysłać raport PDF"),
                    f => DialogAnswers.Click(f, "Yes")))
                using (F_PrintFR form = Open(F_PrintFR.zest.DokumentSprz1, id))
                {
                    form.Find<Button>("btnSendEMAIL").PerformClick();

                    Form mail = OpenForm("F_SendMail");
                    Assert.NotNull(mail);
                    Assert.Equal("Faktura_" + nr, mail.Find<TextBox>("tbTemat").Text);
                    mail.Find<TextBox>("tbDo").Text = "klient@example.com";
                    mail.Find<Button>("btnWyslij").PerformClick();
                    Assert.Empty(answers.Unanswered);
                    Assert.Null(OpenForm("F_SendMail"));
                }

                // The debugging server prints "END MESSAGE" after each mail, so the whole message,
                // attachment included, is then in the buffer.
                Assert.True(WaitFor(() => { lock (received) return received.ToString().Contains("END MESSAGE"); }), "no mail arrived");
                string message = received.ToString();
                Assert.Contains("klient@example.com", message);
                Assert.Contains("Faktura_" + nr, message);
                string pdf = Attachment(message);
                Assert.StartsWith("%PDF-", pdf);
                Assert.Contains("(FAKTURA VAT " + nr, pdf);
                Assert.Contains("CHLEB", pdf);
            }
            finally
            {
                // The server is stopped even when an assertion fails.
                smtpd.Kill();
                smtpd.WaitForExit();
            }
        }

        /// <summary>The attached file from the debugging server's print-out (one b'...' line each).</summary>
        private static string Attachment(string message)
        {
            // Python prints byte lines wrapped as b'...'; trimming the line and removing that
            // wrapper gives back the MIME lines as they were sent.
            string[] lines = message.Split('\n').Select(l => Regex.Replace(l.Trim(), @"^b'(.*)'$", "$1")).ToArray();
            // If no attachment header is found, start is -1 and the FindIndex call below throws
            // ArgumentOutOfRangeException.
            int start = Array.FindIndex(lines, l => l.StartsWith("Content-Disposition: attachment", StringComparison.OrdinalIgnoreCase));
            var base64 = new StringBuilder();
            // The base64 body starts after the first empty line that follows the header and ends
            // at the next line starting with "--", the MIME boundary.
            for (int i = Array.FindIndex(lines, start, l => l.Length == 0) + 1; i < lines.Length && !lines[i].StartsWith("--"); i++)
                base64.Append(lines[i]);
            return Encoding.GetEncoding(28591).GetString(Convert.FromBase64String(base64.ToString()));
        }

        [Fact]
        public void CashSettlementForADateRangeWithTheServiceData()
        {
            string nr;
            int id = NewDocument("PPA", out nr);
            string query = null;
            int rows = -1;
            decimal kwota = -1;
            // Two dialogs come up in turn. The service-data window takes a key for its shown
            // number and then shows the query, and the preview table lists the documents with
            // NrDokum and Kwota columns.
            using (var answers = new DialogAnswers()
                .On(f => f is F_ShowSpecialData, f =>
                {
                    f.Find<TextBox>("tbKlucz").Text = ServiceKey(f.Find<TextBox>("tbSekretnaLiczba").Text);
                    f.Find<Button>("btnOdkoduj").PerformClick();
                    query = f.Find<TextBox>("tbSpecialData").Text;
                    f.Close();
                })
                .On(f => f is F_PreviewTable, f =>
                {
                    var grid = f.Find<DataGridView>("dgDane");
                    // First throws when no row carries the document's number, so a missing
                    // document fails the test here.
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["NrDokum"].Value == nr);
                    rows = grid.Rows.Count;
                    kwota = Convert.ToDecimal(row.Cells["Kwota"].Value);
                    f.Close();
                }))
            using (F_PrintFR form = Open(F_PrintFR.zest.RozliczKas, -1))
            {
                form.Find<gnDateTimePicker>("dtpOdDnia").Value = DateTime.Today.AddDays(-7);
                form.Find<gnDateTimePicker>("dtpDoDnia").Value = DateTime.Today;
                // Open turned this option off, and it is switched back on so that the
                // F_PreviewTable dialog is expected.
                form.Find<CheckBox>("chbShowPreviewTable").Checked = true;

                // F8 is sent straight to the private KeyDown handler, with the form as the sender.
                typeof(F_PrintFR).GetMethod("F_PrintFR_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, new KeyEventArgs(Keys.F8) });
                Assert.Empty(answers.Unanswered);
            }

            Assert.Contains("BETWEEN '" + DateTime.Today.AddDays(-7).ToString("yyyyMMdd") + "' AND '" + DateTime.Today.ToString("yyyyMMdd") + "'", query);
            Assert.True(rows >= 1);
            // 2 x 4.50 + 1 x 7.99 = 16.99, the two lines written by NewDocument.
            Assert.Equal(2 * 4.50m + 7.99m, kwota);
        }

        private static readonly string[] Numbers = { "zero", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć" };

        /// <summary>
        /// The key is the digit sum taken modulo 10 and given as a word, so "47" gives 11, then 1,
        /// then "jeden".
        /// </summary>
        private static string ServiceKey(string shown)
        {
            int sum = 0;
            foreach (char c in shown)
                sum += c - '0';
            return Numbers[sum % 10];
        }

        /// <summary>
        /// Tries up to 100 times 100 ms, calling DoEvents between tries so the open windows keep
        /// handling messages, and then returns one final check.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port, and stopping the listener releases that
            // port for the server.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static bool CanConnect(int port)
        {
            try
            {
                // A refused connection raises SocketException and counts as not listening yet.
                using (var c = new TcpClient())
                {
                    c.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
