namespace Butiga
{
    partial class FrmOperateri
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FrmOperateri";
            this.Text = "Operateri";
            this.ResumeLayout(false);
        }
    }
}
