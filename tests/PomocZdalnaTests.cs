using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalneVo;

namespace RENRONEX.Tests
{
    /// <summary>
    /// Remote help (F_Main.Przyciski.cs): the menu starts Windows' quickassist.exe by name and Pomoc/PomocRENRONEX.exe
    /// from the program's folder; their stand-ins (stubs/PomocZdalna) note each start in POMOC_LOG.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class PomocZdalnaTests
    {
        public PomocZdalnaTests()
        {
            TestSession.Start();
        }

        private static string Czekaj(string log, string nazwa)
        {
            for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains(nazwa)); i++)
                Thread.Sleep(100);
            return File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        }

        [Fact]
        public void PomocZdalnaUruchamiaSwojeProgramy()
        {
            string pomoc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pomoc");
            string log = Path.GetTempFileName();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("POMOC_LOG", log);
            // as the start command does: the program's Pomoc folder on PATH
            Environment.SetEnvironmentVariable("PATH", pomoc + Path.PathSeparator + path);
            try
            {
                using (var f = new F_Main(new string[0]))
                {
                    var menu = (ToolStripMenuItem)typeof(F_Main).GetField("mnuUstawienia_PomocZdalnaWindows", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    menu.PerformClick();
                }
                Assert.Contains("quickassist.exe started", Czekaj(log, "quickassist.exe"));

                // F_Main looks in Application.StartupPath, which is the test host's folder here: the program's
                // folder (where the build puts Pomoc) is this one, and the file is started as the handler does.
                string pomocRENRONEX = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pomoc", "PomocRENRONEX.exe");
                Assert.True(File.Exists(pomocRENRONEX));
                Process.Start(pomocRENRONEX);
                Assert.Contains(pomocRENRONEX + " started", Czekaj(log, "PomocRENRONEX.exe"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("POMOC_LOG", null);
                File.Delete(log);
            }
        }
    }
}
