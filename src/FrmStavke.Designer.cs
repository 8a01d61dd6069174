namespace Butiga
{
    partial class FrmStavke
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
            this.labelNaslov = new System.Windows.Forms.Label();
            this.buttonKraj = new System.Windows.Forms.Button();
            this.Dg1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Dg1)).BeginInit();
            this.SuspendLayout();
            this.labelNaslov.AutoSize = true;
            this.labelNaslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNaslov.Location = new System.Drawing.Point(12, 9);
            this.labelNaslov.Name = "labelNaslov";
            this.buttonKraj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonKraj.Location = new System.Drawing.Point(534, 9);
            this.buttonKraj.Name = "buttonKraj";
            this.buttonKraj.Size = new System.Drawing.Size(64, 29);
            this.buttonKraj.Text = "&Kraj";
            this.buttonKraj.UseVisualStyleBackColor = true;
            this.buttonKraj.Click += new System.EventHandler(this.buttonKraj_Click);
            this.Dg1.AllowUserToAddRows = false;
            this.Dg1.AllowUserToDeleteRows = false;
            this.Dg1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Dg1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.Dg1.BackgroundColor = System.Drawing.Color.White;
            this.Dg1.Location = new System.Drawing.Point(4, 105);
            this.Dg1.Name = "Dg1";
            this.Dg1.ReadOnly = true;
            this.Dg1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dg1.Size = new System.Drawing.Size(602, 290);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 400);
            this.Controls.Add(this.Dg1);
            this.Controls.Add(this.buttonKraj);
            this.Controls.Add(this.labelNaslov);
            this.Name = "FrmStavke";
            ((System.ComponentModel.ISupportInitialize)(this.Dg1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label labelNaslov;
        protected System.Windows.Forms.Button buttonKraj;
        protected System.Windows.Forms.DataGridView Dg1;
    }
}
