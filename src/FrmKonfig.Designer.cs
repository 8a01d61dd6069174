namespace Butiga
{
    partial class FrmKonfig
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FrmKonfig";
            this.Text = "Konfiguracija";
            this.ResumeLayout(false);
        }
    }
}
