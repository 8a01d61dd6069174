namespace Butiga
{
    partial class FrmSredstvaPlacanja
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FrmSredstvaPlacanja";
            this.Text = "Sredstva plaćanja";
            this.ResumeLayout(false);
        }
    }
}
