using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using lanroVio;
using ZalneVo.Properties;

namespace ZalneVo
{
public partial class F_Main
{
    #region Windows Form Designer generated code
    // NOTE: The following procedure is required by the Windows Form Designer.
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Main));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbTop = new System.Windows.Forms.GroupBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSprawdzCeny = new System.Windows.Forms.Button();
            this.btnZmienKlienta = new System.Windows.Forms.Button();
            this.btnUstawienia = new lanroVio.DropDownButton();
            this.cmsUstawienia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsUstawienia_Ustawienia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsUstawienia_LataObr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_ObsLic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_AlokLic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_ZarzadzanieDostepem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUstawienia_ImportCenZPliku = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_ImportIndeksow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_EksportSprzedazy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_EksportKolektor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUstawuienia_PomocZdalna = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_PomocZdalnaWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_ZmianyWProgramie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUstawienia_Pomoc = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRozliczenie = new System.Windows.Forms.Button();
            this.panSuma = new System.Windows.Forms.Panel();
            this.lblSumaWartosc = new System.Windows.Forms.Label();
            this.lblSuma = new System.Windows.Forms.Label();
            this.gbLeft = new System.Windows.Forms.GroupBox();
            this.dgParagony = new System.Windows.Forms.DataGridView();
            this.dgcpTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcpNrDokum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcpDataWystawienia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcpDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panKlawisze = new System.Windows.Forms.Panel();
            this.btnNewFV = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panParagonyPar = new System.Windows.Forms.Panel();
            this.btnFilter = new System.Windows.Forms.Button();
            this.chbOnlyOneUser = new System.Windows.Forms.CheckBox();
            this.cbMiesiac = new gnCommonControls.gnComboBoxCtrl();
            this.cbRokObr = new gnCommonControls.gnComboBoxCtrl();
            this.lblParagony = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitCont = new System.Windows.Forms.SplitContainer();
            this.dgDetail = new System.Windows.Forms.DataGridView();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcJM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImportBufor = new System.Windows.Forms.Button();
            this.lblBiezacyStan = new System.Windows.Forms.Label();
            this.btnImportKolektor = new System.Windows.Forms.Button();
            this.btnCeny = new lanroVio.DropDownButton();
            this.cmsCeny = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCeny_Centralna = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCeny_Segment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCalcIlosc = new lanroVio.DropDownButton();
            this.cmsCalc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCalc_Kalkulator = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCalc_Opakowania = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIndeksZnajdz = new System.Windows.Forms.Button();
            this.btnGetWeight = new System.Windows.Forms.Button();
            this.btnUpustTotal = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRemovePos = new System.Windows.Forms.Button();
            this.btnAddPos = new System.Windows.Forms.Button();
            this.lblJM = new System.Windows.Forms.Label();
            this.tbIlosc = new gnCommonControls.gnTextBoxCtrl();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.tbCenaPoUp = new gnCommonControls.gnTextBoxCtrl();
            this.lblPoUpuscie = new System.Windows.Forms.Label();
            this.tbUpust = new gnCommonControls.gnTextBoxCtrl();
            this.lblUpust = new System.Windows.Forms.Label();
            this.tbCena = new gnCommonControls.gnTextBoxCtrl();
            this.lblCena = new System.Windows.Forms.Label();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.tbIndeks = new gnCommonControls.gnTextBoxCtrl();
            this.lblTowar = new System.Windows.Forms.Label();
            this.lblTowary = new System.Windows.Forms.Label();
            this.lblKlient = new System.Windows.Forms.Label();
            this.timerLic = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblLoggedUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrentConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrMag = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLicencja = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbTop.SuspendLayout();
            this.cmsUstawienia.SuspendLayout();
            this.panSuma.SuspendLayout();
            this.gbLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgParagony)).BeginInit();
            this.panKlawisze.SuspendLayout();
            this.panParagonyPar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCont)).BeginInit();
            this.splitCont.Panel1.SuspendLayout();
            this.splitCont.Panel2.SuspendLayout();
            this.splitCont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
            this.cmsCeny.SuspendLayout();
            this.cmsCalc.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // gbTop
            // 
            this.gbTop.CausesValidation = false;
            this.gbTop.Controls.Add(this.btnExit);
            this.gbTop.Controls.Add(this.btnSprawdzCeny);
            this.gbTop.Controls.Add(this.btnZmienKlienta);
            this.gbTop.Controls.Add(this.btnUstawienia);
            this.gbTop.Controls.Add(this.btnRozliczenie);
            this.gbTop.Controls.Add(this.panSuma);
            this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTop.Location = new System.Drawing.Point(3, 3);
            this.gbTop.Name = "gbTop";
            this.gbTop.Size = new System.Drawing.Size(1128, 61);
            this.gbTop.TabIndex = 0;
            this.gbTop.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.CausesValidation = false;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(257, 19);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(2);
            this.btnExit.Size = new System.Drawing.Size(37, 39);
            this.btnExit.TabIndex = 5;
            this.toolTip.SetToolTip(this.btnExit, "Wyjdź z programu");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSprawdzCeny
            // 
            this.btnSprawdzCeny.CausesValidation = false;
            this.btnSprawdzCeny.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSprawdzCeny.Image = ((System.Drawing.Image)(resources.GetObject("btnSprawdzCeny.Image")));
            this.btnSprawdzCeny.Location = new System.Drawing.Point(220, 19);
            this.btnSprawdzCeny.Name = "btnSprawdzCeny";
            this.btnSprawdzCeny.Padding = new System.Windows.Forms.Padding(2);
            this.btnSprawdzCeny.Size = new System.Drawing.Size(37, 39);
            this.btnSprawdzCeny.TabIndex = 4;
            this.toolTip.SetToolTip(this.btnSprawdzCeny, "Sprawdź ceny");
            this.btnSprawdzCeny.UseVisualStyleBackColor = true;
            this.btnSprawdzCeny.Click += new System.EventHandler(this.btnSprawdzCeny_Click);
            // 
            // btnZmienKlienta
            // 
            this.btnZmienKlienta.CausesValidation = false;
            this.btnZmienKlienta.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZmienKlienta.Image = ((System.Drawing.Image)(resources.GetObject("btnZmienKlienta.Image")));
            this.btnZmienKlienta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZmienKlienta.Location = new System.Drawing.Point(97, 19);
            this.btnZmienKlienta.Name = "btnZmienKlienta";
            this.btnZmienKlienta.Padding = new System.Windows.Forms.Padding(2);
            this.btnZmienKlienta.Size = new System.Drawing.Size(123, 39);
            this.btnZmienKlienta.TabIndex = 3;
            this.btnZmienKlienta.Text = "Zmień &klienta";
            this.btnZmienKlienta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnZmienKlienta, "Zmień klienta w bieżącym paragonie");
            this.btnZmienKlienta.UseVisualStyleBackColor = true;
            this.btnZmienKlienta.Click += new System.EventHandler(this.btnZmienKlienta_Click);
            // 
            // btnUstawienia
            // 
            this.btnUstawienia.CausesValidation = false;
            this.btnUstawienia.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUstawienia.Image = ((System.Drawing.Image)(resources.GetObject("btnUstawienia.Image")));
            this.btnUstawienia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUstawienia.Location = new System.Drawing.Point(40, 19);
            this.btnUstawienia.Menu = this.cmsUstawienia;
            this.btnUstawienia.Name = "btnUstawienia";
            this.btnUstawienia.Padding = new System.Windows.Forms.Padding(2);
            this.btnUstawienia.Size = new System.Drawing.Size(57, 39);
            this.btnUstawienia.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnUstawienia, "Ustawienia programu");
            this.btnUstawienia.UseVisualStyleBackColor = true;
            this.btnUstawienia.Click += new System.EventHandler(this.btnUstawienia_Click);
            this.btnUstawienia.MouseEnter += new System.EventHandler(this.btnUstawienia_MouseEnter);
            // 
            // cmsUstawienia
            // 
            this.cmsUstawienia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsUstawienia_Ustawienia,
            this.toolStripMenuItem1,
            this.cmsUstawienia_LataObr,
            this.mnuUstawienia_ObsLic,
            this.mnuUstawienia_AlokLic,
            this.mnuUstawienia_ZarzadzanieDostepem,
            this.toolStripMenuItem2,
            this.mnuUstawienia_ImportCenZPliku,
            this.mnuUstawienia_ImportIndeksow,
            this.mnuUstawienia_EksportSprzedazy,
            this.mnuUstawienia_EksportKolektor,
            this.toolStripMenuItem3,
            this.mnuUstawuienia_PomocZdalna,
            this.mnuUstawienia_PomocZdalnaWindows,
            this.mnuUstawienia_ZmianyWProgramie,
            this.mnuUstawienia_Pomoc});
            this.cmsUstawienia.Name = "cmsUstawienia";
            this.cmsUstawienia.Size = new System.Drawing.Size(251, 308);
            // 
            // cmsUstawienia_Ustawienia
            // 
            this.cmsUstawienia_Ustawienia.Name = "cmsUstawienia_Ustawienia";
            this.cmsUstawienia_Ustawienia.Size = new System.Drawing.Size(250, 22);
            this.cmsUstawienia_Ustawienia.Text = "Ustawienia";
            this.cmsUstawienia_Ustawienia.Click += new System.EventHandler(this.cmsUstawienia_Ustawienia_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(247, 6);
            // 
            // cmsUstawienia_LataObr
            // 
            this.cmsUstawienia_LataObr.Name = "cmsUstawienia_LataObr";
            this.cmsUstawienia_LataObr.Size = new System.Drawing.Size(250, 22);
            this.cmsUstawienia_LataObr.Text = "Lata obrotowe";
            this.cmsUstawienia_LataObr.Click += new System.EventHandler(this.cmsUstawienia_LataObr_Click);
            // 
            // mnuUstawienia_ObsLic
            // 
            this.mnuUstawienia_ObsLic.Name = "mnuUstawienia_ObsLic";
            this.mnuUstawienia_ObsLic.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_ObsLic.Text = "Obsługa licencji";
            this.mnuUstawienia_ObsLic.Click += new System.EventHandler(this.mnuUstawienia_ObsLic_Click);
            // 
            // mnuUstawienia_AlokLic
            // 
            this.mnuUstawienia_AlokLic.Name = "mnuUstawienia_AlokLic";
            this.mnuUstawienia_AlokLic.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_AlokLic.Text = "Alokacja licencji";
            this.mnuUstawienia_AlokLic.Click += new System.EventHandler(this.mnuUstawienia_AlokLic_Click);
            // 
            // mnuUstawienia_ZarzadzanieDostepem
            // 
            this.mnuUstawienia_ZarzadzanieDostepem.Name = "mnuUstawienia_ZarzadzanieDostepem";
            this.mnuUstawienia_ZarzadzanieDostepem.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_ZarzadzanieDostepem.Text = "Zarządzanie dostępem";
            this.mnuUstawienia_ZarzadzanieDostepem.Click += new System.EventHandler(this.mnuUstawienia_ZarzadzanieDostepem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(247, 6);
            // 
            // mnuUstawienia_ImportCenZPliku
            // 
            this.mnuUstawienia_ImportCenZPliku.Name = "mnuUstawienia_ImportCenZPliku";
            this.mnuUstawienia_ImportCenZPliku.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_ImportCenZPliku.Text = "Import cennika z pliku";
            this.mnuUstawienia_ImportCenZPliku.Click += new System.EventHandler(this.mnuUstawienia_ImportCenZPliku_Click);
            // 
            // mnuUstawienia_ImportIndeksow
            // 
            this.mnuUstawienia_ImportIndeksow.Name = "mnuUstawienia_ImportIndeksow";
            this.mnuUstawienia_ImportIndeksow.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_ImportIndeksow.Text = "Import bazy indeksów";
            this.mnuUstawienia_ImportIndeksow.Click += new System.EventHandler(this.mnuUstawienia_ImportIndeksow_Click);
            // 
            // mnuUstawienia_EksportSprzedazy
            // 
            this.mnuUstawienia_EksportSprzedazy.Name = "mnuUstawienia_EksportSprzedazy";
            this.mnuUstawienia_EksportSprzedazy.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_EksportSprzedazy.Text = "Transmisja sprzedaży";
            this.mnuUstawienia_EksportSprzedazy.Click += new System.EventHandler(this.mnuUstawienia_EksportSprzedazy_Click);
            // 
            // mnuUstawienia_EksportKolektor
            // 
            this.mnuUstawienia_EksportKolektor.Name = "mnuUstawienia_EksportKolektor";
            this.mnuUstawienia_EksportKolektor.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_EksportKolektor.Text = "Eksport do kolektora CipherLab";
            this.mnuUstawienia_EksportKolektor.Click += new System.EventHandler(this.mnuUstawienia_EksportKolektor_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(247, 6);
            // 
            // mnuUstawuienia_PomocZdalna
            // 
            this.mnuUstawuienia_PomocZdalna.Image = ((System.Drawing.Image)(resources.GetObject("mnuUstawuienia_PomocZdalna.Image")));
            this.mnuUstawuienia_PomocZdalna.Name = "mnuUstawuienia_PomocZdalna";
            this.mnuUstawuienia_PomocZdalna.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawuienia_PomocZdalna.Text = "Pomoc zdalna";
            this.mnuUstawuienia_PomocZdalna.Click += new System.EventHandler(this.mnuUstawuienia_PomocZdalna_Click);
            // 
            // mnuUstawienia_PomocZdalnaWindows
            // 
            this.mnuUstawienia_PomocZdalnaWindows.Image = ((System.Drawing.Image)(resources.GetObject("mnuUstawienia_PomocZdalnaWindows.Image")));
            this.mnuUstawienia_PomocZdalnaWindows.Name = "mnuUstawienia_PomocZdalnaWindows";
            this.mnuUstawienia_PomocZdalnaWindows.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_PomocZdalnaWindows.Text = "Szybka pomoc systemu Windows";
            this.mnuUstawienia_PomocZdalnaWindows.Click += new System.EventHandler(this.mnuUstawienia_PomocZdalnaWindows_Click);
            // 
            // mnuUstawienia_ZmianyWProgramie
            // 
            this.mnuUstawienia_ZmianyWProgramie.Name = "mnuUstawienia_ZmianyWProgramie";
            this.mnuUstawienia_ZmianyWProgramie.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_ZmianyWProgramie.Text = "Zmiany w programie";
            this.mnuUstawienia_ZmianyWProgramie.Click += new System.EventHandler(this.mnuUstawienia_ZmianyWProgramie_Click);
            // 
            // mnuUstawienia_Pomoc
            // 
            this.mnuUstawienia_Pomoc.Image = ((System.Drawing.Image)(resources.GetObject("mnuUstawienia_Pomoc.Image")));
            this.mnuUstawienia_Pomoc.Name = "mnuUstawienia_Pomoc";
            this.mnuUstawienia_Pomoc.Size = new System.Drawing.Size(250, 22);
            this.mnuUstawienia_Pomoc.Text = "Dokumentacja";
            this.mnuUstawienia_Pomoc.Click += new System.EventHandler(this.mnuUstawienia_Pomoc_Click);
            // 
            // btnRozliczenie
            // 
            this.btnRozliczenie.CausesValidation = false;
            this.btnRozliczenie.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRozliczenie.Image = ((System.Drawing.Image)(resources.GetObject("btnRozliczenie.Image")));
            this.btnRozliczenie.Location = new System.Drawing.Point(3, 19);
            this.btnRozliczenie.Name = "btnRozliczenie";
            this.btnRozliczenie.Padding = new System.Windows.Forms.Padding(2);
            this.btnRozliczenie.Size = new System.Drawing.Size(37, 39);
            this.btnRozliczenie.TabIndex = 1;
            this.btnRozliczenie.UseVisualStyleBackColor = true;
            this.btnRozliczenie.Click += new System.EventHandler(this.btnRozliczenie_Click);
            // 
            // panSuma
            // 
            this.panSuma.BackColor = System.Drawing.Color.AliceBlue;
            this.panSuma.Controls.Add(this.lblSumaWartosc);
            this.panSuma.Controls.Add(this.lblSuma);
            this.panSuma.Dock = System.Windows.Forms.DockStyle.Right;
            this.panSuma.Location = new System.Drawing.Point(856, 19);
            this.panSuma.Name = "panSuma";
            this.panSuma.Size = new System.Drawing.Size(269, 39);
            this.panSuma.TabIndex = 0;
            // 
            // lblSumaWartosc
            // 
            this.lblSumaWartosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumaWartosc.Location = new System.Drawing.Point(63, 10);
            this.lblSumaWartosc.Name = "lblSumaWartosc";
            this.lblSumaWartosc.Size = new System.Drawing.Size(203, 20);
            this.lblSumaWartosc.TabIndex = 1;
            this.lblSumaWartosc.Text = "0,00";
            this.lblSumaWartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuma
            // 
            this.lblSuma.AutoSize = true;
            this.lblSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSuma.Location = new System.Drawing.Point(2, 10);
            this.lblSuma.Name = "lblSuma";
            this.lblSuma.Size = new System.Drawing.Size(55, 20);
            this.lblSuma.TabIndex = 0;
            this.lblSuma.Text = "Suma";
            // 
            // gbLeft
            // 
            this.gbLeft.CausesValidation = false;
            this.gbLeft.Controls.Add(this.dgParagony);
            this.gbLeft.Controls.Add(this.panKlawisze);
            this.gbLeft.Controls.Add(this.panParagonyPar);
            this.gbLeft.Controls.Add(this.lblParagony);
            this.gbLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbLeft.Location = new System.Drawing.Point(3, 64);
            this.gbLeft.Name = "gbLeft";
            this.gbLeft.Size = new System.Drawing.Size(369, 656);
            this.gbLeft.TabIndex = 1;
            this.gbLeft.TabStop = false;
            // 
            // dgParagony
            // 
            this.dgParagony.CausesValidation = false;
            this.dgParagony.AllowUserToAddRows = false;
            this.dgParagony.AllowUserToDeleteRows = false;
            this.dgParagony.AllowUserToResizeColumns = false;
            this.dgParagony.AllowUserToResizeRows = false;
            this.dgParagony.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgParagony.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgParagony.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgParagony.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgParagony.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcpTyp,
            this.dgcpNrDokum,
            this.dgcpDataWystawienia,
            this.dgcpDF});
            this.dgParagony.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgParagony.GridColor = System.Drawing.Color.AliceBlue;
            this.dgParagony.Location = new System.Drawing.Point(3, 74);
            this.dgParagony.Name = "dgParagony";
            this.dgParagony.ReadOnly = true;
            this.dgParagony.RowHeadersWidth = 15;
            this.dgParagony.Size = new System.Drawing.Size(363, 535);
            this.dgParagony.TabIndex = 3;
            this.dgParagony.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgParagony_CellDoubleClick);
            // 
            // dgcpTyp
            // 
            this.dgcpTyp.DataPropertyName = "T";
            this.dgcpTyp.HeaderText = "T";
            this.dgcpTyp.Name = "dgcpTyp";
            this.dgcpTyp.ReadOnly = true;
            this.dgcpTyp.Width = 30;
            // 
            // dgcpNrDokum
            // 
            this.dgcpNrDokum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcpNrDokum.DataPropertyName = "NrDokum";
            this.dgcpNrDokum.HeaderText = "Nr dok.";
            this.dgcpNrDokum.Name = "dgcpNrDokum";
            this.dgcpNrDokum.ReadOnly = true;
            // 
            // dgcpDataWystawienia
            // 
            this.dgcpDataWystawienia.DataPropertyName = "DataWystawienia";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "d";
            this.dgcpDataWystawienia.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcpDataWystawienia.HeaderText = "Data wyst.";
            this.dgcpDataWystawienia.Name = "dgcpDataWystawienia";
            this.dgcpDataWystawienia.ReadOnly = true;
            this.dgcpDataWystawienia.Width = 90;
            // 
            // dgcpDF
            // 
            this.dgcpDF.DataPropertyName = "DF";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcpDF.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcpDF.HeaderText = "DF";
            this.dgcpDF.Name = "dgcpDF";
            this.dgcpDF.ReadOnly = true;
            this.dgcpDF.Width = 30;
            // 
            // panKlawisze
            // 
            this.panKlawisze.CausesValidation = false;
            this.panKlawisze.Controls.Add(this.btnNewFV);
            this.panKlawisze.Controls.Add(this.btnRemove);
            this.panKlawisze.Controls.Add(this.btnReturn);
            this.panKlawisze.Controls.Add(this.btnNew);
            this.panKlawisze.Controls.Add(this.btnPrint);
            this.panKlawisze.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panKlawisze.Location = new System.Drawing.Point(3, 609);
            this.panKlawisze.Name = "panKlawisze";
            this.panKlawisze.Size = new System.Drawing.Size(363, 44);
            this.panKlawisze.TabIndex = 2;
            // 
            // btnNewFV
            // 
            this.btnNewFV.CausesValidation = false;
            this.btnNewFV.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFV.Image")));
            this.btnNewFV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewFV.Location = new System.Drawing.Point(147, 6);
            this.btnNewFV.Name = "btnNewFV";
            this.btnNewFV.Padding = new System.Windows.Forms.Padding(2);
            this.btnNewFV.Size = new System.Drawing.Size(60, 33);
            this.btnNewFV.TabIndex = 2;
            this.btnNewFV.Text = "F&V";
            this.btnNewFV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnNewFV, "Nowa faktura");
            this.btnNewFV.UseVisualStyleBackColor = true;
            this.btnNewFV.Click += new System.EventHandler(this.btnNewFV_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.CausesValidation = false;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(294, 6);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Padding = new System.Windows.Forms.Padding(2);
            this.btnRemove.Size = new System.Drawing.Size(38, 33);
            this.btnRemove.TabIndex = 4;
            this.toolTip.SetToolTip(this.btnRemove, "Usuń paragon/fakturę");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.CausesValidation = false;
            this.btnReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnReturn.Image")));
            this.btnReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReturn.Location = new System.Drawing.Point(211, 6);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Padding = new System.Windows.Forms.Padding(2);
            this.btnReturn.Size = new System.Drawing.Size(80, 33);
            this.btnReturn.TabIndex = 3;
            this.btnReturn.Text = "&Zwrot";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnReturn, "Korekta paragonu/faktury");
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnNew
            // 
            this.btnNew.CausesValidation = false;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(85, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Padding = new System.Windows.Forms.Padding(2);
            this.btnNew.Size = new System.Drawing.Size(60, 33);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "&PA";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnNew, "Nowy paragon");
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.CausesValidation = false;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(3, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(2);
            this.btnPrint.Size = new System.Drawing.Size(80, 33);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Drukuj";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnPrint, "Drukuj paragon");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panParagonyPar
            // 
            this.panParagonyPar.CausesValidation = false;
            this.panParagonyPar.Controls.Add(this.btnFilter);
            this.panParagonyPar.Controls.Add(this.chbOnlyOneUser);
            this.panParagonyPar.Controls.Add(this.cbMiesiac);
            this.panParagonyPar.Controls.Add(this.cbRokObr);
            this.panParagonyPar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panParagonyPar.Location = new System.Drawing.Point(3, 40);
            this.panParagonyPar.Name = "panParagonyPar";
            this.panParagonyPar.Size = new System.Drawing.Size(363, 34);
            this.panParagonyPar.TabIndex = 1;
            // 
            // btnFilter
            // 
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(326, 3);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Padding = new System.Windows.Forms.Padding(2);
            this.btnFilter.Size = new System.Drawing.Size(30, 30);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // chbOnlyOneUser
            // 
            this.chbOnlyOneUser.CausesValidation = false;
            this.chbOnlyOneUser.AutoSize = true;
            this.chbOnlyOneUser.Checked = true;
            this.chbOnlyOneUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOnlyOneUser.Location = new System.Drawing.Point(269, 9);
            this.chbOnlyOneUser.Name = "chbOnlyOneUser";
            this.chbOnlyOneUser.Size = new System.Drawing.Size(57, 21);
            this.chbOnlyOneUser.TabIndex = 2;
            this.chbOnlyOneUser.Text = "moje";
            this.chbOnlyOneUser.UseVisualStyleBackColor = true;
            this.chbOnlyOneUser.CheckedChanged += new System.EventHandler(this.chbOnlyOneUser_CheckedChanged);
            // 
            // cbMiesiac
            // 
            this.cbMiesiac.CausesValidation = false;
            this.cbMiesiac.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbMiesiac.FocusedForeColor = System.Drawing.Color.Black;
            this.cbMiesiac.FormattingEnabled = true;
            this.cbMiesiac.Items.AddRange(new object[] {
            "bieżący dzień",
            "styczeń",
            "luty",
            "marzec",
            "kwiecień",
            "maj",
            "czerwiec",
            "lipiec",
            "sierpień",
            "wrzesień",
            "październik",
            "listopad",
            "grudzień"});
            this.cbMiesiac.Location = new System.Drawing.Point(130, 7);
            this.cbMiesiac.Name = "cbMiesiac";
            this.cbMiesiac.Size = new System.Drawing.Size(133, 24);
            this.cbMiesiac.TabIndex = 1;
            this.cbMiesiac.SelectedIndexChanged += new System.EventHandler(this.cbMiesiac_SelectedIndexChanged);
            // 
            // cbRokObr
            // 
            this.cbRokObr.CausesValidation = false;
            this.cbRokObr.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbRokObr.FocusedForeColor = System.Drawing.Color.Black;
            this.cbRokObr.FormattingEnabled = true;
            this.cbRokObr.Location = new System.Drawing.Point(3, 7);
            this.cbRokObr.Name = "cbRokObr";
            this.cbRokObr.Size = new System.Drawing.Size(121, 24);
            this.cbRokObr.TabIndex = 0;
            this.cbRokObr.SelectedIndexChanged += new System.EventHandler(this.cbRokObr_SelectedIndexChanged);
            // 
            // lblParagony
            // 
            this.lblParagony.BackColor = System.Drawing.Color.Cornsilk;
            this.lblParagony.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParagony.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblParagony.ForeColor = System.Drawing.Color.Chocolate;
            this.lblParagony.Location = new System.Drawing.Point(3, 19);
            this.lblParagony.Name = "lblParagony";
            this.lblParagony.Size = new System.Drawing.Size(363, 21);
            this.lblParagony.TabIndex = 0;
            this.lblParagony.Text = "Paragony/faktury";
            this.lblParagony.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitCont);
            this.groupBox1.Controls.Add(this.lblTowary);
            this.groupBox1.Controls.Add(this.lblKlient);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(372, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(759, 656);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // splitCont
            // 
            this.splitCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitCont.IsSplitterFixed = true;
            this.splitCont.Location = new System.Drawing.Point(3, 61);
            this.splitCont.Name = "splitCont";
            this.splitCont.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCont.Panel1
            // 
            this.splitCont.Panel1.CausesValidation = false;
            this.splitCont.Panel1.Controls.Add(this.dgDetail);
            // 
            // splitCont.Panel2
            // 
            this.splitCont.Panel2.CausesValidation = false;
            this.splitCont.Panel2.Controls.Add(this.btnImportBufor);
            this.splitCont.Panel2.Controls.Add(this.lblBiezacyStan);
            this.splitCont.Panel2.Controls.Add(this.btnImportKolektor);
            this.splitCont.Panel2.Controls.Add(this.btnCeny);
            this.splitCont.Panel2.Controls.Add(this.btnCalcIlosc);
            this.splitCont.Panel2.Controls.Add(this.btnIndeksZnajdz);
            this.splitCont.Panel2.Controls.Add(this.btnGetWeight);
            this.splitCont.Panel2.Controls.Add(this.btnUpustTotal);
            this.splitCont.Panel2.Controls.Add(this.btnClear);
            this.splitCont.Panel2.Controls.Add(this.btnRemovePos);
            this.splitCont.Panel2.Controls.Add(this.btnAddPos);
            this.splitCont.Panel2.Controls.Add(this.lblJM);
            this.splitCont.Panel2.Controls.Add(this.tbIlosc);
            this.splitCont.Panel2.Controls.Add(this.lblIlosc);
            this.splitCont.Panel2.Controls.Add(this.tbCenaPoUp);
            this.splitCont.Panel2.Controls.Add(this.lblPoUpuscie);
            this.splitCont.Panel2.Controls.Add(this.tbUpust);
            this.splitCont.Panel2.Controls.Add(this.lblUpust);
            this.splitCont.Panel2.Controls.Add(this.tbCena);
            this.splitCont.Panel2.Controls.Add(this.lblCena);
            this.splitCont.Panel2.Controls.Add(this.tbNazwa);
            this.splitCont.Panel2.Controls.Add(this.tbIndeks);
            this.splitCont.Panel2.Controls.Add(this.lblTowar);
            this.splitCont.Size = new System.Drawing.Size(753, 592);
            this.splitCont.SplitterDistance = 451;
            this.splitCont.TabIndex = 3;
            // 
            // dgDetail
            // 
            this.dgDetail.CausesValidation = false;
            this.dgDetail.AllowUserToAddRows = false;
            this.dgDetail.AllowUserToDeleteRows = false;
            this.dgDetail.AllowUserToResizeColumns = false;
            this.dgDetail.AllowUserToResizeRows = false;
            this.dgDetail.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcNazwa,
            this.dgcIlosc,
            this.dgcJM,
            this.dgcCena,
            this.dgcUp,
            this.dgcVAT,
            this.dgcWartosc});
            this.dgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgDetail.GridColor = System.Drawing.Color.AliceBlue;
            this.dgDetail.Location = new System.Drawing.Point(0, 0);
            this.dgDetail.MultiSelect = false;
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.ReadOnly = true;
            this.dgDetail.RowHeadersWidth = 15;
            this.dgDetail.ShowCellErrors = false;
            this.dgDetail.ShowCellToolTips = false;
            this.dgDetail.ShowEditingIcon = false;
            this.dgDetail.ShowRowErrors = false;
            this.dgDetail.Size = new System.Drawing.Size(753, 451);
            this.dgDetail.TabIndex = 0;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.HeaderText = "Nazwa";
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.ReadOnly = true;
            // 
            // dgcIlosc
            // 
            this.dgcIlosc.DataPropertyName = "Ilosc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            this.dgcIlosc.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcIlosc.HeaderText = "Ilość";
            this.dgcIlosc.Name = "dgcIlosc";
            this.dgcIlosc.ReadOnly = true;
            this.dgcIlosc.Width = 80;
            // 
            // dgcJM
            // 
            this.dgcJM.DataPropertyName = "JM";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcJM.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgcJM.HeaderText = "JM";
            this.dgcJM.Name = "dgcJM";
            this.dgcJM.ReadOnly = true;
            this.dgcJM.Width = 40;
            // 
            // dgcCena
            // 
            this.dgcCena.DataPropertyName = "Cena";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.dgcCena.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgcCena.HeaderText = "Cena";
            this.dgcCena.Name = "dgcCena";
            this.dgcCena.ReadOnly = true;
            // 
            // dgcUp
            // 
            this.dgcUp.DataPropertyName = "Upust";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.dgcUp.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgcUp.HeaderText = "Up %";
            this.dgcUp.Name = "dgcUp";
            this.dgcUp.ReadOnly = true;
            this.dgcUp.Width = 40;
            // 
            // dgcVAT
            // 
            this.dgcVAT.DataPropertyName = "VAT";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcVAT.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgcVAT.HeaderText = "VAT";
            this.dgcVAT.Name = "dgcVAT";
            this.dgcVAT.ReadOnly = true;
            this.dgcVAT.Width = 45;
            // 
            // dgcWartosc
            // 
            this.dgcWartosc.DataPropertyName = "WartoscZVAT";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle13.Format = "N2";
            this.dgcWartosc.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgcWartosc.HeaderText = "Wartość";
            this.dgcWartosc.Name = "dgcWartosc";
            this.dgcWartosc.ReadOnly = true;
            // 
            // btnImportBufor
            // 
            this.btnImportBufor.CausesValidation = false;
            this.btnImportBufor.Image = ((System.Drawing.Image)(resources.GetObject("btnImportBufor.Image")));
            this.btnImportBufor.Location = new System.Drawing.Point(344, 99);
            this.btnImportBufor.Name = "btnImportBufor";
            this.btnImportBufor.Padding = new System.Windows.Forms.Padding(2);
            this.btnImportBufor.Size = new System.Drawing.Size(38, 33);
            this.btnImportBufor.TabIndex = 21;
            this.btnImportBufor.TabStop = false;
            this.toolTip.SetToolTip(this.btnImportBufor, "Import z bufora");
            this.btnImportBufor.UseVisualStyleBackColor = true;
            this.btnImportBufor.Click += new System.EventHandler(this.btnImportBufor_Click);
            // 
            // lblBiezacyStan
            // 
            this.lblBiezacyStan.AutoSize = true;
            this.lblBiezacyStan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBiezacyStan.Location = new System.Drawing.Point(316, 68);
            this.lblBiezacyStan.Name = "lblBiezacyStan";
            this.lblBiezacyStan.Size = new System.Drawing.Size(105, 17);
            this.lblBiezacyStan.TabIndex = 20;
            this.lblBiezacyStan.Text = "Bieżący stan:";
            this.lblBiezacyStan.Visible = false;
            // 
            // btnImportKolektor
            // 
            this.btnImportKolektor.CausesValidation = false;
            this.btnImportKolektor.Image = ((System.Drawing.Image)(resources.GetObject("btnImportKolektor.Image")));
            this.btnImportKolektor.Location = new System.Drawing.Point(300, 99);
            this.btnImportKolektor.Name = "btnImportKolektor";
            this.btnImportKolektor.Padding = new System.Windows.Forms.Padding(2);
            this.btnImportKolektor.Size = new System.Drawing.Size(38, 33);
            this.btnImportKolektor.TabIndex = 19;
            this.btnImportKolektor.TabStop = false;
            this.toolTip.SetToolTip(this.btnImportKolektor, "Import z kolektora");
            this.btnImportKolektor.UseVisualStyleBackColor = true;
            this.btnImportKolektor.Click += new System.EventHandler(this.btnImportKolektor_Click);
            // 
            // btnCeny
            // 
            this.btnCeny.FlatAppearance.BorderSize = 0;
            this.btnCeny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCeny.Image = ((System.Drawing.Image)(resources.GetObject("btnCeny.Image")));
            this.btnCeny.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCeny.Location = new System.Drawing.Point(55, 36);
            this.btnCeny.Menu = this.cmsCeny;
            this.btnCeny.Name = "btnCeny";
            this.btnCeny.Size = new System.Drawing.Size(41, 23);
            this.btnCeny.SplitWidth = 18;
            this.btnCeny.TabIndex = 3;
            this.btnCeny.TabStop = false;
            this.btnCeny.UseVisualStyleBackColor = true;
            this.btnCeny.Visible = false;
            // 
            // cmsCeny
            // 
            this.cmsCeny.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsCeny_Centralna,
            this.cmsCeny_Segment});
            this.cmsCeny.Name = "cmsCeny";
            this.cmsCeny.Size = new System.Drawing.Size(92, 48);
            this.cmsCeny.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCeny_Opening);
            // 
            // cmsCeny_Centralna
            // 
            this.cmsCeny_Centralna.Name = "cmsCeny_Centralna";
            this.cmsCeny_Centralna.Size = new System.Drawing.Size(91, 22);
            this.cmsCeny_Centralna.Text = "CE:";
            this.cmsCeny_Centralna.Click += new System.EventHandler(this.cmsCeny_Centralna_Click);
            // 
            // cmsCeny_Segment
            // 
            this.cmsCeny_Segment.Name = "cmsCeny_Segment";
            this.cmsCeny_Segment.Size = new System.Drawing.Size(91, 22);
            this.cmsCeny_Segment.Text = "SR:";
            this.cmsCeny_Segment.Click += new System.EventHandler(this.cmsCeny_Segment_Click);
            // 
            // btnCalcIlosc
            // 
            this.btnCalcIlosc.FlatAppearance.BorderSize = 0;
            this.btnCalcIlosc.Image = ((System.Drawing.Image)(resources.GetObject("btnCalcIlosc.Image")));
            this.btnCalcIlosc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalcIlosc.Location = new System.Drawing.Point(256, 60);
            this.btnCalcIlosc.Menu = this.cmsCalc;
            this.btnCalcIlosc.Name = "btnCalcIlosc";
            this.btnCalcIlosc.Size = new System.Drawing.Size(50, 33);
            this.btnCalcIlosc.SplitWidth = 18;
            this.btnCalcIlosc.TabIndex = 18;
            this.btnCalcIlosc.TabStop = false;
            this.toolTip.SetToolTip(this.btnCalcIlosc, "Alt-C rozwija menu");
            this.btnCalcIlosc.UseVisualStyleBackColor = true;
            // 
            // cmsCalc
            // 
            this.cmsCalc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsCalc_Kalkulator,
            this.cmsCalc_Opakowania});
            this.cmsCalc.Name = "cmsCalc";
            this.cmsCalc.Size = new System.Drawing.Size(202, 48);
            // 
            // cmsCalc_Kalkulator
            // 
            this.cmsCalc_Kalkulator.Name = "cmsCalc_Kalkulator";
            this.cmsCalc_Kalkulator.Size = new System.Drawing.Size(201, 22);
            this.cmsCalc_Kalkulator.Text = "Kalkulator";
            this.cmsCalc_Kalkulator.Click += new System.EventHandler(this.cmsCalc_Kalkulator_Click);
            // 
            // cmsCalc_Opakowania
            // 
            this.cmsCalc_Opakowania.Name = "cmsCalc_Opakowania";
            this.cmsCalc_Opakowania.Size = new System.Drawing.Size(201, 22);
            this.cmsCalc_Opakowania.Text = "Przeliczanie z opakowań";
            this.cmsCalc_Opakowania.Click += new System.EventHandler(this.cmsCalc_Opakowania_Click);
            // 
            // btnIndeksZnajdz
            // 
            this.btnIndeksZnajdz.CausesValidation = false;
            this.btnIndeksZnajdz.FlatAppearance.BorderSize = 0;
            this.btnIndeksZnajdz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIndeksZnajdz.Image = ((System.Drawing.Image)(resources.GetObject("btnIndeksZnajdz.Image")));
            this.btnIndeksZnajdz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIndeksZnajdz.Location = new System.Drawing.Point(56, 7);
            this.btnIndeksZnajdz.Name = "btnIndeksZnajdz";
            this.btnIndeksZnajdz.Size = new System.Drawing.Size(22, 23);
            this.btnIndeksZnajdz.TabIndex = 17;
            this.btnIndeksZnajdz.TabStop = false;
            this.btnIndeksZnajdz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnIndeksZnajdz, "Alt-S - wywołuje szukanie");
            this.btnIndeksZnajdz.UseVisualStyleBackColor = true;
            this.btnIndeksZnajdz.Click += new System.EventHandler(this.btnIndeksZnajdz_Click);
            // 
            // btnGetWeight
            // 
            this.btnGetWeight.Image = ((System.Drawing.Image)(resources.GetObject("btnGetWeight.Image")));
            this.btnGetWeight.Location = new System.Drawing.Point(213, 60);
            this.btnGetWeight.Name = "btnGetWeight";
            this.btnGetWeight.Padding = new System.Windows.Forms.Padding(2);
            this.btnGetWeight.Size = new System.Drawing.Size(38, 33);
            this.btnGetWeight.TabIndex = 12;
            this.btnGetWeight.TabStop = false;
            this.btnGetWeight.UseVisualStyleBackColor = true;
            this.btnGetWeight.Click += new System.EventHandler(this.btnGetWeight_Click);
            // 
            // btnUpustTotal
            // 
            this.btnUpustTotal.CausesValidation = false;
            this.btnUpustTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnUpustTotal.Image")));
            this.btnUpustTotal.Location = new System.Drawing.Point(256, 99);
            this.btnUpustTotal.Name = "btnUpustTotal";
            this.btnUpustTotal.Padding = new System.Windows.Forms.Padding(2);
            this.btnUpustTotal.Size = new System.Drawing.Size(38, 33);
            this.btnUpustTotal.TabIndex = 16;
            this.toolTip.SetToolTip(this.btnUpustTotal, "Dodaj upust do wszystkich pozycji paragonu");
            this.btnUpustTotal.UseVisualStyleBackColor = true;
            this.btnUpustTotal.Click += new System.EventHandler(this.btnUpustTotal_Click);
            // 
            // btnClear
            // 
            this.btnClear.CausesValidation = false;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(212, 99);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new System.Windows.Forms.Padding(2);
            this.btnClear.Size = new System.Drawing.Size(38, 33);
            this.btnClear.TabIndex = 15;
            this.toolTip.SetToolTip(this.btnClear, "Wyczyść bieżący wybór towaru/ceny/ilości");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemovePos
            // 
            this.btnRemovePos.CausesValidation = false;
            this.btnRemovePos.Image = ((System.Drawing.Image)(resources.GetObject("btnRemovePos.Image")));
            this.btnRemovePos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemovePos.Location = new System.Drawing.Point(115, 99);
            this.btnRemovePos.Name = "btnRemovePos";
            this.btnRemovePos.Padding = new System.Windows.Forms.Padding(2);
            this.btnRemovePos.Size = new System.Drawing.Size(91, 33);
            this.btnRemovePos.TabIndex = 14;
            this.btnRemovePos.Text = "&Usuń";
            this.btnRemovePos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnRemovePos, "Usuń wybraną pozycję z paragonu");
            this.btnRemovePos.UseVisualStyleBackColor = true;
            this.btnRemovePos.Click += new System.EventHandler(this.btnRemovePos_Click);
            // 
            // btnAddPos
            // 
            this.btnAddPos.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPos.Image")));
            this.btnAddPos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddPos.Location = new System.Drawing.Point(17, 99);
            this.btnAddPos.Name = "btnAddPos";
            this.btnAddPos.Padding = new System.Windows.Forms.Padding(2);
            this.btnAddPos.Size = new System.Drawing.Size(91, 33);
            this.btnAddPos.TabIndex = 13;
            this.btnAddPos.Text = "&Dodaj";
            this.btnAddPos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnAddPos, "Dodaj nową pozycję do paragonu");
            this.btnAddPos.UseVisualStyleBackColor = true;
            this.btnAddPos.Click += new System.EventHandler(this.btnAddPos_Click);
            // 
            // lblJM
            // 
            this.lblJM.Location = new System.Drawing.Point(42, 68);
            this.lblJM.Name = "lblJM";
            this.lblJM.Size = new System.Drawing.Size(41, 17);
            this.lblJM.TabIndex = 11;
            this.lblJM.Text = "..";
            // 
            // tbIlosc
            // 
            this.tbIlosc.AutoSelectText = false;
            this.tbIlosc.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbIlosc.FocusedForeColor = System.Drawing.Color.Black;
            this.tbIlosc.Hint = null;
            this.tbIlosc.HintForeColor = System.Drawing.Color.Gray;
            this.tbIlosc.Location = new System.Drawing.Point(102, 65);
            this.tbIlosc.Name = "tbIlosc";
            this.tbIlosc.Size = new System.Drawing.Size(105, 23);
            this.tbIlosc.TabIndex = 10;
            this.tbIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIlosc.Leave += new System.EventHandler(this.tbIlosc_Leave);
            this.tbIlosc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbIlosc_MouseDoubleClick);
            this.tbIlosc.Validating += new System.ComponentModel.CancelEventHandler(this.tbIlosc_Validating);
            this.tbIlosc.Validated += new System.EventHandler(this.tbIlosc_Validated);
            // 
            // lblIlosc
            // 
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(8, 68);
            this.lblIlosc.Name = "lblIlosc";
            this.lblIlosc.Size = new System.Drawing.Size(36, 17);
            this.lblIlosc.TabIndex = 9;
            this.lblIlosc.Text = "&Ilość";
            // 
            // tbCenaPoUp
            // 
            this.tbCenaPoUp.AutoSelectText = false;
            this.tbCenaPoUp.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbCenaPoUp.FocusedForeColor = System.Drawing.Color.Black;
            this.tbCenaPoUp.Hint = null;
            this.tbCenaPoUp.HintForeColor = System.Drawing.Color.Gray;
            this.tbCenaPoUp.Location = new System.Drawing.Point(421, 36);
            this.tbCenaPoUp.Name = "tbCenaPoUp";
            this.tbCenaPoUp.Size = new System.Drawing.Size(105, 23);
            this.tbCenaPoUp.TabIndex = 8;
            this.tbCenaPoUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCenaPoUp.TextChanged += new System.EventHandler(this.tbCenaPoUp_TextChanged);
            // 
            // lblPoUpuscie
            // 
            this.lblPoUpuscie.AutoSize = true;
            this.lblPoUpuscie.Location = new System.Drawing.Point(316, 39);
            this.lblPoUpuscie.Name = "lblPoUpuscie";
            this.lblPoUpuscie.Size = new System.Drawing.Size(102, 17);
            this.lblPoUpuscie.TabIndex = 7;
            this.lblPoUpuscie.Text = "% - po upuście";
            // 
            // tbUpust
            // 
            this.tbUpust.AutoSelectText = false;
            this.tbUpust.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUpust.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUpust.Hint = null;
            this.tbUpust.HintForeColor = System.Drawing.Color.Gray;
            this.tbUpust.Location = new System.Drawing.Point(260, 36);
            this.tbUpust.Name = "tbUpust";
            this.tbUpust.Size = new System.Drawing.Size(52, 23);
            this.tbUpust.TabIndex = 6;
            this.tbUpust.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUpust.TextChanged += new System.EventHandler(this.tbUpust_TextChanged);
            this.tbUpust.Validating += new System.ComponentModel.CancelEventHandler(this.tbUpust_Validating);
            this.tbUpust.Validated += new System.EventHandler(this.tbUpust_Validated);
            // 
            // lblUpust
            // 
            this.lblUpust.AutoSize = true;
            this.lblUpust.Location = new System.Drawing.Point(215, 39);
            this.lblUpust.Name = "lblUpust";
            this.lblUpust.Size = new System.Drawing.Size(45, 17);
            this.lblUpust.TabIndex = 5;
            this.lblUpust.Text = "U&pust";
            // 
            // tbCena
            // 
            this.tbCena.AutoSelectText = false;
            this.tbCena.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbCena.FocusedForeColor = System.Drawing.Color.Black;
            this.tbCena.Hint = null;
            this.tbCena.HintForeColor = System.Drawing.Color.Gray;
            this.tbCena.Location = new System.Drawing.Point(102, 36);
            this.tbCena.Name = "tbCena";
            this.tbCena.Size = new System.Drawing.Size(105, 23);
            this.tbCena.TabIndex = 4;
            this.tbCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.tbCena, "Alt-C wywołuje ceny gdy opcja pozwala na wybór");
            this.tbCena.TextChanged += new System.EventHandler(this.tbCena_TextChanged);
            this.tbCena.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbCena_MouseDoubleClick);
            // 
            // lblCena
            // 
            this.lblCena.AutoSize = true;
            this.lblCena.Location = new System.Drawing.Point(8, 39);
            this.lblCena.Name = "lblCena";
            this.lblCena.Size = new System.Drawing.Size(41, 17);
            this.lblCena.TabIndex = 3;
            this.lblCena.Text = "&Cena";
            // 
            // tbNazwa
            // 
            this.tbNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNazwa.AutoSelectText = false;
            this.tbNazwa.BackColor = System.Drawing.SystemColors.Control;
            this.tbNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwa.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwa.Hint = null;
            this.tbNazwa.HintForeColor = System.Drawing.Color.Gray;
            this.tbNazwa.Location = new System.Drawing.Point(256, 7);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.ReadOnly = true;
            this.tbNazwa.Size = new System.Drawing.Size(494, 23);
            this.tbNazwa.TabIndex = 2;
            this.tbNazwa.TabStop = false;
            // 
            // tbIndeks
            // 
            this.tbIndeks.AutoSelectText = false;
            this.tbIndeks.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbIndeks.FocusedForeColor = System.Drawing.Color.Black;
            this.tbIndeks.Hint = null;
            this.tbIndeks.HintForeColor = System.Drawing.Color.Gray;
            this.errorProv.SetIconAlignment(this.tbIndeks, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.tbIndeks.Location = new System.Drawing.Point(102, 7);
            this.tbIndeks.Name = "tbIndeks";
            this.tbIndeks.Size = new System.Drawing.Size(148, 23);
            this.tbIndeks.TabIndex = 1;
            this.tbIndeks.Enter += new System.EventHandler(this.tbIndeks_Enter);
            this.tbIndeks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbIndeks_MouseDoubleClick);
            this.tbIndeks.Validating += new System.ComponentModel.CancelEventHandler(this.tbIndeks_Validating);
            this.tbIndeks.Validated += new System.EventHandler(this.tbIndeks_Validated);
            // 
            // lblTowar
            // 
            this.lblTowar.AutoSize = true;
            this.lblTowar.Location = new System.Drawing.Point(8, 10);
            this.lblTowar.Name = "lblTowar";
            this.lblTowar.Size = new System.Drawing.Size(47, 17);
            this.lblTowar.TabIndex = 0;
            this.lblTowar.Text = "&Towar";
            // 
            // lblTowary
            // 
            this.lblTowary.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTowary.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTowary.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTowary.ForeColor = System.Drawing.Color.Navy;
            this.lblTowary.Location = new System.Drawing.Point(3, 40);
            this.lblTowary.Name = "lblTowary";
            this.lblTowary.Size = new System.Drawing.Size(753, 21);
            this.lblTowary.TabIndex = 1;
            this.lblTowary.Text = "Towary/usługi";
            this.lblTowary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKlient
            // 
            this.lblKlient.BackColor = System.Drawing.Color.OldLace;
            this.lblKlient.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKlient.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKlient.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKlient.Location = new System.Drawing.Point(3, 19);
            this.lblKlient.Name = "lblKlient";
            this.lblKlient.Size = new System.Drawing.Size(753, 21);
            this.lblKlient.TabIndex = 0;
            this.lblKlient.Text = "...";
            this.lblKlient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerLic
            // 
            this.timerLic.Interval = 30000;
            this.timerLic.Tick += new System.EventHandler(this.timerLic_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Tahoma", 10F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLoggedUser,
            this.lblCurrentConnection,
            this.lblCurrMag,
            this.lblSpace,
            this.lblLicencja});
            this.statusStrip.Location = new System.Drawing.Point(3, 720);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 30, 0);
            this.statusStrip.Size = new System.Drawing.Size(1128, 24);
            this.statusStrip.TabIndex = 8;
            this.statusStrip.Text = "stsStrip";
            // 
            // lblLoggedUser
            // 
            this.lblLoggedUser.BackColor = System.Drawing.SystemColors.Info;
            this.lblLoggedUser.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblLoggedUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLoggedUser.Name = "lblLoggedUser";
            this.lblLoggedUser.Size = new System.Drawing.Size(151, 19);
            this.lblLoggedUser.Text = "Witaj, zalogowany @";
            // 
            // lblCurrentConnection
            // 
            this.lblCurrentConnection.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblCurrentConnection.DoubleClickEnabled = true;
            this.lblCurrentConnection.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblCurrentConnection.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblCurrentConnection.Image = ((System.Drawing.Image)(resources.GetObject("lblCurrentConnection.Image")));
            this.lblCurrentConnection.Name = "lblCurrentConnection";
            this.lblCurrentConnection.Size = new System.Drawing.Size(105, 19);
            this.lblCurrentConnection.Text = "Połączenie..";
            this.lblCurrentConnection.DoubleClick += new System.EventHandler(this.lblCurrentConnection_DoubleClick);
            // 
            // lblCurrMag
            // 
            this.lblCurrMag.BackColor = System.Drawing.Color.Beige;
            this.lblCurrMag.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblCurrMag.ForeColor = System.Drawing.Color.Firebrick;
            this.lblCurrMag.Image = ((System.Drawing.Image)(resources.GetObject("lblCurrMag.Image")));
            this.lblCurrMag.Name = "lblCurrMag";
            this.lblCurrMag.Size = new System.Drawing.Size(102, 19);
            this.lblCurrMag.Text = "Magazyn ...";
            // 
            // lblSpace
            // 
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(662, 19);
            this.lblSpace.Spring = true;
            // 
            // lblLicencja
            // 
            this.lblLicencja.Name = "lblLicencja";
            this.lblLicencja.Size = new System.Drawing.Size(77, 19);
            this.lblLicencja.Text = "Licencja - ?";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(1134, 747);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbLeft);
            this.Controls.Add(this.gbTop);
            this.Controls.Add(this.statusStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(860, 600);
            this.Name = "F_Main";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalneVo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Main_FormClosed);
            this.Shown += new System.EventHandler(this.F_Main_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Main_KeyDown);
            this.gbTop.ResumeLayout(false);
            this.cmsUstawienia.ResumeLayout(false);
            this.panSuma.ResumeLayout(false);
            this.panSuma.PerformLayout();
            this.gbLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgParagony)).EndInit();
            this.panKlawisze.ResumeLayout(false);
            this.panParagonyPar.ResumeLayout(false);
            this.panParagonyPar.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.splitCont.Panel1.ResumeLayout(false);
            this.splitCont.Panel2.ResumeLayout(false);
            this.splitCont.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCont)).EndInit();
            this.splitCont.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
            this.cmsCeny.ResumeLayout(false);
            this.cmsCalc.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

}
}
