namespace Butiga
{
    partial class FrmTablica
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
            this.buttonSpremi = new System.Windows.Forms.Button();
            this.buttonKraj = new System.Windows.Forms.Button();
            this.Dg1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Dg1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSpremi
            // 
            this.buttonSpremi.Location = new System.Drawing.Point(8, 8);
            this.buttonSpremi.Name = "buttonSpremi";
            this.buttonSpremi.Size = new System.Drawing.Size(80, 32);
            this.buttonSpremi.TabIndex = 0;
            this.buttonSpremi.Text = "&Spremi";
            this.buttonSpremi.Click += new System.EventHandler(this.buttonSpremi_Click);
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(94, 8);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(80, 32);
            this.buttonKraj.TabIndex = 1;
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // Dg1
            // 
            this.Dg1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Dg1.BackgroundColor = System.Drawing.Color.White;
            this.Dg1.Location = new System.Drawing.Point(8, 48);
            this.Dg1.Name = "Dg1";
            this.Dg1.Size = new System.Drawing.Size(624, 344);
            this.Dg1.TabIndex = 2;
            // 
            // FrmTablica
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.Dg1);
            this.Controls.Add(this.buttonKraj);
            this.Controls.Add(this.buttonSpremi);
            this.Name = "FrmTablica";
            this.Text = "FrmTablica";
            this.Load += new System.EventHandler(this.FrmTablica_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Dg1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonSpremi;
        private System.Windows.Forms.Button buttonKraj;
        protected System.Windows.Forms.DataGridView Dg1;
    }
}
