namespace lanroVio
{
    partial class F_SearchForm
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
            this.panTop = new System.Windows.Forms.Panel();
            this.lblPole = new System.Windows.Forms.Label();
            this.cbPole = new System.Windows.Forms.ComboBox();
            this.tbSzukaj = new System.Windows.Forms.TextBox();
            this.btnSzukaj = new System.Windows.Forms.Button();
            this.dgWyniki = new System.Windows.Forms.DataGridView();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lblOpis = new System.Windows.Forms.Label();
            this.btnWybierz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWyniki)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.btnSzukaj);
            this.panTop.Controls.Add(this.tbSzukaj);
            this.panTop.Controls.Add(this.cbPole);
            this.panTop.Controls.Add(this.lblPole);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(684, 40);
            this.panTop.TabIndex = 0;
            // 
            // lblPole
            // 
            this.lblPole.AutoSize = true;
            this.lblPole.Location = new System.Drawing.Point(9, 13);
            this.lblPole.Name = "lblPole";
            this.lblPole.Size = new System.Drawing.Size(55, 13);
            this.lblPole.TabIndex = 0;
            this.lblPole.Text = "Szukaj wg:";
            // 
            // cbPole
            // 
            this.cbPole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPole.Location = new System.Drawing.Point(75, 9);
            this.cbPole.Name = "cbPole";
            this.cbPole.Size = new System.Drawing.Size(150, 21);
            this.cbPole.TabIndex = 1;
            // 
            // tbSzukaj
            // 
            this.tbSzukaj.Location = new System.Drawing.Point(235, 9);
            this.tbSzukaj.Name = "tbSzukaj";
            this.tbSzukaj.Size = new System.Drawing.Size(320, 20);
            this.tbSzukaj.TabIndex = 2;
            this.tbSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSzukaj_KeyDown);
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Location = new System.Drawing.Point(565, 7);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(100, 25);
            this.btnSzukaj.TabIndex = 3;
            this.btnSzukaj.Text = "Szukaj";
            this.btnSzukaj.UseVisualStyleBackColor = true;
            this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
            // 
            // dgWyniki
            // 
            this.dgWyniki.AllowUserToAddRows = false;
            this.dgWyniki.AllowUserToDeleteRows = false;
            this.dgWyniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgWyniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgWyniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgWyniki.Location = new System.Drawing.Point(0, 40);
            this.dgWyniki.MultiSelect = false;
            this.dgWyniki.Name = "dgWyniki";
            this.dgWyniki.ReadOnly = true;
            this.dgWyniki.RowHeadersWidth = 25;
            this.dgWyniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgWyniki.Size = new System.Drawing.Size(684, 362);
            this.dgWyniki.TabIndex = 1;
            this.dgWyniki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgWyniki_CellDoubleClick);
            this.dgWyniki.CurrentCellChanged += new System.EventHandler(this.dgWyniki_CurrentCellChanged);
            this.dgWyniki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgWyniki_KeyDown);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnAnuluj);
            this.panBottom.Controls.Add(this.btnWybierz);
            this.panBottom.Controls.Add(this.lblOpis);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 402);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(684, 40);
            this.panBottom.TabIndex = 2;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Location = new System.Drawing.Point(9, 13);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(446, 16);
            this.lblOpis.TabIndex = 0;
            // 
            // btnWybierz
            // 
            this.btnWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybierz.Location = new System.Drawing.Point(465, 7);
            this.btnWybierz.Name = "btnWybierz";
            this.btnWybierz.Size = new System.Drawing.Size(100, 26);
            this.btnWybierz.TabIndex = 1;
            this.btnWybierz.Text = "Wybierz";
            this.btnWybierz.UseVisualStyleBackColor = true;
            this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(575, 7);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 26);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Zakończ";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // F_SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(684, 442);
            this.Controls.Add(this.dgWyniki);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panTop);
            this.MinimizeBox = false;
            this.Name = "F_SearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wyszukiwanie";
            this.Load += new System.EventHandler(this.F_SearchForm_Load);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWyniki)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lblPole;
        private System.Windows.Forms.ComboBox cbPole;
        private System.Windows.Forms.TextBox tbSzukaj;
        private System.Windows.Forms.Button btnSzukaj;
        private System.Windows.Forms.DataGridView dgWyniki;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.Button btnWybierz;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
