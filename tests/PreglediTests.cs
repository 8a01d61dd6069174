/*
 * Checks the report forms against one fixed set of sales, fiscal, discharge and closing rows
 * written by Promet. Each report gets a date range through its two pickers and search button.
 * Tekst then flattens the grid's bound DataTable into one string to compare. Further tests cover
 * the receipt detail reached from the receipt list, a blank receipt-number search, the tax
 * breakdown from Klasa.ObracunPoreza, and how both ends of a range are included.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Butiga.Tests
{
    public class PreglediTests : TestBaza
    {
        // Receipt 1 on the 10th at midnight (cash, VAT 25 and 13, consumption tax 3 on one line),
        // receipt 2 on the 11th at 23:59:59 (card), receipt 3 on the 12th at midnight (outside).
        void Promet()
        {
            Sql("insert into Platitelji(OibPlatitelja, Naziv) values('12345678903', 'Kupac d.o.o.')");
            // Receipt 1 totals 20 + 11.6 = 31.6, the figure most reports expect for the 10th.
            // Receipt 3 sits exactly at the next midnight, so a range ending on the 11th must drop
            // it while keeping receipt 2 at 23:59:59.
            Sql("insert into Racuni(Racun, Datum, Sredstvo, PlatiteljID, Barkod, Naziv, Kolicina, Osnovica, Pdv, PdvIznos, PorezPot, PorezPotIznos, Iznos) values" +
                "('1/P1/1/26', '2026-03-10 00:00:00', 'GOTOVINA', 1, '100', 'Kava', 2, 16, 25, 4, 0, 0, 20)," +
                "('1/P1/1/26', '2026-03-10 00:00:00', 'GOTOVINA', 1, '200', 'Sok', 1, 10, 13, 1.3, 3, 0.3, 11.6)," +
                "('2/P1/1/26', '2026-03-11 23:59:59', 'KARTICA', 0, '100', 'Kava', 1, 8, 25, 2, 0, 0, 10)," +
                "('3/P1/1/26', '2026-03-12 00:00:00', 'GOTOVINA', 0, '100', 'Kava', 5, 40, 25, 10, 0, 0, 50)");
            // Receipt number 1 comes again in 2025, last, so that only the year tells them apart.
            Sql("insert into FiskalPromet(BrojRacuna, VrijemeIzdavanja, Prostor, Blagajna, Sredstvo, Iznos, Jir, ZastKod, Danas) values" +
                "(1, '2026-03-10 00:00:00', 'P1', '1', 'GOTOVINA', 31.6, 'jir-1', 'zk-1', '2026-03-10')," +
                "(2, '2026-03-11 23:59:59', 'P1', '1', 'KARTICA', 10, 'jir-2', 'zk-2', '2026-03-11')," +
                "(1, '2025-06-01 10:00:00', 'P1', '1', 'GOTOVINA', 5, 'jir-2025', 'zk-2025', '2025-06-01')");
            // Discharge 2 and closing 2 fall on the 12th, so those reports list only their first
            // row.
            Sql("insert into Razduzenje(BrojRazduzenja, Datum, Blagajnik, Iznos) values(1, '2026-03-11 18:00:00', 'Ana', 41.6), (2, '2026-03-12 18:00:00', 'Ana', 50)");
            Sql("insert into BrojeviZakljucka(Broj, Datum, Iznos) values(1, '2026-03-10', 31.6), (2, '2026-03-12', 50)");
        }

        static DataGridView Dg(Form f, string ime = "Dg1") { return Ekran.Kontrola<DataGridView>(f, ime); }

        static void Datumi(Form f, string od, string @do)
        {
            Ekran.Kontrola<DateTimePicker>(f, "Dtp1").Value = DateTime.Parse(od, CultureInfo.InvariantCulture);
            Ekran.Kontrola<DateTimePicker>(f, "Dtp2").Value = DateTime.Parse(@do, CultureInfo.InvariantCulture);
            Ekran.Klik(f, "buttonTrazi");
        }

        // The grid's rows as "cell cell|cell cell".
        static string Tekst(DataGridView g)
        {
            // Doubles print with at most two decimals and DateTimes without seconds, and anything
            // else uses ToString. So the expected dates with seconds in FrmPrometRacuna, and the
            // bare day in FrmDnevniPromet, must come from columns that are not DateTime.
            return string.Join("|", ((DataTable)g.DataSource).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v =>
                v is double d ? d.ToString("0.##", CultureInfo.InvariantCulture) : v is DateTime t ? t.ToString("yyyy-MM-dd HH:mm") : v.ToString()))));
        }

        string Pregled(Type vrsta, string od, string @do)
        {
            var f = (Form)Activator.CreateInstance(vrsta);
            f.Show();
            Datumi(f, od, @do);
            return Tekst(Dg(f));
        }

        /// <summary>
        /// Every report gets the 10th to the 11th. For example, FrmPregledPrometa sums Kava as 2 +
        /// 1 = 3 pieces for 20 + 10 = 30, and FrmPoreziPregled sums the 25 percent base as 16 + 8 =
        /// 24 with VAT 4 + 2 = 6. FrmKnjigaPrometa puts the 10th's 31.6 cash and the 11th's 10 card
        /// in separate columns.
        /// </summary>
        [Theory]
        [InlineData(typeof(FrmPregledPrometa), "100 Kava 3 30|200 Sok 1 11.6")]
        [InlineData(typeof(FrmDnevniPromet), "2026-03-10 GOTOVINA 31.6|2026-03-11 KARTICA 10")]
        [InlineData(typeof(FrmInkas), "GOTOVINA 31.6|KARTICA 10")]
        [InlineData(typeof(FrmKnjigaPrometa), "2026-03-10 31.6 0 31.6|2026-03-11 0 10 10")]
        [InlineData(typeof(FrmPoreziPregled), "PDV 13 10 1.3|PDV 25 24 6|PNP 3 10 0.3")]
        [InlineData(typeof(FrmPrometRacuna), "1/P1/1/26 2026-03-10 00:00:00 GOTOVINA 31.6|2/P1/1/26 2026-03-11 23:59:59 KARTICA 10")]
        [InlineData(typeof(FrmPregledRazduzenja), "1 2026-03-11 18:00 Ana 41.6")]
        [InlineData(typeof(FrmZakljucakPregled), "1 2026-03-10 00:00 31.6")]
        public void PregledDajeZbrojeURazdoblju(Type vrsta, string ocekivano)
        {
            Promet();
            Assert.Equal(ocekivano, Pregled(vrsta, "2026-03-10", "2026-03-11"));
        }

        [Fact]
        public void DetaljOtvaraOdabraniRacunSJiromIzFiskalnogPrometa()
        {
            Promet();
            Klasa.USustavuPDV = true;
            var glavna = new FrmUredjivanje();
            glavna.Show();
            // The list is an MDI child of glavna, so the detail button opens FrmRacuni there,
            // where it is found as the single such child.
            var pregled = new FrmRacuniPregled { MdiParent = glavna };
            pregled.Show();
            Datumi(pregled, "2026-03-10", "2026-03-11");
            Assert.Equal(2, Dg(pregled).Rows.Count);
            Dg(pregled).CurrentCell = Dg(pregled).Rows[0].Cells[0];
            // Control.OnClick is protected, so reflection raises the grid's Click event with
            // receipt 1's row current, in place of a mouse click.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Dg(pregled), new object[] { EventArgs.Empty });
            Ekran.Klik(pregled, "buttonDetalj");
            var racuni = glavna.MdiChildren.OfType<FrmRacuni>().Single();
            Assert.Equal("1/P1/1/26", racuni.textBox1.Text);
            Assert.Equal(31.6.ToString("#.00#"), Ekran.Kontrola<TextBox>(racuni, "textBox2").Text);
            Assert.Equal("Kupac d.o.o.", Ekran.Kontrola<TextBox>(racuni, "textBox4").Text);
            // Expected rows are written with points and turned into the current decimal separator
            // to match the cells' culture-dependent text; the order is VAT 13, VAT 25, then
            // consumption tax.
            Assert.Equal(new[] { "13 10 1.3", "25 16 4", "3 10 0.3" }.Select(s => s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)),
                Dg(racuni, "DGPorez").Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            // The 2025 fiscal entry also has number 1, so jir-1 and zk-1 show that the detail
            // picked the 2026 entry.
            Assert.Equal("jir-1", Ekran.Kontrola<TextBox>(racuni, "textBox7").Text);
            Assert.Equal("zk-1", Ekran.Kontrola<TextBox>(racuni, "textBox8").Text);
            Assert.Empty(Poruke.Tekstovi);
        }

        [Fact]
        public void PrazanBrojRacunaNistaNeRadi()
        {
            Promet();
            int nefiskalizirani = Klasa.BrojNefiskaliziranih;
            Klasa.PrvaFiskalizacija = true;
            var racuni = new FrmRacuni();
            racuni.Show();
            // A whitespace-only number must act as empty: the grids stay unbound and empty, the
            // fiscal fields stay blank, no message appears, and neither the fiscal flag nor the
            // count changes.
            racuni.textBox1.Text = "  ";
            Ekran.Klik(racuni, "buttontrazi");
            Assert.Null(Dg(racuni, "DG1").DataSource);
            Assert.Equal(0, Dg(racuni, "DGPorez").RowCount);
            Assert.Equal("", Ekran.Kontrola<TextBox>(racuni, "textBox7").Text);
            Assert.True(Klasa.PrvaFiskalizacija);
            Assert.Equal(nefiskalizirani, Klasa.BrojNefiskaliziranih);
            Assert.Empty(Poruke.Tekstovi);
            // Restores the flag set above so it does not stay true.
            Klasa.PrvaFiskalizacija = false;
        }

        static string Redovi(double[,] p)
        {
            // Uses the first three columns with default double formatting, so the decimal
            // separator follows the current culture and callers swap it for a point.
            return string.Join("|", Enumerable.Range(0, p.GetLength(0)).Select(i => p[i, 0] + " " + p[i, 1] + " " + p[i, 2]));
        }

        [Fact]
        public void ObracunPorezaDajePdvPaPorezNaPotrosnju()
        {
            Promet();
            Klasa.USustavuPDV = true;
            // Rows run rate, base, tax: 13 on 10 gives 1.3, 25 on 16 gives 4, then consumption tax
            // 3 on 10 gives 0.3.
            Assert.Equal("13 10 1.3|25 16 4|3 10 0.3", Redovi(Klasa.ObracunPoreza("1/P1/1/26")).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
            // Outside the VAT system the VAT amount is nought, its base stays; the consumption tax stays.
            Klasa.USustavuPDV = false;
            Assert.Equal("13 10 0|25 16 0|3 10 0.3", Redovi(Klasa.ObracunPoreza("1/P1/1/26")).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
        }

        [Fact]
        public void RazdobljeUkljucujeObaDana()
        {
            Promet();
            var f = new FrmInkas();
            f.Show();
            Assert.Equal(DateTime.Today, Ekran.Kontrola<DateTimePicker>(f, "Dtp1").Value.Date);
            Assert.Equal(DateTime.Today, Ekran.Kontrola<DateTimePicker>(f, "Dtp2").Value.Date);
            // One-day ranges: the 10th keeps receipt 1 at midnight and the 11th keeps receipt 2 at
            // 23:59:59, so the end day counts up to its last second.
            Datumi(f, "2026-03-10", "2026-03-10");
            Assert.Equal("GOTOVINA 31.6", Tekst(Dg(f)));
            Datumi(f, "2026-03-11", "2026-03-11");
            Assert.Equal("KARTICA 10", Tekst(Dg(f)));
            // With the start after the end nothing matches, and Tekst returns an empty string.
            Datumi(f, "2026-03-12", "2026-03-11");
            Assert.Equal("", Tekst(Dg(f)));
        }
    }
}
