using System;
using System.Windows.Forms;

namespace Butiga
{
    /// <summary>
    /// Registers the business premises with the CIS, or closes them when Zatvaranje is ticked, and
    /// shows the UUID of the answer ("" when the send failed).
    /// </summary>
    public partial class FrmProstor : Form
    {
        public FrmProstor()
        {
            InitializeComponent();
            textBoxOib.Text = Klasa.OibFirme;
            textBoxOznaka.Text = Klasa.Prostor;
        }

        private void buttonPrijavi_Click(object sender, EventArgs e)
        {
            Klasa.Zatvaranje = checkBoxZatvaranje.Checked;
            labelUuid.Text = "UUID: " + FiskalnaKlasa.Prostor(textBoxOib.Text, textBoxOznaka.Text, textBoxUlica.Text, textBoxBroj.Text, textBoxDodatak.Text,
                textBoxPosta.Text, textBoxNaselje.Text, textBoxOpcina.Text, textBoxRadnoVrijeme.Text);
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
