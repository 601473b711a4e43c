using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>The session a test starts behind the login: the shared connection and an administrator.</summary>
    internal static class Sesja
    {
        // RENRONEX_DB names another database of the stand-in (a developer's own copy)
        public static readonly string Polaczenie = "Data Source=127.0.0.1,1433;Initial Catalog=" +
            (System.Environment.GetEnvironmentVariable("RENRONEX_DB") ?? "RENRONEX") + ";User ID=sa;Password=sa;Encrypt=false";

        public static void Otworz()
        {
            if (CommonInfo.Conn != null && CommonInfo.Conn.State == System.Data.ConnectionState.Open)
                return;
            CommonInfo.ConnectionString = Polaczenie;
            CommonInfo.ModuleName = "RENRONEX-Detal";
            CommonInfo.LoginName = "admin";
            CommonInfo.LoginType = TypesOfLogin.Admin;
            CommonInfo.CurrentIDContext = (short)1;
            Assert.True(CommonInfo.OpenConnection());
        }
    }
}
