/*
 * Exercises CommonInfo's SQL helpers and FormSettingStore's system variables against the session's
 * shared connection. Each test first calls TestSession.Start and tags its rows with a fresh module
 * name, so repeated runs and rows from other tests do not collide. The rights test adds its own
 * user, licence module and access row, and restores the administrator session in finally. The last
 * test relies on the session's message-box closer to record the helper's error text.
 */
using System;
using System.Data;
using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    [Collection(TestSession.Collection)]
    public class SqlHelpersTests
    {
        [Fact]
        public void HelpersRunOnTheSessionConnection()
        {
            TestSession.Start();
            // Yields "TEST-" plus eight hex digits, for example "TEST-3f2a9c01". It holds no
            // quotes, so it can be pasted into the SQL text as it is.
            string module = "TEST-" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // INSERT / UPDATE report the rows affected, as F_Main.PozycjeIUstawienia.cs:57 reads them.
            Assert.Equal(1, CommonInfo.ExecuteNonQuerySQL(string.Format(
                "INSERT INTO toolSysVars (VAR_Module, VAR_Group, VAR_Name, VAR_ValueT) VALUES ('{0}', 'G', 'N', 'wartość')", module)));
            // No row has VAR_Name 'brak', so the UPDATE touches nothing and the helper reports 0.
            Assert.Equal(0, CommonInfo.ExecuteNonQuerySQL(string.Format(
                "UPDATE toolSysVars SET VAR_ValueT = 'x' WHERE VAR_Module = '{0}' AND VAR_Name = 'brak'", module)));

            Assert.Equal("wartość", CommonInfo.ReturnSingleValueFromSQL(string.Format(
                "SELECT VAR_ValueT FROM toolSysVars WHERE VAR_Module = '{0}'", module)));
            // With no matching row the helper gives null, not DBNull.
            Assert.Null(CommonInfo.ReturnSingleValueFromSQL(string.Format(
                "SELECT VAR_ValueT FROM toolSysVars WHERE VAR_Module = '{0}' AND VAR_Name = 'brak'", module)));

            DataTable dt;
            Assert.True(CommonInfo.OpenSQLDataTable(string.Format(
                "SELECT VAR_Group, VAR_Name FROM toolSysVars WHERE VAR_Module = '{0}'", module), out dt));
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("N", dt.Rows[0]["VAR_Name"]);
        }

        [Fact]
        public void SystemVariablesRoundTrip()
        {
            TestSession.Start();
            string module = "TEST-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            FormSettingStore store = new FormSettingStore("F_Main");

            // F_Main.cs:596-598: the default currency is written once when missing.
            Assert.Equal(string.Empty, store.GetSysVarsText(module, "WAL", "PL", TestSession.ConnectionString, string.Empty));
            store.SetSysVarsText(module, "WAL", "PL", "Waluta", TestSession.ConnectionString, "PLN");
            // The second write to the same module, group and name replaces PLN, so reading it back
            // gives EUR.
            store.SetSysVarsText(module, "WAL", "PL", "Waluta", TestSession.ConnectionString, "EUR");
            Assert.Equal("EUR", store.GetSysVarsText(module, "WAL", "PL", TestSession.ConnectionString, string.Empty, -1));
            // A second WAL/PL row would break the printouts' company query (a scalar subquery over all modules).
            using (var cmd = new System.Data.SqlClient.SqlCommand("DELETE FROM toolSysVars WHERE VAR_Module = @m AND VAR_Group = 'WAL'", CommonInfo.Conn))
            {
                cmd.Parameters.AddWithValue("@m", module);
                cmd.ExecuteNonQuery();
            }

            // Name 02 is written first and 01 second, yet the list comes back as 01's text then
            // 02's, so it does not follow insertion order.
            store.SetSysVarsText(module, "DokSprz_PK", "02", "Przyczyna", TestSession.ConnectionString, "Zwrot towaru");
            store.SetSysVarsText(module, "DokSprz_PK", "01", "Przyczyna", TestSession.ConnectionString, "Błędna cena");
            Assert.Equal(new[] { "Błędna cena", "Zwrot towaru" }, store.GetSysVarsTextList(module, "DokSprz_PK", TestSession.ConnectionString));
        }
    
        [Fact]
        public void SpecialRightBlocksAUserWithoutIt()
        {
            TestSession.Start();
            string module = "TEST-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CommonInfo.ExecuteNonQuerySQL("INSERT INTO toolSysUzytkownicy (Login, Nazwa, Typ) VALUES ('" + module + "', 'Kasjer', 'U')");
            CommonInfo.ExecuteNonQuerySQL("INSERT INTO toolSysLicencja (NazwaMod) VALUES ('" + module + "')");
            // Links the new user to the new module with the rights string 'KO'.
            CommonInfo.ExecuteNonQuerySQL("INSERT INTO toolSysAppsAccess (IDLog, IDMod, Dostep, Prawa) SELECT UZ.ID, L.IDMod, 1, 'KO' FROM toolSysUzytkownicy UZ, toolSysLicencja L WHERE UZ.Login = '" + module + "' AND L.NazwaMod = '" + module + "'");
            try
            {
                CommonInfo.LoginType = TypesOfLogin.User;
                CommonInfo.InitSpecialRightsTable(module, module);
                // F_Klienci_Add.cs:449: true = no right, block editing
                Assert.False(CommonInfo.LoginHasAppsRights("O", false, false));
                // 'Z' is not in 'KO', so the check returns true, which blocks the user.
                Assert.True(CommonInfo.LoginHasAppsRights("Z", false, false));
                // With the third argument true, even the granted 'O' returns true.
                Assert.True(CommonInfo.LoginHasAppsRights("O", false, true));
                CommonInfo.LoginType = TypesOfLogin.Admin;
                // As administrator the check returns false for 'Z' too, though the access row
                // lacks it.
                Assert.False(CommonInfo.LoginHasAppsRights("Z", false, false));
            }
            finally
            {
                CommonInfo.ExecuteNonQuerySQL("DELETE FROM toolSysLicencja WHERE NazwaMod = '" + module + "'");
                CommonInfo.ExecuteNonQuerySQL("DELETE FROM toolSysUzytkownicy WHERE Login = '" + module + "'");
                // Puts back the administrator login and reloads its rights for later tests.
                TestSession.Start();
            }
        }
    
        [Fact]
        public void FailedQueryShowsTheErrorAndStillGivesATable()
        {
            TestSession.Start();
            DataTable dt;
            // Callers read dt.Rows.Count without checking the result (e.g. F_ZmienKlienta.cs:72).
            Assert.False(CommonInfo.OpenSQLDataTable("SELECT Nic FROM tblBrakTakiejTabeli", out dt));
            // The table handed back on failure is empty, not null, so callers may read its row
            // count.
            Assert.Equal(0, dt.Rows.Count);
            // The session's watcher thread closed the error box and logged its caption and text.
            // Lower-casing lets the match ignore the case in which the message writes the table
            // name.
            Assert.Contains("tblbraktakiejtabeli", string.Join("|", TestSession.ClosedMessages).ToLowerInvariant());
        }
    }
}
