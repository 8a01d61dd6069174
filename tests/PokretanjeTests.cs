/*
 * Tests start-up on a fresh database: the licence check, seeding of the settings row, group and
 * payment means, the admin password gate of FrmUredjivanje, operator login, the automatic database
 * copy and the two deleting actions. Each test relies on TestBaza having called Konfiguracija
 * twice, so Admin is already 123 and one Konfig row exists. Messages are checked through
 * Poruke.Tekstovi.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Butiga.Tests
{
    public class PokretanjeTests : TestBaza
    {
        [Fact]
        public void LicencaOdbijaDiskKojiNePripadaKodu()
        {
            // Activation fails both for the seeded row and for a BD value that does not belong to
            // the disk.
            Assert.False(Klasa.Aktiviran());
            Sql("Update Konfig Set BD='12345678901'");
            Assert.False(Klasa.Aktiviran());
        }

        [Fact]
        public void PraznaBazaDobivaPostavkeGrupuISredstva()
        {
            Assert.Equal("123", Klasa.Admin);
            Assert.Equal(1L, Vrijednost("Select count(*) from Konfig"));
            // Calling Konfiguracija again must add no second row.
            Assert.True(Klasa.Konfiguracija());
            Assert.Equal(1L, Vrijednost("Select count(*) from Konfig"));
            Assert.Equal(1L, Vrijednost("Select count(*) from Grupe"));
            Assert.Equal(3L, Vrijednost("Select count(*) from Sredstva where Sredstvo in ('GOTOVINA','OSTALO','TRANSAKCIJSKI RACUN')"));
            // A NULL Kolicina must not stop reading, and R1R2 is read back into Klasa.R1R2.
            Sql("Update Konfig Set Kolicina=NULL, R1R2='R1'");
            Assert.True(Klasa.Konfiguracija());
            Assert.Equal(1L, Vrijednost("Select count(*) from Konfig"));
            Assert.Equal("R1", Klasa.R1R2);
        }

        [Fact]
        public void AdminskaSifraOtvaraPanele()
        {
            var f = new FrmUredjivanje();
            f.Show();
            // A wrong password shows a message and keeps panel1 hidden. The seeded 123 shows it.
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = "999";
            Ekran.Klik(f, "buttonDalje");
            Assert.Contains("Pogrešna šifra. Pokušajte ponovo", Poruke.Tekstovi);
            Assert.False(Ekran.Kontrola<Panel>(f, "panel1").Visible);
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = "123";
            Ekran.Klik(f, "buttonDalje");
            Assert.True(Ekran.Kontrola<Panel>(f, "panel1").Visible);
        }

        [Fact]
        public void PrijavaPostavljaOibBlagajnika()
        {
            Sql("Insert into Operateri(Operater, Oib, Sifra, NivoPrava) values('ANA', '12345678903', 'a1', 1)");
            Sql("Insert into Operateri(Operater, Oib, Sifra, NivoPrava) values('IVO', '98765432106', 'i2', 2)");
            var f = new FrmPrijava();
            f.Show();
            var operater = Ekran.Kontrola<ComboBox>(f, "comboBoxOperater");
            // Index 1 is IVO, the second operator inserted. ANA's password a1 fails for him, and
            // Klasa.Oib stays empty.
            operater.SelectedIndex = 1;
            Ekran.Kontrola<TextBox>(f, "textBoxSifra").Text = "a1";
            Ekran.Klik(f, "buttonPrijava");
            Assert.Contains("Pogrešna šifra. Pokušajte ponovo", Poruke.Tekstovi);
            Assert.Equal("", Klasa.Oib);
            Ekran.Kontrola<TextBox>(f, "textBoxSifra").Text = "i2";
            Ekran.Klik(f, "buttonPrijava");
            // A successful login fills name, ID, OIB and rights level from IVO's row and disposes
            // the form.
            Assert.Equal(new object[] { "IVO", 2, "98765432106", 2 }, new object[] { Klasa.Operater, Klasa.OperaterID, Klasa.Oib, Klasa.NivoPrava });
            Assert.True(f.IsDisposed);

            // With Klasa.Oib now set, the fiscalization form does not complain about the operator
            // OIB.
            var nefis = new FrmFiskalNefis();
            nefis.Show();
            Ekran.Klik(nefis, "buttonFiskaliziraj");
            Assert.DoesNotContain("Oib blagajnika nije dobar! Prijavite se u sustav!!", Poruke.Tekstovi);
        }

        [Fact]
        public void KopijaBazeSeRadiSamaIBiljeziDatum()
        {
            var f = new FrmUredjivanje();
            f.Show();
            // The copy's name carries today's date as yyyyMMdd. The loop pumps messages for up to
            // about 5 s (100 × 50 ms), because the copy is made after the form opens without any
            // click.
            string kopija = Path.Combine(Mapa, "Butiga" + DateTime.Now.ToString("yyyyMMdd") + ".mdb");
            for (int i = 0; i < 100 && !File.Exists(kopija); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(File.Exists(kopija));
            // The copy date is set to today both in memory and in Konfig.
            Assert.Equal(DateTime.Today, Klasa.DatumKopije);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Vrijednost("Select DatumKopije from Konfig")));
        }

        [Fact]
        public void BrisanjeBazeIProbePraznePromet()
        {
            Sql("Insert into Robe(Barkod, Naziv) values('1', 'KRUH')");
            Sql("Insert into Racuni(Racun, Iznos) values('1/P/1/26', 5)");
            Sql("Insert into FiskalPromet(BrojRacuna, Jir) values(1, '')");
            var f = new FrmUredjivanje();
            f.Show();
            // Deleting trial traffic empties Racuni and FiskalPromet but keeps Robe.
            Pozovi(f, "buttonBrisanjeProbe_Click");
            Assert.Contains("Promet IZBRISAN", Poruke.Tekstovi);
            Assert.Equal(0L, Vrijednost("Select count(*) from Racuni"));
            Assert.Equal(0L, Vrijednost("Select count(*) from FiskalPromet"));
            Assert.Equal(1L, Vrijednost("Select count(*) from Robe"));

            // Deleting the database empties Robe too, yet Konfig keeps Admin 123 and KonfigFiskal
            // keeps one row.
            Pozovi(f, "buttonBrisanjeBaze_Click");
            Assert.Contains("Baza izbrisana", Poruke.Tekstovi);
            Assert.DoesNotContain("Greška Brisanja", Poruke.Tekstovi);
            Assert.Equal(0L, Vrijednost("Select count(*) from Robe"));
            Assert.Equal("123", Vrijednost("Select Admin from Konfig"));
            Assert.Equal(1L, Vrijednost("Select count(*) from KonfigFiskal"));
        }

        // The deleting buttons are shown only behind the service code.
        static void Pozovi(Form f, string metoda)
        {
            // Calls the private handler by reflection, with the form as sender and empty event
            // args.
            f.GetType().GetMethod(metoda, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
        }
    }
}
