namespace Butiga
{
    partial class FrmPomoc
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Text = "Upišite šifru administratora (tvornički '123') i pritisnite Dalje.\r\n\r\nOperateri, Robe, Grupe, Porezi, Sredstva plaćanja, Platitelji: tablice za uređivanje. Dodajte, izmijenite ili obrišite redove pa pritisnite Spremi. OIB mora imati ispravnu kontrolnu znamenku.\r\nKonfiguracija: podaci firme (naziv, OIB, adresa...) i šifra administratora.\r\nFiskalna Konfiguracija: slijednost, sustav PDV-a, broj blagajne, oznaka prostora i adresa CIS-a. Echo provjerava vezu s CIS-om.\r\nPrijava prostora: prijava ili zatvaranje poslovnog prostora u CIS-u.\r\nPolog: iznos gotovine u blagajni na početku rada.\r\nPrimke: primljena roba. Utrošak materijala: roba utrošena u radu. Stanje Zalihe: primljeno manje prodano i utrošeno.\r\nStanje Kase: polog i gotovina od zadnjeg zaključka. Zaključak: zaključak blagajne. Pregled zaključaka: raniji zaključci.\r\nNeRazduženo: promet blagajnika koji još nije razdužen; gumb Razduži ga razdužuje. Pregled razduženja: ranija razduženja.\r\nFiskalni pregled računa, Pregled prometa, Financijski Promet, Promet dana, Knjiga prometa, Pregled poreza, Promet računa: pregledi za odabrana dva datuma (Traži).\r\nO nama: podaci o programu i firmi. Kraj: izlaz.";
            // 
            // FrmPomoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.textBox1);
            this.Name = "FrmPomoc";
            this.Text = "Pomoć";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1;
    }
}
