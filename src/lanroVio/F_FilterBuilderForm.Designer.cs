namespace lanroVio
{
    partial class F_FilterBuilderForm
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
            this.lblPole = new System.Windows.Forms.Label();
            this.cbPole = new System.Windows.Forms.ComboBox();
            this.cbWarunek = new System.Windows.Forms.ComboBox();
            this.tbWartosc = new System.Windows.Forms.TextBox();
            this.dtpWartosc = new System.Windows.Forms.DateTimePicker();
            this.btnFiltruj = new System.Windows.Forms.Button();
            this.btnWyczysc = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPole
            // 
            this.lblPole.AutoSize = true;
            this.lblPole.Location = new System.Drawing.Point(12, 15);
            this.lblPole.Name = "lblPole";
            this.lblPole.Size = new System.Drawing.Size(30, 13);
            this.lblPole.TabIndex = 0;
            this.lblPole.Text = "Pole:";
            // 
            // cbPole
            // 
            this.cbPole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPole.Location = new System.Drawing.Point(60, 12);
            this.cbPole.Name = "cbPole";
            this.cbPole.Size = new System.Drawing.Size(150, 21);
            this.cbPole.TabIndex = 1;
            this.cbPole.SelectedIndexChanged += new System.EventHandler(this.cbPole_SelectedIndexChanged);
            // 
            // cbWarunek
            // 
            this.cbWarunek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarunek.Location = new System.Drawing.Point(220, 12);
            this.cbWarunek.Name = "cbWarunek";
            this.cbWarunek.Size = new System.Drawing.Size(110, 21);
            this.cbWarunek.TabIndex = 2;
            // 
            // tbWartosc
            // 
            this.tbWartosc.Location = new System.Drawing.Point(340, 12);
            this.tbWartosc.Name = "tbWartosc";
            this.tbWartosc.Size = new System.Drawing.Size(180, 20);
            this.tbWartosc.TabIndex = 3;
            // 
            // dtpWartosc
            // 
            this.dtpWartosc.CustomFormat = "dd-MM-yyyy";
            this.dtpWartosc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWartosc.Location = new System.Drawing.Point(340, 12);
            this.dtpWartosc.Name = "dtpWartosc";
            this.dtpWartosc.Size = new System.Drawing.Size(180, 20);
            this.dtpWartosc.TabIndex = 4;
            this.dtpWartosc.Visible = false;
            // 
            // btnFiltruj
            // 
            this.btnFiltruj.Location = new System.Drawing.Point(200, 48);
            this.btnFiltruj.Name = "btnFiltruj";
            this.btnFiltruj.Size = new System.Drawing.Size(100, 26);
            this.btnFiltruj.TabIndex = 5;
            this.btnFiltruj.Text = "Filtruj";
            this.btnFiltruj.UseVisualStyleBackColor = true;
            this.btnFiltruj.Click += new System.EventHandler(this.btnFiltruj_Click);
            // 
            // btnWyczysc
            // 
            this.btnWyczysc.Location = new System.Drawing.Point(310, 48);
            this.btnWyczysc.Name = "btnWyczysc";
            this.btnWyczysc.Size = new System.Drawing.Size(100, 26);
            this.btnWyczysc.TabIndex = 6;
            this.btnWyczysc.Text = "Usuń filtr";
            this.btnWyczysc.UseVisualStyleBackColor = true;
            this.btnWyczysc.Click += new System.EventHandler(this.btnWyczysc_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(420, 48);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 26);
            this.btnAnuluj.TabIndex = 7;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // F_FilterBuilderForm
            // 
            this.AcceptButton = this.btnFiltruj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(534, 86);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnWyczysc);
            this.Controls.Add(this.btnFiltruj);
            this.Controls.Add(this.dtpWartosc);
            this.Controls.Add(this.tbWartosc);
            this.Controls.Add(this.cbWarunek);
            this.Controls.Add(this.cbPole);
            this.Controls.Add(this.lblPole);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_FilterBuilderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Filtr";
            this.Load += new System.EventHandler(this.F_FilterBuilderForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPole;
        private System.Windows.Forms.ComboBox cbPole;
        private System.Windows.Forms.ComboBox cbWarunek;
        private System.Windows.Forms.TextBox tbWartosc;
        private System.Windows.Forms.DateTimePicker dtpWartosc;
        private System.Windows.Forms.Button btnFiltruj;
        private System.Windows.Forms.Button btnWyczysc;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
