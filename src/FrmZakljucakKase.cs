/*
 * Shows the totals per payment method of the lines not yet closed, and Zaključi records them as
 * one closing and marks them closed. It uses Konekt, Naredba, Prikazi and SljedeciBroj from
 * FrmStavke.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
    public partial class FrmZakljucakKase : FrmStavke
    {
        public FrmZakljucakKase()
        {
            InitializeComponent();
        }

        private void FrmZakljucakKase_Load(object sender, EventArgs e)
        {
            Prikazi("Select Sredstvo, Sum(Iznos) as Iznos from Racuni where Zakljucak=0 group by Sredstvo order by Sredstvo");
        }

        /// <summary>
        /// Closes the lines not yet closed under the next number of BrojeviZakljucka, with their
        /// total. Only lines up to the last one counted are marked, not one the till writes
        /// meanwhile.
        /// </summary>
        private void buttonZakljuci_Click(object sender, EventArgs e)
        {
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                // The reader, SljedeciBroj and the two writes below all need this connection open.
                Konekt.Open();
                OleDbDataReader Citac = Naredba("Select Sum(Iznos), Max(RacunID) from Racuni where Zakljucak=0").ExecuteReader();
                Citac.Read();
                object iznos = Citac[0], zadnji = Citac[1];
                // The reader is closed before the next commands run on the same connection.
                Citac.Close();
                // With no open lines both Max and Sum are null, so nothing is numbered or written.
                if (zadnji == DBNull.Value)
                {
                    MessageBox.Show("Nema nezaključenog prometa.");
                    return;
                }
                int broj = SljedeciBroj("BrojeviZakljucka");
                Naredba("Insert into BrojeviZakljucka(Broj, Datum, Iznos) values(?,?,?)", broj, DateTime.Now, iznos).ExecuteNonQuery();
                Naredba("Update Racuni set Zakljucak=1 where Zakljucak=0 and RacunID<=?", zadnji).ExecuteNonQuery();
                labelZakljucak.Text = "Zaključak br. " + broj + ", iznos " + Convert.ToDouble(iznos).ToString("N2");
            }
            // Reloads the grid on a fresh connection through Prikazi.
            FrmZakljucakKase_Load(sender, e);
        }
    }
}
