namespace Butiga
{
    partial class FrmPlatitelji
    {
        private void InitializeComponent()
        {
            this.buttonOdaberi = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonOdaberi
            // 
            this.buttonOdaberi.Location = new System.Drawing.Point(180, 8);
            this.buttonOdaberi.Name = "buttonOdaberi";
            this.buttonOdaberi.Size = new System.Drawing.Size(80, 32);
            this.buttonOdaberi.TabIndex = 3;
            this.buttonOdaberi.Text = "&Odaberi";
            this.buttonOdaberi.Click += new System.EventHandler(this.buttonOdaberi_Click);
            // 
            // FrmPlatitelji
            // 
            this.Controls.Add(this.buttonOdaberi);
            this.Name = "FrmPlatitelji";
            this.Text = "Platitelji";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonOdaberi;
    }
}
