/*
 * Tests goods receipts, material use, stock, and the till's closing and discharge forms. Roba and
 * Stavka seed Robe and Racuni rows, Upisi enters a barcode and quantity and presses buttonDodaj,
 * and Mreza reads a form's bound DataTable. Results are checked in the SQLite tables through
 * Vrijednost and in the messages gathered by Poruke.Tekstovi.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Butiga.Tests
{
    public class ZalihaTests : TestBaza
    {
        void Roba(string barkod, double nabavna = 0)
        {
            Sql("Insert into Robe(Barkod, Naziv, NabavnaCijena) values(?,?,?)", barkod, "Roba " + barkod, nabavna);
        }

        /// <summary>
        /// The defaults give one piece of goods A, neither closed nor discharged.
        /// </summary>
        void Stavka(string blagajnik, string sredstvo, double iznos, int zakljucak = 0, int razduzeno = 0, string barkod = "A", double kolicina = 1)
        {
            Sql("Insert into Racuni(Blagajnik, Sredstvo, Iznos, Zakljucak, Razduzeno, Barkod, Kolicina) values(?,?,?,?,?,?,?)", blagajnik, sredstvo, iznos, zakljucak, razduzeno, barkod, kolicina);
        }

        static T Otvori<T>() where T : Form, new()
        {
            var f = new T();
            f.Show();
            return f;
        }

        static void Upisi(Form f, string barkod, string kolicina)
        {
            Ekran.Kontrola<TextBox>(f, "textBoxBarkod").Text = barkod;
            Ekran.Kontrola<TextBox>(f, "textBoxKolicina").Text = kolicina;
            Ekran.Klik(f, "buttonDodaj");
        }

        static DataTable Mreza(Form f)
        {
            return (DataTable)Ekran.Kontrola<DataGridView>(f, "Dg1").DataSource;
        }

        [Fact]
        public void DvijePrimkeDobivajuBrojeveJedanZaDrugim()
        {
            Roba("A", 2.5);
            var f = Otvori<FrmPrimke>();
            Upisi(f, "A", "3");
            f.Close();
            f = Otvori<FrmPrimke>();
            Ekran.Kontrola<TextBox>(f, "textBoxCijena").Text = "7";
            Upisi(f, "A", "4");
            // The || operator renders reals with a decimal part, hence 3.0 and 7.0.
            Assert.Equal("1:A:3.0:2.5,2:A:4.0:7.0", Vrijednost("Select group_concat(BrojPrimke||':'||Barkod||':'||Kolicina||':'||NabavnaCijena) from Primke"));
            // Both receipt numbers are taken and dated, one after the other.
            Assert.Equal("1,2", Vrijednost("Select group_concat(Broj) from BrojeviPrimki where Datum is not null"));
            // The grid lists only the open receipt's line.
            Assert.Equal(1, Mreza(f).Rows.Count);
        }

        [Fact]
        public void NepoznatBarkodIKolicinaKojaNijeBrojSeOdbijaju()
        {
            Roba("A");
            Upisi(Otvori<FrmPrimke>(), "X", "1");
            Upisi(Otvori<FrmMaterijali>(), "X", "1");
            Upisi(Otvori<FrmPrimke>(), "A", "");
            Upisi(Otvori<FrmMaterijali>(), "A", "pola");
            // Each failure gives one message, in call order: unknown barcode on both forms, then
            // an empty quantity and a worded one.
            Assert.Equal(new[] { "Nepoznat barkod: X", "Nepoznat barkod: X", "Količina mora biti broj", "Količina mora biti broj" }, Poruke.Tekstovi);
            // No failed entry writes a line or takes a receipt number.
            Assert.Equal(0L, Vrijednost("Select (Select count(*) from Primke)+(Select count(*) from BrojeviPrimki)+(Select count(*) from Materijali)"));
        }

        [Fact]
        public void MaterijalSeZapisuje()
        {
            Roba("A");
            // Yesterday's line must stay out of the grid, which shows only today's entry.
            Sql("Insert into Materijali(Datum, Barkod, Kolicina) values(date('now','localtime','-1 day'),'A',9)");
            var f = Otvori<FrmMaterijali>();
            Upisi(f, "A", "2");
            // Naziv is copied from Robe when the line is entered.
            Assert.Equal("A:Roba A:2.0", Vrijednost("Select Barkod||':'||Naziv||':'||Kolicina from Materijali where date(Datum)=date('now','localtime')"));
            Assert.Equal(1, Mreza(f).Rows.Count);
        }

        [Fact]
        public void ZalihaJePrimljenoManjeProdanoManjeUtroseno()
        {
            Roba("A");
            Roba("B");
            Roba("C");
            Sql("Insert into Primke(Barkod, Kolicina) values('A',10),('A',1),('B',4)");
            Stavka("Ana", "GOTOVINA", 9, barkod: "A", kolicina: 3);
            Sql("Insert into Materijali(Barkod, Kolicina) values('A',2),('B',1)");
            var t = Mreza(Otvori<FrmZaliha>());
            // Stock is received minus sold minus used: A gives 10 + 1 - 3 - 2 = 6, B gives 4 - 0 -
            // 1 = 3, and C, with no movement, gives 0 rather than an empty value.
            Assert.Equal(new object[] { "A", 11.0, 3.0, 2.0, 6.0 }, new[] { t.Rows[0]["Barkod"], t.Rows[0]["Primljeno"], t.Rows[0]["Prodano"], t.Rows[0]["Utroseno"], t.Rows[0]["Zaliha"] });
            Assert.Equal(3.0, t.Rows[1]["Zaliha"]);
            Assert.Equal(0.0, t.Rows[2]["Zaliha"]);
        }

        [Fact]
        public void StanjeKaseJePologPlusNezakljucenaGotovina()
        {
            Klasa.Polog = 100;
            Stavka("Ana", "GOTOVINA", 20);
            Stavka("Ana", "GOTOVINA", 50, zakljucak: 1);
            Stavka("Ana", "OSTALO", 30);
            var f = Otvori<FrmStanjeKase>();
            // Only unclosed cash counts: deposit 100 plus 20 gives 120 in N2 format, and the
            // closed 50 and the OSTALO 30 are left out.
            Assert.EndsWith(120.0.ToString("N2"), Ekran.Kontrola<Label>(f, "labelStanje").Text);
            // The grid still has two rows, drawn from the two unclosed lines.
            Assert.Equal(2, Mreza(f).Rows.Count);
        }

        [Fact]
        public void ZakljucakBrojiNezakljuceneStavkeIDrugiNemaSto()
        {
            Stavka("Ana", "GOTOVINA", 20);
            Stavka("Iva", "OSTALO", 30);
            Stavka("Ana", "GOTOVINA", 50, zakljucak: 1);
            var f = Otvori<FrmZakljucakKase>();
            Assert.Equal(2, Mreza(f).Rows.Count);
            // The closing sums both unclosed lines across payment means, 20 + 30 = 50, as number
            // 1. It marks them, and the line closed earlier already held 1, so three rows carry
            // it.
            Ekran.Klik(f, "buttonZakljuci");
            Assert.Equal("1:50.0", Vrijednost("Select group_concat(Broj||':'||Iznos) from BrojeviZakljucka where Datum is not null"));
            Assert.Equal(3L, Vrijednost("Select count(*) from Racuni where Zakljucak=1"));
            // A second close finds nothing, shows one message and takes no new number.
            Ekran.Klik(f, "buttonZakljuci");
            Assert.Equal(new[] { "Nema nezaključenog prometa." }, Poruke.Tekstovi);
            Assert.Equal(1L, Vrijednost("Select count(*) from BrojeviZakljucka"));
        }

        [Fact]
        public void RazduzenjeOznacavaStavkeBlagajnika()
        {
            Stavka("Ana", "GOTOVINA", 10);
            Stavka("Iva", "GOTOVINA", 7);
            Stavka("Iva", "OSTALO", 5);
            var f = Otvori<FrmNeRazduzeno>();
            var dg = Ekran.Kontrola<DataGridView>(f, "Dg1");
            dg.CurrentCell = dg.Rows[1].Cells[0];
            Ekran.Klik(f, "buttonRazduzi");
            // The discharge covers all of Iva's lines, cash and other alike: 7 + 5 = 12, under
            // number 1.
            Assert.Equal("1:Iva:12.0", Vrijednost("Select BrojRazduzenja||':'||Blagajnik||':'||Iznos from Razduzenje where Datum is not null"));
            Assert.Equal(1L, Vrijednost("Select max(Broj) from BrojeviRazduzenja"));
            Assert.Equal("Iva,Iva", Vrijednost("Select group_concat(Blagajnik) from Racuni where Razduzeno=1"));
            Assert.Equal("Ana", Mreza(f).Rows[0]["Blagajnik"]);
            // Only Ana's line is left undischarged.
            Assert.Equal(1, Mreza(f).Rows.Count);
        }

        [Fact]
        public void SljedeciBrojJeNajveciPlusJedan()
        {
            Sql("Insert into BrojeviZakljucka(Broj) values(7),(3)");
            Stavka("Ana", "GOTOVINA", 1);
            Ekran.Klik(Otvori<FrmZakljucakKase>(), "buttonZakljuci");
            // The next number is the largest used plus one, 7 + 1 = 8, not one past the count or
            // past the last insert (3).
            Assert.Equal(8L, Vrijednost("Select Broj from BrojeviZakljucka where Iznos=1"));
        }

        [Fact]
        public void RazduzeneStavkeSeNeBrojePonovoAZakljuceneSeRazduzuju()
        {
            Stavka("Ana", "GOTOVINA", 10, razduzeno: 1);
            Stavka("Ana", "GOTOVINA", 4, zakljucak: 1);
            var f = Otvori<FrmNeRazduzeno>();
            // The already discharged 10 is left out, while the closed 4 still counts.
            Assert.Equal(4.0, Mreza(f).Rows[0]["Iznos"]);
            Ekran.Klik(f, "buttonRazduzi");
            Assert.Equal(4.0, Vrijednost("Select Iznos from Razduzenje"));
            // Both lines are now marked as discharged.
            Assert.Equal(2L, Vrijednost("Select count(*) from Racuni where Razduzeno=1"));
        }
    }
}
