namespace Butiga
{
    partial class FrmFiskalNefis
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
            this.buttonKraj = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonFiskaliziraj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(176, 12);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(79, 32);
            this.buttonKraj.TabIndex = 0;
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.UseVisualStyleBackColor = true;
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Broj nefiskaliziranih računa";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(15, 55);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(103, 20);
            this.textBox1.TabIndex = 2;
            // 
            // buttonFiskaliziraj
            // 
            this.buttonFiskaliziraj.Location = new System.Drawing.Point(111, 136);
            this.buttonFiskaliziraj.Name = "buttonFiskaliziraj";
            this.buttonFiskaliziraj.Size = new System.Drawing.Size(144, 31);
            this.buttonFiskaliziraj.TabIndex = 3;
            this.buttonFiskaliziraj.Text = "&Fiskaliziraj";
            this.buttonFiskaliziraj.UseVisualStyleBackColor = true;
            this.buttonFiskaliziraj.Click += new System.EventHandler(this.buttonFiskaliziraj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(109, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "label2";
            // 
            // FrmFiskalNefis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 183);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonFiskaliziraj);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonKraj);
            this.Name = "FrmFiskalNefis";
            this.Text = "FrmFiskalNefis";
            this.Shown += new System.EventHandler(this.FrmFiskalNefis_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonKraj;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonFiskaliziraj;
        private System.Windows.Forms.Label label2;
    }
}
