/*
 * Plain property classes that carry stock documents through XML. Each Dokument holds header
 * fields, a counterparty of type P88XMLNabywca (the same type invoices use), a registration
 * object, a purchase invoice and its lines as PozycjaDokumentu. The types compute nothing. All are
 * nested in P88XMLDokumenty, so outside code names them as P88XMLDokumenty.Dokument,
 * P88XMLDokumenty.PozycjaDokumentu and so on.
 */
using System;
using System.Collections.Generic;

namespace TorsaTec
{
    /// <summary>
    /// Stock documents in the XML exchange form (built by P88Obrot_HelpersClass.P88XML_DogMag2XML).
    /// </summary>
    public class P88XMLDokumenty
    {
        /// <summary>
        /// Reference members (Klient, ObiektEwid, FakturaZakupu, PozycjeDokumentu) have no
        /// initialiser, so they are null on a newly built object until set.
        /// </summary>
        public class Dokument
        {
            public short NrMag { get; set; }
            public short KodDok { get; set; }
            public string NrDokumentu { get; set; }
            public DateTime DataWystawienia { get; set; }
            public byte Detal { get; set; }
            /// <summary>
            /// Kind of the document code: 1 = receipt into stock, otherwise an issue.
            /// </summary>
            public byte Rodzaj { get; set; }
            public string Waluta { get; set; }
            public decimal Kurs { get; set; }
            public decimal Przelicznik { get; set; }
            public string NrTabeli { get; set; }
            /// <summary>
            /// DateTime is not nullable, so a table date never set holds DateTime.MinValue rather
            /// than being absent.
            /// </summary>
            public DateTime DataTabeli { get; set; }
            public string KodRodzajuTransportu { get; set; }
            public string KodTransakcjiWewn { get; set; }
            public string KodWarunkowDostawy { get; set; }
            public P88XMLNabywca Klient { get; set; }
            public P88XMLObiektEwid ObiektEwid { get; set; }
            public P88XMLFakturaZakupu FakturaZakupu { get; set; }
            public decimal WartoscDokumentu { get; set; }
            public decimal WartoscDokumentuEwid { get; set; }
            /// <summary>
            /// Unlike the lists of P88XMLCennik and P88XMLIndeksy, this one is not created up front
            /// and must be assigned before items are added.
            /// </summary>
            public List<PozycjaDokumentu> PozycjeDokumentu { get; set; }
        }

        public class PozycjaDokumentu
        {
            /// <summary>
            /// WK and Indeks use the same types as the members of P88XMLKartoteka.
            /// </summary>
            public short WK { get; set; }
            public string Indeks { get; set; }
            public string KodCN { get; set; }
            public string Nazwa { get; set; }
            public string OpisPoz { get; set; }
            public string NazwaAsortymentu { get; set; }
            public string JM { get; set; }
            public decimal IloscKG { get; set; }
            public decimal Ilosc { get; set; }
            public decimal CenaDok { get; set; }
            public decimal Upust { get; set; }
            public decimal CenaEwid { get; set; }
            public string VAT { get; set; }
            public decimal WartoscDok { get; set; }
            public decimal WartoscDokZVAT { get; set; }
            public decimal WartoscEwid { get; set; }
            public string NumerZlecenia { get; set; }
            public string NrPartii { get; set; }
            /// <summary>
            /// Not nullable either: a line without this date carries DateTime.MinValue.
            /// </summary>
            public DateTime TerminPrzydDoSpoz { get; set; }
            public string IDKrajuPochTow { get; set; }
        }

        /// <summary>
        /// The registration (cost) object of a document.
        /// </summary>
        public class P88XMLObiektEwid
        {
            public string OE { get; set; }
            public string Nazwa { get; set; }
        }

        /// <summary>
        /// The purchase invoice and delivery note that a stock receipt is booked from.
        /// </summary>
        public class P88XMLFakturaZakupu
        {
            public string NrFaktury { get; set; }
            public string NrWz { get; set; }
            public string SposobZaplaty { get; set; }
            public DateTime Data { get; set; }
            /// <summary>
            /// Data and TerminZaplaty are plain DateTime, so both are always present in the object
            /// even when unknown.
            /// </summary>
            public DateTime TerminZaplaty { get; set; }
        }
    }
}
