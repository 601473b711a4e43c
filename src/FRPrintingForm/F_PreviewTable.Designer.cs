namespace FRPrintingForm
{
    partial class F_PreviewTable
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
            this.dgDane = new System.Windows.Forms.DataGridView();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.btnDalej = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgDane)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDane
            // 
            this.dgDane.AllowUserToAddRows = false;
            this.dgDane.AllowUserToDeleteRows = false;
            this.dgDane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDane.Name = "dgDane";
            this.dgDane.ReadOnly = true;
            this.dgDane.TabIndex = 0;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.lblIlosc);
            this.panBottom.Controls.Add(this.btnDalej);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(784, 44);
            this.panBottom.TabIndex = 1;
            // 
            // lblIlosc
            // 
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(12, 15);
            this.lblIlosc.Name = "lblIlosc";
            // 
            // btnDalej
            // 
            this.btnDalej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDalej.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDalej.Location = new System.Drawing.Point(652, 8);
            this.btnDalej.Name = "btnDalej";
            this.btnDalej.Size = new System.Drawing.Size(120, 28);
            this.btnDalej.TabIndex = 0;
            this.btnDalej.Text = "&Dalej";
            this.btnDalej.UseVisualStyleBackColor = true;
            // 
            // F_PreviewTable
            // 
            this.AcceptButton = this.btnDalej;
            this.CancelButton = this.btnDalej;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dgDane);
            this.Controls.Add(this.panBottom);
            this.Name = "F_PreviewTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dane do wydruku";
            ((System.ComponentModel.ISupportInitialize)(this.dgDane)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgDane;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label lblIlosc;
        private System.Windows.Forms.Button btnDalej;
    }
}
