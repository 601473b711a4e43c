using System;
using System.Data;
using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// A CommonInfo session against the test database (the SQL Server stand-in that tests/run starts), set up as
    /// F_Main does after login and licence: tests begin behind the licence and set the session values themselves.
    /// Test classes that use it carry [Collection(TestSession.Collection)]: the session has one shared
    /// connection, so they run one at a time.
    /// </summary>
    public static class TestSession
    {
        public const string Collection = "Baza danych";

        /// <summary>The program's connection string; STANDIN_PORT and RENRONEX_DB (as services.sh reads them) may move it.</summary>
        public static string ConnectionString
        {
            get
            {
                return string.Format("Data Source=127.0.0.1,{0};Initial Catalog={1};User ID=sa;Password=sa;Encrypt=false",
                    Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "1433",
                    Environment.GetEnvironmentVariable("RENRONEX_DB") ?? "RENRONEX");
            }
        }

        /// <summary>
        /// Logs in as the administrator, opens CommonInfo.Conn (once) and chooses the first warehouse and the default
        /// fiscal year when the database has them.
        /// </summary>
        public static void Start()
        {
            CommonInfo.LoginName = "admin";
            CommonInfo.UserName = "Administrator";
            CommonInfo.LoginType = TypesOfLogin.Admin;
            CommonInfo.ModuleName = "RENRONEX-Detal";
            CommonInfo.ConnectionString = ConnectionString;
            if (CommonInfo.Conn == null || CommonInfo.Conn.State != ConnectionState.Open)
                Assert.True(CommonInfo.OpenConnection(), "no connection to " + ConnectionString);

            object nrMag = CommonInfo.ReturnSingleValueFromSQL("SELECT MIN(Nr_Mag) FROM tslMagazyn");
            CommonInfo.CurrentIDContext = nrMag is short ? nrMag : null;
            CommonInfo.CurrentStringContext = CommonInfo.ReturnSingleValueFromSQL(
                "SELECT TOP 1 Symbol FROM tblOkresySpraw ORDER BY Domyslny DESC, DataOd DESC") as string;
            CommonInfo.InitSpecialRightsTable(CommonInfo.ModuleName, CommonInfo.LoginName);
        }
    }

    [CollectionDefinition(TestSession.Collection)]
    public class DatabaseCollection
    {
    }
}
