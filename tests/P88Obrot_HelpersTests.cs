/*
 * Checks the static sales rules of P88Obrot_HelpersClass against the test database: document
 * numbering, headers and lines, price and discount lookup, stock on deliveries, and the VAT sales
 * register. The tests use warehouse 61, card 61 and two customers: 6101 pays for itself, and 6102
 * is a recipient whose payer is 6101. Usun deletes everything under those keys both before and
 * after each test. Every header is made by Naglowek for customer 6101 on the fixed date Data.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The sales rules of P88Obrot_HelpersClass against the database through the SQL Server
    /// stand-in. Each test writes its own rows for warehouse 61, customers 6101/6102 and card 61,
    /// and removes them again.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class P88Obrot_HelpersTests : IDisposable
    {
        /// <summary>
        /// Both 61. Document numbers carry the warehouse as four digits, which is why Usun finds
        /// register rows by '/0061/'.
        /// </summary>
        private const short Mag = 61;
        private const short WK = 61;
        /// <summary>
        /// The two-digit suffix of generated numbers comes from this date's year.
        /// </summary>
        private static readonly DateTime Data = new DateTime(2026, 3, 2);

        public P88Obrot_HelpersTests()
        {
            TestSession.Start();
            Usun();
        }

        public void Dispose()
        {
            Usun();
        }

        private static void Usun()
        {
            // The register and documents are removed before the price and card rows, and the
            // customers last.
            Sql("DELETE FROM tblRejestrVATsp WHERE NrDokumentu LIKE '%/0061/%'");
            Sql("DELETE FROM tblDokSprz WHERE Nr_Mag = @p0", Mag);
            Sql("DELETE FROM tblDokMag WHERE Nr_Mag = @p0", Mag);
            Sql("DELETE FROM tslKodyDok WHERE Nr_Mag = @p0", Mag);
            Sql("DELETE FROM tblCennik WHERE WK = @p0", WK);
            Sql("DELETE FROM tblUpustyKlienta WHERE WK = @p0", WK);
            Sql("DELETE FROM tblKartOp WHERE WK = @p0", WK);
            Sql("DELETE FROM tslKartMag WHERE WK = @p0", WK);
            Sql("DELETE FROM tblKlienci WHERE IDOdbiorcy IN (6101, 6102)");
        }

        private static object Sql(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Asserts exactly one row, so a query that matches none or several fails here. Unlike Sql,
        /// it passes values without mapping null.
        /// </summary>
        private static DataRow Wiersz(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                DataTable dt = new DataTable();
                da.Fill(dt);
                Assert.Equal(1, dt.Rows.Count);
                return dt.Rows[0];
            }
        }

        private static int Naglowek(string typ, string nrDokum)
        {
            // Returns the new header's ID. The fiscal year is the first argument, and all dates
            // are Data.
            return P88Obrot_HelpersClass.TworzNaglowekFaktury("2026", Mag, typ, nrDokum, Data, Data, 6101, 6101, "Gotówka", 0, Data, false, string.Empty, false, string.Empty);
        }

        private static void Klienci()
        {
            Sql("INSERT INTO tblKlienci (IDOdbiorcy, IDPlatnika, Nazwa_Firmy, Akronim, UID) VALUES (6101, NULL, @p0, @p1, @p2)", "Płatnik Testowy", "PLATNIK61", Guid.NewGuid().ToString());
            // 6102 names 6101 as its payer; the price and discount lookups for 6102 go through
            // that payer.
            Sql("INSERT INTO tblKlienci (IDOdbiorcy, IDPlatnika, Nazwa_Firmy, Akronim, UID) VALUES (6102, 6101, @p0, @p1, @p2)", "Odbiorca Testowy", "ODBIORCA61", Guid.NewGuid().ToString());
        }

        [Fact]
        public void NumerParagonuIFakturyToNastepnyWSeriiMagazynuIRoku()
        {
            Klienci();
            // Seeds the series: receipt number 4 and an invoice numbered FVA/0007 stored under
            // type FVP.
            Assert.True(Naglowek("PPA", "PPA/0004/0061/26") > 0);
            Assert.True(Naglowek("FVP", "FVA/0007/0061/26") > 0);

            // The next number is 0004 + 1 = 0005. The FVP header numbered FVA/0007 counts in the
            // FVA series, so the next FVA is 0008.
            Assert.Equal("PPA/0005/0061/26", P88Obrot_HelpersClass.GenerateNewInvoiceNumber(string.Empty, "2026", Mag, "PPA", Data));
            Assert.Equal("FVA/0008/0061/26", P88Obrot_HelpersClass.GenerateNewInvoiceNumber(string.Empty, "2026", Mag, "FVA", Data));
            // Another fiscal year has no documents, so its series starts at 0001, while the suffix
            // still follows the date passed.
            Assert.Equal("PPA/0001/0061/26", P88Obrot_HelpersClass.GenerateNewInvoiceNumber(string.Empty, "2027", Mag, "PPA", Data));
        }

        [Fact]
        public void NaglowekIPozycjaDokumentuSprzedazy()
        {
            Klienci();
            int id = Naglowek("PPA", "PPA/0001/0061/26");
            Assert.True(id > 0);

            // An empty string means the line was written: quantity 2, price 12.30, discount 5 and
            // VAT "23" on the header just made.
            Assert.Equal(string.Empty, P88Obrot_HelpersClass.TworzPozycjeFaktury(Mag, 6101, Data, "PLN", true, id, 0, WK, "T61-A", string.Empty, string.Empty, 2m, 12.30m, 5m, "23", 0, 0, 0, string.Empty));

            DataRow r = Wiersz("SELECT D.NrDokum, D.IDPlatnika, D.Zatw, S.LP, S.Ilosc, S.Cena, S.Upust, S.VAT FROM tblDokSprz D INNER JOIN tblDokSprzSzcz S ON S.ID_DokSprz = D.ID WHERE D.ID = @p0", id);
            Assert.Equal("PPA/0001/0061/26", r["NrDokum"]);
            Assert.Equal(6101, Convert.ToInt32(r["IDPlatnika"]));
            // A new header starts unapproved, and its first line gets LP 1.
            Assert.False(Convert.ToBoolean(r["Zatw"]));
            Assert.Equal(1, Convert.ToInt32(r["LP"]));
            Assert.Equal(2m, Convert.ToDecimal(r["Ilosc"]));
            Assert.Equal(12.30m, Convert.ToDecimal(r["Cena"]));
            Assert.Equal(5m, Convert.ToDecimal(r["Upust"]));
            Assert.Equal("23", r["VAT"]);
        }

        [Fact]
        public void CenaZbytuICennikaIUpustPlatnika()
        {
            Klienci();
            Sql("INSERT INTO tslKartMag (WK, Nazwa, TypKartoteki) VALUES (@p0, @p1, 1)", WK, "Towary testowe");
            Sql("INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT, Asortyment) VALUES (@p0, @p1, @p2, @p3, @p4, 0)", WK, "T61-A", "Towar A", "szt", "23");
            // Central gross 12.30 from ten days before Data, and a price for customer 6101 from
            // twenty days before (net 9, gross 11.07). A 3 % discount covers the whole card and 7
            // % the exact index.
            Sql("INSERT INTO tblCennik (Typ, WK, Indeks, WazneOd, CenaZbytuNetto, CenaZbytuBrutto) VALUES (@p0, @p1, @p2, @p3, 10, 12.30)", "Centralny", WK, "T61-A", Data.AddDays(-10));
            Sql("INSERT INTO tblCennik (Typ, IDOdbiorcy, WK, Indeks, WazneOd, CenaZbytuNetto, CenaZbytuBrutto) VALUES (@p0, 6101, @p1, @p2, @p3, 9, 11.07)", "Dla klienta", WK, "T61-A", Data.AddDays(-20));
            Sql("INSERT INTO tblUpustyKlienta (IDOdbiorcy, WK, Indeks, UpustProcent) VALUES (6101, @p0, NULL, 3)", WK);
            Sql("INSERT INTO tblUpustyKlienta (IDOdbiorcy, WK, Indeks, UpustProcent) VALUES (6101, @p0, @p1, 7)", WK, "T61-A");

            // The recipient's price list and discount are its payer's; the customer's price list
            // comes before the central one, the exact index before the whole card.
            Assert.Equal(11.07m, P88Obrot_HelpersClass.BiezacaCenaZbytu(Mag, WK, "T61-A", 6102, Data, string.Empty, "23"));
            // Asked with VAT "23", the price is the gross 11.07; with an empty rate, the net 9
            // comes back.
            Assert.Equal(9m, P88Obrot_HelpersClass.BiezacaCenaZbytu(Mag, WK, "T61-A", 6102, Data, string.Empty, string.Empty));
            // The index's 7 wins over the card's 3, and it is found through payer 6101 although
            // 6102 was asked.
            Assert.Equal(7m, P88Obrot_HelpersClass.BiezacyUpust(WK, "T61-A", 6102));

            // Saving the same rate again keeps the payer's one row for the index.
            P88Obrot_HelpersClass.AktualizujUpust(WK, "T61-A", 6102, 7m);
            // The rate is stored under the payer 6101 and updates its row, so the count stays 1.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM tblUpustyKlienta WHERE IDOdbiorcy = 6101 AND Indeks = 'T61-A'")));
        }

        [Fact]
        public void BiezacyStanToPozostaloscNaDostawach()
        {
            // Code 1 is a receipt (PZ) and code 2 an issue (WZ) in this warehouse.
            Sql("INSERT INTO tslKodyDok (Nr_Mag, KodDok, Symbol, Rodzaj) VALUES (@p0, 1, 'PZ', 1)", Mag);
            Sql("INSERT INTO tslKodyDok (Nr_Mag, KodDok, Symbol, Rodzaj) VALUES (@p0, 2, 'WZ', 2)", Mag);
            int pz = Convert.ToInt32(Sql("INSERT INTO tblDokMag (Nr_Mag, KodDok, RokObr, NrDokum, DataWystawienia) VALUES (@p0, 1, '2026', 'PZ/1', @p1); SELECT SCOPE_IDENTITY()", Mag, Data));
            int wz = Convert.ToInt32(Sql("INSERT INTO tblDokMag (Nr_Mag, KodDok, RokObr, NrDokum, DataWystawienia) VALUES (@p0, 2, '2026', 'WZ/1', @p1); SELECT SCOPE_IDENTITY()", Mag, Data));
            // A delivery of 10 of which 4 is left; the WZ line below issues 6 from it through
            // ID_Dostawy.
            int dostawa = Convert.ToInt32(Sql("INSERT INTO tblDokMagSzcz (ID_DokMag, LP, WK, Indeks, Ilosc, Stan, VAT) VALUES (@p0, 1, @p1, 'T61-A', 10, 4, '23'); SELECT SCOPE_IDENTITY()", pz, WK));
            Sql("INSERT INTO tblDokMagSzcz (ID_DokMag, LP, WK, Indeks, Ilosc, Stan, VAT) VALUES (@p0, 2, @p1, 'T61-A', 3.5, 3.5, '23')", pz, WK);
            Sql("INSERT INTO tblDokMagSzcz (ID_DokMag, LP, WK, Indeks, ID_Dostawy, Ilosc, Stan, VAT) VALUES (@p0, 1, @p1, 'T61-A', @p2, 6, 6, '23')", wz, WK, dostawa);

            // 4 left on the first delivery plus 3.5 on the second gives 7.5; the WZ line's own
            // Stan of 6 is not added.
            Assert.Equal(7.5m, P88Obrot_HelpersClass.BiezacyStanIndeksu(Mag, WK, "T61-A"));
        }

        [Fact]
        public void RozliczonyDokumentTrafiaDoRejestruVATSprzedazy()
        {
            Klienci();
            int id = Naglowek("FVP", "FVA/0003/0061/26");

            // Gross 123 with VAT 23 paid by transfer; the return value is the new register row's
            // ID.
            int idRej = P88Obrot_HelpersClass.DodajFaktureDoRejestruSp(id, 123.00m, 23.00m, "Przelew", string.Empty, 1);

            Assert.True(idRej > 0);
            DataRow r = Wiersz("SELECT Typ, IDPlatnika, NrDokumentu, DataWystawienia, SposobZaplaty, Kwota, KwotaVAT, IDWaluty FROM tblRejestrVATsp WHERE ID = @p0", idRej);
            Assert.Equal("FVA/0003/0061/26", r["NrDokumentu"]);
            // Type, number, payer and date are copied from the header, while the amounts and
            // payment come from the call.
            Assert.Equal("FVP", r["Typ"]);
            Assert.Equal(6101, Convert.ToInt32(r["IDPlatnika"]));
            Assert.Equal(Data, Convert.ToDateTime(r["DataWystawienia"]));
            Assert.Equal("Przelew", r["SposobZaplaty"]);
            Assert.Equal(123m, Convert.ToDecimal(r["Kwota"]));
            Assert.Equal(23m, Convert.ToDecimal(r["KwotaVAT"]));
            // The register row is stored with no currency.
            Assert.Equal(DBNull.Value, r["IDWaluty"]);
        }
    }
}
