namespace Butiga
{
    partial class FrmStanjeKase
    {
        private void InitializeComponent()
        {
            this.labelStanje = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelNaslov.Text = "Stanje kase (nezaključeni promet)";
            this.labelStanje.AutoSize = true;
            this.labelStanje.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelStanje.Location = new System.Drawing.Point(12, 61);
            this.labelStanje.Name = "labelStanje";
            this.Controls.Add(this.labelStanje);
            this.Name = "FrmStanjeKase";
            this.Text = "Stanje kase";
            this.Load += new System.EventHandler(this.FrmStanjeKase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelStanje;
    }
}
