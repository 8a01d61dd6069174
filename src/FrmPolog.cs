/*
 * Edits the cash float: Load shows Klasa.Polog; Spremi parses the text, writes it to Konfig and
 * Klasa.Polog, then closes; Kraj closes without saving.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmPolog : Form
    {
        OleDbConnection Konekt;

        public FrmPolog()
        {
            InitializeComponent();
        }

        private void FrmPolog_Load(object sender, EventArgs e)
        {
            textBox1.Text = Klasa.Polog.ToString();
        }

        private void buttonSpremi_Click(object sender, EventArgs e)
        {
            double polog;
            // TryParse follows the current culture, so "12,50" reads as 12.5 under a comma-decimal
            // locale; unparsable text keeps the form open.
            if (!double.TryParse(textBox1.Text, out polog))
            {
                MessageBox.Show("Polog mora biti broj");
                return;
            }
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                // With no WHERE clause the value goes to every Konfig row.
                OleDbCommand cmd = new OleDbCommand("Update Konfig Set Polog=?", Konekt);
                cmd.Parameters.AddWithValue("@Polog", polog);
                Konekt.Open();
                cmd.ExecuteNonQuery();
            }
            Klasa.Polog = polog;
            Close();
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
