namespace TorsaTec
{
    partial class F_LogWindow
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
            this.lblTytul = new System.Windows.Forms.Label();
            this.lvLog = new System.Windows.Forms.ListView();
            this.chLp = new System.Windows.Forms.ColumnHeader();
            this.chPozycja = new System.Windows.Forms.ColumnHeader();
            this.chStan = new System.Windows.Forms.ColumnHeader();
            this.pbPostep = new System.Windows.Forms.ProgressBar();
            this.lblStan = new System.Windows.Forms.Label();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.lblTytul.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTytul.Location = new System.Drawing.Point(12, 9);
            this.lblTytul.Name = "lblTytul";
            this.lblTytul.Size = new System.Drawing.Size(560, 20);
            this.lblTytul.TabIndex = 0;
            // 
            // lvLog
            // 
            this.lvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLp,
            this.chPozycja,
            this.chStan});
            this.lvLog.FullRowSelect = true;
            this.lvLog.GridLines = true;
            this.lvLog.HideSelection = false;
            this.lvLog.Location = new System.Drawing.Point(12, 32);
            this.lvLog.Name = "lvLog";
            this.lvLog.Size = new System.Drawing.Size(560, 280);
            this.lvLog.TabIndex = 1;
            this.lvLog.UseCompatibleStateImageBehavior = false;
            this.lvLog.View = System.Windows.Forms.View.Details;
            // 
            // chLp
            // 
            this.chLp.Text = "Lp";
            this.chLp.Width = 45;
            // 
            // chPozycja
            // 
            this.chPozycja.Text = "Pozycja";
            this.chPozycja.Width = 300;
            // 
            // chStan
            // 
            this.chStan.Text = "Stan";
            this.chStan.Width = 190;
            // 
            // pbPostep
            // 
            this.pbPostep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPostep.Location = new System.Drawing.Point(12, 320);
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(560, 18);
            this.pbPostep.Step = 1;
            this.pbPostep.TabIndex = 2;
            // 
            // lblStan
            // 
            this.lblStan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStan.Location = new System.Drawing.Point(12, 350);
            this.lblStan.Name = "lblStan";
            this.lblStan.Size = new System.Drawing.Size(400, 20);
            this.lblStan.TabIndex = 3;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(472, 346);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(100, 26);
            this.btnZamknij.TabIndex = 4;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // F_LogWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(584, 382);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.lblStan);
            this.Controls.Add(this.pbPostep);
            this.Controls.Add(this.lvLog);
            this.Controls.Add(this.lblTytul);
            this.MinimizeBox = false;
            this.Name = "F_LogWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dziennik";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTytul;
        private System.Windows.Forms.ListView lvLog;
        private System.Windows.Forms.ColumnHeader chLp;
        private System.Windows.Forms.ColumnHeader chPozycja;
        private System.Windows.Forms.ColumnHeader chStan;
        private System.Windows.Forms.ProgressBar pbPostep;
        private System.Windows.Forms.Label lblStan;
        private System.Windows.Forms.Button btnZamknij;
    }
}
