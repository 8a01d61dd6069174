namespace Butiga
{
    partial class FrmPrijava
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
            this.comboBoxOperater = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSifra = new System.Windows.Forms.TextBox();
            this.buttonPrijava = new System.Windows.Forms.Button();
            this.buttonKraj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Operater";
            // 
            // comboBoxOperater
            // 
            this.comboBoxOperater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperater.Location = new System.Drawing.Point(80, 12);
            this.comboBoxOperater.Name = "comboBoxOperater";
            this.comboBoxOperater.Size = new System.Drawing.Size(180, 21);
            this.comboBoxOperater.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Text = "Šifra";
            // 
            // textBoxSifra
            // 
            this.textBoxSifra.Location = new System.Drawing.Point(80, 46);
            this.textBoxSifra.Name = "textBoxSifra";
            this.textBoxSifra.PasswordChar = '*';
            this.textBoxSifra.Size = new System.Drawing.Size(180, 20);
            this.textBoxSifra.TabIndex = 1;
            // 
            // buttonPrijava
            // 
            this.buttonPrijava.Location = new System.Drawing.Point(80, 82);
            this.buttonPrijava.Name = "buttonPrijava";
            this.buttonPrijava.Size = new System.Drawing.Size(85, 30);
            this.buttonPrijava.TabIndex = 2;
            this.buttonPrijava.Text = "Prijava";
            this.buttonPrijava.Click += new System.EventHandler(this.buttonPrijava_Click);
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(175, 82);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(85, 30);
            this.buttonKraj.TabIndex = 3;
            this.buttonKraj.Text = "Odustani";
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // FrmPrijava
            // 
            this.AcceptButton = this.buttonPrijava;
            this.CancelButton = this.buttonKraj;
            this.ClientSize = new System.Drawing.Size(276, 126);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxOperater);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxSifra);
            this.Controls.Add(this.buttonPrijava);
            this.Controls.Add(this.buttonKraj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmPrijava";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prijava operatera";
            this.Load += new System.EventHandler(this.FrmPrijava_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxOperater;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSifra;
        private System.Windows.Forms.Button buttonPrijava;
        private System.Windows.Forms.Button buttonKraj;
    }
}
