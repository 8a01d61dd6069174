namespace Butiga
{
    partial class FrmProstor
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxOib = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOznaka = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxUlica = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxBroj = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxDodatak = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPosta = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxNaselje = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxOpcina = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxRadnoVrijeme = new System.Windows.Forms.TextBox();
            this.checkBoxZatvaranje = new System.Windows.Forms.CheckBox();
            this.buttonPrijavi = new System.Windows.Forms.Button();
            this.buttonKraj = new System.Windows.Forms.Button();
            this.labelUuid = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "OIB";
            // 
            // textBoxOib
            // 
            this.textBoxOib.Location = new System.Drawing.Point(120, 15);
            this.textBoxOib.Name = "textBoxOib";
            this.textBoxOib.Size = new System.Drawing.Size(220, 20);
            this.textBoxOib.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Text = "Oznaka prostora";
            // 
            // textBoxOznaka
            // 
            this.textBoxOznaka.Location = new System.Drawing.Point(120, 43);
            this.textBoxOznaka.Name = "textBoxOznaka";
            this.textBoxOznaka.Size = new System.Drawing.Size(220, 20);
            this.textBoxOznaka.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Text = "Ulica";
            // 
            // textBoxUlica
            // 
            this.textBoxUlica.Location = new System.Drawing.Point(120, 71);
            this.textBoxUlica.Name = "textBoxUlica";
            this.textBoxUlica.Size = new System.Drawing.Size(220, 20);
            this.textBoxUlica.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.Text = "Kućni broj";
            // 
            // textBoxBroj
            // 
            this.textBoxBroj.Location = new System.Drawing.Point(120, 99);
            this.textBoxBroj.Name = "textBoxBroj";
            this.textBoxBroj.Size = new System.Drawing.Size(220, 20);
            this.textBoxBroj.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 130);
            this.label5.Name = "label5";
            this.label5.Text = "Dodatak broju";
            // 
            // textBoxDodatak
            // 
            this.textBoxDodatak.Location = new System.Drawing.Point(120, 127);
            this.textBoxDodatak.Name = "textBoxDodatak";
            this.textBoxDodatak.Size = new System.Drawing.Size(220, 20);
            this.textBoxDodatak.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 158);
            this.label6.Name = "label6";
            this.label6.Text = "Pošta";
            // 
            // textBoxPosta
            // 
            this.textBoxPosta.Location = new System.Drawing.Point(120, 155);
            this.textBoxPosta.Name = "textBoxPosta";
            this.textBoxPosta.Size = new System.Drawing.Size(220, 20);
            this.textBoxPosta.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.Text = "Naselje";
            // 
            // textBoxNaselje
            // 
            this.textBoxNaselje.Location = new System.Drawing.Point(120, 183);
            this.textBoxNaselje.Name = "textBoxNaselje";
            this.textBoxNaselje.Size = new System.Drawing.Size(220, 20);
            this.textBoxNaselje.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.Text = "Općina";
            // 
            // textBoxOpcina
            // 
            this.textBoxOpcina.Location = new System.Drawing.Point(120, 211);
            this.textBoxOpcina.Name = "textBoxOpcina";
            this.textBoxOpcina.Size = new System.Drawing.Size(220, 20);
            this.textBoxOpcina.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 242);
            this.label9.Name = "label9";
            this.label9.Text = "Radno vrijeme";
            // 
            // textBoxRadnoVrijeme
            // 
            this.textBoxRadnoVrijeme.Location = new System.Drawing.Point(120, 239);
            this.textBoxRadnoVrijeme.Name = "textBoxRadnoVrijeme";
            this.textBoxRadnoVrijeme.Size = new System.Drawing.Size(220, 20);
            this.textBoxRadnoVrijeme.TabIndex = 8;
            // 
            // checkBoxZatvaranje
            // 
            this.checkBoxZatvaranje.AutoSize = true;
            this.checkBoxZatvaranje.Location = new System.Drawing.Point(120, 267);
            this.checkBoxZatvaranje.Name = "checkBoxZatvaranje";
            this.checkBoxZatvaranje.TabIndex = 9;
            this.checkBoxZatvaranje.Text = "Zatvaranje prostora";
            // 
            // buttonPrijavi
            // 
            this.buttonPrijavi.Location = new System.Drawing.Point(120, 297);
            this.buttonPrijavi.Name = "buttonPrijavi";
            this.buttonPrijavi.Size = new System.Drawing.Size(105, 32);
            this.buttonPrijavi.TabIndex = 10;
            this.buttonPrijavi.Text = "&Prijavi";
            this.buttonPrijavi.UseVisualStyleBackColor = true;
            this.buttonPrijavi.Click += new System.EventHandler(this.buttonPrijavi_Click);
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(235, 297);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(105, 32);
            this.buttonKraj.TabIndex = 11;
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.UseVisualStyleBackColor = true;
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // labelUuid
            // 
            this.labelUuid.AutoSize = true;
            this.labelUuid.Location = new System.Drawing.Point(12, 342);
            this.labelUuid.Name = "labelUuid";
            this.labelUuid.Text = "UUID:";
            // 
            // FrmProstor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 367);
            this.Controls.Add(this.labelUuid);
            this.Controls.Add(this.buttonKraj);
            this.Controls.Add(this.buttonPrijavi);
            this.Controls.Add(this.checkBoxZatvaranje);
            this.Controls.Add(this.textBoxRadnoVrijeme);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxOpcina);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxNaselje);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxPosta);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxDodatak);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxBroj);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxUlica);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxOznaka);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxOib);
            this.Controls.Add(this.label1);
            this.Name = "FrmProstor";
            this.Text = "Poslovni prostor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxOib;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxOznaka;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxUlica;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxBroj;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDodatak;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxPosta;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxNaselje;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxOpcina;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxRadnoVrijeme;
        private System.Windows.Forms.CheckBox checkBoxZatvaranje;
        private System.Windows.Forms.Button buttonPrijavi;
        private System.Windows.Forms.Button buttonKraj;
        private System.Windows.Forms.Label labelUuid;
    }
}
