/*
 * Tests the start-up steps against the test database: logging in through the login form, checking
 * and creating a licence, refusing an unsigned licence file, and creating a warehouse that a
 * restricted user alone may choose. The constructor runs TestSession.Start before every test.
 * Tests that switch the login or rewrite the licence table call it again in finally. The login
 * tests first point the configured connection entry at the test database, because the login form
 * offers only configured connections.
 */
using System;
using System.IO;
using System.Windows.Forms;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>The start: login, licence and warehouse, as F_Main's StartAppLogin runs them.</summary>
    [Collection(TestSession.Collection)]
    public class StartTests
    {
        public StartTests()
        {
            TestSession.Start();
        }

        /// <summary>The login offers the program's configured connections: here the test database's.</summary>
        internal static void PolaczenieDoBazyTestowej()
        {
            var cs = System.Configuration.ConfigurationManager.ConnectionStrings["RENRONEX"];
            // Connection-string entries loaded from configuration are read-only. So every private
            // bool field whose name contains "readonly" is cleared by reflection before the string
            // is replaced.
            foreach (var pole in typeof(System.Configuration.ConfigurationElement).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                if (pole.FieldType == typeof(bool) && pole.Name.ToLower().Contains("readonly"))
                    pole.SetValue(cs, false);
            cs.ConnectionString = TestSession.ConnectionString;
        }

        /// <summary>
        /// Fills in login and password and presses OK. The form stays open so the caller can read
        /// its DialogResult and login properties.
        /// </summary>
        private static F_Login Zaloguj(string login, string haslo)
        {
            PolaczenieDoBazyTestowej();
            var form = new F_Login();
            form.Show();
            form.Find<TextBox>("tbLogin").Text = login;
            form.Find<TextBox>("tbHaslo").Text = haslo;
            form.Find<Button>("btnOK").PerformClick();
            return form;
        }

        [Fact]
        public void LoginAcceptsTheAdministratorAndRefusesAWrongPassword()
        {
            using (var answers = new DialogAnswers())
            using (F_Login zle = Zaloguj("admin", "zle"))
            {
                // Lets queued window messages run before the result is read.
                Application.DoEvents();
                Assert.NotEqual(DialogResult.OK, zle.DialogResult);
            }
            // The login is typed in upper case, yet it is accepted and reported back as "admin".
            using (F_Login dobre = Zaloguj("ADMIN", "admin"))
            {
                Assert.Equal(DialogResult.OK, dobre.DialogResult);
                Assert.Equal("A", dobre.LoginType);
                Assert.Equal("admin", dobre.LoginName);
                Assert.Equal("RENRONEX", dobre.ConnectionName);
                Assert.Equal(TestSession.ConnectionString, dobre.ConnString);
            }
        }

        [Fact]
        public void WithNoLicenceADemoIsCreatedThatIsNotActivated()
        {
            // With the licence table empty, the check fails with error 1.
            CommonInfo.ExecuteNonQuerySQL("DELETE FROM toolSysLicencja");
            var lic = new Licence(CommonInfo.ConnectionString);
            Assert.False(lic.LicenceIsValid());
            Assert.Equal(1, lic.LicErrorNo);

            lic.CreateDemoLic();
            Assert.True(lic.LicenceIsValid());
            Assert.Equal(DateTime.Today.AddDays(30), lic.LicData);
            Assert.Equal(CommonInfo.AppVersion.Substring(0, CommonInfo.AppVersion.LastIndexOf('.')),
                CommonInfo.ReturnSingleValueFromSQL("select NumerWersji from toolsysLicencja WHERE NazwaMod='RENRONEX-Detal'"));
            Assert.False(lic.LicenceIsActivated());
            Assert.NotEqual("0000000000", lic.LicActivationNumber());

            // Both updates change every licence row. An expiry date in the past gives error 3, and
            // a different machine id then gives error 5.
            CommonInfo.ExecuteNonQuerySQL("UPDATE toolSysLicencja SET DataWaznosci = '20000101'");
            Assert.False(lic.LicenceIsValid());
            Assert.Equal(3, lic.LicErrorNo);
            CommonInfo.ExecuteNonQuerySQL("UPDATE toolSysLicencja SET IDMaszyny = 'INNE'");
            Assert.False(lic.LicenceIsValid());
            Assert.Equal(5, lic.LicErrorNo);
        }

        [Fact]
        public void ALicenceFileWithoutTheMakersSignatureIsRefused()
        {
            CommonInfo.ExecuteNonQuerySQL("DELETE FROM toolSysLicencja");
            string plik = Path.GetTempFileName();
            // Every field looks valid, but the signature is 256 zero bytes in Base64, so the
            // import must add no row.
            File.WriteAllLines(plik, new[] { "NazwaMod=RENRONEX-Detal", "NrLicencji=1", "TypLicencji=U", "DataWaznosci=2099-12-31",
                "Podpis=" + Convert.ToBase64String(new byte[256]) });
            using (var answers = new DialogAnswers())
            using (var form = new F_ReadLicence(CommonInfo.ConnectionString, true))
            {
                form.Show();
                form.Find<TextBox>("tbPlik").Text = plik;
                form.Find<Button>("btnWczytaj").PerformClick();
            }
            // The table emptied above must still have no rows.
            Assert.Equal(0, Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL("SELECT COUNT(*) FROM toolSysLicencja")));
            File.Delete(plik);
        }

        [Fact]
        public void AWarehouseIsCreatedAndAUserChoosesOnlyAmongItsOwn()
        {
            // Removes warehouse 7 left by an earlier run, so creating it again does not clash.
            CommonInfo.ExecuteNonQuerySQL("DELETE FROM tslMagazyn WHERE Nr_Mag = 7");
            using (var form = new F_Magazyn_Add(-1, -1))
            {
                form.Show();
                form.Find<TextBox>("tbNrMag").Text = "7";
                form.Find<TextBox>("tbNazwa").Text = "Hurtownia";
                form.Find<Button>("btnZapisz").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // After saving, the form reports the new warehouse number as a short.
                Assert.Equal((short)7, form.CurrNrMag);
            }

            CommonInfo.ExecuteNonQuerySQL("DELETE FROM toolSysLicencja; DELETE FROM toolSysUzytkownicy WHERE Login='kasjer'");
            new Licence(CommonInfo.ConnectionString).CreateDemoLic();
            // Adds user kasjer with one access row per licence row, each carrying SubModID 7, the
            // number of the warehouse created above.
            CommonInfo.ExecuteNonQuerySQL(@"INSERT INTO toolSysUzytkownicy (Login, Nazwa, Typ) VALUES ('kasjer', 'Kasjer', 'U');
                INSERT INTO toolSysAppsAccess (IDLog, IDMod, SubModID, Dostep) SELECT UZ.ID, LIC.IDMod, 7, 1 FROM toolSysUzytkownicy UZ, toolSysLicencja LIC WHERE UZ.Login='kasjer'");
            CommonInfo.LoginName = "kasjer";
            CommonInfo.LoginType = TypesOfLogin.User;
            try
            {
                // The access check is given the login in upper case and still finds kasjer's row.
                Assert.True(new Licence(CommonInfo.ConnectionString).CheckDefaultAccess("KASJER"));
                using (var form = new F_WyborMagazynu(-1))
                {
                    form.Show();
                    // Only one warehouse is listed, even if others exist, and it is number 7.
                    Assert.Equal(1, form.Find<DataGridView>("dgvMagazyny").Rows.Count);
                    Assert.Equal((short)7, form.CurrMag());
                }
            }
            finally
            {
                // Restores the administrator login changed above.
                TestSession.Start();
            }
        }
    }
}
