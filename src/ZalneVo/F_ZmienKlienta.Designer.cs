namespace ZalneVo
{
	partial class F_ZmienKlienta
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
			if (disposing && components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ZmienKlienta));
			this.gbCurrentCustomer = new System.Windows.Forms.GroupBox();
			this.gbNewCustomer = new System.Windows.Forms.GroupBox();
			this.btnKlientAdd = new System.Windows.Forms.Button();
			this.btnKlient = new System.Windows.Forms.Button();
			this.lblWyszukaj = new System.Windows.Forms.Label();
			this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnExit = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblNrRej = new System.Windows.Forms.Label();
			this.tbNrRej = new gnCommonControls.gnTextBoxCtrl();
			this.tbncAkronim = new gnCommonControls.gnTextBoxCtrl();
			this.tbIDPlatnika = new gnCommonControls.gnTextBoxCtrl();
			this.tbncMiasto = new gnCommonControls.gnTextBoxCtrl();
			this.tbncKodPocztowy = new gnCommonControls.gnTextBoxCtrl();
			this.tbncUlica = new gnCommonControls.gnTextBoxCtrl();
			this.tbncNazwa = new gnCommonControls.gnTextBoxCtrl();
			this.tbcurrCity = new gnCommonControls.gnTextBoxCtrl();
			this.tbcurrPostCode = new gnCommonControls.gnTextBoxCtrl();
			this.tbCurrStreet = new gnCommonControls.gnTextBoxCtrl();
			this.tbcurrName = new gnCommonControls.gnTextBoxCtrl();
			this.gbCurrentCustomer.SuspendLayout();
			this.gbNewCustomer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
			this.SuspendLayout();
			// 
			// gbCurrentCustomer
			// 
			this.gbCurrentCustomer.Controls.Add(this.tbcurrCity);
			this.gbCurrentCustomer.Controls.Add(this.tbcurrPostCode);
			this.gbCurrentCustomer.Controls.Add(this.tbCurrStreet);
			this.gbCurrentCustomer.Controls.Add(this.tbcurrName);
			this.gbCurrentCustomer.Location = new System.Drawing.Point(12, 12);
			this.gbCurrentCustomer.Name = "gbCurrentCustomer";
			this.gbCurrentCustomer.Size = new System.Drawing.Size(627, 147);
			this.gbCurrentCustomer.TabIndex = 0;
			this.gbCurrentCustomer.TabStop = false;
			this.gbCurrentCustomer.Text = "Bieżący klient";
			// 
			// gbNewCustomer
			// 
			this.gbNewCustomer.BackColor = System.Drawing.SystemColors.Control;
			this.gbNewCustomer.Controls.Add(this.tbNrRej);
			this.gbNewCustomer.Controls.Add(this.lblNrRej);
			this.gbNewCustomer.Controls.Add(this.tbncAkronim);
			this.gbNewCustomer.Controls.Add(this.tbIDPlatnika);
			this.gbNewCustomer.Controls.Add(this.btnKlientAdd);
			this.gbNewCustomer.Controls.Add(this.btnKlient);
			this.gbNewCustomer.Controls.Add(this.lblWyszukaj);
			this.gbNewCustomer.Controls.Add(this.tbncMiasto);
			this.gbNewCustomer.Controls.Add(this.tbncKodPocztowy);
			this.gbNewCustomer.Controls.Add(this.tbncUlica);
			this.gbNewCustomer.Controls.Add(this.tbncNazwa);
			this.gbNewCustomer.Location = new System.Drawing.Point(12, 169);
			this.gbNewCustomer.Name = "gbNewCustomer";
			this.gbNewCustomer.Size = new System.Drawing.Size(627, 245);
			this.gbNewCustomer.TabIndex = 1;
			this.gbNewCustomer.TabStop = false;
			this.gbNewCustomer.Text = "Nowy klient";
			// 
			// btnKlientAdd
			// 
			this.btnKlientAdd.CausesValidation = false;
			this.btnKlientAdd.FlatAppearance.BorderSize = 0;
			this.btnKlientAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnKlientAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnKlientAdd.Image")));
			this.btnKlientAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnKlientAdd.Location = new System.Drawing.Point(123, 20);
			this.btnKlientAdd.Name = "btnKlientAdd";
			this.btnKlientAdd.Size = new System.Drawing.Size(24, 23);
			this.btnKlientAdd.TabIndex = 2;
			this.btnKlientAdd.TabStop = false;
			this.btnKlientAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnKlientAdd.UseVisualStyleBackColor = true;
			this.btnKlientAdd.Click += new System.EventHandler(this.btnKlientAdd_Click);
			// 
			// btnKlient
			// 
			this.btnKlient.CausesValidation = false;
			this.btnKlient.FlatAppearance.BorderSize = 0;
			this.btnKlient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnKlient.Image = ((System.Drawing.Image)(resources.GetObject("btnKlient.Image")));
			this.btnKlient.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnKlient.Location = new System.Drawing.Point(89, 20);
			this.btnKlient.Name = "btnKlient";
			this.btnKlient.Size = new System.Drawing.Size(31, 23);
			this.btnKlient.TabIndex = 1;
			this.btnKlient.TabStop = false;
			this.btnKlient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnKlient.UseVisualStyleBackColor = true;
			this.btnKlient.Click += new System.EventHandler(this.btnKlient_Click);
			// 
			// lblWyszukaj
			// 
			this.lblWyszukaj.AutoSize = true;
			this.lblWyszukaj.Location = new System.Drawing.Point(15, 25);
			this.lblWyszukaj.Name = "lblWyszukaj";
			this.lblWyszukaj.Size = new System.Drawing.Size(68, 17);
			this.lblWyszukaj.TabIndex = 0;
			this.lblWyszukaj.Text = "Wyszukaj";
			// 
			// errorProv
			// 
			this.errorProv.ContainerControl = this;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.CausesValidation = false;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExit.Location = new System.Drawing.Point(668, 182);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(86, 25);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Zakończ";
			this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExit.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(668, 151);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(86, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Zapisz";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = true;
			// 
			// lblNrRej
			// 
			this.lblNrRej.AutoSize = true;
			this.lblNrRej.Location = new System.Drawing.Point(6, 211);
			this.lblNrRej.Name = "lblNrRej";
			this.lblNrRej.Size = new System.Drawing.Size(138, 17);
			this.lblNrRej.TabIndex = 9;
			this.lblNrRej.Text = "Numer rejestracyjny:";
			// 
			// tbNrRej
			// 
			this.tbNrRej.AllowNegativeSign = false;
			this.tbNrRej.AutoSelectText = true;
			this.tbNrRej.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbNrRej.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbNrRej.FocusedForeColor = System.Drawing.Color.Black;
			this.tbNrRej.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tbNrRej.Location = new System.Drawing.Point(150, 208);
			this.tbNrRej.Name = "tbNrRej";
			this.tbNrRej.Size = new System.Drawing.Size(105, 23);
			this.tbNrRej.TabIndex = 10;
			// 
			// tbncAkronim
			// 
			this.tbncAkronim.AutoSelectText = false;
			this.tbncAkronim.BackColor = System.Drawing.SystemColors.Control;
			this.tbncAkronim.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbncAkronim.FocusedForeColor = System.Drawing.Color.Black;
			this.tbncAkronim.Location = new System.Drawing.Point(6, 49);
			this.tbncAkronim.Name = "tbncAkronim";
			this.tbncAkronim.ReadOnly = true;
			this.tbncAkronim.Size = new System.Drawing.Size(615, 23);
			this.tbncAkronim.TabIndex = 4;
			this.tbncAkronim.TabStop = false;
			// 
			// tbIDPlatnika
			// 
			this.tbIDPlatnika.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
			this.tbIDPlatnika.AllowNegativeSign = false;
			this.tbIDPlatnika.AutoSelectText = true;
			this.tbIDPlatnika.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbIDPlatnika.FocusedForeColor = System.Drawing.Color.Black;
			this.tbIDPlatnika.Location = new System.Drawing.Point(154, 22);
			this.tbIDPlatnika.Name = "tbIDPlatnika";
			this.tbIDPlatnika.Size = new System.Drawing.Size(84, 23);
			this.tbIDPlatnika.TabIndex = 3;
			this.tbIDPlatnika.Validating += new System.ComponentModel.CancelEventHandler(this.tbIDPlatnika_Validating);
			this.tbIDPlatnika.Validated += new System.EventHandler(this.tbIDPlatnika_Validated);
			// 
			// tbncMiasto
			// 
			this.tbncMiasto.AutoSelectText = false;
			this.tbncMiasto.BackColor = System.Drawing.SystemColors.Control;
			this.tbncMiasto.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbncMiasto.FocusedForeColor = System.Drawing.Color.Black;
			this.tbncMiasto.Location = new System.Drawing.Point(97, 167);
			this.tbncMiasto.Name = "tbncMiasto";
			this.tbncMiasto.ReadOnly = true;
			this.tbncMiasto.Size = new System.Drawing.Size(524, 23);
			this.tbncMiasto.TabIndex = 8;
			this.tbncMiasto.TabStop = false;
			// 
			// tbncKodPocztowy
			// 
			this.tbncKodPocztowy.AutoSelectText = false;
			this.tbncKodPocztowy.BackColor = System.Drawing.SystemColors.Control;
			this.tbncKodPocztowy.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbncKodPocztowy.FocusedForeColor = System.Drawing.Color.Black;
			this.tbncKodPocztowy.Location = new System.Drawing.Point(6, 167);
			this.tbncKodPocztowy.Name = "tbncKodPocztowy";
			this.tbncKodPocztowy.ReadOnly = true;
			this.tbncKodPocztowy.Size = new System.Drawing.Size(85, 23);
			this.tbncKodPocztowy.TabIndex = 7;
			this.tbncKodPocztowy.TabStop = false;
			// 
			// tbncUlica
			// 
			this.tbncUlica.AutoSelectText = false;
			this.tbncUlica.BackColor = System.Drawing.SystemColors.Control;
			this.tbncUlica.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbncUlica.FocusedForeColor = System.Drawing.Color.Black;
			this.tbncUlica.Location = new System.Drawing.Point(6, 138);
			this.tbncUlica.Name = "tbncUlica";
			this.tbncUlica.ReadOnly = true;
			this.tbncUlica.Size = new System.Drawing.Size(615, 23);
			this.tbncUlica.TabIndex = 6;
			this.tbncUlica.TabStop = false;
			// 
			// tbncNazwa
			// 
			this.tbncNazwa.AutoSelectText = false;
			this.tbncNazwa.BackColor = System.Drawing.SystemColors.Control;
			this.tbncNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbncNazwa.FocusedForeColor = System.Drawing.Color.Black;
			this.tbncNazwa.Location = new System.Drawing.Point(6, 76);
			this.tbncNazwa.Multiline = true;
			this.tbncNazwa.Name = "tbncNazwa";
			this.tbncNazwa.ReadOnly = true;
			this.tbncNazwa.Size = new System.Drawing.Size(615, 56);
			this.tbncNazwa.TabIndex = 5;
			this.tbncNazwa.TabStop = false;
			// 
			// tbcurrCity
			// 
			this.tbcurrCity.AutoSelectText = false;
			this.tbcurrCity.BackColor = System.Drawing.SystemColors.Control;
			this.tbcurrCity.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbcurrCity.FocusedForeColor = System.Drawing.Color.Black;
			this.tbcurrCity.Location = new System.Drawing.Point(97, 113);
			this.tbcurrCity.Name = "tbcurrCity";
			this.tbcurrCity.ReadOnly = true;
			this.tbcurrCity.Size = new System.Drawing.Size(524, 23);
			this.tbcurrCity.TabIndex = 3;
			this.tbcurrCity.TabStop = false;
			// 
			// tbcurrPostCode
			// 
			this.tbcurrPostCode.AutoSelectText = false;
			this.tbcurrPostCode.BackColor = System.Drawing.SystemColors.Control;
			this.tbcurrPostCode.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbcurrPostCode.FocusedForeColor = System.Drawing.Color.Black;
			this.tbcurrPostCode.Location = new System.Drawing.Point(6, 113);
			this.tbcurrPostCode.Name = "tbcurrPostCode";
			this.tbcurrPostCode.ReadOnly = true;
			this.tbcurrPostCode.Size = new System.Drawing.Size(85, 23);
			this.tbcurrPostCode.TabIndex = 2;
			this.tbcurrPostCode.TabStop = false;
			// 
			// tbCurrStreet
			// 
			this.tbCurrStreet.AutoSelectText = false;
			this.tbCurrStreet.BackColor = System.Drawing.SystemColors.Control;
			this.tbCurrStreet.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbCurrStreet.FocusedForeColor = System.Drawing.Color.Black;
			this.tbCurrStreet.Location = new System.Drawing.Point(6, 84);
			this.tbCurrStreet.Name = "tbCurrStreet";
			this.tbCurrStreet.ReadOnly = true;
			this.tbCurrStreet.Size = new System.Drawing.Size(615, 23);
			this.tbCurrStreet.TabIndex = 1;
			this.tbCurrStreet.TabStop = false;
			// 
			// tbcurrName
			// 
			this.tbcurrName.AutoSelectText = false;
			this.tbcurrName.BackColor = System.Drawing.SystemColors.Control;
			this.tbcurrName.FocusedBackColor = System.Drawing.Color.LemonChiffon;
			this.tbcurrName.FocusedForeColor = System.Drawing.Color.Black;
			this.tbcurrName.Location = new System.Drawing.Point(6, 22);
			this.tbcurrName.Multiline = true;
			this.tbcurrName.Name = "tbcurrName";
			this.tbcurrName.ReadOnly = true;
			this.tbcurrName.Size = new System.Drawing.Size(615, 56);
			this.tbcurrName.TabIndex = 0;
			this.tbcurrName.TabStop = false;
			// 
			// F_ZmienKlienta
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(766, 426);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.gbNewCustomer);
			this.Controls.Add(this.gbCurrentCustomer);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_ZmienKlienta";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zmień klienta";
			this.Shown += new System.EventHandler(this.F_ZmienKlienta_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_ZmienKlienta_KeyDown);
			this.gbCurrentCustomer.ResumeLayout(false);
			this.gbCurrentCustomer.PerformLayout();
			this.gbNewCustomer.ResumeLayout(false);
			this.gbNewCustomer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbCurrentCustomer;
		private System.Windows.Forms.GroupBox gbNewCustomer;
		private gnCommonControls.gnTextBoxCtrl tbcurrName;
		private gnCommonControls.gnTextBoxCtrl tbcurrCity;
		private gnCommonControls.gnTextBoxCtrl tbcurrPostCode;
		private gnCommonControls.gnTextBoxCtrl tbCurrStreet;
		private gnCommonControls.gnTextBoxCtrl tbncMiasto;
		private gnCommonControls.gnTextBoxCtrl tbncKodPocztowy;
		private gnCommonControls.gnTextBoxCtrl tbncUlica;
		private gnCommonControls.gnTextBoxCtrl tbncNazwa;
		private gnCommonControls.gnTextBoxCtrl tbncAkronim;
		private gnCommonControls.gnTextBoxCtrl tbIDPlatnika;
		private System.Windows.Forms.Button btnKlientAdd;
		private System.Windows.Forms.Button btnKlient;
		private System.Windows.Forms.Label lblWyszukaj;
		private System.Windows.Forms.ErrorProvider errorProv;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnSave;
		private gnCommonControls.gnTextBoxCtrl tbNrRej;
		private System.Windows.Forms.Label lblNrRej;
	}
}
