namespace TorsaTec
{
    partial class F_WyborIndeksu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_WyborIndeksu));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panTopParam = new System.Windows.Forms.Panel();
            this.chbTylkoZeStanem = new System.Windows.Forms.CheckBox();
            this.lblToRefresh = new System.Windows.Forms.Label();
            this.chbSzukajOdPocz = new System.Windows.Forms.CheckBox();
            this.tbSearchText = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwaWprowadzana = new System.Windows.Forms.Label();
            this.bindingNavi = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCount = new System.Windows.Forms.ToolStripLabel();
            this.bindingNaviMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNaviMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.bindingNaviPosition = new System.Windows.Forms.ToolStripTextBox();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNaviMoveNext = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.sep3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExportToCSV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnGridSetting = new System.Windows.Forms.ToolStripDropDownButton();
            this.sep5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnWybierz = new System.Windows.Forms.ToolStripButton();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.sep6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.stockTimer = new System.Windows.Forms.Timer(this.components);
            this.panTop = new System.Windows.Forms.Panel();
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.dgcWK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcAkronim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKodKreskowy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcJM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcStan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCenaZbytuBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNr_Katalog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSzerokosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDlugosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWysokosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panBottom = new System.Windows.Forms.Panel();
            this.dgDetail = new System.Windows.Forms.DataGridView();
            this.dgcdNrDokum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcdDataDostawy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcdKodDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcdStan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcdCenaEwid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcdNrPartii = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.llbBottomInfo = new System.Windows.Forms.Label();
            this.panTopParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
            this.bindingNavi.SuspendLayout();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // panTopParam
            // 
            this.panTopParam.Controls.Add(this.chbTylkoZeStanem);
            this.panTopParam.Controls.Add(this.lblToRefresh);
            this.panTopParam.Controls.Add(this.chbSzukajOdPocz);
            this.panTopParam.Controls.Add(this.tbSearchText);
            this.panTopParam.Controls.Add(this.lblNazwaWprowadzana);
            this.panTopParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTopParam.Location = new System.Drawing.Point(0, 0);
            this.panTopParam.Name = "panTopParam";
            this.panTopParam.Size = new System.Drawing.Size(1090, 33);
            this.panTopParam.TabIndex = 0;
            // 
            // chbTylkoZeStanem
            // 
            this.chbTylkoZeStanem.AutoSize = true;
            this.chbTylkoZeStanem.Checked = true;
            this.chbTylkoZeStanem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbTylkoZeStanem.Location = new System.Drawing.Point(735, 9);
            this.chbTylkoZeStanem.Name = "chbTylkoZeStanem";
            this.chbTylkoZeStanem.Size = new System.Drawing.Size(125, 21);
            this.chbTylkoZeStanem.TabIndex = 4;
            this.chbTylkoZeStanem.Text = "&tylko ze stanem";
            this.chbTylkoZeStanem.UseVisualStyleBackColor = true;
            this.chbTylkoZeStanem.CheckedChanged += new System.EventHandler(this.chbTylkoZeStanem_CheckedChanged);
            // 
            // lblToRefresh
            // 
            this.lblToRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblToRefresh.Location = new System.Drawing.Point(854, 10);
            this.lblToRefresh.Name = "lblToRefresh";
            this.lblToRefresh.Size = new System.Drawing.Size(233, 17);
            this.lblToRefresh.TabIndex = 3;
            this.lblToRefresh.Text = "..";
            this.lblToRefresh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chbSzukajOdPocz
            // 
            this.chbSzukajOdPocz.AutoSize = true;
            this.chbSzukajOdPocz.Location = new System.Drawing.Point(581, 9);
            this.chbSzukajOdPocz.Name = "chbSzukajOdPocz";
            this.chbSzukajOdPocz.Size = new System.Drawing.Size(148, 21);
            this.chbSzukajOdPocz.TabIndex = 2;
            this.chbSzukajOdPocz.Text = "szu&kaj od początku";
            this.chbSzukajOdPocz.UseVisualStyleBackColor = true;
            this.chbSzukajOdPocz.CheckedChanged += new System.EventHandler(this.chbSzukajOdPocz_CheckedChanged);
            // 
            // tbSearchText
            // 
            this.tbSearchText.AllowProcessEnterKey = true;
            this.tbSearchText.AutoSelectText = false;
            this.tbSearchText.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSearchText.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSearchText.Location = new System.Drawing.Point(359, 7);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(216, 23);
            this.tbSearchText.TabIndex = 1;
            // 
            // lblNazwaWprowadzana
            // 
            this.lblNazwaWprowadzana.AutoSize = true;
            this.lblNazwaWprowadzana.Location = new System.Drawing.Point(12, 9);
            this.lblNazwaWprowadzana.Name = "lblNazwaWprowadzana";
            this.lblNazwaWprowadzana.Size = new System.Drawing.Size(341, 17);
            this.lblNazwaWprowadzana.TabIndex = 0;
            this.lblNazwaWprowadzana.Text = "&Podaj fragment nazwy, indeksu lub kodu kreskowego";
            // 
            // bindingNavi
            // 
            this.bindingNavi.AddNewItem = null;
            this.bindingNavi.CountItem = this.bindingNavigatorCount;
            this.bindingNavi.CountItemFormat = "z {0}";
            this.bindingNavi.DeleteItem = null;
            this.bindingNavi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNaviMoveFirst,
            this.sep1,
            this.bindingNaviMovePrevious,
            this.bindingNaviPosition,
            this.bindingNavigatorCount,
            this.sep2,
            this.bindingNaviMoveNext,
            this.bindingNavigatorMoveLastItem,
            this.sep3,
            this.btnExportToCSV,
            this.toolStripSeparator1,
            this.btnGridSetting,
            this.sep5,
            this.btnWybierz,
            this.btnExit,
            this.sep6,
            this.btnRefresh});
            this.bindingNavi.Location = new System.Drawing.Point(0, 33);
            this.bindingNavi.MoveFirstItem = this.bindingNaviMoveFirst;
            this.bindingNavi.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavi.MoveNextItem = this.bindingNaviMoveNext;
            this.bindingNavi.MovePreviousItem = this.bindingNaviMovePrevious;
            this.bindingNavi.Name = "bindingNavi";
            this.bindingNavi.PositionItem = this.bindingNaviPosition;
            this.bindingNavi.Size = new System.Drawing.Size(1090, 25);
            this.bindingNavi.TabIndex = 6;
            this.bindingNavi.Text = "Nawigacja";
            // 
            // bindingNavigatorCount
            // 
            this.bindingNavigatorCount.Name = "bindingNavigatorCount";
            this.bindingNavigatorCount.Size = new System.Drawing.Size(29, 22);
            this.bindingNavigatorCount.Text = "z {0}";
            this.bindingNavigatorCount.ToolTipText = "Całkowita liczba rekordów";
            // 
            // bindingNaviMoveFirst
            // 
            this.bindingNaviMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveFirst.Image")));
            this.bindingNaviMoveFirst.Name = "bindingNaviMoveFirst";
            this.bindingNaviMoveFirst.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMoveFirst.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMoveFirst.Text = "Pierwszy rekord";
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNaviMovePrevious
            // 
            this.bindingNaviMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMovePrevious.Image")));
            this.bindingNaviMovePrevious.Name = "bindingNaviMovePrevious";
            this.bindingNaviMovePrevious.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMovePrevious.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMovePrevious.Text = "Poprzedni rekord";
            // 
            // bindingNaviPosition
            // 
            this.bindingNaviPosition.AccessibleName = "Position";
            this.bindingNaviPosition.AutoSize = false;
            this.bindingNaviPosition.Name = "bindingNaviPosition";
            this.bindingNaviPosition.Size = new System.Drawing.Size(77, 23);
            this.bindingNaviPosition.Text = "0";
            this.bindingNaviPosition.ToolTipText = "Bieżąca pozycja";
            // 
            // sep2
            // 
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNaviMoveNext
            // 
            this.bindingNaviMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveNext.Image")));
            this.bindingNaviMoveNext.Name = "bindingNaviMoveNext";
            this.bindingNaviMoveNext.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMoveNext.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMoveNext.Text = "Następny rekord";
            this.bindingNaviMoveNext.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
            // 
            // sep3
            // 
            this.sep3.Name = "sep3";
            this.sep3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExportToCSV
            // 
            this.btnExportToCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExportToCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToCSV.Image")));
            this.btnExportToCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportToCSV.Name = "btnExportToCSV";
            this.btnExportToCSV.Size = new System.Drawing.Size(23, 22);
            this.btnExportToCSV.Text = "Eksportuj dane do CSV";
            this.btnExportToCSV.Click += new System.EventHandler(this.btnExportToCSV_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnGridSetting
            // 
            this.btnGridSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGridSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnGridSetting.Image")));
            this.btnGridSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGridSetting.Name = "btnGridSetting";
            this.btnGridSetting.Size = new System.Drawing.Size(29, 22);
            this.btnGridSetting.Text = "Ukryj/pokaż kolumny";
            // 
            // sep5
            // 
            this.sep5.Name = "sep5";
            this.sep5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnWybierz
            // 
            this.btnWybierz.Image = ((System.Drawing.Image)(resources.GetObject("btnWybierz.Image")));
            this.btnWybierz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWybierz.Name = "btnWybierz";
            this.btnWybierz.Size = new System.Drawing.Size(69, 22);
            this.btnWybierz.Text = "&Wybierz";
            this.btnWybierz.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
            // 
            // btnExit
            // 
            this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(23, 22);
            this.btnExit.Text = "Zamknij okno";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // sep6
            // 
            this.sep6.Name = "sep6";
            this.sep6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.Text = "Odśwież";
            this.btnRefresh.ToolTipText = "F6 - Odśwież";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // bgw
            // 
            this.bgw.WorkerSupportsCancellation = true;
            this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // stockTimer
            // 
            this.stockTimer.Interval = 1000;
            this.stockTimer.Tick += new System.EventHandler(this.stockTimer_Tick);
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.dgMain);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTop.Location = new System.Drawing.Point(0, 58);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(1090, 363);
            this.panTop.TabIndex = 7;
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcWK,
            this.dgcIndeks,
            this.dgcAkronim,
            this.dgcKodKreskowy,
            this.dgcNazwa,
            this.dgcOpis,
            this.dgcJM,
            this.dgcStan,
            this.dgcCenaZbytuBrutto,
            this.dgcNr_Katalog,
            this.dgcSzerokosc,
            this.dgcDlugosc,
            this.dgcWysokosc});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.ReadOnly = true;
            this.dgMain.RowHeadersWidth = 25;
            this.dgMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMain.Size = new System.Drawing.Size(1090, 363);
            this.dgMain.StandardTab = true;
            this.dgMain.TabIndex = 6;
            this.dgMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMain_CellDoubleClick);
            this.dgMain.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgMain_ColumnHeaderMouseClick);
            // 
            // dgcWK
            // 
            this.dgcWK.DataPropertyName = "WK";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcWK.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcWK.FillWeight = 40F;
            this.dgcWK.HeaderText = "WK";
            this.dgcWK.Name = "dgcWK";
            this.dgcWK.ReadOnly = true;
            this.dgcWK.Width = 40;
            // 
            // dgcIndeks
            // 
            this.dgcIndeks.DataPropertyName = "Indeks";
            this.dgcIndeks.FillWeight = 120F;
            this.dgcIndeks.HeaderText = "Indeks";
            this.dgcIndeks.Name = "dgcIndeks";
            this.dgcIndeks.ReadOnly = true;
            this.dgcIndeks.Width = 120;
            // 
            // dgcAkronim
            // 
            this.dgcAkronim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcAkronim.DataPropertyName = "Akronim";
            this.dgcAkronim.FillWeight = 50F;
            this.dgcAkronim.HeaderText = "Akronim";
            this.dgcAkronim.MinimumWidth = 80;
            this.dgcAkronim.Name = "dgcAkronim";
            this.dgcAkronim.ReadOnly = true;
            // 
            // dgcKodKreskowy
            // 
            this.dgcKodKreskowy.DataPropertyName = "KodKreskowy";
            this.dgcKodKreskowy.HeaderText = "Kod kreskowy";
            this.dgcKodKreskowy.MinimumWidth = 120;
            this.dgcKodKreskowy.Name = "dgcKodKreskowy";
            this.dgcKodKreskowy.ReadOnly = true;
            this.dgcKodKreskowy.Width = 120;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.FillWeight = 150F;
            this.dgcNazwa.HeaderText = "Nazwa";
            this.dgcNazwa.MinimumWidth = 150;
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.ReadOnly = true;
            // 
            // dgcOpis
            // 
            this.dgcOpis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcOpis.DataPropertyName = "Opis";
            this.dgcOpis.FillWeight = 120F;
            this.dgcOpis.HeaderText = "Opis";
            this.dgcOpis.MinimumWidth = 120;
            this.dgcOpis.Name = "dgcOpis";
            this.dgcOpis.ReadOnly = true;
            // 
            // dgcJM
            // 
            this.dgcJM.DataPropertyName = "JM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcJM.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcJM.FillWeight = 50F;
            this.dgcJM.HeaderText = "JM";
            this.dgcJM.Name = "dgcJM";
            this.dgcJM.ReadOnly = true;
            this.dgcJM.Width = 50;
            // 
            // dgcStan
            // 
            this.dgcStan.DataPropertyName = "Stan";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N3";
            this.dgcStan.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcStan.FillWeight = 80F;
            this.dgcStan.HeaderText = "Stan";
            this.dgcStan.Name = "dgcStan";
            this.dgcStan.ReadOnly = true;
            this.dgcStan.Width = 80;
            // 
            // dgcCenaZbytuBrutto
            // 
            this.dgcCenaZbytuBrutto.DataPropertyName = "CenaZBytuBrutto";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.dgcCenaZbytuBrutto.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcCenaZbytuBrutto.HeaderText = "Cena sprz.";
            this.dgcCenaZbytuBrutto.Name = "dgcCenaZbytuBrutto";
            this.dgcCenaZbytuBrutto.ReadOnly = true;
            this.dgcCenaZbytuBrutto.Width = 90;
            // 
            // dgcNr_Katalog
            // 
            this.dgcNr_Katalog.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcNr_Katalog.DataPropertyName = "Nr_Katalog";
            this.dgcNr_Katalog.HeaderText = "Nr katalogowy";
            this.dgcNr_Katalog.MinimumWidth = 120;
            this.dgcNr_Katalog.Name = "dgcNr_Katalog";
            this.dgcNr_Katalog.ReadOnly = true;
            // 
            // dgcSzerokosc
            // 
            this.dgcSzerokosc.DataPropertyName = "Szerokosc";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dgcSzerokosc.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgcSzerokosc.FillWeight = 80F;
            this.dgcSzerokosc.HeaderText = "Szer.";
            this.dgcSzerokosc.Name = "dgcSzerokosc";
            this.dgcSzerokosc.ReadOnly = true;
            this.dgcSzerokosc.Width = 65;
            // 
            // dgcDlugosc
            // 
            this.dgcDlugosc.DataPropertyName = "Dlugosc";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.dgcDlugosc.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgcDlugosc.FillWeight = 80F;
            this.dgcDlugosc.HeaderText = "Dlug.";
            this.dgcDlugosc.Name = "dgcDlugosc";
            this.dgcDlugosc.ReadOnly = true;
            this.dgcDlugosc.Width = 65;
            // 
            // dgcWysokosc
            // 
            this.dgcWysokosc.DataPropertyName = "Wysokosc";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.dgcWysokosc.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgcWysokosc.FillWeight = 80F;
            this.dgcWysokosc.HeaderText = "Wys.";
            this.dgcWysokosc.Name = "dgcWysokosc";
            this.dgcWysokosc.ReadOnly = true;
            this.dgcWysokosc.Width = 65;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.dgDetail);
            this.panBottom.Controls.Add(this.llbBottomInfo);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 421);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(1090, 140);
            this.panBottom.TabIndex = 8;
            // 
            // dgDetail
            // 
            this.dgDetail.AllowUserToAddRows = false;
            this.dgDetail.AllowUserToDeleteRows = false;
            this.dgDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcdNrDokum,
            this.dgcdDataDostawy,
            this.dgcdKodDok,
            this.dgcdStan,
            this.dgcdCenaEwid,
            this.dgcdNrPartii});
            this.dgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDetail.Location = new System.Drawing.Point(0, 26);
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.ReadOnly = true;
            this.dgDetail.Size = new System.Drawing.Size(1090, 114);
            this.dgDetail.TabIndex = 1;
            // 
            // dgcdNrDokum
            // 
            this.dgcdNrDokum.DataPropertyName = "NrDokum";
            this.dgcdNrDokum.HeaderText = "Nr dokumentu";
            this.dgcdNrDokum.Name = "dgcdNrDokum";
            this.dgcdNrDokum.ReadOnly = true;
            this.dgcdNrDokum.Width = 160;
            // 
            // dgcdDataDostawy
            // 
            this.dgcdDataDostawy.DataPropertyName = "DataDostawy";
            dataGridViewCellStyle9.Format = "d";
            this.dgcdDataDostawy.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgcdDataDostawy.HeaderText = "Data dost.";
            this.dgcdDataDostawy.Name = "dgcdDataDostawy";
            this.dgcdDataDostawy.ReadOnly = true;
            // 
            // dgcdKodDok
            // 
            this.dgcdKodDok.DataPropertyName = "KodDok";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcdKodDok.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgcdKodDok.HeaderText = "Kod ";
            this.dgcdKodDok.Name = "dgcdKodDok";
            this.dgcdKodDok.ReadOnly = true;
            this.dgcdKodDok.Width = 60;
            // 
            // dgcdStan
            // 
            this.dgcdStan.DataPropertyName = "Stan";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.dgcdStan.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgcdStan.HeaderText = "Stan";
            this.dgcdStan.Name = "dgcdStan";
            this.dgcdStan.ReadOnly = true;
            // 
            // dgcdCenaEwid
            // 
            this.dgcdCenaEwid.DataPropertyName = "CenaEwid";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.dgcdCenaEwid.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgcdCenaEwid.HeaderText = "Cena ewid.";
            this.dgcdCenaEwid.Name = "dgcdCenaEwid";
            this.dgcdCenaEwid.ReadOnly = true;
            // 
            // dgcdNrPartii
            // 
            this.dgcdNrPartii.DataPropertyName = "NrPartii";
            this.dgcdNrPartii.HeaderText = "Nr partii";
            this.dgcdNrPartii.Name = "dgcdNrPartii";
            this.dgcdNrPartii.ReadOnly = true;
            this.dgcdNrPartii.Width = 170;
            // 
            // llbBottomInfo
            // 
            this.llbBottomInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.llbBottomInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.llbBottomInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.llbBottomInfo.Location = new System.Drawing.Point(0, 0);
            this.llbBottomInfo.Name = "llbBottomInfo";
            this.llbBottomInfo.Size = new System.Drawing.Size(1090, 26);
            this.llbBottomInfo.TabIndex = 0;
            this.llbBottomInfo.Text = "Ceny dostaw";
            this.llbBottomInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // F_WyborIndeksu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 561);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.bindingNavi);
            this.Controls.Add(this.panTopParam);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_WyborIndeksu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybierz indeks";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.F_WyborIndeksu_Activated);
            this.VisibleChanged += new System.EventHandler(this.F_WyborIndeksu_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_WyborIndeksu_FormClosing);
            this.Load += new System.EventHandler(this.F_WyborIndeksu_Load);
            this.Shown += new System.EventHandler(this.F_WyborIndeksu_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_WyborIndeksu_KeyDown);
            this.panTopParam.ResumeLayout(false);
            this.panTopParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
            this.bindingNavi.ResumeLayout(false);
            this.bindingNavi.PerformLayout();
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panTopParam;
        private System.Windows.Forms.BindingNavigator bindingNavi;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCount;
        private System.Windows.Forms.ToolStripButton bindingNaviMoveFirst;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton bindingNaviMovePrevious;
        private System.Windows.Forms.ToolStripTextBox bindingNaviPosition;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripButton bindingNaviMoveNext;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator sep3;
        private System.Windows.Forms.ToolStripButton btnExportToCSV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton btnGridSetting;
        private System.Windows.Forms.ToolStripSeparator sep5;
        private System.Windows.Forms.ToolStripButton btnWybierz;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripSeparator sep6;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.CheckBox chbSzukajOdPocz;
        private gnCommonControls.gnTextBoxCtrl tbSearchText;
        private System.Windows.Forms.Label lblNazwaWprowadzana;
        private System.ComponentModel.BackgroundWorker bgw;
        private System.Windows.Forms.Timer stockTimer;
        private System.Windows.Forms.Label lblToRefresh;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label llbBottomInfo;
        private System.Windows.Forms.DataGridView dgDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcdNrDokum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcdDataDostawy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcdKodDok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcdStan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcdCenaEwid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcdNrPartii;
        private System.Windows.Forms.CheckBox chbTylkoZeStanem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcWK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcIndeks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAkronim;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKodKreskowy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcOpis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcJM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcStan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCenaZbytuBrutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNr_Katalog;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSzerokosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcDlugosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcWysokosc;
    }
}
