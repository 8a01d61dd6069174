/*
 * Tests fiscalization end to end against a CisPosluzitelj listening on a free loopback port. The
 * constructor makes a self-signed certificate with openssl, writes the firm's OIB and a
 * KonfigFiskal row whose Url points at that port, and reloads the static settings. The tests drive
 * the forms through Ekran. They read back the FiskalPromet and Propali tables, the request and
 * response XML files the program writes under Zahtjev and Odziv, and the message box texts Poruke
 * collects. Stani stops the server so a test can see what the program does when CIS cannot be
 * reached, and Dispose calls it before the base cleanup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using CisServer;
using Xunit;

namespace Butiga.Tests
{
    public class FiskalTests : TestBaza
    {
        const string OibOperatera = "98765432106";
        readonly int port;
        CisPosluzitelj cis;
        /// <summary>
        /// The queries below find this receipt as BrojRacuna=7, so FiskalPromet keeps only its
        /// leading number. For example, in 2026 the value is 7/POS1/1/26.
        /// </summary>
        readonly string broj = "7/POS1/1/" + DateTime.Today.ToString("yy");

        /// <summary>
        /// A firm with an OIB, its fiscal settings pointing at the CIS stand-in on a free port, a
        /// logged-in operator, and "FISKAL 1.pfx" made with openssl in the Mono-readable form.
        /// </summary>
        public FiskalTests()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so that CisPosluzitelj can bind the same port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // Key and certificate go to relative paths, which land in the test folder because
            // TestBaza made that folder current.
            Openssl("req -x509 -newkey rsa:2048 -nodes -subj \"/CN=FISKAL 1\" -days 2 -keyout k.pem -out c.pem");
            // The export uses an empty password, given as pass:.
            Openssl("pkcs12 -export -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey k.pem -in c.pem -out \"FISKAL 1.pfx\"");
            Sql("Update Konfig set OibFirme='12345678903'");
            // Konfiguracija runs after the update so the static settings hold the new OibFirme
            // before KonfigFiskal and the tests read them.
            Klasa.Konfiguracija();
            // Slijednost P and UsustavuPDV 1 become the fiscal settings, unless a test later
            // changes the static values. The Url's host and port are those the server is started
            // on below.
            Sql("Insert into KonfigFiskal(Slijednost, UsustavuPDV, BrojBlagajne, Prostor, Url) values('P', 1, '1', 'POS1', ?)", "http://127.0.0.1:" + port + "/FiskalizacijaService/");
            FiskalnaKlasa.KonfigFiskal();
            // The operator OIB is set directly instead of logging in through FrmPrijava.
            Klasa.Oib = OibOperatera;
            cis = new CisPosluzitelj(port);
        }

        public override void Dispose()
        {
            Stani();
            base.Dispose();
        }

        /// <summary>
        /// Runs openssl and fails the test on a non-zero exit code. Standard error is redirected
        /// and read to the end before WaitForExit, so a full pipe cannot hold the process.
        /// </summary>
        static void Openssl(string argumenti)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", argumenti) { UseShellExecute = false, RedirectStandardError = true });
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>
        /// Disposes the server only if one is running and then nulls it, so a test that already
        /// called Stani is not disposed twice by Dispose. A test can start a new server by
        /// assigning cis again.
        /// </summary>
        void Stani()
        {
            if (cis != null) cis.Dispose();
            cis = null;
        }

        /// <summary>
        /// Writes two rows of one receipt with the same number and time. Kava is 2 × 10 at 25 % VAT
        /// (base 16, tax 4, total 20); Pivo is at 13 % VAT plus 3 % PNP. Sredstvo is the payment
        /// means text, which the tests pass as GOTOVINA, KARTICA or TRANSAKCIJSKI RACUN.
        /// </summary>
        void Racun(string sredstvo)
        {
            string sada = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Sql("Insert into Racuni(Racun, Datum, Blagajnik, Sredstvo, Naziv, Kolicina, Cijena, Osnovica, Pdv, PdvIznos, Iznos) values(?, ?, ?, ?, 'Kava', 2, 10, 16, 25, 4, 20)", broj, sada, OibOperatera, sredstvo);
            Sql("Insert into Racuni(Racun, Datum, Blagajnik, Sredstvo, Naziv, Kolicina, Cijena, Osnovica, Pdv, PdvIznos, PorezPot, PorezPotIznos, Iznos) values(?, ?, ?, ?, 'Pivo', 1, 12.5, 10, 13, 1.3, 3, 0.3, 12.5)", broj, sada, OibOperatera, sredstvo);
        }

        /// <summary>
        /// Types the receipt number and clicks forced fiscalization, then returns the form so a
        /// test can read textBox7 (JIR) and textBox8 (protective code) or click again.
        /// </summary>
        FrmRacuni NasilnaFiskalizacija()
        {
            var f = new FrmRacuni();
            f.Show();
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = broj;
            Ekran.Klik(f, "buttonNasilnaFiskalizacija");
            return f;
        }

        static XmlDocument Xml(string datoteka)
        {
            var d = new XmlDocument();
            d.Load(datoteka);
            return d;
        }

        /// <summary>
        /// Binds the prefix f to the f73 types namespace for the XPath. It returns null when
        /// nothing matches, which lets a test assert that an element was left out.
        /// </summary>
        static string Tekst(XmlDocument d, string put)
        {
            var imena = new XmlNamespaceManager(d.NameTable);
            imena.AddNamespace("f", "http://www.apis-it.hr/fin/2012/types/f73");
            XmlNode n = d.SelectSingleNode(put, imena);
            return n == null ? null : n.InnerText;
        }

        [Fact]
        public void EchoStizeSamoDokCisRadi()
        {
            // echo must succeed while the server runs and fail once Stani has stopped it.
            Assert.True(FiskalnaKlasa.echo());
            Stani();
            Assert.False(FiskalnaKlasa.echo());
        }

        [Fact]
        public void PrijavaProstoraPokazujeUuid()
        {
            var f = new FrmProstor();
            f.Show();
            // The form fills OIB and premises mark from the settings loaded in the constructor.
            Assert.Equal("12345678903", Ekran.Kontrola<TextBox>(f, "textBoxOib").Text);
            Assert.Equal("POS1", Ekran.Kontrola<TextBox>(f, "textBoxOznaka").Text);
            Ekran.Kontrola<TextBox>(f, "textBoxUlica").Text = "Riva";
            Ekran.Kontrola<TextBox>(f, "textBoxRadnoVrijeme").Text = "8-20";
            Ekran.Kontrola<CheckBox>(f, "checkBoxZatvaranje").Checked = true;
            Ekran.Klik(f, "buttonPrijavi");
            string uuid = Tekst(Xml("Odziv/PoslovniProstorOdgovor.xml"), "//f:IdPoruke");
            // A length of 36 is a UUID in its hyphenated text form.
            Assert.Equal(36, uuid.Length);
            Assert.Equal("UUID: " + uuid, Ekran.Kontrola<Label>(f, "labelUuid").Text);
            // The shown UUID must equal IdPoruke in both the saved response and the saved request.
            // Ticking closing sends OznakaZatvaranja Z but leaves Klasa.Zatvaranje false.
            XmlDocument zahtjev = Xml("Zahtjev/PoslovniProstorZahtjev.xml");
            Assert.Equal(uuid, Tekst(zahtjev, "//f:IdPoruke"));
            Assert.Equal("Riva", Tekst(zahtjev, "//f:Adresa/f:Ulica"));
            Assert.Equal("Z", Tekst(zahtjev, "//f:OznakaZatvaranja"));
            Assert.False(Klasa.Zatvaranje);
        }

        [Fact]
        public void OdbijeniProstorNemaUuid()
        {
            var f = new FrmProstor();
            f.Show();
            // A 10-digit OIB is rejected with error s005. The label keeps only its prefix, and
            // exactly one message carries the code and text.
            Ekran.Kontrola<TextBox>(f, "textBoxOib").Text = "1234567890";
            Ekran.Klik(f, "buttonPrijavi");
            Assert.Equal("UUID: ", Ekran.Kontrola<Label>(f, "labelUuid").Text);
            Assert.Equal("Greška prijave poslovnog prostora: s005 Oib nije ispravan: 1234567890", Assert.Single(Poruke.Tekstovi));
        }

        [Fact]
        public void NasilnaFiskalizacijaDajeJirIZastitniKodSamoJednom()
        {
            Racun("GOTOVINA");
            FrmRacuni f = NasilnaFiskalizacija();
            string jir = Ekran.Kontrola<TextBox>(f, "textBox7").Text, kod = Ekran.Kontrola<TextBox>(f, "textBox8").Text;
            Assert.Equal(36, jir.Length);
            Assert.Equal(32, kod.Length);
            // The JIR and protective code shown on the form are the ones stored under leading
            // number 7.
            Assert.Equal(jir, Vrijednost("Select Jir from FiskalPromet where BrojRacuna=7"));
            Assert.Equal(kod, Vrijednost("Select ZastKod from FiskalPromet where BrojRacuna=7"));
            Assert.Empty(Poruke.Tekstovi);
            // A second forced fiscalization of the same number is refused with a single message.
            f = NasilnaFiskalizacija();
            Assert.StartsWith("Račun postoji u FISKAL PROMET", Assert.Single(Poruke.Tekstovi));
            // Number 99 has no receipt rows, so clicking with it must add nothing; the final count
            // of 1 checks this.
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = "99/POS1/1/" + DateTime.Today.ToString("yy");
            Ekran.Klik(f, "buttonNasilnaFiskalizacija");
            Ekran.Kontrola<TextBox>(f, "textBox1").Text = broj;
            // Searching the original number shows the JIR stored by the first fiscalization.
            Ekran.Klik(f, "buttontrazi");
            Assert.Equal(jir, Ekran.Kontrola<TextBox>(f, "textBox7").Text);
            Assert.Equal(1L, Vrijednost("Select count(*) from FiskalPromet"));
        }

        [Fact]
        public void OdbijeniRacunCekaNaknadnuDostavu()
        {
            // A 10-digit firm OIB makes the server reject the receipt. FiskalPromet then gets an
            // empty JIR, and Propali keeps the error code and the UUID from the saved response.
            Klasa.OibFirme = "1234567890";
            Racun("GOTOVINA");
            NasilnaFiskalizacija();
            Assert.Equal("", Vrijednost("Select Jir from FiskalPromet"));
            Assert.Equal("s005", Vrijednost("Select SifraGreske from Propali"));
            Assert.Equal(Tekst(Xml("Odziv/RacunOdgovor.xml"), "//f:IdPoruke"), Vrijednost("Select UuID from Propali"));
            Assert.Contains("FISKALIZACIJA:  Greška slanja XML zahtjeva. PROVJERITE INTERNET VEZU!!! ", Poruke.Tekstovi);
            FiskalnaKlasa.BrojNefiskaliziranih();
            // The rejected receipt is counted as unfiscalized.
            Assert.Equal(1, Klasa.BrojNefiskaliziranih);
        }

        [Fact]
        public void RacunBezCisaCekaNaknadnuDostavu()
        {
            // With no server, the receipt is stored with a protective code but no JIR, and Propali
            // keeps the same code.
            Stani();
            Racun("KARTICA");
            Klasa.Prostor = "POS2"; // the receipt was issued at POS1, this session is at POS2
            NasilnaFiskalizacija();
            Assert.Equal("", Vrijednost("Select Jir from FiskalPromet"));
            string kod = (string)Vrijednost("Select ZastKod from FiskalPromet");
            Assert.Equal(kod, Vrijednost("Select ZastKod from Propali"));
            // A new server on the same port is needed because Stani disposed the old one.
            cis = new CisPosluzitelj(port);
            var f = new FrmFiskalNefis();
            f.Show();
            // FrmFiskalNefis shows one pending receipt. Sending it fills the JIR under the same
            // protective code, marks NaknadnaDostava and drops the count to 0.
            Assert.Equal("1", Ekran.Kontrola<TextBox>(f, "textBox1").Text);
            Ekran.Klik(f, "buttonFiskaliziraj");
            Assert.Equal(36, ((string)Vrijednost("Select Jir from FiskalPromet where ZastKod=?", kod)).Length);
            Assert.True((bool)Vrijednost("Select NaknadnaDostava from FiskalPromet"));
            Assert.Equal("0", Ekran.Kontrola<TextBox>(f, "textBox1").Text);
        }

        [Fact]
        public void TransakcijskiRacunSeNeSalje()
        {
            // Writes 0 as the first line of ButigaTrans.dll before TransakcijskiRacun reads it.
            // After that, a bank-transfer receipt is stored under Sredstvo T with JIR "." and no
            // request file is written.
            File.WriteAllText("ButigaTrans.dll", "0\n");
            Klasa.TransakcijskiRacun();
            Racun("TRANSAKCIJSKI RACUN");
            NasilnaFiskalizacija();
            Assert.Equal(".", Vrijednost("Select Jir from FiskalPromet where Sredstvo='T'"));
            Assert.False(File.Exists("Zahtjev/RacunZahtjev.xml"));
        }

        [Fact]
        public void ZastitniKodOvisiSamoOPodacima()
        {
            // The same inputs must give the same code, and one cent more in the amount must change
            // it.
            string kod = FiskalnaKlasa.ZastKod("12345678903", "14.12.2026 10:00:00", "7", "POS1", "1", "32.50");
            Assert.Equal(kod, FiskalnaKlasa.ZastKod("12345678903", "14.12.2026 10:00:00", "7", "POS1", "1", "32.50"));
            Assert.NotEqual(kod, FiskalnaKlasa.ZastKod("12345678903", "14.12.2026 10:00:00", "7", "POS1", "1", "32.51"));
        }

        [Fact]
        public void PoreziUZahtjevuIPrethodniZahtjevIOdgovorOstaju()
        {
            // Each row is rate, base, amount. The XPaths show that the 25 row goes to Pdv and the
            // 3 row to Pnp, written with two decimals, so 25 becomes 25.00.
            var porezi = new double[,] { { 25, 100, 25 }, { 3, 100, 3 } };
            FiskalnaKlasa.FiskalniRacun(Klasa.OibFirme, true, DateTime.Now, "8", "POS1", "1", "P", porezi, 128, "G", OibOperatera, false, "0");
            XmlDocument d = Xml("Zahtjev/RacunZahtjev.xml");
            Assert.Equal("25.00", Tekst(d, "//f:Racun/f:Pdv/f:Porez/f:Stopa"));
            Assert.Equal("3.00", Tekst(d, "//f:Racun/f:Pnp/f:Porez/f:Stopa"));
            // Outside the VAT system Pdv is left out entirely, because RacunType writes it only
            // when it has rows, while Pnp stays.
            Klasa.USustavuPDV = false;
            FiskalnaKlasa.FiskalniRacun(Klasa.OibFirme, false, DateTime.Now, "9", "POS1", "1", "P", porezi, 128, "G", OibOperatera, false, "0");
            d = Xml("Zahtjev/RacunZahtjev.xml");
            Assert.Null(Tekst(d, "//f:Racun/f:Pdv"));
            Assert.Equal("3.00", Tekst(d, "//f:Racun/f:Pnp/f:Porez/f:Stopa"));
            // Writing receipt 9 keeps the earlier request and response under another RacunZahtjev*
            // and RacunOdgovor* name. Exactly one such request holds receipt 8, and one such
            // response holds a JIR.
            Assert.Equal("8", Tekst(Xml(Directory.GetFiles("Zahtjev", "RacunZahtjev*.xml").Single(n => n != "Zahtjev/RacunZahtjev.xml")), "//f:BrOznRac"));
            Assert.Equal(36, Tekst(Xml(Directory.GetFiles("Odziv", "RacunOdgovor*.xml").Single(n => n != "Odziv/RacunOdgovor.xml")), "//f:Jir").Length);
        }

        [Fact]
        public void NefiskaliziraniBezTransakcijskihKadSeNeSalju()
        {
            // Row 1 has an empty JIR, row 2 is a transfer with ".", and row 3 has a UUID. The
            // count is 2 (rows 1 and 2) with transfers fiscalized, and only row 1 without.
            Sql("Insert into FiskalPromet(BrojRacuna, Jir, Sredstvo) values(1, '', 'G'), (2, '.', 'T'), (3, ?, 'G')", Guid.NewGuid().ToString());
            FiskalnaKlasa.BrojNefiskaliziranih();
            Assert.Equal(2, Klasa.BrojNefiskaliziranih);
            Klasa.TransFiskal = false;
            FiskalnaKlasa.BrojNefiskaliziranih();
            Assert.Equal(1, Klasa.BrojNefiskaliziranih);
        }
    }
}
