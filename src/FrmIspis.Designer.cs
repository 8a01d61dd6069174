namespace Butiga
{
    partial class FrmIspis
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
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Name = "reportViewer1";
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.reportViewer1);
            this.Name = "FrmIspis";
            this.Text = "Ispis računa";
            this.ResumeLayout(false);
        }

        public Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}
