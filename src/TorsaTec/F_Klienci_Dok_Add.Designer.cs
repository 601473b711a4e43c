namespace TorsaTec
{
    partial class F_Klienci_Dok_Add
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.lblOpis = new System.Windows.Forms.Label();
            this.tbOpis = new gnCommonControls.gnTextBoxCtrl();
            this.gbObrazy = new System.Windows.Forms.GroupBox();
            this.lbObrazy = new System.Windows.Forms.ListBox();
            this.btnDodajObraz = new System.Windows.Forms.Button();
            this.btnUsunObraz = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbObrazy.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 15);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa:";
            // 
            // tbNazwa
            // 
            this.tbNazwa.MaxLength = 100;
            this.tbNazwa.Location = new System.Drawing.Point(80, 12);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(355, 21);
            this.tbNazwa.TabIndex = 0;
            // 
            // lblOpis
            // 
            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(12, 43);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Text = "Opis:";
            // 
            // tbOpis
            // 
            this.tbOpis.MaxLength = 500;
            this.tbOpis.Multiline = true;
            this.tbOpis.Location = new System.Drawing.Point(80, 40);
            this.tbOpis.Name = "tbOpis";
            this.tbOpis.Size = new System.Drawing.Size(355, 50);
            this.tbOpis.TabIndex = 1;
            // 
            // gbObrazy
            // 
            this.gbObrazy.Controls.Add(this.lbObrazy);
            this.gbObrazy.Controls.Add(this.btnDodajObraz);
            this.gbObrazy.Controls.Add(this.btnUsunObraz);
            this.gbObrazy.Location = new System.Drawing.Point(12, 98);
            this.gbObrazy.Name = "gbObrazy";
            this.gbObrazy.Size = new System.Drawing.Size(423, 185);
            this.gbObrazy.TabIndex = 2;
            this.gbObrazy.Text = "Obrazy (skany) dokumentu";
            // 
            // lbObrazy
            // 
            this.lbObrazy.FormattingEnabled = true;
            this.lbObrazy.IntegralHeight = false;
            this.lbObrazy.Location = new System.Drawing.Point(10, 20);
            this.lbObrazy.Name = "lbObrazy";
            this.lbObrazy.Size = new System.Drawing.Size(300, 154);
            this.lbObrazy.TabIndex = 0;
            // 
            // btnDodajObraz
            // 
            this.btnDodajObraz.Location = new System.Drawing.Point(318, 20);
            this.btnDodajObraz.Name = "btnDodajObraz";
            this.btnDodajObraz.Size = new System.Drawing.Size(95, 27);
            this.btnDodajObraz.TabIndex = 1;
            this.btnDodajObraz.Text = "Dodaj...";
            this.btnDodajObraz.UseVisualStyleBackColor = true;
            this.btnDodajObraz.Click += new System.EventHandler(this.btnDodajObraz_Click);
            // 
            // btnUsunObraz
            // 
            this.btnUsunObraz.Location = new System.Drawing.Point(318, 52);
            this.btnUsunObraz.Name = "btnUsunObraz";
            this.btnUsunObraz.Size = new System.Drawing.Size(95, 27);
            this.btnUsunObraz.TabIndex = 2;
            this.btnUsunObraz.Text = "Usuń";
            this.btnUsunObraz.UseVisualStyleBackColor = true;
            this.btnUsunObraz.Click += new System.EventHandler(this.btnUsunObraz_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 292);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 27);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(345, 292);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Anuluj";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // F_Klienci_Dok_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(450, 330);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.tbOpis);
            this.Controls.Add(this.gbObrazy);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Klienci_Dok_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dokument klienta";
            this.Load += new System.EventHandler(this.F_Klienci_Dok_Add_Load);
            this.gbObrazy.ResumeLayout(false);
            this.gbObrazy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNazwa;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Label lblOpis;
        private gnCommonControls.gnTextBoxCtrl tbOpis;
        private System.Windows.Forms.GroupBox gbObrazy;
        private System.Windows.Forms.ListBox lbObrazy;
        private System.Windows.Forms.Button btnDodajObraz;
        private System.Windows.Forms.Button btnUsunObraz;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
