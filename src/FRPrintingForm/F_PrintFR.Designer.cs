namespace FRPrintingForm
{
    partial class F_PrintFR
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_PrintFR));
            this.panBottom = new System.Windows.Forms.Panel();
            this.nudIleKopii = new System.Windows.Forms.NumericUpDown();
            this.lblLiczbaKopii = new System.Windows.Forms.Label();
            this.chbShowPreviewTable = new System.Windows.Forms.CheckBox();
            this.btnDesignReport = new System.Windows.Forms.Button();
            this.cbPrinters = new System.Windows.Forms.ComboBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSendEMAIL = new System.Windows.Forms.Button();
            this.btnSaveToPDF = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.panParameters = new System.Windows.Forms.FlowLayoutPanel();
            this.panWersja = new System.Windows.Forms.Panel();
            this.cbSzablon = new System.Windows.Forms.ComboBox();
            this.lblSzablon = new System.Windows.Forms.Label();
            this.panZakresDat = new System.Windows.Forms.Panel();
            this.dtpDoDnia = new gnCommonControls.gnDateTimePicker();
            this.lblDoDnia = new System.Windows.Forms.Label();
            this.lblZakresDatOd = new System.Windows.Forms.Label();
            this.dtpOdDnia = new gnCommonControls.gnDateTimePicker();
            this.panPokaz1 = new System.Windows.Forms.Panel();
            this.cbPokaz1 = new System.Windows.Forms.ComboBox();
            this.lblPokaz1 = new System.Windows.Forms.Label();
            this.panPokaz2 = new System.Windows.Forms.Panel();
            this.cbPokaz2 = new System.Windows.Forms.ComboBox();
            this.lblPokaz2 = new System.Windows.Forms.Label();
            this.panPokaz3 = new System.Windows.Forms.Panel();
            this.cbPokaz3 = new System.Windows.Forms.ComboBox();
            this.lblPokaz3 = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.panDuplikat = new System.Windows.Forms.Panel();
            this.chbDuplikat = new System.Windows.Forms.CheckBox();
            this.dtpDuplikat = new System.Windows.Forms.DateTimePicker();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIleKopii)).BeginInit();
            this.panParameters.SuspendLayout();
            this.panWersja.SuspendLayout();
            this.panZakresDat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDoDnia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOdDnia)).BeginInit();
            this.panPokaz1.SuspendLayout();
            this.panPokaz2.SuspendLayout();
            this.panPokaz3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.panDuplikat.SuspendLayout();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panBottom.Controls.Add(this.nudIleKopii);
            this.panBottom.Controls.Add(this.lblLiczbaKopii);
            this.panBottom.Controls.Add(this.chbShowPreviewTable);
            this.panBottom.Controls.Add(this.btnDesignReport);
            this.panBottom.Controls.Add(this.cbPrinters);
            this.panBottom.Controls.Add(this.lblPrinter);
            this.panBottom.Controls.Add(this.btnExit);
            this.panBottom.Controls.Add(this.btnSendEMAIL);
            this.panBottom.Controls.Add(this.btnSaveToPDF);
            this.panBottom.Controls.Add(this.btnPrint);
            this.panBottom.Controls.Add(this.btnPreview);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 418);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(759, 91);
            this.panBottom.TabIndex = 0;
            // 
            // nudIleKopii
            // 
            this.nudIleKopii.Location = new System.Drawing.Point(513, 31);
            this.nudIleKopii.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudIleKopii.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIleKopii.Name = "nudIleKopii";
            this.nudIleKopii.Size = new System.Drawing.Size(41, 21);
            this.nudIleKopii.TabIndex = 4;
            this.nudIleKopii.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblLiczbaKopii
            // 
            this.lblLiczbaKopii.AutoSize = true;
            this.lblLiczbaKopii.Location = new System.Drawing.Point(435, 35);
            this.lblLiczbaKopii.Name = "lblLiczbaKopii";
            this.lblLiczbaKopii.Size = new System.Drawing.Size(72, 15);
            this.lblLiczbaKopii.TabIndex = 3;
            this.lblLiczbaKopii.Text = "Liczba &kopii";
            // 
            // chbShowPreviewTable
            // 
            this.chbShowPreviewTable.AutoSize = true;
            this.chbShowPreviewTable.Location = new System.Drawing.Point(78, 33);
            this.chbShowPreviewTable.Name = "chbShowPreviewTable";
            this.chbShowPreviewTable.Size = new System.Drawing.Size(245, 19);
            this.chbShowPreviewTable.TabIndex = 2;
            this.chbShowPreviewTable.Text = "Pokaż tabelę z danymi przed wydrukiem";
            this.chbShowPreviewTable.UseVisualStyleBackColor = true;
            this.chbShowPreviewTable.CheckedChanged += new System.EventHandler(this.chbShowPreviewTable_CheckedChanged);
            // 
            // btnDesignReport
            // 
            this.btnDesignReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDesignReport.Image = ((System.Drawing.Image)(resources.GetObject("btnDesignReport.Image")));
            this.btnDesignReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesignReport.Location = new System.Drawing.Point(612, 13);
            this.btnDesignReport.Name = "btnDesignReport";
            this.btnDesignReport.Size = new System.Drawing.Size(131, 28);
            this.btnDesignReport.TabIndex = 9;
            this.btnDesignReport.Text = "Edytuj";
            this.btnDesignReport.UseVisualStyleBackColor = true;
            this.btnDesignReport.Click += new System.EventHandler(this.btnDesignReport_Click);
            // 
            // cbPrinters
            // 
            this.cbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinters.FormattingEnabled = true;
            this.cbPrinters.Location = new System.Drawing.Point(78, 4);
            this.cbPrinters.Name = "cbPrinters";
            this.cbPrinters.Size = new System.Drawing.Size(476, 23);
            this.cbPrinters.TabIndex = 1;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(12, 7);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(60, 15);
            this.lblPrinter.TabIndex = 0;
            this.lblPrinter.Text = "Drukarka:";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(612, 51);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(132, 28);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "&Wyjdź";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSendEMAIL
            // 
            this.btnSendEMAIL.Image = ((System.Drawing.Image)(resources.GetObject("btnSendEMAIL.Image")));
            this.btnSendEMAIL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendEMAIL.Location = new System.Drawing.Point(423, 58);
            this.btnSendEMAIL.Name = "btnSendEMAIL";
            this.btnSendEMAIL.Size = new System.Drawing.Size(131, 28);
            this.btnSendEMAIL.TabIndex = 8;
            this.btnSendEMAIL.Text = "Wyślij pocztą";
            this.btnSendEMAIL.UseVisualStyleBackColor = true;
            this.btnSendEMAIL.Click += new System.EventHandler(this.btnSendEMAIL_Click);
            // 
            // btnSaveToPDF
            // 
            this.btnSaveToPDF.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveToPDF.Image")));
            this.btnSaveToPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveToPDF.Location = new System.Drawing.Point(286, 58);
            this.btnSaveToPDF.Name = "btnSaveToPDF";
            this.btnSaveToPDF.Size = new System.Drawing.Size(131, 28);
            this.btnSaveToPDF.TabIndex = 7;
            this.btnSaveToPDF.Text = "Zapisz do PDF";
            this.btnSaveToPDF.UseVisualStyleBackColor = true;
            this.btnSaveToPDF.Click += new System.EventHandler(this.btnSaveToPDF_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(149, 58);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(131, 28);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "&Drukuj";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(12, 58);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(131, 28);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.Text = "&Podgląd";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // panParameters
            // 
            this.panParameters.AutoScroll = true;
            this.panParameters.Controls.Add(this.panWersja);
            this.panParameters.Controls.Add(this.panZakresDat);
            this.panParameters.Controls.Add(this.panPokaz1);
            this.panParameters.Controls.Add(this.panPokaz2);
            this.panParameters.Controls.Add(this.panPokaz3);
            this.panParameters.Controls.Add(this.panDuplikat);
            this.panParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panParameters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panParameters.Location = new System.Drawing.Point(0, 0);
            this.panParameters.Name = "panParameters";
            this.panParameters.Size = new System.Drawing.Size(759, 418);
            this.panParameters.TabIndex = 1;
            this.panParameters.WrapContents = false;
            // 
            // panWersja
            // 
            this.panWersja.Controls.Add(this.cbSzablon);
            this.panWersja.Controls.Add(this.lblSzablon);
            this.panWersja.Location = new System.Drawing.Point(1, 1);
            this.panWersja.Margin = new System.Windows.Forms.Padding(1);
            this.panWersja.Name = "panWersja";
            this.panWersja.Size = new System.Drawing.Size(661, 28);
            this.panWersja.TabIndex = 0;
            // 
            // cbSzablon
            // 
            this.cbSzablon.DisplayMember = "Nazwa";
            this.cbSzablon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablon.FormattingEnabled = true;
            this.cbSzablon.Location = new System.Drawing.Point(112, 3);
            this.cbSzablon.Name = "cbSzablon";
            this.cbSzablon.Size = new System.Drawing.Size(464, 23);
            this.cbSzablon.TabIndex = 16;
            this.cbSzablon.ValueMember = "ID";
            // 
            // lblSzablon
            // 
            this.lblSzablon.AutoSize = true;
            this.lblSzablon.Location = new System.Drawing.Point(11, 8);
            this.lblSzablon.Name = "lblSzablon";
            this.lblSzablon.Size = new System.Drawing.Size(55, 15);
            this.lblSzablon.TabIndex = 0;
            this.lblSzablon.Text = "Szablon:";
            // 
            // panZakresDat
            // 
            this.panZakresDat.Controls.Add(this.dtpDoDnia);
            this.panZakresDat.Controls.Add(this.lblDoDnia);
            this.panZakresDat.Controls.Add(this.lblZakresDatOd);
            this.panZakresDat.Controls.Add(this.dtpOdDnia);
            this.panZakresDat.Location = new System.Drawing.Point(1, 31);
            this.panZakresDat.Margin = new System.Windows.Forms.Padding(1);
            this.panZakresDat.Name = "panZakresDat";
            this.panZakresDat.Size = new System.Drawing.Size(661, 28);
            this.panZakresDat.TabIndex = 2;
            // 
            // dtpDoDnia
            // 
            this.dtpDoDnia.AllowNull = true;
            this.dtpDoDnia.CustomFormat = "dd-MM-yyyy";
            this.dtpDoDnia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDoDnia.Location = new System.Drawing.Point(264, 3);
            this.dtpDoDnia.Name = "dtpDoDnia";
            this.dtpDoDnia.ShowWeekNumbers = false;
            this.dtpDoDnia.Size = new System.Drawing.Size(98, 21);
            this.dtpDoDnia.TabIndex = 3;
            this.dtpDoDnia.Value = new System.DateTime(2021, 10, 8, 0, 0, 0, 0);
            // 
            // lblDoDnia
            // 
            this.lblDoDnia.AutoSize = true;
            this.lblDoDnia.Location = new System.Drawing.Point(225, 7);
            this.lblDoDnia.Name = "lblDoDnia";
            this.lblDoDnia.Size = new System.Drawing.Size(24, 15);
            this.lblDoDnia.TabIndex = 2;
            this.lblDoDnia.Text = "do:";
            // 
            // lblZakresDatOd
            // 
            this.lblZakresDatOd.AutoSize = true;
            this.lblZakresDatOd.Location = new System.Drawing.Point(11, 7);
            this.lblZakresDatOd.Name = "lblZakresDatOd";
            this.lblZakresDatOd.Size = new System.Drawing.Size(53, 15);
            this.lblZakresDatOd.TabIndex = 2;
            this.lblZakresDatOd.Text = "Od dnia:";
            // 
            // dtpOdDnia
            // 
            this.dtpOdDnia.AllowNull = true;
            this.dtpOdDnia.CustomFormat = "dd-MM-yyyy";
            this.dtpOdDnia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOdDnia.Location = new System.Drawing.Point(112, 3);
            this.dtpOdDnia.Name = "dtpOdDnia";
            this.dtpOdDnia.ShowWeekNumbers = false;
            this.dtpOdDnia.Size = new System.Drawing.Size(98, 21);
            this.dtpOdDnia.TabIndex = 0;
            this.dtpOdDnia.Value = new System.DateTime(2021, 10, 8, 0, 0, 0, 0);
            // 
            // panPokaz1
            // 
            this.panPokaz1.Controls.Add(this.cbPokaz1);
            this.panPokaz1.Controls.Add(this.lblPokaz1);
            this.panPokaz1.Location = new System.Drawing.Point(1, 61);
            this.panPokaz1.Margin = new System.Windows.Forms.Padding(1);
            this.panPokaz1.Name = "panPokaz1";
            this.panPokaz1.Size = new System.Drawing.Size(661, 28);
            this.panPokaz1.TabIndex = 13;
            // 
            // cbPokaz1
            // 
            this.cbPokaz1.DisplayMember = "Nazwa";
            this.cbPokaz1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPokaz1.FormattingEnabled = true;
            this.cbPokaz1.Location = new System.Drawing.Point(112, 3);
            this.cbPokaz1.Name = "cbPokaz1";
            this.cbPokaz1.Size = new System.Drawing.Size(343, 23);
            this.cbPokaz1.TabIndex = 16;
            this.cbPokaz1.ValueMember = "ID";
            // 
            // lblPokaz1
            // 
            this.lblPokaz1.AutoSize = true;
            this.lblPokaz1.Location = new System.Drawing.Point(11, 8);
            this.lblPokaz1.Name = "lblPokaz1";
            this.lblPokaz1.Size = new System.Drawing.Size(44, 15);
            this.lblPokaz1.TabIndex = 0;
            this.lblPokaz1.Text = "Pokaż:";
            // 
            // panPokaz2
            // 
            this.panPokaz2.Controls.Add(this.cbPokaz2);
            this.panPokaz2.Controls.Add(this.lblPokaz2);
            this.panPokaz2.Location = new System.Drawing.Point(1, 91);
            this.panPokaz2.Margin = new System.Windows.Forms.Padding(1);
            this.panPokaz2.Name = "panPokaz2";
            this.panPokaz2.Size = new System.Drawing.Size(661, 28);
            this.panPokaz2.TabIndex = 14;
            // 
            // cbPokaz2
            // 
            this.cbPokaz2.DisplayMember = "Nazwa";
            this.cbPokaz2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPokaz2.FormattingEnabled = true;
            this.cbPokaz2.Location = new System.Drawing.Point(112, 3);
            this.cbPokaz2.Name = "cbPokaz2";
            this.cbPokaz2.Size = new System.Drawing.Size(343, 23);
            this.cbPokaz2.TabIndex = 16;
            this.cbPokaz2.ValueMember = "ID";
            // 
            // lblPokaz2
            // 
            this.lblPokaz2.AutoSize = true;
            this.lblPokaz2.Location = new System.Drawing.Point(11, 8);
            this.lblPokaz2.Name = "lblPokaz2";
            this.lblPokaz2.Size = new System.Drawing.Size(44, 15);
            this.lblPokaz2.TabIndex = 0;
            this.lblPokaz2.Text = "Pokaż:";
            // 
            // panPokaz3
            // 
            this.panPokaz3.Controls.Add(this.cbPokaz3);
            this.panPokaz3.Controls.Add(this.lblPokaz3);
            this.panPokaz3.Location = new System.Drawing.Point(1, 121);
            this.panPokaz3.Margin = new System.Windows.Forms.Padding(1);
            this.panPokaz3.Name = "panPokaz3";
            this.panPokaz3.Size = new System.Drawing.Size(661, 28);
            this.panPokaz3.TabIndex = 15;
            // 
            // cbPokaz3
            // 
            this.cbPokaz3.DisplayMember = "Nazwa";
            this.cbPokaz3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPokaz3.FormattingEnabled = true;
            this.cbPokaz3.Location = new System.Drawing.Point(112, 3);
            this.cbPokaz3.Name = "cbPokaz3";
            this.cbPokaz3.Size = new System.Drawing.Size(343, 23);
            this.cbPokaz3.TabIndex = 16;
            this.cbPokaz3.ValueMember = "ID";
            // 
            // lblPokaz3
            // 
            this.lblPokaz3.AutoSize = true;
            this.lblPokaz3.Location = new System.Drawing.Point(11, 8);
            this.lblPokaz3.Name = "lblPokaz3";
            this.lblPokaz3.Size = new System.Drawing.Size(44, 15);
            this.lblPokaz3.TabIndex = 0;
            this.lblPokaz3.Text = "Pokaż:";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // panDuplikat
            // 
            this.panDuplikat.Controls.Add(this.chbDuplikat);
            this.panDuplikat.Controls.Add(this.dtpDuplikat);
            this.panDuplikat.Location = new System.Drawing.Point(1, 151);
            this.panDuplikat.Margin = new System.Windows.Forms.Padding(1);
            this.panDuplikat.Name = "panDuplikat";
            this.panDuplikat.Size = new System.Drawing.Size(661, 28);
            this.panDuplikat.TabIndex = 36;
            // 
            // chbDuplikat
            // 
            this.chbDuplikat.AutoSize = true;
            this.chbDuplikat.Location = new System.Drawing.Point(150, 6);
            this.chbDuplikat.Name = "chbDuplikat";
            this.chbDuplikat.Size = new System.Drawing.Size(260, 19);
            this.chbDuplikat.TabIndex = 1;
            this.chbDuplikat.Text = "drukuj fakturę z napisem DUPLIKAT z dnia ";
            this.chbDuplikat.UseVisualStyleBackColor = true;
            // 
            // dtpDuplikat
            // 
            this.dtpDuplikat.CustomFormat = "dd-MM-yyyy";
            this.dtpDuplikat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDuplikat.Location = new System.Drawing.Point(416, 3);
            this.dtpDuplikat.Name = "dtpDuplikat";
            this.dtpDuplikat.Size = new System.Drawing.Size(98, 21);
            this.dtpDuplikat.TabIndex = 0;
            // 
            // F_PrintFR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 509);
            this.Controls.Add(this.panParameters);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(775, 400);
            this.Name = "F_PrintFR";
            this.Text = "Wydruki";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_PrintFR_FormClosed);
            this.Load += new System.EventHandler(this.F_PrintFR_Load);
            this.Shown += new System.EventHandler(this.F_PrintFR_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_PrintFR_KeyDown);
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIleKopii)).EndInit();
            this.panParameters.ResumeLayout(false);
            this.panWersja.ResumeLayout(false);
            this.panWersja.PerformLayout();
            this.panZakresDat.ResumeLayout(false);
            this.panZakresDat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDoDnia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOdDnia)).EndInit();
            this.panPokaz1.ResumeLayout(false);
            this.panPokaz1.PerformLayout();
            this.panPokaz2.ResumeLayout(false);
            this.panPokaz2.PerformLayout();
            this.panPokaz3.ResumeLayout(false);
            this.panPokaz3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.panDuplikat.ResumeLayout(false);
            this.panDuplikat.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSaveToPDF;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSendEMAIL;
        private System.Windows.Forms.ComboBox cbPrinters;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.Button btnDesignReport;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.FlowLayoutPanel panParameters;
        private System.Windows.Forms.Panel panZakresDat;
        private gnCommonControls.gnDateTimePicker dtpDoDnia;
        private System.Windows.Forms.Label lblDoDnia;
        private System.Windows.Forms.Label lblZakresDatOd;
        private gnCommonControls.gnDateTimePicker dtpOdDnia;
        private System.Windows.Forms.Panel panWersja;
        private System.Windows.Forms.ComboBox cbSzablon;
        private System.Windows.Forms.Label lblSzablon;
        private System.Windows.Forms.CheckBox chbShowPreviewTable;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.NumericUpDown nudIleKopii;
        private System.Windows.Forms.Label lblLiczbaKopii;
        private System.Windows.Forms.Panel panPokaz1;
        private System.Windows.Forms.ComboBox cbPokaz1;
        private System.Windows.Forms.Label lblPokaz1;
        private System.Windows.Forms.Panel panPokaz2;
        private System.Windows.Forms.ComboBox cbPokaz2;
        private System.Windows.Forms.Label lblPokaz2;
        private System.Windows.Forms.Panel panPokaz3;
        private System.Windows.Forms.ComboBox cbPokaz3;
        private System.Windows.Forms.Label lblPokaz3;
        private System.Windows.Forms.Panel panDuplikat;
        private System.Windows.Forms.CheckBox chbDuplikat;
        private System.Windows.Forms.DateTimePicker dtpDuplikat;
    }
}
