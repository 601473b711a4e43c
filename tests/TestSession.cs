using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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

        /// <summary>
        /// Message boxes (e.g. CommonInfo.SQLErrorHandlerMsg's) that were shown after Start and closed by the session
        /// instead of blocking the test run: "caption: text".
        /// </summary>
        public static readonly List<string> ClosedMessages = new List<string>();

        private static Thread closer;

        /// <summary>Message boxes a test answers itself (see DialogAnswers): the session leaves them open.</summary>
        public static volatile Func<Form, bool> LeaveOpen;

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
            if (closer == null)
            {
                closer = new Thread(CloseMessageBoxes) { IsBackground = true };
                closer.Start();
            }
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

        /// <summary>Closes Mono's modal message-box forms and records their text.</summary>
        private static void CloseMessageBoxes()
        {
            while (true)
            {
                Thread.Sleep(500);
                Form[] forms;
                try
                {
                    forms = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Form f in forms)
                {
                    if (f == null || f.GetType().Name != "MessageBoxForm" || !f.IsHandleCreated)
                        continue;
                    Func<Form, bool> leaveOpen = LeaveOpen;
                    if (leaveOpen != null && leaveOpen(f))
                        continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (ClosedMessages)
                        ClosedMessages.Add(f.Text + ": " + (text == null ? string.Empty : text.GetValue(f)));
                    f.BeginInvoke(new Action(f.Close));
                }
            }
        }
    }

    [CollectionDefinition(TestSession.Collection)]
    public class DatabaseCollection
    {
    }
}
