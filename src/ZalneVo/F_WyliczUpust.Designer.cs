using System.ComponentModel;
using System.Windows.Forms;
using gnCommonControls;

namespace ZalneVo
{
    partial class F_WyliczUpust
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private gnTextBoxCtrl tbRazemParagonPoUp;
        private GroupBox gbKwotaParagonu;
        private Label lblSumaWartosc;
        private GroupBox gbUpust;
        private gnTextBoxCtrl tbWysokoscUpustu;
        private GroupBox groupBox1;
        private gnTextBoxCtrl tbKwotaUpustu;
        private GroupBox gbSumaparagonuPoUpuscie;
        private Button btnExit;
        private Button btnSetDiscount;
        private Button btnRefresh;
        private ToolTip toolTip;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_WyliczUpust));
            this.gbKwotaParagonu = new System.Windows.Forms.GroupBox();
            this.lblSumaWartosc = new System.Windows.Forms.Label();
            this.gbUpust = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbSumaparagonuPoUpuscie = new System.Windows.Forms.GroupBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSetDiscount = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tbRazemParagonPoUp = new gnCommonControls.gnTextBoxCtrl();
            this.tbKwotaUpustu = new gnCommonControls.gnTextBoxCtrl();
            this.tbWysokoscUpustu = new gnCommonControls.gnTextBoxCtrl();
            this.gbKwotaParagonu.SuspendLayout();
            this.gbUpust.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbSumaparagonuPoUpuscie.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKwotaParagonu
            // 
            this.gbKwotaParagonu.BackColor = System.Drawing.Color.AliceBlue;
            this.gbKwotaParagonu.Controls.Add(this.lblSumaWartosc);
            this.gbKwotaParagonu.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbKwotaParagonu.Location = new System.Drawing.Point(0, 0);
            this.gbKwotaParagonu.Name = "gbKwotaParagonu";
            this.gbKwotaParagonu.Size = new System.Drawing.Size(259, 49);
            this.gbKwotaParagonu.TabIndex = 0;
            this.gbKwotaParagonu.TabStop = false;
            this.gbKwotaParagonu.Text = "Kwota paragonu";
            // 
            // lblSumaWartosc
            // 
            this.lblSumaWartosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumaWartosc.Location = new System.Drawing.Point(12, 18);
            this.lblSumaWartosc.Name = "lblSumaWartosc";
            this.lblSumaWartosc.Size = new System.Drawing.Size(203, 20);
            this.lblSumaWartosc.TabIndex = 2;
            this.lblSumaWartosc.Text = "0,00";
            this.lblSumaWartosc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbUpust
            // 
            this.gbUpust.BackColor = System.Drawing.Color.Ivory;
            this.gbUpust.Controls.Add(this.tbWysokoscUpustu);
            this.gbUpust.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUpust.Location = new System.Drawing.Point(0, 49);
            this.gbUpust.Name = "gbUpust";
            this.gbUpust.Size = new System.Drawing.Size(259, 49);
            this.gbUpust.TabIndex = 1;
            this.gbUpust.TabStop = false;
            this.gbUpust.Text = "Wysokość upustu (%)";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Ivory;
            this.groupBox1.Controls.Add(this.tbKwotaUpustu);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 49);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kwota upustu";
            // 
            // gbSumaparagonuPoUpuscie
            // 
            this.gbSumaparagonuPoUpuscie.BackColor = System.Drawing.Color.AliceBlue;
            this.gbSumaparagonuPoUpuscie.Controls.Add(this.btnRefresh);
            this.gbSumaparagonuPoUpuscie.Controls.Add(this.tbRazemParagonPoUp);
            this.gbSumaparagonuPoUpuscie.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSumaparagonuPoUpuscie.Location = new System.Drawing.Point(0, 147);
            this.gbSumaparagonuPoUpuscie.Name = "gbSumaparagonuPoUpuscie";
            this.gbSumaparagonuPoUpuscie.Size = new System.Drawing.Size(259, 49);
            this.gbSumaparagonuPoUpuscie.TabIndex = 3;
            this.gbSumaparagonuPoUpuscie.TabStop = false;
            this.gbSumaparagonuPoUpuscie.Text = "Razem paragon po upuście";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(156, 202);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(2);
            this.btnExit.Size = new System.Drawing.Size(91, 33);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "&Wyjdź";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSetDiscount
            // 
            this.btnSetDiscount.Image = ((System.Drawing.Image)(resources.GetObject("btnSetDiscount.Image")));
            this.btnSetDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetDiscount.Location = new System.Drawing.Point(12, 202);
            this.btnSetDiscount.Name = "btnSetDiscount";
            this.btnSetDiscount.Padding = new System.Windows.Forms.Padding(2);
            this.btnSetDiscount.Size = new System.Drawing.Size(91, 33);
            this.btnSetDiscount.TabIndex = 6;
            this.btnSetDiscount.Text = "Ustaw";
            this.btnSetDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnSetDiscount, "Aktualizuje upust przy każdej pozycji");
            this.btnSetDiscount.UseVisualStyleBackColor = true;
            this.btnSetDiscount.Click += new System.EventHandler(this.btnSetDiscount_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(221, 19);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(2);
            this.btnRefresh.Size = new System.Drawing.Size(32, 26);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnRefresh, "Przelicz rozbijając na upust do każdej ceny");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tbRazemParagonPoUp
            // 
            this.tbRazemParagonPoUp.AutoSelectText = false;
            this.tbRazemParagonPoUp.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbRazemParagonPoUp.FocusedForeColor = System.Drawing.Color.Black;
            this.tbRazemParagonPoUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbRazemParagonPoUp.Location = new System.Drawing.Point(12, 19);
            this.tbRazemParagonPoUp.Name = "tbRazemParagonPoUp";
            this.tbRazemParagonPoUp.Size = new System.Drawing.Size(203, 26);
            this.tbRazemParagonPoUp.TabIndex = 1;
            this.tbRazemParagonPoUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.tbRazemParagonPoUp, "Przewidywana wartość paragonu po upuście");
            this.tbRazemParagonPoUp.TextChanged += new System.EventHandler(this.tbRazemParagonPoUp_TextChanged);
            // 
            // tbKwotaUpustu
            // 
            this.tbKwotaUpustu.AutoSelectText = false;
            this.tbKwotaUpustu.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKwotaUpustu.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKwotaUpustu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKwotaUpustu.Location = new System.Drawing.Point(119, 19);
            this.tbKwotaUpustu.Name = "tbKwotaUpustu";
            this.tbKwotaUpustu.Size = new System.Drawing.Size(96, 26);
            this.tbKwotaUpustu.TabIndex = 0;
            this.tbKwotaUpustu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.tbKwotaUpustu, "Przewidywana kwota udzielonego upustu");
            this.tbKwotaUpustu.TextChanged += new System.EventHandler(this.tbKwotaUpustu_TextChanged);
            // 
            // tbWysokoscUpustu
            // 
            this.tbWysokoscUpustu.AutoSelectText = false;
            this.tbWysokoscUpustu.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbWysokoscUpustu.FocusedForeColor = System.Drawing.Color.Black;
            this.tbWysokoscUpustu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbWysokoscUpustu.Location = new System.Drawing.Point(119, 19);
            this.tbWysokoscUpustu.Name = "tbWysokoscUpustu";
            this.tbWysokoscUpustu.Size = new System.Drawing.Size(96, 26);
            this.tbWysokoscUpustu.TabIndex = 0;
            this.tbWysokoscUpustu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.tbWysokoscUpustu, "Wartość upustu udzielona od każdej pozycji");
            this.tbWysokoscUpustu.TextChanged += new System.EventHandler(this.tbWysokoscUpustu_TextChanged);
            // 
            // F_WyliczUpust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 247);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetDiscount);
            this.Controls.Add(this.gbSumaparagonuPoUpuscie);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbUpust);
            this.Controls.Add(this.gbKwotaParagonu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_WyliczUpust";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wylicz ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_WyliczUpust_KeyDown);
            this.gbKwotaParagonu.ResumeLayout(false);
            this.gbUpust.ResumeLayout(false);
            this.gbUpust.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbSumaparagonuPoUpuscie.ResumeLayout(false);
            this.gbSumaparagonuPoUpuscie.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
