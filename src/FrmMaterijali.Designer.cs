namespace Butiga
{
    partial class FrmMaterijali
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBarkod = new System.Windows.Forms.TextBox();
            this.textBoxKolicina = new System.Windows.Forms.TextBox();
            this.buttonDodaj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelNaslov.Text = "Utrošak materijala danas";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Text = "Barkod";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 44);
            this.label2.Text = "Količina";
            this.textBoxBarkod.Location = new System.Drawing.Point(12, 61);
            this.textBoxBarkod.Name = "textBoxBarkod";
            this.textBoxBarkod.Size = new System.Drawing.Size(140, 20);
            this.textBoxKolicina.Location = new System.Drawing.Point(164, 61);
            this.textBoxKolicina.Name = "textBoxKolicina";
            this.textBoxKolicina.Size = new System.Drawing.Size(80, 20);
            this.buttonDodaj.Location = new System.Drawing.Point(256, 44);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new System.Drawing.Size(79, 37);
            this.buttonDodaj.Text = "&Dodaj";
            this.buttonDodaj.UseVisualStyleBackColor = true;
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxBarkod);
            this.Controls.Add(this.textBoxKolicina);
            this.Controls.Add(this.buttonDodaj);
            this.Name = "FrmMaterijali";
            this.Text = "Utrošak materijala";
            this.Load += new System.EventHandler(this.FrmMaterijali_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxBarkod;
        private System.Windows.Forms.TextBox textBoxKolicina;
        private System.Windows.Forms.Button buttonDodaj;
    }
}
