/*
 * An about box: Load fills the second label from Klasa's firm data; Kraj closes it.
 */
using System;
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmOnama : Form
    {
        public FrmOnama()
        {
            InitializeComponent();
        }

        private void FrmOnama_Load(object sender, EventArgs e)
        {
            // Ulica and Broj share a line, separated by a space; each other field gets its own
            // line.
            label2.Text = Klasa.Naziv + "\nOIB: " + Klasa.OibFirme + "\n" + Klasa.Ulica + " " + Klasa.Broj + "\n" + Klasa.Mjesto
                + "\nTel: " + Klasa.Tel + "\nFax: " + Klasa.Fax + "\nE-mail: " + Klasa.Mail + "\nIBAN: " + Klasa.IBAN;
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
