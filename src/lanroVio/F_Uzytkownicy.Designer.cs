namespace lanroVio
{
    partial class F_Uzytkownicy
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgUzytkownicy = new System.Windows.Forms.DataGridView();
            this.dgcLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTyp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcAktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panHaslo = new System.Windows.Forms.Panel();
            this.lblHaslo = new System.Windows.Forms.Label();
            this.tbHaslo = new System.Windows.Forms.TextBox();
            this.btnUstawHaslo = new System.Windows.Forms.Button();
            this.lblHasloUstawione = new System.Windows.Forms.Label();
            this.dgDostep = new System.Windows.Forms.DataGridView();
            this.dgcNrMag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwaMag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDostep = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcPrawa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDostep = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUzytkownicy)).BeginInit();
            this.panHaslo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDostep)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.dgUzytkownicy);
            this.splitContainer.Panel1.Controls.Add(this.panHaslo);
            this.splitContainer.Panel2.Controls.Add(this.dgDostep);
            this.splitContainer.Panel2.Controls.Add(this.lblDostep);
            this.splitContainer.Size = new System.Drawing.Size(884, 420);
            this.splitContainer.SplitterDistance = 480;
            this.splitContainer.TabIndex = 0;
            // 
            // dgUzytkownicy
            // 
            this.dgUzytkownicy.AllowUserToAddRows = false;
            this.dgUzytkownicy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUzytkownicy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcLogin,
            this.dgcNazwa,
            this.dgcTyp,
            this.dgcAktywny});
            this.dgUzytkownicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUzytkownicy.Location = new System.Drawing.Point(0, 0);
            this.dgUzytkownicy.MultiSelect = false;
            this.dgUzytkownicy.Name = "dgUzytkownicy";
            this.dgUzytkownicy.RowHeadersWidth = 25;
            this.dgUzytkownicy.Size = new System.Drawing.Size(480, 360);
            this.dgUzytkownicy.TabIndex = 0;
            this.dgUzytkownicy.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_DataError);
            // 
            // dgcLogin
            // 
            this.dgcLogin.DataPropertyName = "Login";
            this.dgcLogin.HeaderText = "Login";
            this.dgcLogin.MaxInputLength = 30;
            this.dgcLogin.Name = "dgcLogin";
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.HeaderText = "Imię i nazwisko";
            this.dgcNazwa.MaxInputLength = 100;
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.Width = 160;
            // 
            // dgcTyp
            // 
            this.dgcTyp.DataPropertyName = "Typ";
            this.dgcTyp.HeaderText = "Typ";
            this.dgcTyp.Name = "dgcTyp";
            // 
            // dgcAktywny
            // 
            this.dgcAktywny.DataPropertyName = "Aktywny";
            this.dgcAktywny.HeaderText = "Aktywny";
            this.dgcAktywny.Name = "dgcAktywny";
            this.dgcAktywny.Width = 60;
            // 
            // panHaslo
            // 
            this.panHaslo.Controls.Add(this.lblHasloUstawione);
            this.panHaslo.Controls.Add(this.btnUstawHaslo);
            this.panHaslo.Controls.Add(this.tbHaslo);
            this.panHaslo.Controls.Add(this.lblHaslo);
            this.panHaslo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panHaslo.Location = new System.Drawing.Point(0, 360);
            this.panHaslo.Name = "panHaslo";
            this.panHaslo.Size = new System.Drawing.Size(480, 60);
            this.panHaslo.TabIndex = 1;
            // 
            // lblHaslo
            // 
            this.lblHaslo.AutoSize = true;
            this.lblHaslo.Location = new System.Drawing.Point(6, 10);
            this.lblHaslo.Name = "lblHaslo";
            this.lblHaslo.Size = new System.Drawing.Size(67, 13);
            this.lblHaslo.TabIndex = 0;
            this.lblHaslo.Text = "Nowe hasło:";
            // 
            // tbHaslo
            // 
            this.tbHaslo.Location = new System.Drawing.Point(90, 7);
            this.tbHaslo.Name = "tbHaslo";
            this.tbHaslo.Size = new System.Drawing.Size(180, 20);
            this.tbHaslo.TabIndex = 1;
            this.tbHaslo.UseSystemPasswordChar = true;
            // 
            // btnUstawHaslo
            // 
            this.btnUstawHaslo.Location = new System.Drawing.Point(280, 5);
            this.btnUstawHaslo.Name = "btnUstawHaslo";
            this.btnUstawHaslo.Size = new System.Drawing.Size(110, 24);
            this.btnUstawHaslo.TabIndex = 2;
            this.btnUstawHaslo.Text = "Ustaw hasło";
            this.btnUstawHaslo.UseVisualStyleBackColor = true;
            this.btnUstawHaslo.Click += new System.EventHandler(this.btnUstawHaslo_Click);
            // 
            // lblHasloUstawione
            // 
            this.lblHasloUstawione.AutoSize = true;
            this.lblHasloUstawione.Location = new System.Drawing.Point(6, 36);
            this.lblHasloUstawione.Name = "lblHasloUstawione";
            this.lblHasloUstawione.Size = new System.Drawing.Size(0, 13);
            this.lblHasloUstawione.TabIndex = 3;
            // 
            // dgDostep
            // 
            this.dgDostep.AllowUserToAddRows = false;
            this.dgDostep.AllowUserToDeleteRows = false;
            this.dgDostep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDostep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcNrMag,
            this.dgcNazwaMag,
            this.dgcDostep,
            this.dgcPrawa});
            this.dgDostep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDostep.Location = new System.Drawing.Point(0, 24);
            this.dgDostep.Name = "dgDostep";
            this.dgDostep.RowHeadersWidth = 25;
            this.dgDostep.Size = new System.Drawing.Size(400, 396);
            this.dgDostep.TabIndex = 1;
            this.dgDostep.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_DataError);
            // 
            // dgcNrMag
            // 
            this.dgcNrMag.DataPropertyName = "Nr_Mag";
            this.dgcNrMag.HeaderText = "Nr mag.";
            this.dgcNrMag.Name = "dgcNrMag";
            this.dgcNrMag.ReadOnly = true;
            this.dgcNrMag.Width = 60;
            // 
            // dgcNazwaMag
            // 
            this.dgcNazwaMag.DataPropertyName = "Nazwa";
            this.dgcNazwaMag.HeaderText = "Magazyn";
            this.dgcNazwaMag.Name = "dgcNazwaMag";
            this.dgcNazwaMag.ReadOnly = true;
            this.dgcNazwaMag.Width = 160;
            // 
            // dgcDostep
            // 
            this.dgcDostep.DataPropertyName = "Dostep";
            this.dgcDostep.HeaderText = "Dostęp";
            this.dgcDostep.Name = "dgcDostep";
            this.dgcDostep.Width = 55;
            // 
            // dgcPrawa
            // 
            this.dgcPrawa.DataPropertyName = "Prawa";
            this.dgcPrawa.HeaderText = "Prawa";
            this.dgcPrawa.MaxInputLength = 50;
            this.dgcPrawa.Name = "dgcPrawa";
            this.dgcPrawa.Width = 70;
            // 
            // lblDostep
            // 
            this.lblDostep.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDostep.Location = new System.Drawing.Point(0, 0);
            this.lblDostep.Name = "lblDostep";
            this.lblDostep.Padding = new System.Windows.Forms.Padding(4, 5, 0, 0);
            this.lblDostep.Size = new System.Drawing.Size(400, 24);
            this.lblDostep.TabIndex = 0;
            this.lblDostep.Text = "Dostęp do magazynów";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnDodaj);
            this.panBottom.Controls.Add(this.btnExit);
            this.panBottom.Controls.Add(this.btnSave);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 420);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(884, 42);
            this.panBottom.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(662, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(772, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Zakończ";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(12, 7);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(130, 28);
            this.btnDodaj.TabIndex = 2;
            this.btnDodaj.Text = "Dodaj użytkownika";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // F_Uzytkownicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(884, 462);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panBottom);
            this.MinimizeBox = false;
            this.Name = "F_Uzytkownicy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Użytkownicy i dostęp";
            this.Load += new System.EventHandler(this.F_Uzytkownicy_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgUzytkownicy)).EndInit();
            this.panHaslo.ResumeLayout(false);
            this.panHaslo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDostep)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView dgUzytkownicy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcTyp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcAktywny;
        private System.Windows.Forms.Panel panHaslo;
        private System.Windows.Forms.Label lblHaslo;
        private System.Windows.Forms.TextBox tbHaslo;
        private System.Windows.Forms.Button btnUstawHaslo;
        private System.Windows.Forms.Label lblHasloUstawione;
        private System.Windows.Forms.DataGridView dgDostep;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNrMag;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwaMag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcDostep;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcPrawa;
        private System.Windows.Forms.Label lblDostep;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDodaj;
    }
}
