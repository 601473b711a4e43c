namespace lanroVio
{
    partial class F_ProgressForm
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.pbPostep = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(376, 20);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Proszę czekać...";
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(12, 38);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(376, 18);
            this.lblStep.TabIndex = 1;
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(12, 62);
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(376, 18);
            this.pbPostep.Step = 1;
            this.pbPostep.TabIndex = 2;
            // 
            // F_ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 92);
            this.ControlBox = false;
            this.Controls.Add(this.pbPostep);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Postęp";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.ProgressBar pbPostep;
    }
}
