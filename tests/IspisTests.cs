/*
 * Tests printing a receipt from FrmRacuni. RefreshReport writes the layout path, each parameter as
 * "name: value" and each data row joined with " | " to standard output, and Ispis captures that
 * text. Racun seeds the firm, a payer, two receipt lines and fiscal codes, then searches the
 * receipt so the print button has a receipt. Parametri counts parameter lines to pin how many the
 * chosen layout receives. Layout files are copied beside Application.StartupPath only where
 * missing, and only those copies are deleted in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Butiga.Tests
{
    public class IspisTests : TestBaza
    {
        /// <summary>
        /// A fixed UUID-shaped JIR lets the printed Jir line be matched exactly.
        /// </summary>
        const string Jir = "0b4c8ad0-1f2e-4e4b-9a6e-3d2c1b0a9f8e";
        FrmRacuni f;
        // The program reads its layouts beside its .exe (Application.StartupPath); under the test
        // host that is the host's folder, so the built layouts are put there for the test.
        readonly string[] layouti = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.rdlc")
            .Select(r => Path.Combine(Application.StartupPath, Path.GetFileName(r))).Where(k => !File.Exists(k)).ToArray();

        public IspisTests()
        {
            foreach (string k in layouti) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(k)), k);
        }

        public override void Dispose()
        {
            foreach (string k in layouti) File.Delete(k);
            base.Dispose();
        }

        // Firm in Konfig, a payer, receipt 7/P1/1/26 with a 25 % line carrying 3 % consumption tax
        // and a 13 % line, paid in cash, and its fiscal codes in FiskalPromet.
        void Racun(string pisac, double rabat = 0)
        {
            // Pisac picks the layout: POS, A4 and A5 lead to RptRacuni, RptRacuniA4 and
            // RptRacuniA5.
            Sql("Update Konfig Set Naziv='Butiga d.o.o.', OibFirme='12345678903', Ulica='Riva', Broj='5', Mjesto='Split', Ziro='2330003-1100', IBAN='HR1723600001101234565', Pisac=?, R1R2='R1'", pisac);
            Klasa.Konfiguracija();
            Klasa.PrvaFiskalizacija = false;
            Sql("insert into Platitelji(OibPlatitelja, Naziv, Ulica, Mjesto) values('69435151530', 'Kupac j.d.o.o.', 'Obala 1', 'Zadar')");
            // Kava has base 16, VAT 25 % of 4 and PNP 3 % of 16 = 0.48, so the total is 16 + 4 +
            // 0.48 = 20.48. Rabat is the only value a test varies.
            Sql("insert into Racuni(Racun, Datum, Blagajnik, Sredstvo, PlatiteljID, Naziv, Kolicina, Cijena, Rabat, Osnovica, Pdv, PdvIznos, PorezPot, PorezPotIznos, Iznos) values('7/P1/1/26', '2026-03-02 10:15:00', 'Ana', 'GOTOVINA', 1, 'Kava', 2, 10, ?, 16, 25, 4, 3, 0.48, 20.48)", rabat);
            // Kruh has base 10 plus 13 % VAT of 1.3, giving 11.3.
            Sql("insert into Racuni(Racun, Datum, Blagajnik, Sredstvo, PlatiteljID, Naziv, Kolicina, Cijena, Osnovica, Pdv, PdvIznos, Iznos) values('7/P1/1/26', '2026-03-02 10:15:00', 'Ana', 'GOTOVINA', 1, 'Kruh', 1, 11.3, 10, 13, 1.3, 11.3)");
            Sql("insert into FiskalPromet(BrojRacuna, VrijemeIzdavanja, Jir, ZastKod) values(7, '2026-03-02 10:15:00', ?, 'a1b2c3')", Jir);
            f = new FrmRacuni();
            f.Show();
            Trazi("7/P1/1/26");
        }

        void Trazi(string broj)
        {
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = broj;
            Ekran.Klik(f, "buttontrazi");
        }

        /// <summary>
        /// Console.Out is restored in finally, so an exception from the click does not leave the
        /// output redirected.
        /// </summary>
        string Ispis()
        {
            var izlaz = new StringWriter();
            var stari = Console.Out;
            Console.SetOut(izlaz);
            try { Ekran.Klik(f, "buttonIspis"); }
            finally { Console.SetOut(stari); }
            return izlaz.ToString();
        }

        [Fact]
        public void PosIspisujeRacunSFiskalnimOznakama()
        {
            Klasa.USustavuPDV = true;
            Racun("POS");
            Ispis();
            string s = Ispis(); // a second print of the same receipt, as the first
            Assert.Contains("RptRacuni.rdlc", s);
            // The POS layout gets 33 parameters. RefreshReport throws if one is set that the
            // layout lacks, or if one the layout declares is not set.
            Assert.Equal(33, Parametri(s));
            // In POS, OibPlatitelja carries the form type right after the OIB and the number is
            // printed without its year. The tax rows run 13 %, then 25 %, then PNP.
            foreach (string t in new[] { "Naziv: Butiga d.o.o.", "OibFirme: 12345678903", "NazivPlatitelja: Kupac j.d.o.o.",
                "OibPlatitelja: Oib:69435151530Obrazac R1\n", "BrojRacuna: 7/P1/1\n", "Blagajnik: Ana", "Stopa1: PDV 13\n", "Osnovica1: 10.00",
                "Stopa2: PDV 25\n", "Iznos2: 4.00", "Stopa3: Pnp 3\n", "Iznos3: 0.48", "Jir: Jir:" + Jir, "ZastKod: Zk:a1b2c3", "Sredstvo: Novčanice", "| Kava |", "| Kruh |" })
                Assert.Contains(t, s.Replace("\r", ""));
            Assert.Contains(Application.OpenForms.Cast<Form>(), o => o is FrmIspis && o.Visible);
        }

        /// <summary>
        /// Counts lines that contain ": " but not " | ". These are the parameter lines, since data
        /// rows are joined with " | ".
        /// </summary>
        static int Parametri(string s) { return s.Split('\n').Count(l => l.Contains(": ") && !l.Contains(" | ")); }

        [Fact]
        public void RabatBiraIspisSRabatom()
        {
            Racun("POS", 10);
            // A non-zero Rabat on a line selects the layout with a discount column.
            Assert.Contains("RptRacuniRabat.rdlc", Ispis());
        }

        [Theory]
        [InlineData("A5")]
        [InlineData("A4")]
        public void A5iA4IspisujuSvojih37Parametara(string pisac)
        {
            Racun(pisac);
            string s = Ispis().Replace("\r", "");
            Assert.Contains("RptRacuni" + pisac + ".rdlc", s);
            // A4 and A5 get 37 parameters: form type, giro account and IBAN become parameters of
            // their own, and OibPlatitelja holds the OIB alone.
            Assert.Equal(37, Parametri(s));
            foreach (string t in new[] { "OibPlatitelja: Oib:69435151530\n", "Obrazac: Obrazac R1\n", "Ziro: 2330003-1100\n", "IBAN: HR1723600001101234565\n" })
                Assert.Contains(t, s);
        }

        [Fact]
        public void IzvanSustavaPdvaKlauzulaIPrazniRedoviPdva()
        {
            Klasa.USustavuPDV = false;
            Racun("POS");
            string s = Ispis().Replace("\r", "");
            // USustavuPDV is reset only after printing. The clause appears, the VAT rows are
            // empty, and the PNP row is still filled.
            Klasa.USustavuPDV = true;
            foreach (string t in new[] { "Klauzula: Oslobođeno PDV-a po čl.90. st.2 zakona o PDV-u\n", "Stopa1: \n", "Osnovica1: \n", "Iznos2: \n", "Stopa3: Pnp 3\n" })
                Assert.Contains(t, s);
        }

        [Fact]
        public void SljedeciRacunBezPlatiteljaIGodineIspisujeSeBezStarogPlatitelja()
        {
            Racun("POS");
            // Receipt 8/P1/1 has no year and no payer. Its total of 11.30 shows the search found
            // it, and the print must not keep receipt 7's payer.
            Sql("insert into Racuni(Racun, Datum, Blagajnik, Sredstvo, Naziv, Kolicina, Cijena, Osnovica, Pdv, PdvIznos, Iznos) values('8/P1/1', '2026-03-02 11:00:00', 'Ana', 'GOTOVINA', 'Kruh', 1, 11.3, 10, 13, 1.3, 11.3)");
            Trazi("8/P1/1");
            Assert.Equal("11.30", Ekran.Kontrola<TextBox>(f, "textBox2").Text);
            Assert.Contains("NazivPlatitelja: \n", Ispis().Replace("\r", ""));
        }

        [Fact]
        public void BezNadjenogRacunaNistaSeNeIspisuje()
        {
            Racun("POS");
            // A search that finds nothing prints nothing. An empty search after a successful one
            // must not print the receipt found before.
            Trazi("8/P1/1/26");
            Assert.Equal("", Ispis());
            Trazi("7/P1/1/26");
            Trazi("");
            Assert.Equal("", Ispis());
        }
    }
}
