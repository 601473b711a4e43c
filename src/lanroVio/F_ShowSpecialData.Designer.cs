namespace lanroVio
{
    partial class F_ShowSpecialData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblKodSerwisowy = new System.Windows.Forms.Label();
            this.tbSekretnaLiczba = new System.Windows.Forms.TextBox();
            this.tbKlucz = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSpecialData = new System.Windows.Forms.TextBox();
            this.lblOdkodowaneHaslo = new System.Windows.Forms.Label();
            this.btnOdkoduj = new System.Windows.Forms.Button();
            
            this.SuspendLayout();
            
            // 
            // lblKodSerwisowy
            // 
            this.lblKodSerwisowy.AutoSize = true;
            this.lblKodSerwisowy.Location = new System.Drawing.Point(81, 18);
            this.lblKodSerwisowy.Name = "lblKodSerwisowy";
            this.lblKodSerwisowy.Size = new System.Drawing.Size(88, 15);
            this.lblKodSerwisowy.TabIndex = 0;
            this.lblKodSerwisowy.Text = "Kod serwisowy";
            
            // 
            // tbSekretnaLiczba
            // 
            this.tbSekretnaLiczba.Enabled = false;
            this.tbSekretnaLiczba.Location = new System.Drawing.Point(204, 15);
            this.tbSekretnaLiczba.Name = "tbSekretnaLiczba";
            this.tbSekretnaLiczba.Size = new System.Drawing.Size(179, 21);
            this.tbSekretnaLiczba.TabIndex = 1;
            
            // 
            // tbKlucz
            // 
            this.tbKlucz.Location = new System.Drawing.Point(204, 42);
            this.tbKlucz.Name = "tbKlucz";
            this.tbKlucz.Size = new System.Drawing.Size(179, 21);
            this.tbKlucz.TabIndex = 3;
            
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Podaj klucz do kodu";
            
            // 
            // tbSpecialData
            // 
            this.tbSpecialData.Location = new System.Drawing.Point(135, 120);
            this.tbSpecialData.Multiline = true;
            this.tbSpecialData.Name = "tbSpecialData";
            this.tbSpecialData.Size = new System.Drawing.Size(408, 149);
            this.tbSpecialData.TabIndex = 6;
            
            // 
            // lblOdkodowaneHaslo
            // 
            this.lblOdkodowaneHaslo.AutoSize = true;
            this.lblOdkodowaneHaslo.Location = new System.Drawing.Point(12, 123);
            this.lblOdkodowaneHaslo.Name = "lblOdkodowaneHaslo";
            this.lblOdkodowaneHaslo.Size = new System.Drawing.Size(93, 15);
            this.lblOdkodowaneHaslo.TabIndex = 5;
            this.lblOdkodowaneHaslo.Text = "Dane specjalne";
            
            // 
            // btnOdkoduj
            // 
            this.btnOdkoduj.Location = new System.Drawing.Point(249, 69);
            this.btnOdkoduj.Name = "btnOdkoduj";
            this.btnOdkoduj.Size = new System.Drawing.Size(75, 23);
            this.btnOdkoduj.TabIndex = 4;
            this.btnOdkoduj.Text = "Odkoduj";
            this.btnOdkoduj.UseVisualStyleBackColor = true;
            this.btnOdkoduj.Click += new System.EventHandler(this.btnOdkoduj_Click);
            
            // 
            // F_ShowSpecialData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 280);
            this.Controls.Add(this.btnOdkoduj);
            this.Controls.Add(this.tbSpecialData);
            this.Controls.Add(this.lblOdkodowaneHaslo);
            this.Controls.Add(this.tbKlucz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSekretnaLiczba);
            this.Controls.Add(this.lblKodSerwisowy);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ShowSpecialData";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wyświetl dane specjalne";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblKodSerwisowy;
        private System.Windows.Forms.TextBox tbSekretnaLiczba;
        private System.Windows.Forms.TextBox tbKlucz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSpecialData;
        private System.Windows.Forms.Label lblOdkodowaneHaslo;
        private System.Windows.Forms.Button btnOdkoduj;
    }
}
