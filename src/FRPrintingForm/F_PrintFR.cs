/*
 * Builds a print window that fills FastReport templates with data and then previews, prints,
 * exports to PDF, e-mails or designs the report. The caller constructs the form with a report
 * kind, sets the public properties, then shows it. On load, the form lists printers and the
 * matching templates and shows only the parameter panels that this kind uses. Each output button
 * runs LoadReport. LoadReport loads the chosen .frx file, runs the SQL queries and registers the
 * tables and parameters with the shared Report object, then sends the result to the chosen target.
 * In batch mode, every row of ListaPozycji goes through this in turn. A global FastReport print
 * event marks printed sales documents, and the copy count and chosen template are saved when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using FastReport;
using System.Drawing.Printing;
using lanroVio;
using System.Globalization;
using FastReport.Export.Pdf;

namespace FRPrintingForm
{
    public partial class F_PrintFR : System.Windows.Forms.Form
    {
        #region    Własne typy pola do klas
        /// <summary>
        /// Output target passed to LoadReport. Each button maps to one value, and Design also
        /// changes how a missing template file is handled.
        /// </summary>
        private enum TypWydruku
        {
            Preview, Print, PDF, Mail, Design
        }
        /// <summary>
        /// Report kind chosen at construction. Its name is the default template file name and the
        /// settings key for the last template used, so RozliczKas with no template set looks for
        /// RozliczKas*.frx. BezWyboru only gets the month-start date default in the constructor.
        /// </summary>
        public enum zest
        {
            BezWyboru = 0
            , DokumentSprz1 = 1
            , DokumentSprzP1 = 2
            , RozliczKas = 3
        }
        private enum typKlienta { Nabywca, Odbiorca, MiejsceDost }

        #endregion

        #region Pola i property

        private const String strNULL = "NULL";
        private System.Data.DataTable qFirma = new System.Data.DataTable();             // tabela z danymi firmy

        private System.Data.DataTable qNaglowek = new System.Data.DataTable();          // dane nagłówkowe pliku
        private System.Data.DataTable qSzczegoly = new System.Data.DataTable();         // szczegóły
        private System.Data.DataTable qSzczegoly_D1 = new System.Data.DataTable();         // dane dodatkowe do szczegółów -> wartosci nagl.
        private System.Data.DataTable qSzczegoly_D2 = new System.Data.DataTable();         // dane dodatkowe do szczegółów -> załączniki

        private System.Data.DataView dvSzczegoly = new System.Data.DataView();

        /// <summary>
        /// One Report instance is reused for every action. Each LoadReport call loads a template
        /// into it and re-registers the data under the same names. Only a Design with a missing
        /// file replaces it.
        /// </summary>
        private FastReport.Report frReport = new Report();              // raport
        /// <summary>
        /// Sales document ID sent to the header, detail, VAT and attachment procedures and to the
        /// printed-status update. In batch mode it is overwritten with each row's ID before that
        /// document is output.
        /// </summary>
        private int currID = -1;
        /// <summary>
        /// For the cashier settlement, values other than -1 make the register-payment source
        /// selectable, and it is used as the RSP.JK filter in that query. It must be set before the
        /// form loads.
        /// </summary>
        private short currShortID = -1;
        private string currTextID = string.Empty;
        private String currName = string.Empty;
        private Guid currGUID = Guid.Empty;
        private String rptFileName = string.Empty;              // nazwa pliku FastReport
        private String reportFriendlyName = string.Empty;       // nazwa dokumentu do zapisania jako pdf lub wysłania pocztą
        private String reportVersion = string.Empty;

        /// <summary>
        /// Report kind fixed by the constructor. It is read by SetupParameters, LoadTemplates,
        /// LoadReport, AfterPrint and the close handler.
        /// </summary>
        private zest _iNrZest;

        /// <summary>
        /// Rows with an ID column that switch on batch printing. When it is non-empty, LoadReport
        /// runs once per row and SetupParameters leaves only printing available.
        /// </summary>
        private System.Data.DataTable listaPozycji = new System.Data.DataTable();
        private System.Data.DataTable daneSzczegolowe = new System.Data.DataTable();
        private String mailTitle = String.Empty;
        private String mailToAddress = String.Empty;
        /// <summary>
        /// Name used both as the sys-vars group for the UseDefClient flag and as the HTML template
        /// file name for the SMTP mail form.
        /// </summary>
        private String mailTemplateName = "Mailing";
        private lanroVio.FormSettingStore frmSettings;
        /// <summary>
        /// Template folder, relative to the executable's directory. F_PrintFR_Load creates it
        /// before LoadTemplates enumerates it, because Directory.GetFiles throws on a missing
        /// folder.
        /// </summary>
        private String reportPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "Wydruki", "RENRONEX-OBROT");
        private bool currBoolValue;
        private short _JK = -1;

        

        #region Listy słownikowe
        private DataTable dtListaStatusow = new DataTable();
        private DataTable dtMagazyn = new DataTable();
        private DataTable dtWK = new DataTable();
        private DataTable dtAsortyment = new DataTable();
        private DataTable dtOdbWew = new DataTable();
        private DataTable dtTypCennika = new DataTable();
        private DataTable dtSegmentRynku = new DataTable();
        private DataTable dtWaluta = new DataTable();
        private DataTable dtTypFaktury = new DataTable();
        private DataTable dtOkresySpraw = new DataTable();
        private DataTable dtKierunkiRozchodu = new DataTable();
        #endregion

        public int CurrID
        {
            get { return this.currID; }
            set { this.currID = value; }
        }
        public Guid CurrGUID
        {
            get { return this.currGUID; }
            set { this.currGUID = value; }
        }
        public String CurrName
        {
            get { return this.currName; }
            set { this.currName = value; }
        }
        public String CurrTextID
        {
            get { return this.currTextID; }
            set { this.currTextID = value; }
        }
        /// <summary>
        /// Set before the form loads. SetupParameters reads it to decide whether the
        /// register-payment option is offered.
        /// </summary>
        public short CurrShortID
        {
            get { return this.currShortID; }
            set { this.currShortID = value; }
        }
        public bool CurrBoolValue
        {
            get { return this.currBoolValue; }
            set { this.currBoolValue = value; }
        }
        /// <summary>
        /// If set before the form loads, LoadTemplates uses it as the file-name prefix when listing
        /// templates. LoadReport later overwrites it with the selected template name.
        /// </summary>
        public String ReportFileName
        {
            get
            {
                return this.rptFileName;
            }
            set
            {
                this.rptFileName = value;
            }
        }
        /// <summary>
        /// Base name for the PDF file and the mail subject. LoadReport replaces it for sales
        /// documents with Faktura_ or Paragon_ followed by the document number.
        /// </summary>
        public String ReportFriendlyName
        {
            get { return this.reportFriendlyName; }
            set { this.reportFriendlyName = value; }
        }

        /// <summary>
        /// Writes straight into the date picker. The constructor also sets the dates, so a value
        /// assigned after construction wins.
        /// </summary>
        public DateTime CurrDateFrom
        {
            set { this.dtpOdDnia.Value = value; }
        }
        public DateTime CurrDateTo
        {
            set { this.dtpDoDnia.Value = value; }
        }

        /// <summary>
        /// Przesyłanie danych z gridu
        /// 
        /// </summary>
        public System.Data.DataTable ListaPozycji
        {
            set
            {
                // Assigning a table with rows turns on batch mode: LoadReport loops over its rows,
                // taking each row's ID as the document to print.
                this.listaPozycji = value;
            }
        }

        public System.Data.DataTable DaneSzczegolowe
        {
            set
            {
                this.daneSzczegolowe = value;
            }
        }

        public String ReportVersion
        {
            get { return this.reportVersion; }
            set { this.reportVersion = value; }
        }
        #endregion

        #region Zdarzenia wliczające od Designer Reporta

        /// <summary>
        /// Subscribes to FastReport's global ReportPrinted setting rather than to frReport, so the
        /// handler fires whenever any report printed through that setting finishes printing.
        /// </summary>
        private void WireupDesignerEvents()
        {
            FastReport.Utils.Config.ReportSettings.ReportPrinted += new EventHandler(this.AfterPrint);
        }
        /// <summary>
        /// Only sales invoices and receipts are marked. It uses CurrID as it stands at the time of
        /// printing, so in batch mode each document is marked right after its own Print call.
        /// </summary>
        private void AfterPrint(object sender, EventArgs e)
        {
            if (this._iNrZest == zest.DokumentSprz1 || this._iNrZest == zest.DokumentSprzP1)
            {
                this.SetDokSprzPrintStatus(this.CurrID);
            }
        }
        /// <summary>
        /// The Druk=0 condition makes the update a one-way flag: an already printed document is
        /// left unchanged, and repeated prints do nothing further.
        /// </summary>
        private void SetDokSprzPrintStatus(Int32 IDDokSprz)
        {
            CommonInfo.ExecuteNonQuerySQL("UPDATE tblDokSprz SET Druk=1 WHERE ID=" + IDDokSprz.ToString() + " AND Druk=0");
        }

        #endregion
        /// <summary>
        /// Seeds the date pickers and copy count according to the report kind. The saved template
        /// and the other parameters are applied later, in Load and Shown.
        /// </summary>
        public F_PrintFR(zest nrZest)
        {
            Int32 lIleKopii;

            try
            {
                InitializeComponent();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Błąd: " + e.Message);
                // The form cannot be used if designer setup failed, so it closes itself as soon as
                // it is shown instead of throwing from the constructor.
                this.Shown += new EventHandler(this.F_PrintFR_CloseOnStart);
                return;
            }

            _iNrZest = nrZest;
            this.dtpDoDnia.Value = DateTime.Now.Date;

            // Settings are keyed by the form name, so every instance of this window shares the
            // stored copy count, template choices and preview-table flag.
            frmSettings = new FormSettingStore(this.Name);

            lIleKopii = 1;

            switch (nrZest)
            {
                case zest.DokumentSprz1:
                case zest.DokumentSprzP1:
                    {
                        // The copy count for sales documents is restored from the saved setting,
                        // with 2 as the default when the setting is absent. The control's designer
                        // range is 1 to 5.
                        Int32.TryParse(frmSettings.GetSettingValue("IleKopiiDokSprz", "2"), out lIleKopii);

                        this.nudIleKopii.Value = lIleKopii;
                        break;
                    }
                case zest.RozliczKas:
                    {
                        this.dtpOdDnia.Value = DateTime.Now.Date;
                        this.dtpDoDnia.Value = DateTime.Now.Date;
                        break;
                    }
                default:
                    // Other kinds start at the first day of the month holding the to-date. A
                    // to-date in the middle of a month therefore gives a range from that month's
                    // first day up to today.
                    this.dtpOdDnia.Value = new DateTime(((DateTime)this.dtpDoDnia.Value).Year, ((DateTime)this.dtpDoDnia.Value).Month, 1);
                    break;
            }
        }

        #region Obsługa wydruku FastReport
        /// <summary>
        /// Shows only the parameter panels used by the current report kind and prepares their
        /// choices. It runs in Load after LoadTemplates, so ListaPozycji and CurrShortID must
        /// already be set.
        /// </summary>
        private void SetupParameters()
        {
            foreach (Control ctrl in this.panParameters.Controls)
            {
                // Every parameter panel except the template picker starts hidden, so a kind that
                // shows nothing below keeps just the template choice. DokumentSprzP1 is such a
                // kind.
                if (ctrl is Panel && ((Panel)ctrl).Name != "panWersja")
                {
                    ctrl.Visible = false;
                }
            }

            switch (_iNrZest)
            {
                case zest.DokumentSprz1:
                    {
                        this.panDuplikat.Visible = true;
                        break;
                    }
                case zest.RozliczKas:
                    {
                        this.panZakresDat.Visible = true;

                        // Only non-User logins may pick another cashier. For User logins the panel
                        // stays hidden and SelectedValue stays null, so the queries fall back to
                        // CommonInfo.LoginName.
                        if (CommonInfo.LoginType != TypesOfLogin.User)
                        {
                            System.Data.DataTable dt = new DataTable();
                            // Lists logins that have access enabled for the current module, plus
                            // all users of type A, sorted by login. This list fills the cashier
                            // picker.
                            CommonInfo.OpenSQLDataTable("select Login from toolSysUzytkownicy UZ"
                                + @"
INNER JOIN toolSysAppsAccess SAA ON SAA.IDLog=UZ.ID AND SAA.IDMod=(SELECT IDMod FROM toolsysLicencja WHERE NazwaMod='"
                                + CommonInfo.ModuleName + @"') 
WHERE SAA.Dostep=1 OR UZ.Typ='A'
ORDER BY Login", out dt);
                            this.cbPokaz1.DropDownStyle = ComboBoxStyle.DropDown;
                            this.cbPokaz1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            this.cbPokaz1.AutoCompleteSource = AutoCompleteSource.ListItems;
                            this.cbPokaz1.DisplayMember = "Login";
                            this.cbPokaz1.ValueMember = "Login";
                            this.cbPokaz1.DataSource = dt;

                            this.lblPokaz1.Text = "Dla loginu";
                            // The picker first tries the current login. If that login is not in
                            // the list, it falls back to the first row, and with an empty list
                            // nothing is selected.
                            this.cbPokaz1.SelectedValue = CommonInfo.LoginName;
                            if (this.cbPokaz1.SelectedItem == null && dt.Rows.Count > 0)
                            {
                                this.cbPokaz1.SelectedValue = (String)dt.Rows[0]["Login"];
                            }
                            this.panPokaz1.Visible = true;
                        }

                        this.panPokaz2.Visible = true;
                        // Index 1, tylko podsumowania, is the default. The index itself goes to
                        // the report as CoPokazac, so 0 means detailed and 1 means summaries only.
                        this.cbPokaz2.Items.AddRange(new String[] { "szczegółowo", "tylko podsumowania" });
                        this.cbPokaz2.SelectedIndex = 1;
                        
                        this.cbPokaz3.Items.AddRange(new string[] {"wpłat w rejestrze", "dokumentu sprzedaży"});
                        // The register-payment source needs a register filter. Without one, the
                        // panel stays hidden and index 1 (dokumentu sprzedaży) is preselected,
                        // which picks the second settlement query in LoadReport.
                        if (currShortID != -1)
                        {
                            this.panPokaz3.Visible = true;
                            this.lblPokaz3.Text = "Na podstawie:";
                            this.cbPokaz3.SelectedIndex = 0;
                        } else
                        {
                            this.cbPokaz3.SelectedIndex = 1;
                        }
                        break;
                    }
            }

            // The preview-table choice is stored as T or N under this form's settings and is
            // written back by chbShowPreviewTable_CheckedChanged.
            this.chbShowPreviewTable.Checked = (frmSettings.GetSettingValue(this, "ShowPreviewTable", "N") == "T");

            // In batch mode only printing is left. The preview table is forced off so that no
            // modal grid interrupts each document in the loop.
            if (this.listaPozycji.Rows.Count > 0)
            {
                this.btnDesignReport.Enabled = false;
                this.btnSaveToPDF.Enabled = false;
                this.btnPreview.Enabled = false;
                this.btnSendEMAIL.Enabled = false;
                this.chbShowPreviewTable.Checked = false;
                this.chbShowPreviewTable.Enabled = false;
            }
        }

        /// <summary>
        /// otwieranie tablicy firmy -> zawiera ona tabliczny nagłówek:
        /// NazwaFirmy, Ulica, NrDomu, NrLokalu, Miasto, Kod_Pocztowy, 
        /// NIP, REGON, Telefon, Fax, www, email,
        /// Bank nazwa, Bank numer konta
        /// </summary>
        private void Otworz_qFirma()
        {
            // CurrentIDContext is narrowed to Int16, which throws if it does not fit. The query
            // returns the warehouse row with its address and tax data, the bank account ordered by
            // Domyslny descending (default first) and the default currency from toolSysVars.
            Int32 iKontekst = Convert.ToInt16(CommonInfo.CurrentIDContext);
            CommonInfo.OpenSQLDataTable(@"select Nr_Mag, MA.Nazwa AS NazwaMag, NazwaFirmy, Ulica, NrDomu, NrLokalu, 
Miasto, Kod_Pocztowy, IDKraju, NIP, REGON, 
Telefon, Fax, www, email, BW.Nazwa AS Bank, BW.Konto, BW.SWIFT, 
(select VAR_ValueT from toolSysVars WHERE VAR_Group='WAL' AND VAR_Name='PL') AS DomyslnaWaluta 
from tslMagazyn MA 
OUTER APPLY (SELECT TOP 1 * FROM tslBankiWlasne WHERE NrMag=MA.Nr_Mag  ORDER BY Domyslny DESC) BW
WHERE MA.Nr_Mag = " + iKontekst, out qFirma);
        }

     
        /// <summary>
        /// Shows the data grid only when the checkbox is ticked. The view is passed by ref and
        /// registered with the report afterwards, so the report receives the view as it stands
        /// after this dialog closes.
        /// </summary>
        private void ShowPreviewTable(ref DataView dv)
        {
            if (this.chbShowPreviewTable.Checked)
            {
                // ukryj okna postepu
                foreach (Form frmApp in Application.OpenForms)
                {
                    if (frmApp is F_ProgressForm)
                    {
                        frmApp.Hide();
                    }
                }

                // The grid is modal. Progress windows are hidden first so they do not stay on top
                // of it while it waits for the user.
                using (F_PreviewTable f = new F_PreviewTable(ref dv))
                {
                    f.WindowState = FormWindowState.Maximized;
                    f.BringToFront();
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Fills the template combo with every .frx file in reportPath whose name starts with
        /// rptFileName. It then selects the template saved for this report kind, or else the first
        /// entry.
        /// </summary>
        private void LoadTemplates()
        {
            // The saved template name is keyed by the report kind. When no value is stored, the
            // kind's own name is used as the default.
            string szablon = frmSettings.GetSettingValue(this, _iNrZest.ToString(), _iNrZest.ToString());
            if (this.rptFileName == "")
            {
                this.rptFileName = _iNrZest.ToString();
            }

            this.cbSzablon.Items.Clear();
            // The pattern is a prefix match, so DokumentSprz1 also lists variants such as
            // DokumentSprz1_A4.frx, with the extension dropped for display.
            foreach (String sFileName in Directory.GetFiles(this.reportPath, this.rptFileName + "*.frx"))
            {
                this.cbSzablon.Items.Add(Path.GetFileNameWithoutExtension(sFileName));
            }

            // With no matching files, the base name is still offered. LoadReport then warns for
            // output actions or opens an empty designer for Design.
            if (this.cbSzablon.Items.Count == 0)
            {
                this.cbSzablon.Items.Add(this.rptFileName);
            }

            if (szablon.Length > 0)
            {
                this.cbSzablon.SelectedIndex = this.cbSzablon.FindStringExact(szablon);
            }

            // FindStringExact returns -1 when the saved template has vanished from the folder, so
            // the selection falls back to the first entry.
            if (this.cbSzablon.SelectedIndex == -1)
            {
                this.cbSzablon.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the selected template and then, once or once per batch row, fills it with data and
        /// sends it to the requested target. withSpecialData only affects the settlement, where it
        /// shows the query text before running it.
        /// </summary>
        private void LoadReport(TypWydruku typWydruku, bool withSpecialData = false)
        {
            Boolean mozliwyWydruk = false;
            String query;

            if (this.cbSzablon.Text == "")
            {
                this.rptFileName = _iNrZest.ToString();
            }
            else
            {
                this.rptFileName = this.cbSzablon.Text;
            }

            string tempAssName = Path.Combine(this.reportPath, this.rptFileName + ".frx");
            // Without a template file, only Design can continue. It gets a fresh Report whose
            // FileName points into reportPath, so saving from the designer creates the missing
            // template there.
            if (!File.Exists(tempAssName))
            {
                if (typWydruku != TypWydruku.Design)
                {
                    System.Windows.Forms.MessageBox.Show("Brak definicji raportu: "
                         + this.rptFileName + " w lokalizacji: " + this.reportPath, "Ostrzeżenie", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
                else
                {
                    this.frReport = new Report();
                    this.frReport.FileName = tempAssName;
                }
            }
            else
            {
                frReport.Load(tempAssName);
            }

            // Ensures the report's referenced assemblies contain the second executable name. An
            // entry equal to the first name is overwritten with the second name. Otherwise the
            // second name is appended and the enlarged array is assigned back to the report.
            bool zmien = true;
            string[] ra = frReport.ReferencedAssemblies;
            if (ra.Contains("RENRONEX-Obrot.exe", StringComparer.CurrentCultureIgnoreCase))
            {
                int i = Array.FindIndex<string>(ra, delegate (string t) { return t.IndexOf("RENRONEX-OBROT.exe", StringComparison.InvariantCultureIgnoreCase) >= 0; });
                if (i >= 0)
                {
                    zmien = false;
                    ra[i] = "RENRONEX-Detal.exe";
                }
            }

            if (zmien)
            {
                Array.Resize<string>(ref ra, ra.Length+1);
                ra[ra.Length - 1] = "RENRONEX-Detal.exe";
                this.frReport.ReferencedAssemblies = ra;
            }

            // Runs once for an interactive report, or once per ListaPozycji row in batch mode. For
            // example, three selected documents mean three load-and-print passes.
            int iLP = 1;
            if (listaPozycji.Rows.Count != 0)
            {
                iLP = this.listaPozycji.Rows.Count;
            }
            for (int i = 0; i < iLP; i++)
            {
                mozliwyWydruk = false;
                // A fresh progress window is created for every pass. The finally block always
                // closes and disposes it, even when a query throws. Such an exception is not
                // caught here and leaves LoadReport.
                F_ProgressForm frm = new F_ProgressForm();
                frm.HideProgressBar = true;
                frm.InfoMsg = "Przygotowuję dane";
                frm.Show();

                try
                {
                    frm.StepMsg = "Otwieram dane firmy";

                    // dotyczy wszystkich
                    this.Otworz_qFirma();
                    // The company data and common parameters are re-registered on every pass, so
                    // each batch document gets a full data set.
                    this.frReport.SetParameterValue("Nazwa", this.CurrName);
                    this.frReport.SetParameterValue("AppVersion", CommonInfo.AppVersion);
                    this.frReport.SetParameterValue("ModuleName", CommonInfo.ModuleName);
                    this.frReport.SetParameterValue("UserName", CommonInfo.UserName);
                    this.frReport.RegisterData(this.qFirma, "qFirma");

                    frm.StepMsg = "Otwieram dane szczegółów wydruku";
                    switch (this._iNrZest)
                    {
                        case zest.DokumentSprz1:
                        case zest.DokumentSprzP1:
                            {
                                // In batch mode the row's ID replaces currID. That ID is the one
                                // used by the queries below and by AfterPrint when marking the
                                // document printed.
                                if (listaPozycji.Rows.Count > 0)
                                {
                                    this.currID = Convert.ToInt32(listaPozycji.Rows[i]["ID"]);
                                }

                                query = "exec [dbo].[sp_DokSprz_Widok] '" + (this.currID).ToString(CultureInfo.InvariantCulture) + "'";
                                if (CommonInfo.OpenSQLDataTable(query, out this.qNaglowek))
                                {
                                    if (this.qNaglowek.Rows.Count > 0)
                                    {
                                        // The document type picks the prefix (Faktura_ for
                                        // DokumentSprz1, Paragon_ otherwise), and the file name
                                        // for PDF and mail comes from the first header row's
                                        // NrDokum.
                                        this.reportFriendlyName =
                                            (this._iNrZest == zest.DokumentSprz1 ? "Faktura_" : "Paragon_")
                                            + this.qNaglowek.Rows[0]["NrDokum"].ToString();
                                    }

                                    query = "exec [dbo].[sp_DokSprzSzcz_Widok] '" + (this.currID).ToString(CultureInfo.InvariantCulture) + "'";
                                    // A document counts as printable only when its detail
                                    // procedure returns at least one row. The VAT summary and
                                    // attachment list do not affect this.
                                    if (CommonInfo.OpenSQLDataTable(query, out this.qSzczegoly))
                                    {
                                        if (this.qSzczegoly.Rows.Count > 0)
                                        {
                                            mozliwyWydruk = true;
                                        }
                                    }
                                    // The VAT summary is loaded into qSzczegoly_D1 and the
                                    // attachment list into qSzczegoly_D2. Both are registered
                                    // below, whatever they return.
                                    query = "exec [dbo].[sp_DokSprzSzcz_VAT] '" + (this.currID).ToString(CultureInfo.InvariantCulture) + "'";
                                    CommonInfo.OpenSQLDataTable(query, out this.qSzczegoly_D1);

                                    query = "exec sp_DokSprzSzcz_ListaZal " + (this.currID).ToString(CultureInfo.InvariantCulture);
                                    CommonInfo.OpenSQLDataTable(query, out this.qSzczegoly_D2);
                                }

                                // The details are wrapped in a new view so that the preview table
                                // and the report share the same view. The grid is skipped in
                                // design mode and when there is nothing to print.
                                this.dvSzczegoly = new DataView(this.qSzczegoly);
                                if (mozliwyWydruk && typWydruku != TypWydruku.Design)
                                {
                                    this.ShowPreviewTable(ref this.dvSzczegoly);
                                }

                                this.frReport.RegisterData(this.qNaglowek, "qNaglowek");
                                this.frReport.RegisterData(this.dvSzczegoly, "qSzczegoly");
                                this.frReport.RegisterData(this.qSzczegoly_D1, "qSzczegoly_D1");
                                this.frReport.RegisterData(this.qSzczegoly_D2, "qSzczegoly_D2");

                                // The duplicate flag and its date are passed as parameters. The
                                // template decides how to print them.
                                this.frReport.SetParameterValue("Duplikat", this.chbDuplikat.Checked);
                                this.frReport.SetParameterValue("DuplikatZDnia", this.dtpDuplikat.Value);
                                break;
                            }
                        case zest.RozliczKas:
                            {
                                // Index 0 takes amounts from the register payments that belong to
                                // register currShortID and were paid on the issue day. Index 1
                                // lists the sales documents with Kwota 0, to be filled in below.
                                // Both filter by year context, warehouse, the four document types,
                                // the inclusive date range in yyyyMMdd form and the cashier login.
                                if (cbPokaz3.SelectedIndex == 0)
                                {
                                    query = @"select	DS.ID, LEFT(DS.Typ,1) AS T, DS.Typ, NrDokum, DS.DataWystawienia, DataFisk, DS.IDPlatnika, 
		    KL.Akronim, KL.Nazwa_Firmy, KL.Ulica, KL.Kod_Pocztowy, KL.Miasto,
		    WP.SposobZaplaty, WP.Kwota from tblDokSprz DS  
    INNER JOIN tblKlienci KL ON KL.IDOdbiorcy = DS.IDPlatnika
	LEFT JOIN tblRejestrVATsp RSP ON RSP.ID = DS.ID_RejestrVATsp
    LEFT JOIN tblRejestrVATspWplaty WP ON WP.ID_RejestrVATsp = DS.ID_RejestrVATsp 
    WHERE DS.RokObr = '" + CommonInfo.CurrentStringContext + "' AND RSP.JK=" + currShortID + @" AND DS.Nr_Mag = " + Convert.ToInt16(CommonInfo.CurrentIDContext) + @" AND DS.Typ IN ('PPA', 'KPA', 'FVP', 'KVP') 
 AND DS.DataWystawienia BETWEEN '" + ((DateTime)this.dtpOdDnia.Value).ToString("yyyyMMdd") + @"' AND '" + ((DateTime)this.dtpDoDnia.Value).ToString("yyyyMMdd") + "' AND DS.Uzytkownik='" + (this.cbPokaz1.SelectedValue as string ?? CommonInfo.LoginName ?? string.Empty).Replace("'", "''") + "' AND WP.DataWplaty=DS.DataWystawienia ORDER BY DataWystawienia DESC, NrDokum DESC";
                                }
                                else
                                {
                                    query = @"select	DS.ID, LEFT(DS.Typ,1) AS T, DS.Typ, NrDokum, DS.DataWystawienia, DataFisk, DS.IDPlatnika, 
		    KL.Akronim, KL.Nazwa_Firmy, KL.Ulica, KL.Kod_Pocztowy, KL.Miasto,
		    DS.SposobZaplaty, CAST(0 AS MONEY) AS Kwota  from tblDokSprz DS  
    INNER JOIN tblKlienci KL ON KL.IDOdbiorcy = DS.IDPlatnika
    WHERE DS.RokObr = '" + CommonInfo.CurrentStringContext + @"' AND DS.Nr_Mag = " + Convert.ToInt16(CommonInfo.CurrentIDContext) + @" AND DS.Typ IN ('PPA', 'KPA', 'FVP', 'KVP') 
 AND DS.DataWystawienia BETWEEN '" + ((DateTime)this.dtpOdDnia.Value).ToString("yyyyMMdd") + @"' AND '" + ((DateTime)this.dtpDoDnia.Value).ToString("yyyyMMdd") + "' AND DS.Uzytkownik='" + (this.cbPokaz1.SelectedValue as string ?? CommonInfo.LoginName ?? string.Empty).Replace("'", "''") + "' ORDER BY DS.DataWystawienia DESC, NrDokum DESC";
                                }

                                // Reached from the SpecialFunct accelerator. It shows the query
                                // that is about to run in a modal dialog, and printing then goes
                                // on as usual.
                                if (withSpecialData)
                                {
                                    using (F_ShowSpecialData f1 = new F_ShowSpecialData(query))
                                    {
                                        f1.ShowDialog();
                                    }
                                }

                                if (CommonInfo.OpenSQLDataTable(query, out this.qSzczegoly))
                                {
                                    if (this.qSzczegoly.Rows.Count > 0)
                                    {
                                        if (cbPokaz3.SelectedIndex == 1)
                                        {
                                            for (int j = 0; j < qSzczegoly.Rows.Count; j++)
                                            {
                                                System.Data.DataTable dtSP = new DataTable();
                                                query = @"exec dbo.sp_DokSprzSzcz_VAT {0}, 1";
                                                CommonInfo.OpenSQLDataTable(string.Format(query, qSzczegoly.Rows[j]["ID"]), out dtSP);

                                                decimal sum = 0.0m;
                                                for (int k = 0; k < dtSP.Rows.Count; k++)
                                                {
                                                    sum += Convert.ToDecimal(dtSP.Rows[k]["WartoscZVAT"]) - Convert.ToDecimal(dtSP.Rows[k]["WartoscZVATBylo"]);
                                                }

                                                qSzczegoly.Rows[j]["Kwota"] = sum;
                                            }
                                        }
                                        mozliwyWydruk = true;
                                    }
                                }

                                mozliwyWydruk = true;
                                this.dvSzczegoly = new DataView(this.qSzczegoly);
                                if (mozliwyWydruk && typWydruku != TypWydruku.Design)
                                {
                                    this.ShowPreviewTable(ref this.dvSzczegoly);
                                }

                                this.frReport.RegisterData(this.dvSzczegoly, "qSzczegoly");

                                // The cashier shown in the report follows the same fallback as the
                                // query filter: the picked login, otherwise the current login.
                                this.frReport.SetParameterValue("Kasjer", (this.cbPokaz1.SelectedValue as string ?? CommonInfo.LoginName));
                                this.frReport.SetParameterValue("DataOd", ((DateTime)this.dtpOdDnia.Value).Date);
                                this.frReport.SetParameterValue("DataDo", ((DateTime)this.dtpDoDnia.Value).Date);
                                this.frReport.SetParameterValue("CoPokazac", this.cbPokaz2.SelectedIndex);
                                this.frReport.SetParameterValue("DaneNaPodstawie", this.cbPokaz3.Text);
                                break;
                            }
                    }
                }
                finally
                {
                    // Disposing right after Close ensures the window's handle is released on every
                    // pass of the batch loop.
                    frm.Close();
                    frm.Dispose();
                }

                // The no-data message can only appear in interactive mode. In batch mode a
                // document without detail rows is skipped silently and the loop moves on.
                if (!mozliwyWydruk && listaPozycji.Rows.Count == 0)
                {
                    MessageBox.Show("Brak danych do wydruku", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (mozliwyWydruk)
                {
                    try
                    {
                        switch (typWydruku)
                        {
                            case TypWydruku.Preview:
                                {
                                    this.frReport.PrintSettings.Copies = (int)nudIleKopii.Value;
                                    this.frReport.Show(this.MdiParent);
                                    break;
                                }
                            case TypWydruku.Print:
                                {
                                    // If a printer is chosen in the combo, the FastReport print
                                    // dialog is suppressed and that printer is used. Otherwise
                                    // FastReport's own print settings apply.
                                    if (this.cbPrinters.Text != string.Empty)
                                    {
                                        this.frReport.PrintSettings.ShowDialog = false;
                                        this.frReport.PrintSettings.Printer = this.cbPrinters.Text;
                                    }

                                    this.frReport.PrintSettings.Copies = (int)nudIleKopii.Value;
                                    this.frReport.Print();
                                    break;
                                }
                            case TypWydruku.PDF:
                                {
                                    // The report must be prepared before export. The target file
                                    // name comes from the friendly name or, failing that, the
                                    // template name, passed through GetSafeFileName, and the
                                    // dialog starts in the Desktop folder.
                                    this.frReport.Prepare();
                                    FastReport.Export.Pdf.PDFExport exportPDF = new FastReport.Export.Pdf.PDFExport();

                                    this.dlgSave.Title = "Zapisz raport do formatu PDF";
                                    this.dlgSave.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                                    this.dlgSave.FileName = CommonInfo.GetSafeFileName((this.reportFriendlyName == string.Empty ? this.rptFileName : this.reportFriendlyName) + ".pdf");
                                    this.dlgSave.DefaultExt = ".pdf";
                                    if (this.dlgSave.ShowDialog() == DialogResult.OK)
                                    {
                                        this.frReport.Export(exportPDF, this.dlgSave.FileName);
                                    }
                                    break;
                                }
                            case TypWydruku.Mail:
                                {
                                    // A UseDefClient value of 1 in the module's Mailing sys vars
                                    // selects the MAPI mail client. Any other value uses SMTP,
                                    // which requires a configured server.
                                    bool useDefClient = frmSettings.GetSysVarsText(CommonInfo.ModuleName, mailTemplateName, "UseDefClient", CommonInfo.ConnectionString, "0",-1) == "1";

                                    if (!useDefClient && CommonInfo.SMTPSerwer.Equals(string.Empty))
                                    {
                                        MessageBox.Show("Nie można wysłać, nie ustawiono parametrów poczty", "Uwaga");
                                        return;
                                    }
                                    // Nothing is exported or sent unless the user confirms. When
                                    // no recipient address is known, the question shows a
                                    // placeholder in its place.
                                    if (MessageBox.Show("Czy chcesz wysłać raport PDF na adres e-mail klienta: " + (this.mailToAddress == "" ? " - brak adresu - " : this.mailToAddress), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        this.frReport.Prepare();
                                        FastReport.Export.Pdf.PDFExport exportPDF = new FastReport.Export.Pdf.PDFExport();
                                        // The PDF goes into the temp folder under the same name
                                        // used for saving. The mail is sent with that file
                                        // attached.
                                        String FN = Path.Combine(Path.GetTempPath(), CommonInfo.GetSafeFileName(((this.reportFriendlyName == string.Empty) ? this.rptFileName : this.reportFriendlyName) + ".pdf"));

                                        this.frReport.Export(exportPDF, FN);

                                        // The MAPI path opens the default mail client's compose
                                        // window. A fixed placeholder recipient stands in when no
                                        // address is known.
                                        if (useDefClient)
                                        {
                                            MapiMailMessage message = new MapiMailMessage("Raport " + (reportFriendlyName == string.Empty ? rptFileName : reportFriendlyName), "W załączeniu raport");
                                            message.Recipients.Add(mailToAddress == string.Empty ? "tu@wpisz.adres.com" : mailToAddress);
                                            message.Files.Add(FN);

                                            message.ShowDialog();
                                        }
                                        else
                                        {
                                            // The SMTP form receives the HTML template from the
                                            // module's Szablony folder, empty values for the
                                            // nazwisko and imie fields, and the SMTP settings from
                                            // CommonInfo. SSL maps to encryption mode 1, anything
                                            // else to 0.
                                            Dictionary<String, String> dictPola = new Dictionary<String, String>();
                                            dictPola.Add("nazwisko", String.Empty);
                                            dictPola.Add("imie", String.Empty);

                                            F_SendMail f = new F_SendMail(mailToAddress, Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Szablony", CommonInfo.ModuleName, mailTemplateName + ".html"), mailTitle == string.Empty ? reportFriendlyName : mailTitle, FN, dictPola, false)
                                            {
                                                EMail = CommonInfo.SMTPEmail
                                                ,
                                                SMTPServer = CommonInfo.SMTPSerwer
                                                ,
                                                SMTPLogin = CommonInfo.SMTPAccount
                                                ,
                                                SMTPPwd = CommonInfo.SMTPPwd
                                                ,
                                                SMTPPort = CommonInfo.SMTPPort
                                                ,
                                                SMTPEncryption = (CommonInfo.SMTPEnc == "SSL") ? 1 : 0
                                                ,
                                                RequireAuth = CommonInfo.SMTPAuth
                                                ,
                                                MdiParent = this.MdiParent
                                            };
                                            f.Show();
                                        }
                                    }
                                    break;
                                }
                            case TypWydruku.Design:
                                {
                                    // The template list is reloaded after the designer closes, so
                                    // a template saved under a new name shows up in the combo.
                                    this.frReport.Design(this.MdiParent);
                                    this.LoadTemplates();
                                    break;
                                }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Any failure during output is reported together with its source, and the
                        // batch loop then continues with the next row.
                        MessageBox.Show("Błąd: " + e.Message + " w " + e.Source, "Błąd");
                    }

                }
            }
        }
        #endregion

        #region Zdarzenia
        /// <summary>
        /// Attached only when InitializeComponent failed in the constructor.
        /// </summary>
        private void F_PrintFR_CloseOnStart(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The order of steps matters. The printers are listed first, then the template folder is
        /// created, then LoadTemplates runs before SetupParameters and the print-status handler is
        /// subscribed last.
        /// </summary>
        private void F_PrintFR_Load(object sender, System.EventArgs e)
        {
            if (CommonInfo.LoginType == TypesOfLogin.User)
            {
                this.btnDesignReport.Visible = false;
            }

            String sNazwa;
            // A new PrinterSettings holds the system default printer. Setting the Text of the
            // drop-down list selects the matching installed printer.
            PrinterSettings prnSettings = new System.Drawing.Printing.PrinterSettings();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                sNazwa = PrinterSettings.InstalledPrinters[i];
                this.cbPrinters.Items.Add(sNazwa);
            }
            this.cbPrinters.Text = prnSettings.PrinterName;

            // Failures to create the folder are ignored here. A missing folder then makes
            // LoadTemplates throw when it lists the files.
            try
            {
                Directory.CreateDirectory(this.reportPath);
            }
            catch { }

            this.LoadTemplates();
            this.SetupParameters();

            this.WireupDesignerEvents();
        }
        #endregion

        #region Przyciski

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            this.LoadReport(TypWydruku.Preview, false);
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            this.LoadReport(TypWydruku.Print, false);
        }

        private void btnSaveToPDF_Click(object sender, System.EventArgs e)
        {
            this.LoadReport(TypWydruku.PDF, false);
        }

        private void btnSendEMAIL_Click(object sender, System.EventArgs e)
        {
            this.LoadReport(TypWydruku.Mail, false);
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Przycisk Edytuj

        private void btnDesignReport_Click(object sender, EventArgs e)
        {
            this.LoadReport(TypWydruku.Design, false);
        }

        #endregion

        /// <summary>
        /// Stored form settings are applied only once the form is visible, after Load has filled
        /// the combos and panels.
        /// </summary>
        private void F_PrintFR_Shown(object sender, EventArgs e)
        {
            frmSettings.ApplySettings(this);

            this.cbSzablon.Focus();
        }

        /// <summary>
        /// The copy count is saved only for sales documents, under a key shared by both sales
        /// kinds. The template choice is stored per report kind before all settings are written.
        /// </summary>
        private void F_PrintFR_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this._iNrZest == zest.DokumentSprz1 || this._iNrZest == zest.DokumentSprzP1)
            {
                frmSettings.SetSettingValue("IleKopiiDokSprz", ((Int32)this.nudIleKopii.Value).ToString());
            }

            frmSettings.SetSettingValue(this, _iNrZest.ToString(), this.cbSzablon.Text);
            frmSettings.SaveSettings(this);
            FastReport.Utils.Config.ReportSettings.ReportPrinted -= new EventHandler(this.AfterPrint);

            this.Dispose();
        }

        /// <summary>
        /// Saves the choice as soon as it changes, using the same T/N encoding that SetupParameters
        /// reads.
        /// </summary>
        private void chbShowPreviewTable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.listaPozycji.Rows.Count > 0)
            {
                return;
            }
            frmSettings.SetSettingValue(this, "ShowPreviewTable", this.chbShowPreviewTable.Checked ? "T" : "N");
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. The
        /// Print shortcut prints directly, and SpecialFunct prints after showing the settlement
        /// query.
        /// </summary>
        private void F_PrintFR_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey ak = new AcceleratorKey(e.KeyData);
            Accelerators accVal = Accelerators.Unspecified;

            if (Parametry.accelHash.ContainsKey(ak))
            {
                accVal = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (accVal)
                {
                    case Accelerators.Exit:
                        this.Close();
                        break;
                    case Accelerators.Print:
                        this.LoadReport(TypWydruku.Print);
                        break;
                    case Accelerators.SpecialFunct:
                        this.LoadReport(TypWydruku.Print, true);
                        break;
                    case Accelerators.Search:
                        break;
                }

                // Any key found in the accelerator table is marked handled, including Search,
                // which does nothing.
                e.Handled = true;
            }

        }

        #region klasa myComboboxItem - na potrzeby ComboBoxów
        /// <summary>
        /// ComboBox item whose displayed text comes from ToString, with a value carried alongside.
        /// </summary>
        private class myComboboxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
        #endregion

    }
}
