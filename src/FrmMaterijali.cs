/*
 * Records material use: Load lists today's Materijali rows, and Dodaj checks the barcode through
 * Klasa, parses the quantity, inserts a row stamped with the current time, then reloads the list,
 * clears both boxes and returns focus to the barcode.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
    public partial class FrmMaterijali : FrmStavke
    {
        public FrmMaterijali()
        {
            InitializeComponent();
        }

        private void FrmMaterijali_Load(object sender, EventArgs e)
        {
            // From today's midnight up to, but not including, tomorrow's midnight, so every row
            // stamped today is listed.
            Prikazi("Select * from Materijali where Datum >= ? and Datum < ?", DateTime.Today, DateTime.Today.AddDays(1));
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            if (!Klasa.NadjiRobu(textBoxBarkod.Text.Trim()))
            {
                MessageBox.Show("Nepoznat barkod: " + textBoxBarkod.Text);
                return;
            }
            double kolicina;
            if (!Broj(textBoxKolicina, "Količina", out kolicina)) return;
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Konekt.Open();
                // Stores Klasa's SifraRobe and NazivRobe rather than the typed text.
                Naredba("Insert into Materijali(Datum, Barkod, Naziv, Kolicina) values(?,?,?,?)", DateTime.Now,
                    Klasa.SifraRobe, Klasa.NazivRobe, kolicina).ExecuteNonQuery();
            }
            FrmMaterijali_Load(sender, e);
            textBoxBarkod.Text = textBoxKolicina.Text = "";
            textBoxBarkod.Focus();
        }
    }
}
