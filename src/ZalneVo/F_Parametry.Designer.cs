namespace ZalneVo
{
    partial class F_Parametry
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
            this.tcParametry = new System.Windows.Forms.TabControl();
            this.tpOgolne = new System.Windows.Forms.TabPage();
            this.tlpOgolne = new System.Windows.Forms.TableLayoutPanel();
            this.tpUrzadzenia = new System.Windows.Forms.TabPage();
            this.tlpUrzadzenia = new System.Windows.Forms.TableLayoutPanel();
            this.tpFiskalna = new System.Windows.Forms.TabPage();
            this.tlpFiskalna = new System.Windows.Forms.TableLayoutPanel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tcParametry.SuspendLayout();
            this.tpOgolne.SuspendLayout();
            this.tpUrzadzenia.SuspendLayout();
            this.tpFiskalna.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcParametry
            // 
            this.tcParametry.Controls.Add(this.tpOgolne);
            this.tcParametry.Controls.Add(this.tpUrzadzenia);
            this.tcParametry.Controls.Add(this.tpFiskalna);
            this.tcParametry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcParametry.Location = new System.Drawing.Point(0, 0);
            this.tcParametry.Name = "tcParametry";
            this.tcParametry.SelectedIndex = 0;
            this.tcParametry.Size = new System.Drawing.Size(584, 512);
            this.tcParametry.TabIndex = 0;
            // 
            // tpOgolne
            // 
            this.tpOgolne.Controls.Add(this.tlpOgolne);
            this.tpOgolne.Location = new System.Drawing.Point(4, 22);
            this.tpOgolne.Name = "tpOgolne";
            this.tpOgolne.AutoScroll = true;
            this.tpOgolne.Padding = new System.Windows.Forms.Padding(3);
            this.tpOgolne.Size = new System.Drawing.Size(576, 486);
            this.tpOgolne.TabIndex = 0;
            this.tpOgolne.Text = "Ogólne";
            this.tpOgolne.UseVisualStyleBackColor = true;
            // 
            // tlpOgolne
            // 
            this.tlpOgolne.AutoSize = true;
            this.tlpOgolne.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpOgolne.ColumnCount = 2;
            this.tlpOgolne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpOgolne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOgolne.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpOgolne.Name = "tlpOgolne";
            this.tlpOgolne.TabIndex = 0;
            // 
            // tpUrzadzenia
            // 
            this.tpUrzadzenia.Controls.Add(this.tlpUrzadzenia);
            this.tpUrzadzenia.Location = new System.Drawing.Point(4, 22);
            this.tpUrzadzenia.Name = "tpUrzadzenia";
            this.tpUrzadzenia.AutoScroll = true;
            this.tpUrzadzenia.Padding = new System.Windows.Forms.Padding(3);
            this.tpUrzadzenia.Size = new System.Drawing.Size(576, 486);
            this.tpUrzadzenia.TabIndex = 1;
            this.tpUrzadzenia.Text = "Urządzenia";
            this.tpUrzadzenia.UseVisualStyleBackColor = true;
            // 
            // tlpUrzadzenia
            // 
            this.tlpUrzadzenia.AutoSize = true;
            this.tlpUrzadzenia.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpUrzadzenia.ColumnCount = 2;
            this.tlpUrzadzenia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpUrzadzenia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUrzadzenia.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpUrzadzenia.Name = "tlpUrzadzenia";
            this.tlpUrzadzenia.TabIndex = 0;
            // 
            // tpFiskalna
            // 
            this.tpFiskalna.Controls.Add(this.tlpFiskalna);
            this.tpFiskalna.Location = new System.Drawing.Point(4, 22);
            this.tpFiskalna.Name = "tpFiskalna";
            this.tpFiskalna.AutoScroll = true;
            this.tpFiskalna.Padding = new System.Windows.Forms.Padding(3);
            this.tpFiskalna.Size = new System.Drawing.Size(576, 486);
            this.tpFiskalna.TabIndex = 2;
            this.tpFiskalna.Text = "Drukarka fiskalna";
            this.tpFiskalna.UseVisualStyleBackColor = true;
            // 
            // tlpFiskalna
            // 
            this.tlpFiskalna.AutoSize = true;
            this.tlpFiskalna.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpFiskalna.ColumnCount = 2;
            this.tlpFiskalna.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpFiskalna.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFiskalna.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpFiskalna.Name = "tlpFiskalna";
            this.tlpFiskalna.TabIndex = 0;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnExit);
            this.panBottom.Controls.Add(this.btnSave);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 512);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(584, 44);
            this.panBottom.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(362, 8);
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
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(472, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Zakończ";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // F_Parametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(584, 556);
            this.Controls.Add(this.tcParametry);
            this.Controls.Add(this.panBottom);
            this.MinimizeBox = false;
            this.Name = "F_Parametry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustawienia lokalne";
            this.tcParametry.ResumeLayout(false);
            this.tpOgolne.ResumeLayout(false);
            this.tpUrzadzenia.ResumeLayout(false);
            this.tpFiskalna.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tcParametry;
        private System.Windows.Forms.TabPage tpOgolne;
        private System.Windows.Forms.TableLayoutPanel tlpOgolne;
        private System.Windows.Forms.TabPage tpUrzadzenia;
        private System.Windows.Forms.TableLayoutPanel tlpUrzadzenia;
        private System.Windows.Forms.TabPage tpFiskalna;
        private System.Windows.Forms.TableLayoutPanel tlpFiskalna;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
