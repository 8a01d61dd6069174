namespace Butiga
{
    partial class FrmZaliha
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelNaslov.Text = "Zaliha robe";
            this.Dg1.Location = new System.Drawing.Point(4, 44);
            this.Dg1.Size = new System.Drawing.Size(602, 351);
            this.Name = "FrmZaliha";
            this.Text = "Zaliha";
            this.Load += new System.EventHandler(this.FrmZaliha_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
