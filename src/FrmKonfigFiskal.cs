/*
 * Edits the KonfigFiskal table, with a Spremljeno hook that calls FiskalnaKlasa.KonfigFiskal, and
 * an Echo button that reports in a message box whether FiskalnaKlasa.echo returned true, so the
 * CIS link can be checked.
 */
using System;
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmKonfigFiskal : FrmTablica
    {
        public FrmKonfigFiskal()
        {
            InitializeComponent();
            Tablica = "KonfigFiskal";
        }

        protected override void Spremljeno()
        {
            FiskalnaKlasa.KonfigFiskal();
        }

        private void buttonEcho_Click(object sender, EventArgs e)
        {
            if (FiskalnaKlasa.echo())
                MessageBox.Show("CIS je odgovorio na echo");
            else
                MessageBox.Show("CIS nije odgovorio na echo");
        }
    }
}
