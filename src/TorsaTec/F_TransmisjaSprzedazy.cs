/*
 * Exports sales documents from a chosen date range into one XML file built from a P88XMLFaktury
 * object graph. Load fills the two filter combo boxes from SQL and sets the range to the first of
 * the current month through today, and Shown restores the saved sort order. SaveIt, started by the
 * Save button or the Save accelerator, first queries the matching document IDs. It then loads
 * header, item, GTU and VAT rows for each ID, maps them into invoice objects, serializes the
 * result to a file the user picks, and closes the form. The date Validating handlers keep the
 * start date no later than the end date and both dates inside one tblOkresySpraw period.
 * frmSettings is created in Load and is needed by Shown, SaveIt and the sort-change handler.
 */
using gnCommonControls;
using lanroVio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TorsaTec
{
    /// <summary>
    /// Dialog form whose controls only hold filter values; all database reads and the export happen
    /// in the handlers below, on the UI thread.
    /// </summary>
    public class F_TransmisjaSprzedazy : Form
    {
        /// <summary>
        /// Replaced by the out parameter of OpenSQLDataTable in OtworzMagazyny and then bound as
        /// the data source of cbMagazyn.
        /// </summary>
        DataTable tslMagazyn = new DataTable();
        DataTable dtTypDok = new DataTable();
        DataTable dtListaDokSprz = new DataTable();
        /// <summary>
        /// Filled in SaveIt with the tblOkresySpraw rows whose range contains the start date; only
        /// its first row is read.
        /// </summary>
        DataTable tblOkresySpraw;
        /// <summary>
        /// Created in Load, keyed by the form's Name, so it is null until Load has run.
        /// </summary>
        FormSettingStore frmSettings;

        private IContainer components;
        private GroupBox gbTransmisjaSprzedazy;
        private gnDateTimePicker dtpOdDnia;
        private Label lblOdDnia;
        private gnComboBoxCtrlEx cbMagazyn;
        private Label lblMagazyn;
        private gnDateTimePicker dtpDoDnia;
        private Label lblDoDnia;
        private gnComboBoxCtrlEx cbTypDok;
        private Label lblTypDok;
        private Label lblGwiazdkaInfo;
        private ProgressBar pbProgress;
        private Button btnExit;
        private Button btnSave;
        private ErrorProvider errorProv;
        private gnTextBoxCtrl tbPlatnik;
        private Button btnKlient;
        private Label label1;
        private ComboBox cbSposobSortowania;

        public F_TransmisjaSprzedazy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so the value can be placed inside a T-SQL literal delimited
        /// by single quotes; for example O'Brien becomes O''Brien. A null value becomes an empty
        /// string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Fills cbMagazyn. For TypesOfLogin.User the list is narrowed to Nr_Mag values that
        /// toolSysAppsAccess grants, with Dostep=1, to the current login for the current module
        /// name; other login types get every row. Both branches end with ORDER BY Nazwa.
        /// </summary>
        private void OtworzMagazyny()
        {
            string query = "select Nr_Mag, Nazwa, JK, OE from tslMagazyn";
            if (CommonInfo.LoginType == TypesOfLogin.User)
            {
                query += string.Format(" WHERE Nr_Mag IN (select SubModID from toolSysAppsAccess SAA " +
                                        "INNER JOIN toolsysLicencja LIC ON LIC.IDMod = SAA.IDMod " +
                                        "INNER JOIN toolSysUzytkownicy UZ ON UZ.ID = SAA.IDLog " +
                                        "WHERE UZ.Login='{0}' AND NazwaMod = '{1}' AND Dostep=1) ORDER BY Nazwa",
                                        SqlText(CommonInfo.LoginName), SqlText(CommonInfo.ModuleName));
            }
            else
            {
                query += " ORDER BY Nazwa";
            }

            // The combo box is bound only when the query succeeds; otherwise it stays empty, and
            // SaveIt then adds no Nr_Mag filter.
            if (CommonInfo.OpenSQLDataTable(query, out tslMagazyn))
            {
                cbMagazyn.ValueMember = "Nr_Mag";
                cbMagazyn.DisplayMember = "Nazwa";
                cbMagazyn.DisplayMemberColList = new[] { "Nazwa", "Nr_Mag" };
                cbMagazyn.DataSource = tslMagazyn;
                // Preselects the current context; if no row matches, SelectedItem stays null and
                // SaveIt treats that as all Nr_Mag values.
                cbMagazyn.SelectedValue = Convert.ToInt16(CommonInfo.CurrentIDContext);
            }
        }

        /// <summary>
        /// Loads the document types from Fn_TypyDokSprz, leaving out FPR, ordered by LP.
        /// </summary>
        private void OtworzTypyDok()
        {
            if (CommonInfo.OpenSQLDataTable("select * from dbo.Fn_TypyDokSprz() where Typ<>'FPR' ORDER BY LP", out dtTypDok))
            {
                cbTypDok.ValueMember = "Typ";
                cbTypDok.DisplayMember = "Nazwa";
                cbTypDok.DisplayMemberColList = new[] { "Nazwa", "Typ" };
                cbTypDok.DataSource = dtTypDok;
                // Starts with no type selected, which SaveIt reads as every type except FPR.
                cbTypDok.SelectedItem = null;
            }
        }

        /// <summary>
        /// Opens F_SearchForm over tblKlienci, limited to rows with Rodzaj='F' whose IDPlatnika is
        /// null or equal to their own IDOdbiorcy. On OK the chosen key is written into tbPlatnik.
        /// </summary>
        private void WyszukajKlienta()
        {
            using (var frmSearch = new F_SearchForm())
            {
                frmSearch.KeyField = "IDOdbiorcy";
                frmSearch.KeyFieldVisble = true;
                // Fields4Filter, Fields4FilterType and FieldsNames are positional: entry n of each
                // describes the same column, so all three need six entries in the same order.
                frmSearch.Fields4Filter = new string[] { "ID Klienta", "NIP (bez kresek)", "Akronim", "Nazwa", "Ulica", "Miasto" };
                frmSearch.Fields4FilterType = new string[] { "N", "S", "S", "S", "S", "S" };
                frmSearch.FieldsNames = new string[] { "IDOdbiorcy", "NIP_BEZ", "Akronim", "Nazwa_Firmy", "Ulica", "Miasto" };
                frmSearch.KeyFieldColDescr = new string[] { "Akronim", "Nazwa" };
                frmSearch.DefaultField = "Nazwa";
                // <DisplayFields> and <SearchFields> stay as literal placeholders in the query
                // text handed to F_SearchForm.
                frmSearch.SearchQuery = string.Format("SELECT <DisplayFields> FROM tblKlienci WHERE Rodzaj='F' AND ISNULL(IDPlatnika,IDOdbiorcy)=IDOdbiorcy AND <SearchFields> ");
                frmSearch.ConnectionString = CommonInfo.ConnectionString;
                if (frmSearch.ShowDialog() == DialogResult.OK)
                {
                    tbPlatnik.Text = Convert.ToInt32(frmSearch.KeyValue).ToString();
                    tbPlatnik.Focus();
                }
            }
        }

        /// <summary>
        /// Builds and writes the export. The period row and the list of IDs are read first, and the
        /// method returns early if either is empty. Each ID then costs four further queries, and
        /// each document that has header, item and VAT rows becomes one Faktura. The file dialog
        /// comes last, and the form closes afterwards whatever the outcome.
        /// </summary>
        private void SaveIt()
        {
            // Only the start date picks the period; the Validating handlers are what keep the end
            // date in the same period.
            string CommandText = string.Format("SELECT * FROM tblOkresySpraw WHERE '{0:yyyyMMdd}' BETWEEN DataOd AND DataDo", (DateTime)dtpOdDnia.Value);
            CommonInfo.OpenSQLDataTable(CommandText, out tblOkresySpraw);

            // Non-correction types are matched on DataDostawy and corrections on DataWystawienia.
            // A correction issued inside the range is therefore included even when its delivery
            // date lies outside it. The inner join to tblKlienci makes the Nazwa_Firmy and Akronim
            // sort keys available, but it also drops any document whose IDPlatnika has no client
            // row.
            CommandText = string.Format(@"select ID from tblDokSprz DS INNER JOIN dbo.Fn_TypyDokSprz() TS ON TS.Typ = DS.Typ
                             INNER JOIN tblKlienci KL ON KL.IDOdbiorcy = DS.IDPlatnika
                             WHERE CASE WHEN TS.Korekta=0 THEN DS.DataDostawy ELSE DS.DataWystawienia END BETWEEN '{0:yyyyMMdd}' AND '{1:yyyyMMdd}' ",
                          (DateTime)dtpOdDnia.Value, (DateTime)dtpDoDnia.Value);
            // An empty payer box or 0 adds no payer filter.
            if (tbPlatnik.TextAsInt() > 0)
                CommandText += string.Format(" AND DS.IDPlatnika={0}", tbPlatnik.TextAsInt());
            if (cbMagazyn.SelectedItem != null)
                CommandText += " AND DS.Nr_Mag = " + Convert.ToInt16(cbMagazyn.SelectedValue).ToString();
            // With no type selected, FPR is still excluded, which matches the list built in
            // OtworzTypyDok.
            if (cbTypDok.SelectedItem != null)
                CommandText += " AND DS.Typ = '" + SqlText(cbTypDok.SelectedValue) + "'";
            else
                CommandText += " AND DS.Typ <> 'FPR'";
            // The index follows the order of the four items added to cbSposobSortowania in
            // InitializeComponent; index -1 adds no ORDER BY at all.
            switch (cbSposobSortowania.SelectedIndex)
            {
                case 0:
                    CommandText += " ORDER BY DS.NrDokum";
                    break;
                case 1:
                    CommandText += " ORDER BY DS.DataWystawienia, DS.NrDokum";
                    break;
                case 2:
                    CommandText += " ORDER BY DS.DataWystawienia, KL.Nazwa_Firmy";
                    break;
                case 3:
                    CommandText += " ORDER BY DS.DataWystawienia, KL.Akronim";
                    break;
            }
            CommonInfo.OpenSQLDataTable(CommandText, out dtListaDokSprz);

            // With no documents or no period containing the start date, only the message is shown
            // and the form stays open.
            if (dtListaDokSprz.Rows.Count == 0 || tblOkresySpraw.Rows.Count == 0)
            {
                MessageBox.Show("Brak danych do wyeksportowania w podanym okresie");
                return;
            }

            pbProgress.Minimum = 0;
            pbProgress.Value = 0;
            // The maximum is the number of listed IDs; the bar moves once per ID, including
            // skipped documents.
            pbProgress.Maximum = dtListaDokSprz.Rows.Count;
            pbProgress.Visible = true;

            DataTable dtDokSprz;
            DataTable dtDokSprzSzcz;
            DataTable dtDokSprzGTU;
            DataTable dtDokSprzVAT;

            P88XMLFaktury xmlFaktury = new P88XMLFaktury();
            List<P88XMLFaktury.Faktura> faktury = new List<P88XMLFaktury.Faktura>();

            xmlFaktury.OkresOd = (DateTime)dtpOdDnia.Value;
            xmlFaktury.OkresDo = (DateTime)dtpDoDnia.Value;
            // All three calculation settings come from the first period row only.
            xmlFaktury.SposobLiczeniaFa = Convert.ToInt32(tblOkresySpraw.Rows[0]["SposobLiczeniaFa"]);
            xmlFaktury.SposobLiczeniaPar = Convert.ToInt32(tblOkresySpraw.Rows[0]["SposobLiczeniaPar"]);
            xmlFaktury.SposobLiczeniaWal = Convert.ToInt32(tblOkresySpraw.Rows[0]["FakturyEksportowe"]);

            for (int i = 0; i < dtListaDokSprz.Rows.Count; i++)
            {
                int id_dokSpr = Convert.ToInt32(dtListaDokSprz.Rows[i]["ID"]);

                dtDokSprz = new DataTable();
                dtDokSprzSzcz = new DataTable();
                dtDokSprzGTU = new DataTable();
                dtDokSprzVAT = new DataTable();

                List<P88XMLFaktury.PozycjaFaktury> pozycje = new List<P88XMLFaktury.PozycjaFaktury>();
                List<P88XMLFaktury.PodliczenieVAT> podliczeniaVAT = new List<P88XMLFaktury.PodliczenieVAT>();

                CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokSprz_Widok {0}", id_dokSpr), out dtDokSprz);
                CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokSprzSzcz_Widok {0}", id_dokSpr), out dtDokSprzSzcz);
                // Distinct non-empty GTU codes of the document's items. The NULLIF filter removes
                // items with no matching tblKlienci card row as well as blank codes.
                CommonInfo.OpenSQLDataTable(string.Format(@"select DISTINCT KO.GTU from tblDokSprzSzcz DS 
LEFT JOIN tblKartOp KO ON KO.WK = DS.WK AND KO.Indeks = DS.Indeks WHERE NULLIF(KO.GTU, '') IS NOT NULL AND DS.ID_DokSprz={0}
ORDER BY KO.GTU ", id_dokSpr),
                    out dtDokSprzGTU);
                CommonInfo.OpenSQLDataTable(string.Format("exec sp_DokSprzSzcz_VAT {0}", id_dokSpr), out dtDokSprzVAT);

                // A document missing header, item or VAT rows is skipped without notice, but it
                // still advances the progress bar.
                if (dtDokSprz.Rows.Count > 0 && dtDokSprzSzcz.Rows.Count > 0 && dtDokSprzVAT.Rows.Count > 0)
                {
                    P88XMLNabywca nabywca = new P88XMLNabywca();
                    nabywca.ID = Convert.ToInt32(dtDokSprz.Rows[0]["IDPlatnika"]);
                    nabywca.Akronim = (string)dtDokSprz.Rows[0]["Platnik_Akronim"];
                    nabywca.Nazwa = (string)dtDokSprz.Rows[0]["Platnik_Nazwa"];
                    nabywca.Ulica = dtDokSprz.Rows[0]["Platnik_Ulica"] as string ?? string.Empty;
                    nabywca.KodPocztowy = dtDokSprz.Rows[0]["Platnik_KodPoczt"] as string ?? string.Empty;
                    nabywca.Miasto = dtDokSprz.Rows[0]["Platnik_Miasto"] as string ?? string.Empty;
                    nabywca.Kraj = dtDokSprz.Rows[0]["Platnik_IDKraju"] as string ?? string.Empty;
                    nabywca.NIP = dtDokSprz.Rows[0]["Platnik_NIP"] as string ?? string.Empty;
                    nabywca.IDUKlienta = dtDokSprz.Rows[0]["Platnik_IDUKlienta"] as string ?? string.Empty;
                    // The UID column is read as a string and parsed by the Guid constructor.
                    nabywca.UID = new Guid(dtDokSprz.Rows[0]["Platnik_UID"] as string ?? string.Empty);

                    P88XMLOdbiorca odbiorca = new P88XMLOdbiorca();
                    odbiorca.ID = Convert.ToInt32(dtDokSprz.Rows[0]["IDOdbiorcy"]);
                    odbiorca.Akronim = (string)dtDokSprz.Rows[0]["Odbiorca_Akronim"];
                    odbiorca.Nazwa = (string)dtDokSprz.Rows[0]["Odbiorca_Nazwa"];
                    odbiorca.Ulica = dtDokSprz.Rows[0]["Odbiorca_Ulica"] as string ?? string.Empty;
                    odbiorca.KodPocztowy = dtDokSprz.Rows[0]["Odbiorca_KodPoczt"] as string ?? string.Empty;
                    odbiorca.Miasto = dtDokSprz.Rows[0]["Odbiorca_Miasto"] as string ?? string.Empty;
                    odbiorca.Kraj = dtDokSprz.Rows[0]["Odbiorca_IDKraju"] as string ?? string.Empty;
                    odbiorca.UID = new Guid(dtDokSprz.Rows[0]["Odbiorca_UID"] as string ?? string.Empty);

                    P88XMLFaktury.Faktura faktura = new P88XMLFaktury.Faktura();
                    // KierunekRozchodu is attached only when a code is present; otherwise the
                    // property is left unset.
                    if (dtDokSprz.Rows[0]["KodKierRozchodu"] != DBNull.Value)
                    {
                        P88XMLFaktury.P88XMLKierunekRozchodu kierunekRozchodu = new P88XMLFaktury.P88XMLKierunekRozchodu();
                        kierunekRozchodu.Kod = dtDokSprz.Rows[0]["KodKierRozchodu"] as string ?? string.Empty;
                        kierunekRozchodu.Nazwa = dtDokSprz.Rows[0]["KodKierRozchoduNazwa"] as string ?? string.Empty;
                        faktura.KierunekRozchodu = kierunekRozchodu;
                    }
                    // Correction data is added only when korekta is 1. TypKor takes the document's
                    // own Typ, and the two dates are set only when they are not null.
                    if (Convert.ToInt32(dtDokSprz.Rows[0]["korekta"]) == 1)
                    {
                        P88XMLKorekta fakturaKorygowana = new P88XMLKorekta();
                        fakturaKorygowana.TypKor = dtDokSprz.Rows[0]["Typ"] as string ?? string.Empty;
                        fakturaKorygowana.NrDokumKor = dtDokSprz.Rows[0]["NrDokumKor"] as string ?? string.Empty;
                        if (dtDokSprz.Rows[0]["DataWystawieniaKor"] != DBNull.Value)
                            fakturaKorygowana.DataWystawieniaKor = (DateTime)dtDokSprz.Rows[0]["DataWystawieniaKor"];
                        if (dtDokSprz.Rows[0]["DataDostawyKor"] != DBNull.Value)
                            fakturaKorygowana.DataDostawyKor = (DateTime)dtDokSprz.Rows[0]["DataDostawyKor"];
                        fakturaKorygowana.PrzyczynaKor = dtDokSprz.Rows[0]["PrzyczKor"] as string ?? string.Empty;
                        faktura.FakturaKorygowana = fakturaKorygowana;
                    }
                    faktura.Typ = (string)dtDokSprz.Rows[0]["Typ"];
                    faktura.Korekta = Convert.ToInt16(dtDokSprz.Rows[0]["Korekta"]);
                    faktura.NrMag = Convert.ToInt16(dtDokSprz.Rows[0]["Nr_Mag"]);
                    faktura.MagILN = dtDokSprz.Rows[0]["Mag_ILN"] as string ?? string.Empty;
                    faktura.MagOE = dtDokSprz.Rows[0]["Mag_OE"] as string ?? string.Empty;
                    faktura.DataDostawy = (DateTime)dtDokSprz.Rows[0]["DataDostawy"];
                    faktura.DataWystawienia = (DateTime)dtDokSprz.Rows[0]["DataWystawienia"];
                    faktura.NrDokumentu = (string)dtDokSprz.Rows[0]["NrDokum"];
                    faktura.SposobZaplaty = (string)dtDokSprz.Rows[0]["SposobZaplaty"];
                    faktura.TerminZaplaty = (DateTime)dtDokSprz.Rows[0]["TerminZaplaty"];
                    faktura.Waluta = dtDokSprz.Rows[0]["IDWaluty"] as string ?? string.Empty;
                    if (dtDokSprz.Rows[0]["Kurs"] != DBNull.Value)
                        faktura.Kurs = Convert.ToDecimal(dtDokSprz.Rows[0]["Kurs"]);
                    if (dtDokSprz.Rows[0]["Przelicznik"] != DBNull.Value)
                        faktura.Przelicznik = Convert.ToDecimal(dtDokSprz.Rows[0]["Przelicznik"]);
                    if (dtDokSprz.Rows[0]["NrTabeli"] != DBNull.Value)
                        faktura.NrTabeli = Convert.ToString(dtDokSprz.Rows[0]["NrTabeli"]);
                    if (dtDokSprz.Rows[0]["DataTabeli"] != DBNull.Value)
                        faktura.DataTabeli = (DateTime)dtDokSprz.Rows[0]["DataTabeli"];
                    if (dtDokSprz.Rows[0]["Bank_Nazwa"] != DBNull.Value)
                        faktura.BankNazwa = Convert.ToString(dtDokSprz.Rows[0]["Bank_Nazwa"]);
                    faktura.BankKonto = dtDokSprz.Rows[0]["Bank_Konto"] as string ?? string.Empty;
                    faktura.BankSWIFT = dtDokSprz.Rows[0]["Bank_SWIFT"] as string ?? string.Empty;
                    faktura.KodRodzajuTransportu = dtDokSprz.Rows[0]["KodRodzajuTransportu"] as string ?? string.Empty;
                    faktura.KodTransakcjiWewn = dtDokSprz.Rows[0]["KodTransakcjiWewn"] as string ?? string.Empty;
                    faktura.KodWarunkowDostawy = dtDokSprz.Rows[0]["KodWarunkowDostaw"] as string ?? string.Empty;
                    // Both invoice totals are taken from the first VAT summary row.
                    faktura.WartoscFaktury = (decimal)dtDokSprzVAT.Rows[0]["SumaFakturyWalMag"];
                    faktura.WartoscFakturyWal = (decimal)dtDokSprzVAT.Rows[0]["SumaFaktury"];
                    TJPKAttrib jpkAttrib = new TJPKAttrib();

                    TJPKProc jpkProc = new TJPKProc();

                    TJPKTypDok jpkTypDok = new TJPKTypDok();
                    // FP is set for type FDP or for any document with a DataFisk value. WEW is set
                    // for types FWW and KWW.
                    if (Convert.ToString(dtDokSprz.Rows[0]["Typ"]) == "FDP" ||
                        dtDokSprz.Rows[0]["DataFisk"] != DBNull.Value)
                        jpkTypDok.FP = 1;
                    if (Convert.ToString(dtDokSprz.Rows[0]["Typ"]) == "FWW" || Convert.ToString(dtDokSprz.Rows[0]["Typ"]) == "KWW")
                        jpkTypDok.WEW = 1;
                    jpkAttrib.JPKTypDok = jpkTypDok;


                    // Each flag column is converted to a byte, so a value outside 0 to 255 throws.
                    jpkProc.TP = Convert.ToByte(dtDokSprz.Rows[0]["PodmPow"]);
                    jpkProc.MPP = Convert.ToByte(dtDokSprz.Rows[0]["PP"]);
                    jpkProc.EE = Convert.ToByte(dtDokSprz.Rows[0]["EE"]);
                    jpkProc.SW = Convert.ToByte(dtDokSprz.Rows[0]["SW"]);



                    // TransBonu values 1, 2 and 3 each set one flag; any other value sets none.
                    switch (Convert.ToByte(dtDokSprz.Rows[0]["TransBonu"]))
                    {
                        case 1: jpkProc.B_SPV = 1; break;
                        case 2: jpkProc.B_SPV_DOSTAWA = 1; break;
                        case 3: jpkProc.B_MPV_PROWIZJA = 1; break;
                    }

                    // TransTroj and ProcCelna each set at most one of their two flags, for the
                    // values 1 and 2.
                    if (Convert.ToByte(dtDokSprz.Rows[0]["TransTroj"]) == 1)
                        jpkProc.TT_D = 1;
                    else if (Convert.ToByte(dtDokSprz.Rows[0]["TransTroj"]) == 2)
                        jpkProc.TT_WNT = 1;
                    if (Convert.ToByte(dtDokSprz.Rows[0]["ProcCelna"]) == 1)
                        jpkProc.I_42 = 1;
                    else if (Convert.ToByte(dtDokSprz.Rows[0]["ProcCelna"]) == 2)
                        jpkProc.I_63 = 1;

                    // Only for FMA and KMA: the else belongs to the inner if, so VATMarzaTur true
                    // sets MR_T and false sets MR_UZ.
                    if (Convert.ToString(dtDokSprz.Rows[0]["Typ"]) == "FMA" || Convert.ToString(dtDokSprz.Rows[0]["Typ"]) == "KMA")
                        if ((bool)dtDokSprz.Rows[0]["VATMarzaTur"])
                            jpkProc.MR_T = 1;
                        else
                            jpkProc.MR_UZ = 1;

                    jpkAttrib.JPKProc = jpkProc;
                    // Each code is used as the indexer key of TGTU. An exception thrown for a code
                    // is caught and dropped, so that code is left out while the others are still
                    // set.
                    if (dtDokSprzGTU.Rows.Count > 0)
                    {
                        TGTU gtu = new TGTU();
                        for (int ii = 0; ii < dtDokSprzGTU.Rows.Count; ii++)
                        {
                            try
                            {
                                gtu[dtDokSprzGTU.Rows[ii]["GTU"] as string ?? string.Empty] = (byte)1;
                            }
                            catch { }
                        }
                        jpkAttrib.GTU = gtu;
                    }
                    // TowarWrazliwy becomes 1 as soon as any item is flagged; the loop stops at
                    // the first one.
                    for (int ii = 0; ii < dtDokSprzSzcz.Rows.Count; ii++)
                    {
                        if (Convert.ToBoolean(dtDokSprzSzcz.Rows[ii]["TowarWrazliwy"]))
                        {
                            jpkAttrib.TowarWrazliwy = 1;
                            break;
                        }
                    }
                    
                    faktura.JPKAttrib = jpkAttrib;
                    faktura.Nabywca = nabywca;
                    faktura.Odbiorca = odbiorca;
                    // These are direct casts, so each column must hold exactly the cast type
                    // (short for WK, decimal for the amounts). A null in a column without a DBNull
                    // check throws.
                    for (int ii = 0; ii < dtDokSprzSzcz.Rows.Count; ii++)
                    {
                        P88XMLFaktury.PozycjaFaktury pozycja = new P88XMLFaktury.PozycjaFaktury();
                        pozycja.WK = (short)dtDokSprzSzcz.Rows[ii]["WK"];
                        pozycja.Indeks = (string)dtDokSprzSzcz.Rows[ii]["Indeks"];
                        pozycja.KodCN = dtDokSprzSzcz.Rows[ii]["KodPCN"] as string ?? string.Empty;
                        pozycja.Nazwa = (string)dtDokSprzSzcz.Rows[ii]["Nazwa"];
                        if (dtDokSprzSzcz.Rows[ii]["OpisPoz"] != DBNull.Value)
                            pozycja.OpisPoz = (string)dtDokSprzSzcz.Rows[ii]["OpisPoz"];
                        pozycja.NazwaAsortymentu = dtDokSprzSzcz.Rows[ii]["Asortyment_Nazwa"] as string ?? string.Empty;
                        pozycja.JM = (string)dtDokSprzSzcz.Rows[ii]["JM"];
                        pozycja.IDKrajuPochTow = dtDokSprzSzcz.Rows[ii]["IDKrajuPochTowaru"] as string ?? string.Empty;
                        if (dtDokSprzSzcz.Rows[ii]["IloscKG"] != DBNull.Value)
                            pozycja.IloscKG = (decimal)dtDokSprzSzcz.Rows[ii]["IloscKG"];
                        pozycja.Ilosc = (decimal)dtDokSprzSzcz.Rows[ii]["Ilosc"];
                        pozycja.Cena = (decimal)dtDokSprzSzcz.Rows[ii]["Cena"];
                        pozycja.Upust = (decimal)dtDokSprzSzcz.Rows[ii]["Upust"];
                        pozycja.CenaReal = (decimal)dtDokSprzSzcz.Rows[ii]["CenaReal"];
                        pozycja.VAT = (string)dtDokSprzSzcz.Rows[ii]["VAT"];
                        pozycja.Wartosc = (decimal)dtDokSprzSzcz.Rows[ii]["Wartosc"];
                        pozycja.WartoscZVAT = (decimal)dtDokSprzSzcz.Rows[ii]["WartoscZVAT"];
                        // The Bylo values are read only for corrections, so non-correction item
                        // rows do not need those columns to be filled.
                        if (Convert.ToInt32(dtDokSprz.Rows[0]["Korekta"]) == 1)
                        {
                            if (dtDokSprzSzcz.Rows[ii]["IloscKGBylo"] != DBNull.Value)
                                pozycja.IloscKGBylo = (decimal)dtDokSprzSzcz.Rows[ii]["IloscKGBylo"];
                            pozycja.IloscBylo = (decimal)dtDokSprzSzcz.Rows[ii]["IloscBylo"];
                            pozycja.CenaBylo = (decimal)dtDokSprzSzcz.Rows[ii]["CenaBylo"];
                            pozycja.UpustBylo = (decimal)dtDokSprzSzcz.Rows[ii]["UpustBylo"];
                            pozycja.CenaRealBylo = (decimal)dtDokSprzSzcz.Rows[ii]["CenaRealBylo"];
                            pozycja.VATBylo = (string)dtDokSprzSzcz.Rows[ii]["VATBylo"];
                            pozycja.WartoscBylo = (decimal)dtDokSprzSzcz.Rows[ii]["WartoscBylo"];
                            pozycja.WartoscZVATBylo = (decimal)dtDokSprzSzcz.Rows[ii]["WartoscZVATBylo"];
                        }
                        pozycje.Add(pozycja);
                    }
                    // VAT is derived rather than read: for example, Netto 100.00 and Brutto 123.00
                    // give Vat 23.00. The same rule applies to the Wal and Bylo pairs.
                    for (int ii = 0; ii < dtDokSprzVAT.Rows.Count; ii++)
                    {
                        P88XMLFaktury.PodliczenieVAT podliczenie = new P88XMLFaktury.PodliczenieVAT();
                        podliczenie.Netto = (decimal)dtDokSprzVAT.Rows[ii]["WartoscWalMag"];
                        podliczenie.Brutto = (decimal)dtDokSprzVAT.Rows[ii]["WartoscZVATWalMag"];
                        podliczenie.Vat = podliczenie.Brutto - podliczenie.Netto;
                        podliczenie.StawkaVAT = (string)dtDokSprzVAT.Rows[ii]["VAT"];
                        podliczenie.NettoWal = (decimal)dtDokSprzVAT.Rows[ii]["Wartosc"];
                        podliczenie.BruttoWal = (decimal)dtDokSprzVAT.Rows[ii]["WartoscZVAT"];
                        podliczenie.VatWal = podliczenie.BruttoWal - podliczenie.NettoWal;
                        if (Convert.ToInt32(dtDokSprz.Rows[0]["Korekta"]) == 1)
                        {
                            podliczenie.NettoBylo = (decimal)dtDokSprzVAT.Rows[ii]["WartoscByloWalMag"];
                            podliczenie.BruttoBylo = (decimal)dtDokSprzVAT.Rows[ii]["WartoscZVATByloWalMag"];
                            podliczenie.VatBylo = podliczenie.BruttoBylo - podliczenie.NettoBylo;
                            podliczenie.StawkaVATBylo = (string)dtDokSprzVAT.Rows[ii]["VATBylo"];
                            podliczenie.NettoByloWal = (decimal)dtDokSprzVAT.Rows[ii]["WartoscBylo"];
                            podliczenie.BruttoByloWal = (decimal)dtDokSprzVAT.Rows[ii]["WartoscZVATBylo"];
                            podliczenie.VatByloWal = podliczenie.BruttoByloWal - podliczenie.NettoByloWal;
                        }
                        podliczeniaVAT.Add(podliczenie);
                    }

                    faktura.PozycjeFaktury = pozycje;
                    faktura.PodliczeniaVAT = podliczeniaVAT;
                    faktury.Add(faktura);
                }
                pbProgress.Increment(1);
                // DoEvents lets the progress bar repaint and keeps the window responsive while
                // this loop runs on the UI thread.
                Application.DoEvents();
            }

            xmlFaktury.faktury = faktury;
            pbProgress.Visible = false;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The last export folder is stored globally under XMLTransFldr; the executable's
                // folder is the default.
                string initPath = frmSettings.GetGlobalAppSettingValue("XMLTransFldr", Path.GetDirectoryName(Application.ExecutablePath));
                dlg.InitialDirectory = initPath;
                dlg.DefaultExt = "xml";
                // Default name Faktury_ followed by both range dates in yyyyMMdd form, separated
                // by an underscore.
                dlg.FileName = String.Format("Faktury_{0:yyyyMMdd}_{1:yyyyMMdd}", (DateTime)dtpOdDnia.Value, (DateTime)dtpDoDnia.Value);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The folder is saved only when it differs, compared case-insensitively, from
                    // the one already stored.
                    if (!initPath.Equals(Path.GetDirectoryName(dlg.FileName), StringComparison.CurrentCultureIgnoreCase))
                    {
                        frmSettings.SetGlobalAppSettingValue("XMLTransFldr", Path.GetDirectoryName(dlg.FileName));
                    }
                    try
                    {
                        using (StreamWriter sw = new StreamWriter(dlg.FileName))
                        {
                            XmlSerializerNamespaces xns = new XmlSerializerNamespaces();
                            // Mapping the empty prefix to the empty namespace stops XmlSerializer
                            // from writing its default xsi and xsd declarations on the root
                            // element.
                            xns.Add("", "");
                            XmlSerializer ser = new XmlSerializer(typeof(P88XMLFaktury));
                            ser.Serialize(sw, xmlFaktury, xns);
                            sw.Flush();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A write or serialization error is only shown in a message box; execution
                        // then goes on to close the form.
                        MessageBox.Show("Błąd: " + ex.Message);
                    }
                }
            }
            // Reached after a save, a cancelled dialog or a failed write alike; the form closes
            // without setting DialogResult.
            this.Close();
        }

        /// <summary>
        /// frmSettings has to be created first, because Shown and the other handlers read it.
        /// </summary>
        private void F_TransmisjaSprzedazy_Load(object sender, EventArgs e)
        {
            frmSettings = new FormSettingStore(this.Name);
            OtworzMagazyny();
            OtworzTypyDok();
            dtpOdDnia.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDoDnia.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Restores the saved sort index, and 0 when the stored text does not parse. The combo box
        /// is not focused here, so its change handler does not write the value back.
        /// </summary>
        private void F_TransmisjaSprzedazy_Shown(object sender, EventArgs e)
        {
            int sposobSortowania = 0;
            Int32.TryParse(frmSettings.GetSettingValue("SposobSortowania", "0"), out sposobSortowania);
            cbSposobSortowania.SelectedIndex = sposobSortowania;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls. Any key found in
        /// Parametry.accelHash is marked handled, even Search when tbPlatnik does not have focus.
        /// </summary>
        private void F_TransmisjaSprzedazy_KeyDown(object sender, KeyEventArgs e)
        {
            AcceleratorKey key = new AcceleratorKey(e.KeyData);
            Accelerators accel = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(key))
            {
                accel = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (accel)
                {
                    case Accelerators.Exit:
                        // Closing with Cancel here follows the same path as the Zakończ button.
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;
                    case Accelerators.Save:
                        SaveIt();
                        break;
                    case Accelerators.Search:
                        if (tbPlatnik.Focused)
                            WyszukajKlienta();
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveIt();
        }

        private void btnKlient_Click(object sender, EventArgs e)
        {
            WyszukajKlienta();
        }

        /// <summary>
        /// Saves only changes the user makes; the Focused check skips the programmatic selection
        /// set in Shown.
        /// </summary>
        private void cbSposobSortowania_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSposobSortowania.Focused)
                frmSettings.SetSettingValue("SposobSortowania", cbSposobSortowania.SelectedIndex.ToString());
        }

        /// <summary>
        /// Rejects a start date after the end date, then counts the tblOkresySpraw rows containing
        /// either date. A count above one means the dates fall in different periods. For example, a
        /// start in one period and an end in the next gives 2, which is rejected, while both dates
        /// in one period give 1. With AutoValidate set to EnableAllowFocusChange, focus can still
        /// move while the error icon stays.
        /// </summary>
        private void dtpOdDnia_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = (DateTime)dtpOdDnia.Value > (DateTime)dtpDoDnia.Value;
            if (e.Cancel)
            {
                errorProv.SetError(dtpOdDnia, "Data początkowa powinna być niższa niż końcowa");
                return;
            }
            e.Cancel = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format(@"select COUNT(*) from tblOkresySpraw WHERE ('{0:yyyyMMdd}' BETWEEN DataOd AND DataDo) OR ('{1:yyyyMMdd}' BETWEEN DataOd AND DataDo)",
                (DateTime)dtpOdDnia.Value, (DateTime)dtpDoDnia.Value))) > 1;
            if (e.Cancel)
            {
                errorProv.SetError(dtpOdDnia, "Daty są z różnych okresów sprawozdawczych");
            }
        }

        /// <summary>
        /// Clears the error icon once validation has passed.
        /// </summary>
        private void dtpOdDnia_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(dtpOdDnia, string.Empty);
        }

        /// <summary>
        /// Same two checks as the start-date handler, but the error icon is placed on the end-date
        /// picker.
        /// </summary>
        private void dtpDoDnia_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = (DateTime)dtpOdDnia.Value > (DateTime)dtpDoDnia.Value;
            if (e.Cancel)
            {
                errorProv.SetError(dtpDoDnia, "Data końcowa powinna być wyższa niż początkowa");
                return;
            }
            e.Cancel = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format(@"select COUNT(*) from tblOkresySpraw WHERE ('{0:yyyyMMdd}' BETWEEN DataOd AND DataDo) OR ('{1:yyyyMMdd}' BETWEEN DataOd AND DataDo)",
                (DateTime)dtpOdDnia.Value, (DateTime)dtpDoDnia.Value))) > 1;
            if (e.Cancel)
            {
                errorProv.SetError(dtpDoDnia, "Daty są z różnych okresów sprawozdawczych");
            }
        }

        private void dtpDoDnia_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(dtpDoDnia, string.Empty);
        }

        /// <summary>
        /// Disposes the designer components, which include errorProv, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnExit is the CancelButton, and both it and btnKlient have
        /// CausesValidation false, so they work while a date is invalid. cbSposobSortowania is a
        /// DropDownList whose four items must keep the order that the switch in SaveIt relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_TransmisjaSprzedazy));
            this.gbTransmisjaSprzedazy = new GroupBox();
            this.tbPlatnik = new gnTextBoxCtrl();
            this.btnKlient = new Button();
            this.lblGwiazdkaInfo = new Label();
            this.cbTypDok = new gnComboBoxCtrlEx();
            this.lblTypDok = new Label();
            this.cbMagazyn = new gnComboBoxCtrlEx();
            this.lblMagazyn = new Label();
            this.dtpDoDnia = new gnDateTimePicker();
            this.lblDoDnia = new Label();
            this.dtpOdDnia = new gnDateTimePicker();
            this.lblOdDnia = new Label();
            this.pbProgress = new ProgressBar();
            this.btnExit = new Button();
            this.btnSave = new Button();
            this.errorProv = new ErrorProvider(this.components);
            this.label1 = new Label();
            this.cbSposobSortowania = new ComboBox();
            this.gbTransmisjaSprzedazy.SuspendLayout();
            ((ISupportInitialize)(this.dtpDoDnia)).BeginInit();
            ((ISupportInitialize)(this.dtpOdDnia)).BeginInit();
            ((ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // gbTransmisjaSprzedazy
            // 
            this.gbTransmisjaSprzedazy.Controls.Add(this.cbSposobSortowania);
            this.gbTransmisjaSprzedazy.Controls.Add(this.label1);
            this.gbTransmisjaSprzedazy.Controls.Add(this.tbPlatnik);
            this.gbTransmisjaSprzedazy.Controls.Add(this.btnKlient);
            this.gbTransmisjaSprzedazy.Controls.Add(this.lblGwiazdkaInfo);
            this.gbTransmisjaSprzedazy.Controls.Add(this.cbTypDok);
            this.gbTransmisjaSprzedazy.Controls.Add(this.lblTypDok);
            this.gbTransmisjaSprzedazy.Controls.Add(this.cbMagazyn);
            this.gbTransmisjaSprzedazy.Controls.Add(this.lblMagazyn);
            this.gbTransmisjaSprzedazy.Controls.Add(this.dtpDoDnia);
            this.gbTransmisjaSprzedazy.Controls.Add(this.lblDoDnia);
            this.gbTransmisjaSprzedazy.Controls.Add(this.dtpOdDnia);
            this.gbTransmisjaSprzedazy.Controls.Add(this.lblOdDnia);
            this.gbTransmisjaSprzedazy.Location = new Point(12, 12);
            this.gbTransmisjaSprzedazy.Name = "gbTransmisjaSprzedazy";
            this.gbTransmisjaSprzedazy.Size = new Size(521, 225);
            this.gbTransmisjaSprzedazy.TabIndex = 0;
            this.gbTransmisjaSprzedazy.TabStop = false;
            this.gbTransmisjaSprzedazy.Text = " Transmisja sprzedaży za okres";
            // 
            // tbPlatnik
            // 
            this.tbPlatnik.AllowInputCharacters = gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbPlatnik.AutoSelectText = false;
            this.tbPlatnik.FocusedBackColor = Color.LemonChiffon;
            this.tbPlatnik.FocusedForeColor = Color.Black;
            this.tbPlatnik.Location = new Point(152, 119);
            this.tbPlatnik.Name = "tbPlatnik";
            this.tbPlatnik.Size = new Size(98, 21);
            this.tbPlatnik.TabIndex = 9;
            this.tbPlatnik.TextAlign = HorizontalAlignment.Right;
            // 
            // btnKlient
            // 
            this.btnKlient.CausesValidation = false;
            this.btnKlient.FlatAppearance.BorderSize = 0;
            this.btnKlient.FlatStyle = FlatStyle.Flat;
            this.btnKlient.Image = ((Image)(resources.GetObject("btnKlient.Image")));
            this.btnKlient.ImageAlign = ContentAlignment.MiddleRight;
            this.btnKlient.Location = new Point(14, 118);
            this.btnKlient.Name = "btnKlient";
            this.btnKlient.Size = new Size(126, 23);
            this.btnKlient.TabIndex = 8;
            this.btnKlient.Text = "&Wybrany płatnik*";
            this.btnKlient.TextAlign = ContentAlignment.MiddleLeft;
            this.btnKlient.UseVisualStyleBackColor = true;
            this.btnKlient.Click += new EventHandler(this.btnKlient_Click);
            // 
            // lblGwiazdkaInfo
            // 
            this.lblGwiazdkaInfo.AutoSize = true;
            this.lblGwiazdkaInfo.Location = new Point(16, 179);
            this.lblGwiazdkaInfo.Name = "lblGwiazdkaInfo";
            this.lblGwiazdkaInfo.Size = new Size(175, 15);
            this.lblGwiazdkaInfo.TabIndex = 10;
            this.lblGwiazdkaInfo.Text = "* puste pole oznacza wszystkie";
            // 
            // cbTypDok
            // 
            this.cbTypDok.DisplayMemberColList = new string[0];
            this.cbTypDok.FocusedBackColor = Color.LemonChiffon;
            this.cbTypDok.FocusedForeColor = Color.Black;
            this.cbTypDok.FormattingEnabled = true;
            this.cbTypDok.Location = new Point(152, 91);
            this.cbTypDok.Name = "cbTypDok";
            this.cbTypDok.Size = new Size(269, 22);
            this.cbTypDok.TabIndex = 7;
            // 
            // lblTypDok
            // 
            this.lblTypDok.AutoSize = true;
            this.lblTypDok.Location = new Point(16, 94);
            this.lblTypDok.Name = "lblTypDok";
            this.lblTypDok.Size = new Size(108, 15);
            this.lblTypDok.TabIndex = 6;
            this.lblTypDok.Text = "Typ dokumentów*:";
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DisplayMemberColList = new string[0];
            this.cbMagazyn.FocusedBackColor = Color.LemonChiffon;
            this.cbMagazyn.FocusedForeColor = Color.Black;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new Point(152, 63);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new Size(293, 22);
            this.cbMagazyn.TabIndex = 5;
            // 
            // lblMagazyn
            // 
            this.lblMagazyn.AutoSize = true;
            this.lblMagazyn.Location = new Point(16, 66);
            this.lblMagazyn.Name = "lblMagazyn";
            this.lblMagazyn.Size = new Size(65, 15);
            this.lblMagazyn.TabIndex = 4;
            this.lblMagazyn.Text = "Magazyn*:";
            // 
            // dtpDoDnia
            // 
            this.dtpDoDnia.AllowNull = true;
            this.dtpDoDnia.CustomFormat = "dd-MM-yyyy";
            this.dtpDoDnia.Format = DateTimePickerFormat.Custom;
            this.dtpDoDnia.Location = new Point(254, 29);
            this.dtpDoDnia.Name = "dtpDoDnia";
            this.dtpDoDnia.ShowWeekNumbers = false;
            this.dtpDoDnia.Size = new Size(106, 21);
            this.dtpDoDnia.TabIndex = 3;
            this.dtpDoDnia.Value = new DateTime(2017, 11, 29, 0, 0, 0, 0);
            this.dtpDoDnia.Validated += new EventHandler(this.dtpDoDnia_Validated);
            this.dtpDoDnia.Validating += new CancelEventHandler(this.dtpDoDnia_Validating);
            // 
            // lblDoDnia
            // 
            this.lblDoDnia.AutoSize = true;
            this.lblDoDnia.Location = new Point(195, 33);
            this.lblDoDnia.Name = "lblDoDnia";
            this.lblDoDnia.Size = new Size(53, 15);
            this.lblDoDnia.TabIndex = 2;
            this.lblDoDnia.Text = "Do dnia:";
            // 
            // dtpOdDnia
            // 
            this.dtpOdDnia.AllowNull = true;
            this.dtpOdDnia.CustomFormat = "dd-MM-yyyy";
            this.dtpOdDnia.Format = DateTimePickerFormat.Custom;
            this.dtpOdDnia.Location = new Point(75, 29);
            this.dtpOdDnia.Name = "dtpOdDnia";
            this.dtpOdDnia.ShowWeekNumbers = false;
            this.dtpOdDnia.Size = new Size(106, 21);
            this.dtpOdDnia.TabIndex = 1;
            this.dtpOdDnia.Value = new DateTime(2017, 11, 29, 0, 0, 0, 0);
            this.dtpOdDnia.Validated += new EventHandler(this.dtpOdDnia_Validated);
            this.dtpOdDnia.Validating += new CancelEventHandler(this.dtpOdDnia_Validating);
            // 
            // lblOdDnia
            // 
            this.lblOdDnia.AutoSize = true;
            this.lblOdDnia.Location = new Point(16, 33);
            this.lblOdDnia.Name = "lblOdDnia";
            this.lblOdDnia.Size = new Size(53, 15);
            this.lblOdDnia.TabIndex = 0;
            this.lblOdDnia.Text = "Od dnia:";
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new Point(12, 243);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new Size(656, 23);
            this.pbProgress.TabIndex = 1;
            this.pbProgress.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = ((Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExit.Location = new Point(583, 47);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 29);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(583, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 29);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 149);
            this.label1.Name = "label1";
            this.label1.Size = new Size(115, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Sposób sortowania:";
            // 
            // cbSposobSortowania
            // 
            this.cbSposobSortowania.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSposobSortowania.FormattingEnabled = true;
            this.cbSposobSortowania.Items.AddRange(new object[] {
            "Nr dokumentu",
            "Data wyst. / Nr dokumentu",
            "Data wyst. / Nazwa klienta",
            "Data wyst. / Akronim"});
            this.cbSposobSortowania.Location = new Point(152, 146);
            this.cbSposobSortowania.Name = "cbSposobSortowania";
            this.cbSposobSortowania.Size = new Size(269, 23);
            this.cbSposobSortowania.TabIndex = 12;
            this.cbSposobSortowania.SelectedIndexChanged += new EventHandler(this.cbSposobSortowania_SelectedIndexChanged);
            // 
            // F_TransmisjaSprzedazy
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(680, 278);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.gbTransmisjaSprzedazy);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_TransmisjaSprzedazy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Transmisja sprzedaży";
            this.Load += new EventHandler(this.F_TransmisjaSprzedazy_Load);
            this.Shown += new EventHandler(this.F_TransmisjaSprzedazy_Shown);
            this.KeyDown += new KeyEventHandler(this.F_TransmisjaSprzedazy_KeyDown);
            this.gbTransmisjaSprzedazy.ResumeLayout(false);
            this.gbTransmisjaSprzedazy.PerformLayout();
            ((ISupportInitialize)(this.dtpDoDnia)).EndInit();
            ((ISupportInitialize)(this.dtpOdDnia)).EndInit();
            ((ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
