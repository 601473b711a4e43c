using System;

namespace TorsaTec
{
    /// <summary>
    /// The buyer (payer) of a document in the XML exchange files.
    /// </summary>
    public class P88XMLNabywca
    {
        public int ID { get; set; }
        public Guid UID { get; set; }
        public string IDUKlienta { get; set; }
        public string Akronim { get; set; }
        public string Nazwa { get; set; }
        public string Ulica { get; set; }
        public string KodPocztowy { get; set; }
        public string Miasto { get; set; }
        public string Kraj { get; set; }
        public string NIP { get; set; }
        public string PESEL { get; set; }
        /// <summary>
        /// Set only when the customer has an identity document; otherwise null, and the element
        /// is left out of the file.
        /// </summary>
        public P88XMLDowodTozsam DowodTozsamosci { get; set; }
    }

    /// <summary>
    /// The recipient of a document in the XML exchange files.
    /// </summary>
    public class P88XMLOdbiorca
    {
        public int ID { get; set; }
        public Guid UID { get; set; }
        public string Akronim { get; set; }
        public string Nazwa { get; set; }
        public string Ulica { get; set; }
        public string KodPocztowy { get; set; }
        public string Miasto { get; set; }
        public string Kraj { get; set; }
    }

    /// <summary>
    /// A buyer's identity document.
    /// </summary>
    public class P88XMLDowodTozsam
    {
        public string Typ { get; set; }
        public string Numer { get; set; }
        public DateTime DataWydania { get; set; }
        public string Wydajacy { get; set; }
    }

    /// <summary>
    /// The document that a correction corrects.
    /// </summary>
    public class P88XMLKorekta
    {
        public string TypKor { get; set; }
        public string NrDokumKor { get; set; }
        public DateTime DataWystawieniaKor { get; set; }
        public DateTime DataDostawyKor { get; set; }
        public string PrzyczynaKor { get; set; }
    }
}
