namespace lanroVio
{
    partial class F_LicManagement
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
            this.btnPrzypisz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(436, 80);
            this.lblInfo.TabIndex = 0;
            // 
            // btnPrzypisz
            // 
            this.btnPrzypisz.Location = new System.Drawing.Point(192, 110);
            this.btnPrzypisz.Name = "btnPrzypisz";
            this.btnPrzypisz.Size = new System.Drawing.Size(175, 25);
            this.btnPrzypisz.TabIndex = 1;
            this.btnPrzypisz.Text = "Przypisz do tego stanowiska";
            this.btnPrzypisz.Click += new System.EventHandler(this.btnPrzypisz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(373, 110);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 25);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // F_LicManagement
            // 
            this.CancelButton = this.btnZamknij;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnPrzypisz);
            this.Controls.Add(this.btnZamknij);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_LicManagement";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Przypisanie licencji";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnPrzypisz;
        private System.Windows.Forms.Button btnZamknij;
    }
}
