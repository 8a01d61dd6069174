/*
 * Builds a goods receipt line by line. Klasa.NadjiRobu looks up the barcode and supplies the
 * item's code, name and purchase price, and that price fills the price box when it is blank. The
 * first added line creates the receipt number, and every later line reuses it.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
    public partial class FrmPrimke : FrmStavke
    {
        // 0 until the receipt's first line takes its number from BrojeviPrimki; the form opened
        // anew starts a new receipt.
        int BrojPrimke = 0;

        public FrmPrimke()
        {
            InitializeComponent();
        }

        private void textBoxBarkod_Leave(object sender, EventArgs e)
        {
            if (Klasa.NadjiRobu(textBoxBarkod.Text.Trim()))
                textBoxCijena.Text = Klasa.NabCjRobe.ToString();
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            if (!Klasa.NadjiRobu(textBoxBarkod.Text.Trim()))
            {
                MessageBox.Show("Nepoznat barkod: " + textBoxBarkod.Text);
                return;
            }
            if (textBoxCijena.Text.Trim() == "") textBoxCijena.Text = Klasa.NabCjRobe.ToString();
            double kolicina, cijena;
            // If Broj fails for either box, the click stops before anything is written.
            if (!Broj(textBoxKolicina, "Količina", out kolicina) || !Broj(textBoxCijena, "Cijena", out cijena)) return;
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Konekt.Open();
                // The number is drawn on the same open connection before the first line's insert,
                // so every Primke row refers to an existing BrojeviPrimki row.
                if (BrojPrimke == 0)
                {
                    BrojPrimke = SljedeciBroj("BrojeviPrimki");
                    Naredba("Insert into BrojeviPrimki(Broj, Datum) values(?,?)", BrojPrimke, DateTime.Now).ExecuteNonQuery();
                    labelNaslov.Text = "Primka br. " + BrojPrimke;
                }
                Naredba("Insert into Primke(BrojPrimke, Datum, Barkod, Naziv, Kolicina, NabavnaCijena) values(?,?,?,?,?,?)", BrojPrimke, DateTime.Now,
                    Klasa.SifraRobe, Klasa.NazivRobe, kolicina, cijena).ExecuteNonQuery();
            }
            // After the connection is disposed, the grid is reloaded with all lines of this
            // receipt.
            Prikazi("Select * from Primke where BrojPrimke=?", BrojPrimke);
            textBoxBarkod.Text = textBoxKolicina.Text = textBoxCijena.Text = "";
            textBoxBarkod.Focus();
        }
    }
}
