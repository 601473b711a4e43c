/*
 * Loads ProgInfo.dll from its bytes, creates a window type from it by name with a module and an
 * argument, shows the window and returns its text; the test checks one version's change notes and
 * the help.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>The ProgInfo plug-in, loaded from its bytes as F_Main's ZmianyInfo and HelpWindow load it.</summary>
    public class ProgInfoTests
    {
        private static string Tekst(string typ, string module, string arg)
        {
            byte[] assemblyData = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgInfo.dll"));
            Type innerType = System.Reflection.Assembly.Load(assemblyData).GetType(typ);
            using (Form lForm = (Form)Activator.CreateInstance(innerType, module, arg))
            {
                lForm.Show();
                return lForm.Find<TextBox>("tbTekst").Text;
            }
        }

        [Fact]
        public void ShowsTheChangeNotesOfTheVersionAndTheHelp()
        {
            string zmiany = Tekst("ProgInfo.F_ProgInfo", "RENRONEX-Detal", "1.0.0");
            Assert.StartsWith("Wersja 1.0.0", zmiany);
            // The bracketed version must not appear in the shown notes.
            Assert.DoesNotContain("[1.0.0]", zmiany);
            Assert.Contains("Rozliczenie", Tekst("ProgInfo.F_HelpWindow", "RENRONEX-Detal", ""));
        }
    }
}
