namespace Butiga
{
    partial class FrmPorezi
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FrmPorezi";
            this.Text = "Porezi";
            this.ResumeLayout(false);
        }
    }
}
