using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace FRPrintingForm
{
    /// <summary>
    /// Hands a message (subject, body, recipients, attached files) to the desktop's default mail
    /// client, which opens it in its compose window. On this system that is done through
    /// xdg-email, the desktop's way to reach the default mail client.
    /// </summary>
    public class MapiMailMessage
    {
        private readonly string temat;
        private readonly string tresc;
        private readonly List<string> adresaci = new List<string>();
        private readonly List<string> pliki = new List<string>();

        public MapiMailMessage(string subject, string body)
        {
            this.temat = subject;
            this.tresc = body;
        }

        public List<string> Recipients
        {
            get { return this.adresaci; }
        }

        public List<string> Files
        {
            get { return this.pliki; }
        }

        /// <summary>Opens the mail client and waits until it has taken the message.</summary>
        public void ShowDialog()
        {
            StringBuilder args = new StringBuilder("--utf8 --subject " + Cudzyslow(this.temat) + " --body " + Cudzyslow(this.tresc));
            foreach (string plik in this.pliki)
            {
                args.Append(" --attach ").Append(Cudzyslow(plik));
            }
            foreach (string adres in this.adresaci)
            {
                args.Append(' ').Append(Cudzyslow(adres));
            }

            using (Process klient = Process.Start(new ProcessStartInfo("xdg-email", args.ToString()) { UseShellExecute = false }))
            {
                klient.WaitForExit();
            }
        }

        private static string Cudzyslow(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
