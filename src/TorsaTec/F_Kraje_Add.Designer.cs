namespace TorsaTec
{
    partial class F_Kraje_Add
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
            this.lblIDKraju = new System.Windows.Forms.Label();
            this.tbIDKraju = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIDKraju
            // 
            this.lblIDKraju.AutoSize = true;
            this.lblIDKraju.Location = new System.Drawing.Point(12, 15);
            this.lblIDKraju.Name = "lblIDKraju";
            this.lblIDKraju.Text = "Kod kraju:";
            // 
            // tbIDKraju
            // 
            this.tbIDKraju.MaxLength = 3;
            this.tbIDKraju.Location = new System.Drawing.Point(100, 12);
            this.tbIDKraju.Name = "tbIDKraju";
            this.tbIDKraju.Size = new System.Drawing.Size(120, 21);
            this.tbIDKraju.TabIndex = 0;
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 43);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa:";
            // 
            // tbNazwa
            // 
            this.tbNazwa.MaxLength = 50;
            this.tbNazwa.Location = new System.Drawing.Point(100, 40);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(315, 21);
            this.tbNazwa.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 72);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(325, 72);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Anuluj";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // F_Kraje_Add
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(430, 110);
            this.Controls.Add(this.lblIDKraju);
            this.Controls.Add(this.tbIDKraju);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Kraje_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kraj";
            this.Load += new System.EventHandler(this.F_Kraje_Add_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblIDKraju;
        private gnCommonControls.gnTextBoxCtrl tbIDKraju;
        private System.Windows.Forms.Label lblNazwa;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
