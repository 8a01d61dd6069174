namespace Butiga
{
    partial class FrmOnama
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonKraj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Butiga - blagajna i fiskalizacija računa";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(12, 230);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(75, 32);
            this.buttonKraj.TabIndex = 0;
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // FrmOnama
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 275);
            this.Controls.Add(this.buttonKraj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FrmOnama";
            this.Text = "O nama";
            this.Load += new System.EventHandler(this.FrmOnama_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonKraj;
    }
}
