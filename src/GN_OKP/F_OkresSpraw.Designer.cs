namespace GN_OKP
{
    partial class F_OkresSpraw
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.dgcSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDataOd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDataDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDomyslny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcSposobLiczeniaFa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSposobLiczeniaPar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFakturyEksportowe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgMain
            // 
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcSymbol,
            this.dgcDataOd,
            this.dgcDataDo,
            this.dgcDomyslny,
            this.dgcSposobLiczeniaFa,
            this.dgcSposobLiczeniaPar,
            this.dgcFakturyEksportowe});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.RowHeadersWidth = 25;
            this.dgMain.Size = new System.Drawing.Size(654, 272);
            this.dgMain.TabIndex = 0;
            this.dgMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgMain_CellBeginEdit);
            this.dgMain.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgMain_CurrentCellDirtyStateChanged);
            this.dgMain.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMain_DataError);
            // 
            // dgcSymbol
            // 
            this.dgcSymbol.DataPropertyName = "Symbol";
            this.dgcSymbol.HeaderText = "Symbol";
            this.dgcSymbol.MaxInputLength = 10;
            this.dgcSymbol.Name = "dgcSymbol";
            // 
            // dgcDataOd
            // 
            this.dgcDataOd.DataPropertyName = "DataOd";
            dataGridViewCellStyle1.Format = "dd-MM-yyyy";
            this.dgcDataOd.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgcDataOd.HeaderText = "Od dnia";
            this.dgcDataOd.Name = "dgcDataOd";
            // 
            // dgcDataDo
            // 
            this.dgcDataDo.DataPropertyName = "DataDo";
            dataGridViewCellStyle2.Format = "dd-MM-yyyy";
            this.dgcDataDo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcDataDo.HeaderText = "Do dnia";
            this.dgcDataDo.Name = "dgcDataDo";
            // 
            // dgcDomyslny
            // 
            this.dgcDomyslny.DataPropertyName = "Domyslny";
            this.dgcDomyslny.HeaderText = "Domyślny";
            this.dgcDomyslny.Name = "dgcDomyslny";
            this.dgcDomyslny.Width = 70;
            // 
            // dgcSposobLiczeniaFa
            // 
            this.dgcSposobLiczeniaFa.DataPropertyName = "SposobLiczeniaFa";
            this.dgcSposobLiczeniaFa.HeaderText = "Sp. liczenia faktur";
            this.dgcSposobLiczeniaFa.Name = "dgcSposobLiczeniaFa";
            this.dgcSposobLiczeniaFa.Width = 90;
            // 
            // dgcSposobLiczeniaPar
            // 
            this.dgcSposobLiczeniaPar.DataPropertyName = "SposobLiczeniaPar";
            this.dgcSposobLiczeniaPar.HeaderText = "Sp. liczenia paragonów";
            this.dgcSposobLiczeniaPar.Name = "dgcSposobLiczeniaPar";
            this.dgcSposobLiczeniaPar.Width = 90;
            // 
            // dgcFakturyEksportowe
            // 
            this.dgcFakturyEksportowe.DataPropertyName = "FakturyEksportowe";
            this.dgcFakturyEksportowe.HeaderText = "Faktury eksportowe";
            this.dgcFakturyEksportowe.Name = "dgcFakturyEksportowe";
            this.dgcFakturyEksportowe.Width = 90;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnExit);
            this.panBottom.Controls.Add(this.btnSave);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 272);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(654, 42);
            this.panBottom.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(432, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(542, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Zakończ";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // F_OkresSpraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(654, 314);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panBottom);
            this.MinimizeBox = false;
            this.Name = "F_OkresSpraw";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Okresy sprawozdawcze (lata obrotowe)";
            this.Load += new System.EventHandler(this.F_OkresSpraw_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcDataOd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcDataDo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcDomyslny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSposobLiczeniaFa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSposobLiczeniaPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFakturyEksportowe;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
