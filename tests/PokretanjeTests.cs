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
            Assert.False(Klasa.Aktiviran());
            Sql("Update Konfig Set BD='12345678901'");
            Assert.False(Klasa.Aktiviran());
        }

        [Fact]
        public void PraznaBazaDobivaPostavkeGrupuISredstva()
        {
            Assert.Equal("123", Klasa.Admin);
            Assert.Equal(1L, Vrijednost("Select count(*) from Konfig"));
            Assert.True(Klasa.Konfiguracija());
            Assert.Equal(1L, Vrijednost("Select count(*) from Konfig"));
            Assert.Equal(1L, Vrijednost("Select count(*) from Grupe"));
            Assert.Equal(3L, Vrijednost("Select count(*) from Sredstva where Sredstvo in ('GOTOVINA','OSTALO','TRANSAKCIJSKI RACUN')"));
        }

        [Fact]
        public void AdminskaSifraOtvaraPanele()
        {
            var f = new FrmUredjivanje();
            f.Show();
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = "999";
            Ekran.Klik(f, "buttonDalje");
            Assert.Contains("Pogrešna šifra. Pokušajte ponovo", Poruke.Tekstovi);
            Assert.False(Ekran.Kontrola<Panel>(f, "panel1").Visible);
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = "123";
            Ekran.Klik(f, "buttonDalje");
            Assert.True(Ekran.Kontrola<Panel>(f, "panel1").Visible);
        }
    }
}
