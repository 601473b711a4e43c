using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ProgInfo
{
    /// <summary>
    /// A window with one section of a text file of the plug-in: the files lie in
    /// ProgInfo/&lt;module&gt;/ beside the program, a section starts with a line [name].
    /// </summary>
    public class F_TekstWtyczki : Form
    {
        protected readonly TextBox tbTekst = new TextBox();

        protected F_TekstWtyczki(string tytul, string module, string plik, string sekcja)
        {
            Text = tytul;
            Name = GetType().Name;
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterScreen;
            tbTekst.Name = "tbTekst";
            tbTekst.Multiline = true;
            tbTekst.ReadOnly = true;
            tbTekst.ScrollBars = ScrollBars.Vertical;
            tbTekst.Dock = DockStyle.Fill;
            Controls.Add(tbTekst);
            string sciezka = Path.Combine(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgInfo"), module), plik);
            tbTekst.Text = File.Exists(sciezka) ? Sekcja(File.ReadAllLines(sciezka, Encoding.UTF8), sekcja) : "Brak pliku " + sciezka;
        }

        /// <summary>The lines of the section; with no such section, the whole file.</summary>
        private static string Sekcja(string[] linie, string sekcja)
        {
            int start = Array.FindIndex(linie, l => l.Trim().Equals("[" + sekcja + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
                return string.Join(Environment.NewLine, linie);
            int koniec = Array.FindIndex(linie, start + 1, l => l.StartsWith("["));
            return string.Join(Environment.NewLine, linie, start + 1, (koniec < 0 ? linie.Length : koniec) - start - 1).Trim();
        }
    }

    /// <summary>The change notes of a version of the module.</summary>
    public class F_ProgInfo : F_TekstWtyczki
    {
        public F_ProgInfo(string module, string version)
            : base("Zmiany w programie, wersja " + version, module, "Zmiany.txt", version)
        {
        }
    }

    /// <summary>The module's help, at the section named by the tag.</summary>
    public class F_HelpWindow : F_TekstWtyczki
    {
        public F_HelpWindow(string module, string tag)
            : base("Pomoc", module, "Pomoc.txt", tag)
        {
        }
    }
}
