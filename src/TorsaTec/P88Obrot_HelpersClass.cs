/*
 * Builds document numbers from masks, reads stock levels, delivery lists, prices and discounts,
 * creates sales and warehouse document headers and lines, imports an XML price list and sends a
 * sales document to a fiscal printer. Nearly every method works against SQL Server through
 * CommonInfo, either by formatting SQL text with string values passed through SqlText or by
 * building SqlCommand objects with typed parameters on the shared CommonInfo.Conn. Writes stamp
 * rows with DateTime.Now or GETDATE() and CommonInfo.LoginName. The header creators return the new
 * row ID, or -1, and the line creators take that ID as their document key. The static VATValues
 * array is filled by CreateFiscalBill and read by AssignLetter4VAT, so the VAT letter lookup
 * depends on that setup having run first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using lanroVio;
using FastReport;
using FastReport.Export.Pdf;
using System.IO;
using GalvaRa;
using System.Xml;
using System.Xml.Serialization;
using EASendMail;
using PdfiumViewer;

namespace TorsaTec
{
    /// <summary>
    /// Holds no instance state. Its only static field is VATValues, which CreateFiscalBill writes
    /// before printing and AssignLetter4VAT reads for each printed line.
    /// </summary>
    internal static class P88Obrot_HelpersClass
    {
        /// <summary>
        /// Mask used when a caller passes an empty one. The number generators replace &lt;SD&gt;
        /// and &lt;M4&gt; themselves and leave &lt;N4&gt; and &lt;R2&gt; in the text for
        /// CommonInfo.BuildSQLMask. Example: symbol WZ in warehouse 3 turns the mask into
        /// WZ/&lt;N4&gt;/0003/&lt;R2&gt; before BuildSQLMask runs.
        /// </summary>
        public const string DefaultMaskDok = "<SD>/<N4>/<M4>/<R2>";

        /// <summary>
        /// Turns any value into text with Convert.ToString and doubles each single quote, so a
        /// value a'b goes into a quoted SQL literal as a''b. String values pasted into quoted
        /// literals in the formatted SQL below go through here; numbers, dates and GUIDs are
        /// written directly.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Builds the next warehouse document number for one warehouse, document code and fiscal
        /// year. It fills the mask, asks BuildSQLMask for two forms of it, reads the highest
        /// existing NrDokum in tblDokMag that starts with the upper form, and lets
        /// CommonInfo.GenerateNewNumber derive the next number from that value and the lower form.
        /// Any exception is swallowed and the method returns string.Empty, so callers must treat an
        /// empty result as a failure to number the document.
        /// </summary>
        public static string GenerateNewDokMagNumber(string maskaDokum, string rokObr, short nrMag, short kodDok, string symbolDok, DateTime dataDok)
        {
            string Result = string.Empty;

            // maskaDokum must not be null: this Equals call runs outside the try block, so a null
            // mask throws to the caller instead of giving an empty result.
            if (maskaDokum.Equals(string.Empty))
                maskaDokum = DefaultMaskDok;

            // <ROS> becomes the fiscal-year text before the other tokens are filled, so the year
            // is part of both the LIKE prefix and the mask the new number is built from.
            maskaDokum = maskaDokum.Replace("<ROS>", rokObr);
            // Codes are zero-padded: kodDok 7 gives 007 for <KD>, nrMag 3 gives 0003 for <M4> and
            // 03 for <M2>. Tokens not replaced here stay in the text for BuildSQLMask, which also
            // receives dataDok.
            string maska = maskaDokum.Replace("<SD>", symbolDok).Replace("<KD>", kodDok.ToString("000")).Replace("<M4>", nrMag.ToString("0000")).Replace("<M2>", nrMag.ToString("00"));
            try
            {
                // The last argument chooses between the two forms; the upper one is used only as
                // the LIKE prefix and the lower one only in GenerateNewNumber.
                string MaskaUpper = CommonInfo.BuildSQLMask(maska, dataDok, true);
                string MaskaLower = CommonInfo.BuildSQLMask(maska, dataDok, false);
                // TOP 1 with ORDER BY NrDokum DESC picks the greatest number by text order among
                // documents of the same warehouse, code and year whose number starts with the
                // upper mask.
                object oMaxNr = CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT TOP 1 NrDokum FROM tblDokMag WHERE Nr_Mag = {0} AND KodDok={1} AND RokObr='{2}' AND NrDokum LIKE '{3}%' ORDER By NrDokum DESC",
                                    nrMag, kodDok, SqlText(rokObr), SqlText(MaskaUpper)));
                // No matching document makes the lookup return null; the empty string then lets
                // GenerateNewNumber start a new series from the lower mask alone.
                if (oMaxNr == null)
                    oMaxNr = string.Empty;

                Result = CommonInfo.GenerateNewNumber((string)oMaxNr, MaskaLower);
            }
            catch
            { }
            return Result;
        }

        /// <summary>
        /// Same approach as GenerateNewDokMagNumber, but over sales documents in tblDokSprz. Which
        /// document types compete for one numbering series depends on the mask and on the type's
        /// settings from dbo.Fn_TypyDokSprz. Returns string.Empty when anything inside the try
        /// block throws.
        /// </summary>
        public static string GenerateNewInvoiceNumber(string maskaDokum, string rokObr, short nrMag, string typNumFa, DateTime dataWystawienia)
        {
            string Result = string.Empty;
            bool SpecInv = false;
           
            if (maskaDokum.Equals(string.Empty))
                maskaDokum = DefaultMaskDok;

            // A mask containing <SD> puts the type symbol into the number, so each type, matched
            // by TypNum or by Typ when TypNum is null, keeps its own series.
            if (maskaDokum.Contains("<SD>"))
            {
                SpecInv = true;
            }

            maskaDokum = maskaDokum.Replace("<ROS>", rokObr);
            // typNumFa fills <SD>; invoices have no <KD> token. nrMag 12 gives 0012 for <M4> and
            // 12 for <M2>.
            string maska = maskaDokum.Replace("<SD>", typNumFa).Replace("<M4>", nrMag.ToString("0000")).Replace("<M2>", nrMag.ToString("00"));
            try
            {
                string MaskaUpper = CommonInfo.BuildSQLMask(maska, dataWystawienia, true);
                string MaskaLower = CommonInfo.BuildSQLMask(maska, dataWystawienia, false);
                object oMaxNr;
                // Types PPA and KPA are counted only against themselves even when the mask has no
                // <SD>, so they never share a series with other types.
                if (SpecInv || typNumFa.Equals("PPA") || typNumFa.Equals("KPA"))
                    oMaxNr = CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT TOP 1 NrDokum FROM tblDokSprz WHERE Nr_Mag = {0} AND Typ IN (select Typ from dbo.Fn_TypyDokSprz() WHERE ISNULL(TypNum, Typ) = '{1}') AND RokObr='{2}' AND NrDokum LIKE '{3}%' ORDER By NrDokum DESC",
                         nrMag, SqlText(typNumFa), SqlText(rokObr), SqlText(MaskaUpper)));
                else
                {
                    DataTable dtTypDok = new DataTable();
                    // Without <SD>, the type's own row decides the series: its PomijacWAnalizie
                    // and Korekta flags from the first row build the filter below.
                    CommonInfo.OpenSQLDataTable(string.Format("select * from dbo.Fn_TypyDokSprz() WHERE Typ='{0}'", SqlText(typNumFa)), out dtTypDok);
                    string FilterTypFa = string.Empty;
                    
                    if (dtTypDok.Rows.Count > 0)
                    {
                        // A type not flagged PomijacWAnalizie shares its series with every other
                        // unflagged type of the same Korekta value, so ordinary invoices and
                        // corrections are numbered separately. A flagged type counts only against
                        // itself, as in the <SD> branch.
                        if ((bool)dtTypDok.Rows[0]["PomijacWAnalizie"] == false)
                            FilterTypFa += string.Format("PomijacWAnalizie=0 AND Korekta={0}", (bool)dtTypDok.Rows[0]["Korekta"] ? 1 : 0);
                        else
                            FilterTypFa = string.Format("ISNULL(TypNum, Typ) = '{0}'", SqlText(typNumFa));
                    }
                    
                    // PPA and KPA are excluded from the shared series here, which keeps them apart
                    // from every type handled in this branch.
                    oMaxNr = CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT TOP 1 NrDokum FROM tblDokSprz WHERE Nr_Mag = {0} AND Typ IN (select Typ from dbo.Fn_TypyDokSprz() WHERE Typ<>'PPA' AND Typ<>'KPA' AND {1}) AND RokObr='{2}' AND NrDokum LIKE '{3}%' ORDER By NrDokum DESC",
                                        nrMag, FilterTypFa, SqlText(rokObr), SqlText(MaskaUpper)));
                }
                if (oMaxNr == null)
                    oMaxNr = string.Empty;

                // Both branches end with the same next-number step; they differ only in which
                // existing documents are taken as the current highest number.
                Result = CommonInfo.GenerateNewNumber((string)oMaxNr, MaskaLower);
            }
            catch
            { }
            return Result;
        }

        /// <summary>
        /// Returns true when no other sales document in the same warehouse, year and numbering
        /// series already carries curNrDok. idDokSprz -1 means the document is not saved yet, so
        /// every row counts; any other value leaves that document's own row out, e.g. 15 ignores
        /// the row with ID 15 when an existing invoice is checked again. An exception leaves Check
        /// false.
        /// </summary>
        public static bool CheckInvoiceNumber(int idDokSprz, string curNrDok, string maskaDokum, string rokObr, short nrMag, string typNumFa)
        {
            string Result = string.Empty;
            bool SpecInv = false;
            bool Check = false;
            // The mask is only inspected for <SD> to pick the series; none of its tokens are
            // replaced, because the number itself is compared as given.
            if (maskaDokum.Equals(string.Empty))
                maskaDokum = DefaultMaskDok;

            if (maskaDokum.Contains("<SD>"))
            {
                SpecInv = true;
            }
            try
            {
                
                // The clause ({4} = -1 OR ID <> {4}) is evaluated by SQL Server: with -1 it is
                // true for every row, otherwise it drops the document being checked.
                if (SpecInv || typNumFa.Equals("PPA") || typNumFa.Equals("KPA"))
                    Check = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(
                         string.Format("SELECT Count(*) FROM tblDokSprz WHERE Nr_Mag = {0} AND Typ IN (select Typ from dbo.Fn_TypyDokSprz() WHERE ISNULL(TypNum, Typ) = '{1}') AND RokObr='{2}' AND NrDokum = '{3}' AND ({4} = -1 OR ID <> {4})", 
                         nrMag, SqlText(typNumFa), SqlText(rokObr), SqlText(curNrDok), idDokSprz))) == 0;
                else
                {
                    DataTable dtTypDok = new DataTable();
                    // Same type lookup and filter as GenerateNewInvoiceNumber, so the check and
                    // the generator agree on which documents share a series.
                    CommonInfo.OpenSQLDataTable(string.Format("select * from dbo.Fn_TypyDokSprz() WHERE Typ='{0}'", SqlText(typNumFa)), out dtTypDok);
                    string FilterTypFa = string.Empty;
                    
                    if (dtTypDok.Rows.Count > 0)
                    {
                        if ((bool)dtTypDok.Rows[0]["PomijacWAnalizie"] == false)
                            FilterTypFa += string.Format("PomijacWAnalizie=0 AND Korekta={0}", (bool)dtTypDok.Rows[0]["Korekta"] ? 1 : 0);
                        else
                            FilterTypFa = string.Format("ISNULL(TypNum, Typ) = '{0}'", SqlText(typNumFa));
                    }

                    Check = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(
                        string.Format("SELECT COUNT(*) FROM tblDokSprz WHERE Nr_Mag = {0} AND Typ IN (select Typ from dbo.Fn_TypyDokSprz() WHERE Typ<>'PPA' AND Typ<>'KPA' AND {1}) AND RokObr='{2}' AND NrDokum = '{3}' AND ({4} = -1 OR ID <> {4})",
                        nrMag, FilterTypFa, SqlText(rokObr), SqlText(curNrDok), idDokSprz))) == 0;
                }
            }
            catch
            { }
            return Check;
        }
        /// <summary>
        /// Like GenerateNewDokMagNumber, but the value read back is NrFaktury of the tblDokMag row
        /// whose NrDokum is the highest matching the upper mask; that value and the lower mask go
        /// to GenerateNewNumber. &lt;ROS&gt; is not replaced here, so it stays in the text handed
        /// to BuildSQLMask.
        /// </summary>
        public static string GenerateNewInvoiceRRNumber(string maskaDokum, string rokObr, short nrMag, short kodDok, string symbolDok, DateTime dataDok)
        {
            string Result = string.Empty;

            if (maskaDokum.Equals(string.Empty))
                maskaDokum = DefaultMaskDok;

            string maska = maskaDokum.Replace("<SD>", symbolDok).Replace("<KD>", kodDok.ToString("000")).Replace("<M4>", nrMag.ToString("0000")).Replace("<M2>", nrMag.ToString("00"));
            try
            {
                string MaskaUpper = CommonInfo.BuildSQLMask(maska, dataDok, true);
                string MaskaLower = CommonInfo.BuildSQLMask(maska, dataDok, false);
                object oMaxNr = CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT TOP 1 NrFaktury FROM tblDokMag WHERE Nr_Mag = {0} AND KodDok={1} AND RokObr='{2}' AND NrDokum LIKE '{3}%' ORDER By NrDokum DESC",
                                    nrMag, kodDok, SqlText(rokObr), SqlText(MaskaUpper)));
                if (oMaxNr == null)
                    oMaxNr = string.Empty;

                Result = CommonInfo.GenerateNewNumber((string)oMaxNr, MaskaLower);
            }
            catch
            { }
            return Result;
        }

        /// <summary>
        /// Sums Stan over delivery rows (ID_Dostawy IS NULL) of one index in one warehouse. Issue
        /// rows point to a delivery through ID_Dostawy and are left out, so the total is what
        /// remains on the deliveries. ISNULL makes the sum 0 when there are no such rows, so an
        /// index without stock yields 0 rather than NULL.
        /// </summary>
        public static decimal BiezacyStanIndeksu(short nrMag, short wk, string indeks)
        {
            return Convert.ToDecimal(CommonInfo.ReturnSingleValueFromSQL(string.Format(@"select ISNULL(SUM(DS.Stan),0) AS Stan from tblDokMag DM
			                                          INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
			                                          INNER JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
			                                          WHERE DM.Nr_Mag = {0} AND DS.WK={1} AND DS.ID_Dostawy IS NULL AND DS.Indeks = '{2}' AND DS.Stan <>0", nrMag, wk, SqlText(indeks))));
        }

        /// <summary>
        /// Lists index lines where the quantity on sales document IDDokSprz differs from the total
        /// on warehouse documents linked to it through ID_DokSprz; cards with TypKartoteki 2 are
        /// skipped on both sides. The FULL JOIN keeps lines found on only one side, so an item
        /// invoiced but never issued appears with a null IloscD. Roznica is invoice minus
        /// warehouse: 10 invoiced and 8 issued gives 2. Both format slots receive the same ID.
        /// </summary>
        public static DataTable NiezgodnePozycjeWZFa(int IDDokSprz)
        {
            // On the invoice side each line counts Ilosc minus IloscBylo. When the payer has a
            // foreign index for the item, that net quantity is multiplied by
            // ObcyPrzelicznikJM/ObcyMianownikJM and rounded to 3 places, so 5 client units with
            // factor 12/1 become 60. Grouping by KIO.ID keeps converted and unconverted lines
            // apart before the join.
            string Select = string.Format(
            @"SELECT b.ID,
WK=IsNull(a.WK,c.WK),Indeks=IsNull(a.Indeks,c.Indeks),ko.Nazwa,ko.Jm,
IloscF=a.Ilosc ,IloscD=c.Ilosc, ISNULL(a.Ilosc,0)-ISNULL(c.Ilosc,0) AS Roznica
FROM 
(SELECT d.ID,ds.Wk, ds.Indeks,Ilosc=
	CASE WHEN KIO.ID IS NULL THEN SUM(IsNull(ds.Ilosc,0)-IsNull(ds.IloscBylo,0))
		 ELSE SUM(ROUND(ISNULL(ds.Ilosc,0)*ISNULL(KIO.ObcyPrzelicznikJM/KIO.ObcyMianownikJM, 1),3)-ROUND(ISNULL(ds.IloscBylo,0)*ISNULL(KIO.ObcyPrzelicznikJM/KIO.ObcyMianownikJM, 1),3)) END
FROM tblDokSprz d
INNER JOIN tblDokSprzSzcz ds ON d.ID=ds.ID_DokSprz
INNER JOIN tslKartMag k ON  (ds.WK = k.WK)
LEFT JOIN tslObceIndeksy KIO ON KIO.WK = ds.WK AND KIO.NaszIndeks = ds.Indeks AND KIO.ObcyIndeks = ds.IndeksKlienta AND KIO.IDOdbiorcy=d.IDPlatnika
WHERE  k.TypKartoteki <> 2 AND d.ID={0}
GROUP BY  d.ID,ds.Wk,ds.Indeks, KIO.ID) a

FULL JOIN 

(SELECT f.ID, ms.Wk, ms.Indeks,Ilosc=SUM(ms.Ilosc)
FROM tblDokSprz f
INNER JOIN tblDokMag m ON f.ID=m.ID_DokSprz
INNER JOIN tblDokMagSzcz ms ON m.ID=ms.ID_DokMag
INNER JOIN tslKartMag k1 ON  (ms.WK = k1.WK) 
WHERE k1.TypKartoteki <> 2 AND f.ID={1}
GROUP BY  f.ID,ms.Wk,ms.Indeks) c 
ON (a.ID=c.ID) AND (a.Wk=c.WK) AND (a.Indeks=c.Indeks)
INNER JOIN tblKartOp ko ON (IsNull(a.WK,c.WK)=ko.WK) AND (IsNull(a.Indeks,c.Indeks)=ko.Indeks)
INNER JOIN tblDokSprz b ON IsNull(a.ID,c.ID)=b.ID
WHERE IsNull(a.Ilosc,0)<>IsNull(c.Ilosc,0)
ORDER BY b.Nr_Mag,b.DataWystawienia,b.ID,IsNull(a.WK,c.WK),IsNull(a.Indeks,c.Indeks)", IDDokSprz, IDDokSprz);

            DataTable dt = new DataTable();
            CommonInfo.OpenSQLDataTable(Select, out dt);
            return dt;
        }
        /// <summary>
        /// Recomputes the remaining stock stored on each delivery row of one warehouse from all
        /// movements and overwrites Stan only where it differs. Each movement is grouped under its
        /// delivery through ISNULL(ID_Dostawy, ID), so a delivery counts itself, and is signed by
        /// its document code: Rodzaj 1 adds, any other value subtracts. Example: a delivery of 100
        /// with issues of 30 and 20 gets Stan 50. Cards with TypKartoteki 2 are ignored.
        /// </summary>
        public static void PoprawStan(int nrMag, short wk, string indeks)
        {
            // wk -1 and an empty indeks mean no filter on that column, so PoprawStan(3, -1, "")
            // recalculates every delivery in warehouse 3.
            string Where = string.Empty;
            if (wk != -1)
                Where = string.Format(" AND DS.WK={0} ", wk);
            if (indeks != string.Empty)
                Where += string.Format(" AND DS.Indeks='{0}' ", SqlText(indeks));

            CommonInfo.ExecuteNonQuerySQL(string.Format(@"UPDATE tblDokMagSzcz SET Stan = A.StanMag FROM 
                                            (
                                            select DSD.ID, DS.WK, DS.Indeks, KO.Nazwa, KO.JM, SUM(DS.Ilosc * CASE WHEN KD.Rodzaj=1 THEN 1 ELSE -1 END) AS StanMag, DSD.Stan AS Stan,  DSD.CenaEwid, ISNULL(DSD.IDKRajuPochTowaru,'') AS IDKRajuPochTowaru, DMD.DataWystawienia from tblDokMag DM 
                                            INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
                                            INNER JOIN tslKodyDok KD ON KD.NR_Mag = DM.Nr_Mag AND KD.KodDok=DM.KodDok
                                            LEFT JOIN tblDokMagSzcz DSD ON DSD.ID = ISNULL(DS.ID_Dostawy, DS.ID)
                                            LEFT JOIN tblDokMag DMD ON DMD.ID = DSD.ID_DokMag
                                            INNER JOIN tslKartMag KM ON KM.WK = DS.WK
                                            INNER JOIN tblKartOp KO ON KO.WK=DS.WK AND KO.Indeks=DS.Indeks
                                            WHERE DM.Nr_Mag={0} AND KM.TypKartoteki<>2 {1} 
                                            GROUP BY DSD.ID, DS.WK, DS.Indeks, KO.Nazwa, KO.JM, DSD.Stan, DSD.CenaEwid, ISNULL(DSD.IDKRajuPochTowaru,''), DMD.DataWystawienia
                                            HAVING SUM(DS.Ilosc * CASE WHEN KD.Rodzaj=1 THEN 1 ELSE -1 END) <> DSD.Stan
                                            ) A WHERE A.ID = tblDokMagSzcz.ID", nrMag, Where));
        }

        /// <summary>
        /// Gets the sale price from stored procedure sp_CenaSprzedazyOdb for one item, customer,
        /// date and currency, taking CenaAktualna from the first row. The date goes as yyyyMMdd
        /// text. An empty VAT is sent as SQL NULL and any other value as a quoted string;
        /// TworzPozycjeFaktury passes VAT only when zawszeOdBrutto is set. With no row, a failed
        /// call or a NULL price the result is 0.
        /// </summary>
        public static decimal BiezacaCenaZbytu(short nrMag, short wk, string indeks, int IDODbiorcy, DateTime currDate, string waluta, string VAT)
        {
            decimal result = 0.00M;

            string usp_Query = string.Format("exec sp_CenaSprzedazyOdb {0}, {1}, '{2}', {3}, '{4}', '{5}', {6}", nrMag, wk, SqlText(indeks), IDODbiorcy, currDate.ToString("yyyyMMdd"), SqlText(waluta), VAT == string.Empty ? "NULL" : "'" + SqlText(VAT) + "'");
            DataTable dtBiezacaCena = new DataTable();

            if (CommonInfo.OpenSQLDataTable(usp_Query, out dtBiezacaCena) && dtBiezacaCena.Rows.Count > 0)
            {
                if (dtBiezacaCena.Rows[0]["CenaAktualna"] != DBNull.Value)
                    result = Convert.ToDecimal(dtBiezacaCena.Rows[0]["CenaAktualna"]);
            }

            return result;
        }

        /// <summary>
        /// Finds the discount percent for an item. Three sources are stacked with a rank, and TOP 1
        /// with ORDER BY ID picks the first one present: 1 a discount for this exact index, 2 one
        /// for the whole WK with an empty index, 3 one for the item's assortment. With none of them
        /// the lookup gives null and the method returns 0.
        /// </summary>
        public static decimal BiezacyUpust(short wk, string indeks, int IDOdbiorcy)
        {
            decimal result = 0.00M;

            // Discounts are stored per payer, so a customer with IDPlatnika set reads its payer's
            // discounts; a customer without a payer is its own payer.
            int IDPlatnika = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("select ISNULL(IDPLatnika, IDOdbiorcy) AS IDPlatnika from tblKlienci WHERE IDODbiorcy={0}", IDOdbiorcy)));
            string usp_Query = string.Format(@"SELECT TOP 1 UpustProcent FROM (
                                        select 1 AS ID, UpustProcent from tblUpustyKlienta WHERE IDODbiorcy={2}
                                        AND WK={0} AND Indeks='{1}'
                                        UNION ALL
                                        SELECT 2 AS ID, UpustProcent from tblUpustyKlienta WHERE IDODbiorcy={2}
                                        AND WK={0} AND ISNULL(INDEKS,'') = ''
                                        UNION ALL
                                        SELECT 3 AS ID, UpustProcent from tblUpustyKlienta WHERE IDODbiorcy={2}
                                        AND Asortyment = (SELECT Asortyment FROM tblKartOp WHERE WK={0} AND INdeks='{1}')
                                        ) A ORDER BY ID", wk, SqlText(indeks), IDPlatnika);
            object upust = CommonInfo.ReturnSingleValueFromSQL(usp_Query);
            if (upust != null)
                return Convert.ToDecimal(upust);
            return result;
        }

        /// <summary>
        /// Writes an index-level discount for the payer of IDOdbiorcy, the same kind of row that
        /// rank 1 of BiezacyUpust reads. An existing row is updated only when its value differs, so
        /// saving an unchanged discount leaves Aktualizacja and Uzytkownik as they were; with no
        /// row a new one with a fresh UID is inserted. The value is formatted with the invariant
        /// culture, so 12.5 goes into the SQL as 12.50 whatever the local decimal separator is.
        /// </summary>
        public static void AktualizujUpust(short wk, string indeks, int IDOdbiorcy, decimal upust)
        {
            int IDPlatnika = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("select ISNULL(IDPLatnika, IDOdbiorcy) AS IDPlatnika from tblKlienci WHERE IDODbiorcy={0}", IDOdbiorcy)));
            CommonInfo.ExecuteNonQuerySQL(string.Format(@"DECLARE @UpustProcent NUMERIC(15,2)
DECLARE @UID UNIQUEIDENTIFIER
select @UpustProcent=UpustProcent, @UID=UID FROM tblUpustyKlienta WHERE IDOdbiorcy={0} AND WK={1} AND Indeks='{2}'
IF @UID IS NOT NULL
	UPDATE tblUpustyKlienta SET UpustProcent={3}, Aktualizacja=GETDATE(), Uzytkownik='{4}' WHERE UID=@UID AND ISNULL(@UpustProcent,0) <> {3}
ELSE
	INSERT INTO tblUpustyKlienta  (UID, IDOdbiorcy, WK, Indeks, UpustProcent, Aktualizacja, Uzytkownik)
	VALUES (NEWID(), {0}, {1}, '{2}', {3}, GETDATE(), '{4}')", IDPlatnika, wk, SqlText(indeks), upust.ToString("0.00", CultureInfo.InvariantCulture), SqlText(CommonInfo.LoginName)));
        }

        /// <summary>
        /// Returns the CenaEwid of the newest receipt (a code with Rodzaj 1) of the item in the
        /// warehouse that is a delivery itself, whether or not any of it is left; 0 when there is
        /// none or its price is NULL.
        /// </summary>
        public static decimal OstatniaCenaDostawy(short nrMag, short wk, string indeks)
        {
            decimal result = 0.00M;

            string usp_Query = string.Format(@"select TOP 1 CenaEwid from tblDokMag DM 
                                          INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
                                          INNER JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
                                          WHERE DM.Nr_Mag = {0} AND KD.Rodzaj=1 AND ID_Dostawy IS NULL AND DS.WK={1} AND DS.Indeks='{2}'
                                          ORDER BY DM.DataWystawienia DESC", nrMag, wk, SqlText(indeks));
            DataTable dtBiezacaCena = new DataTable();

            if (CommonInfo.OpenSQLDataTable(usp_Query, out dtBiezacaCena) && dtBiezacaCena.Rows.Count > 0)
            {
                if (dtBiezacaCena.Rows[0]["CenaEwid"] != DBNull.Value)
                    result = Convert.ToDecimal(dtBiezacaCena.Rows[0]["CenaEwid"]);
            }

            return result;
        }

        /// <summary>
        /// Returns the CenaEwid of the delivery that would be drawn next: among deliveries with
        /// Stan above 0, wgLifo takes the newest by document date and otherwise the oldest. All
        /// matching rows are read but only the first is used; 0 when no delivery has stock.
        /// </summary>
        public static decimal BiezacaCenaDostawy(short nrMag, short wk, string indeks, bool wgLifo)
        {
            decimal result = 0.00M;

            string usp_Query = string.Format(@"select DS.CenaEwid from tblDokMag DM
                                        INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
                                        INNER JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
                                        WHERE DM.Nr_Mag = {0} AND DS.WK={1} AND DS.Indeks = '{2}' AND DS.Stan >0 AND DS.ID_Dostawy IS NULL
                                        ORDER BY DM.DataWystawienia {3}", nrMag, wk, SqlText(indeks), wgLifo ? "DESC" : "ASC");
            DataTable dtBiezacaCena = new DataTable();

            if (CommonInfo.OpenSQLDataTable(usp_Query, out dtBiezacaCena) && dtBiezacaCena.Rows.Count > 0)
            {
                if (dtBiezacaCena.Rows[0]["CenaEwid"] != DBNull.Value)
                    result = Convert.ToDecimal(dtBiezacaCena.Rows[0]["CenaEwid"]);
            }

            return result;
        }

        /// <summary>
        /// Picks the delivery the same way as BiezacaCenaDostawy and returns its Opis; an empty
        /// string when there is no delivery with stock or Opis is NULL.
        /// </summary>
        public static string BiezacyRozchodOpis(short nrMag, short wk, string indeks, bool wgLifo)
        {
            string result = string.Empty;

            string usp_Query = string.Format(@"select TOP 1 DS.Opis from tblDokMag DM
                                        INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
                                        INNER JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
                                        WHERE DM.Nr_Mag = {0} AND DS.WK={1} AND DS.Indeks = '{2}' AND DS.Stan >0 AND DS.ID_Dostawy IS NULL
                                        ORDER BY DM.DataWystawienia {3}", nrMag, wk, SqlText(indeks), wgLifo ? "DESC" : "ASC");
            DataTable dtBiezacaCena = new DataTable();

            if (CommonInfo.OpenSQLDataTable(usp_Query, out dtBiezacaCena) && dtBiezacaCena.Rows.Count > 0)
                result = dtBiezacaCena.Rows[0]["Opis"] as string ?? string.Empty;

            return result;
        }

        /// <summary>
        /// Fills listaDostaw with the deliveries of one item and returns the success flag of
        /// OpenSQLDataTable. Here wgLifo sorts by date ascending and otherwise descending, the
        /// reverse of the order used by BiezacaCenaDostawy and BiezacyRozchodOpis.
        /// </summary>
        public static bool ListaDostaw(short nrMag, short wk, string indeks, bool wgLifo, bool bezWyliczania, out DataTable listaDostaw)
        {
            string usp_Query = string.Empty;

            // bezWyliczania reads the Stan stored on each delivery row as it is, including
            // deliveries already used up; otherwise stock is recomputed from movements as in
            // PoprawStan and only deliveries with a positive result are listed, so the two modes
            // can differ until PoprawStan has run.
            if (bezWyliczania)
                usp_Query = string.Format(@"SELECT DS.WK, DS.Indeks, DS.Stan, DS.CenaEwid, DM.DataWystawienia, DS.NrPartii, DS.TerminPrzydDoSpoz FROM tblDokMagSzcz DS
                        INNER JOIN tblDokMag DM ON DM.ID=DS.ID_DokMag
                        WHERE ID_Dostawy IS NULL AND Nr_Mag={0} AND DS.WK={1} AND DS.Indeks='{2}' ORDER BY DM.DataWystawienia {3}",
                        nrMag, wk, SqlText(indeks), wgLifo ? "ASC" : "DESC");
            else
                usp_Query = string.Format(@"select DS.WK, DS.Indeks, SUM(CASE WHEN KD.Rodzaj=1 THEN 1 ELSE -1 END * DS.Ilosc) AS Stan, DSS.CenaEwid, DMS.DataWystawienia, DSS.NrPartii, DSS.TerminPrzydDoSpoz from tblDokMag DM 
                            INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
                            LEFT JOIN tblDokMagSzcz DSS ON DSS.ID = ISNULL(DS.ID_Dostawy, DS.ID)
                            INNER JOIN tblDokMag DMS ON DMS.ID = DSS.ID_DokMag
                            INNER JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
                            INNER JOIN tblKartOp KO ON KO.WK=DS.WK AND KO.Indeks=DS.Indeks
                            WHERE DM.Nr_Mag={0} AND DS.WK={1} AND DS.Indeks='{2}'
                            GROUP BY DS.WK, DS.Indeks, DSS.CenaEwid, DMS.DataWystawienia, DSS.NrPartii, DSS.TerminPrzydDoSpoz
                            HAVING SUM(CASE WHEN KD.Rodzaj=1 THEN 1 ELSE -1 END * DS.Ilosc)>0
                            ORDER BY DMS.DataWystawienia {3}", nrMag, wk, SqlText(indeks), wgLifo ? "ASC" : "DESC");

            return CommonInfo.OpenSQLDataTable(usp_Query, out listaDostaw);
        }

        /// <summary>
        /// Computes each delivery's remaining stock as of NaDzien by summing only movements on
        /// documents dated on or before that day, and also returns the delivery row ID so an issue
        /// can be linked to it. An empty or null nrPartii lists every batch; otherwise only
        /// deliveries with that NrPartii. Example: a delivery of 50 and a later issue of 20 show 50
        /// for a day between them and 30 from the issue's day on.
        /// </summary>
        public static bool ListaDostawNaDzien(short nrMag, short wk, string indeks, bool wgLifo, DateTime NaDzien, string nrPartii, out DataTable listaDostaw)
        {
            bool filtrujPartie = !string.IsNullOrEmpty(nrPartii);
            return CommonInfo.OpenSQLDataTable(string.Format(string.Format(@"select DSS.ID, DS.WK, DS.Indeks, SUM(CASE WHEN KD.Rodzaj=1 THEN 1 ELSE -1 END * DS.Ilosc) AS Stan, DSS.CenaEwid, DMS.DataWystawienia, DSS.NrPartii, DSS.TerminPrzydDoSpoz from tblDokMag DM 
                            INNER JOIN tblDokMagSzcz DS ON DS.ID_DokMag = DM.ID
                            LEFT JOIN tblDokMagSzcz DSS ON DSS.ID = ISNULL(DS.ID_Dostawy, DS.ID)
                            INNER JOIN tblDokMag DMS ON DMS.ID = DSS.ID_DokMag
                            INNER JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
                            INNER JOIN tblKartOp KO ON KO.WK=DS.WK AND KO.Indeks=DS.Indeks
                            WHERE DM.Nr_Mag={0} AND DS.WK={1} AND DS.Indeks='{2}' AND DM.DataWystawienia<='{3}' {4}
                            GROUP BY DSS.ID, DS.WK, DS.Indeks, DSS.CenaEwid, DMS.DataWystawienia, DSS.NrPartii, DSS.TerminPrzydDoSpoz
                            HAVING SUM(CASE WHEN KD.Rodzaj=1 THEN 1 ELSE -1 END * DS.Ilosc)>0
                            ORDER BY DMS.DataWystawienia {5}", nrMag, wk, SqlText(indeks), NaDzien.ToString("yyyyMMdd"), filtrujPartie ? "AND DSS.NrPartii='" + SqlText(nrPartii) + "'" : string.Empty, wgLifo ? "ASC" : "DESC")), out listaDostaw);
        }

        /// <summary>
        /// Returns the payer of a customer, or the customer itself when its IDPlatnika is NULL.
        /// </summary>
        public static int PodajIDPlatnika(int IDOdbiorcy)
        {
            return Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("select ISNULL(IDPlatnika,IDOdbiorcy) AS IDPlatnika FROM tblKlienci WHERE IDOdbiorcy={0}", IDOdbiorcy)));
        }
        /// <summary>
        /// Returns true when the COUNT is 0, that is when ID is not a current customer of Rodzaj
        /// 'F' that is its own payer; false means such a row exists.
        /// </summary>
        public static bool SprawdzPlatnika(int ID)
        {
            return Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT COUNT(*) FROM tblKlienci WHERE IDODbiorcy={0} AND Aktualny=1 AND Rodzaj='F' AND ISNULL(IDPlatnika, IDODbiorcy) = IDOdbiorcy", ID))) == 0;
        }
        /// <summary>
        /// Like SprawdzPlatnika without the own-payer condition: true when there is no current
        /// customer of Rodzaj 'F' with this ID.
        /// </summary>
        public static bool SprawdzKlienta(int ID)
        {
            return Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT COUNT(*) FROM tblKlienci WHERE IDODbiorcy={0} AND Aktualny=1 AND Rodzaj='F'", ID))) == 0;
        }
        /// <summary>
        /// Builds one display string for a customer from the parts chosen in typNazwy, in the fixed
        /// order acronym, company name, street, city, joined by a comma and a space; NULL columns
        /// become empty strings. An unknown ID gives an empty string. Example: with Ulica | Miasto,
        /// street S and city C are appended as ", S, C" after whatever came before.
        /// </summary>
        public static string NazwaKlienta(int ID, TypNazwyKlienta typNazwy)
        {
            string result = string.Empty;
            DataTable dtKlient = new DataTable();
            CommonInfo.OpenSQLDataTable(string.Format("SELECT Akronim, Nazwa_Firmy, Ulica, Miasto FROM tblKlienci WHERE IDODbiorcy={0}", ID), out dtKlient);
            if (dtKlient.Rows.Count > 0)
            {
                if ((typNazwy & TypNazwyKlienta.Akronim) == 0)
                    result = dtKlient.Rows[0]["Akronim"] as string ?? string.Empty;
                if ((typNazwy & TypNazwyKlienta.Nazwa) == TypNazwyKlienta.Nazwa)
                    result += (result == string.Empty ? string.Empty : ", ") + (dtKlient.Rows[0]["Nazwa_Firmy"] as string ?? string.Empty);
                if ((typNazwy & TypNazwyKlienta.Ulica) == TypNazwyKlienta.Ulica)
                    result += (result == string.Empty ? string.Empty : ", ") + (dtKlient.Rows[0]["Ulica"] as string ?? string.Empty);
                if ((typNazwy & TypNazwyKlienta.Miasto) == TypNazwyKlienta.Miasto)
                    result += (result == string.Empty ? string.Empty : ", ") + (dtKlient.Rows[0]["Miasto"] as string ?? string.Empty);
            }
            return result;
        }

        /// <summary>
        /// Flags combined with | to pick the parts NazwaKlienta joins; Nazwa, Ulica and Miasto are
        /// separate bits, each tested with its own mask.
        /// </summary>
        [Flags]
        public enum TypNazwyKlienta { Akronim = 0, Nazwa = 0b01, Ulica = 0b10, Miasto = 0b100 };

        /// <summary>
        /// Chooses how PozycjeDoWZzFa expands invoice lines into stock items: not at all, from the
        /// components defined on the index, or from the components stored on the invoice line.
        /// </summary>
        public enum TypSkladowych { Brak = 0, Kartoteka = 1, Faktura = 2 };

        /// <summary>
        /// Reads the changed lines of correction document IDKorekty that must be reflected in
        /// stock, with delivery data (price, batch, permit, country, account, expiry) taken from
        /// the warehouse issues of the corrected document found through ID_DokSprzKor. Only types
        /// with Korekta = 1, cards with TypKartoteki 1 and lines whose Ilosc differs from IloscBylo
        /// are included. Ilosc is the change in our unit, IloscKlienta the change in the client's
        /// unit.
        /// </summary>
        public static DataTable PozycjeDoKorekty(int IDKorekty)
        {
            DataTable result = new DataTable();
            // When the payer has a foreign index for the item, the change is converted with
            // ObcyPrzelicznikJM/ObcyMianownikJM: a change of 2 client units with factor 6/1 gives
            // Ilosc 12. NULLIF turns a zero denominator into NULL, so the quantity becomes NULL
            // instead of raising a division error.
            CommonInfo.OpenSQLDataTable(string.Format(@"select DSS.ID, DS.ID_DokSprzKor, 
                                            A.ID AS ID_Dostawy, 
                                            DSS.WK, DSS.Indeks, (DSS.Ilosc-DSS.IloscBylo)*CASE WHEN IKL.ID IS NULL THEN 1 ELSE IKL.ObcyPrzelicznikJM/NULLIF(IKL.ObcyMianownikJM,0) END AS Ilosc, DSS.Upust, DSS.Cena AS CenaDok, DSS.VAT, A.CenaEwid, A.NrPartii, DSS.Opis, A.NrZezw, A.IDKRajuPochTowaru,
                                            A.Konto, A.TerminPrzydDoSpoz, IndeksKlienta, (DSS.Ilosc-DSS.IloscBylo) AS IloscKlienta
                                            FROM tblDokSprz DS
                                            INNER JOIN dbo.Fn_TypyDokSprz() TS ON TS.Typ = DS.Typ
                                            INNER JOIN tblDokSprzSzcz DSS ON DSS.ID_DokSprz = DS.ID
											LEFT JOIN tslObceIndeksy IKL ON IKL.IDODbiorcy =  DS.IDPlatnika AND IKL.WK=DSS.WK AND IKL.NaszIndeks=DSS.Indeks AND IKL.ObcyIndeks=DSS.IndeksKlienta
                                            INNER JOIN tslKartMag KM ON KM.WK = DSS.WK
                                            LEFT JOIN (
                                            SELECT DSD.ID, DM.ID_DokSprz, DMS.WK, DMS.Indeks, DSD.CenaEwid, DSD.NrPartii, DSD.NrZezw, DSD.IDKRajuPochTowaru, DSD.Konto, DSD.TerminPrzydDoSpoz
                                            FROM tblDokMag DM 
                                            INNER JOIN tblDokMagSzcz DMS ON DMS.ID_DokMag = DM.ID
                                            LEFT JOIN tblDokMagSzcz DSD ON DSD.ID = DMS.ID_Dostawy 
                                            GROUP BY DSD.ID, DM.ID_DokSprz, DMS.WK, DMS.Indeks, DSD.CenaEwid, DSD.NrPartii,DSD.NrZezw, DSD.IDKRajuPochTowaru, DSD.Konto, DSD.TerminPrzydDoSpoz
                                            ) A ON A.WK = DSS.WK AND A.Indeks=DSS.Indeks AND A.ID_DokSprz = DS.ID_DokSprzKor --AND a.rn=1
                                            WHERE TS.Korekta = 1 AND KM.TypKartoteki=1 -- tylko ze stanem
                                            AND DSS.Ilosc<> DSS.IloscBylo
                                            AND DS.ID = {0}
                                            ORDER BY DS.ID", IDKorekty), out result);
            // usuwanie duplikatów							
            int lastID = -1;
            // One line can match several deliveries in the joined subquery and so appear more than
            // once. The loop keeps the first row of each DSS.ID and marks for deletion a row whose
            // ID equals that of the row just before it, so repeats that sit next to each other are
            // removed.
            if (result.Rows.Count > 0)
            {
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    if (lastID == Convert.ToInt32(result.Rows[i]["ID"]))
                    {
                        result.Rows[i].Delete();
                    }
                    else
                        lastID = Convert.ToInt32(result.Rows[i]["ID"]);
                }
                // AcceptChanges takes the rows marked by Delete out of the table, so callers see
                // only the kept rows and no pending changes.
                result.AcceptChanges();
            }
            return result;
        }

        /// <summary>
        /// Returns the stock lines a warehouse issue for sales document ID needs, leaving out
        /// correction types (Korekta = 0 is required) and cards with TypKartoteki 2. typSkladowych
        /// picks whether lines are taken as they are or replaced by their component items. In both
        /// component modes a line without components keeps its own WK, index and quantity because
        /// every component column falls back through ISNULL.
        /// </summary>
        public static DataTable PozycjeDoWZzFa(int ID, TypSkladowych typSkladowych)
        {
            DataTable result = new DataTable();
            if (typSkladowych == TypSkladowych.Brak)
            {
                CommonInfo.OpenSQLDataTable(string.Format(@"select	DS.Typ, DS.ID, DS.ID_DokSprzKor, DSS.WK, DSS.Indeks, DSS.Ilosc, DSS.Upust, DSS.Cena AS CenaDok, DSS.VAT, DSS.Opis, 
                                                            DSS.Ilosc AS IloscKlienta, DSS.IndeksKlienta
                                                            FROM tblDokSprz DS
                                                            INNER JOIN dbo.Fn_TypyDokSprz() TS ON TS.Typ = DS.Typ
                                                            INNER JOIN tblDokSprzSzcz DSS ON DSS.ID_DokSprz = DS.ID
                                                            INNER JOIN tslKartMag KM ON KM.WK = DSS.WK 
                                                            WHERE TS.Korekta = 0 AND KM.TypKartoteki<>2
                                                            AND DS.ID = {0}
                                                            ORDER BY DS.ID", ID), out result);
            }
            else
            if (typSkladowych == TypSkladowych.Faktura)
            {
                // Components stored on the invoice line replace it: the quantity is the line
                // quantity times the component quantity, rounded to 3 places, and the component
                // carries its own price. Example: 2 sets with a component of 3 pieces gives Ilosc
                // 6.
                CommonInfo.OpenSQLDataTable(string.Format(@"select	DS.Typ, DS.ID, DS.ID_DokSprzKor, ISNULL(SKS.WK,DSS.WK) AS WK, ISNULL(SKS.Indeks, DSS.Indeks) AS Indeks, ROUND(DSS.Ilosc*ISNULL(SKS.Ilosc,1),3) AS Ilosc, DSS.Upust, ISNULL(SKS.Cena, DSS.Cena) AS CenaDok, DSS.VAT, DSS.Opis, 
                                                        DSS.Ilosc AS IloscKlienta, DSS.IndeksKlienta
                                                        FROM tblDokSprz DS
                                                        INNER JOIN dbo.Fn_TypyDokSprz() TS ON TS.Typ = DS.Typ
                                                        INNER JOIN tblDokSprzSzcz DSS ON DSS.ID_DokSprz = DS.ID
														LEFT JOIN tblDokSprzSzcz_Skl SKS ON SKS.ID_DokSprzSzcz = DSS.ID
														INNER JOIN tslKartMag KM ON KM.WK = ISNULL(SKS.WK,DSS.WK) 
                                                        WHERE TS.Korekta = 0 AND KM.TypKartoteki<>2
                                                        AND DS.ID = {0}
                                                        ORDER BY DS.ID", ID), out result);
            }
            else // indeksy Zl
            {
                // Components come from the index definition and the line price is split by each
                // component's share: CenaDok = Cena × ProcentUdzialu / (100 × component quantity),
                // rounded to 2 places. Example: line price 100, share 30 and 4 pieces per set
                // gives 7.50 per piece, and 2 sets give Ilosc 8. Without components the price is
                // the line price rounded to 2 places.
                CommonInfo.OpenSQLDataTable(string.Format(@"select	DS.Typ, DS.ID, DS.ID_DokSprzKor, ISNULL(SKS.WK,DSS.WK) AS WK, ISNULL(SKS.Indeks, DSS.Indeks) AS Indeks, ROUND(DSS.Ilosc*ISNULL(SKS.Ilosc,1),3) AS Ilosc, DSS.Upust, ROUND(DSS.Cena*ISNULL(SKS.ProcentUdzialu,100)/(100*ISNULL(SKS.Ilosc,1)),2) AS CenaDok, DSS.VAT, DSS.Opis, 
                                                        DSS.Ilosc AS IloscKlienta, DSS.IndeksKlienta
                                                        FROM tblDokSprz DS
                                                        INNER JOIN dbo.Fn_TypyDokSprz() TS ON TS.Typ = DS.Typ
                                                        INNER JOIN tblDokSprzSzcz DSS ON DSS.ID_DokSprz = DS.ID
														LEFT JOIN tslSkladoweIndeksu SKL ON SKL.WK = DSS.WK AND SKL.Indeks = DSS.Indeks
														LEFT JOIN tslSkladoweIndeksuSzcz SKS ON SKS.ID = SKL.ID
                                                        INNER JOIN tslKartMag KM ON KM.WK = ISNULL(SKS.WK, DSS.WK)
                                                        WHERE TS.Korekta = 0 AND KM.TypKartoteki<>2
                                                        AND DS.ID = {0}
                                                        ORDER BY DS.ID", ID), out result);
            }

            return result;
        }

        /// <summary>
        /// Inserts an unapproved sales document header and returns its new ID, or -1 when nothing
        /// was inserted or SQL Server raised an error, which CommonInfo.SQLErrorHandlerMsg reports.
        /// The delivery place is set to the receiver. -1 in integer arguments and empty strings are
        /// stored as NULL, and correction fields are written only when ID_DokSprzKor is given. The
        /// command runs on the shared CommonInfo.Conn, which must be open for ExecuteNonQuery to
        /// run.
        /// </summary>
        public static int TworzNaglowekFaktury(string rokObr, short nrMag, string typ, string nrDokum, DateTime dataWystawienia, DateTime dataDostawy, int IDPlatnika, int IDOdbiorcy, string sposobZaplaty, int ID_BankiWlasne, DateTime terminZaplaty, bool nadrzPlatnoscZKlienta, string kodKierRoz, bool PP, string opis, int ID_DokSprzKor = -1, string NrDokumKor = "", DateTime? DataWystawieniaKor = null, DateTime? DataDostawyKor = null, string PrzyczKor = "", int ID_Zamowienia = -1)
        {
            int result = -1;

            DataTable dtTerminy = new DataTable();
            CommonInfo.OpenSQLDataTable(string.Format("SELECT SposobZaplaty, IloscDniDoZaplaty, DomyslnyBankWlasny FROM tblKlienci WHERE IDOdbiorcy={0}", IDPlatnika), out dtTerminy);
            if (dtTerminy.Rows.Count > 0)
            {
                // With nadrzPlatnoscZKlienta the payer's own settings override the arguments
                // wherever the payer has a value: a non-empty payment method, a default bank, and
                // a due date of dataWystawienia plus IloscDniDoZaplaty days, e.g. 14 days after
                // the issue date. Missing values leave the passed arguments in place.
                if (nadrzPlatnoscZKlienta)
                {
                    if ((dtTerminy.Rows[0]["SposobZaplaty"] as string ?? string.Empty) != string.Empty)
                        sposobZaplaty = dtTerminy.Rows[0]["SposobZaplaty"] as string ?? string.Empty;

                    if (dtTerminy.Rows[0]["IloscDniDoZaplaty"] != DBNull.Value)
                        terminZaplaty = dataWystawienia.AddDays(Convert.ToInt32(dtTerminy.Rows[0]["IloscDniDoZaplaty"]));

                    if (dtTerminy.Rows[0]["DomyslnyBankWlasny"] != DBNull.Value)
                        ID_BankiWlasne = Convert.ToInt32(dtTerminy.Rows[0]["DomyslnyBankWlasny"]);
                }
            }
            // The insert and SCOPE_IDENTITY run in one batch, so @ID receives the identity created
            // by this insert in this scope, not one produced by a trigger.
            SqlCommand myCommand = new SqlCommand(@"insert into tblDokSprz 
                                              (RokObr, NR_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, IDMiejscaDost, TerminZaplaty, ID_Zamowienia,
                                              SposobZaplaty, ID_BankiWlasne, KodKierRozchodu, Opis, Zatw, PP, TypKor, ID_DokSprzKor, NrDokumKor, DataWystawieniaKor, DataDostawyKor, PrzyczKor, Aktualizacja, Uzytkownik)
                                              VALUES
                                              (@RokObr, @NR_Mag, @Typ, @NrDokum, @DataWystawienia, @DataDostawy, @IDPlatnika, @IDOdbiorcy, @IDMiejscaDost, @TerminZaplaty, @ID_Zamowienia,
                                              @SposobZaplaty, @ID_BankiWlasne, @KodKierRozchodu, @Opis, @Zatw, @PP, @TypKor, @ID_DokSprzKor, @NrDokumKor, @DataWystawieniaKor, @DataDostawyKor, @PrzyczKor, @Aktualizacja, @Uzytkownik);
                                              SELECT @ID = SCOPE_IDENTITY();", CommonInfo.Conn);
            myCommand.CommandType = CommandType.Text;

            SqlParameter param = new SqlParameter("@RokObr", SqlDbType.NVarChar);
            param.Value = rokObr;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Nr_Mag", SqlDbType.SmallInt);
            param.Value = nrMag;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Typ", SqlDbType.VarChar);
            param.Value = typ;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@NrDokum", SqlDbType.VarChar);
            param.Value = nrDokum;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@DataWystawienia", SqlDbType.DateTime);
            param.Value = dataWystawienia;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@DataDostawy", SqlDbType.DateTime);
            param.Value = dataDostawy;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@IDPlatnika", SqlDbType.Int);
            param.Value = IDPlatnika;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@IDOdbiorcy", SqlDbType.Int);
            param.Value = IDOdbiorcy;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@IDMiejscaDost", SqlDbType.Int);
            param.Value = IDOdbiorcy;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@TerminZaplaty", SqlDbType.DateTime);
            param.Value = terminZaplaty;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_Zamowienia", SqlDbType.Int);
            if (ID_Zamowienia == -1)
                param.Value = DBNull.Value;
            else
                param.Value = ID_Zamowienia;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@SposobZaplaty", SqlDbType.NVarChar);
            param.Value = sposobZaplaty;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_BankiWlasne", SqlDbType.Int);
            param.Value = ID_BankiWlasne;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@KodKierRozchodu", SqlDbType.NVarChar);
            if (kodKierRoz == string.Empty)
                param.Value = DBNull.Value;
            else
                param.Value = kodKierRoz;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Opis", SqlDbType.NVarChar);
            if (opis == string.Empty)
                param.Value = DBNull.Value;
            else
                param.Value = opis;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Zatw", SqlDbType.Bit);
            param.Value = 0;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@PP", SqlDbType.Bit);
            param.Value = PP;
            myCommand.Parameters.Add(param);

            // TypKor gets the fixed 'S' whenever the header corrects another document.
            // ID_DokSprzKor -1 means no correction and also blanks NrDokumKor, both correction
            // dates and the reason below, whatever was passed for them.
            param = new SqlParameter("@TypKor", SqlDbType.VarChar);
            if (ID_DokSprzKor == -1)
                param.Value = DBNull.Value;
            else
                param.Value = "S";
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_DokSprzKor", SqlDbType.Int);
            if (ID_DokSprzKor == -1)
                param.Value = DBNull.Value;
            else
                param.Value = ID_DokSprzKor;
            myCommand.Parameters.Add(param);


            param = new SqlParameter("@NrDokumKor", SqlDbType.VarChar);
            if (ID_DokSprzKor == -1 || string.IsNullOrEmpty(NrDokumKor))
                param.Value = DBNull.Value;
            else
                param.Value = NrDokumKor;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@DataWystawieniaKor", SqlDbType.DateTime);
            if (ID_DokSprzKor == -1 || !DataWystawieniaKor.HasValue)
                param.Value = DBNull.Value;
            else
                param.Value = DataWystawieniaKor.Value;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@DataDostawyKor", SqlDbType.DateTime);
            if (ID_DokSprzKor == -1 || !DataDostawyKor.HasValue)
                param.Value = DBNull.Value;
            else
                param.Value = DataDostawyKor.Value;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@PrzyczKor", SqlDbType.NVarChar);
            if (ID_DokSprzKor == -1 || string.IsNullOrEmpty(PrzyczKor))
                param.Value = DBNull.Value;
            else
                param.Value = PrzyczKor;
            myCommand.Parameters.Add(param);


            param = new SqlParameter("@Aktualizacja", SqlDbType.DateTime);
            param.Value = DateTime.Now;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Uzytkownik", SqlDbType.NVarChar);
            param.Value = CommonInfo.LoginName;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID", SqlDbType.Int);
            param.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(param);
            try
            {
                // The new ID is read only when the insert reported affected rows; otherwise result
                // stays -1.
                if (myCommand.ExecuteNonQuery() > 0)
                    result = Convert.ToInt32(myCommand.Parameters["@ID"].Value);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            return result;
        }
        /// <summary>
        /// Adds one line to sales document IDDok through sp_DokSprzSzcz_Add and returns an empty
        /// string on success, 'Nic nie dodano' when the call reports no affected rows, or the SQL
        /// Server message on error. The ...Bylo arguments carry the values before a correction;
        /// IDPozKor -1 and an empty SymbolKlasPoz are sent as NULL. nrMag, IDPlatnika,
        /// dataWystawienia, waluta and zawszeOdBrutto are used only to price a line that arrives
        /// with Cena 0.
        /// </summary>
        public static string TworzPozycjeFaktury(
                                            short nrMag,
                                            int IDPlatnika,
                                            DateTime dataWystawienia,
                                            string waluta,
                                            bool zawszeOdBrutto,
                                            int IDDok,
                                            short LP,
                                            short WK,
                                            string Indeks,
                                            string IndeksKlienta,
                                            string opis,
                                            decimal Ilosc,
                                            decimal Cena,
                                            decimal Upust,
                                            string VAT,
                                            decimal iloscBylo,
                                            decimal cenaBylo,
                                            decimal upustBylo,
                                            string vatBylo,
                                            int IDPozKor = -1,
                                            string SymbolKlasPoz = "")
        {
            string Result = string.Empty;

            using (SqlCommand myCommand = new SqlCommand(@"sp_DokSprzSzcz_Add", CommonInfo.Conn))
            {
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter("@ID_DokSprz", SqlDbType.Int);
                param.Value = IDDok;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@LP", SqlDbType.SmallInt);
                param.Value = LP;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@WK", SqlDbType.SmallInt);
                param.Value = WK;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Indeks", SqlDbType.NVarChar);
                param.Value = Indeks;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IndeksKlienta", SqlDbType.NVarChar);
                param.Value = IndeksKlienta;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Ilosc", SqlDbType.Decimal);
                param.Value = Ilosc;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IloscBylo", SqlDbType.Decimal);
                param.Value = iloscBylo;
                myCommand.Parameters.Add(param);

                // A zero price is replaced by the current sale price and discount for the payer,
                // overwriting any Upust passed in. VAT goes to the price lookup only with
                // zawszeOdBrutto; otherwise an empty string, which BiezacaCenaZbytu turns into
                // NULL. A price still 0 after the lookup is stored as 0.
                if (Cena == 0)
                {
                    Cena = BiezacaCenaZbytu(nrMag, WK, Indeks, IDPlatnika, dataWystawienia, waluta, zawszeOdBrutto ? VAT : string.Empty);
                    Upust = BiezacyUpust(WK, Indeks, IDPlatnika);
                }
                param = new SqlParameter("@Cena", SqlDbType.Decimal);
                param.Value = Cena;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@CenaBylo", SqlDbType.Decimal);
                param.Value = cenaBylo;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Upust", SqlDbType.Decimal);
                param.Value = Upust;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@UpustBylo", SqlDbType.Decimal);
                param.Value = upustBylo;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@VAT", SqlDbType.VarChar);
                param.Value = VAT;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@VATBylo", SqlDbType.VarChar);
                // Null or empty vatBylo and opis are stored as NULL rather than as empty text.
                if ((vatBylo ?? string.Empty) == string.Empty)
                    param.Value = DBNull.Value;
                else
                    param.Value = vatBylo;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Opis", SqlDbType.NVarChar);
                if ((opis ?? string.Empty) == string.Empty)
                    param.Value = DBNull.Value;
                else
                    param.Value = opis;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Symbol_KlasPozDokum", SqlDbType.VarChar);
                if (SymbolKlasPoz == string.Empty)
                    param.Value = DBNull.Value;
                else
                    param.Value = SymbolKlasPoz;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IDPozKor", SqlDbType.Int);
                if (IDPozKor == -1)
                    param.Value = DBNull.Value;
                else
                    param.Value = IDPozKor;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Aktualizacja", SqlDbType.DateTime);
                param.Value = DateTime.Now;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Uzytkownik", SqlDbType.VarChar);
                param.Value = CommonInfo.LoginName;
                myCommand.Parameters.Add(param);
                try
                {
                    if (myCommand.ExecuteNonQuery() == 0)
                        Result = "Nic nie dodano";
                }
                catch (SqlException ex)
                {
                    Result = ex.Message;
                }
            }

            return Result;

        }

        /// <summary>
        /// Copies a sales document's identity fields into a new tblRejestrVATsp row together with
        /// the given totals, payment method and currency, and returns the new row ID, or -1 when
        /// the document does not exist or the insert fails. A SqlDataAdapter does the insert: a
        /// table with the register's columns is filled, one row is added through a BindingSource,
        /// and Update runs the insert command, whose parameters take their values from that row.
        /// </summary>
        public static int DodajFaktureDoRejestruSp(int ID, decimal kwotaTotal, decimal kwotaVAT, string sposobZaplaty, string waluta, short JK)
        {
            DataTable dtDane = new DataTable();
            CommonInfo.OpenSQLDataTable(string.Format("select RokObr, Typ, IDPLatnika, NrDokum, DataWystawienia, TerminZaplaty from tblDokSprz where ID={0}", ID), out dtDane);
            if (dtDane.Rows.Count == 0)
                return -1;

            // With the filter ID=-1, Fill loads the register's columns and, unless some row has
            // that ID, no data, so the row added below is the only one Update inserts.
            SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand("select * from tblRejestrVATsp where ID=-1", CommonInfo.Conn));
            DataTable dt = new DataTable();
            BindingSource bs = new BindingSource();

            // The trailing SELECT returns the inserted row, and the adapter copies it back into
            // the DataRow after the insert; that is how dtCurr["ID"] holds the identity value read
            // at the end.
            SqlCommand insertCommand = new SqlCommand(@"INSERT INTO tblRejestrVATsp
                                                    (JK, RokObr, Typ, IDPlatnika, NrDokumentu, DataWystawienia, TerminZaplaty, SposobZaplaty, Kwota, KwotaVAT, IDWaluty, Aktualizacja, Uzytkownik)
                                                    VALUES
                                                    (@JK, @RokObr, @Typ, @IDPlatnika, @NrDokumentu, @DataWystawienia, @TerminZaplaty, @SposobZaplaty, @Kwota, @KwotaVAT, @IDWaluty, @Aktualizacja, @Uzytkownik);
                                                    SELECT * FROM tblRejestrVATsp WHERE ID = SCOPE_IDENTITY();"
                                                            , adapter.SelectCommand.Connection);
            // Each parameter is bound to the DataRow column of the same name through SourceColumn,
            // reading its Current version, so the values set on dtCurr below are what gets
            // inserted.
            string add_para = "JK";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.SmallInt));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "RokObr";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.NVarChar));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "Typ";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.VarChar));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "IDPlatnika";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.Int));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "NrDokumentu";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.VarChar));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "DataWystawienia";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.DateTime));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "TerminZaplaty";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.DateTime));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "SposobZaplaty";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.NVarChar));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "Kwota";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.Money));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "KwotaVAT";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.Money));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "IDWaluty";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.NVarChar));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "Aktualizacja";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.DateTime));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;

            add_para = "Uzytkownik";
            insertCommand.Parameters.Add(new SqlParameter("@" + add_para, SqlDbType.NVarChar));
            insertCommand.Parameters["@" + add_para].SourceVersion = DataRowVersion.Current;
            insertCommand.Parameters["@" + add_para].SourceColumn = add_para;


            adapter.InsertCommand = insertCommand;
            adapter.Fill(dt);
            bs.DataSource = dt;
            bs.AddNew();
            DataRowView dtCurr = (DataRowView)bs.Current;

            dtCurr["JK"] = JK;
            dtCurr["RokObr"] = dtDane.Rows[0]["RokObr"];
            dtCurr["Typ"] = dtDane.Rows[0]["Typ"];
            dtCurr["IDPlatnika"] = dtDane.Rows[0]["IDPlatnika"];
            dtCurr["NrDokumentu"] = dtDane.Rows[0]["NrDokum"];
            dtCurr["DataWystawienia"] = dtDane.Rows[0]["DataWystawienia"];
            dtCurr["TerminZaplaty"] = dtDane.Rows[0]["TerminZaplaty"];
            dtCurr["SposobZaplaty"] = sposobZaplaty;
            dtCurr["Kwota"] = kwotaTotal;
            dtCurr["KwotaVAT"] = kwotaVAT;
            // With an empty waluta IDWaluty is left unset and is inserted as DBNull.
            if (waluta != string.Empty)
                dtCurr["IDWaluty"] = waluta;
            dtCurr["Aktualizacja"] = DateTime.Now;
            dtCurr["Uzytkownik"] = CommonInfo.LoginName;

            try
            {
                // EndEdit commits the new row to the table before Update, so the adapter sees it
                // as Added and runs the insert command for it.
                bs.EndEdit();
                adapter.Update(dt);
                return Convert.ToInt32(dtCurr["ID"]);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            return -1;
        }

        public static int TworzNaglowekDokMag(
                short nrMag,
                short kodDok,
                string rokObr,
                string nrDokum,
                DateTime dataWystawienia,
                int idOdbiorcy,
                int idMiejscaDost,
                int idDokSprz,
                string nrFaktury,
                DateTime? dataFaktury,
                string sposobZaplaty,
                DateTime? terminZaplaty,
                string nrWZ,
                int idZam,
                int idZamWl,
                short nrMagMM,
                int idDokMM,
                string IDWal,
                int idKursyWal,
                string opis)
        {
            int result = -1;

            SqlCommand myCommand = new SqlCommand(@"INSERT INTO tblDokMag
                                                    (Nr_Mag, KodDok, RokObr, NrDokum, DataWystawienia, IDOdbiorcy, IDMiejscaDost, ID_DokSprz, NrFaktury, DataFaktury, SposobZaplaty, TerminZaplaty, NrWZ,
                                                    ID_Zamowienia, ID_ZamowieniaWlasnego, Nr_MagMM, ID_DokMM, IDWaluty, ID_KursyWalut, Opis, Aktualizacja, Uzytkownik)
                                                    VALUES
                                                    (@Nr_Mag, @KodDok, @RokObr, @NrDokum, @DataWystawienia, @IDOdbiorcy, @IDMiejscaDost, @ID_DokSprz, @NrFaktury, @DataFaktury, @SposobZaplaty, @TerminZaplaty, @nrWZ,
                                                    @ID_Zamowienia, @ID_ZamowieniaWlasnego, @Nr_MagMM, @ID_DokMM, @IDWaluty, @ID_KursyWalut, @Opis, @Aktualizacja, @Uzytkownik);
                                                    SELECT @ID = SCOPE_IDENTITY();", CommonInfo.Conn);

            SqlParameter param = new SqlParameter("@ID", SqlDbType.Int);
            param.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Nr_Mag", SqlDbType.SmallInt);
            param.Value = nrMag;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@KodDok", SqlDbType.SmallInt);
            param.Value = kodDok;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@RokObr", SqlDbType.NVarChar);
            param.Value = rokObr;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@NrDokum", SqlDbType.NVarChar);
            param.Value = nrDokum;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@DataWystawienia", SqlDbType.DateTime);
            param.Value = dataWystawienia;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@IDOdbiorcy", SqlDbType.Int);
            param.Value = idOdbiorcy;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@IDMiejscaDost", SqlDbType.Int);
            // A missing delivery place falls back to the receiver: idOdbiorcy 42 with
            // idMiejscaDost -1 stores 42 in both columns.
            param.Value = idMiejscaDost == -1 ? idOdbiorcy : idMiejscaDost;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_DokSprz", SqlDbType.Int);
            if (idDokSprz == -1)
                param.Value = DBNull.Value;
            else
                param.Value = idDokSprz;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@NrFaktury", SqlDbType.VarChar);
            if (string.IsNullOrEmpty(nrFaktury))
                param.Value = DBNull.Value;
            else
                param.Value = nrFaktury;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@DataFaktury", SqlDbType.DateTime);
            if (dataFaktury == null)
                param.Value = DBNull.Value;
            else
                param.Value = dataFaktury;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@SposobZaplaty", SqlDbType.NVarChar);
            if (string.IsNullOrEmpty(sposobZaplaty))
                param.Value = DBNull.Value;
            else
                param.Value = sposobZaplaty;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@TerminZaplaty", SqlDbType.DateTime);
            if (terminZaplaty == null)
                param.Value = DBNull.Value;
            else
                param.Value = terminZaplaty;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@NrWz", SqlDbType.VarChar);
            if (string.IsNullOrEmpty(nrWZ))
                param.Value = DBNull.Value;
            else
                param.Value = nrWZ;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_Zamowienia", SqlDbType.Int);
            if (idZam == -1)
                param.Value = DBNull.Value;
            else
                param.Value = idZam;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_ZamowieniaWlasnego", SqlDbType.Int);
            if (idZamWl == -1)
                param.Value = DBNull.Value;
            else
                param.Value = idZamWl;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Nr_MagMM", SqlDbType.SmallInt);
            if (nrMagMM == -1)
                param.Value = DBNull.Value;
            else
                param.Value = nrMagMM;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_DokMM", SqlDbType.Int);
            if (idDokMM == -1)
                param.Value = DBNull.Value;
            else
                param.Value = idDokMM;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@IDWaluty", SqlDbType.NVarChar);
            if (string.IsNullOrEmpty(IDWal))
                param.Value = DBNull.Value;
            else
                param.Value = IDWal;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@ID_KursyWalut", SqlDbType.Int);
            if (idKursyWal == -1)
                param.Value = DBNull.Value;
            else
                param.Value = idKursyWal;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Opis", SqlDbType.NVarChar);
            if (string.IsNullOrEmpty(opis))
                param.Value = DBNull.Value;
            else
                param.Value = opis;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Aktualizacja", SqlDbType.DateTime);
            param.Value = DateTime.Now;
            myCommand.Parameters.Add(param);

            param = new SqlParameter("@Uzytkownik", SqlDbType.NVarChar);
            param.Value = CommonInfo.LoginName;
            myCommand.Parameters.Add(param);
            try
            {
                if (myCommand.ExecuteNonQuery() > 0)
                    result = Convert.ToInt32(myCommand.Parameters["@ID"].Value);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            return result;
        }

        /// <summary>
        /// Adds one line to warehouse document ID_DokMag through sp_DokMagSzcz_Add, returning an
        /// empty string on success with the new line ID in ID, or an error text otherwise. Stan is
        /// sent equal to Ilosc, and NrZlecenia and Konto are sent as NULL. A null IDDostawy makes
        /// the line a delivery itself; a value links it to the delivery it draws from, the link
        /// PoprawStan and the delivery lists follow.
        /// </summary>
        public static string DodajPozycjeSzczegolowDokumentu(
                                             int ID_DokMag,
                                             int? IDDostawy,
                                             short WK,
                                             string Indeks,
                                             decimal Ilosc,
                                             string IndeksKlienta,
                                             decimal IloscKlienta,
                                             decimal Cena,
                                             decimal CenaEwid,
                                             decimal Upust,
                                             string VAT,
                                             string Opis,
                                             DateTime? terminPrzyDoSpoz,
                                             string nrZezw,
                                             string IDKraju,
                                             string nrPartii,
                                             out int ID)
        {
            string Result = string.Empty;
            // ID stays -1 if the call throws; after a call that returns it becomes the output
            // value, or 0 when that is NULL.
            ID = -1;

            using (SqlCommand myCommand = new SqlCommand(@"sp_DokMagSzcz_Add", CommonInfo.Conn))
            {
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter("@ID_DokMag", SqlDbType.Int);
                param.Value = ID_DokMag;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@LP", SqlDbType.SmallInt);
                param.Value = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT TOP 1 ISNULL(MAX(LP),0)+1 FROM tblDokMagSzcz WHERE ID_DokMag={0}", ID_DokMag)));
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@WK", SqlDbType.SmallInt);
                param.Value = WK;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Indeks", SqlDbType.NVarChar);
                param.Value = Indeks;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@ID_Dostawy", SqlDbType.Int);
                if (IDDostawy == null)
                    param.Value = DBNull.Value;
                else
                    param.Value = IDDostawy;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Ilosc", SqlDbType.Decimal);
                param.Value = Ilosc;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IndeksKlienta", SqlDbType.NVarChar);
                param.Value = IndeksKlienta;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IloscKlienta", SqlDbType.Int);
                param.Value = IloscKlienta;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@CenaDok", SqlDbType.Money);
                param.Value = Cena;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@CenaEwid", SqlDbType.Money);
                param.Value = CenaEwid;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Upust", SqlDbType.Decimal);
                param.Value = Upust;
                myCommand.Parameters.Add(param);


                param = new SqlParameter("@VAT", SqlDbType.VarChar);
                param.Value = VAT;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Stan", SqlDbType.Decimal);
                param.Value = Ilosc;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NrZlecenia", SqlDbType.VarChar);
                param.Value = DBNull.Value;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Konto", SqlDbType.NVarChar);
                param.Value = DBNull.Value;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@TerminPrzydDoSpoz", SqlDbType.DateTime);
                if (terminPrzyDoSpoz == null)
                    param.Value = DBNull.Value;
                else
                    param.Value = terminPrzyDoSpoz;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NrZezw", SqlDbType.VarChar);
                param.Value = nrZezw;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IDKrajuPochTowaru", SqlDbType.NVarChar);
                param.Value = IDKraju;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NrPartii", SqlDbType.VarChar);
                param.Value = nrPartii;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Opis", SqlDbType.NVarChar);
                if (string.IsNullOrEmpty(Opis))
                    param.Value = DBNull.Value;
                else
                    param.Value = Opis;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Aktualizacja", SqlDbType.DateTime);
                param.Value = DateTime.Now;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Uzytkownik", SqlDbType.NVarChar);
                param.Value = CommonInfo.LoginName;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@ID", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                myCommand.Parameters.Add(param);

                try
                {
                    // Success is judged by the @ID output, not by an affected-row count: an ID of
                    // 0 or less yields 'Nic nie dodano'.
                    myCommand.ExecuteNonQuery();
                    if (myCommand.Parameters["@ID"].Value == DBNull.Value)
                        ID = 0;
                    else
                        ID = Convert.ToInt32(myCommand.Parameters["@ID"].Value);

                    if (ID <= 0)
                        Result = "Nic nie dodano";
                }
                catch (SqlException ex)
                {
                    Result = ex.Message;
                }
            }
            return Result;
        }

        /// <summary>
        /// Rewrites every field of warehouse line ID through sp_DokMagSzcz_Update with the same
        /// parameters as DodajPozycjeSzczegolowDokumentu plus ID and LP, and returns an empty
        /// string on success, 'Nic nie poprawiono' when no row was reported changed, or the SQL
        /// Server message. Stan is sent equal to Ilosc; PoprawStan recomputes Stan from movements
        /// if the two disagree afterwards.
        /// </summary>
        public static string AktualizujPozycjeSzczegolowDokumentu(int ID,
                                                                int ID_DokMag,
                                                                short LP,
                                                                short WK,
                                                                string Indeks,
                                                                int? IDDostawy,
                                                                decimal Ilosc,
                                                                string IndeksKlienta,
                                                                decimal IloscKlienta,
                                                                decimal Cena,
                                                                decimal CenaEwid,
                                                                decimal Upust,
                                                                string VAT,
                                                                string Opis,
                                                                DateTime? terminPrzyDoSpoz,
                                                                string nrZezw,
                                                                string IDKraju,
                                                                string nrPartii)
        {
            string Result = string.Empty;

            using (SqlCommand myCommand = new SqlCommand(@"sp_DokMagSzcz_Update", CommonInfo.Conn))
            {
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter("@ID", SqlDbType.Int);
                param.Value = ID;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@ID_DokMag", SqlDbType.Int);
                param.Value = ID_DokMag;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@LP", SqlDbType.SmallInt);
                param.Value = LP;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@WK", SqlDbType.SmallInt);
                param.Value = WK;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Indeks", SqlDbType.NVarChar);
                param.Value = Indeks;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@ID_Dostawy", SqlDbType.Int);
                if (IDDostawy == null)
                    param.Value = DBNull.Value;
                else
                    param.Value = IDDostawy;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Ilosc", SqlDbType.Decimal);
                param.Value = Ilosc;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IndeksKlienta", SqlDbType.NVarChar);
                param.Value = IndeksKlienta;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IloscKlienta", SqlDbType.Int);
                param.Value = IloscKlienta;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@CenaDok", SqlDbType.Money);
                param.Value = Cena;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@CenaEwid", SqlDbType.Money);
                param.Value = CenaEwid;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Upust", SqlDbType.Decimal);
                param.Value = Upust;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@VAT", SqlDbType.VarChar);
                param.Value = VAT;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Stan", SqlDbType.Decimal);
                param.Value = Ilosc;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NrZlecenia", SqlDbType.VarChar);
                param.Value = DBNull.Value;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Konto", SqlDbType.NVarChar);
                param.Value = DBNull.Value;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@TerminPrzydDoSpoz", SqlDbType.DateTime);
                if (terminPrzyDoSpoz == null)
                    param.Value = DBNull.Value;
                else
                    param.Value = terminPrzyDoSpoz;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NrZezw", SqlDbType.VarChar);
                param.Value = nrZezw;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@IDKrajuPochTowaru", SqlDbType.NVarChar);
                param.Value = IDKraju;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NrPartii", SqlDbType.VarChar);
                param.Value = nrPartii;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Opis", SqlDbType.NVarChar);
                param.Value = Opis;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Aktualizacja", SqlDbType.DateTime);
                param.Value = DateTime.Now;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@Uzytkownik", SqlDbType.NVarChar);
                param.Value = CommonInfo.LoginName;
                myCommand.Parameters.Add(param);

                try
                {
                    if (myCommand.ExecuteNonQuery() == 0)
                        Result = "Nic nie poprawiono";
                }
                catch (SqlException ex)
                {
                    Result = ex.Message;
                }
            }
            return Result;
        }

        /// <summary>
        /// Changes the document price of warehouse line ID and returns an empty string, 'Nic nie
        /// poprawiono', or the SQL Server message. The batch first reads the line's ID_Dostawy and
        /// its document's exchange rate. A line drawing from a delivery gets only the new CenaDok;
        /// a delivery line also gets CenaEwid recomputed by dbo.Fn_CenaPrzeliczona from the new
        /// price and that rate. A document without an exchange-rate row passes a NULL rate.
        /// </summary>
        public static string AktualizujCeneSzczDokMag(int ID, decimal nowaCena)
        {
            string Result = string.Empty;

            // Create the UpdateCommand.
            using (SqlCommand myCommand = new SqlCommand())
            {
                myCommand.Connection = CommonInfo.Conn;
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = @"DECLARE @Kurs DECIMAL(18,6)
DECLARE @ID_Dostawy INT
SELECT @ID_Dostawy=DMS.ID_Dostawy, @Kurs=KW.Kurs FROM tblDokMagSzcz DMS 
INNER JOIN tblDokMag DM ON DM.ID=DMS.ID_DokMag 
LEFT JOIN tslKursyWalut KW ON KW.ID = DM.ID_KursyWalut WHERE DMS.ID=@ID

IF @ID_Dostawy IS NOT NULL
	UPDATE tblDokMagSzcz SET CenaDok=@NowaCena WHERE ID=@ID
ELSE
	UPDATE tblDokMagSzcz SET CenaDok=@NowaCena, CenaEwid = dbo.Fn_CenaPrzeliczona(@NowaCena, @Kurs, NULL, NULL, NULL)  WHERE ID=@ID";

                SqlParameter param = new SqlParameter("@ID", SqlDbType.Int);
                param.Value = ID;
                myCommand.Parameters.Add(param);

                param = new SqlParameter("@NowaCena", SqlDbType.Money);
                param.Value = nowaCena;
                myCommand.Parameters.Add(param);

                try
                {
                    if (myCommand.ExecuteNonQuery() == 0)
                        Result = "Nic nie poprawiono";
                }
                catch (SqlException ex)
                {
                    Result = ex.Message;
                }
            }
            return Result;
        }

        /// <summary>
        /// Fills dt with a per-line check for sales document IDDokSprz. A is the total component
        /// quantity defined for the line's index, B the quantity and values of the components
        /// stored on the line, with Wartosc summing ROUND(Ilosc × Cena, 2) per component. Cena and
        /// CenaBylo go through dbo.Fn_CenaPrzeliczona with their discounts; with a foreign index
        /// the price is first brought back to our unit as Cena × ObcyMianownikJM /
        /// ObcyPrzelicznikJM rounded to 2 places, so 60 with factor 12/1 gives 5. Lines with
        /// neither A nor B are left out.
        /// </summary>
        public static void  ListaKontrolnaPozycjiSkladowych(int IDDokSprz,out DataTable dt)
        {
            CommonInfo.OpenSQLDataTable(string.Format(@"select DS.ID, DS.Indeks, A.Ilosc AS IloscSklWz, B.Ilosc AS IloscSkl, dbo.Fn_CenaPrzeliczona((CASE WHEN OI.NaszIndeks IS NULL THEN DS.Cena ELSE ROUND(DS.Cena*OI.ObcyMianownikJM/OI.ObcyPrzelicznikJM,2) END), NULL, DS.Upust, NULL, NULL) AS Cena , 
dbo.Fn_CenaPrzeliczona((CASE WHEN OI.NaszIndeks IS NULL THEN DS.CenaBylo ELSE ROUND(DS.CenaBylo*OI.ObcyMianownikJM/OI.ObcyPrzelicznikJM,2)  END), NULL, DS.UpustBylo, NULL, NULL)  AS CenaBylo, B.Wartosc, B.WartoscBylo from tblDokSprzSzcz DS
INNER JOIN tblDokSPrz DSM ON DSM.ID=DS.ID_DokSprz
LEFT JOIN tslObceIndeksy OI ON  OI.WK=DS.WK AND OI.ObcyIndeks=DS.IndeksKlienta AND OI.IDODbiorcy=DSM.IDPlatnika
CROSS APPLY 
(
SELECT SUM(Ilosc) AS Ilosc FROM tslSkladoweIndeksu SK
INNER JOIN tslSkladoweIndeksuSzcz SKS ON SKS.ID=SK.ID WHERE SK.WK = DS.WK AND SK.Indeks=DS.Indeks
) A
CROSS APPLY
(
SELECT SUM(Ilosc) AS Ilosc, SUM(ROUND(Ilosc*Cena,2)) AS Wartosc, SUM(ROUND(Ilosc*CenaBylo,2)) AS WartoscBylo FROM tblDokSprzSzcz_Skl SKL WHERE SKL.ID_DokSprzSzcz=DS.ID
) B
WHERE DS.ID_DokSprz={0} AND (NOT (A.Ilosc IS NULL AND B.Ilosc IS NULL))", IDDokSprz), out dt);
        }

        /// <summary>
        /// Loads a price list file, deserialised into P88XMLCennik, and brings the database in line
        /// with it in a fixed order: units of measure, warehouse cards, VAT rates, assortments,
        /// item records in tblKartOp and finally prices in tblCennik. The lists are written first,
        /// so the items and prices written later find the units, cards, rates and assortments they
        /// name. Units, cards and rates are only inserted or updated; assortments and in-scope
        /// prices missing from the file are deleted. A failed target check returns false; an
        /// exception shows its message in a box.
        /// </summary>
        public static bool ImportCennikaXML(string fileName, string walutaDomyslna)
        {
            F_ProgressForm pf = new F_ProgressForm();
            FileStream myFileStream = null;
            try
            {                
                P88XMLCennik cennik = new P88XMLCennik();
                XmlSerializer myDeserializer = new XmlSerializer(typeof(P88XMLCennik));
                // FileMode.Open throws when the file does not exist; that and any deserialisation
                // error end in the catch at the bottom of the method.
                myFileStream = new FileStream(fileName, FileMode.Open);
                XmlReader myXmlReader = XmlReader.Create(myFileStream);
                cennik = (P88XMLCennik)myDeserializer.Deserialize(myXmlReader);

                // The target of the list is checked before anything is written: the market
                // segment, warehouse or customer the file names must exist. Other list types skip
                // the check. A missing NrMag or IDKlienta is looked up as -1, which the count
                // treats like any other ID.
                string cennikType = cennik.TypCennika.ToUpper();
                switch (cennikType)
                {
                    case "SEGMENT RYNKOWY":
                        if (Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("select COUNT(*) from tslSegmenty WHERE SymbolRynku='{0}'", SqlText(cennik.SegmentRynku??string.Empty)))) == 0)
                        {
                            MessageBox.Show(string.Format("Brak zdefiniowanego segmentu rynku {0}, import nie jest możliwy", cennik.SegmentRynku ?? string.Empty));
                            return false;
                        }
                        break;
                    case "ODDZIAŁOWY":
                        string SQLStrNrMag = "select COUNT(*) from tslMagazyn WHERE Nr_mag={0}";
                        if (Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format(SQLStrNrMag, cennik.NrMag.HasValue ? cennik.NrMag.Value : -1))) == 0)
                        {
                            MessageBox.Show(string.Format("Cennik przeznaczony dla innego oddziału Nr mag: {0}, import nie jest możliwy", cennik.NrMag.HasValue ? cennik.NrMag.Value : -1));
                            return false;
                        }
                        break;
                    case "DLA KLIENTA":
                        string SQLStrIDKlienta = "select COUNT(*) from tblKlienci WHERE IDOdbiorcy={0}";
                        if (Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format(SQLStrIDKlienta, cennik.IDKlienta.HasValue ? cennik.IDKlienta.Value : -1))) == 0)
                        {
                            MessageBox.Show(string.Format("Cennik dedykowany dla nieistniejącego klienta o ID: {0}, import nie jest możliwy", cennik.IDKlienta.HasValue ? cennik.IDKlienta.Value : -1));
                            return false;
                        }
                        break;
                }

                pf.MinProgressValue = 1;
                // Cenniki is counted twice because its entries are walked once for item records
                // and once for prices: 3 units, 2 cards, 4 rates, 5 assortments and 10 entries
                // give 34 steps.
                pf.MaxProgressValue = cennik.JednostkiMiary.Count + cennik.KartMag.Count + cennik.StawkiVAT.Count + cennik.Asortymenty.Count + cennik.Cenniki.Count * 2;
                pf.InfoMsg = "Przetwarzam jednostki miary";
                pf.Show();
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                DataTable dtJM = new DataTable();
                // The existing units are loaded once with JM as the primary key, so Rows.Find
                // decides between insert and update for each file entry without another query.
                CommonInfo.OpenSQLDataTable("SELECT * FROM tslJednostkaMiary ORDER BY JM", out dtJM);
                PrimaryKeyColumns[0] = dtJM.Columns["JM"];
                dtJM.PrimaryKey = PrimaryKeyColumns;

                for (int i = 0; i < cennik.JednostkiMiary.Count; i++)
                {
                    pf.StepMsg = "Przetwarzam JM: " + cennik.JednostkiMiary[i].JM;
                    DataRow row = dtJM.Rows.Find(cennik.JednostkiMiary[i].JM);
                    if (row == null)
                    {
                        // A null JednJM in the file is written as SQL NULL; any other text is
                        // quoted after SqlText.
                        CommonInfo.ExecuteNonQuerySQL(string.Format(@"INSERT INTO tslJednostkaMiary (JM, Nazwa, Precyzja, JednMN, Aktualizacja, Uzytkownik) 
                                                            VALUES ('{0}', '{1}', {2}, {3}, GETDATE(), '{4}')", SqlText(cennik.JednostkiMiary[i].JM),
                                                            SqlText(cennik.JednostkiMiary[i].Nazwa),
                                                            cennik.JednostkiMiary[i].Precyzja,
                                                            cennik.JednostkiMiary[i].JednJM == null ? "NULL" : "'" + SqlText(cennik.JednostkiMiary[i].JednJM) + "'",
                                                             SqlText(CommonInfo.LoginName)));
                    }
                    else
                         if (!cennik.JednostkiMiary[i].Nazwa.Equals((string)row["Nazwa"], StringComparison.CurrentCultureIgnoreCase)
                            || cennik.JednostkiMiary[i].Precyzja != Convert.ToInt16(row["Precyzja"])
                            || !(cennik.JednostkiMiary[i].JednJM ?? string.Empty).Equals(row["JednMN"] == DBNull.Value ? string.Empty : (string)row["JednMN"], StringComparison.CurrentCultureIgnoreCase))
                    {
                        // A unit is rewritten only when its name (ignoring case), precision or
                        // base unit differ; a NULL JednMN in the database compares equal to a null
                        // JednJM in the file because both count as empty.
                        CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tslJednostkaMiary SET Nazwa = '{0}', Precyzja={1}, JednMN={2}, Aktualizacja=GETDATE(), Uzytkownik='{3}' WHERE JM='{4}'", SqlText(cennik.JednostkiMiary[i].Nazwa), cennik.JednostkiMiary[i].Precyzja, cennik.JednostkiMiary[i].JednJM == null ? "NULL" : "'" + SqlText(cennik.JednostkiMiary[i].JednJM) + "'", SqlText(CommonInfo.LoginName), SqlText(cennik.JednostkiMiary[i].JM)));
                    }
                    pf.StepProgress();
                }
                pf.InfoMsg = "Przetwarzam kartoteki magazynowe";
                DataTable dtKM = new DataTable();
                CommonInfo.OpenSQLDataTable("select WK, Nazwa, TypKartoteki, KartProdFK from tslKartMag ORDER BY WK", out dtKM);
                PrimaryKeyColumns[0] = dtKM.Columns["WK"];
                dtKM.PrimaryKey = PrimaryKeyColumns;

                for (int i = 0; i < cennik.KartMag.Count; i++)
                {
                    pf.StepMsg = "Przetwarzam WK: " + cennik.KartMag[i].Nazwa;
                    DataRow row = dtKM.Rows.Find(cennik.KartMag[i].WK);
                    if (row == null)
                    {
                        CommonInfo.ExecuteNonQuerySQL(string.Format(@"INSERT INTO tslKartMag (WK, Nazwa, TypKartoteki, KartProdFK, Aktualizacja, Uzytkownik) 
                                                            VALUES ({0}, '{1}', {2}, {3}, GETDATE(), '{4}')",
                                                            cennik.KartMag[i].WK,
                                                             SqlText(cennik.KartMag[i].Nazwa),
                                                             cennik.KartMag[i].TypKartoteki,
                                                              cennik.KartMag[i].KartProdFK ? 1 : 0,
                                                             SqlText(CommonInfo.LoginName)));
                    }
                    else
                         if (!cennik.KartMag[i].Nazwa.Equals((string)row["Nazwa"], StringComparison.CurrentCultureIgnoreCase)
                            || cennik.KartMag[i].TypKartoteki != Convert.ToByte(row["TypKartoteki"])
                            || cennik.KartMag[i].KartProdFK != Convert.ToBoolean(row["KartProdFK"]))
                    {
                        // A card is rewritten when its name (ignoring case), TypKartoteki or
                        // KartProdFK differs from the loaded row.
                        CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tslKartMag SET Nazwa = '{0}', TypKartoteki={1}, KartProdFK={2}, Aktualizacja=GETDATE(), Uzytkownik='{3}' WHERE WK={4}", SqlText(cennik.KartMag[i].Nazwa), cennik.KartMag[i].TypKartoteki, cennik.KartMag[i].KartProdFK ? 1 : 0, SqlText(CommonInfo.LoginName), cennik.KartMag[i].WK));
                    }
                    pf.StepProgress();
                }
                pf.InfoMsg = "Przetwarzam stawki VAT";
                DataTable dtVAT = new DataTable();
                CommonInfo.OpenSQLDataTable("select VAT, Aktualny, WYmaganeKWiU, OdwrotneObciazenie from tslVAT ORDER BY VAT", out dtVAT);
                PrimaryKeyColumns[0] = dtVAT.Columns["VAT"];
                dtVAT.PrimaryKey = PrimaryKeyColumns;

                for (int i = 0; i < cennik.StawkiVAT.Count; i++)
                {
                    pf.StepMsg = "Przetwarzam VAT: " + cennik.StawkiVAT[i].VAT;
                    DataRow row = dtVAT.Rows.Find(cennik.StawkiVAT[i].VAT);
                    if (row == null)
                    {
                        CommonInfo.ExecuteNonQuerySQL(string.Format(@"INSERT INTO tslVAT (VAT, Aktualny, WymaganeKWiU, OdwrotneObciazenie, Aktualizacja, Uzytkownik)
                                                            VALUES ('{0}', {1}, {2}, {3}, GETDATE(), '{4}')", SqlText(cennik.StawkiVAT[i].VAT),
                                                            cennik.StawkiVAT[i].Aktualny ? 1 : 0,
                                                            cennik.StawkiVAT[i].WymaganeKWIU ? 1 : 0,
                                                            cennik.StawkiVAT[i].OdwrotneObciazenie ? 1 : 0,
                                                             SqlText(CommonInfo.LoginName)));
                    }
                    else
                        if (cennik.StawkiVAT[i].Aktualny != Convert.ToBoolean(row["Aktualny"])
                        || cennik.StawkiVAT[i].WymaganeKWIU != Convert.ToBoolean(row["WymaganeKWIU"])
                        || cennik.StawkiVAT[i].OdwrotneObciazenie != Convert.ToBoolean(row["OdwrotneObciazenie"]))
                    {
                        // A VAT rate is keyed by its text and rewritten when any of its three
                        // flags differs; there is no name to compare.
                        CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tslVAT SET Aktualny={0}, WymaganeKWIU={1}, OdwrotneObciazenie={2}, Aktualizacja=GETDATE(), Uzytkownik='{3}' WHERE VAT='{4}'", cennik.StawkiVAT[i].Aktualny ? 1 : 0, cennik.StawkiVAT[i].WymaganeKWIU ? 1 : 0, cennik.StawkiVAT[i].OdwrotneObciazenie ? 1 : 0, SqlText(CommonInfo.LoginName), SqlText(cennik.StawkiVAT[i].VAT)));
                    }
                    pf.StepProgress();
                }
                pf.InfoMsg = "Przetwarzam asortymenty";
                DataTable dtAsort = new DataTable();
                // The extra Spr column starts as DBNull on every loaded assortment and is set to
                // true for each one the file still contains; the rest are deleted after the loop.
                // Assortments inserted from the file are not in this table, so the delete pass
                // cannot touch them.
                CommonInfo.OpenSQLDataTable("select Asortyment, ParentID, AsortNamePath, AsortRecPath, Typ, Nazwa, ProwadzDateWaznosci, NadrzEANOpak from tslAsortyment ORDER BY AsortNamePath+Nazwa", out dtAsort);
                DataColumn cspr = new DataColumn("Spr", typeof(Boolean));
                dtAsort.Columns.Add(cspr);
                PrimaryKeyColumns[0] = dtAsort.Columns["Asortyment"];
                dtAsort.PrimaryKey = PrimaryKeyColumns;
                // Triggers are switched off and IDENTITY_INSERT switched on so rows can be
                // inserted with the Asortyment numbers from the file; both are switched back after
                // the delete pass.
                CommonInfo.ExecuteNonQuerySQL("ALTER TABLE dbo.tslAsortyment DISABLE TRIGGER ALL " +
                                                  "SET IDENTITY_INSERT dbo.tslAsortyment ON");

                for (int i = 0; i < cennik.Asortymenty.Count; i++)
                {
                    pf.StepMsg = "Przetwarzam: " + cennik.Asortymenty[i].Nazwa;
                    DataRow row = dtAsort.Rows.Find(cennik.Asortymenty[i].Asortyment);
                    if (row == null)
                    {
                        CommonInfo.ExecuteNonQuerySQL(string.Format(@"INSERT INTO tslAsortyment (Asortyment, ParentID,  AsortNamePath, AsortRecPath, Typ, Nazwa, ProwadzDateWaznosci, NadrzEANOpak, Aktualizacja, Uzytkownik) 
                                                            VALUES ({0}, {1}, '{2}', '{3}', '{4}', '{5}', {6}, {7}, GETDATE(), '{8}')",
                                                            cennik.Asortymenty[i].Asortyment,
                                                            !cennik.Asortymenty[i].ParentID.HasValue ? "NULL" : Convert.ToString(cennik.Asortymenty[i].ParentID),
                                                            SqlText(cennik.Asortymenty[i].AsortNamePath),
                                                            SqlText(cennik.Asortymenty[i].AsortRecPath),
                                                            SqlText(cennik.Asortymenty[i].Typ),
                                                            SqlText(cennik.Asortymenty[i].Nazwa),
                                                            cennik.Asortymenty[i].ProwadzDateWaznosci,
                                                            cennik.Asortymenty[i].NadrzEANOpak,
                                                            SqlText(CommonInfo.LoginName)));
                    }
                    else
                    {
                        // Existing assortments are not updated from the file, only marked as
                        // present so the delete pass keeps them.
                        row["Spr"] = true;
                    }
                    pf.StepProgress();
                }

                for (int i = 0; i < dtAsort.Rows.Count; i++)
                {
                    // Rows whose Spr is still DBNull were not in the file and are deleted by their
                    // Asortyment number.
                    if (dtAsort.Rows[i]["Spr"] == DBNull.Value)
                        CommonInfo.ExecuteNonQuerySQL(string.Format("DELETE FROM tslAsortyment WHERE Asortyment={0}",Convert.ToInt32(dtAsort.Rows[i]["Asortyment"]) ));
                }
                CommonInfo.ExecuteNonQuerySQL("ALTER TABLE dbo.tslAsortyment ENABLE TRIGGER ALL " +
                                              "SET IDENTITY_INSERT dbo.tslAsortyment OFF");


                pf.InfoMsg = "Przetwarzam indeksy";
                // Items are keyed by WK and Indeks together, so Find below takes both values in
                // that order.
                PrimaryKeyColumns = new DataColumn[2];
                DataTable dtOP = new DataTable();
                CommonInfo.OpenSQLDataTable("SELECT WK, Indeks, KodKreskowy, Nazwa, Opis, JM, VAT, Asortyment, AsortNamePath, AsortymentNazwa, WymaganeHDI, Wycofany FROM tblKartOp ORDER BY WK, Indeks", out dtOP);
                PrimaryKeyColumns[0] = dtOP.Columns["WK"];
                PrimaryKeyColumns[1] = dtOP.Columns["Indeks"];
                dtOP.PrimaryKey = PrimaryKeyColumns;

                for (int i = 0; i < cennik.Cenniki.Count; i++)
                {
                    pf.StepMsg = "Przetwarzam indeks: " + cennik.Cenniki[i].Indeks;
                    DataRow row = dtOP.Rows.Find(new object[] { cennik.Cenniki[i].WK, cennik.Cenniki[i].Indeks });
                    if (row == null)
                    {
                            try
                            {
                                // New items are written with a parameterised command and a fresh
                                // GUID as UID. An SqlException on one item is reported and the
                                // loop goes on with the next one.
                                using (var cmd = new SqlCommand(@"insert into tblKartOp 
    (UID, WK, Indeks, KodKreskowy, Nazwa, Opis, JM, VAT, Asortyment, AsortNamePath, AsortymentNazwa, WymaganeHDI, Wycofany, Aktualizacja, Uzytkownik)
    VALUES 
    (@UID, @WK, @Indeks, @KodKreskowy, @Nazwa, @Opis, @JM, @VAT, @Asortyment, @AsortNamePath, @AsortymentNazwa, @WymaganeHDI, @Wycofany, GETDATE(), @Uzytkownik)", CommonInfo.Conn))
                                {
                                    cmd.Parameters.Add("@UID", SqlDbType.UniqueIdentifier).Value = Guid.NewGuid();
                                    cmd.Parameters.Add("@WK", SqlDbType.SmallInt).Value = cennik.Cenniki[i].WK;
                                    cmd.Parameters.Add("@Indeks", SqlDbType.NVarChar, 18).Value = cennik.Cenniki[i].Indeks;
                                    cmd.Parameters.Add("@KodKreskowy", SqlDbType.VarChar).Value = cennik.Cenniki[i].KodKreskowy ?? (object)DBNull.Value;
                                    cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar).Value = cennik.Cenniki[i].Nazwa;
                                    cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = cennik.Cenniki[i].Opis ?? (object)DBNull.Value;
                                    cmd.Parameters.Add("@JM", SqlDbType.NVarChar, 4).Value = cennik.Cenniki[i].JM;
                                    cmd.Parameters.Add("@VAT", SqlDbType.VarChar, 4).Value = cennik.Cenniki[i].VAT;
                                    cmd.Parameters.Add("@Asortyment", SqlDbType.Int).Value = cennik.Cenniki[i].Asortyment;
                                    cmd.Parameters.Add("@AsortNamePath", SqlDbType.NVarChar).Value = cennik.Cenniki[i].AsortymentSciezka;
                                    cmd.Parameters.Add("@AsortymentNazwa", SqlDbType.NVarChar).Value = cennik.Cenniki[i].AsortymentNazwa;
                                    cmd.Parameters.Add("@WymaganeHDI", SqlDbType.SmallInt).Value = cennik.Cenniki[i].WymaganeHDI;
                                    cmd.Parameters.Add("@Wycofany", SqlDbType.Bit).Value = cennik.Cenniki[i].Wycofany;
                                    cmd.Parameters.Add("@Uzytkownik", SqlDbType.NVarChar).Value = CommonInfo.LoginName;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            catch (SqlException ex)
                            {
                                CommonInfo.SQLErrorHandlerMsg(ex);
                            }

                    }
                    else
                        if (Convert.ToString(cennik.Cenniki[i].KodKreskowy) != (row["KodKReskowy"] as string ?? string.Empty)
                        || Convert.ToString(cennik.Cenniki[i].Nazwa) != (row["Nazwa"] as string ?? string.Empty)
                        || Convert.ToString(cennik.Cenniki[i].Opis) != (row["Opis"] as string ?? string.Empty)
                        || Convert.ToString(cennik.Cenniki[i].VAT) != (row["VAT"] as string ?? string.Empty)
                        || cennik.Cenniki[i].Asortyment != (int)row["Asortyment"]
                        || cennik.Cenniki[i].WymaganeHDI != (Int16)row["WymaganeHDI"]
                        || cennik.Cenniki[i].Wycofany != Convert.ToByte(row["Wycofany"])
                        )
                    {
                        // An item is updated only when barcode, name, description, VAT,
                        // assortment, WymaganeHDI or Wycofany differ; null texts from the file
                        // compare as empty through Convert.ToString. JM and the assortment path
                        // and name are not compared but are overwritten whenever an update runs.
                        try
                        {
                            using (var cmd = new SqlCommand(@"UPDATE tblKartOp 
SET KodKreskowy=@KodKreskowy, Nazwa=@Nazwa, Opis=@Opis, JM=@JM, VAT=@VAT, Asortyment=@Asortyment, AsortNamePath=@AsortNamePath, 
AsortymentNazwa=@AsortymentNazwa, WymaganeHDI=@WymaganeHDI, Wycofany=@Wycofany, Aktualizacja=GETDATE(), Uzytkownik=@Uzytkownik
WHERE WK =@WK AND Indeks = @Indeks", CommonInfo.Conn))
                            {
                                cmd.Parameters.Add("@KodKreskowy", SqlDbType.VarChar).Value = cennik.Cenniki[i].KodKreskowy ?? (object)DBNull.Value;
                                cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar).Value = cennik.Cenniki[i].Nazwa;
                                cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = cennik.Cenniki[i].Opis ?? (object)DBNull.Value;
                                cmd.Parameters.Add("@JM", SqlDbType.NVarChar, 4).Value = cennik.Cenniki[i].JM;
                                cmd.Parameters.Add("@VAT", SqlDbType.VarChar, 4).Value = cennik.Cenniki[i].VAT;
                                cmd.Parameters.Add("@Asortyment", SqlDbType.Int).Value = cennik.Cenniki[i].Asortyment;
                                cmd.Parameters.Add("@AsortNamePath", SqlDbType.NVarChar).Value = cennik.Cenniki[i].AsortymentSciezka;
                                cmd.Parameters.Add("@AsortymentNazwa", SqlDbType.NVarChar).Value = cennik.Cenniki[i].AsortymentNazwa;
                                cmd.Parameters.Add("@WymaganeHDI", SqlDbType.SmallInt).Value = cennik.Cenniki[i].WymaganeHDI;
                                cmd.Parameters.Add("@Wycofany", SqlDbType.Bit).Value = cennik.Cenniki[i].Wycofany;
                                cmd.Parameters.Add("@Uzytkownik", SqlDbType.NVarChar).Value = CommonInfo.LoginName;
                                // weryfikacja kluczy
                                cmd.Parameters.Add("@WK", SqlDbType.SmallInt).Value = cennik.Cenniki[i].WK;
                                cmd.Parameters.Add("@Indeks", SqlDbType.NVarChar, 18).Value = cennik.Cenniki[i].Indeks;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (SqlException ex)
                        {
                            CommonInfo.SQLErrorHandlerMsg(ex);
                        }
                    }
                    pf.StepProgress();
                }
                pf.InfoMsg = "Przetwarzam ceny";
                PrimaryKeyColumns = new DataColumn[1];
                DataTable dtCennik = new DataTable();
                // Rows whose Waluta is NULL count as the default currency. This matches the insert
                // below, which stores NULL when the file uses the default currency.
                // Only the list that the file replaces is read: its customer, warehouse and segment (NULL when left out).
                CommonInfo.OpenSQLDataTable(string.Format(@"SELECT UID, WK, Indeks, CenaZbytuNetto, CenaZbytuBrutto, WazneOd, WazneDo FROM tblCennik WHERE Typ='{0}' AND ISNULL(Waluta, '{1}')='{2}' AND IDOdbiorcy {3} AND Nr_Mag {4} AND SymbolRynku {5} ORDER BY WK, Indeks", 
                        SqlText(cennik.TypCennika), SqlText(walutaDomyslna), SqlText(cennik.IDWaluty),
                        !cennik.IDKlienta.HasValue ? "IS NULL" : "= " + cennik.IDKlienta.ToString(),
                        !cennik.NrMag.HasValue ? "IS NULL" : "= " + cennik.NrMag.ToString(),
                        cennik.SegmentRynku == null ? "IS NULL" : "= '" + SqlText(cennik.SegmentRynku) + "'"), out dtCennik);
                cspr = new DataColumn("Spr", typeof(Boolean));
                dtCennik.Columns.Add(cspr);

                PrimaryKeyColumns[0] = dtCennik.Columns["UID"];
                dtCennik.PrimaryKey = PrimaryKeyColumns;
                for (int i = 0; i < cennik.Cenniki.Count; i++)
                {
                    pf.StepMsg = "Przetwarzam ceny indeksu: " + cennik.Cenniki[i].Indeks;
                    // Prices are matched by the UID carried in the file, not by WK and Indeks, so
                    // an entry with a new UID is inserted even when the item already has a price
                    // row.
                    DataRow row = dtCennik.Rows.Find(new object[] { cennik.Cenniki[i].UID });
                    if (row == null)
                    {
                        // The scope columns come from the list header, not the entry: a missing
                        // customer or warehouse and a null segment are stored as NULL, the same
                        // condition the read above uses. Amounts go in through
                        // CenaZbytuNettoAsString and CenaZbytuBruttoAsString, dates as yyyyMMdd
                        // text, and a currency equal to walutaDomyslna as NULL.
                        CommonInfo.ExecuteNonQuerySQL(string.Format(@"insert into tblCennik (UID, Typ, IDODbiorcy, Nr_Mag, SymbolRynku, WK, Indeks, WazneOd, WazneDo, CenaZbytuNetto, CenaZbytuBrutto, Waluta, Aktualizacja, Uzytkownik)
                                                            VALUES ('{0}', '{1}', {2}, {3}, {4}, {5}, '{6}', '{7}', {8}, {9}, {10}, {11}, GETDATE(), '{12}')",
                            cennik.Cenniki[i].UID.ToString(),
                            SqlText(cennik.TypCennika),
                            !cennik.IDKlienta.HasValue ? "NULL" : cennik.IDKlienta.ToString(),
                            !cennik.NrMag.HasValue ? "NULL" : cennik.NrMag.ToString(),
                            cennik.SegmentRynku == null ? "NULL" : "'" + SqlText(cennik.SegmentRynku) + "'",
                            cennik.Cenniki[i].WK,
                            SqlText(cennik.Cenniki[i].Indeks),
                            cennik.Cenniki[i].WazneOd.ToString("yyyyMMdd"),
                            !cennik.Cenniki[i].WazneDo.HasValue ? "NULL" : "'" + cennik.Cenniki[i].WazneDo.Value.ToString("yyyyMMdd") + "'",
                            cennik.Cenniki[i].CenaZbytuNettoAsString,
                            cennik.Cenniki[i].CenaZbytuBruttoAsString,
                            cennik.IDWaluty == walutaDomyslna ? "NULL" : "'" + SqlText(cennik.IDWaluty) + "'",
                            SqlText(CommonInfo.LoginName)));
                    }
                    else
                    {
                        
                        row["Spr"] = true;
                        // An existing price is rewritten when net, gross or WazneOd differ, or
                        // when WazneDo changes in any way: a date cleared, a date set where none
                        // was, or one date replaced by another.
                        if (cennik.Cenniki[i].CenaZbytuNetto != (decimal)row["CenaZbytuNetto"]
                            || cennik.Cenniki[i].CenaZbytuBrutto != (decimal)row["CenaZbytuBrutto"]
                            || cennik.Cenniki[i].WazneOd != (DateTime)row["WazneOd"]
                            || (cennik.Cenniki[i].WazneDo == null && row["WazneDo"] != DBNull.Value)
                            || (cennik.Cenniki[i].WazneDo != null && (row["WazneDo"] == DBNull.Value || (row["WazneDo"] != DBNull.Value && cennik.Cenniki[i].WazneDo.Value != (DateTime)row["WazneDo"])))
                            )
                        {
                            CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tblCennik SET WazneOd = '{0}', WazneDo = {1}, CenaZbytuNetto = {2}, CenaZbytuBrutto = {3}, Aktualizacja=GETDATE(), Uzytkownik='{4}' WHERE UID='{5}'"
                                , cennik.Cenniki[i].WazneOd.ToString("yyyyMMdd"),
                                !cennik.Cenniki[i].WazneDo.HasValue ? "NULL" : "'" + cennik.Cenniki[i].WazneDo.Value.ToString("yyyyMMdd") + "'",
                                cennik.Cenniki[i].CenaZbytuNettoAsString,
                                cennik.Cenniki[i].CenaZbytuBruttoAsString,
                                SqlText(CommonInfo.LoginName), cennik.Cenniki[i].UID.ToString()));
                        }

                    }
                    pf.StepProgress();
                }

                // Price rows in this list's scope that the file no longer contains are deleted, so
                // the scope is left with the prices the file lists.
                for (int i = 0; i < dtCennik.Rows.Count; i++)
                {
                    if(dtCennik.Rows[i]["Spr"] == DBNull.Value)
                        CommonInfo.ExecuteNonQuerySQL(string.Format("DELETE FROM tblCennik WHERE UID='{0}'", SqlText(dtCennik.Rows[i]["UID"])));
                }
            }
            catch (Exception ex)
            {
                if (myFileStream != null) 
                    myFileStream.Close();
                MessageBox.Show("Błąd: " + ex.Message);
            }
            pf.Close();
            return true;
        }

        /// <summary>
        /// Prints sales document IDDokSprz on the fiscal printer, as an invoice with buyer data
        /// from sp_DokSprz_Widok or as a receipt, then stores the print date and the printer's last
        /// receipt number in tblDokSprz and returns true. Before printing it checks the VAT letter
        /// list, the port, the on-line and paper flags and an unfinished transaction; a failed
        /// check closes the connection and returns false. During printing the user may abort at
        /// status waits, which jumps to Cancelled after the finally block has run.
        /// </summary>
        public static bool CreateFiscalBill(bool printAsInvoice, int IDDokSprz, string NIP = "", decimal cash = 0, decimal creditcard = 0, decimal otherMethod = 0, decimal rest = 0, string nrRej="")
        {
            F_ProgressForm pf = new F_ProgressForm();
            pf.TopMost = false;
            pf.HideProgressBar = true;
            pf.Show();
            pf.InfoMsg = "Nawiązywanie połączenia z drukarką";
            FiscalLib.DLEStatusStruct dleInfo = new FiscalLib.DLEStatusStruct();

            FiscalLib.ENQStatusStruct enqInfo = new FiscalLib.ENQStatusStruct();
            FormSettingStore iniValues = new FormSettingStore("Config");
            // FiscalVATValues is a '|'-separated list with one rate per printer slot; slot i maps
            // to letter 'A' + i in AssignLetter4VAT, which reads the first six entries. Example:
            // 23|8|5|0|ZW|N/A makes 8 letter B and ZW letter E. A list made only of separators
            // counts as empty and stops here.
            string ENV6StawkiVAT = FiscalParams.FiscalVATValues;
            if (ENV6StawkiVAT.Replace("|", "") == string.Empty)
            {
                MessageBox.Show("Nie zaincjowano drukarki w parametrach, lista stawek VAT pusta");
                pf.Close();
                return false;
            }
            // The split result goes into the static VATValues, so the letter lookup for every
            // printed line depends on this assignment having run first.
            VATValues = ENV6StawkiVAT.Split('|');


            FiscalLib fiscPrinter = new FiscalLib(FiscalParams.FiscalPrinterPort, FiscalParams.FiscalProtocol, FiscalParams.FiscalCodePage);
            fiscPrinter.DelayTime = FiscalParams.DelayFiscComm;
            fiscPrinter.CreateLog = FiscalParams.EnableLog;

            DataTable dtNaglowek = new DataTable();
            DataTable dtPozycje = new DataTable();
            pf.InfoMsg = "Otwarcie nagłówka dokumentu";

            bool isFVpbrF = false;
            string NrDokum = string.Empty;
            // Invoices need the full header view for buyer name, address, NIP, due date and
            // payment method; a receipt only needs type and number. In both cases type FMA sets
            // isFVpbrF, which AssignLetter4VAT uses to prefer FiscalVATMLetter.
            if (printAsInvoice)
            {
                CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokSprz_Widok {0}", IDDokSprz), out dtNaglowek);
                if (dtNaglowek.Rows.Count > 0)
                {
                    NrDokum = dtNaglowek.Rows[0]["NrDokum"] as string ?? string.Empty;
                    isFVpbrF = (dtNaglowek.Rows[0]["Typ"] as string ?? string.Empty) == "FMA";
                }
            }
            else // paragon
            {
                CommonInfo.OpenSQLDataTable(string.Format("SELECT Typ, NrDokum FROM tblDokSprz WHERE ID={0}", IDDokSprz), out dtNaglowek);
                if (dtNaglowek.Rows.Count > 0)
                {
                    NrDokum = dtNaglowek.Rows[0]["NrDokum"] as string ?? string.Empty;
                    isFVpbrF = (dtNaglowek.Rows[0]["Typ"] as string ?? string.Empty) == "FMA";
                }
            }

            pf.InfoMsg = "Otwarcie szczegółów dokumentu";
            CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokSprzSzcz_Widok {0}", IDDokSprz), out dtPozycje);

            int nrItem = 0;
            decimal wartosc = 0;
            // If the port is not open after FiscalLib is constructed, nothing is sent and the
            // method returns false.
            if (!fiscPrinter.ComPortOpened)
            {
                MessageBox.Show("Wystąpił problem z komunikacją z drukarką na porcie: " + FiscalParams.FiscalPrinterPort, "Uwaga");
                fiscPrinter.CloseConnection();
                pf.Close();
                return false;
            }
            // SendDLE returns the flags tested below: ONL must be set, and PE must be clear unless
            // IgnorePEError is on.
            dleInfo = fiscPrinter.SendDLE();
            if (!dleInfo.ONL)
            {
                MessageBox.Show("Drukarka nie jest w trybie on-line, ustaw trub on-line i spróbuj ponownie", "Uwaga");
                fiscPrinter.CloseConnection();
                pf.Close();
                return false;
            }
            if (dleInfo.PE && !FiscalParams.IgnorePEError)
            {
                MessageBox.Show("Drukarka zgłosiła bład papieru, sprawdź i spróbuj ponownie", "Uwaga");
                fiscPrinter.CloseConnection();
                pf.Close();
                return false;
            }
            enqInfo = fiscPrinter.SendENQ();
            // PAR set in the ENQ status leads to the message that the last transaction is not
            // finished. The user may cancel it with an empty ParagonEndSimple, but either way the
            // method returns false and the fiscal print has to be started again.
            if (enqInfo.PAR)
            {
                if (MessageBox.Show("Drukarka nie zakończyła ostatniej transakcji, anulować ostatnią transakcję", "Uwaga", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    fiscPrinter.ParagonEndSimple(0, 0, 0.00M, 0.00M);
                    MessageBox.Show("Jeżeli paragon się anulował, uruchom ponownie procedurę fiskalizacji", "Informacja");
                }
                pf.Close();
                fiscPrinter.CloseConnection();
                return false;
            }

            try
            {
                // SendDeviceInfo runs once per document, before the wait for a ready printer.
                fiscPrinter.SendDeviceInfo();

                pf.InfoMsg = "Przetwarzam " + NrDokum;
                nrItem = 1;
                wartosc = 0;

                dleInfo = fiscPrinter.SendDLE();
                pf.Hide();
                short errCnt = 0;
                // Status wait, repeated before the header, before each line in non-block mode,
                // before closing and after closing: polling continues while the paper flag (unless
                // IgnorePEError), the off-line state or the error flag is set. After six silent
                // retries (errCnt above 5) the user is told; Yes on the on-line or error prompt
                // aborts through goto Cancelled, otherwise the counter resets and polling resumes.
                while (((dleInfo.PE && !FiscalParams.IgnorePEError)) || (!dleInfo.ONL || dleInfo.ERR))
                {

                    if (errCnt > 5)
                    {
                        if (dleInfo.PE && !FiscalParams.IgnorePEError)
                        {
                            MessageBox.Show("Brak papieru w drukarce, dołóż papier i naciśnij OK", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        if (!dleInfo.ONL)
                        {
                            if (MessageBox.Show("Drukarka nie jest w trybie ON-LINE, sprawdź drukarkę. Jeżeli chcesz przerwać drukowanie naciśnij TAK, czy przerwać", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                goto Cancelled;
                        }
                        if (dleInfo.ERR)
                        {
                            if (MessageBox.Show(fiscPrinter.ErrorMessage + Environment.NewLine + "Czy przerwać (TaK?)", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                goto Cancelled;
                        }
                        errCnt = 0;
                    }
                    else
                        errCnt++;
                    dleInfo = fiscPrinter.SendDLE();
                }
                // Up to eight buyer lines are collected for the invoice header; the array is
                // trimmed to the lines used before InvoiceStart receives it.
                string[] nabywca = new string[8];
                pf.Show();
                if (printAsInvoice)
                {
                    int nabywcaCnt = 0;
                    
                    // For the NovitusOnline protocol the whole name goes on one line with carriage
                    // returns removed; other protocols get the name split into lines of at most 44
                    // characters.
                    if (FiscalParams.FiscalProtocol == FiscalLib.FiscalProtocol.NovitusOnline)
                    {
                        nabywca[nabywcaCnt++] = (dtNaglowek.Rows[0]["Platnik_Nazwa"] as string ?? string.Empty).Replace("\r", string.Empty);

                    }
                    else
                    {
                        string[] nazwaSrc = (dtNaglowek.Rows[0]["Platnik_Nazwa"] as string ?? string.Empty).Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < nazwaSrc.Length; i++)
                        {
                            // Podziel na 2 jeżeli dłużej niż 44 i ignoruj ostatnią czwórkę
                            if ((nazwaSrc[i].Length > 44))
                            {
                                // A long line is cut after the last space within its first 44
                                // characters and the rest is put back into nazwaSrc[i]; i-- sends
                                // that rest through the loop again only while it is still longer
                                // than 44 characters and fewer than six lines are used.
                                int idxSpace = nazwaSrc[i].Substring(0, 44).LastIndexOf(' ');
                                // idxSpace 0 means the only space is at the very start, so the cut
                                // is made at 44 characters instead.
                                if (idxSpace == 0) idxSpace = 43;
                                nabywca[nabywcaCnt] = nazwaSrc[i].Substring(0, idxSpace + 1);
                                nazwaSrc[i] = nazwaSrc[i].Substring(idxSpace + 1);
                            }
                            else
                                nabywca[nabywcaCnt] = nazwaSrc[i];
                            nabywcaCnt++;
                            if ((nazwaSrc[i].Length > 44) && (nabywcaCnt < 6))
                            {
                                i--;
                            }
                        }

                    }
                    string tmp = dtNaglowek.Rows[0]["Platnik_Ulica"] as string ?? string.Empty;
                    // Street and postcode with city are each cut to 44 characters. nabywcaCnt then
                    // points at the last filled slot, not past it, which is why the resize below
                    // uses nabywcaCnt + 1.
                    nabywca[nabywcaCnt++] = tmp.Substring(0, tmp.Length > 44 ? 44 : tmp.Length);
                    tmp = (dtNaglowek.Rows[0]["Platnik_KodPoczt"] as string ?? string.Empty) + " " + (dtNaglowek.Rows[0]["Platnik_Miasto"] as string ?? string.Empty);
                    nabywca[nabywcaCnt] = tmp.Substring(0, tmp.Length > 44 ? 44 : tmp.Length);
                    // A registration number is added as one more line only while fewer than eight
                    // lines are used.
                    if (nabywcaCnt < 7 && nrRej != string.Empty)
                    {
                        nabywcaCnt++;
                        nabywca[nabywcaCnt] = "Nr rej: " + nrRej;
                    }
                    if (nabywcaCnt < 8)
                        Array.Resize(ref nabywca, nabywcaCnt + 1);
                }
                // With fewer than 80 lines and UseBlockMode, the line count goes to the start
                // command and no status wait runs between lines; otherwise the start gets 0 and
                // the status is waited for before every line and again before closing. With 85
                // lines the second path is taken whatever the setting.
                if ((dtPozycje.Rows.Count < 80) && FiscalParams.UseBlockMode)
                    if (printAsInvoice)
                        fiscPrinter.InvoiceStart(dtPozycje.Rows.Count, dtNaglowek.Rows[0]["Platnik_NIP"] as string ?? "-", nabywca, true, false, (string)(dtNaglowek.Rows[0]["NrDokum"]), ((DateTime)(dtNaglowek.Rows[0]["TerminZaplaty"])).ToString("dd-MM-yyyy"), (string)(dtNaglowek.Rows[0]["SposobZaplaty"]), string.Empty, string.Empty, (string)(dtNaglowek.Rows[0]["NrDokum"]));
                    else
                        fiscPrinter.ParagonStart(dtPozycje.Rows.Count, FiscalLib.BuyerIDType.NIP, NIP, NrDokum, "", "");
                else
                {
                    if (printAsInvoice)
                        fiscPrinter.InvoiceStart(0, dtNaglowek.Rows[0]["Platnik_NIP"] as string ?? "-", nabywca, true, false, (string)(dtNaglowek.Rows[0]["NrDokum"]), ((DateTime)(dtNaglowek.Rows[0]["TerminZaplaty"])).ToString("dd-MM-yyyy"), (string)(dtNaglowek.Rows[0]["SposobZaplaty"]), string.Empty, string.Empty, (string)(dtNaglowek.Rows[0]["NrDokum"]));
                    else
                        fiscPrinter.ParagonStart(0, FiscalLib.BuyerIDType.NIP, NIP, NrDokum, "", "");
                }

                foreach (System.Data.DataRow row in dtPozycje.Rows)
                {
                    if ((dtPozycje.Rows.Count >= 80) || (!FiscalParams.UseBlockMode))
                    {
                        dleInfo = fiscPrinter.SendDLE();
                        pf.Hide();
                        errCnt = 0;
                        while (((dleInfo.PE && !FiscalParams.IgnorePEError)) || (!dleInfo.ONL || dleInfo.ERR))
                        {
                            if (errCnt > 5)
                            {
                                if (dleInfo.PE && !FiscalParams.IgnorePEError)
                                {
                                    MessageBox.Show("Brak papieru w drukarce, dołóż papier i naciśnij OK", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                if (!dleInfo.ONL)
                                {
                                    if (MessageBox.Show("Drukarka nie jest w trybie ON-LINE, sprawdź drukarkę. Jeżeli chcesz przerwać drukowanie naciśnij TAK, czy przerwać", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                        goto Cancelled;
                                }
                                if (dleInfo.ERR)
                                {
                                    if (MessageBox.Show(fiscPrinter.ErrorMessage + Environment.NewLine + "Czy przerwać (TaK?)", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                        goto Cancelled;
                                }

                                errCnt = 0;
                            }
                            else
                                errCnt++;
                            dleInfo = fiscPrinter.SendDLE();
                        }
                        pf.Show();
                    }
                    pf.StepMsg = "Pozycja nr " + Convert.ToInt32(row["Lp"]);
                    // Each line sends the quantity with as many decimals as the unit's Precyzja
                    // (2.5 with precision 3 becomes 2.500, invariant culture), the VAT letter, and
                    // absolute values of unit price and gross value, so correction lines with
                    // negative amounts are sent as positive. wartosc sums the same absolute gross
                    // values for the closing command.
                    fiscPrinter.ParagonLine(nrItem, row["Nazwa"] as string ?? string.Empty, Convert.ToDecimal(row["Ilosc"]).ToString(string.Format("F{0}", Convert.ToInt16(row["Precyzja"])), CultureInfo.InvariantCulture), AssignLetter4VAT(row["VAT"] as string ?? string.Empty, isFVpbrF), Math.Abs((decimal)row["CenaReal"]), Math.Abs((decimal)row["WartoscZVAT"]));
                    nrItem++;
                    wartosc += Math.Abs((decimal)row["WartoscZVAT"]);
                }
                // In non-block mode the printer is waited for once more before the closing
                // command.
                if ((dtPozycje.Rows.Count >= 80) || (!FiscalParams.UseBlockMode))
                {
                    dleInfo = fiscPrinter.SendDLE();
                    pf.Hide();
                    errCnt = 0;
                    while (((dleInfo.PE && !FiscalParams.IgnorePEError)) || (!dleInfo.ONL || dleInfo.ERR))
                    {
                        if (errCnt > 5)
                        {
                            if (dleInfo.PE && !FiscalParams.IgnorePEError)
                            {
                                MessageBox.Show("Brak papieru w drukarce, dołóż papier i naciśnij OK", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            if (!dleInfo.ONL)
                            {
                                if (MessageBox.Show("Drukarka nie jest w trybie ON-LINE, sprawdź drukarkę. Jeżeli chcesz przerwać drukowanie naciśnij TAK, czy przerwać", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    goto Cancelled;
                            }
                            if (dleInfo.ERR)
                            {
                                if (MessageBox.Show(fiscPrinter.ErrorMessage + Environment.NewLine + "Czy przerwać (TaK?)", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    goto Cancelled;
                            }

                            errCnt = 0;
                        }
                        else
                            errCnt++;
                        dleInfo = fiscPrinter.SendDLE();
                    }
                    pf.Show();
                }

                // Invoices close with IvoiceEnd and the cash amount; receipts close with the
                // payment split when any of cash, card or other is non-zero, otherwise with
                // ParagonEndSimple and the total.
                if (printAsInvoice)
                {
                    fiscPrinter.IvoiceEnd(1, false, string.Empty, CommonInfo.UserName, cash, wartosc);
                }
                else
                    if ((cash != 0.00M) || (creditcard != 0.00M) || (otherMethod != 0.00M))
                    fiscPrinter.ParagonEndWithPaymentType(FiscalLib.DiscountType.NONE, 0.00M, cash, creditcard, otherMethod, 0.00M, wartosc, "KARTA", "INNE", string.Empty, NrDokum, string.Empty, string.Empty);
                else
                    fiscPrinter.ParagonEndSimple(1, 0, 0.00M, wartosc);
                // The drawer opens only when FiscalParams.OpenDrawer is set, after the closing
                // command and before the error check.
                if (FiscalParams.OpenDrawer)
                {
                    fiscPrinter.OpenDrawer();
                }

                // A non-zero ErrorCode after closing is only shown to the user; the method still
                // waits for the printer and records the fiscal number.
                if (fiscPrinter.ErrorCode != 0)
                {
                    MessageBox.Show(fiscPrinter.ErrorMessage, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                dleInfo = fiscPrinter.SendDLE();
                pf.Hide();
                errCnt = 0;
                while (((dleInfo.PE && !FiscalParams.IgnorePEError)) || (!dleInfo.ONL || dleInfo.ERR))
                {
                    if (errCnt > 5)
                    {
                        if (dleInfo.PE && !FiscalParams.IgnorePEError)
                        {
                            MessageBox.Show("Brak papieru w drukarce, dołóż papier i naciśnij OK", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        if (!dleInfo.ONL)
                        {
                            if (MessageBox.Show("Drukarka nie jest w trybie ON-LINE, sprawdź drukarkę. Jeżeli chcesz przerwać drukowanie naciśnij TAK, czy przerwać", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                goto Cancelled;
                        }
                        if (dleInfo.ERR)
                        {
                            if (MessageBox.Show(fiscPrinter.ErrorMessage + Environment.NewLine + "Czy przerwać (TaK?)", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                goto Cancelled;
                        }

                        errCnt = 0;
                    }
                    else
                    {
                        // This last wait also sleeps 25 ms between silent retries.
                        System.Threading.Thread.Sleep(25);
                        errCnt++;
                    }
                    dleInfo = fiscPrinter.SendDLE();
                }


                enqInfo = fiscPrinter.SendENQ();
                bool VersPRe = false;
                // Printer software versions strictly between 39 and 40 report completion through
                // the TRF flag, all others through CMD. The loop polls every 200 ms, and once
                // errCnt passes 15 it asks whether to give up, which skips recording the fiscal
                // status.
                if ((fiscPrinter.SoftNumVersion > 39.00) && (fiscPrinter.SoftNumVersion < 40.00))
                    VersPRe = true;
                errCnt = 0;
                while (VersPRe ? !enqInfo.TRF : !enqInfo.CMD)
                {
                    if (errCnt > 15)
                    {
                        if (MessageBox.Show("Drukarka nie zakończyła jeszcze prawidłowo ostatniej operacji, czy przerwać (Tak - nie ustawi statusu fiskalizacji paragonu)", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            goto Cancelled;
                        errCnt = 0;
                    }
                    else
                        errCnt++;
                    System.Threading.Thread.Sleep(200);
                    enqInfo = fiscPrinter.SendENQ();
                }
                pf.Show();
                System.Threading.Thread.Sleep(FiscalParams.DelayFiscComm);
                // After the configured delay the last receipt number is read from the printer and
                // written with today's date into DataFisk and NrWydrFisk; returning true inside
                // the try still runs the finally block.
                string PN = fiscPrinter.GetLastParNo();

                CommonInfo.ExecuteNonQuerySQL(string.Format("update tblDokSprz SET DataFisk='{0:yyyyMMdd}', NrWydrFisk={1} WHERE ID={2}", DateTime.Now, PN, IDDokSprz));
                return true;
            }
            finally
            {
                pf.Close();
                fiscPrinter.CloseConnection();
            }


        // Reached only through goto from the status waits; by then the finally block has already
        // closed the progress form and the printer connection.
        Cancelled:;

            return false;
        }

        /// <summary>
        /// Plain pair of an error number and its message, set through the constructor.
        /// </summary>
        public struct ErrInfo
        {
            public int ErrNo;
            public string ErrMsg;

            public ErrInfo(int errNo, string errMsg)
            {
                ErrNo = errNo;
                ErrMsg = errMsg;
            }
        }
        
        /// <summary>
        /// Builds the XML export object for warehouse document IDDok from the header view
        /// sp_DokMag_Widok and the line view sp_DokMagSzcz_Widok, returning null when either view
        /// has no rows. The buyer is always attached; an identity document, the evidence object and
        /// a purchase-invoice block are attached only when their key fields are filled. The
        /// document totals are sums over the lines.
        /// </summary>
        public static P88XMLDokumenty.Dokument P88XML_DogMag2XML(int IDDok)
        {
            DataTable dtNag = new DataTable();
            DataTable dtPoz = new DataTable();

            CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokMag_Widok {0}", IDDok), out dtNag);
            CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokMagSzcz_Widok {0}", IDDok), out dtPoz);
            P88XMLDokumenty.Dokument result = new P88XMLDokumenty.Dokument();
            if (dtNag.Rows.Count > 0 && dtPoz.Rows.Count > 0)
            {
                P88XMLNabywca nabywca = new P88XMLNabywca();
                nabywca.ID = Convert.ToInt32(dtNag.Rows[0]["IDOdbiorcy"]);
                nabywca.Nazwa = (string)(dtNag.Rows[0]["Nazwa_Firmy"]);
                nabywca.Ulica = (dtNag.Rows[0]["Ulica"] as string ?? string.Empty);
                nabywca.KodPocztowy = (dtNag.Rows[0]["Kod_Pocztowy"] as string ?? string.Empty);
                nabywca.Miasto = (dtNag.Rows[0]["Miasto"] as string ?? string.Empty);
                nabywca.Kraj = (dtNag.Rows[0]["IDKraju"] as string ?? string.Empty);
                nabywca.NIP = (dtNag.Rows[0]["NIP"] as string ?? string.Empty);
                nabywca.PESEL = (dtNag.Rows[0]["PESEL"] as string ?? string.Empty);

                string uid = (CommonInfo.ReturnSingleValueFromSQL(string.Format("select UID FROM tblKlienci WHERE IDODbiorcy={0}", nabywca.ID)) as string ?? string.Empty);
                nabywca.UID = new Guid(uid);


                // The identity document is attached only when its number is non-empty; its issue
                // date stays unset when NULL.
                if ((dtNag.Rows[0]["DokToz_nr"] as string ?? string.Empty) != string.Empty)
                {
                    P88XMLDowodTozsam dt = new P88XMLDowodTozsam();
                    dt.Typ = (dtNag.Rows[0]["DokToz_Nazwa"] as string ?? string.Empty);
                    dt.Numer = (dtNag.Rows[0]["DokToz_nr"] as string ?? string.Empty);
                    if (dtNag.Rows[0]["DokToz_datawydania"] != DBNull.Value)
                        dt.DataWydania = Convert.ToDateTime(dtNag.Rows[0]["DokToz_datawydania"]);
                    dt.Wydajacy = (dtNag.Rows[0]["DokToz_WydanyPrzez"] as string ?? string.Empty);
                    nabywca.DowodTozsamosci = dt;
                }
                result.NrMag = Convert.ToInt16(dtNag.Rows[0]["Nr_Mag"]);
                result.KodDok = Convert.ToInt16(dtNag.Rows[0]["KodDok"]);
                result.NrDokumentu = (string)(dtNag.Rows[0]["NrDokum"]); ;
                result.DataWystawienia = (DateTime)(dtNag.Rows[0]["DataWystawienia"]);
                result.Detal = Convert.ToByte(dtNag.Rows[0]["Detal"]);
                result.Rodzaj = Convert.ToByte(dtNag.Rows[0]["KodDok_Rodzaj"]);
                result.Waluta = (dtNag.Rows[0]["IDWaluty"] as string ?? string.Empty);
                if (dtNag.Rows[0]["Kurs"] != DBNull.Value)
                    result.Kurs = Convert.ToDecimal(dtNag.Rows[0]["Kurs"]);
                if (dtNag.Rows[0]["Przelicznik"] != DBNull.Value)
                    result.Przelicznik = Convert.ToDecimal(dtNag.Rows[0]["Przelicznik"]);
                if (dtNag.Rows[0]["NrTabeli"] != DBNull.Value)
                    result.NrTabeli = Convert.ToString(dtNag.Rows[0]["NrTabeli"]);
                if (dtNag.Rows[0]["DataTabeli"] != DBNull.Value)
                    result.DataTabeli = (DateTime)(dtNag.Rows[0]["DataTabeli"]);
                result.KodRodzajuTransportu = (dtNag.Rows[0]["KodRodzajuTransportu"] as string ?? string.Empty);
                result.KodTransakcjiWewn = (dtNag.Rows[0]["KodTransakcjiWewn"] as string ?? string.Empty);
                result.KodWarunkowDostawy = (dtNag.Rows[0]["KodWarunkowDostaw"] as string ?? string.Empty);
                result.Klient = nabywca;
                if (dtNag.Rows[0]["OE"] != DBNull.Value)
                {
                    P88XMLDokumenty.P88XMLObiektEwid oe = new P88XMLDokumenty.P88XMLObiektEwid();
                    oe.OE = (dtNag.Rows[0]["OE"] as string ?? string.Empty);
                    oe.Nazwa = (dtNag.Rows[0]["OE_Nazwa"] as string ?? string.Empty);

                    result.ObiektEwid = oe;
                }
                // The purchase-invoice block appears when either an invoice number or a WZ number
                // is present; its date and due date stay unset when NULL.
                if ((dtNag.Rows[0]["NrFaktury"] as string ?? string.Empty) != string.Empty || (dtNag.Rows[0]["NrWz"] as string ?? string.Empty) != string.Empty)
                {
                    P88XMLDokumenty.P88XMLFakturaZakupu fzak = new P88XMLDokumenty.P88XMLFakturaZakupu();
                    fzak.NrFaktury = (dtNag.Rows[0]["NrFaktury"] as string ?? string.Empty);
                    fzak.NrWz = (dtNag.Rows[0]["NrWz"] as string ?? string.Empty);
                    fzak.SposobZaplaty = (dtNag.Rows[0]["SposobZaplaty"] as string ?? string.Empty);
                    if (dtNag.Rows[0]["DataFaktury"] != DBNull.Value)
                        fzak.Data = (DateTime)(dtNag.Rows[0]["DataFaktury"]);
                    if (dtNag.Rows[0]["TerminZaplaty"] != DBNull.Value)
                        fzak.TerminZaplaty = (DateTime)(dtNag.Rows[0]["TerminZaplaty"]);
                    result.FakturaZakupu = fzak;
                }
                decimal tmpVal = 0;
                decimal ewidVal = 0;
                List<P88XMLDokumenty.PozycjaDokumentu> pozycje = new List<P88XMLDokumenty.PozycjaDokumentu>();
                for (int i = 0; i < dtPoz.Rows.Count; i++)
                {
                    P88XMLDokumenty.PozycjaDokumentu pozycja = new P88XMLDokumenty.PozycjaDokumentu();
                    // Columns read with a direct cast must be non-NULL in the line view; the ones
                    // read with 'as string ?? string.Empty' or guarded by a DBNull check may be
                    // NULL.
                    pozycja.WK = (short)(dtPoz.Rows[i]["WK"]);
                    pozycja.Indeks = (string)(dtPoz.Rows[i]["Indeks"]);
                    pozycja.KodCN = (dtPoz.Rows[i]["KodPCN"] as string ?? string.Empty);
                    pozycja.Nazwa = (string)(dtPoz.Rows[i]["Nazwa"]);
                    if (dtPoz.Rows[i]["OpisPoz"] != DBNull.Value)
                        pozycja.OpisPoz = (string)(dtPoz.Rows[i]["OpisPoz"]);
                    pozycja.NazwaAsortymentu = (dtPoz.Rows[i]["Asortyment_Nazwa"] as string ?? string.Empty);
                    pozycja.JM = (string)(dtPoz.Rows[i]["JM"]);
                    if (dtPoz.Rows[i]["IloscKG"] != DBNull.Value)
                        pozycja.IloscKG = (decimal)(dtPoz.Rows[i]["IloscKG"]);
                    pozycja.Ilosc = (decimal)(dtPoz.Rows[i]["Ilosc"]);
                    pozycja.CenaDok = (decimal)(dtPoz.Rows[i]["CenaDok"]);
                    pozycja.Upust = (decimal)(dtPoz.Rows[i]["Upust"]);
                    pozycja.CenaEwid = (decimal)(dtPoz.Rows[i]["CenaEwid"]);
                    pozycja.VAT = (string)(dtPoz.Rows[i]["VAT"]);
                    pozycja.WartoscDok = (decimal)(dtPoz.Rows[i]["Wartosc"]);
                    pozycja.WartoscDokZVAT = (decimal)(dtPoz.Rows[i]["WartoscZVAT"]);
                    pozycja.WartoscEwid = (decimal)(dtPoz.Rows[i]["WartoscEwid"]);
                    pozycja.NumerZlecenia = (dtPoz.Rows[i]["NrZlecenia"] as string ?? string.Empty);
                    pozycja.NrPartii = (dtPoz.Rows[i]["NrPartii"] as string ?? string.Empty);
                    if (dtPoz.Rows[i]["TerminPrzydDoSpoz"] != DBNull.Value)
                        pozycja.TerminPrzydDoSpoz = (DateTime)(dtPoz.Rows[i]["TerminPrzydDoSpoz"]);
                    pozycja.IDKrajuPochTow = (dtPoz.Rows[i]["IDKrajuPochTowaru"] as string ?? string.Empty);
                    // WartoscDok and WartoscEwid are summed, so WartoscDokumentu adds up Wartosc
                    // and not WartoscZVAT.
                    tmpVal += pozycja.WartoscDok;
                    ewidVal += pozycja.WartoscEwid;
                    pozycje.Add(pozycja);
                }
                result.WartoscDokumentu = tmpVal;
                result.WartoscDokumentuEwid = ewidVal;
                result.PozycjeDokumentu = pozycje;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Reads one named parameter of a customer from tblKlienciParam, keyed by customer, group
        /// and name; a missing row or a non-string value gives defValue.
        /// </summary>
        public static string GetCustomerParamText(int IDKlienta, string grupa, string par, string defValue)
        {
            return CommonInfo.ReturnSingleValueFromSQL(string.Format("select Wartosc from tblKlienciParam where IDOdbiorcy = {0} and Grupa= '{1}' AND NazwaPar = '{2}'", IDKlienta, SqlText(grupa), SqlText(par)))  as string ?? defValue;
        }
        /// <summary>
        /// The default goes through its text form, so a missing row parses back to defValue.
        /// </summary>
        public static int GetCustomerParamInt(int IDKlienta, string grupa, string par, int defValue)
        {
            string wynik = GetCustomerParamText(IDKlienta, grupa, par, defValue.ToString());
            int result = defValue;
            int.TryParse(wynik, out result);
            return result;
        }
        /// <summary>
        /// Upsert of one customer parameter in a single batch: the row for customer, group and name
        /// is updated when it exists and inserted otherwise, stamped with GETDATE() and the login
        /// name.
        /// </summary>
        public static void SetCustomerParamText(int IDKlienta, string grupa, string par, string value)
        {
            CommonInfo.ExecuteNonQuerySQL(string.Format("if EXISTS (select * from tblKlienciParam where IDOdbiorcy = {0} and Grupa= '{1}' AND NazwaPar = '{2}') UPDATE tblKlienciParam SET Wartosc='{3}', Aktualizacja=GETDATE(), Uzytkownik='{4}' where IDOdbiorcy = {0} and Grupa= '{1}' AND NazwaPar = '{2}'ELSE INSERT INTO tblKlienciParam (IDOdbiorcy, Grupa, NazwaPar, Wartosc, Aktualizacja, Uzytkownik) VALUES ({0}, '{1}', '{2}', '{3}', GETDATE(), '{4}')", IDKlienta, SqlText(grupa), SqlText(par), SqlText(value), SqlText(CommonInfo.LoginName)));
        }
        /// <summary>
        /// Stores the integer in its text form, which GetCustomerParamInt parses back.
        /// </summary>
        public static void SetCustomerParamInt(int IDKlienta, string grupa, string par, int value)
        {
            SetCustomerParamText(IDKlienta, grupa, par, value.ToString());
        }

        /// <summary>
        /// Slot list of printer VAT rates, index 0 for letter A; CreateFiscalBill sets it, and
        /// AssignLetter4VAT needs at least six entries in it.
        /// </summary>
        private static string[] VATValues;
        /// <summary>
        /// Maps a document VAT text to the printer's rate letter. NP maps to NP; when FWM is set
        /// (CreateFiscalBill passes isFVpbrF) a configured FiscalVATMLetter wins; ZW maps to the
        /// slot holding ZW; any other value is parsed as a number with comma or dot and matched
        /// against the numeric slots, so 8 and 8,00 both find the slot holding 8. No match leaves
        /// A.
        /// </summary>
        private static string AssignLetter4VAT(string VATValue, bool FWM = false)
        {
            string result = "A"; // jeżeli pusty VAT przypisuje stawkę A i rozumomnie by było wyluczyć towar w parametrach device
            decimal dbl;
            // ENV6Def is a local constant and never empty, so every NP value, in any letter case,
            // takes the branch below.
            string ENV6Def = "NP";

            if ((VATValue.ToUpper() == "NP") && (ENV6Def != string.Empty))
            {
                result = ENV6Def;
 return   result;}
            if (FWM && FiscalParams.FiscalVATMLetter != string.Empty)
            {
                result = FiscalParams.FiscalVATMLetter;
                return result;
            }
            Decimal.TryParse(VATValue.Replace(',','.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture , out dbl);

            if (VATValue.ToUpper().Equals("ZW"))
            {
                for (int i = 0; i < 6; i++)
                {
                    if (VATValues[i].ToUpper().Equals("ZW"))
                    {
                        // 65 is the code of 'A', so slot index 4 becomes E.
                        result = ((char)(65 + i)).ToString();
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    // "N/A" and "ZW" slots are skipped because Decimal.Parse would throw on them.
                    if (VATValues[i] != "N/A" && !VATValues[i].ToUpper().Equals("ZW"))
                        if (Decimal.Parse(VATValues[i].Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture) == dbl)
                        {
                            result = ((char)(65 + i)).ToString();
                            break;
                        }
                }
            }
            return result;
        }
    }
}
