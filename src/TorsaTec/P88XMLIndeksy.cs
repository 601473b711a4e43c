using System;
using System.Collections.Generic;

namespace TorsaTec
{
    /// <summary>
    /// The index base as F_ImportIndeksow reads it from an XML file (XmlSerializer root). The
    /// element types are shared with the price list (P88XMLCennik). A list that the file leaves
    /// out stays empty.
    /// </summary>
    public class P88XMLIndeksy
    {
        public List<P88XMLJednostkaMiary> JednostkiMiary { get; set; } = new List<P88XMLJednostkaMiary>();
        public List<P88XMLKartMag> KartMag { get; set; } = new List<P88XMLKartMag>();
        public List<P88XMLStawkaVAT> StawkiVAT { get; set; } = new List<P88XMLStawkaVAT>();
        public List<P88XMLAsortyment> Asortymenty { get; set; } = new List<P88XMLAsortyment>();
        public List<P88XMLKartoteka> Kartoteki { get; set; } = new List<P88XMLKartoteka>();
    }

    /// <summary>
    /// A unit of measure (tslJednostkaMiary).
    /// </summary>
    public class P88XMLJednostkaMiary
    {
        public string JM { get; set; }
        public string Nazwa { get; set; }
        public short Precyzja { get; set; }
        /// <summary>
        /// The base unit (JednMN), or null when there is none.
        /// </summary>
        public string JednJM { get; set; }
    }

    /// <summary>
    /// A warehouse card (tslKartMag). TypKartoteki holds the values of the TypKartoteki enum.
    /// </summary>
    public class P88XMLKartMag
    {
        public short WK { get; set; }
        public string Nazwa { get; set; }
        public byte TypKartoteki { get; set; }
        public bool KartProdFK { get; set; }
    }

    /// <summary>
    /// A VAT rate (tslVAT).
    /// </summary>
    public class P88XMLStawkaVAT
    {
        public string VAT { get; set; }
        public bool Aktualny { get; set; }
        public bool WymaganeKWIU { get; set; }
        public bool OdwrotneObciazenie { get; set; }
    }

    /// <summary>
    /// An assortment group (tslAsortyment). The two flags are 0 or 1, as they go into the SQL
    /// text unchanged.
    /// </summary>
    public class P88XMLAsortyment
    {
        public int Asortyment { get; set; }
        public int? ParentID { get; set; }
        public string AsortNamePath { get; set; }
        public string AsortRecPath { get; set; }
        public string Typ { get; set; }
        public string Nazwa { get; set; }
        public byte ProwadzDateWaznosci { get; set; }
        public byte NadrzEANOpak { get; set; }
    }

    /// <summary>
    /// An index (tblKartOp).
    /// </summary>
    public class P88XMLKartoteka
    {
        public short WK { get; set; }
        public string Indeks { get; set; }
        public string KodKreskowy { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string JM { get; set; }
        public string VAT { get; set; }
        public int Asortyment { get; set; }
        public string AsortymentSciezka { get; set; }
        public string AsortymentNazwa { get; set; }
        public short WymaganeHDI { get; set; }
        public byte Wycofany { get; set; }
    }
}
