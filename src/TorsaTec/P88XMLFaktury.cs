/*
 * Carries the sales invoices of one period, OkresOd to OkresDo, as an object tree for XML
 * serialization. The root holds three integer calculation settings and the list of Faktura. Each
 * Faktura holds header, bank and transport fields, its parties, its lines as PozycjaFaktury and
 * its per-rate totals as PodliczenieVAT. Nested types are named from outside as
 * P88XMLFaktury.Faktura and so on, and none of them computes anything.
 */
using System;
using System.Collections.Generic;

namespace TorsaTec
{
    /// <summary>
    /// The sales invoices of a period as F_TransmisjaSprzedazy exports them (XmlSerializer root).
    /// </summary>
    public class P88XMLFaktury
    {
        public DateTime OkresOd { get; set; }
        public DateTime OkresDo { get; set; }
        public int SposobLiczeniaFa { get; set; }
        public int SposobLiczeniaPar { get; set; }
        public int SposobLiczeniaWal { get; set; }
        /// <summary>
        /// XmlSerializer takes element names from property names, so this list is written as
        /// lower-case "faktury", and renaming it changes the file format. It is null until
        /// assigned.
        /// </summary>
        public List<Faktura> faktury { get; set; }

        public class Faktura
        {
            public string Typ { get; set; }
            /// <summary>
            /// Korekta is a short flag kept apart from FakturaKorygowana, which stays null unless
            /// set.
            /// </summary>
            public short Korekta { get; set; }
            public short NrMag { get; set; }
            public string MagILN { get; set; }
            public string MagOE { get; set; }
            public string NrDokumentu { get; set; }
            public DateTime DataWystawienia { get; set; }
            /// <summary>
            /// All header dates are non-nullable DateTime, so one never set holds
            /// DateTime.MinValue.
            /// </summary>
            public DateTime DataDostawy { get; set; }
            public string SposobZaplaty { get; set; }
            public DateTime TerminZaplaty { get; set; }
            public string Waluta { get; set; }
            public decimal Kurs { get; set; }
            public decimal Przelicznik { get; set; }
            public string NrTabeli { get; set; }
            public DateTime DataTabeli { get; set; }
            public string BankNazwa { get; set; }
            public string BankKonto { get; set; }
            public string BankSWIFT { get; set; }
            public string KodRodzajuTransportu { get; set; }
            public string KodTransakcjiWewn { get; set; }
            public string KodWarunkowDostawy { get; set; }
            public decimal WartoscFaktury { get; set; }
            public decimal WartoscFakturyWal { get; set; }
            public P88XMLKierunekRozchodu KierunekRozchodu { get; set; }
            public P88XMLKorekta FakturaKorygowana { get; set; }
            public TJPKAttrib JPKAttrib { get; set; }
            public P88XMLNabywca Nabywca { get; set; }
            public P88XMLOdbiorca Odbiorca { get; set; }
            /// <summary>
            /// Both lists, like all reference members here, start as null on a new object.
            /// </summary>
            public List<PozycjaFaktury> PozycjeFaktury { get; set; }
            public List<PodliczenieVAT> PodliczeniaVAT { get; set; }
        }

        /// <summary>
        /// An invoice line. The *Bylo members hold the values before a correction and are set
        /// only on corrections.
        /// </summary>
        public class PozycjaFaktury
        {
            /// <summary>
            /// WK, Indeks and the naming fields mirror PozycjaDokumentu, so one source row can fill
            /// either form.
            /// </summary>
            public short WK { get; set; }
            public string Indeks { get; set; }
            public string KodCN { get; set; }
            public string Nazwa { get; set; }
            public string OpisPoz { get; set; }
            public string NazwaAsortymentu { get; set; }
            public string JM { get; set; }
            public string IDKrajuPochTow { get; set; }
            public decimal IloscKG { get; set; }
            public decimal Ilosc { get; set; }
            /// <summary>
            /// Cena, Upust and CenaReal are stored side by side; this class does not derive one
            /// from the others.
            /// </summary>
            public decimal Cena { get; set; }
            public decimal Upust { get; set; }
            public decimal CenaReal { get; set; }
            public string VAT { get; set; }
            public decimal Wartosc { get; set; }
            public decimal WartoscZVAT { get; set; }
            /// <summary>
            /// On a line that is not a correction these keep their defaults: 0 for the decimals and
            /// null for VATBylo.
            /// </summary>
            public decimal IloscKGBylo { get; set; }
            public decimal IloscBylo { get; set; }
            public decimal CenaBylo { get; set; }
            public decimal UpustBylo { get; set; }
            public decimal CenaRealBylo { get; set; }
            public string VATBylo { get; set; }
            public decimal WartoscBylo { get; set; }
            public decimal WartoscZVATBylo { get; set; }
        }

        /// <summary>
        /// The totals of one VAT rate, in the warehouse currency and in the invoice currency (*Wal).
        /// </summary>
        public class PodliczenieVAT
        {
            /// <summary>
            /// StawkaVAT is text, matching the VAT strings of the lines, so grouping relies on
            /// equal strings.
            /// </summary>
            public string StawkaVAT { get; set; }
            public decimal Netto { get; set; }
            public decimal Vat { get; set; }
            public decimal Brutto { get; set; }
            /// <summary>
            /// The three *Wal members repeat Netto, Vat and Brutto in the invoice currency. The
            /// class does not convert between them.
            /// </summary>
            public decimal NettoWal { get; set; }
            public decimal VatWal { get; set; }
            public decimal BruttoWal { get; set; }
            /// <summary>
            /// Filled like the *Bylo members of the lines; otherwise they stay null or 0.
            /// </summary>
            public string StawkaVATBylo { get; set; }
            public decimal NettoBylo { get; set; }
            public decimal VatBylo { get; set; }
            public decimal BruttoBylo { get; set; }
            public decimal NettoByloWal { get; set; }
            public decimal VatByloWal { get; set; }
            public decimal BruttoByloWal { get; set; }
        }

        /// <summary>
        /// The issue direction of an invoice (code and name).
        /// </summary>
        public class P88XMLKierunekRozchodu
        {
            /// <summary>
            /// Both parts are text, so the code is not checked against any list here.
            /// </summary>
            public string Kod { get; set; }
            public string Nazwa { get; set; }
        }
    }
}
