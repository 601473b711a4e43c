// Stand-in for GUSLib.dll, the registry library the customer form (TorsaTec.F_Klienci_Add) loads by
// reflection: GUS company data, the VAT white list (status, company data, bank account) and VIES.
// The real library asks public registries over the network; this one answers from
// GUSLib.rejestr.xml in the program's folder (firms by NIP, REGON or bank account). Each form shows
// what it found; "OK" hands the result to the caller through the property the caller reads.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GUSLib
{
    /// <summary>The registry file: one Firma element per firm.</summary>
    internal static class Rejestr
    {
        public static XElement Znajdz(Func<XElement, bool> warunek)
        {
            // loaded from bytes by the program, so this assembly has no location of its own
            string plik = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GUSLib.rejestr.xml");
            return XDocument.Load(plik).Root.Elements("Firma").FirstOrDefault(warunek);
        }

        public static string Cyfry(string s)
        {
            return new string((s ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }

        public static XElement PoNIP(string nip)
        {
            string n = BezKraju(nip);
            return n.Length == 0 ? null : Znajdz(f => (string)f.Attribute("NIP") == n);
        }

        public static XElement PoREGON(string regon)
        {
            string n = Cyfry(regon);
            return n.Length == 0 ? null : Znajdz(f => (string)f.Attribute("REGON") == n);
        }

        /// <summary>A NIP or account number without spaces and without its country letters (PL...).</summary>
        public static string BezKraju(string numer)
        {
            string n = Cyfry(numer);
            return (n.Length > 2 && char.IsLetter(n[0]) && char.IsLetter(n[1])) ? n.Substring(2) : n;
        }

        public static XElement PoKoncie(string konto)
        {
            string n = BezKraju(konto);
            return n.Length == 0 ? null : Znajdz(f => f.Elements("Konto").Any(k => BezKraju(k.Value) == n));
        }

        /// <summary>DaneFirmy XML as the customer form deserializes it.</summary>
        public static string DaneFirmy(XElement f)
        {
            return new XElement("DaneFirmy",
                new XElement("Nazwa", (string)f.Element("Nazwa")),
                new XElement("Ulica", (string)f.Element("Ulica")),
                new XElement("Miasto", (string)f.Element("Miasto")),
                new XElement("KodPocztowy", (string)f.Element("KodPocztowy")),
                new XElement("REGON", (string)f.Attribute("REGON")),
                new XElement("NIP", (string)f.Attribute("NIP"))).ToString();
        }

        public static string Opis(XElement f)
        {
            return string.Format("{0}\r\n{1}\r\n{2} {3}\r\nNIP {4}, REGON {5}", (string)f.Element("Nazwa"), (string)f.Element("Ulica"),
                (string)f.Element("KodPocztowy"), (string)f.Element("Miasto"), (string)f.Attribute("NIP"), (string)f.Attribute("REGON"));
        }

        /// <summary>"status|yyyyMMdd|id zapytania", the white list's answer form.</summary>
        public static string Odpowiedz(int status, string klucz)
        {
            DateTime teraz = DateTime.Now;
            return string.Format("{0}|{1:yyyyMMdd}|{2}R{1:yyyyMMddHHmmssfff}", status, teraz, Cyfry(klucz));
        }
    }

    /// <summary>A query window: the query box, "Szukaj", the answer, OK and Anuluj.</summary>
    public class F_Zapytanie : Form
    {
        protected TextBox tbZapytanie = new TextBox();
        protected Button btnSzukaj = new Button();
        protected TextBox tbWynik = new TextBox();
        protected Button btnOK = new Button();
        protected Button btnAnuluj = new Button();

        public F_Zapytanie(string tytul, string zapytanie)
        {
            Text = tytul;
            ClientSize = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            tbZapytanie.Name = "tbZapytanie";
            tbZapytanie.SetBounds(10, 10, 300, 21);
            tbZapytanie.Text = zapytanie;
            btnSzukaj.Name = "btnSzukaj";
            btnSzukaj.Text = "Szukaj";
            btnSzukaj.SetBounds(320, 8, 90, 25);
            btnSzukaj.Click += (s, e) => Szukaj();
            tbWynik.Name = "tbWynik";
            tbWynik.Multiline = true;
            tbWynik.ReadOnly = true;
            tbWynik.SetBounds(10, 40, 400, 115);
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnOK.SetBounds(220, 165, 90, 25);
            btnAnuluj.Name = "btnAnuluj";
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.SetBounds(320, 165, 90, 25);
            Controls.AddRange(new Control[] { tbZapytanie, btnSzukaj, tbWynik, btnOK, btnAnuluj });
            AcceptButton = btnSzukaj;
            CancelButton = btnAnuluj;
            Load += (s, e) => { if (tbZapytanie.Text.Length > 0) Szukaj(); };
        }

        private void Szukaj()
        {
            try
            {
                string wynik = Odpowiedz(tbZapytanie.Text);
                btnOK.Enabled = wynik != null;
                tbWynik.Text = wynik ?? "Nie znaleziono";
            }
            catch (Exception ex)
            {
                btnOK.Enabled = false;
                tbWynik.Text = "Błąd rejestru: " + ex.Message;
            }
        }

        /// <summary>Looks the query up and keeps the result; the text to show, or null if nothing is found.</summary>
        protected virtual string Odpowiedz(string zapytanie)
        {
            return null;
        }
    }

    /// <summary>GUS: company data by NIP or REGON typed in the window.</summary>
    public class F_DaneZGUS : F_Zapytanie
    {
        public string DaneGUS { get; private set; }

        public F_DaneZGUS() : base("Dane z rejestru GUS (NIP lub REGON)", string.Empty) { }

        protected override string Odpowiedz(string zapytanie)
        {
            XElement f = Rejestr.PoNIP(zapytanie) ?? Rejestr.PoREGON(zapytanie);
            DaneGUS = f == null ? null : Rejestr.DaneFirmy(f);
            return f == null ? null : Rejestr.Opis(f);
        }
    }

    /// <summary>VAT white list: company data by NIP. The mode argument is accepted and not used.</summary>
    public class F_DaneVATWLActivity : F_Zapytanie
    {
        public string DaneFirmyKAS { get; private set; }

        public F_DaneVATWLActivity(string nip, int tryb) : base("Dane z wykazu podatników VAT (NIP)", nip) { }

        protected override string Odpowiedz(string zapytanie)
        {
            XElement f = Rejestr.PoNIP(zapytanie);
            DaneFirmyKAS = f == null ? null : Rejestr.DaneFirmy(f);
            return f == null ? null : Rejestr.Opis(f);
        }
    }

    /// <summary>VAT white list: company data of the owner of a bank account.</summary>
    public class F_DaneWLBankAccount : F_Zapytanie
    {
        public string DaneFirmyKAS { get; private set; }

        public F_DaneWLBankAccount(string konto, int tryb) : base("Dane z wykazu podatników VAT (rachunek)", konto) { }

        protected override string Odpowiedz(string zapytanie)
        {
            XElement f = Rejestr.PoKoncie(zapytanie);
            DaneFirmyKAS = f == null ? null : Rejestr.DaneFirmy(f);
            return f == null ? null : Rejestr.Opis(f);
        }
    }

    /// <summary>VIES: 1 registered for EU VAT, 0 not; -1 no answer (empty number).</summary>
    public class F_CheckVATUE : F_Zapytanie
    {
        private string _kraj;

        public int VATStatus { get; private set; }
        public DateTime ValidationDate { get; private set; }

        public F_CheckVATUE(string kraj, string numer) : base("VIES - kraj " + kraj + ", numer VAT", numer)
        {
            _kraj = (kraj ?? string.Empty).ToUpperInvariant();
            VATStatus = -1;
        }

        protected override string Odpowiedz(string zapytanie)
        {
            ValidationDate = DateTime.Now.Date;
            VATStatus = -1;
            if (Rejestr.Cyfry(zapytanie).Length == 0) return null;
            XElement f = Rejestr.PoNIP(zapytanie);
            VATStatus = (f != null && (string)f.Attribute("KrajUE") == _kraj && (string)f.Attribute("VATUE") == "1") ? 1 : 0;
            return string.Format("{0}{1}: {2}", _kraj, Rejestr.Cyfry(zapytanie), VATStatus == 1 ? "zarejestrowany do VAT UE" : "niezarejestrowany do VAT UE");
        }
    }

    /// <summary>VAT white list: taxpayer status by NIP as "status|yyyyMMdd|id" (0 inactive/absent, 1 active, 2 exempt).</summary>
    public class F_CheckVATWLActivity : F_Zapytanie
    {
        public string VATStatus { get; private set; }

        public F_CheckVATWLActivity(string nip, int tryb) : base("Status podatnika VAT (NIP)", nip) { }

        protected override string Odpowiedz(string zapytanie)
        {
            if (Rejestr.Cyfry(zapytanie).Length == 0) return null;
            XElement f = Rejestr.PoNIP(zapytanie);
            int status = f == null ? 0 : (int)f.Attribute("StatusVAT");
            VATStatus = Rejestr.Odpowiedz(status, zapytanie);
            return (f == null ? "Brak w wykazie" : Rejestr.Opis(f)) + "\r\nStatus: " + VATStatus;
        }
    }

    /// <summary>VAT white list: whether the account belongs to the NIP, as "status|yyyyMMdd|id" (1 yes, 0 no).</summary>
    public class F_CheckWLBankAccount : F_Zapytanie
    {
        private string _konto;

        public string AccountStatus { get; private set; }

        public F_CheckWLBankAccount(string nip, string konto, int tryb) : base("Rachunek " + konto + " na białej liście (NIP)", nip)
        {
            _konto = konto;
        }

        protected override string Odpowiedz(string zapytanie)
        {
            if (Rejestr.Cyfry(zapytanie).Length == 0) return null;
            XElement f = Rejestr.PoKoncie(_konto);
            int status = (f != null && (string)f.Attribute("NIP") == Rejestr.BezKraju(zapytanie)) ? 1 : 0;
            AccountStatus = Rejestr.Odpowiedz(status, zapytanie);
            return (status == 1 ? "Rachunek jest w wykazie dla tego NIP" : "Rachunku nie ma w wykazie dla tego NIP") + "\r\n" + AccountStatus;
        }
    }
}
