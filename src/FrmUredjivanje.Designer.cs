namespace Butiga
{
    partial class FrmUredjivanje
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
            this.components = new System.ComponentModel.Container();
            this.buttonOperateri = new System.Windows.Forms.Button();
            this.buttonRobe = new System.Windows.Forms.Button();
            this.buttonGrupe = new System.Windows.Forms.Button();
            this.buttonPorezi = new System.Windows.Forms.Button();
            this.buttonSredstva = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonDalje = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonPregledPoreza = new System.Windows.Forms.Button();
            this.buttonKnjigaPrometa = new System.Windows.Forms.Button();
            this.buttonZakljucakPregled = new System.Windows.Forms.Button();
            this.buttonZakljucak = new System.Windows.Forms.Button();
            this.buttonStanjeKase = new System.Windows.Forms.Button();
            this.buttonInkas = new System.Windows.Forms.Button();
            this.buttonPromet = new System.Windows.Forms.Button();
            this.buttonRacuni = new System.Windows.Forms.Button();
            this.buttonPomoć = new System.Windows.Forms.Button();
            this.buttonDnevni = new System.Windows.Forms.Button();
            this.buttonRazduzenja = new System.Windows.Forms.Button();
            this.buttonPolog = new System.Windows.Forms.Button();
            this.buttonNerazduzeno = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPlatitelji = new System.Windows.Forms.Button();
            this.buttonProstor = new System.Windows.Forms.Button();
            this.buttonFiskalnaKonfig = new System.Windows.Forms.Button();
            this.buttonKonfiguracija = new System.Windows.Forms.Button();
            this.buttonKraj = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonOnama = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonPrometRacuna = new System.Windows.Forms.Button();
            this.buttonBrisanjeProbe = new System.Windows.Forms.Button();
            this.buttonZalihe = new System.Windows.Forms.Button();
            this.buttonUtrosakMaterijala = new System.Windows.Forms.Button();
            this.buttonBrisanjeBaze = new System.Windows.Forms.Button();
            this.buttonKopija = new System.Windows.Forms.Button();
            this.buttonPrimke = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonKrajSifra = new System.Windows.Forms.Button();
            this.buttonPomocSifra = new System.Windows.Forms.Button();
            this.timerKopija = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOperateri
            // 
            this.buttonOperateri.Location = new System.Drawing.Point(10, 134);
            this.buttonOperateri.Name = "buttonOperateri";
            this.buttonOperateri.Size = new System.Drawing.Size(77, 36);
            this.buttonOperateri.TabIndex = 0;
            this.buttonOperateri.Text = "&Operateri";
            this.buttonOperateri.UseVisualStyleBackColor = true;
            this.buttonOperateri.Click += new System.EventHandler(this.buttonOperateri_Click);
            // 
            // buttonRobe
            // 
            this.buttonRobe.Location = new System.Drawing.Point(7, 155);
            this.buttonRobe.Name = "buttonRobe";
            this.buttonRobe.Size = new System.Drawing.Size(73, 36);
            this.buttonRobe.TabIndex = 1;
            this.buttonRobe.Text = "&Robe";
            this.buttonRobe.UseVisualStyleBackColor = true;
            this.buttonRobe.Click += new System.EventHandler(this.buttonRobe_Click);
            // 
            // buttonGrupe
            // 
            this.buttonGrupe.Location = new System.Drawing.Point(7, 113);
            this.buttonGrupe.Name = "buttonGrupe";
            this.buttonGrupe.Size = new System.Drawing.Size(73, 36);
            this.buttonGrupe.TabIndex = 2;
            this.buttonGrupe.Text = "Grupe";
            this.buttonGrupe.UseVisualStyleBackColor = true;
            this.buttonGrupe.Click += new System.EventHandler(this.buttonGrupe_Click);
            // 
            // buttonPorezi
            // 
            this.buttonPorezi.Location = new System.Drawing.Point(7, 71);
            this.buttonPorezi.Name = "buttonPorezi";
            this.buttonPorezi.Size = new System.Drawing.Size(73, 36);
            this.buttonPorezi.TabIndex = 3;
            this.buttonPorezi.Text = "&Porezi";
            this.buttonPorezi.UseVisualStyleBackColor = true;
            this.buttonPorezi.Click += new System.EventHandler(this.buttonPorezi_Click);
            // 
            // buttonSredstva
            // 
            this.buttonSredstva.Location = new System.Drawing.Point(10, 178);
            this.buttonSredstva.Name = "buttonSredstva";
            this.buttonSredstva.Size = new System.Drawing.Size(77, 36);
            this.buttonSredstva.TabIndex = 4;
            this.buttonSredstva.Text = "&Sredstva plaćanja";
            this.buttonSredstva.UseVisualStyleBackColor = true;
            this.buttonSredstva.Click += new System.EventHandler(this.buttonSredstva_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new System.Drawing.Point(283, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(168, 26);
            this.textBox1.TabIndex = 5;
            // 
            // buttonDalje
            // 
            this.buttonDalje.Location = new System.Drawing.Point(457, 7);
            this.buttonDalje.Name = "buttonDalje";
            this.buttonDalje.Size = new System.Drawing.Size(74, 28);
            this.buttonDalje.TabIndex = 6;
            this.buttonDalje.Text = "&Dalje";
            this.buttonDalje.UseVisualStyleBackColor = true;
            this.buttonDalje.Click += new System.EventHandler(this.buttonDalje_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.panel1.Controls.Add(this.buttonPregledPoreza);
            this.panel1.Controls.Add(this.buttonKnjigaPrometa);
            this.panel1.Controls.Add(this.buttonZakljucakPregled);
            this.panel1.Controls.Add(this.buttonZakljucak);
            this.panel1.Controls.Add(this.buttonStanjeKase);
            this.panel1.Controls.Add(this.buttonInkas);
            this.panel1.Controls.Add(this.buttonPromet);
            this.panel1.Controls.Add(this.buttonRacuni);
            this.panel1.Controls.Add(this.buttonPomoć);
            this.panel1.Controls.Add(this.buttonDnevni);
            this.panel1.Controls.Add(this.buttonRazduzenja);
            this.panel1.Controls.Add(this.buttonPorezi);
            this.panel1.Controls.Add(this.buttonRobe);
            this.panel1.Controls.Add(this.buttonGrupe);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(86, 744);
            this.panel1.TabIndex = 7;
            // 
            // buttonPregledPoreza
            // 
            this.buttonPregledPoreza.Location = new System.Drawing.Point(8, 350);
            this.buttonPregledPoreza.Name = "buttonPregledPoreza";
            this.buttonPregledPoreza.Size = new System.Drawing.Size(71, 37);
            this.buttonPregledPoreza.TabIndex = 25;
            this.buttonPregledPoreza.Text = "Pregled poreza";
            this.buttonPregledPoreza.UseVisualStyleBackColor = true;
            this.buttonPregledPoreza.Click += new System.EventHandler(this.buttonPregledPoreza_Click);
            // 
            // buttonKnjigaPrometa
            // 
            this.buttonKnjigaPrometa.Location = new System.Drawing.Point(8, 393);
            this.buttonKnjigaPrometa.Name = "buttonKnjigaPrometa";
            this.buttonKnjigaPrometa.Size = new System.Drawing.Size(71, 43);
            this.buttonKnjigaPrometa.TabIndex = 24;
            this.buttonKnjigaPrometa.Text = "Knjiga prometa";
            this.buttonKnjigaPrometa.UseVisualStyleBackColor = true;
            this.buttonKnjigaPrometa.Click += new System.EventHandler(this.buttonKnjigaPrometa_Click);
            // 
            // buttonZakljucakPregled
            // 
            this.buttonZakljucakPregled.Location = new System.Drawing.Point(7, 661);
            this.buttonZakljucakPregled.Name = "buttonZakljucakPregled";
            this.buttonZakljucakPregled.Size = new System.Drawing.Size(72, 34);
            this.buttonZakljucakPregled.TabIndex = 23;
            this.buttonZakljucakPregled.Text = "Pregled\r\n zaključaka";
            this.buttonZakljucakPregled.UseVisualStyleBackColor = true;
            this.buttonZakljucakPregled.Click += new System.EventHandler(this.buttonZakljucakPregled_Click);
            // 
            // buttonZakljucak
            // 
            this.buttonZakljucak.Location = new System.Drawing.Point(7, 305);
            this.buttonZakljucak.Name = "buttonZakljucak";
            this.buttonZakljucak.Size = new System.Drawing.Size(73, 27);
            this.buttonZakljucak.TabIndex = 22;
            this.buttonZakljucak.Text = "&Zaključak";
            this.buttonZakljucak.UseVisualStyleBackColor = true;
            this.buttonZakljucak.Click += new System.EventHandler(this.buttonZakljucak_Click);
            // 
            // buttonStanjeKase
            // 
            this.buttonStanjeKase.Location = new System.Drawing.Point(7, 246);
            this.buttonStanjeKase.Name = "buttonStanjeKase";
            this.buttonStanjeKase.Size = new System.Drawing.Size(73, 29);
            this.buttonStanjeKase.TabIndex = 21;
            this.buttonStanjeKase.Text = "&Stanje Kase";
            this.buttonStanjeKase.UseVisualStyleBackColor = true;
            this.buttonStanjeKase.Click += new System.EventHandler(this.buttonStanjeKase_Click);
            // 
            // buttonInkas
            // 
            this.buttonInkas.Location = new System.Drawing.Point(7, 442);
            this.buttonInkas.Name = "buttonInkas";
            this.buttonInkas.Size = new System.Drawing.Size(73, 36);
            this.buttonInkas.TabIndex = 20;
            this.buttonInkas.Text = "Promet dana";
            this.buttonInkas.UseVisualStyleBackColor = true;
            this.buttonInkas.Click += new System.EventHandler(this.buttonInkas_Click);
            // 
            // buttonPromet
            // 
            this.buttonPromet.Location = new System.Drawing.Point(7, 617);
            this.buttonPromet.Name = "buttonPromet";
            this.buttonPromet.Size = new System.Drawing.Size(73, 39);
            this.buttonPromet.TabIndex = 18;
            this.buttonPromet.Text = "Pregled prometa";
            this.buttonPromet.UseVisualStyleBackColor = true;
            this.buttonPromet.Click += new System.EventHandler(this.buttonPromet_Click);
            // 
            // buttonRacuni
            // 
            this.buttonRacuni.Location = new System.Drawing.Point(7, 564);
            this.buttonRacuni.Name = "buttonRacuni";
            this.buttonRacuni.Size = new System.Drawing.Size(73, 47);
            this.buttonRacuni.TabIndex = 17;
            this.buttonRacuni.Text = "Fiskalni pregled računa";
            this.buttonRacuni.UseVisualStyleBackColor = true;
            this.buttonRacuni.Click += new System.EventHandler(this.buttonRacuni_Click);
            // 
            // buttonPomoć
            // 
            this.buttonPomoć.BackColor = System.Drawing.Color.Coral;
            this.buttonPomoć.Location = new System.Drawing.Point(7, 7);
            this.buttonPomoć.Name = "buttonPomoć";
            this.buttonPomoć.Size = new System.Drawing.Size(73, 31);
            this.buttonPomoć.TabIndex = 12;
            this.buttonPomoć.Text = "Pomoć";
            this.buttonPomoć.UseVisualStyleBackColor = false;
            this.buttonPomoć.Click += new System.EventHandler(this.buttonPomoć_Click);
            // 
            // buttonDnevni
            // 
            this.buttonDnevni.Location = new System.Drawing.Point(7, 483);
            this.buttonDnevni.Name = "buttonDnevni";
            this.buttonDnevni.Size = new System.Drawing.Size(73, 37);
            this.buttonDnevni.TabIndex = 16;
            this.buttonDnevni.Text = "Financijski Promet";
            this.buttonDnevni.UseVisualStyleBackColor = true;
            this.buttonDnevni.Click += new System.EventHandler(this.buttonDnevni_Click);
            // 
            // buttonRazduzenja
            // 
            this.buttonRazduzenja.Location = new System.Drawing.Point(7, 525);
            this.buttonRazduzenja.Name = "buttonRazduzenja";
            this.buttonRazduzenja.Size = new System.Drawing.Size(73, 35);
            this.buttonRazduzenja.TabIndex = 15;
            this.buttonRazduzenja.Text = "Pregled razduženja";
            this.buttonRazduzenja.UseVisualStyleBackColor = true;
            this.buttonRazduzenja.Click += new System.EventHandler(this.buttonRazduzenja_Click);
            // 
            // buttonPolog
            // 
            this.buttonPolog.Location = new System.Drawing.Point(52, 6);
            this.buttonPolog.Name = "buttonPolog";
            this.buttonPolog.Size = new System.Drawing.Size(71, 28);
            this.buttonPolog.TabIndex = 19;
            this.buttonPolog.Text = "Polog";
            this.buttonPolog.UseVisualStyleBackColor = true;
            this.buttonPolog.Click += new System.EventHandler(this.buttonPolog_Click);
            // 
            // buttonNerazduzeno
            // 
            this.buttonNerazduzeno.Location = new System.Drawing.Point(267, 7);
            this.buttonNerazduzeno.Name = "buttonNerazduzeno";
            this.buttonNerazduzeno.Size = new System.Drawing.Size(98, 28);
            this.buttonNerazduzeno.TabIndex = 14;
            this.buttonNerazduzeno.Text = "NeRazduženo";
            this.buttonNerazduzeno.UseVisualStyleBackColor = true;
            this.buttonNerazduzeno.Click += new System.EventHandler(this.buttonNerazduzeno_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 26);
            this.label1.TabIndex = 7;
            this.label1.Text = "Šifra administratora\r\n(zadano '123')";
            // 
            // buttonPlatitelji
            // 
            this.buttonPlatitelji.Location = new System.Drawing.Point(10, 223);
            this.buttonPlatitelji.Name = "buttonPlatitelji";
            this.buttonPlatitelji.Size = new System.Drawing.Size(77, 32);
            this.buttonPlatitelji.TabIndex = 13;
            this.buttonPlatitelji.Text = "&Platitelji";
            this.buttonPlatitelji.UseVisualStyleBackColor = true;
            this.buttonPlatitelji.Click += new System.EventHandler(this.buttonPlatitelji_Click);
            // 
            // buttonProstor
            // 
            this.buttonProstor.Location = new System.Drawing.Point(10, 514);
            this.buttonProstor.Name = "buttonProstor";
            this.buttonProstor.Size = new System.Drawing.Size(77, 38);
            this.buttonProstor.TabIndex = 11;
            this.buttonProstor.Text = "Prijava prostora";
            this.buttonProstor.UseVisualStyleBackColor = true;
            this.buttonProstor.Click += new System.EventHandler(this.buttonProstor_Click);
            // 
            // buttonFiskalnaKonfig
            // 
            this.buttonFiskalnaKonfig.Location = new System.Drawing.Point(10, 467);
            this.buttonFiskalnaKonfig.Name = "buttonFiskalnaKonfig";
            this.buttonFiskalnaKonfig.Size = new System.Drawing.Size(77, 36);
            this.buttonFiskalnaKonfig.TabIndex = 10;
            this.buttonFiskalnaKonfig.Text = "Fiskalna Konfiguracija";
            this.buttonFiskalnaKonfig.UseVisualStyleBackColor = true;
            this.buttonFiskalnaKonfig.Click += new System.EventHandler(this.buttonFiskalnaKonfig_Click);
            // 
            // buttonKonfiguracija
            // 
            this.buttonKonfiguracija.Location = new System.Drawing.Point(10, 423);
            this.buttonKonfiguracija.Name = "buttonKonfiguracija";
            this.buttonKonfiguracija.Size = new System.Drawing.Size(77, 38);
            this.buttonKonfiguracija.TabIndex = 9;
            this.buttonKonfiguracija.Text = "&Konfiguracija";
            this.buttonKonfiguracija.UseVisualStyleBackColor = true;
            this.buttonKonfiguracija.Click += new System.EventHandler(this.buttonKonfiguracija_Click);
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(20, 14);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(67, 29);
            this.buttonKraj.TabIndex = 8;
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.UseVisualStyleBackColor = true;
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.panel2.Controls.Add(this.buttonOnama);
            this.panel2.Controls.Add(this.buttonKonfiguracija);
            this.panel2.Controls.Add(this.buttonSredstva);
            this.panel2.Controls.Add(this.buttonFiskalnaKonfig);
            this.panel2.Controls.Add(this.buttonKraj);
            this.panel2.Controls.Add(this.buttonPlatitelji);
            this.panel2.Controls.Add(this.buttonProstor);
            this.panel2.Controls.Add(this.buttonOperateri);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(1125, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(97, 744);
            this.panel2.TabIndex = 9;
            // 
            // buttonOnama
            // 
            this.buttonOnama.Location = new System.Drawing.Point(20, 623);
            this.buttonOnama.Name = "buttonOnama";
            this.buttonOnama.Size = new System.Drawing.Size(65, 36);
            this.buttonOnama.TabIndex = 14;
            this.buttonOnama.Text = "O nama";
            this.buttonOnama.UseVisualStyleBackColor = true;
            this.buttonOnama.Click += new System.EventHandler(this.buttonOnama_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Aquamarine;
            this.panel3.Controls.Add(this.buttonPrometRacuna);
            this.panel3.Controls.Add(this.buttonBrisanjeProbe);
            this.panel3.Controls.Add(this.buttonZalihe);
            this.panel3.Controls.Add(this.buttonUtrosakMaterijala);
            this.panel3.Controls.Add(this.buttonBrisanjeBaze);
            this.panel3.Controls.Add(this.buttonPolog);
            this.panel3.Controls.Add(this.buttonKopija);
            this.panel3.Controls.Add(this.buttonPrimke);
            this.panel3.Controls.Add(this.buttonNerazduzeno);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(86, 698);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1039, 46);
            this.panel3.TabIndex = 11;
            // 
            // buttonPrometRacuna
            // 
            this.buttonPrometRacuna.Location = new System.Drawing.Point(148, 9);
            this.buttonPrometRacuna.Name = "buttonPrometRacuna";
            this.buttonPrometRacuna.Size = new System.Drawing.Size(87, 23);
            this.buttonPrometRacuna.TabIndex = 21;
            this.buttonPrometRacuna.Text = "Promet računa";
            this.buttonPrometRacuna.UseVisualStyleBackColor = true;
            this.buttonPrometRacuna.Click += new System.EventHandler(this.buttonPrometRacuna_Click);
            // 
            // buttonBrisanjeProbe
            // 
            this.buttonBrisanjeProbe.Location = new System.Drawing.Point(742, 10);
            this.buttonBrisanjeProbe.Name = "buttonBrisanjeProbe";
            this.buttonBrisanjeProbe.Size = new System.Drawing.Size(86, 23);
            this.buttonBrisanjeProbe.TabIndex = 20;
            this.buttonBrisanjeProbe.Text = "Brisanje Probe";
            this.buttonBrisanjeProbe.UseVisualStyleBackColor = true;
            this.buttonBrisanjeProbe.Visible = false;
            this.buttonBrisanjeProbe.Click += new System.EventHandler(this.buttonBrisanjeProbe_Click);
            // 
            // buttonZalihe
            // 
            this.buttonZalihe.Location = new System.Drawing.Point(631, 6);
            this.buttonZalihe.Name = "buttonZalihe";
            this.buttonZalihe.Size = new System.Drawing.Size(80, 28);
            this.buttonZalihe.TabIndex = 4;
            this.buttonZalihe.Text = "&Stanje Zalihe";
            this.buttonZalihe.UseVisualStyleBackColor = true;
            this.buttonZalihe.Click += new System.EventHandler(this.buttonZalihe_Click);
            // 
            // buttonUtrosakMaterijala
            // 
            this.buttonUtrosakMaterijala.Location = new System.Drawing.Point(513, 6);
            this.buttonUtrosakMaterijala.Name = "buttonUtrosakMaterijala";
            this.buttonUtrosakMaterijala.Size = new System.Drawing.Size(105, 28);
            this.buttonUtrosakMaterijala.TabIndex = 3;
            this.buttonUtrosakMaterijala.Text = "Utrošak materijala";
            this.buttonUtrosakMaterijala.UseVisualStyleBackColor = true;
            this.buttonUtrosakMaterijala.Click += new System.EventHandler(this.buttonUtrosakMaterijala_Click);
            // 
            // buttonBrisanjeBaze
            // 
            this.buttonBrisanjeBaze.Location = new System.Drawing.Point(888, 10);
            this.buttonBrisanjeBaze.Name = "buttonBrisanjeBaze";
            this.buttonBrisanjeBaze.Size = new System.Drawing.Size(82, 26);
            this.buttonBrisanjeBaze.TabIndex = 2;
            this.buttonBrisanjeBaze.Text = "BrisanjeBaze";
            this.buttonBrisanjeBaze.UseVisualStyleBackColor = true;
            this.buttonBrisanjeBaze.Visible = false;
            this.buttonBrisanjeBaze.Click += new System.EventHandler(this.buttonBrisanjeBaze_Click);
            // 
            // buttonKopija
            // 
            this.buttonKopija.Location = new System.Drawing.Point(976, 10);
            this.buttonKopija.Name = "buttonKopija";
            this.buttonKopija.Size = new System.Drawing.Size(49, 26);
            this.buttonKopija.TabIndex = 1;
            this.buttonKopija.Text = "&Kopija";
            this.buttonKopija.UseVisualStyleBackColor = true;
            this.buttonKopija.Visible = false;
            this.buttonKopija.Click += new System.EventHandler(this.buttonKopija_Click);
            // 
            // buttonPrimke
            // 
            this.buttonPrimke.Location = new System.Drawing.Point(417, 6);
            this.buttonPrimke.Name = "buttonPrimke";
            this.buttonPrimke.Size = new System.Drawing.Size(81, 28);
            this.buttonPrimke.TabIndex = 0;
            this.buttonPrimke.Text = "&Primke";
            this.buttonPrimke.UseVisualStyleBackColor = true;
            this.buttonPrimke.Click += new System.EventHandler(this.buttonPrimke_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Orange;
            this.panel4.Controls.Add(this.buttonKrajSifra);
            this.panel4.Controls.Add(this.buttonPomocSifra);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.buttonDalje);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1222, 43);
            this.panel4.TabIndex = 13;
            // 
            // buttonKrajSifra
            // 
            this.buttonKrajSifra.Location = new System.Drawing.Point(976, 7);
            this.buttonKrajSifra.Name = "buttonKrajSifra";
            this.buttonKrajSifra.Size = new System.Drawing.Size(74, 28);
            this.buttonKrajSifra.TabIndex = 9;
            this.buttonKrajSifra.Text = "&Kraj";
            this.buttonKrajSifra.UseVisualStyleBackColor = true;
            this.buttonKrajSifra.Click += new System.EventHandler(this.buttonKrajSifra_Click);
            // 
            // buttonPomocSifra
            // 
            this.buttonPomocSifra.Location = new System.Drawing.Point(605, 7);
            this.buttonPomocSifra.Name = "buttonPomocSifra";
            this.buttonPomocSifra.Size = new System.Drawing.Size(74, 28);
            this.buttonPomocSifra.TabIndex = 8;
            this.buttonPomocSifra.Text = "Pomoć";
            this.buttonPomocSifra.UseVisualStyleBackColor = true;
            this.buttonPomocSifra.Click += new System.EventHandler(this.buttonPomocSifra_Click);
            // 
            // timerKopija
            // 
            this.timerKopija.Enabled = true;
            this.timerKopija.Interval = 1000;
            this.timerKopija.Tick += new System.EventHandler(this.timerKopija_Tick);
            // 
            // FrmUredjivanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1222, 744);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "FrmUredjivanje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUredjivanje";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUredjivanje_FormClosing);
            this.Load += new System.EventHandler(this.FrmUredjivanje_Load);
            this.Shown += new System.EventHandler(this.FrmUredjivanje_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmUredjivanje_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonOperateri;
        private System.Windows.Forms.Button buttonRobe;
        private System.Windows.Forms.Button buttonGrupe;
        private System.Windows.Forms.Button buttonPorezi;
        private System.Windows.Forms.Button buttonSredstva;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonDalje;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonKraj;
        private System.Windows.Forms.Button buttonFiskalnaKonfig;
        private System.Windows.Forms.Button buttonKonfiguracija;
        private System.Windows.Forms.Button buttonProstor;
        private System.Windows.Forms.Button buttonPomoć;
        private System.Windows.Forms.Button buttonPlatitelji;
        private System.Windows.Forms.Button buttonNerazduzeno;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonRazduzenja;
        private System.Windows.Forms.Button buttonDnevni;
        private System.Windows.Forms.Button buttonPromet;
        private System.Windows.Forms.Button buttonRacuni;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonPrimke;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonPomocSifra;
        private System.Windows.Forms.Button buttonKrajSifra;
        private System.Windows.Forms.Button buttonKopija;
        private System.Windows.Forms.Timer timerKopija;
        private System.Windows.Forms.Button buttonBrisanjeBaze;
        private System.Windows.Forms.Button buttonUtrosakMaterijala;
        private System.Windows.Forms.Button buttonPolog;
        private System.Windows.Forms.Button buttonInkas;
        private System.Windows.Forms.Button buttonZalihe;
        private System.Windows.Forms.Button buttonStanjeKase;
        private System.Windows.Forms.Button buttonZakljucak;
        private System.Windows.Forms.Button buttonZakljucakPregled;
        private System.Windows.Forms.Button buttonOnama;
        private System.Windows.Forms.Button buttonKnjigaPrometa;
        private System.Windows.Forms.Button buttonBrisanjeProbe;
        private System.Windows.Forms.Button buttonPregledPoreza;
        private System.Windows.Forms.Button buttonPrometRacuna;
    }
}
