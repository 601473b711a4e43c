using System.Xml.Serialization;

namespace TorsaTec
{
    /// <summary>
    /// Dane firmy zwracane jako XML przez biblioteki rejestrów (GUS, biała lista VAT):
    /// &lt;DaneFirmy&gt;&lt;Nazwa/&gt;&lt;Ulica/&gt;&lt;Miasto/&gt;&lt;KodPocztowy/&gt;&lt;REGON/&gt;&lt;NIP/&gt;&lt;/DaneFirmy&gt;
    /// </summary>
    [XmlRoot("DaneFirmy")]
    public class DaneFirmy
    {
        public string Nazwa { get; set; }
        public string Ulica { get; set; }
        public string Miasto { get; set; }
        public string KodPocztowy { get; set; }
        public string REGON { get; set; }
        public string NIP { get; set; }
    }
}
