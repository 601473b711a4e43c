namespace lanroVio
{
    partial class F_Keyboard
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
            this.chbShift = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // flpKlawisze
            // 
            this.flpKlawisze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpKlawisze.Location = new System.Drawing.Point(0, 20);
            this.flpKlawisze.Name = "flpKlawisze";
            this.flpKlawisze.Padding = new System.Windows.Forms.Padding(3);
            this.flpKlawisze.Size = new System.Drawing.Size(560, 290);
            this.flpKlawisze.TabIndex = 0;
            // 
            // chbShift
            // 
            this.chbShift.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbShift.Location = new System.Drawing.Point(0, 0);
            this.chbShift.Name = "chbShift";
            this.chbShift.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.chbShift.Size = new System.Drawing.Size(560, 20);
            this.chbShift.TabIndex = 1;
            this.chbShift.TabStop = false;
            this.chbShift.Text = "Wielkie litery";
            this.chbShift.UseVisualStyleBackColor = true;
            // 
            // F_Keyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 310);
            this.Controls.Add(this.flpKlawisze);
            this.Controls.Add(this.chbShift);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "F_Keyboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Klawiatura";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpKlawisze;
        private System.Windows.Forms.CheckBox chbShift;
    }
}
