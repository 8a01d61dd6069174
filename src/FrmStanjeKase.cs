using System;
using System.Data;
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmStanjeKase : FrmStavke
    {
        public FrmStanjeKase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The totals per payment method of the lines not yet closed; the till holds the float
        /// plus their cash.
        /// </summary>
        private void FrmStanjeKase_Load(object sender, EventArgs e)
        {
            double stanje = Klasa.Polog;
            foreach (DataRow r in Prikazi("Select Sredstvo, Sum(Iznos) as Iznos from Racuni where Zakljucak=0 group by Sredstvo order by Sredstvo").Rows)
                if (r["Sredstvo"].ToString() == "GOTOVINA") stanje += Convert.ToDouble(r["Iznos"]);
            labelStanje.Text = "Polog " + Klasa.Polog.ToString("N2") + ", u kasi " + stanje.ToString("N2");
        }
    }
}
