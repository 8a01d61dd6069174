namespace Butiga
{
    partial class FrmGrupe
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FrmGrupe";
            this.Text = "Grupe";
            this.ResumeLayout(false);
        }
    }
}
