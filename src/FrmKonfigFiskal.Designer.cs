namespace Butiga
{
    partial class FrmKonfigFiskal
    {
        private void InitializeComponent()
        {
            this.buttonEcho = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonEcho
            // 
            this.buttonEcho.Location = new System.Drawing.Point(180, 8);
            this.buttonEcho.Name = "buttonEcho";
            this.buttonEcho.Size = new System.Drawing.Size(80, 32);
            this.buttonEcho.TabIndex = 3;
            this.buttonEcho.Text = "&Echo";
            this.buttonEcho.Click += new System.EventHandler(this.buttonEcho_Click);
            // 
            // FrmKonfigFiskal
            // 
            this.Controls.Add(this.buttonEcho);
            this.Name = "FrmKonfigFiskal";
            this.Text = "Fiskalna konfiguracija";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonEcho;
    }
}
