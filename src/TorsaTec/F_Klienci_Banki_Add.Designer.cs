namespace TorsaTec
{
    partial class F_Klienci_Banki_Add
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
            this.lblKonto = new System.Windows.Forms.Label();
            this.tbKonto = new gnCommonControls.gnTextBoxCtrl();
            this.lblSWIFT = new System.Windows.Forms.Label();
            this.tbSWIFT = new gnCommonControls.gnTextBoxCtrl();
            this.chbDomyslny = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 15);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa banku:";
            // 
            // tbNazwa
            // 
            this.tbNazwa.MaxLength = 100;
            this.tbNazwa.Location = new System.Drawing.Point(100, 12);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(315, 21);
            this.tbNazwa.TabIndex = 0;
            // 
            // lblKonto
            // 
            this.lblKonto.AutoSize = true;
            this.lblKonto.Location = new System.Drawing.Point(12, 43);
            this.lblKonto.Name = "lblKonto";
            this.lblKonto.Text = "Konto:";
            // 
            // tbKonto
            // 
            this.tbKonto.MaxLength = 40;
            this.tbKonto.Location = new System.Drawing.Point(100, 40);
            this.tbKonto.Name = "tbKonto";
            this.tbKonto.Size = new System.Drawing.Size(315, 21);
            this.tbKonto.TabIndex = 1;
            // 
            // lblSWIFT
            // 
            this.lblSWIFT.AutoSize = true;
            this.lblSWIFT.Location = new System.Drawing.Point(12, 71);
            this.lblSWIFT.Name = "lblSWIFT";
            this.lblSWIFT.Text = "SWIFT:";
            // 
            // tbSWIFT
            // 
            this.tbSWIFT.MaxLength = 11;
            this.tbSWIFT.Location = new System.Drawing.Point(100, 68);
            this.tbSWIFT.Name = "tbSWIFT";
            this.tbSWIFT.Size = new System.Drawing.Size(120, 21);
            this.tbSWIFT.TabIndex = 2;
            // 
            // chbDomyslny
            // 
            this.chbDomyslny.AutoSize = true;
            this.chbDomyslny.Location = new System.Drawing.Point(100, 96);
            this.chbDomyslny.Name = "chbDomyslny";
            this.chbDomyslny.TabIndex = 3;
            this.chbDomyslny.Text = "Konto domyślne";
            this.chbDomyslny.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 127);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 27);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(325, 127);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "Anuluj";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // F_Klienci_Banki_Add
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(430, 165);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.lblKonto);
            this.Controls.Add(this.tbKonto);
            this.Controls.Add(this.lblSWIFT);
            this.Controls.Add(this.tbSWIFT);
            this.Controls.Add(this.chbDomyslny);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Klienci_Banki_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konto bankowe klienta";
            this.Load += new System.EventHandler(this.F_Klienci_Banki_Add_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNazwa;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Label lblKonto;
        private gnCommonControls.gnTextBoxCtrl tbKonto;
        private System.Windows.Forms.Label lblSWIFT;
        private gnCommonControls.gnTextBoxCtrl tbSWIFT;
        private System.Windows.Forms.CheckBox chbDomyslny;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
