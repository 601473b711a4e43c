namespace lanroVio
{
    partial class F_ReadLicence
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblPlik = new System.Windows.Forms.Label();
            this.tbPlik = new System.Windows.Forms.TextBox();
            this.btnPrzegladaj = new System.Windows.Forms.Button();
            this.btnWczytaj = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(436, 45);
            this.lblInfo.TabIndex = 0;
            // 
            // lblPlik
            // 
            this.lblPlik.Location = new System.Drawing.Point(12, 68);
            this.lblPlik.Name = "lblPlik";
            this.lblPlik.Size = new System.Drawing.Size(80, 15);
            this.lblPlik.TabIndex = 1;
            this.lblPlik.Text = "Plik licencji";
            // 
            // tbPlik
            // 
            this.tbPlik.Location = new System.Drawing.Point(100, 65);
            this.tbPlik.Name = "tbPlik";
            this.tbPlik.Size = new System.Drawing.Size(300, 21);
            this.tbPlik.TabIndex = 2;
            // 
            // btnPrzegladaj
            // 
            this.btnPrzegladaj.Location = new System.Drawing.Point(406, 64);
            this.btnPrzegladaj.Name = "btnPrzegladaj";
            this.btnPrzegladaj.Size = new System.Drawing.Size(42, 23);
            this.btnPrzegladaj.TabIndex = 3;
            this.btnPrzegladaj.Text = "...";
            this.btnPrzegladaj.Click += new System.EventHandler(this.btnPrzegladaj_Click);
            // 
            // btnWczytaj
            // 
            this.btnWczytaj.Location = new System.Drawing.Point(292, 120);
            this.btnWczytaj.Name = "btnWczytaj";
            this.btnWczytaj.Size = new System.Drawing.Size(75, 25);
            this.btnWczytaj.TabIndex = 4;
            this.btnWczytaj.Text = "Wczytaj";
            this.btnWczytaj.Click += new System.EventHandler(this.btnWczytaj_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(373, 120);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 25);
            this.btnZamknij.TabIndex = 5;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // F_ReadLicence
            // 
            this.CancelButton = this.btnZamknij;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 160);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblPlik);
            this.Controls.Add(this.tbPlik);
            this.Controls.Add(this.btnPrzegladaj);
            this.Controls.Add(this.btnWczytaj);
            this.Controls.Add(this.btnZamknij);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ReadLicence";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wczytaj licencję";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblPlik;
        private System.Windows.Forms.TextBox tbPlik;
        private System.Windows.Forms.Button btnPrzegladaj;
        private System.Windows.Forms.Button btnWczytaj;
        private System.Windows.Forms.Button btnZamknij;
    }
}
