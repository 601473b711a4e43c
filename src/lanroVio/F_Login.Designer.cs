namespace lanroVio
{
    partial class F_Login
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
            this.lblPolaczenie = new System.Windows.Forms.Label();
            this.cbPolaczenie = new System.Windows.Forms.ComboBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.lblHaslo = new System.Windows.Forms.Label();
            this.tbHaslo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPolaczenie
            // 
            this.lblPolaczenie.AutoSize = true;
            this.lblPolaczenie.Location = new System.Drawing.Point(12, 15);
            this.lblPolaczenie.Name = "lblPolaczenie";
            this.lblPolaczenie.Text = "Połączenie";
            // 
            // cbPolaczenie
            // 
            this.cbPolaczenie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolaczenie.Location = new System.Drawing.Point(100, 12);
            this.cbPolaczenie.Name = "cbPolaczenie";
            this.cbPolaczenie.Size = new System.Drawing.Size(200, 23);
            this.cbPolaczenie.TabIndex = 0;
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(12, 44);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Text = "Login";
            // 
            // tbLogin
            // 
            this.tbLogin.Location = new System.Drawing.Point(100, 41);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(200, 21);
            this.tbLogin.TabIndex = 1;
            // 
            // lblHaslo
            // 
            this.lblHaslo.AutoSize = true;
            this.lblHaslo.Location = new System.Drawing.Point(12, 71);
            this.lblHaslo.Name = "lblHaslo";
            this.lblHaslo.Text = "Hasło";
            // 
            // tbHaslo
            // 
            this.tbHaslo.Location = new System.Drawing.Point(100, 68);
            this.tbHaslo.Name = "tbHaslo";
            this.tbHaslo.Size = new System.Drawing.Size(200, 21);
            this.tbHaslo.TabIndex = 2;
            this.tbHaslo.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Zaloguj";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(225, 100);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // F_Login
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 137);
            this.Controls.Add(this.lblPolaczenie);
            this.Controls.Add(this.cbPolaczenie);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.tbLogin);
            this.Controls.Add(this.lblHaslo);
            this.Controls.Add(this.tbHaslo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Login";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logowanie";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPolaczenie;
        private System.Windows.Forms.ComboBox cbPolaczenie;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox tbLogin;
        private System.Windows.Forms.Label lblHaslo;
        private System.Windows.Forms.TextBox tbHaslo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
