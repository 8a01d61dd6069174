namespace Butiga
{
    partial class FrmPregled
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
            this.Dtp1 = new System.Windows.Forms.DateTimePicker();
            this.Dtp2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonTrazi = new System.Windows.Forms.Button();
            this.Dg1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Dg1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonKraj
            // 
            this.buttonKraj.Location = new System.Drawing.Point(525, 9);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(64, 29);
            this.buttonKraj.TabIndex = 0;
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.UseVisualStyleBackColor = true;
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            // 
            // Dtp1
            // 
            this.Dtp1.Location = new System.Drawing.Point(4, 61);
            this.Dtp1.Name = "Dtp1";
            this.Dtp1.Size = new System.Drawing.Size(137, 20);
            this.Dtp1.TabIndex = 1;
            // 
            // Dtp2
            // 
            this.Dtp2.Location = new System.Drawing.Point(164, 61);
            this.Dtp2.Name = "Dtp2";
            this.Dtp2.Size = new System.Drawing.Size(137, 20);
            this.Dtp2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 44);
            this.label1.Name = "label1";
            this.label1.Text = "Od dana";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 44);
            this.label2.Name = "label2";
            this.label2.Text = "Do dana";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            // 
            // buttonTrazi
            // 
            this.buttonTrazi.Location = new System.Drawing.Point(328, 44);
            this.buttonTrazi.Name = "buttonTrazi";
            this.buttonTrazi.Size = new System.Drawing.Size(79, 37);
            this.buttonTrazi.TabIndex = 3;
            this.buttonTrazi.Text = "&Traži";
            this.buttonTrazi.UseVisualStyleBackColor = true;
            this.buttonTrazi.Click += new System.EventHandler(this.buttonTrazi_Click);
            // 
            // Dg1
            // 
            this.Dg1.AllowUserToAddRows = false;
            this.Dg1.AllowUserToDeleteRows = false;
            this.Dg1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.Dg1.BackgroundColor = System.Drawing.Color.White;
            this.Dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dg1.Location = new System.Drawing.Point(4, 105);
            this.Dg1.Name = "Dg1";
            this.Dg1.ReadOnly = true;
            this.Dg1.Size = new System.Drawing.Size(604, 290);
            this.Dg1.TabIndex = 4;
            // 
            // FrmPregled
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 400);
            this.Controls.Add(this.Dg1);
            this.Controls.Add(this.buttonTrazi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Dtp2);
            this.Controls.Add(this.Dtp1);
            this.Controls.Add(this.buttonKraj);
            this.Name = "FrmPregled";
            this.Load += new System.EventHandler(this.FrmPregled_Load);
            this.Resize += new System.EventHandler(this.FrmPregled_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.Dg1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonKraj;
        private System.Windows.Forms.DateTimePicker Dtp1;
        private System.Windows.Forms.DateTimePicker Dtp2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonTrazi;
        private System.Windows.Forms.DataGridView Dg1;
    }
}
