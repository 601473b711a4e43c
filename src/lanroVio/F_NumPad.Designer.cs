namespace lanroVio
{
    partial class F_NumPad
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
            this.flpKlawisze = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpKlawisze
            // 
            this.flpKlawisze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpKlawisze.Location = new System.Drawing.Point(0, 0);
            this.flpKlawisze.Name = "flpKlawisze";
            this.flpKlawisze.Padding = new System.Windows.Forms.Padding(3);
            this.flpKlawisze.Size = new System.Drawing.Size(192, 264);
            this.flpKlawisze.TabIndex = 0;
            // 
            // F_NumPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 264);
            this.Controls.Add(this.flpKlawisze);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "F_NumPad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Klawiatura numeryczna";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpKlawisze;
    }
}
