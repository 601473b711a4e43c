using System;
using System.Collections.Generic;
using System.Globalization;

namespace TorsaTec
{
    /// <summary>
    /// A price list as P88Obrot_HelpersClass.ImportCennikaXML reads it from an XML file
    /// (XmlSerializer root). TypCennika names the target: "Centralny", "Segment rynkowy" (with
    /// SegmentRynku), "Oddziałowy" (with NrMag) or "Dla klienta" (with IDKlienta).
    /// </summary>
    public class P88XMLCennik
    {
        public string TypCennika { get; set; }
        public string SegmentRynku { get; set; }
        public short? NrMag { get; set; }
        public int? IDKlienta { get; set; }
        public string IDWaluty { get; set; }
        public List<P88XMLJednostkaMiary> JednostkiMiary { get; set; } = new List<P88XMLJednostkaMiary>();
        public List<P88XMLKartMag> KartMag { get; set; } = new List<P88XMLKartMag>();
        public List<P88XMLStawkaVAT> StawkiVAT { get; set; } = new List<P88XMLStawkaVAT>();
        public List<P88XMLAsortyment> Asortymenty { get; set; } = new List<P88XMLAsortyment>();
        public List<P88XMLCenaIndeksu> Cenniki { get; set; } = new List<P88XMLCenaIndeksu>();
    }

    /// <summary>
    /// The price of an index for a period (tblCennik), with the index itself.
    /// </summary>
    public class P88XMLCenaIndeksu : P88XMLKartoteka
    {
        public Guid UID { get; set; }
        public DateTime WazneOd { get; set; }
        public DateTime? WazneDo { get; set; }
        public decimal CenaZbytuNetto { get; set; }
        public decimal CenaZbytuBrutto { get; set; }

        /// <summary>
        /// The net price as SQL number text, e.g. 12.50 whatever the culture.
        /// </summary>
        public string CenaZbytuNettoAsString
        {
            get { return CenaZbytuNetto.ToString(CultureInfo.InvariantCulture); }
        }

        public string CenaZbytuBruttoAsString
        {
            get { return CenaZbytuBrutto.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
