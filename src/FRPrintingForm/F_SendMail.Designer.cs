namespace FRPrintingForm
{
    partial class F_SendMail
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
            this.lblOd = new System.Windows.Forms.Label();
            this.tbOd = new System.Windows.Forms.TextBox();
            this.lblDo = new System.Windows.Forms.Label();
            this.tbDo = new System.Windows.Forms.TextBox();
            this.lblTemat = new System.Windows.Forms.Label();
            this.tbTemat = new System.Windows.Forms.TextBox();
            this.lblZalacznik = new System.Windows.Forms.Label();
            this.tbZalacznik = new System.Windows.Forms.TextBox();
            this.tbTresc = new System.Windows.Forms.TextBox();
            this.btnWyslij = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(12, 15);
            this.lblOd.Name = "lblOd";
            this.lblOd.Text = "Od:";
            // 
            // tbOd
            // 
            this.tbOd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOd.Location = new System.Drawing.Point(90, 12);
            this.tbOd.Name = "tbOd";
            this.tbOd.ReadOnly = true;
            this.tbOd.Size = new System.Drawing.Size(582, 20);
            this.tbOd.TabIndex = 0;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(12, 43);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "Do:";
            // 
            // tbDo
            // 
            this.tbDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDo.Location = new System.Drawing.Point(90, 40);
            this.tbDo.Name = "tbDo";
            this.tbDo.Size = new System.Drawing.Size(582, 20);
            this.tbDo.TabIndex = 1;
            // 
            // lblTemat
            // 
            this.lblTemat.AutoSize = true;
            this.lblTemat.Location = new System.Drawing.Point(12, 71);
            this.lblTemat.Name = "lblTemat";
            this.lblTemat.Text = "Temat:";
            // 
            // tbTemat
            // 
            this.tbTemat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTemat.Location = new System.Drawing.Point(90, 68);
            this.tbTemat.Name = "tbTemat";
            this.tbTemat.Size = new System.Drawing.Size(582, 20);
            this.tbTemat.TabIndex = 2;
            // 
            // lblZalacznik
            // 
            this.lblZalacznik.AutoSize = true;
            this.lblZalacznik.Location = new System.Drawing.Point(12, 99);
            this.lblZalacznik.Name = "lblZalacznik";
            this.lblZalacznik.Text = "Załącznik:";
            // 
            // tbZalacznik
            // 
            this.tbZalacznik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbZalacznik.Location = new System.Drawing.Point(90, 96);
            this.tbZalacznik.Name = "tbZalacznik";
            this.tbZalacznik.ReadOnly = true;
            this.tbZalacznik.Size = new System.Drawing.Size(582, 20);
            this.tbZalacznik.TabIndex = 3;
            // 
            // tbTresc
            // 
            this.tbTresc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTresc.Location = new System.Drawing.Point(12, 124);
            this.tbTresc.Multiline = true;
            this.tbTresc.Name = "tbTresc";
            this.tbTresc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbTresc.Size = new System.Drawing.Size(660, 276);
            this.tbTresc.TabIndex = 4;
            // 
            // btnWyslij
            // 
            this.btnWyslij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWyslij.Location = new System.Drawing.Point(446, 412);
            this.btnWyslij.Name = "btnWyslij";
            this.btnWyslij.Size = new System.Drawing.Size(110, 28);
            this.btnWyslij.TabIndex = 5;
            this.btnWyslij.Text = "&Wyślij";
            this.btnWyslij.UseVisualStyleBackColor = true;
            this.btnWyslij.Click += new System.EventHandler(this.btnWyslij_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.CausesValidation = false;
            this.btnZamknij.Location = new System.Drawing.Point(562, 412);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(110, 28);
            this.btnZamknij.TabIndex = 6;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // F_SendMail
            // 
            this.ClientSize = new System.Drawing.Size(684, 452);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.tbOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.tbDo);
            this.Controls.Add(this.lblTemat);
            this.Controls.Add(this.tbTemat);
            this.Controls.Add(this.lblZalacznik);
            this.Controls.Add(this.tbZalacznik);
            this.Controls.Add(this.tbTresc);
            this.Controls.Add(this.btnWyslij);
            this.Controls.Add(this.btnZamknij);
            this.Name = "F_SendMail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wyślij wiadomość";
            this.Shown += new System.EventHandler(this.F_SendMail_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOd;
        private System.Windows.Forms.TextBox tbOd;
        private System.Windows.Forms.Label lblDo;
        private System.Windows.Forms.TextBox tbDo;
        private System.Windows.Forms.Label lblTemat;
        private System.Windows.Forms.TextBox tbTemat;
        private System.Windows.Forms.Label lblZalacznik;
        private System.Windows.Forms.TextBox tbZalacznik;
        private System.Windows.Forms.TextBox tbTresc;
        private System.Windows.Forms.Button btnWyslij;
        private System.Windows.Forms.Button btnZamknij;
    }
}
