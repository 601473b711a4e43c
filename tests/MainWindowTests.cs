using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lanroVio;
using TorsaTec;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The main window as Program starts it: F_Main's own start (StartAppLogin) up to the licence, and behind the
    /// licence the steps F_Main runs after login (warehouse, fiscal years, today's documents). Those steps are
    /// private and run only inside StartAppLogin, so the tests call them by name.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class MainWindowTests : IDisposable
    {
        private const short Mag = 62;

        public MainWindowTests()
        {
            TestSession.Start();
            Usun();
            Sql("INSERT INTO tslMagazyn (Nr_Mag, Nazwa, MetodaRozchodu, LiczycWStu) VALUES (@p0, 'Hurtownia 62', 1, false)", Mag);
        }

        public void Dispose()
        {
            Usun();
            TestSession.Start();
        }

        private static void Usun()
        {
            Sql("DELETE FROM tblDokSprz WHERE Nr_Mag = @p0", Mag);
            Sql("DELETE FROM tslMagazyn WHERE Nr_Mag = @p0", Mag);
        }

        private static object Sql(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        private static object Wywolaj(F_Main okno, string metoda, params object[] args)
        {
            return typeof(F_Main).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, args);
        }

        private static T Pole<T>(F_Main okno, string nazwa)
        {
            return (T)typeof(F_Main).GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
        }

        [Fact]
        public void TheStartLogsInShowsTheUserAndConnectionAndStopsAtTheActivationOfTheDemoLicence()
        {
            CommonInfo.ExecuteNonQuerySQL("DELETE FROM toolSysLicencja");
            bool aktywacja = false;
            using (var okno = new F_Main(new string[0]))
            using (var answers = new DialogAnswers()
                .On(f => f is F_Login, f =>
                {
                    f.Find<TextBox>("tbLogin").Text = "admin";
                    f.Find<TextBox>("tbHaslo").Text = "admin";
                    f.Find<Button>("btnOK").PerformClick();
                })
                .On(f => f is F_LicActivator, f =>
                {
                    aktywacja = true;
                    f.Find<TextBox>("tbNumer").Text = "1234567890";
                    f.Find<Button>("btnOK").PerformClick();
                }))
            {
                Assert.False((bool)Wywolaj(okno, "StartAppLogin"));
                Application.DoEvents();

                Assert.Equal("Witaj, ADMINISTRATOR @", Pole<ToolStripStatusLabel>(okno, "lblLoggedUser").Text);
                Assert.Equal("RENRONEX", Pole<ToolStripStatusLabel>(okno, "lblCurrentConnection").Text);
                Assert.StartsWith("Licencja nr: DEMO ważna do ", Pole<ToolStripStatusLabel>(okno, "lblLicencja").Text);
                Assert.True(aktywacja);
                Assert.Contains(answers.Unanswered, m => m.Contains("Aktywacja nie powiodła się"));
            }
            Assert.Equal(DBNull.Value, CommonInfo.ReturnSingleValueFromSQL("SELECT IDAktywacji FROM toolSysLicencja"));
        }

        [Fact]
        public void TheWarehouseChosenAtTheStartIsTheWindowsAndIsKept()
        {
            CommonInfo.CurrentIDContext = null;
            using (var okno = new F_Main(new string[0]))
            using (new DialogAnswers().On(f => f is F_WyborMagazynu, f =>
            {
                var dgv = f.Find<DataGridView>("dgvMagazyny");
                dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt16(r.Cells[0].Value) == Mag).Cells[0];
                f.Find<Button>("btnOK").PerformClick();
            }))
            {
                Wywolaj(okno, "WybierzMagazyn");
                Wywolaj(okno, "UstawInfoMagazyn");

                Assert.Equal(Mag, CommonInfo.CurrentIDContext);
                Assert.Equal("62", new FormSettingStore("F_Main").GetGlobalAppSettingValue("Magazyn", "-1"));
                Assert.Equal("Mag: 62 - Hurtownia 62", Pole<ToolStripStatusLabel>(okno, "lblCurrMag").Text);
            }
            new FormSettingStore("F_Main").SetGlobalAppSettingValue("Magazyn", "-1");
        }

        [Fact]
        public void BehindTheLicenceTheWindowListsTheFiscalYearsAndTodaysDocuments()
        {
            CommonInfo.CurrentIDContext = Mag;
            string rok = CommonInfo.CurrentStringContext;
            const string wstaw = @"INSERT INTO tblDokSprz (RokObr, Nr_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, TerminZaplaty, SposobZaplaty, Uzytkownik)
                VALUES (@p0, @p1, 'PPA', @p2, @p3, @p3, -1, -1, @p3, 'Gotówka', 'admin')";
            Sql(wstaw, rok, Mag, "PPA/0001/0062", DateTime.Today);
            Sql(wstaw, rok, Mag, "PPA/0000/0062", DateTime.Today.AddDays(-40));

            using (var okno = new F_Main(new string[0]))
            {
                // Shown would log in (StartUpApplication); the test starts behind the licence.
                okno.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), okno, typeof(F_Main).GetMethod("F_Main_Shown", BindingFlags.Instance | BindingFlags.NonPublic));
                okno.Show();
                Wywolaj(okno, "UstawRokObrotowy");
                Wywolaj(okno, "UstawInfoMagazyn");
                Wywolaj(okno, "UstawKodyDok");
                okno.Find<ComboBox>("cbMiesiac").SelectedIndex = 0;
                okno.LoadData(-1, false);

                ComboBox lata = okno.Find<ComboBox>("cbRokObr");
                Assert.Equal(Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL("SELECT COUNT(*) FROM tblOkresySpraw")), lata.Items.Count);
                Assert.Equal(rok, lata.Text);
                DataGridView lista = okno.Find<DataGridView>("dgParagony");
                Assert.Equal(new[] { "PPA/0001/0062" }, lista.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["dgcpNrDokum"].Value).ToArray());
                Assert.Equal("Mag: 62 - Hurtownia 62", Pole<ToolStripStatusLabel>(okno, "lblCurrMag").Text);
            }
        }
    }
}
