namespace TorsaTec
{
    partial class F_Magazyn_Add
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
            this.lblNrMag = new System.Windows.Forms.Label();
            this.tbNrMag = new System.Windows.Forms.TextBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.tbNazwa = new System.Windows.Forms.TextBox();
            this.lblMetodaRozchodu = new System.Windows.Forms.Label();
            this.cbMetodaRozchodu = new System.Windows.Forms.ComboBox();
            this.chbLiczycWStu = new System.Windows.Forms.CheckBox();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNrMag
            // 
            this.lblNrMag.Location = new System.Drawing.Point(12, 15);
            this.lblNrMag.Name = "lblNrMag";
            this.lblNrMag.Size = new System.Drawing.Size(110, 15);
            this.lblNrMag.TabIndex = 0;
            this.lblNrMag.Text = "Numer magazynu";
            // 
            // tbNrMag
            // 
            this.tbNrMag.Location = new System.Drawing.Point(130, 12);
            this.tbNrMag.Name = "tbNrMag";
            this.tbNrMag.Size = new System.Drawing.Size(80, 21);
            this.tbNrMag.TabIndex = 1;
            // 
            // lblNazwa
            // 
            this.lblNazwa.Location = new System.Drawing.Point(12, 42);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(110, 15);
            this.lblNazwa.TabIndex = 2;
            this.lblNazwa.Text = "Nazwa";
            // 
            // tbNazwa
            // 
            this.tbNazwa.Location = new System.Drawing.Point(130, 39);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(250, 21);
            this.tbNazwa.TabIndex = 3;
            // 
            // lblMetodaRozchodu
            // 
            this.lblMetodaRozchodu.Location = new System.Drawing.Point(12, 69);
            this.lblMetodaRozchodu.Name = "lblMetodaRozchodu";
            this.lblMetodaRozchodu.Size = new System.Drawing.Size(110, 15);
            this.lblMetodaRozchodu.TabIndex = 4;
            this.lblMetodaRozchodu.Text = "Metoda rozchodu";
            // 
            // cbMetodaRozchodu
            // 
            this.cbMetodaRozchodu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMetodaRozchodu.Location = new System.Drawing.Point(130, 66);
            this.cbMetodaRozchodu.Name = "cbMetodaRozchodu";
            this.cbMetodaRozchodu.Size = new System.Drawing.Size(120, 23);
            this.cbMetodaRozchodu.TabIndex = 5;
            // 
            // chbLiczycWStu
            // 
            this.chbLiczycWStu.Location = new System.Drawing.Point(130, 95);
            this.chbLiczycWStu.Name = "chbLiczycWStu";
            this.chbLiczycWStu.Size = new System.Drawing.Size(250, 19);
            this.chbLiczycWStu.TabIndex = 6;
            this.chbLiczycWStu.Text = "Ceny liczone od brutto (w stu)";
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(224, 125);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 25);
            this.btnZapisz.TabIndex = 7;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(305, 125);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btnAnuluj.TabIndex = 8;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // F_Magazyn_Add
            // 
            this.AcceptButton = this.btnZapisz;
            this.CancelButton = this.btnAnuluj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 162);
            this.Controls.Add(this.lblNrMag);
            this.Controls.Add(this.tbNrMag);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.lblMetodaRozchodu);
            this.Controls.Add(this.cbMetodaRozchodu);
            this.Controls.Add(this.chbLiczycWStu);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Magazyn_Add";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Magazyn";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNrMag;
        private System.Windows.Forms.TextBox tbNrMag;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.TextBox tbNazwa;
        private System.Windows.Forms.Label lblMetodaRozchodu;
        private System.Windows.Forms.ComboBox cbMetodaRozchodu;
        private System.Windows.Forms.CheckBox chbLiczycWStu;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
