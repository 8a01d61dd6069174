namespace Butiga
{
    partial class FrmRobe
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FrmRobe";
            this.Text = "Robe";
            this.ResumeLayout(false);
        }
    }
}
