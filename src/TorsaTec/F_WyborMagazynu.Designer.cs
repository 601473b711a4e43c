namespace TorsaTec
{
    partial class F_WyborMagazynu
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
            this.dgvMagazyny = new System.Windows.Forms.DataGridView();
            this.colNr_Mag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMagazyny)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMagazyny
            // 
            this.dgvMagazyny.AllowUserToAddRows = false;
            this.dgvMagazyny.AllowUserToDeleteRows = false;
            this.dgvMagazyny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNr_Mag,
            this.colNazwa});
            this.dgvMagazyny.Location = new System.Drawing.Point(12, 12);
            this.dgvMagazyny.MultiSelect = false;
            this.dgvMagazyny.Name = "dgvMagazyny";
            this.dgvMagazyny.ReadOnly = true;
            this.dgvMagazyny.RowHeadersVisible = false;
            this.dgvMagazyny.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMagazyny.Size = new System.Drawing.Size(360, 200);
            this.dgvMagazyny.TabIndex = 0;
            this.dgvMagazyny.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMagazyny_CellDoubleClick);
            // 
            // colNr_Mag
            // 
            this.colNr_Mag.DataPropertyName = "Nr_Mag";
            this.colNr_Mag.HeaderText = "Nr";
            this.colNr_Mag.Name = "colNr_Mag";
            this.colNr_Mag.Width = 60;
            // 
            // colNazwa
            // 
            this.colNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNazwa.DataPropertyName = "Nazwa";
            this.colNazwa.HeaderText = "Nazwa magazynu";
            this.colNazwa.Name = "colNazwa";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 222);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Wybierz";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(297, 222);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // F_WyborMagazynu
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 259);
            this.Controls.Add(this.dgvMagazyny);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_WyborMagazynu";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór magazynu";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMagazyny)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMagazyny;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNr_Mag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
