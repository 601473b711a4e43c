namespace TorsaTec
{
    partial class F_JK_Add
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbDaneFirmy;
        private System.Windows.Forms.Button btnKraj;
        private gnCommonControls.gnTextBoxCtrl tbKonto;
        private gnCommonControls.gnTextBoxCtrl tbBank;
        private System.Windows.Forms.Panel panSeparator;
        private gnCommonControls.gnTextBoxCtrl tbEMAIL;
        private gnCommonControls.gnTextBoxCtrl tbWWW;
        private gnCommonControls.gnTextBoxCtrl tbFax;
        private gnCommonControls.gnTextBoxCtrl tbTelefon;
        private gnCommonControls.gnTextBoxCtrl tbREGON;
        private gnCommonControls.gnTextBoxCtrl tbNIP;
        private System.Windows.Forms.ComboBox cbKraj;
        private gnCommonControls.gnTextBoxCtrl tbPoczta;
        private gnCommonControls.gnTextBoxCtrl tbKodPocztowy;
        private gnCommonControls.gnTextBoxCtrl tbUlica;
        private gnCommonControls.gnTextBoxCtrl tbNazwaFirmy;
        private System.Windows.Forms.Button btnJednostka;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private gnCommonControls.gnTextBoxCtrl tbJK;
        private System.Windows.Forms.TabPage tabPg2;
        private System.Windows.Forms.Panel panBottom;
        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private System.Windows.Forms.Panel panRight;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.FlowLayoutPanel flpParametry;
        private System.Windows.Forms.Panel panKasaBank;
        private System.Windows.Forms.CheckBox chbKasaBank;
        private gnCommonControls.gnTextBoxCtrl tbMiasto;
        private gnCommonControls.gnTextBoxCtrl tbNrLokalu;
        private gnCommonControls.gnTextBoxCtrl tbNrDomu;
        private System.Windows.Forms.Panel panSpr;
        private gnCommonControls.gnComboBoxCtrl cbSprawozdania;
        private gnCommonControls.gnTextBoxCtrl tbNazwaSkr;
        private System.Windows.Forms.TabPage tabPg3;
        private System.Windows.Forms.GroupBox grOsobaFiz;
        private gnCommonControls.gnTextBoxCtrl tbNazwisko;
        private System.Windows.Forms.CheckBox chOsobaFizyczna;
        private System.Windows.Forms.GroupBox grUrzad;
        private System.Windows.Forms.ComboBox cbUrzSkarbowyID;
        private System.Windows.Forms.ComboBox cbUrzSkarbowyT;
        private gnCommonControls.gnTextBoxCtrl tbImie;
        private gnCommonControls.gnTextBoxCtrl tbPesel;
        private gnCommonControls.gnDateTimePicker dtpDataUr;
        private System.Windows.Forms.CheckBox chbLimitKred;
        private System.Windows.Forms.Button btnReadLicencjeLK;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_JK_Add));
            System.Windows.Forms.Label lblKonto;
            System.Windows.Forms.Label lblBank;
            System.Windows.Forms.Label lblEmail;
            System.Windows.Forms.Label lblWWW;
            System.Windows.Forms.Label lblFAX;
            System.Windows.Forms.Label lblTelefon;
            System.Windows.Forms.Label lblREGON;
            System.Windows.Forms.Label lblNIP;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label lblMiasto;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label lblKod;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label lblUlica;
            System.Windows.Forms.Label lblNazwaFirmy;
            System.Windows.Forms.Label lblNazwaSkrocona;
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label11;
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbDaneFirmy = new System.Windows.Forms.GroupBox();
            this.tbNazwaSkr = new gnCommonControls.gnTextBoxCtrl();
            this.tbMiasto = new gnCommonControls.gnTextBoxCtrl();
            this.tbNrLokalu = new gnCommonControls.gnTextBoxCtrl();
            this.tbNrDomu = new gnCommonControls.gnTextBoxCtrl();
            this.btnKraj = new System.Windows.Forms.Button();
            this.tbKonto = new gnCommonControls.gnTextBoxCtrl();
            this.tbBank = new gnCommonControls.gnTextBoxCtrl();
            this.panSeparator = new System.Windows.Forms.Panel();
            this.tbEMAIL = new gnCommonControls.gnTextBoxCtrl();
            this.tbWWW = new gnCommonControls.gnTextBoxCtrl();
            this.tbFax = new gnCommonControls.gnTextBoxCtrl();
            this.tbTelefon = new gnCommonControls.gnTextBoxCtrl();
            this.tbREGON = new gnCommonControls.gnTextBoxCtrl();
            this.tbNIP = new gnCommonControls.gnTextBoxCtrl();
            this.cbKraj = new System.Windows.Forms.ComboBox();
            this.tbPoczta = new gnCommonControls.gnTextBoxCtrl();
            this.tbKodPocztowy = new gnCommonControls.gnTextBoxCtrl();
            this.tbUlica = new gnCommonControls.gnTextBoxCtrl();
            this.tbNazwaFirmy = new gnCommonControls.gnTextBoxCtrl();
            this.btnJednostka = new System.Windows.Forms.Button();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.tbJK = new gnCommonControls.gnTextBoxCtrl();
            this.tabPg2 = new System.Windows.Forms.TabPage();
            this.flpParametry = new System.Windows.Forms.FlowLayoutPanel();
            this.panKasaBank = new System.Windows.Forms.Panel();
            this.btnReadLicencjeLK = new System.Windows.Forms.Button();
            this.chbLimitKred = new System.Windows.Forms.CheckBox();
            this.chbKasaBank = new System.Windows.Forms.CheckBox();
            this.panSpr = new System.Windows.Forms.Panel();
            this.cbSprawozdania = new gnCommonControls.gnComboBoxCtrl();
            this.tabPg3 = new System.Windows.Forms.TabPage();
            this.grOsobaFiz = new System.Windows.Forms.GroupBox();
            this.dtpDataUr = new gnCommonControls.gnDateTimePicker();
            this.tbPesel = new gnCommonControls.gnTextBoxCtrl();
            this.tbImie = new gnCommonControls.gnTextBoxCtrl();
            this.tbNazwisko = new gnCommonControls.gnTextBoxCtrl();
            this.chOsobaFizyczna = new System.Windows.Forms.CheckBox();
            this.grUrzad = new System.Windows.Forms.GroupBox();
            this.cbUrzSkarbowyID = new System.Windows.Forms.ComboBox();
            this.cbUrzSkarbowyT = new System.Windows.Forms.ComboBox();
            this.panRight = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panBottom = new System.Windows.Forms.Panel();
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            lblKonto = new System.Windows.Forms.Label();
            lblBank = new System.Windows.Forms.Label();
            lblEmail = new System.Windows.Forms.Label();
            lblWWW = new System.Windows.Forms.Label();
            lblFAX = new System.Windows.Forms.Label();
            lblTelefon = new System.Windows.Forms.Label();
            lblREGON = new System.Windows.Forms.Label();
            lblNIP = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblMiasto = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblKod = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            lblUlica = new System.Windows.Forms.Label();
            lblNazwaFirmy = new System.Windows.Forms.Label();
            lblNazwaSkrocona = new System.Windows.Forms.Label();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbDaneFirmy.SuspendLayout();
            this.tabPg2.SuspendLayout();
            this.flpParametry.SuspendLayout();
            this.panKasaBank.SuspendLayout();
            this.panSpr.SuspendLayout();
            this.tabPg3.SuspendLayout();
            this.grOsobaFiz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataUr)).BeginInit();
            this.grUrzad.SuspendLayout();
            this.panRight.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKonto
            // 
            lblKonto.AutoSize = true;
            lblKonto.Location = new System.Drawing.Point(7, 375);
            lblKonto.Name = "lblKonto";
            lblKonto.Size = new System.Drawing.Size(42, 15);
            lblKonto.TabIndex = 33;
            lblKonto.Text = "Konto:";
            // 
            // lblBank
            // 
            lblBank.AutoSize = true;
            lblBank.Location = new System.Drawing.Point(7, 348);
            lblBank.Name = "lblBank";
            lblBank.Size = new System.Drawing.Size(38, 15);
            lblBank.TabIndex = 31;
            lblBank.Text = "Bank:";
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Location = new System.Drawing.Point(7, 310);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(45, 15);
            lblEmail.TabIndex = 28;
            lblEmail.Text = "e-Mail:";
            // 
            // lblWWW
            // 
            lblWWW.AutoSize = true;
            lblWWW.Location = new System.Drawing.Point(7, 283);
            lblWWW.Name = "lblWWW";
            lblWWW.Size = new System.Drawing.Size(37, 15);
            lblWWW.TabIndex = 26;
            lblWWW.Text = "www:";
            // 
            // lblFAX
            // 
            lblFAX.AutoSize = true;
            lblFAX.Location = new System.Drawing.Point(295, 256);
            lblFAX.Name = "lblFAX";
            lblFAX.Size = new System.Drawing.Size(32, 15);
            lblFAX.TabIndex = 24;
            lblFAX.Text = "FAX:";
            // 
            // lblTelefon
            // 
            lblTelefon.AutoSize = true;
            lblTelefon.Location = new System.Drawing.Point(7, 256);
            lblTelefon.Name = "lblTelefon";
            lblTelefon.Size = new System.Drawing.Size(51, 15);
            lblTelefon.TabIndex = 22;
            lblTelefon.Text = "Telefon:";
            // 
            // lblREGON
            // 
            lblREGON.AutoSize = true;
            lblREGON.Location = new System.Drawing.Point(280, 220);
            lblREGON.Name = "lblREGON";
            lblREGON.Size = new System.Drawing.Size(47, 15);
            lblREGON.TabIndex = 20;
            lblREGON.Text = "Regon:";
            // 
            // lblNIP
            // 
            lblNIP.AutoSize = true;
            lblNIP.Location = new System.Drawing.Point(7, 220);
            lblNIP.Name = "lblNIP";
            lblNIP.Size = new System.Drawing.Size(30, 15);
            lblNIP.TabIndex = 18;
            lblNIP.Text = "NIP:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(229, 111);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(84, 15);
            label1.TabIndex = 8;
            label1.Text = "Numer lokalu:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 111);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 15);
            label2.TabIndex = 6;
            label2.Text = "Numer domu:";
            // 
            // lblMiasto
            // 
            lblMiasto.AutoSize = true;
            lblMiasto.Location = new System.Drawing.Point(175, 165);
            lblMiasto.Name = "lblMiasto";
            lblMiasto.Size = new System.Drawing.Size(47, 15);
            lblMiasto.TabIndex = 14;
            lblMiasto.Text = "Poczta:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(8, 138);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(47, 15);
            label3.TabIndex = 10;
            label3.Text = "Miasto:";
            // 
            // lblKod
            // 
            lblKod.AutoSize = true;
            lblKod.Location = new System.Drawing.Point(7, 165);
            lblKod.Name = "lblKod";
            lblKod.Size = new System.Drawing.Size(32, 15);
            lblKod.TabIndex = 12;
            lblKod.Text = "Kod:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(7, 50);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(101, 15);
            label4.TabIndex = 2;
            label4.Text = "Nazwa skrócona:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label5.Location = new System.Drawing.Point(8, 12);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(182, 15);
            label5.TabIndex = 2;
            label5.Text = "Typ sprawozdania finansowego:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(20, 25);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(181, 15);
            label6.TabIndex = 0;
            label6.Text = "Typ określający urząd skarbowy:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(20, 58);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(156, 15);
            label7.TabIndex = 2;
            label7.Text = "Przypisany urząd skarbowy:";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // tbNazwaSkr
            // 
            this.tbNazwaSkr.AutoSelectText = false;
            this.tbNazwaSkr.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwaSkr.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwaSkr.Location = new System.Drawing.Point(129, 47);
            this.tbNazwaSkr.Name = "tbNazwaSkr";
            this.tbNazwaSkr.Size = new System.Drawing.Size(445, 21);
            this.tbNazwaSkr.TabIndex = 3;
            // 
            // tbMiasto
            // 
            this.tbMiasto.AutoSelectText = false;
            this.tbMiasto.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbMiasto.FocusedForeColor = System.Drawing.Color.Black;
            this.tbMiasto.Location = new System.Drawing.Point(92, 135);
            this.tbMiasto.Name = "tbMiasto";
            this.tbMiasto.Size = new System.Drawing.Size(350, 21);
            this.tbMiasto.TabIndex = 11;
            this.tbMiasto.Validating += new System.ComponentModel.CancelEventHandler(this.tbMiasto_Validating);
            this.tbMiasto.Validated += new System.EventHandler(this.tbMiasto_Validated);
            // 
            // tbNrLokalu
            // 
            this.tbNrLokalu.AutoSelectText = false;
            this.tbNrLokalu.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNrLokalu.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNrLokalu.Location = new System.Drawing.Point(322, 109);
            this.tbNrLokalu.Name = "tbNrLokalu";
            this.tbNrLokalu.Size = new System.Drawing.Size(120, 21);
            this.tbNrLokalu.TabIndex = 9;
            // 
            // tbNrDomu
            // 
            this.tbNrDomu.AutoSelectText = false;
            this.tbNrDomu.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNrDomu.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNrDomu.Location = new System.Drawing.Point(92, 108);
            this.tbNrDomu.Name = "tbNrDomu";
            this.tbNrDomu.Size = new System.Drawing.Size(120, 21);
            this.tbNrDomu.TabIndex = 7;
            // 
            // btnKraj
            // 
            this.btnKraj.CausesValidation = false;
            this.btnKraj.FlatAppearance.BorderSize = 0;
            this.btnKraj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKraj.Image = ((System.Drawing.Image)(resources.GetObject("btnKraj.Image")));
            this.btnKraj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKraj.Location = new System.Drawing.Point(2, 189);
            this.btnKraj.Name = "btnKraj";
            this.btnKraj.Size = new System.Drawing.Size(80, 23);
            this.btnKraj.TabIndex = 16;
            this.btnKraj.Text = "Kraj:";
            this.btnKraj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKraj.UseVisualStyleBackColor = true;
            this.btnKraj.Click += new System.EventHandler(this.btnKraj_Click);
            // 
            // tbKonto
            // 
            this.tbKonto.AutoSelectText = false;
            this.tbKonto.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKonto.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKonto.Location = new System.Drawing.Point(92, 372);
            this.tbKonto.Name = "tbKonto";
            this.tbKonto.Size = new System.Drawing.Size(413, 21);
            this.tbKonto.TabIndex = 34;
            this.tbKonto.Validating += new System.ComponentModel.CancelEventHandler(this.tbKonto_Validating);
            // 
            // tbBank
            // 
            this.tbBank.AutoSelectText = false;
            this.tbBank.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbBank.FocusedForeColor = System.Drawing.Color.Black;
            this.tbBank.Location = new System.Drawing.Point(92, 345);
            this.tbBank.Name = "tbBank";
            this.tbBank.Size = new System.Drawing.Size(413, 21);
            this.tbBank.TabIndex = 32;
            // 
            // panSeparator
            // 
            this.panSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panSeparator.Location = new System.Drawing.Point(10, 334);
            this.panSeparator.Name = "panSeparator";
            this.panSeparator.Size = new System.Drawing.Size(560, 5);
            this.panSeparator.TabIndex = 30;
            // 
            // tbEMAIL
            // 
            this.tbEMAIL.AutoSelectText = false;
            this.tbEMAIL.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbEMAIL.FocusedForeColor = System.Drawing.Color.Black;
            this.tbEMAIL.Location = new System.Drawing.Point(92, 307);
            this.tbEMAIL.Name = "tbEMAIL";
            this.tbEMAIL.Size = new System.Drawing.Size(413, 21);
            this.tbEMAIL.TabIndex = 29;
            // 
            // tbWWW
            // 
            this.tbWWW.AutoSelectText = false;
            this.tbWWW.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbWWW.FocusedForeColor = System.Drawing.Color.Black;
            this.tbWWW.Location = new System.Drawing.Point(92, 280);
            this.tbWWW.Name = "tbWWW";
            this.tbWWW.Size = new System.Drawing.Size(413, 21);
            this.tbWWW.TabIndex = 27;
            // 
            // tbFax
            // 
            this.tbFax.AutoSelectText = false;
            this.tbFax.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbFax.FocusedForeColor = System.Drawing.Color.Black;
            this.tbFax.Location = new System.Drawing.Point(337, 253);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(168, 21);
            this.tbFax.TabIndex = 25;
            // 
            // tbTelefon
            // 
            this.tbTelefon.AutoSelectText = false;
            this.tbTelefon.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbTelefon.FocusedForeColor = System.Drawing.Color.Black;
            this.tbTelefon.Location = new System.Drawing.Point(92, 253);
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.Size = new System.Drawing.Size(165, 21);
            this.tbTelefon.TabIndex = 23;
            // 
            // tbREGON
            // 
            this.tbREGON.AutoSelectText = false;
            this.tbREGON.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbREGON.FocusedForeColor = System.Drawing.Color.Black;
            this.tbREGON.Location = new System.Drawing.Point(337, 217);
            this.tbREGON.Name = "tbREGON";
            this.tbREGON.Size = new System.Drawing.Size(168, 21);
            this.tbREGON.TabIndex = 21;
            this.tbREGON.Validating += new System.ComponentModel.CancelEventHandler(this.tbREGON_Validating);
            // 
            // tbNIP
            // 
            this.tbNIP.AutoSelectText = false;
            this.tbNIP.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNIP.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNIP.Location = new System.Drawing.Point(92, 217);
            this.tbNIP.Name = "tbNIP";
            this.tbNIP.Size = new System.Drawing.Size(165, 21);
            this.tbNIP.TabIndex = 19;
            this.tbNIP.Validating += new System.ComponentModel.CancelEventHandler(this.tbNIP_Validating);
            // 
            // cbKraj
            // 
            this.cbKraj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbKraj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbKraj.DisplayMember = "Nazwa";
            this.cbKraj.FormattingEnabled = true;
            this.cbKraj.Location = new System.Drawing.Point(92, 189);
            this.cbKraj.Name = "cbKraj";
            this.cbKraj.Size = new System.Drawing.Size(239, 23);
            this.cbKraj.TabIndex = 17;
            this.cbKraj.ValueMember = "IDKraju";
            this.cbKraj.Validating += new System.ComponentModel.CancelEventHandler(this.cbKraj_Validating);
            this.cbKraj.Validated += new System.EventHandler(this.cbKraj_Validated);
            // 
            // tbPoczta
            // 
            this.tbPoczta.AutoSelectText = false;
            this.tbPoczta.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbPoczta.FocusedForeColor = System.Drawing.Color.Black;
            this.tbPoczta.Location = new System.Drawing.Point(228, 162);
            this.tbPoczta.Name = "tbPoczta";
            this.tbPoczta.Size = new System.Drawing.Size(342, 21);
            this.tbPoczta.TabIndex = 15;
            // 
            // tbKodPocztowy
            // 
            this.tbKodPocztowy.AutoSelectText = false;
            this.tbKodPocztowy.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKodPocztowy.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKodPocztowy.Location = new System.Drawing.Point(92, 162);
            this.tbKodPocztowy.Name = "tbKodPocztowy";
            this.tbKodPocztowy.Size = new System.Drawing.Size(72, 21);
            this.tbKodPocztowy.TabIndex = 13;
            // 
            // tbUlica
            // 
            this.tbUlica.AutoSelectText = false;
            this.tbUlica.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUlica.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUlica.Location = new System.Drawing.Point(92, 81);
            this.tbUlica.Name = "tbUlica";
            this.tbUlica.Size = new System.Drawing.Size(350, 21);
            this.tbUlica.TabIndex = 5;
            // 
            // tbNazwaFirmy
            // 
            this.tbNazwaFirmy.AutoSelectText = false;
            this.tbNazwaFirmy.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwaFirmy.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwaFirmy.Location = new System.Drawing.Point(92, 20);
            this.tbNazwaFirmy.Name = "tbNazwaFirmy";
            this.tbNazwaFirmy.Size = new System.Drawing.Size(482, 21);
            this.tbNazwaFirmy.TabIndex = 1;
            this.tbNazwaFirmy.Validating += new System.ComponentModel.CancelEventHandler(this.tbNazwaFirmay_Validating);
            this.tbNazwaFirmy.Validated += new System.EventHandler(this.tbNazwaFirma_Validated);
            // 
            // btnJednostka
            // 
            this.btnJednostka.CausesValidation = false;
            this.btnJednostka.FlatAppearance.BorderSize = 0;
            this.btnJednostka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJednostka.Image = ((System.Drawing.Image)(resources.GetObject("btnJednostka.Image")));
            this.btnJednostka.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnJednostka.Location = new System.Drawing.Point(6, 6);
            this.btnJednostka.Name = "btnJednostka";
            this.btnJednostka.Size = new System.Drawing.Size(99, 23);
            this.btnJednostka.TabIndex = 0;
            this.btnJednostka.Text = "Symbol jedn.";
            this.btnJednostka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnJednostka.UseVisualStyleBackColor = true;
            // 
            // tbNazwa
            // 
            this.tbNazwa.AutoSelectText = false;
            this.tbNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwa.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwa.Location = new System.Drawing.Point(283, 7);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(224, 21);
            this.tbNazwa.TabIndex = 3;
            this.tbNazwa.Validating += new System.ComponentModel.CancelEventHandler(this.tbNazwa_Validating);
            this.tbNazwa.Validated += new System.EventHandler(this.tbNazwa_Validated);
            // 
            // tbJK
            // 
            this.tbJK.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbJK.AllowNegativeSign = false;
            this.tbJK.AutoSelectText = false;
            this.tbJK.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbJK.FocusedForeColor = System.Drawing.Color.Black;
            this.tbJK.Location = new System.Drawing.Point(111, 7);
            this.tbJK.MaxLength = 4;
            this.tbJK.Name = "tbJK";
            this.tbJK.Size = new System.Drawing.Size(43, 21);
            this.tbJK.TabIndex = 1;
            this.tbJK.Validating += new System.ComponentModel.CancelEventHandler(this.tbJK_Validating);
            this.tbJK.Validated += new System.EventHandler(this.tbJK_Validated);
            // 
            // tbAktualizacja
            // 
            this.tbAktualizacja.AutoSelectText = false;
            this.tbAktualizacja.BackColor = System.Drawing.SystemColors.Control;
            this.tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAktualizacja.Location = new System.Drawing.Point(397, 3);
            this.tbAktualizacja.Name = "tbAktualizacja";
            this.tbAktualizacja.ReadOnly = true;
            this.tbAktualizacja.Size = new System.Drawing.Size(200, 21);
            this.tbAktualizacja.TabIndex = 3;
            this.tbAktualizacja.TabStop = false;
            // 
            // tbUzytkownik
            // 
            this.tbUzytkownik.AutoSelectText = false;
            this.tbUzytkownik.BackColor = System.Drawing.SystemColors.Control;
            this.tbUzytkownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUzytkownik.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUzytkownik.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUzytkownik.Location = new System.Drawing.Point(103, 3);
            this.tbUzytkownik.Name = "tbUzytkownik";
            this.tbUzytkownik.ReadOnly = true;
            this.tbUzytkownik.Size = new System.Drawing.Size(242, 21);
            this.tbUzytkownik.TabIndex = 1;
            this.tbUzytkownik.TabStop = false;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPg2);
            this.tabCtrl.Controls.Add(this.tabPg3);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Multiline = true;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(705, 477);
            this.tabCtrl.TabIndex = 0;
            this.tabCtrl.Click += new System.EventHandler(this.btnRefreshMag_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbDaneFirmy);
            this.tabPage1.Controls.Add(this.btnJednostka);
            this.tabPage1.Controls.Add(lblNazwaSkrocona);
            this.tabPage1.Controls.Add(this.tbNazwa);
            this.tabPage1.Controls.Add(this.tbJK);
            this.tabPage1.Location = new System.Drawing.Point(24, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(677, 469);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1. Dane firmy";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbDaneFirmy
            // 
            this.gbDaneFirmy.Controls.Add(label4);
            this.gbDaneFirmy.Controls.Add(this.tbNazwaSkr);
            this.gbDaneFirmy.Controls.Add(label3);
            this.gbDaneFirmy.Controls.Add(this.tbMiasto);
            this.gbDaneFirmy.Controls.Add(label1);
            this.gbDaneFirmy.Controls.Add(this.tbNrLokalu);
            this.gbDaneFirmy.Controls.Add(label2);
            this.gbDaneFirmy.Controls.Add(this.tbNrDomu);
            this.gbDaneFirmy.Controls.Add(this.btnKraj);
            this.gbDaneFirmy.Controls.Add(lblKonto);
            this.gbDaneFirmy.Controls.Add(this.tbKonto);
            this.gbDaneFirmy.Controls.Add(lblBank);
            this.gbDaneFirmy.Controls.Add(this.tbBank);
            this.gbDaneFirmy.Controls.Add(this.panSeparator);
            this.gbDaneFirmy.Controls.Add(lblEmail);
            this.gbDaneFirmy.Controls.Add(this.tbEMAIL);
            this.gbDaneFirmy.Controls.Add(lblWWW);
            this.gbDaneFirmy.Controls.Add(this.tbWWW);
            this.gbDaneFirmy.Controls.Add(lblFAX);
            this.gbDaneFirmy.Controls.Add(this.tbFax);
            this.gbDaneFirmy.Controls.Add(lblTelefon);
            this.gbDaneFirmy.Controls.Add(this.tbTelefon);
            this.gbDaneFirmy.Controls.Add(lblREGON);
            this.gbDaneFirmy.Controls.Add(this.tbREGON);
            this.gbDaneFirmy.Controls.Add(lblNIP);
            this.gbDaneFirmy.Controls.Add(this.tbNIP);
            this.gbDaneFirmy.Controls.Add(this.cbKraj);
            this.gbDaneFirmy.Controls.Add(lblMiasto);
            this.gbDaneFirmy.Controls.Add(this.tbPoczta);
            this.gbDaneFirmy.Controls.Add(lblKod);
            this.gbDaneFirmy.Controls.Add(this.tbKodPocztowy);
            this.gbDaneFirmy.Controls.Add(lblUlica);
            this.gbDaneFirmy.Controls.Add(this.tbUlica);
            this.gbDaneFirmy.Controls.Add(lblNazwaFirmy);
            this.gbDaneFirmy.Controls.Add(this.tbNazwaFirmy);
            this.gbDaneFirmy.Location = new System.Drawing.Point(18, 34);
            this.gbDaneFirmy.Name = "gbDaneFirmy";
            this.gbDaneFirmy.Size = new System.Drawing.Size(608, 411);
            this.gbDaneFirmy.TabIndex = 4;
            this.gbDaneFirmy.TabStop = false;
            this.gbDaneFirmy.Text = "Dane firmy";
            // 
            // tabPg2
            // 
            this.tabPg2.Controls.Add(this.flpParametry);
            this.tabPg2.Location = new System.Drawing.Point(24, 4);
            this.tabPg2.Name = "tabPg2";
            this.tabPg2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPg2.Size = new System.Drawing.Size(677, 469);
            this.tabPg2.TabIndex = 1;
            this.tabPg2.Text = "2. Parametry";
            this.tabPg2.UseVisualStyleBackColor = true;
            // 
            // flpParametry
            // 
            this.flpParametry.Controls.Add(this.panKasaBank);
            this.flpParametry.Controls.Add(this.panSpr);
            this.flpParametry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpParametry.Location = new System.Drawing.Point(3, 3);
            this.flpParametry.Name = "flpParametry";
            this.flpParametry.Size = new System.Drawing.Size(671, 463);
            this.flpParametry.TabIndex = 0;
            // 
            // panKasaBank
            // 
            this.panKasaBank.Controls.Add(this.btnReadLicencjeLK);
            this.panKasaBank.Controls.Add(this.chbLimitKred);
            this.panKasaBank.Controls.Add(this.chbKasaBank);
            this.panKasaBank.Location = new System.Drawing.Point(3, 3);
            this.panKasaBank.Name = "panKasaBank";
            this.panKasaBank.Size = new System.Drawing.Size(633, 30);
            this.panKasaBank.TabIndex = 0;
            // 
            // btnReadLicencjeLK
            // 
            this.btnReadLicencjeLK.Location = new System.Drawing.Point(384, 2);
            this.btnReadLicencjeLK.Name = "btnReadLicencjeLK";
            this.btnReadLicencjeLK.Size = new System.Drawing.Size(237, 23);
            this.btnReadLicencjeLK.TabIndex = 2;
            this.btnReadLicencjeLK.Text = "Wczytaj licencję kontroli limitów";
            this.btnReadLicencjeLK.UseVisualStyleBackColor = true;
            this.btnReadLicencjeLK.Visible = false;
            this.btnReadLicencjeLK.Click += new System.EventHandler(this.btnReadLicencjeLK_Click);
            // 
            // chbLimitKred
            // 
            this.chbLimitKred.AutoSize = true;
            this.chbLimitKred.Location = new System.Drawing.Point(208, 6);
            this.chbLimitKred.Name = "chbLimitKred";
            this.chbLimitKred.Size = new System.Drawing.Size(155, 19);
            this.chbLimitKred.TabIndex = 1;
            this.chbLimitKred.Text = "kontroluj limit kredytowy";
            this.chbLimitKred.UseVisualStyleBackColor = true;
            // 
            // chbKasaBank
            // 
            this.chbKasaBank.AutoSize = true;
            this.chbKasaBank.Location = new System.Drawing.Point(17, 6);
            this.chbKasaBank.Name = "chbKasaBank";
            this.chbKasaBank.Size = new System.Drawing.Size(167, 19);
            this.chbKasaBank.TabIndex = 0;
            this.chbKasaBank.Text = "używaj modułu kasa/bank";
            this.chbKasaBank.UseVisualStyleBackColor = true;
            // 
            // panSpr
            // 
            this.panSpr.Controls.Add(label5);
            this.panSpr.Controls.Add(this.cbSprawozdania);
            this.panSpr.Location = new System.Drawing.Point(3, 39);
            this.panSpr.Name = "panSpr";
            this.panSpr.Size = new System.Drawing.Size(633, 41);
            this.panSpr.TabIndex = 1;
            // 
            // cbSprawozdania
            // 
            this.cbSprawozdania.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbSprawozdania.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSprawozdania.DisplayMember = "IDKraju";
            this.cbSprawozdania.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbSprawozdania.FocusedForeColor = System.Drawing.Color.Black;
            this.cbSprawozdania.FormattingEnabled = true;
            this.cbSprawozdania.Location = new System.Drawing.Point(208, 9);
            this.cbSprawozdania.Name = "cbSprawozdania";
            this.cbSprawozdania.Size = new System.Drawing.Size(370, 23);
            this.cbSprawozdania.TabIndex = 3;
            // 
            // tabPg3
            // 
            this.tabPg3.Controls.Add(this.grOsobaFiz);
            this.tabPg3.Controls.Add(this.grUrzad);
            this.tabPg3.Location = new System.Drawing.Point(24, 4);
            this.tabPg3.Name = "tabPg3";
            this.tabPg3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPg3.Size = new System.Drawing.Size(677, 469);
            this.tabPg3.TabIndex = 2;
            this.tabPg3.Text = "3. Podatki";
            this.tabPg3.UseVisualStyleBackColor = true;
            // 
            // grOsobaFiz
            // 
            this.grOsobaFiz.Controls.Add(this.dtpDataUr);
            this.grOsobaFiz.Controls.Add(label11);
            this.grOsobaFiz.Controls.Add(this.tbPesel);
            this.grOsobaFiz.Controls.Add(label10);
            this.grOsobaFiz.Controls.Add(label9);
            this.grOsobaFiz.Controls.Add(this.tbImie);
            this.grOsobaFiz.Controls.Add(label8);
            this.grOsobaFiz.Controls.Add(this.tbNazwisko);
            this.grOsobaFiz.Controls.Add(this.chOsobaFizyczna);
            this.grOsobaFiz.Location = new System.Drawing.Point(6, 117);
            this.grOsobaFiz.Name = "grOsobaFiz";
            this.grOsobaFiz.Size = new System.Drawing.Size(665, 168);
            this.grOsobaFiz.TabIndex = 1;
            this.grOsobaFiz.TabStop = false;
            this.grOsobaFiz.Text = "Osoba fizyczna";
            this.grOsobaFiz.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // dtpDataUr
            // 
            this.dtpDataUr.AllowNull = false;
            this.dtpDataUr.CustomFormat = "dd-MM-yyyy";
            this.dtpDataUr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpDataUr.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDataUr.Location = new System.Drawing.Point(120, 89);
            this.dtpDataUr.Name = "dtpDataUr";
            this.dtpDataUr.ShowWeekNumbers = false;
            this.dtpDataUr.Size = new System.Drawing.Size(130, 21);
            this.dtpDataUr.TabIndex = 6;
            this.dtpDataUr.Value = new System.DateTime(2021, 6, 10, 0, 0, 0, 0);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(20, 95);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(94, 15);
            label10.TabIndex = 5;
            label10.Text = "Data urodzenia:";
            // 
            // tbPesel
            // 
            this.tbPesel.AutoSelectText = false;
            this.tbPesel.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbPesel.FocusedForeColor = System.Drawing.Color.Black;
            this.tbPesel.Location = new System.Drawing.Point(120, 116);
            this.tbPesel.Name = "tbPesel";
            this.tbPesel.Size = new System.Drawing.Size(130, 21);
            this.tbPesel.TabIndex = 8;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(20, 119);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(41, 15);
            label11.TabIndex = 10;
            label11.Tag = "7";
            label11.Text = "Pesel:";
            // 
            // tbImie
            // 
            this.tbImie.AutoSelectText = false;
            this.tbImie.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbImie.FocusedForeColor = System.Drawing.Color.Black;
            this.tbImie.Location = new System.Drawing.Point(120, 65);
            this.tbImie.Name = "tbImie";
            this.tbImie.Size = new System.Drawing.Size(360, 21);
            this.tbImie.TabIndex = 4;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(20, 68);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(34, 15);
            label9.TabIndex = 3;
            label9.Text = "Imie:";
            // 
            // tbNazwisko
            // 
            this.tbNazwisko.AutoSelectText = false;
            this.tbNazwisko.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwisko.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwisko.Location = new System.Drawing.Point(120, 42);
            this.tbNazwisko.Name = "tbNazwisko";
            this.tbNazwisko.Size = new System.Drawing.Size(360, 21);
            this.tbNazwisko.TabIndex = 2;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(20, 45);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(63, 15);
            label8.TabIndex = 1;
            label8.Text = "Nazwisko:";
            // 
            // chOsobaFizyczna
            // 
            this.chOsobaFizyczna.AutoSize = true;
            this.chOsobaFizyczna.Location = new System.Drawing.Point(23, 20);
            this.chOsobaFizyczna.Name = "chOsobaFizyczna";
            this.chOsobaFizyczna.Size = new System.Drawing.Size(153, 19);
            this.chOsobaFizyczna.TabIndex = 0;
            this.chOsobaFizyczna.Text = "Płatnik - osoba fizyczna";
            this.chOsobaFizyczna.UseVisualStyleBackColor = true;
            this.chOsobaFizyczna.CheckedChanged += new System.EventHandler(this.chOsobaFizyczna_CheckedChanged);
            // 
            // grUrzad
            // 
            this.grUrzad.Controls.Add(this.cbUrzSkarbowyID);
            this.grUrzad.Controls.Add(label7);
            this.grUrzad.Controls.Add(this.cbUrzSkarbowyT);
            this.grUrzad.Controls.Add(label6);
            this.grUrzad.Location = new System.Drawing.Point(6, 8);
            this.grUrzad.Name = "grUrzad";
            this.grUrzad.Size = new System.Drawing.Size(665, 100);
            this.grUrzad.TabIndex = 0;
            this.grUrzad.TabStop = false;
            this.grUrzad.Text = "Urząd skarbowy";
            this.grUrzad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // cbUrzSkarbowyID
            // 
            this.cbUrzSkarbowyID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUrzSkarbowyID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUrzSkarbowyID.DisplayMember = "Nazwa";
            this.cbUrzSkarbowyID.FormattingEnabled = true;
            this.cbUrzSkarbowyID.ItemHeight = 15;
            this.cbUrzSkarbowyID.Location = new System.Drawing.Point(207, 55);
            this.cbUrzSkarbowyID.Name = "cbUrzSkarbowyID";
            this.cbUrzSkarbowyID.Size = new System.Drawing.Size(438, 23);
            this.cbUrzSkarbowyID.TabIndex = 23;
            this.cbUrzSkarbowyID.ValueMember = "IDKraju";
            this.cbUrzSkarbowyID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // cbUrzSkarbowyT
            // 
            this.cbUrzSkarbowyT.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUrzSkarbowyT.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUrzSkarbowyT.DisplayMember = "Nazwa";
            this.cbUrzSkarbowyT.FormattingEnabled = true;
            this.cbUrzSkarbowyT.ItemHeight = 15;
            this.cbUrzSkarbowyT.Location = new System.Drawing.Point(207, 22);
            this.cbUrzSkarbowyT.Name = "cbUrzSkarbowyT";
            this.cbUrzSkarbowyT.Size = new System.Drawing.Size(438, 23);
            this.cbUrzSkarbowyT.TabIndex = 21;
            this.cbUrzSkarbowyT.ValueMember = "IDKraju";
            this.cbUrzSkarbowyT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbUrzSkarbowyT.SelectedValueChanged += new System.EventHandler(this.cbUrzSkarbowyT_SelectedValueChanged);
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.btnExit);
            this.panRight.Controls.Add(this.btnSave);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRight.Location = new System.Drawing.Point(705, 0);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(99, 505);
            this.panRight.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(7, 148);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(84, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(7, 121);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.tbAktualizacja);
            this.panBottom.Controls.Add(lblDataWprowadzenia);
            this.panBottom.Controls.Add(this.tbUzytkownik);
            this.panBottom.Controls.Add(lblWprowadzil);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 477);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(705, 28);
            this.panBottom.TabIndex = 1;
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point(355, 6);
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex = 2;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(23, 6);
            lblWprowadzil.Name = "lblWprowadzil";
            lblWprowadzil.Size = new System.Drawing.Size(78, 15);
            lblWprowadzil.TabIndex = 0;
            lblWprowadzil.Text = "Aktualizował:";
            // 
            // lblNazwaSkrocona
            // 
            lblNazwaSkrocona.AutoSize = true;
            lblNazwaSkrocona.Location = new System.Drawing.Point(212, 10);
            lblNazwaSkrocona.Name = "lblNazwaSkrocona";
            lblNazwaSkrocona.Size = new System.Drawing.Size(65, 15);
            lblNazwaSkrocona.TabIndex = 2;
            lblNazwaSkrocona.Text = "Nazwa JK:";
            // 
            // lblNazwaFirmy
            // 
            lblNazwaFirmy.AutoSize = true;
            lblNazwaFirmy.Location = new System.Drawing.Point(7, 23);
            lblNazwaFirmy.Name = "lblNazwaFirmy";
            lblNazwaFirmy.Size = new System.Drawing.Size(48, 15);
            lblNazwaFirmy.TabIndex = 0;
            lblNazwaFirmy.Text = "Nazwa:";
            // 
            // lblUlica
            // 
            lblUlica.AutoSize = true;
            lblUlica.Location = new System.Drawing.Point(7, 84);
            lblUlica.Name = "lblUlica";
            lblUlica.Size = new System.Drawing.Size(38, 15);
            lblUlica.TabIndex = 4;
            lblUlica.Text = "Ulica:";
            // 
            // F_JK_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(804, 505);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panRight);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(774, 544);
            this.Name = "F_JK_Add";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dodawanie /edycja jednostki";
            this.Load += new System.EventHandler(this.F_JK_Add_Load);
            this.Shown += new System.EventHandler(this.F_JK_Add_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_JK_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbDaneFirmy.ResumeLayout(false);
            this.gbDaneFirmy.PerformLayout();
            this.tabPg2.ResumeLayout(false);
            this.flpParametry.ResumeLayout(false);
            this.panKasaBank.ResumeLayout(false);
            this.panKasaBank.PerformLayout();
            this.panSpr.ResumeLayout(false);
            this.panSpr.PerformLayout();
            this.tabPg3.ResumeLayout(false);
            this.grOsobaFiz.ResumeLayout(false);
            this.grOsobaFiz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataUr)).EndInit();
            this.grUrzad.ResumeLayout(false);
            this.grUrzad.PerformLayout();
            this.panRight.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
