namespace ZalneVo
{
    partial class F_DokSprzedazy_Rozlicz
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_DokSprzedazy_Rozlicz));
            this.panKwotaFaktury = new System.Windows.Forms.Panel();
            this.lblWaluta = new System.Windows.Forms.Label();
            this.tbKwotaFaktury = new gnCommonControls.gnTextBoxCtrl();
            this.lblKwotaFaktury = new System.Windows.Forms.Label();
            this.panZaplacono = new System.Windows.Forms.Panel();
            this.lblWTym = new System.Windows.Forms.Label();
            this.tbZaplaconoRazem = new gnCommonControls.gnTextBoxCtrl();
            this.lblZaplacono = new System.Windows.Forms.Label();
            this.panGlownaForma = new System.Windows.Forms.Panel();
            this.cbSposobZaplatyGlowny = new System.Windows.Forms.ComboBox();
            this.tbKwotaZaplatyGlowna = new gnCommonControls.gnTextBoxCtrl();
            this.panDodatkowaForma = new System.Windows.Forms.Panel();
            this.lblDodatkowaForma = new System.Windows.Forms.Label();
            this.tbKwotaZaplatyDod = new gnCommonControls.gnTextBoxCtrl();
            this.panPozostalo = new System.Windows.Forms.Panel();
            this.tbPozostalo = new gnCommonControls.gnTextBoxCtrl();
            this.lblPozostalo = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.panInne = new System.Windows.Forms.Panel();
            this.lblDodatkowaFormaInne = new System.Windows.Forms.Label();
            this.tbSposobyZaplatInne = new gnCommonControls.gnTextBoxCtrl();
            this.panKwotaFaktury.SuspendLayout();
            this.panZaplacono.SuspendLayout();
            this.panGlownaForma.SuspendLayout();
            this.panDodatkowaForma.SuspendLayout();
            this.panPozostalo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.panInne.SuspendLayout();
            this.SuspendLayout();
            // 
            // panKwotaFaktury
            // 
            this.panKwotaFaktury.BackColor = System.Drawing.Color.LightYellow;
            this.panKwotaFaktury.Controls.Add(this.lblWaluta);
            this.panKwotaFaktury.Controls.Add(this.tbKwotaFaktury);
            this.panKwotaFaktury.Controls.Add(this.lblKwotaFaktury);
            this.panKwotaFaktury.Dock = System.Windows.Forms.DockStyle.Top;
            this.panKwotaFaktury.Location = new System.Drawing.Point(0, 0);
            this.panKwotaFaktury.Name = "panKwotaFaktury";
            this.panKwotaFaktury.Size = new System.Drawing.Size(565, 40);
            this.panKwotaFaktury.TabIndex = 0;
            // 
            // lblWaluta
            // 
            this.lblWaluta.AutoSize = true;
            this.lblWaluta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWaluta.Location = new System.Drawing.Point(456, 9);
            this.lblWaluta.Name = "lblWaluta";
            this.lblWaluta.Size = new System.Drawing.Size(13, 20);
            this.lblWaluta.TabIndex = 2;
            this.lblWaluta.Text = ".";
            // 
            // tbKwotaFaktury
            // 
            this.tbKwotaFaktury.AutoSelectText = false;
            this.tbKwotaFaktury.Enabled = false;
            this.tbKwotaFaktury.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKwotaFaktury.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKwotaFaktury.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKwotaFaktury.Hint = null;
            this.tbKwotaFaktury.HintForeColor = System.Drawing.Color.Gray;
            this.tbKwotaFaktury.Location = new System.Drawing.Point(279, 6);
            this.tbKwotaFaktury.Name = "tbKwotaFaktury";
            this.tbKwotaFaktury.Size = new System.Drawing.Size(171, 26);
            this.tbKwotaFaktury.TabIndex = 1;
            this.tbKwotaFaktury.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblKwotaFaktury
            // 
            this.lblKwotaFaktury.AutoSize = true;
            this.lblKwotaFaktury.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKwotaFaktury.Location = new System.Drawing.Point(12, 9);
            this.lblKwotaFaktury.Name = "lblKwotaFaktury";
            this.lblKwotaFaktury.Size = new System.Drawing.Size(125, 20);
            this.lblKwotaFaktury.TabIndex = 0;
            this.lblKwotaFaktury.Text = "Kwota paragonu";
            // 
            // panZaplacono
            // 
            this.panZaplacono.BackColor = System.Drawing.Color.LightCyan;
            this.panZaplacono.Controls.Add(this.lblWTym);
            this.panZaplacono.Controls.Add(this.tbZaplaconoRazem);
            this.panZaplacono.Controls.Add(this.lblZaplacono);
            this.panZaplacono.Dock = System.Windows.Forms.DockStyle.Top;
            this.panZaplacono.Enabled = false;
            this.panZaplacono.Location = new System.Drawing.Point(0, 40);
            this.panZaplacono.Name = "panZaplacono";
            this.panZaplacono.Size = new System.Drawing.Size(565, 60);
            this.panZaplacono.TabIndex = 1;
            // 
            // lblWTym
            // 
            this.lblWTym.AutoSize = true;
            this.lblWTym.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWTym.Location = new System.Drawing.Point(12, 29);
            this.lblWTym.Name = "lblWTym";
            this.lblWTym.Size = new System.Drawing.Size(62, 20);
            this.lblWTym.TabIndex = 2;
            this.lblWTym.Text = "- w tym:";
            // 
            // tbZaplaconoRazem
            // 
            this.tbZaplaconoRazem.AutoSelectText = false;
            this.tbZaplaconoRazem.Enabled = false;
            this.tbZaplaconoRazem.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbZaplaconoRazem.FocusedForeColor = System.Drawing.Color.Black;
            this.tbZaplaconoRazem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbZaplaconoRazem.Hint = null;
            this.tbZaplaconoRazem.HintForeColor = System.Drawing.Color.Gray;
            this.tbZaplaconoRazem.Location = new System.Drawing.Point(280, 6);
            this.tbZaplaconoRazem.Name = "tbZaplaconoRazem";
            this.tbZaplaconoRazem.Size = new System.Drawing.Size(171, 26);
            this.tbZaplaconoRazem.TabIndex = 1;
            this.tbZaplaconoRazem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblZaplacono
            // 
            this.lblZaplacono.AutoSize = true;
            this.lblZaplacono.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZaplacono.Location = new System.Drawing.Point(12, 9);
            this.lblZaplacono.Name = "lblZaplacono";
            this.lblZaplacono.Size = new System.Drawing.Size(137, 20);
            this.lblZaplacono.TabIndex = 0;
            this.lblZaplacono.Text = "Zapłacono razem:";
            // 
            // panGlownaForma
            // 
            this.panGlownaForma.BackColor = System.Drawing.Color.Beige;
            this.panGlownaForma.Controls.Add(this.cbSposobZaplatyGlowny);
            this.panGlownaForma.Controls.Add(this.tbKwotaZaplatyGlowna);
            this.panGlownaForma.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGlownaForma.Location = new System.Drawing.Point(0, 100);
            this.panGlownaForma.Name = "panGlownaForma";
            this.panGlownaForma.Size = new System.Drawing.Size(565, 40);
            this.panGlownaForma.TabIndex = 2;
            // 
            // cbSposobZaplatyGlowny
            // 
            this.cbSposobZaplatyGlowny.Enabled = false;
            this.cbSposobZaplatyGlowny.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSposobZaplatyGlowny.FormattingEnabled = true;
            this.cbSposobZaplatyGlowny.Location = new System.Drawing.Point(16, 6);
            this.cbSposobZaplatyGlowny.Name = "cbSposobZaplatyGlowny";
            this.cbSposobZaplatyGlowny.Size = new System.Drawing.Size(258, 28);
            this.cbSposobZaplatyGlowny.TabIndex = 0;
            // 
            // tbKwotaZaplatyGlowna
            // 
            this.tbKwotaZaplatyGlowna.AutoSelectText = false;
            this.tbKwotaZaplatyGlowna.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKwotaZaplatyGlowna.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKwotaZaplatyGlowna.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKwotaZaplatyGlowna.Hint = null;
            this.tbKwotaZaplatyGlowna.HintForeColor = System.Drawing.Color.Gray;
            this.tbKwotaZaplatyGlowna.Location = new System.Drawing.Point(280, 6);
            this.tbKwotaZaplatyGlowna.Name = "tbKwotaZaplatyGlowna";
            this.tbKwotaZaplatyGlowna.Size = new System.Drawing.Size(171, 26);
            this.tbKwotaZaplatyGlowna.TabIndex = 1;
            this.tbKwotaZaplatyGlowna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbKwotaZaplatyGlowna.TextChanged += new System.EventHandler(this.tbKwotaZaplatyGlowna_TextChanged);
            // 
            // panDodatkowaForma
            // 
            this.panDodatkowaForma.BackColor = System.Drawing.Color.Beige;
            this.panDodatkowaForma.Controls.Add(this.lblDodatkowaForma);
            this.panDodatkowaForma.Controls.Add(this.tbKwotaZaplatyDod);
            this.panDodatkowaForma.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDodatkowaForma.Location = new System.Drawing.Point(0, 140);
            this.panDodatkowaForma.Name = "panDodatkowaForma";
            this.panDodatkowaForma.Size = new System.Drawing.Size(565, 40);
            this.panDodatkowaForma.TabIndex = 3;
            // 
            // lblDodatkowaForma
            // 
            this.lblDodatkowaForma.AutoSize = true;
            this.lblDodatkowaForma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDodatkowaForma.Location = new System.Drawing.Point(12, 9);
            this.lblDodatkowaForma.Name = "lblDodatkowaForma";
            this.lblDodatkowaForma.Size = new System.Drawing.Size(17, 20);
            this.lblDodatkowaForma.TabIndex = 0;
            this.lblDodatkowaForma.Text = "..";
            // 
            // tbKwotaZaplatyDod
            // 
            this.tbKwotaZaplatyDod.AutoSelectText = false;
            this.tbKwotaZaplatyDod.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKwotaZaplatyDod.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKwotaZaplatyDod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKwotaZaplatyDod.Hint = null;
            this.tbKwotaZaplatyDod.HintForeColor = System.Drawing.Color.Gray;
            this.tbKwotaZaplatyDod.Location = new System.Drawing.Point(280, 6);
            this.tbKwotaZaplatyDod.Name = "tbKwotaZaplatyDod";
            this.tbKwotaZaplatyDod.Size = new System.Drawing.Size(171, 26);
            this.tbKwotaZaplatyDod.TabIndex = 1;
            this.tbKwotaZaplatyDod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbKwotaZaplatyDod.TextChanged += new System.EventHandler(this.tbKwotaZaplatyDod_TextChanged);
            // 
            // panPozostalo
            // 
            this.panPozostalo.BackColor = System.Drawing.Color.Moccasin;
            this.panPozostalo.Controls.Add(this.tbPozostalo);
            this.panPozostalo.Controls.Add(this.lblPozostalo);
            this.panPozostalo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPozostalo.Location = new System.Drawing.Point(0, 220);
            this.panPozostalo.Name = "panPozostalo";
            this.panPozostalo.Size = new System.Drawing.Size(565, 40);
            this.panPozostalo.TabIndex = 4;
            // 
            // tbPozostalo
            // 
            this.tbPozostalo.AutoSelectText = false;
            this.tbPozostalo.Enabled = false;
            this.tbPozostalo.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbPozostalo.FocusedForeColor = System.Drawing.Color.Black;
            this.tbPozostalo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPozostalo.Hint = null;
            this.tbPozostalo.HintForeColor = System.Drawing.Color.Gray;
            this.tbPozostalo.Location = new System.Drawing.Point(279, 6);
            this.tbPozostalo.Name = "tbPozostalo";
            this.tbPozostalo.Size = new System.Drawing.Size(171, 26);
            this.tbPozostalo.TabIndex = 1;
            this.tbPozostalo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPozostalo.Validating += new System.ComponentModel.CancelEventHandler(this.tbPozostalo_Validating);
            this.tbPozostalo.Validated += new System.EventHandler(this.tbPozostalo_Validated);
            // 
            // lblPozostalo
            // 
            this.lblPozostalo.AutoSize = true;
            this.lblPozostalo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPozostalo.Location = new System.Drawing.Point(12, 9);
            this.lblPozostalo.Name = "lblPozostalo";
            this.lblPozostalo.Size = new System.Drawing.Size(80, 20);
            this.lblPozostalo.TabIndex = 0;
            this.lblPozostalo.Text = "Pozostało";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(468, 314);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 29);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(16, 314);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(142, 29);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Zapisz i drukuj";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // panInne
            // 
            this.panInne.BackColor = System.Drawing.Color.Beige;
            this.panInne.Controls.Add(this.lblDodatkowaFormaInne);
            this.panInne.Controls.Add(this.tbSposobyZaplatInne);
            this.panInne.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInne.Location = new System.Drawing.Point(0, 180);
            this.panInne.Name = "panInne";
            this.panInne.Size = new System.Drawing.Size(565, 40);
            this.panInne.TabIndex = 4;
            // 
            // lblDodatkowaFormaInne
            // 
            this.lblDodatkowaFormaInne.AutoSize = true;
            this.lblDodatkowaFormaInne.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDodatkowaFormaInne.Location = new System.Drawing.Point(12, 9);
            this.lblDodatkowaFormaInne.Name = "lblDodatkowaFormaInne";
            this.lblDodatkowaFormaInne.Size = new System.Drawing.Size(17, 20);
            this.lblDodatkowaFormaInne.TabIndex = 0;
            this.lblDodatkowaFormaInne.Text = "..";
            // 
            // tbSposobyZaplatInne
            // 
            this.tbSposobyZaplatInne.AutoSelectText = false;
            this.tbSposobyZaplatInne.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSposobyZaplatInne.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSposobyZaplatInne.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSposobyZaplatInne.Hint = null;
            this.tbSposobyZaplatInne.HintForeColor = System.Drawing.Color.Gray;
            this.tbSposobyZaplatInne.Location = new System.Drawing.Point(280, 6);
            this.tbSposobyZaplatInne.Name = "tbSposobyZaplatInne";
            this.tbSposobyZaplatInne.Size = new System.Drawing.Size(171, 26);
            this.tbSposobyZaplatInne.TabIndex = 1;
            this.tbSposobyZaplatInne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSposobyZaplatInne.TextChanged += new System.EventHandler(this.tbSposobyZaplatInne_TextChanged);
            // 
            // F_DokSprzedazy_Rozlicz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(565, 355);
            this.Controls.Add(this.panPozostalo);
            this.Controls.Add(this.panInne);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panDodatkowaForma);
            this.Controls.Add(this.panGlownaForma);
            this.Controls.Add(this.panZaplacono);
            this.Controls.Add(this.panKwotaFaktury);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_DokSprzedazy_Rozlicz";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rozliczenie";
            this.Load += new System.EventHandler(this.F_DokSprzedazy_Rozlicz_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_DokSprzedazy_Rozlicz_KeyDown);
            this.panKwotaFaktury.ResumeLayout(false);
            this.panKwotaFaktury.PerformLayout();
            this.panZaplacono.ResumeLayout(false);
            this.panZaplacono.PerformLayout();
            this.panGlownaForma.ResumeLayout(false);
            this.panGlownaForma.PerformLayout();
            this.panDodatkowaForma.ResumeLayout(false);
            this.panDodatkowaForma.PerformLayout();
            this.panPozostalo.ResumeLayout(false);
            this.panPozostalo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.panInne.ResumeLayout(false);
            this.panInne.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panKwotaFaktury;
        private gnCommonControls.gnTextBoxCtrl tbKwotaFaktury;
        private System.Windows.Forms.Label lblKwotaFaktury;
        private System.Windows.Forms.Panel panZaplacono;
        private gnCommonControls.gnTextBoxCtrl tbZaplaconoRazem;
        private System.Windows.Forms.Label lblZaplacono;
        private System.Windows.Forms.Label lblWTym;
        private System.Windows.Forms.Panel panGlownaForma;
        private System.Windows.Forms.ComboBox cbSposobZaplatyGlowny;
        private gnCommonControls.gnTextBoxCtrl tbKwotaZaplatyGlowna;
        private System.Windows.Forms.Panel panDodatkowaForma;
        private gnCommonControls.gnTextBoxCtrl tbKwotaZaplatyDod;
        private System.Windows.Forms.Panel panPozostalo;
        private gnCommonControls.gnTextBoxCtrl tbPozostalo;
        private System.Windows.Forms.Label lblPozostalo;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblWaluta;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.Panel panInne;
        private System.Windows.Forms.Label lblDodatkowaForma;
        private gnCommonControls.gnTextBoxCtrl tbSposobyZaplatInne;
        private System.Windows.Forms.Label lblDodatkowaFormaInne;
    }
}
