namespace Butiga
{
    partial class FrmNeRazduzeno
    {
        private void InitializeComponent()
        {
            this.labelRazduzenje = new System.Windows.Forms.Label();
            this.buttonRazduzi = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelNaslov.Text = "Nerazduženi promet po blagajnicima";
            this.labelRazduzenje.AutoSize = true;
            this.labelRazduzenje.Location = new System.Drawing.Point(110, 56);
            this.labelRazduzenje.Name = "labelRazduzenje";
            this.buttonRazduzi.Location = new System.Drawing.Point(12, 44);
            this.buttonRazduzi.Name = "buttonRazduzi";
            this.buttonRazduzi.Size = new System.Drawing.Size(85, 37);
            this.buttonRazduzi.Text = "&Razduži";
            this.buttonRazduzi.UseVisualStyleBackColor = true;
            this.buttonRazduzi.Click += new System.EventHandler(this.buttonRazduzi_Click);
            this.Controls.Add(this.labelRazduzenje);
            this.Controls.Add(this.buttonRazduzi);
            this.Name = "FrmNeRazduzeno";
            this.Text = "Nerazduženo";
            this.Load += new System.EventHandler(this.FrmNeRazduzeno_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelRazduzenje;
        private System.Windows.Forms.Button buttonRazduzi;
    }
}
