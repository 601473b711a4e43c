/*
 * A dialog for adding or editing one customer record. The constructor takes an ID, where 0 means a
 * new record and a positive value means editing an existing one. It clamps the ID, hides the
 * data-change tab, disables editing buttons when the rights check returns true, and fills the
 * payment-term combo from a lookup table built in memory. A second constructor also starts a new
 * record and stores a bank account number passed in by the caller. Callers read back the record's
 * ID and UID through two properties, and the UID read depends on drv having been set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;

namespace TorsaTec
{
    public partial class F_Klienci_Add : System.Windows.Forms.Form
    {
        // ścieżka do biblioteki pobierającej dane z GUS
        private string pathToGUSLib;
        /// <summary>
        /// The property CurrUIDOdbiorcy reads the UID column through this row view, so it must be
        /// assigned before that property is used.
        /// </summary>
        private System.Data.DataRowView drv;

        /// <summary>
        /// The constructor maps any negative argument to 0, so this field is never negative. 0
        /// selects new-record mode, and any positive value is the key of the record being edited.
        /// </summary>
        private int _ID; // if == 0 to nowy rekord, else edycja
        /// <summary>
        /// This table has no initializer, unlike the lookup tables below, so it stays null until it
        /// is assigned.
        /// </summary>
        private DataTable tblKlienci;
        /// <summary>
        /// This binding source is created with the form, so it already exists when its DataSource
        /// is set later.
        /// </summary>
        private BindingSource tblKlienciBS = new BindingSource();
        
        /// <summary>
        /// The adapter is declared without a value and stays null until assigned, so any call
        /// through it before then throws NullReferenceException.
        /// </summary>
        private SqlDataAdapter tblKlienciDA;

        //tabela z historią notatek o kliencie - przekazywane przez zmienną.
        private DataTable fktKlienci_uwagi;

        /// <summary>
        /// The lookup tables are created empty when the form is built, so combo boxes can bind to
        /// them before they hold rows and they are never null.
        /// </summary>
        private DataTable tslStatusKlienta = new DataTable();
        private DataTable tslKraje = new DataTable();
        private DataTable tslKrajeJezyk = new DataTable();
        private DataTable tslTypyKlientow = new DataTable();
        private DataTable tslSposobyZaplat = new DataTable();
        private DataTable tslWaluta = new DataTable();
        private DataTable tslBankiWlasne = new DataTable();
        private DataTable tslSegmenty = new DataTable();
        private DataTable tslRegiony = new DataTable();
        private DataTable tslTrasy = new DataTable();

        /// <summary>
        /// Like the lookup tables, this one is created empty with the form.
        /// </summary>
        private DataTable dtTypyDokToz = new DataTable();      // rodzaje dokumentów tozsamości

        /// <summary>
        /// Banks, change history, documents and credit limits each use the same trio of a
        /// DataTable, a BindingSource over it and an SqlDataAdapter that moves rows to and from the
        /// database.
        /// </summary>
        private BindingSource bsBanki = new BindingSource();
        /// <summary>
        /// Unlike the document and credit-limit tables, this one is created eagerly, so bsBanki can
        /// be pointed at it at any time.
        /// </summary>
        private DataTable dtBanki = new DataTable();
        private SqlDataAdapter daBanki;  //odczyt / aktualizacja

        /// <summary>
        /// The history set is kept apart from the main customer table and has its own adapter.
        /// </summary>
        private BindingSource bsKlienciZmiany = new BindingSource();
        private DataTable dtKlienciZmiany = new DataTable();
        private SqlDataAdapter daKlienciZmiany;  //wstawianie nowych wpisów 

        /// <summary>
        /// This table and tblKlienciLimityKredytowe are left null at construction, unlike dtBanki
        /// and dtKlienciZmiany.
        /// </summary>
        private DataTable tblKlienciDok;
        private BindingSource bsKlienciDok = new BindingSource();
        private SqlDataAdapter dabsKlienciDok;  // dane obrazowe - dokumenty dodatkowe

        /// <summary>
        /// The credit-limit grid and navigator bind through bsKlienciLimityKredytowe, which is
        /// created here while the table itself starts as null.
        /// </summary>
        private DataTable tblKlienciLimityKredytowe;
        private BindingSource bsKlienciLimityKredytowe = new BindingSource();
        private SqlDataAdapter daKlienciLimityKredytowe;

        /// <summary>
        /// Starts at 0, and nothing in the constructors changes it.
        /// </summary>
        short zapiszZmianeDanych = 0;

        /// <summary>
        /// These five tables are created empty with the form, like the tsl lookup tables.
        /// </summary>
        DataTable dtGrupa = new DataTable();
        DataTable dtObszar = new DataTable();
        DataTable dtKanal = new DataTable();
        DataTable dtZrzeszenie = new DataTable();
        DataTable dtRodzaj = new DataTable();

        /// <summary>
        /// Starts at 255, the byte maximum, and keeps that value until something stores a status in
        /// it.
        /// </summary>
        byte VATtypStatusu = 255; // przechowuje informację o tym jakiego rodzaju status rozliczeniowy jest dla klienta 
        /// <summary>
        /// Also starts at 255 and is not changed by either constructor.
        /// </summary>
        byte VATstan = 255;  // po walidacji numeru NIP
        // przechoje informację zwrotną z systemu MF
        string VATRefID = string.Empty;

        /// <summary>
        /// This field has no initializer, so until assigned it holds default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        DateTime VATValidationDate;

        /// <summary>
        /// Stays empty unless the form is built through the constructor that takes an account
        /// number.
        /// </summary>
        string bankAccount = string.Empty;

        /// <summary>
        /// Starts false, so the general warning message is not skipped by default.
        /// </summary>
        bool skipGlobalValidationMsg = false; //  czy pomijać ogólny komunikat ostrzegawczy

        /// <summary>
        /// Starts false in both new-record and edit mode.
        /// </summary>
        bool nipConfirmed = false; // czy zaakceptowano NIP, jeżeli nie sprawdzano w MF

        /// <summary>
        /// The designer's component container. The ErrorProvider, ImageList and ToolTip declared
        /// below live alongside it.
        /// </summary>
        private IContainer components;
        private ErrorProvider errorProv;
        private TabControl tabCtrl;
        private TabPage tabDanePodst;
        private GroupBox gbDanePodstawowe;
        private Button btnTypKlienta;
        private Button btnStatus;
        private gnCommonControls.gnTextBoxCtrl tbAkronim;
        private Label lblAutonumInfo;
        private gnCommonControls.gnTextBoxCtrl tbPESEL;
        private gnCommonControls.gnTextBoxCtrl tbREGON;
        private gnCommonControls.gnTextBoxCtrl tbNIP;
        private gnCommonControls.gnComboBoxCtrl cbIDKraju;
        private gnCommonControls.gnTextBoxCtrl tbMiasto;
        private gnCommonControls.gnTextBoxCtrl tbKodPocztowy;
        private gnCommonControls.gnTextBoxCtrl tbUlica;
        private gnCommonControls.gnTextBoxCtrl tbNazwaFirmy;
        private gnCommonControls.gnComboBoxCtrl cbTypKlienta;
        private gnCommonControls.gnComboBoxCtrl cbStatusKlienta;
        private gnCommonControls.gnTextBoxCtrl tbIDOdbiorcy;
        private Panel panButtons;
        private Button btnExit;
        private Button btnSave;
        private TabPage tabPlatnosc;
        private gnCommonControls.gnTextBoxCtrl tbIloscDniDoZaplaty;
        private Label lblTermin;
        private gnCommonControls.gnComboBoxCtrl cbSposobZaplaty;
        private Label lblFormaPlatnosci;
        private Label lblWaluta;
        private gnCommonControls.gnComboBoxCtrl cbWaluta;
        private Label label2;
        private gnCommonControls.gnTextBoxCtrl tbKontoWirtualne;
        private gnCommonControls.gnComboBoxCtrl cbDomyslnyBankWlasny;
        private Label lblPlatnoscDoBanku;
        private GroupBox gbBankiKlienta;
        private BindingNavigator bindingNaviBanki;
        private ToolStripLabel bindingNavigatorCount;
        private ToolStripButton bindingNaviMoveFirst;
        private ToolStripSeparator sep1;
        private ToolStripButton bindingNaviMovePrevious;
        private ToolStripTextBox bindingNaviPosition;
        private ToolStripSeparator sep2;
        private ToolStripButton bindingNaviMoveNext;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator sep3;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripSeparator sep4;
        private DataGridView dgBanki;
        private TabPage tabHandlowe;
        private Label lblSegmentRynku;
        private gnCommonControls.gnComboBoxCtrl cbSymbolRynku;
        private GroupBox gbPrzynaleznosc;
        private Label lblGrupa;
        private gnCommonControls.gnComboBoxCtrl cbGrupa;
        private Label lblKanal;
        private gnCommonControls.gnComboBoxCtrl cbKanal;
        private Label lblZrzeszenie;
        private gnCommonControls.gnComboBoxCtrl cbZrzeszenie;
        private Label lblObszar;
        private gnCommonControls.gnComboBoxCtrl cbObszar;
        private GroupBox gbLogistyka;
        private Label lblILN;
        private gnCommonControls.gnTextBoxCtrl tbLimitDniSprzedTowaru;
        private Label lblLimitDniSprzedTowaru;
        private gnCommonControls.gnTextBoxCtrl tbActivityCode;
        private Label lblILNActivityCode;
        private gnCommonControls.gnTextBoxCtrl tbILN;
        private Button btnPobierzZGUS;
        private Button btnCheckVIES;
        private gnCommonControls.gnTextBoxCtrl tbIDPlatnika;
        private Button btnZnajdzPlatnika;
        private gnCommonControls.gnComboBoxCtrl cbRodzaj;
        private Label label4;
        private gnCommonControls.gnComboBoxCtrl cbRegion;
        private gnCommonControls.gnTextBoxCtrl tbIDUKlienta;
        private Label lblIDUKlienta;
        private gnCommonControls.gnTextBoxCtrl tbDataAktualizacji;
        private gnCommonControls.gnTextBoxCtrl tbAktualizowal;
        private TabPage tabKontakt;
        private GroupBox gbKontakt_Nal;
        private gnCommonControls.gnTextBoxCtrl tbNal_Email;
        private Label lblNal_Email;
        private gnCommonControls.gnTextBoxCtrl tbNal_Telefon;
        private Label lblNal_Telefon;
        private gnCommonControls.gnTextBoxCtrl tbNal_Osoba;
        private Label lblNal_Osoba;
        private GroupBox gbFakt_Kontakt;
        private gnCommonControls.gnTextBoxCtrl tbFakt_Email;
        private Label lblFakt_Email;
        private gnCommonControls.gnTextBoxCtrl tbFakt_Telefon;
        private Label lblFakt_Telefon;
        private gnCommonControls.gnTextBoxCtrl tbFakt_Osoba;
        private Label lblFakt_Osoba;
        private GroupBox gbDaneOpcjonalne;
        private gnCommonControls.gnTextBoxCtrl tbEMAIL;
        private gnCommonControls.gnTextBoxCtrl tbWWW;
        private gnCommonControls.gnTextBoxCtrl tbTelKom;
        private gnCommonControls.gnTextBoxCtrl tbFax;
        private gnCommonControls.gnTextBoxCtrl tbTelefon;
        private gnCommonControls.gnComboBoxCtrl cbJezykDok;
        private gnCommonControls.gnTextBoxCtrl tbPrzedstawiciel;
        private Label lblPrzedstawiciel;
        private Label label3;
        private gnCommonControls.gnTextBoxCtrl tbUstalonyDzienZapl;
        /// <summary>
        /// The constructor removes this page from tabCtrl straight after InitializeComponent, so
        /// the user does not see it at first. The field keeps the page object alive so it can still
        /// be reached and shown again.
        /// </summary>
        private TabPage tabPg_ZmianaDanych;
        private GroupBox gbDanePrzedZmiana;
        private gnCommonControls.gnTextBoxCtrl tbpzNIP;
        private gnCommonControls.gnTextBoxCtrl tbpzMiasto;
        private gnCommonControls.gnTextBoxCtrl tbpzKod_Pocztowy;
        private gnCommonControls.gnTextBoxCtrl tbpzUlica;
        private gnCommonControls.gnTextBoxCtrl tbpzNazwa_Firmy;
        private Label label5;
        private GroupBox gbDanePoZmianie;
        private gnCommonControls.gnTextBoxCtrl tbndNIP;
        private gnCommonControls.gnTextBoxCtrl tbndMiasto;
        private gnCommonControls.gnTextBoxCtrl tbndKod_Pocztowy;
        private gnCommonControls.gnTextBoxCtrl tbndUlica;
        private gnCommonControls.gnTextBoxCtrl tbndNazwa_Firmy;
        private Button btnZmianaNIE;
        private Button btnZmianaTak;
        private Label lblPytanieOZmiane;
        private TabPage tabPg_Historia;
        private GroupBox gbListaZmian;
        private DataGridView dgKlienciZmiany;
        private DataGridViewTextBoxColumn dgckzDataDo;
        private DataGridViewTextBoxColumn dgckzNazwa_Firmy;
        private DataGridViewTextBoxColumn dgckzUlica;
        private DataGridViewTextBoxColumn dgckzKod_Pocztowy;
        private DataGridViewTextBoxColumn dgckzMiasto;
        private DataGridViewTextBoxColumn dgcNIP;
        private GroupBox gbDaneDodatkowe;
        private gnCommonControls.gnTextBoxCtrl tbDokToz_nr;
        private gnCommonControls.gnComboBoxCtrl cbDokToz_Rodzaj;
        private gnCommonControls.gnTextBoxCtrl tbDokToz_WydanyPrzez;
        private gnCommonControls.gnDateTimePicker dtpDokToz_DataWyst;
        private gnCommonControls.gnDateTimePicker dtpDataZmianyDanych;
        private Label lblStatusVAT;
        private ImageList imgList;
        private PictureBox imgVATStatus;
        private BindingNavigator bindingNaviHistoria;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton6;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// This button is among those disabled in the constructor when the rights check returns
        /// true.
        /// </summary>
        private ToolStripButton btnDeleteHistoria;
        private ToolStripSeparator toolStripSeparator8;
        private PictureBox imgVATUEStatus;
        private Label lblStatusVATUE;
        private CheckBox chbPodatnikUE;
        private Button btnCheckVATWL;
        private ToolStripButton btnCheckAccount;
        private gnCommonControls.gnDataGridViewCheckBoxColumn dgcbDomyslny;
        private gnCommonControls.gnDataGridViewCheckBoxColumn dgcStan;
        private DataGridViewTextBoxColumn dgcbNazwa;
        private DataGridViewTextBoxColumn dgcbKonto;
        private DataGridViewTextBoxColumn dgcSWIFT;
        private DataGridViewTextBoxColumn dgcDataSpr;
        private DataGridViewTextBoxColumn dgcRefID;
        private gnCommonControls.gnTextBoxCtrl tbKRS;
        private Button btnSearchFormaPrawna;
        private gnCommonControls.gnTextBoxCtrl tbFormaPrawna;
        private Label lblFormaPrawnaInfo;
        private TabPage tabPg_Docs;
        private GroupBox gbKlienciDocs;
        private DataGridView dgDocs;
        private BindingNavigator bindingNaviDocs;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton toolStripButton9;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton10;
        private ToolStripTextBox toolStripTextBox3;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton btnAddDocs;
        private ToolStripButton btnEditDocs;
        private ToolStripButton btnDeleteDocs;
        private ToolStripSeparator toolStripSeparator12;
        private BindingNavigator bindingNavigator2;
        private ToolStripLabel toolStripLabel4;
        private ToolStripButton toolStripButton14;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton toolStripButton15;
        private ToolStripTextBox toolStripTextBox4;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolStripButton17;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton toolStripButton18;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton btnFilterDocs;
        private DataGridViewTextBoxColumn dgckd_Nazwa;
        private gnCommonControls.gnDataGridViewCheckBoxColumn dgckd_IleObrazow;
        private Label lblSkonto;
        private gnCommonControls.gnTextBoxCtrl tbSkonto;
        private Label lblSkontoDni;
        private gnCommonControls.gnTextBoxCtrl tbSkontoDni;
        private CheckBox chbPPow;
        private Label lblTrasa;
        private gnCommonControls.gnComboBoxCtrlEx cbTrasa;
        private TabPage tabPg_Notes;
        private GroupBox gbNotes;
        private gnCommonControls.gnTextBoxCtrl tbNotatki;
        private BindingNavigator bindingNavigator1;
        private ToolStripButton btnNotatki_Zapisz;
        private ToolStripButton btnNotatki_Usun;
        private ToolStripSeparator toolStripSeparator4;
        private CheckBox chbMK;
        private gnCommonControls.gnTextBoxCtrl tbHasloDostepu;
        private Label label1;
        private Button btnPobierzZKAS;
        private GroupBox gbLimityKredytowe;
        private DataGridView dgvLimityKredytowe;
        private BindingNavigator bindingNaviLimityKredytowe;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// This button, btnEditLK and btnDelLK are disabled twice in the constructor: once in the
        /// rights branch and again unconditionally. They therefore start disabled for every user.
        /// </summary>
        private ToolStripButton btnAddLK;
        private ToolStripButton btnEditLK;
        private ToolStripButton btnDelLK;
        private ToolStripSeparator toolStripSeparator17;
        private DataGridViewTextBoxColumn dgclkLimitKredytowy;
        private DataGridViewTextBoxColumn dgclkWaluta;
        private DataGridViewTextBoxColumn dgclkDataOd;
        private DataGridViewTextBoxColumn dgclkWaznyDo;
        /// <summary>
        /// The constructor sets this button's caption to the current date, so the caption reflects
        /// the day the form was built.
        /// </summary>
        private ToolStripButton btnAktualneLK;
        /// <summary>
        /// Filled by the constructor with a three-row table whose byte IDs are 0, 1 and 2.
        /// </summary>
        private gnCommonControls.gnComboBoxCtrl cbLiczTerminOd;
        private ToolTip toolTip;
        private Label label6;



        /// <summary>
        /// Passing 0 opens a new record. A negative value is treated the same as 0, and a positive
        /// value is the ID of the record to edit.
        /// </summary>
        public F_Klienci_Add(int ID) // 0 - nowy rekord, <> 0 edycja
        {

            // InitializeComponent must run first, because every statement after it uses controls
            // that it creates.
            InitializeComponent();

            // For example, -1, which the string constructor passes, becomes 0, while 57 stays 57.
            _ID = (ID < 0) ? 0 : ID; // zabezp. przed ewentualnym ujemnym ID

            // The page is removed from the tab collection rather than disposed, so
            // tabPg_ZmianaDanych still refers to a usable page.
            tabCtrl.TabPages.Remove(tabPg_ZmianaDanych);

            // When this call returns true, save and every add, edit and delete button for
            // documents, history, banks and credit limits is disabled, so the form can only be
            // viewed. When it returns false, nothing is changed here and the buttons keep their
            // designer state.
            if (lanroVio.CommonInfo.LoginHasAppsRights("O", true, false))
            {
                // Nie ma uprawnień, blokuj działania.
                this.btnSave.Enabled = false;
                this.btnAddDocs.Enabled = false;
                this.btnEditDocs.Enabled = false;
                this.btnDeleteDocs.Enabled = false;
                this.btnDeleteHistoria.Enabled = false;
                this.btnAdd.Enabled = false;
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnAddLK.Enabled = false;
                this.btnEditLK.Enabled = false;
                this.btnDelLK.Enabled = false;
            }

            // liczenie terminu płatności od:

            DataTable dt = new DataTable();

            // The ID column is typed byte, so the combo's SelectedValue is a byte 0, 1 or 2, not
            // an int.
            DataColumn dc = new DataColumn("ID", typeof(byte));
            dt.Columns.Add(dc);

            dc = new DataColumn("Nazwa", typeof(string));
            dt.Columns.Add(dc);

            // Row order sets the display order in the combo. ID 0 comes first, so on a fresh bind
            // it is the item shown before any record value is applied.
            DataRow dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = "od daty wyst.";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = 1;
            dr[1] = "od daty dost.";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = 2;
            dr[1] = "wg umowy";
            dt.Rows.Add(dr);

            // DisplayMember and ValueMember are set before DataSource. This way the combo binds
            // once, already knowing which columns to show and return, instead of first binding
            // with default members.
            cbLiczTerminOd.DisplayMember = "Nazwa";
            cbLiczTerminOd.ValueMember = "ID";
            cbLiczTerminOd.DataSource = dt;

            // wyłącz prawo dostępu do Limitów kredytowych
            this.btnAddLK.Enabled = false;
            // This runs after the rights branch, so the three credit-limit buttons end up disabled
            // even when the rights check returns false.
            this.btnEditLK.Enabled = false;
            this.btnDelLK.Enabled = false;

            // The date comes from DateTime.Now.Date and is formatted with the current culture's
            // short date pattern. It is set only once, so a form left open past midnight still
            // shows the earlier date.
            this.btnAktualneLK.Text = "Aktualne na " + System.DateTime.Now.Date.ToShortDateString();
        }

        /// <summary>
        /// Chains to the main constructor with -1, which the clamp turns into 0. The form therefore
        /// always opens as a new record, and the account number is kept for later use.
        /// </summary>
        public F_Klienci_Add(string kontoBankowe)
            : this(-1)
        {
            // This runs after the whole chained constructor body, including InitializeComponent
            // and the button setup, so bankAccount is set last.
            this.bankAccount = kontoBankowe;
        }

        /// <summary>
        /// Builds the Guid from the UID column of drv by converting the cell to a string and
        /// parsing it.
        /// </summary>
        public Guid CurrUIDOdbiorcy
        {
            get
            {
                // Throws NullReferenceException if drv is still null. Throws FormatException if
                // the cell text is not a valid Guid, which includes DBNull, whose ToString gives
                // an empty string.
                return new Guid(this.drv["UID"].ToString());
            }
        }

        /// <summary>
        /// Returns the value fixed by the constructor, which is 0 for a new record. It is never
        /// negative because of the clamp.
        /// </summary>
        public int CurrIDOdbiorcy
        {
            get
            {
                return this._ID;
            }
        }

        /// <summary>
        /// Windows Forms reads this property when it creates the window handle, so the extra style
        /// takes effect from the window's creation.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style is OR-ed into the base value, which keeps every style bit the
                // base class already set.
                CreateParams retVal = base.CreateParams;

                // WS_EX_COMPOSITED - Paints all descendants of a window
                // in bottom-to-top painting order using double-buffering.
                retVal.ExStyle |= 0x02000000;

                // Only WS_EX_COMPOSITED is added. All other style fields are returned as the base
                // class produced them.
                return retVal;
            }
        }
    }
}
