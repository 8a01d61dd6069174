namespace Butiga
{
    partial class FrmZakljucakKase
    {
        private void InitializeComponent()
        {
            this.labelZakljucak = new System.Windows.Forms.Label();
            this.buttonZakljuci = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelNaslov.Text = "Zaključak kase (nezaključeni promet)";
            this.labelZakljucak.AutoSize = true;
            this.labelZakljucak.Location = new System.Drawing.Point(110, 56);
            this.labelZakljucak.Name = "labelZakljucak";
            this.buttonZakljuci.Location = new System.Drawing.Point(12, 44);
            this.buttonZakljuci.Name = "buttonZakljuci";
            this.buttonZakljuci.Size = new System.Drawing.Size(85, 37);
            this.buttonZakljuci.Text = "&Zaključi";
            this.buttonZakljuci.UseVisualStyleBackColor = true;
            this.buttonZakljuci.Click += new System.EventHandler(this.buttonZakljuci_Click);
            this.Controls.Add(this.labelZakljucak);
            this.Controls.Add(this.buttonZakljuci);
            this.Name = "FrmZakljucakKase";
            this.Text = "Zaključak kase";
            this.Load += new System.EventHandler(this.FrmZakljucakKase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelZakljucak;
        private System.Windows.Forms.Button buttonZakljuci;
    }
}
