/*
 * Lists per cashier the sum of Racuni rows with Razduzeno=0 and lets the user discharge the
 * selected cashier. Razduži reads that cashier's open total and highest RacunID, takes the next
 * number from BrojeviRazduzenja, writes it there and into Razduzenje with the total, marks the
 * counted rows, shows the result and reloads the list.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
    public partial class FrmNeRazduzeno : FrmStavke
    {
        public FrmNeRazduzeno()
        {
            InitializeComponent();
        }

        private void FrmNeRazduzeno_Load(object sender, EventArgs e)
        {
            Prikazi("Select Blagajnik, Sum(Iznos) as Iznos from Racuni where Razduzeno=0 group by Blagajnik order by Blagajnik");
        }

        /// <summary>
        /// Discharges the cashier of the current row under the next number of BrojeviRazduzenja.
        /// Only lines up to the last one counted are marked, not one the till writes meanwhile.
        /// </summary>
        private void buttonRazduzi_Click(object sender, EventArgs e)
        {
            if (Dg1.CurrentRow == null)
            {
                MessageBox.Show("Nema nerazduženog prometa.");
                return;
            }
            string blagajnik = Dg1.CurrentRow.Cells["Blagajnik"].Value.ToString();
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Konekt.Open();
                OleDbDataReader Citac = Naredba("Select Sum(Iznos), Max(RacunID) from Racuni where Razduzeno=0 and Blagajnik=?", blagajnik).ExecuteReader();
                Citac.Read();
                object iznos = Citac[0], zadnji = Citac[1];
                Citac.Close();
                int broj = SljedeciBroj("BrojeviRazduzenja");
                Naredba("Insert into BrojeviRazduzenja(Broj, Datum) values(?,?)", broj, DateTime.Now).ExecuteNonQuery();
                Naredba("Insert into Razduzenje(BrojRazduzenja, Datum, Blagajnik, Iznos) values(?,?,?,?)", broj, DateTime.Now, blagajnik, iznos).ExecuteNonQuery();
                // Example: open rows 40, 41 and 42 give zadnji 42; a row 43 written after the read
                // keeps Razduzeno=0 and waits for the next discharge.
                Naredba("Update Racuni set Razduzeno=1 where Razduzeno=0 and Blagajnik=? and RacunID<=?", blagajnik, zadnji).ExecuteNonQuery();
                // N2 prints two decimals with group separators in the current culture, e.g. 1234.5
                // as 1,234.50 under English settings.
                labelRazduzenje.Text = "Razduženje br. " + broj + ": " + blagajnik + ", " + Convert.ToDouble(iznos).ToString("N2");
            }
            FrmNeRazduzeno_Load(sender, e);
        }
    }
}
