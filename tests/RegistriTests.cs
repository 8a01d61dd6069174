/*
 * Tests the grid editors for lookup tables and settings, the OIB check, and the payer picker on
 * the receipt form. Each editor is opened with Otvori, its rows are changed through the bound
 * DataTable or grid cells, and it is saved with buttonSpremi. Assertions then read the database
 * through Vrijednost, the settings loaded into Klasa, or the messages gathered in Poruke.Tekstovi.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Butiga.Tests
{
    public class RegistriTests : TestBaza
    {
        const string DobarOib = "12345678903";

        static T Otvori<T>() where T : Form, new()
        {
            var f = new T();
            f.Show();
            return f;
        }

        static DataGridView Grid(Form f) { return Ekran.Kontrola<DataGridView>(f, "Dg1"); }

        static DataTable Tablica(Form f) { return (DataTable)Grid(f).DataSource; }

        [Fact]
        public void UredjivacSpremaDodanePromijenjeneIObrisaneRedove()
        {
            Sql("Insert into Grupe(Grupa) values('PICE')");
            Sql("Insert into Grupe(Grupa) values('HRANA')");
            var f = Otvori<FrmGrupe>();
            // MATERIJAL is present before the two inserts and lists first, so PICE is row 1 and
            // HRANA row 2.
            Assert.Equal("MATERIJAL", Grid(f).Rows[0].Cells["Grupa"].Value);
            Assert.Equal("HRANA", Grid(f).Rows[2].Cells["Grupa"].Value);
            // A null first value leaves the key for the save to fill. The edits cover one rename
            // (PICE to SOKOVI), one delete (HRANA, table row 2) and two additions.
            Tablica(f).Rows.Add(null, "VOCE");
            Tablica(f).Rows.Add(null, "POVRCE");
            Grid(f).Rows[1].Cells["Grupa"].Value = "SOKOVI";
            Tablica(f).Rows[2].Delete();
            Ekran.Klik(f, "buttonSpremi");
            Ekran.Klik(f, "buttonKraj");
            // buttonKraj must close and dispose the form, so the reopened editor reloads from the
            // database.
            Assert.True(f.IsDisposed);

            f = Otvori<FrmGrupe>();
            var grupe = new System.Collections.Generic.List<string>();
            // The grid's empty new-row placeholder has no value and is skipped.
            foreach (DataGridViewRow r in Grid(f).Rows)
                if (!r.IsNewRow) grupe.Add(r.Cells["Grupa"].Value.ToString());
            // New rows come after the older ones, in the order they were added.
            Assert.Equal(new[] { "MATERIJAL", "SOKOVI", "VOCE", "POVRCE" }, grupe);
            Assert.Empty(Poruke.Tekstovi);
        }

        [Fact]
        public void PraznaNovaLinijaSeNeSprema()
        {
            var f = Otvori<FrmKonfigFiskal>();
            Tablica(f).Rows.Add(null, "N", 1, "2", "PP1", "http://127.0.0.1:1/FiskalizacijaService");
            // The current cell is left on the empty new line at save time, and that line must not
            // become a second row.
            Grid(f).CurrentCell = Grid(f).Rows[Grid(f).NewRowIndex].Cells["Prostor"];
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal(1L, Vrijednost("Select count(*) from KonfigFiskal"));
            // Saving reloads the setting, so Klasa.Prostor already reads the new value.
            Assert.Equal("PP1", Klasa.Prostor);
            Assert.Empty(Poruke.Tekstovi);
        }

        [Fact]
        public void NakonSpremanjaSNoveLinijeObrisaniZadnjiRedSeBrise()
        {
            Sql("Insert into Robe(Barkod, Naziv) values('1', 'KRUH')");
            Sql("Insert into Robe(Barkod, Naziv) values('2', 'MLIJEKO')");
            var f = Otvori<FrmRobe>();
            Grid(f).CurrentCell = Grid(f).Rows[Grid(f).NewRowIndex].Cells["Naziv"];
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal(3, Grid(f).Rows.Count);
            // Row 1 is MLIJEKO, the last real row. The Delete key goes through the non-public
            // ProcessDeleteKey so the grid removes the selected row as a keypress would.
            Grid(f).Rows[1].Selected = true;
            typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid(f), new object[] { Keys.Delete });
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal(1L, Vrijednost("Select count(*) from Robe"));
            Assert.False(Klasa.NadjiRobu("2"));
            Assert.Empty(Poruke.Tekstovi);
        }

        [Fact]
        public void SvakiUredjivacPokazujeSvojuTablicu()
        {
            // The three payment means are there without any insert in this test.
            Assert.Equal(3, Tablica(Otvori<FrmSredstvaPlacanja>()).Select("Sredstvo='GOTOVINA' or Sredstvo='OSTALO' or Sredstvo='TRANSAKCIJSKI RACUN'").Length);
            Assert.True(Tablica(Otvori<FrmRobe>()).Columns.Contains("ProdajnaCijena"));
            Assert.True(Tablica(Otvori<FrmPorezi>()).Columns.Contains("PorezPot"));
            Assert.True(Tablica(Otvori<FrmOperateri>()).Columns.Contains("NivoPrava"));
            var k = Otvori<FrmKonfig>();
            // Key column KonfigID and column BD are hidden, while OibFirme is shown.
            Assert.False(Grid(k).Columns["KonfigID"].Visible);
            Assert.False(Grid(k).Columns["BD"].Visible);
            Assert.True(Grid(k).Columns["OibFirme"].Visible);
        }

        [Fact]
        public void ProvjeraOibaPravilo()
        {
            // Two well-formed numbers pass. The last digit changed by one, ten or twelve digits, a
            // letter, a minus sign or a leading space each fail.
            Assert.True(Klasa.ProvjeraOiba(DobarOib));
            Assert.True(Klasa.ProvjeraOiba("98765432106"));
            Assert.False(Klasa.ProvjeraOiba("12345678904"));
            Assert.False(Klasa.ProvjeraOiba("1234567890"));
            Assert.False(Klasa.ProvjeraOiba("123456789031"));
            Assert.False(Klasa.ProvjeraOiba("1234567890A"));
            Assert.False(Klasa.ProvjeraOiba("-1234567890"));
            Assert.False(Klasa.ProvjeraOiba(" 1234567890"));
        }

        [Fact]
        public void OperaterSaKrivimOibomSeNeSprema()
        {
            var f = Otvori<FrmOperateri>();
            Tablica(f).Rows.Add(null, "Ana", "12345678904", "11", 1);
            Ekran.Klik(f, "buttonSpremi");
            // The bad row is refused with a message naming the OIB, and nothing is written.
            Assert.Contains("Neispravan OIB: 12345678904", Poruke.Tekstovi);
            Assert.Equal(0L, Vrijednost("Select count(*) from Operateri"));
            // The same pending row, once corrected, saves on the next click.
            Tablica(f).Rows[0]["Oib"] = DobarOib;
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal(DobarOib, Vrijednost("Select Oib from Operateri where Operater='Ana'"));
        }

        [Fact]
        public void NovaAdminSifraIzKonfiguracijeOtvaraPanel()
        {
            Sql("Update Konfig set DatumKopije=?", "2026-01-05");
            var f = Otvori<FrmKonfig>();
            Grid(f).Rows[0].Cells["Admin"].Value = "4711";
            Grid(f).Rows[0].Cells["OibFirme"].Value = DobarOib;
            // Saving reloads the settings, which shows in Klasa.OibFirme.
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal(DobarOib, Klasa.OibFirme);
            var u = Otvori<FrmUredjivanje>();
            Ekran.Kontrola<TextBox>(u, "textBox1").Text = "123";
            // A wrong code keeps panel1 hidden; the code saved in Admin above opens it.
            Ekran.Klik(u, "buttonDalje");
            Assert.False(Ekran.Kontrola<Panel>(u, "panel1").Visible);
            Ekran.Kontrola<TextBox>(u, "textBox1").Text = "4711";
            Ekran.Klik(u, "buttonDalje");
            Assert.True(Ekran.Kontrola<Panel>(u, "panel1").Visible);
        }

        [Fact]
        public void FiskalnaKonfiguracijaSeSpremaIEchoJaviNeuspjeh()
        {
            var f = Otvori<FrmKonfigFiskal>();
            Tablica(f).Rows.Add(null, "N", 1, "2", "pp1", "http://127.0.0.1:1/FiskalizacijaService");
            // The place code typed as pp1 reaches Klasa.Prostor upper-cased.
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal("PP1", Klasa.Prostor);
            Assert.True(Klasa.USustavuPDV);
            // The echo to the configured address gets no answer, and the failure comes back as a
            // message rather than an exception.
            Ekran.Klik(f, "buttonEcho");
            Assert.Contains("CIS nije odgovorio na echo", Poruke.Tekstovi);
        }

        [Fact]
        public void PologSeSpremaABrojSeTrazi()
        {
            var f = Otvori<FrmPolog>();
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = "sto";
            Ekran.Klik(f, "buttonSpremi");
            Assert.Contains("Polog mora biti broj", Poruke.Tekstovi);
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = (150.5).ToString();
            Ekran.Klik(f, "buttonSpremi");
            Assert.Equal(150.5, Vrijednost("Select Polog from Konfig"));
            // Zeroing Polog and then reloading the settings means the reopened form shows 150.5
            // read back from Konfig, not a value left in memory by the save.
            Klasa.Polog = 0;
            Klasa.Konfiguracija();
            Assert.Equal((150.5).ToString(), Ekran.Kontrola<TextBox>(Otvori<FrmPolog>(), "textBox1").Text);
        }

        [Fact]
        public void OdabraniPlatiteljPuniRacun()
        {
            Sql("Insert into Platitelji(OibPlatitelja, Naziv, Ulica, Mjesto, Telefon) values(?,?,?,?,?)", "98765432106", "Prvi d.o.o.", "Ilica 1", "Zagreb", "01");
            Sql("Insert into Platitelji(OibPlatitelja, Naziv, Ulica, Mjesto, Telefon) values(?,?,?,?,?)", DobarOib, "Drugi obrt", "Riva 2", "Split", "021 555");
            // Runs on the payer dialog it receives, picking row 1 (the second payer, ID 2) and
            // confirming with buttonOdaberi.
            Poruke.Odgovor = d =>
            {
                var g = Grid(d);
                g.CurrentCell = g.Rows[1].Cells["Naziv"];
                Ekran.Klik(d, "buttonOdaberi");
            };
            var f = Otvori<FrmRacuni>();
            Ekran.Klik(f, "buttonPlatitelji");
            Assert.Equal(2, Klasa.PlatiteljID);
            Assert.Equal("021 555", Klasa.PlatiteljTelefon);
            // textBox3_Enter is private, so reflection calls it with a null sender and args.
            // Entering that box fills the OIB, name, street and town from the chosen payer.
            typeof(FrmRacuni).GetMethod("textBox3_Enter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
            Assert.Equal(DobarOib, Ekran.Kontrola<TextBox>(f, "textBox3").Text);
            Assert.Equal("Drugi obrt", Ekran.Kontrola<TextBox>(f, "textBox4").Text);
            Assert.Equal("Riva 2", Ekran.Kontrola<TextBox>(f, "textBox5").Text);
            Assert.Equal("Split", Ekran.Kontrola<TextBox>(f, "textBox6").Text);
        }
    }
}
