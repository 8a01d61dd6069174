namespace Butiga
{
    partial class FrmPrimke
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxBarkod = new System.Windows.Forms.TextBox();
            this.textBoxKolicina = new System.Windows.Forms.TextBox();
            this.textBoxCijena = new System.Windows.Forms.TextBox();
            this.buttonDodaj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelNaslov.Text = "Nova primka";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Text = "Barkod";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 44);
            this.label2.Text = "Količina";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(256, 44);
            this.label3.Text = "Nabavna cijena";
            this.textBoxBarkod.Location = new System.Drawing.Point(12, 61);
            this.textBoxBarkod.Name = "textBoxBarkod";
            this.textBoxBarkod.Size = new System.Drawing.Size(140, 20);
            this.textBoxBarkod.Leave += new System.EventHandler(this.textBoxBarkod_Leave);
            this.textBoxKolicina.Location = new System.Drawing.Point(164, 61);
            this.textBoxKolicina.Name = "textBoxKolicina";
            this.textBoxKolicina.Size = new System.Drawing.Size(80, 20);
            this.textBoxCijena.Location = new System.Drawing.Point(256, 61);
            this.textBoxCijena.Name = "textBoxCijena";
            this.textBoxCijena.Size = new System.Drawing.Size(90, 20);
            this.buttonDodaj.Location = new System.Drawing.Point(360, 44);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new System.Drawing.Size(79, 37);
            this.buttonDodaj.Text = "&Dodaj";
            this.buttonDodaj.UseVisualStyleBackColor = true;
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxBarkod);
            this.Controls.Add(this.textBoxKolicina);
            this.Controls.Add(this.textBoxCijena);
            this.Controls.Add(this.buttonDodaj);
            this.Name = "FrmPrimke";
            this.Text = "Primke";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxBarkod;
        private System.Windows.Forms.TextBox textBoxKolicina;
        private System.Windows.Forms.TextBox textBoxCijena;
        private System.Windows.Forms.Button buttonDodaj;
    }
}
