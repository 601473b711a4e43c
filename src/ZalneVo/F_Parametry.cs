/*
 * Builds a settings dialog at runtime from a list of registered keys. The constructor registers
 * each key with a tab page, a kind and a default; Dodaj records it in `parametry` and adds a
 * matching control to that page's table layout, indexed by key in `kontrolki`. WczytajParametry
 * then fills every control from the store, using the registered default when a key has no value.
 * Saving validates all integer fields first and only then writes every key back, so the list and
 * the dictionary must stay in step for both passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using lanroVio;

namespace ZalneVo
{
    /// <summary>
    /// The local settings of this workstation (FormSettingStore global values). Each key has the
    /// default its readers use; switches are stored as "T"/"N". Returns OK when saved.
    /// </summary>
    public partial class F_Parametry : Form
    {
        /// <summary>
        /// Chooses the control a setting gets and how its value is read and written: check box,
        /// text box (numeric or free text), editable port combo or fixed list.
        /// </summary>
        private enum Rodzaj { Tekst, Liczba, Przelacznik, Port, Lista }

        private class Parametr
        {
            public string Klucz;
            public string Opis;
            public Rodzaj Rodzaj;
            public string Domyslna;
            public TabPage Strona;
            public string[] Lista;
        }

        /// <summary>
        /// Registration order is both the order in which rows appear on each page and the order in
        /// which validation reports the first bad field.
        /// </summary>
        private readonly List<Parametr> parametry = new List<Parametr>();
        /// <summary>
        /// Holds one control per key; a duplicate key passed to Dodaj throws from Dictionary.Add.
        /// </summary>
        private readonly Dictionary<string, Control> kontrolki = new Dictionary<string, Control>();
        private readonly FormSettingStore formSettings;

        public F_Parametry()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because that is where the form's Name is set.
            formSettings = new FormSettingStore(this.Name);
            // The program's own folder is the default for both XML folders.
            string folderProgramu = Path.GetDirectoryName(Application.ExecutablePath);

            Dodaj(tpOgolne, "Magazyn", "Numer magazynu", Rodzaj.Liczba, "-1");
            Dodaj(tpOgolne, "DefaultCustomer", "ID klienta domyślnego (detal)", Rodzaj.Liczba, "-1");
            Dodaj(tpOgolne, "Cash", "Forma płatności: gotówka", Rodzaj.Tekst, string.Empty);
            Dodaj(tpOgolne, "CreditCard", "Forma płatności: karta", Rodzaj.Tekst, string.Empty);
            Dodaj(tpOgolne, "OtherPay", "Forma płatności: inna", Rodzaj.Tekst, string.Empty);
            Dodaj(tpOgolne, "BezFaktur", "Wystawianie faktur (przycisk FV)", Rodzaj.Przelacznik, "T");
            Dodaj(tpOgolne, "UseDocMag", "Twórz dokumenty magazynowe", Rodzaj.Przelacznik, "N");
            Dodaj(tpOgolne, "SaleCode", "Kod dokumentu sprzedaży", Rodzaj.Liczba, "-1");
            Dodaj(tpOgolne, "SaleCorCode", "Kod dokumentu korekty", Rodzaj.Liczba, "-1");
            Dodaj(tpOgolne, "ShowPurchisePrice", "Pokazuj cenę zakupu", Rodzaj.Przelacznik, "N");
            Dodaj(tpOgolne, "SzukajNazwyWewnatrzTekstu", "Szukaj nazwy wewnątrz tekstu", Rodzaj.Przelacznik, "N");
            Dodaj(tpOgolne, "ShowSegmentPrice", "Pokazuj ceny segmentowe", Rodzaj.Przelacznik, "N");
            Dodaj(tpOgolne, "SegmentMarket", "Segment rynku", Rodzaj.Tekst, string.Empty);
            Dodaj(tpOgolne, "SQLTimeOut", "Limit czasu zapytań SQL [s]", Rodzaj.Liczba, "300");
            Dodaj(tpOgolne, "XMLImpFldr", "Folder importu XML", Rodzaj.Tekst, folderProgramu);
            Dodaj(tpOgolne, "XMLTransFldr", "Folder transmisji XML", Rodzaj.Tekst, folderProgramu);

            Dodaj(tpUrzadzenia, "UseScale", "Używaj wagi", Rodzaj.Przelacznik, "N");
            Dodaj(tpUrzadzenia, "ScalePort", "Port wagi", Rodzaj.Port, string.Empty);
            Dodaj(tpUrzadzenia, "UseOnScreenKbd", "Klawiatura ekranowa", Rodzaj.Przelacznik, "N");
            Dodaj(tpUrzadzenia, "UseTimer", "Wyszukiwanie indeksów z opóźnieniem", Rodzaj.Przelacznik, "N");

            Dodaj(tpFiskalna, "UseFiscalPrinter", "Używaj drukarki fiskalnej", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "FiscalPrinterPort", "Port drukarki", Rodzaj.Port, string.Empty);
            // The list offers the enum member names, so the stored value is a name string rather
            // than a number.
            Dodaj(tpFiskalna, "FiscalProtocol", "Protokół", Rodzaj.Lista, string.Empty, Enum.GetNames(typeof(GalvaRa.FiscalLib.FiscalProtocol)));
            Dodaj(tpFiskalna, "FiscalCodePage", "Strona kodowa", Rodzaj.Lista, string.Empty, Enum.GetNames(typeof(GalvaRa.FiscalLib.CodePage)));
            Dodaj(tpFiskalna, "DelayFiscComm", "Opóźnienie komunikacji [ms]", Rodzaj.Liczba, "200");
            Dodaj(tpFiskalna, "FiscalVATValues", "Stawki VAT wg liter A|B|C...", Rodzaj.Tekst, string.Empty);
            Dodaj(tpFiskalna, "UseBlockMode", "Tryb blokowy", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "OpenDrawer", "Otwieraj szufladę", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "UseLoginNameASCashierName", "Login jako nazwa kasjera", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "EnableLog", "Zapisuj log komunikacji", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "IgnorePEError", "Ignoruj błąd PE", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "FiscalAskVATID", "Pytaj o NIP nabywcy", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "FiscalPrintInvoice", "Drukuj faktury na drukarce", Rodzaj.Przelacznik, "N");
            Dodaj(tpFiskalna, "FiscalPrintRegNo", "Drukuj numer rejestracyjny", Rodzaj.Przelacznik, "N");

            // Runs after all registrations, since it walks `parametry` and looks up each key's
            // control.
            WczytajParametry();
        }

        private void Dodaj(TabPage strona, string klucz, string opis, Rodzaj rodzaj, string domyslna, string[] lista = null)
        {
            Parametr p = new Parametr { Klucz = klucz, Opis = opis, Rodzaj = rodzaj, Domyslna = domyslna, Strona = strona, Lista = lista };
            parametry.Add(p);

            // Each tab page holds exactly one child, its TableLayoutPanel, so index 0 is the
            // layout.
            TableLayoutPanel tlp = (TableLayoutPanel)strona.Controls[0];
            Control ctrl;
            switch (rodzaj)
            {
                case Rodzaj.Przelacznik:
                    ctrl = new CheckBox { Name = "chb" + klucz, Text = opis, AutoSize = true };
                    tlp.Controls.Add(ctrl);
                    // The check box carries its own caption, so it spans both columns instead of
                    // taking a separate label.
                    tlp.SetColumnSpan(ctrl, 2);
                    break;
                case Rodzaj.Port:
                case Rodzaj.Lista:
                    ComboBox cb = new ComboBox { Name = "cb" + klucz, Width = 200 };
                    // Port names are read once when the form is built; a port attached later will
                    // not appear in the list.
                    cb.Items.AddRange(rodzaj == Rodzaj.Port ? SerialPort.GetPortNames() : lista);
                    // Ports stay editable so a name not currently present can be typed; fixed
                    // lists allow only their items.
                    cb.DropDownStyle = rodzaj == Rodzaj.Port ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                    // The label is added before the control so the layout places it in the
                    // 230-pixel left column and the control in the right one.
                    tlp.Controls.Add(new Label { Text = opis, AutoSize = true, Anchor = AnchorStyles.Left });
                    tlp.Controls.Add(ctrl = cb);
                    break;
                default:
                    // Numbers get a 100-pixel box and text a 300-pixel one; both are plain text
                    // boxes, checked only on save.
                    ctrl = new TextBox { Name = "tb" + klucz, Width = rodzaj == Rodzaj.Liczba ? 100 : 300 };
                    tlp.Controls.Add(new Label { Text = opis, AutoSize = true, Anchor = AnchorStyles.Left });
                    tlp.Controls.Add(ctrl);
                    break;
            }
            kontrolki.Add(klucz, ctrl);
        }

        private void WczytajParametry()
        {
            foreach (Parametr p in parametry)
            {
                string wartosc = formSettings.GetGlobalAppSettingValue(p.Klucz, p.Domyslna);
                Control ctrl = kontrolki[p.Klucz];
                // Only an exact "T" checks the box; a stored "t" or "Y" shows unchecked and is
                // saved back as "N".
                if (p.Rodzaj == Rodzaj.Przelacznik)
                {
                    ((CheckBox)ctrl).Checked = wartosc == "T";
                }
                else if (p.Rodzaj == Rodzaj.Lista)
                {
                    ((ComboBox)ctrl).SelectedItem = wartosc;
                }
                else
                {
                    // Port combos and text boxes take the raw string, so a stored port absent from
                    // the item list still shows as typed text.
                    ctrl.Text = wartosc;
                }
            }
        }

        private bool ZapiszParametry()
        {
            foreach (Parametr p in parametry)
            {
                long liczba;
                // The trimmed text must parse as a long: " 300 " and "-1" pass, while "", "3.5" or
                // "12a" fail, so a numeric field cannot be left blank.
                if (p.Rodzaj == Rodzaj.Liczba && !long.TryParse(kontrolki[p.Klucz].Text.Trim(), out liczba))
                {
                    // Switches to the failing field's page and focuses it before the message, so
                    // the user sees which field is meant.
                    tcParametry.SelectedTab = p.Strona;
                    kontrolki[p.Klucz].Focus();
                    MessageBox.Show(string.Format("Pole \"{0}\" musi zawierać liczbę całkowitą", p.Opis), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // Runs only when every numeric field is valid, so a rejected save writes nothing to
            // the store.
            foreach (Parametr p in parametry)
            {
                Control ctrl = kontrolki[p.Klucz];
                // Numbers are saved as the trimmed text, not reformatted, so "007" is stored as
                // "007".
                string wartosc = p.Rodzaj == Rodzaj.Przelacznik ? (((CheckBox)ctrl).Checked ? "T" : "N") : ctrl.Text.Trim();
                formSettings.SetGlobalAppSettingValue(p.Klucz, wartosc);
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ZapiszParametry())
            {
                // Setting OK before closing lets the caller tell a save apart from Zakończ or Esc,
                // which close with Cancel and save nothing.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
