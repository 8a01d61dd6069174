/*
 * Sends receipts and business-premises records to the tax authority's central system (CIS) through
 * the Raverus fiscalization library, and logs each receipt attempt in an OLE DB database. Racun
 * (one VAT rate, decimal amounts) and FiskalniRacun (a table of tax rows, double amounts) follow
 * the same path: format the date and amounts, build a RacunType, compute the security code with
 * ZastKod and GetMd5Hash, send it through the shared static cis client, then write a FiskalPROMET
 * row and, on failure, a PROPALI row. A late resend updates its existing FiskalPROMET row through
 * NaknadniZahtjev, matched on the security code. cis.CisUrl is set only by KonfigFiskal, which
 * also loads the Klasa settings the other methods read, so it has to run before any send.
 */
using Raverus.FiskalizacijaDEV;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Xml;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Butiga
{
    /// <summary>
    /// All members are static and share the one cis client and the static settings in Klasa, so
    /// calls from different places change the same state.
    /// </summary>
    class FiskalnaKlasa
    {

        /// <summary>
        /// Shared CIS client. Each sending method sets its own TimeOut and request and response
        /// folders on it before calling, so no method relies on values left by another.
        /// </summary>
        public static CentralniInformacijskiSustav cis = new CentralniInformacijskiSustav();



        /// <summary>
        /// Returns a new GUID in its 36-character "D" form, with hyphens.
        /// </summary>
        public static string IDPoruke()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Builds the receipt's security code. The six strings are joined with no separator in this
        /// order: OIB, date and time, receipt number, premises, device, total. The result is
        /// RSA-signed with SHA-1 using the "FISKAL 1" certificate, and the signature is then
        /// MD5-hashed to hex.
        /// </summary>
        public static string ZastKod(string OIB, string DatumVrijeme, string BrojRacuna, string Prostor, string Blagajna, string Iznos)

        {
            // The premises mark is upper-cased only here, for the signed string. Callers pass the
            // trimmed but not upper-cased value, so the mark sent in the receipt keeps its
            // original case.
            Prostor = Prostor.ToUpper();
            string Niz;

            byte[] polje = null;
            // Callers pass the date as "dd.MM.yyyy HH:mm:ss" with a space and the total with two
            // decimals and a dot, so any change to those formats changes the code.
            Niz = OIB + DatumVrijeme + BrojRacuna + Prostor + Blagajna + Iznos;
            // The certificate's private key is cast to RSACryptoServiceProvider. A key of any
            // other type makes the cast throw, and inside Racun or FiskalniRacun that sends the
            // receipt down the failure path.
            X509Certificate2 myCert = Potpisivanje.DohvatiCertifikat("FISKAL 1");
            RSACryptoServiceProvider rsa = (System.Security.Cryptography.RSACryptoServiceProvider)myCert.PrivateKey;
            // Sign the data.
            byte[] encodedBytes = Encoding.ASCII.GetBytes(Niz);
            // An RSA signature made this way with the same key and input is always the same. The
            // same six inputs therefore always give the same code, which NaknadniZahtjev relies on
            // to find the row to update.
            polje = rsa.SignData(encodedBytes, new System.Security.Cryptography.SHA1CryptoServiceProvider());
            // Create a new MD5 hash.
            MD5 md5Hash = MD5.Create();

            // Compute the hash of the signature.
            // The result is always 32 lowercase hex characters, because MD5 gives 16 bytes and
            // each byte becomes two digits.
            return GetMd5Hash(md5Hash, polje);
        }


        /// <summary>
        /// Hashes the bytes with the MD5 instance it is given and returns the hash as lowercase
        /// hex, two digits per byte.
        /// </summary>
        public static string GetMd5Hash(MD5 md5Hash, byte[] ulaz)
        {
            // Compute the hash of the input bytes.
            byte[] data = md5Hash.ComputeHash(ulaz);

            // Create a new Stringbuilder to collect the bytes and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, so 0x0A becomes "0a" rather than
                // "a".
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Tests the connection with an echo call and returns true only if Echo itself returned
        /// true.
        /// </summary>
        public static Boolean echo()
        {
            Boolean uspjeh = false;
            // Resets the shared client's settings, because any earlier call may have left other
            // values on it.
            cis.TimeOut = 10000;

            cis.NazivMapeOdgovor = "C:\\Odziv";
            cis.NazivMapeZahtjev = "C:\\Zahtjev";
            // Echo request and response files left from an earlier call are deleted first, so
            // those files can't be mistaken for output of this call.
            if (File.Exists(cis.NazivMapeOdgovor + "\\EchoOdgovor.xml"))
            {
                File.Delete(cis.NazivMapeOdgovor + "\\EchoOdgovor.xml");
            }
            if (File.Exists(cis.NazivMapeZahtjev + "\\EchoZahtjev.xml"))
            {
                File.Delete(cis.NazivMapeZahtjev + "\\EchoZahtjev.xml");
            }
            // Any exception from Echo is swallowed and the method returns false, the same as a
            // negative echo.
            try
            {
                uspjeh = cis.Echo();
            }
            catch
            {
            }
            return uspjeh;

        }





        /// <summary>
        /// Registers or closes business premises. Returns the UUID from the response, or "" if
        /// sending or parsing threw or the CIS answered with an error, whose code and message are
        /// shown.
        /// </summary>
        public static string Prostor(string Oib, string OznakaProstora, string Ulica, string Broj, string Dodatak, string Posta, string Naselje, string Opcina, string RadnoVrijeme)
        {
            // Stays "" unless the response carries a UUID and no error code.
            string Oznaka = "";
            // Holds UUID, error code and error message in that order. Only the UUID reaches the
            // caller, and only when there is no error code.
            string[] pov = { "", "", "" };
            cis.TimeOut = 10000;
            cis.NazivMapeOdgovor = "C:\\Odziv";
            cis.NazivMapeZahtjev = "C:\\Zahtjev";
            // Old premises request and response files are deleted before the new request, the same
            // way echo does it.
            if (File.Exists(cis.NazivMapeOdgovor + "\\PoslovniProstorOdgovor.xml"))
            {
                File.Delete(cis.NazivMapeOdgovor + "\\PoslovniProstorOdgovor.xml");
            }
            if (File.Exists(cis.NazivMapeZahtjev + "\\PoslovniProstorZahtjev.xml"))
            {
                File.Delete(cis.NazivMapeZahtjev + "\\PoslovniProstorZahtjev.xml");
            }





            PoslovniProstorType PoslovniProstor = new PoslovniProstorType();
            // Klasa.Zatvaranje is a one-shot flag. When it is set, this request carries the
            // closing mark Z, and the flag is cleared at once, so the next call registers normally
            // again. It is cleared even if sending then fails.
            if (Klasa.Zatvaranje)
            {
                PoslovniProstor.OznakaZatvaranja = OznakaZatvaranjaType.Z;
                PoslovniProstor.OznakaZatvaranjaSpecified = true;
                // Cleared before sending, so a failed closing request has to set the flag again to
                // be retried as a closing.
                Klasa.Zatvaranje = false;
            }
            PoslovniProstor.Oib = Oib;
            PoslovniProstor.OznPoslProstora = OznakaProstora;

            AdresaType adresa = new AdresaType()
            {
                Ulica = Ulica,
                KucniBroj = Broj,
                KucniBrojDodatak = Dodatak,
                BrojPoste = Posta,
                Naselje = Naselje,
                Opcina = Opcina
            };
            AdresniPodatakType adresniPodatakItem = new AdresniPodatakType
            {
                Item = adresa
            };

            PoslovniProstor.AdresniPodatak = adresniPodatakItem;



            PoslovniProstor.RadnoVrijeme = RadnoVrijeme;
            // The start date sent is always today's date, with the time part dropped, formatted by
            // the library.
            PoslovniProstor.DatumPocetkaPrimjene = Raverus.FiskalizacijaDEV.PopratneFunkcije.Razno.FormatirajDatum(DateTime.Now.Date);


            XmlDocument PrijavaOdgovor;
            try
            {
                // Sends and parses in one try block, so a network error and a parse error both end
                // in the same generic message and a "" result.
                PrijavaOdgovor = cis.PosaljiPoslovniProstor(PoslovniProstor, "FISKAL 1");
                pov[0] = XmlDokumenti.DohvatiUuid(PrijavaOdgovor, TipDokumentaEnum.PoslovniProstor);
                pov[1] = XmlDokumenti.DohvatiSifruGreske(PrijavaOdgovor, TipDokumentaEnum.PoslovniProstor);
                pov[2] = XmlDokumenti.DohvatiPorukuGreske(PrijavaOdgovor, TipDokumentaEnum.PoslovniProstor);
                // An empty or whitespace error code counts as success. Otherwise the code and
                // message are shown and "" is returned.
                if (string.IsNullOrWhiteSpace(pov[1]))
                    Oznaka = pov[0];
                else
                    MessageBox.Show("Greška prijave poslovnog prostora: " + pov[1] + " " + pov[2]);

            }
            catch
            {
                MessageBox.Show("Greška prijave poslovnog prostora");
            }
            return Oznaka;
        }





        /// <summary>
        /// Sends one receipt with a single VAT rate and returns "JIR;security code". When the send
        /// throws or brings no JIR, the result is ";" followed by the security code, or "" if the
        /// failure came before the code was computed. A FiskalPROMET row is written on every
        /// outcome except a failed late delivery (NaknadnaDost true). A PROPALI row is added on
        /// every failure.
        /// </summary>
        public static string Racun(string OIB, Boolean uSustavuPDV, DateTime DatumIzdavanja, string BrojRac, string Prostor, string Blagajna, string Slijednost, decimal Stopa, decimal Osnovica, decimal IznosPdv, decimal Ukupno, string NacinPlacanja, string OibOper, Boolean NaknadnaDost, string BrojParagona)
        {
            string povrat = "";

            XmlDocument Odgovor;
            DateTime vrijemezahtjeva = DateTime.Now;

            string sjir = "";
            string sUuid = "";

            string sSifraGr = "";
            string sPorukaGr = "";
            string sZastKod = "";
            // Payment code, normalized so " k" matches case "K" below.
            string pom = NacinPlacanja.Trim().ToUpper();
            string danStr, mesecStr, godinaStr, satStr, minStr, sekStr, sDatumVrijeme, sDatumVrijemeP, sStopa, sOsnovica, sIznosPdv, sUkupno, sNastavak;
            RacunType Racun;
            BrojRacunaType brojRac;
            PorezType porez;
            // POSTAVLJAMO DATUM U KORISNI OBLIK
            try
            {
                danStr = DatumIzdavanja.Day.ToString("D2");
                mesecStr = DatumIzdavanja.Month.ToString("D2");
                godinaStr = DatumIzdavanja.Year.ToString("D4");
                satStr = DatumIzdavanja.Hour.ToString("D2");
                minStr = DatumIzdavanja.Minute.ToString("D2");
                sekStr = DatumIzdavanja.Second.ToString("D2");

                // Date sent in the receipt, with "T" between date and time. Each part is
                // zero-padded: 9:07:03 becomes "09:07:03".
                sDatumVrijeme = danStr + "." + mesecStr + "." + godinaStr + "T" + satStr + ":" + minStr + ":" + sekStr;

                // Same value with a space instead of "T", used only for the security code.
                sDatumVrijemeP = danStr + "." + mesecStr + "." + godinaStr + " " + satStr + ":" + minStr + ":" + sekStr;

                // The en-US culture forces a dot as decimal separator whatever the machine's
                // culture, and "F2" rounds to two places: 25 becomes "25.00" and 12.345 becomes
                // "12.35".
                sStopa = Stopa.ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                sOsnovica = Osnovica.ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                sIznosPdv = IznosPdv.ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));

                sUkupno = Ukupno.ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                cis.NazivMapeOdgovor = "C:\\Odziv";
                cis.NazivMapeZahtjev = "C:\\Zahtjev";

                cis.TimeOut = 10000;
                try
                {
                    // Before each send, the previous RacunOdgovor.xml and RacunZahtjev.xml are
                    // copied to names ending in the current tick count, which keeps them as
                    // separate files. Copy errors are ignored so they never block the receipt.
                    sNastavak = DateTime.Now.Ticks.ToString();
                    if (File.Exists(cis.NazivMapeOdgovor + "\\RacunOdgovor.xml"))
                    {
                        // File.Copy without the overwrite flag throws if the target exists. The
                        // catch below absorbs that, so at worst one archive copy is skipped.
                        File.Copy(cis.NazivMapeOdgovor + "\\RacunOdgovor.xml", cis.NazivMapeOdgovor + "\\RacunOdgovor" + sNastavak + ".xml");
                    }
                    if (File.Exists(cis.NazivMapeZahtjev + "\\RacunZahtjev.xml"))
                    {
                        File.Copy(cis.NazivMapeZahtjev + "\\RacunZahtjev.xml", cis.NazivMapeZahtjev + "\\RacunZahtjev" + sNastavak + ".xml");

                    }

                }
                catch
                {

                }
                Racun = new RacunType();

                Racun.Oib = OIB;
                Racun.USustPdv = uSustavuPDV;

                Racun.DatVrijeme = sDatumVrijeme;
                // Only "N" and "P" set the sequence mark. Any other value leaves OznSlijed unset
                // on the new RacunType.
                if (Slijednost == "N")
                {
                    Racun.OznSlijed = OznakaSlijednostiType.N;

                }
                if (Slijednost == "P")
                {
                    Racun.OznSlijed = OznakaSlijednostiType.P;
                }

                brojRac = new BrojRacunaType();
                brojRac.BrOznRac = BrojRac.Trim();
                brojRac.OznPosPr = Prostor.Trim();
                brojRac.OznNapUr = Blagajna.Trim();

                Racun.BrRac = brojRac;
                Racun.IznosUkupno = sUkupno;

                porez = new PorezType();

                porez.Stopa = sStopa;
                porez.Osnovica = sOsnovica;


                porez.Iznos = sIznosPdv;
                Racun.Pdv.Add(porez);

                // Only G, K, O, T and C are mapped. Any other code leaves NacinPlac unset and the
                // receipt is still sent.
                switch (pom)
                {
                    case "G":
                        Racun.NacinPlac = NacinPlacanjaType.G;
                        break;
                    case "K":
                        Racun.NacinPlac = NacinPlacanjaType.K;
                        break;
                    case "O":
                        Racun.NacinPlac = NacinPlacanjaType.O;
                        break;

                    case "T":
                        Racun.NacinPlac = NacinPlacanjaType.T;

                        break;
                    case "C":
                        Racun.NacinPlac = NacinPlacanjaType.C;

                        break;

                }

                Racun.OibOper = OibOper;
                // "0" stands for "no paragon receipt number". Any other value, including "", is
                // sent as ParagonBrRac.
                if (BrojParagona != "0")
                {
                    Racun.ParagonBrRac = BrojParagona;
                }

                // Uses the trimmed receipt, premises and device values already placed in brojRac,
                // so the signed string matches what is sent.
                sZastKod = ZastKod(Racun.Oib, sDatumVrijemeP, brojRac.BrOznRac, brojRac.OznPosPr, brojRac.OznNapUr, sUkupno);
                Racun.ZastKod = sZastKod;

                Racun.NakDost = NaknadnaDost;

                // Set before sending, while sjir is still "", so a send that throws returns ";"
                // followed by the security code.
                povrat = sjir + ";" + sZastKod;

                // The response is parsed for JIR, UUID, error code and error message. Any
                // exception in building, signing, sending or parsing leads to the catch below.
                Odgovor = cis.PosaljiRacun(Racun, "FISKAL 1");
                sjir = XmlDokumenti.DohvatiJir(Odgovor);
                sUuid = XmlDokumenti.DohvatiUuid(Odgovor, TipDokumentaEnum.Racun);
                sSifraGr = XmlDokumenti.DohvatiSifruGreske(Odgovor, TipDokumentaEnum.Racun);
                sPorukaGr = XmlDokumenti.DohvatiPorukuGreske(Odgovor, TipDokumentaEnum.Racun);



            }
            catch
            {
                // A first attempt is recorded in FiskalPROMET even when it fails, with its empty
                // JIR and the flag false, so BrojNefiskaliziranih counts it and a later resend can
                // find it. A failed resend adds no new FiskalPROMET row, because the row from its
                // first attempt already exists.
                if (!NaknadnaDost)
                {
                    ZapisZahtjeva(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Osnovica, Stopa, IznosPdv, Ukupno, NacinPlacanja, sUuid, sZastKod, sjir, false, vrijemezahtjeva, DateTime.Now, BrojParagona);

                }
                ZapisPropalihPokusaja(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Osnovica, Stopa, IznosPdv, Ukupno, sUuid, sZastKod, sjir, sSifraGr, sPorukaGr, vrijemezahtjeva, BrojParagona);
                MessageBox.Show("FISKALIZACIJA:  Greška slanja XML zahtjeva. PROVJERITE INTERNET VEZU!!! ");
                return povrat;



            }
            // A response with no JIR is the CIS's refusal (SifraGreske, PorukaGreske): it takes
            // the failure path, as no response does.
            if (Odgovor != null && !string.IsNullOrWhiteSpace(sjir))
            {
                // Success path. A first delivery inserts its FiskalPROMET row here. A late
                // delivery updates the row its first attempt inserted.
                povrat = sjir + ";" + sZastKod;
                if (!NaknadnaDost)
                {
                    ZapisZahtjeva(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Osnovica, Stopa, IznosPdv, Ukupno, NacinPlacanja, sUuid, sZastKod, sjir, NaknadnaDost, vrijemezahtjeva, DateTime.Now, BrojParagona);

                }
                else
                {
                    // The match is made on the security code. It equals the first attempt's code
                    // only if OIB, date and time, number, premises, device and total are all
                    // unchanged.
                    NaknadniZahtjev(sZastKod, sjir, sUuid);

                }
                return povrat;
            }
            else
            {
                // Same recording as the catch block. Here the error code and message from the CIS
                // are available, so the PROPALI row gets a response time.
                if (!NaknadnaDost)
                {
                    ZapisZahtjeva(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Osnovica, Stopa, IznosPdv, Ukupno, NacinPlacanja, sUuid, sZastKod, sjir, false, vrijemezahtjeva, DateTime.Now, BrojParagona);

                }
                ZapisPropalihPokusaja(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Osnovica, Stopa, IznosPdv, Ukupno, sUuid, sZastKod, sjir, sSifraGr, sPorukaGr, vrijemezahtjeva, BrojParagona);
                MessageBox.Show("FISKALIZACIJA:  Greška slanja XML zahtjeva. PROVJERITE INTERNET VEZU!!! ");
                return povrat;
            }

        }
        /// <summary>
        /// Like Racun, but it takes several tax rows and a double total, and it can skip the send
        /// for payment code T. PoljePoreza has one row per rate: column 0 rate, column 1 base,
        /// column 2 tax amount. Failures are recorded through the double-based FiskalniZapis
        /// writers, which store only the total.
        /// </summary>
        public static string FiskalniRacun(string OIB, Boolean uSustavuPDV, DateTime DatumIzdavanja, string BrojRac, string Prostor, string Blagajna, string Slijednost, double[,] PoljePoreza, double Ukupno, string NacinPlacanja, string OibOper, Boolean NaknadnaDost, string BrojParagona)
        {
            string povrat = "";

            // Starts as an empty document rather than null, so the skipped-send path for code T,
            // which never assigns Odgovor, still passes the Odgovor != null check below.
            XmlDocument Odgovor = new XmlDocument();
            DateTime vrijemezahtjeva = DateTime.Now;

            string sjir = "";
            string sUuid = "";

            string sSifraGr = "";
            string sPorukaGr = "";
            string sZastKod = "";
            string pom = NacinPlacanja.Trim().ToUpper();
            string danStr, mesecStr, godinaStr, satStr, minStr, sekStr, sDatumVrijeme, sDatumVrijemeP, sUkupno, sNastavak;
            RacunType Racun;
            BrojRacunaType brojRac;

            int i;
            PorezType porez;
            // POSTAVLJAMO DATUM U KORISNI OBLIK
            try
            {
                danStr = DatumIzdavanja.Day.ToString("D2");
                mesecStr = DatumIzdavanja.Month.ToString("D2");
                godinaStr = DatumIzdavanja.Year.ToString("D4");
                satStr = DatumIzdavanja.Hour.ToString("D2");
                minStr = DatumIzdavanja.Minute.ToString("D2");
                sekStr = DatumIzdavanja.Second.ToString("D2");

                sDatumVrijeme = danStr + "." + mesecStr + "." + godinaStr + "T" + satStr + ":" + minStr + ":" + sekStr;

                sDatumVrijemeP = danStr + "." + mesecStr + "." + godinaStr + " " + satStr + ":" + minStr + ":" + sekStr;


                sUkupno = Ukupno.ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                cis.NazivMapeOdgovor = "C:\\Odziv";
                cis.NazivMapeZahtjev = "C:\\Zahtjev";

                cis.TimeOut = 10000;
                try
                {
                    sNastavak = DateTime.Now.Ticks.ToString();
                    if (File.Exists(cis.NazivMapeOdgovor + "\\RacunOdgovor.xml"))
                    {
                        File.Copy(cis.NazivMapeOdgovor + "\\RacunOdgovor.xml", cis.NazivMapeOdgovor + "\\RacunOdgovor" + sNastavak + ".xml");
                    }
                    if (File.Exists(cis.NazivMapeZahtjev + "\\RacunZahtjev.xml"))
                    {
                        File.Copy(cis.NazivMapeZahtjev + "\\RacunZahtjev.xml", cis.NazivMapeZahtjev + "\\RacunZahtjev" + sNastavak + ".xml");

                    }


                }
                catch
                {

                }
                Racun = new RacunType();

                Racun.Oib = OIB;
                Racun.USustPdv = uSustavuPDV;

                Racun.DatVrijeme = sDatumVrijeme;
                if (Slijednost == "N")
                {
                    Racun.OznSlijed = OznakaSlijednostiType.N;

                }
                if (Slijednost == "P")
                {
                    Racun.OznSlijed = OznakaSlijednostiType.P;
                }

                brojRac = new BrojRacunaType();
                brojRac.BrOznRac = BrojRac.Trim();
                brojRac.OznPosPr = Prostor.Trim();
                brojRac.OznNapUr = Blagajna.Trim();

                Racun.BrRac = brojRac;
                Racun.IznosUkupno = sUkupno;
                // GetLength(0) is the number of tax rows. An empty array adds no tax entries and
                // the receipt is still sent.
                for (i = 0; i < PoljePoreza.GetLength(0); i++)
                {

                    porez = new PorezType();

                    porez.Stopa = PoljePoreza[i, 0].ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                    porez.Osnovica = PoljePoreza[i, 1].ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));


                    porez.Iznos = PoljePoreza[i, 2].ToString("F2", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                    // A row with rate exactly 3 goes to the Pnp list. Every other row goes to Pdv,
                    // and only when Klasa.USustavuPDV is true, so those rows are dropped outside
                    // the VAT system. The check reads Klasa.USustavuPDV, not the uSustavuPDV
                    // parameter.
                    if (PoljePoreza[i, 0] != 3)
                    {
                        if (Klasa.USustavuPDV)
                        {
                            Racun.Pdv.Add(porez);
                        }
                    }
                    else
                    {
                        // Rate-3 rows are added whatever the VAT setting.
                        Racun.Pnp.Add(porez);
                    }

                }



                switch (pom)
                {
                    case "G":
                        Racun.NacinPlac = NacinPlacanjaType.G;
                        break;
                    case "K":
                        Racun.NacinPlac = NacinPlacanjaType.K;
                        break;
                    case "O":
                        Racun.NacinPlac = NacinPlacanjaType.O;
                        break;

                    case "T":
                        Racun.NacinPlac = NacinPlacanjaType.T;

                        break;
                    case "C":
                        Racun.NacinPlac = NacinPlacanjaType.C;

                        break;

                }

                Racun.OibOper = OibOper;
                if (BrojParagona != "0")
                {
                    Racun.ParagonBrRac = BrojParagona;
                }

                sZastKod = ZastKod(Racun.Oib, sDatumVrijemeP, brojRac.BrOznRac, brojRac.OznPosPr, brojRac.OznNapUr, sUkupno);
                Racun.ZastKod = sZastKod;

                Racun.NakDost = NaknadnaDost;

                povrat = sjir + ";" + sZastKod;
                // When payment code T is used and Klasa.TransFiskal is off, nothing is sent. The
                // JIR becomes ".", the success path below stores the row, and the caller gets ".;"
                // followed by the security code.
                if (pom == "T" && !Klasa.TransFiskal)
                {
                    // "." has length 1, not 36, so the row stays "not fiscalized" to the
                    // JIR-length test in BrojNefiskaliziranih. When TransFiskal is off, that query
                    // also excludes rows with Sredstvo 'T'.
                    sjir = ".";
                }
                else
                {

                    Odgovor = cis.PosaljiRacun(Racun, "FISKAL 1");
                    sjir = XmlDokumenti.DohvatiJir(Odgovor);
                    sUuid = XmlDokumenti.DohvatiUuid(Odgovor, TipDokumentaEnum.Racun);
                    sSifraGr = XmlDokumenti.DohvatiSifruGreske(Odgovor, TipDokumentaEnum.Racun);
                    sPorukaGr = XmlDokumenti.DohvatiPorukuGreske(Odgovor, TipDokumentaEnum.Racun);
                }


            }
            catch
            {
                // Failure recording mirrors Racun: first attempts get a FiskalPROMET row with the
                // flag false, and every failure gets a PROPALI row.
                if (!NaknadnaDost)
                {
                    FiskalniZapisZahtjeva(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Ukupno, NacinPlacanja, sUuid, sZastKod, sjir, false, vrijemezahtjeva, DateTime.Now, BrojParagona);

                }
                FiskalniZapisPropalihPokusaja(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Ukupno, sUuid, sZastKod, sjir, sSifraGr, sPorukaGr, vrijemezahtjeva, BrojParagona);

                MessageBox.Show("FISKALIZACIJA:  Greška slanja XML zahtjeva. PROVJERITE INTERNET VEZU!!! ");
                return povrat;



            }
            // A parsed response with an empty JIR is the CIS's refusal and takes the failure path.
            if (Odgovor != null && !string.IsNullOrWhiteSpace(sjir))
            {
                // Reached both with a real JIR and with "." from the skipped-send path.
                povrat = sjir + ";" + sZastKod;
                if (!NaknadnaDost)
                {
                    FiskalniZapisZahtjeva(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Ukupno, NacinPlacanja, sUuid, sZastKod, sjir, NaknadnaDost, vrijemezahtjeva, DateTime.Now, BrojParagona);

                }
                else
                {
                    NaknadniZahtjev(sZastKod, sjir, sUuid);

                }
                return povrat;
            }
            else
            {
                // Reached when the CIS answered without a JIR.
                if (!NaknadnaDost)
                {
                    FiskalniZapisZahtjeva(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Ukupno, NacinPlacanja, sUuid, sZastKod, sjir, false, vrijemezahtjeva, DateTime.Now, BrojParagona);

                }
                FiskalniZapisPropalihPokusaja(BrojRac, DatumIzdavanja, Prostor, Blagajna, OibOper, Ukupno, sUuid, sZastKod, sjir, sSifraGr, sPorukaGr, vrijemezahtjeva, BrojParagona);

                MessageBox.Show("FISKALIZACIJA:  Greška slanja XML zahtjeva. PROVJERITE INTERNET VEZU!!! ");
                return povrat;
            }

        }



        /// <summary>
        /// Adds one row to PROPALI for a failed receipt send. Any database error is swallowed, so a
        /// logging failure never reaches the receipt flow.
        /// </summary>
        private static void ZapisPropalihPokusaja(string brojracuna, DateTime vrijemeizdavanja, string prostor, string blagajna, string blagajnik, decimal osnovica, decimal stopa, decimal pdv, decimal iznos, string uuid, string zastKod, string jir, string sifragreske, string porukagreske, DateTime vrijemezahtjeva, string BrojParagona)
        {
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                string upitRacun2 = "Insert into PROPALI(BrojRacuna, VrijemeIzdavanja,Prostor, Blagajna,Blagajnik,Osnovica,Stopa,Pdv,Iznos,UuID,ZastKod,JIR,SifraGreske,PorukaGreske,VrijemeZahtjeva,VrijemeOdgovora,BrojParagona)  Values( @BrojRacuna, @VrijemeIzdavanja,@Prostor, @Blagajna,@Blagajnik,@Osnovica,@Stopa,@Pdv,@Iznos,@UuID,@ZastKod,@JIR,@SifraGreske,@PorukaGreske,@VrijemeZahtjeva,@VrijemeOdgovora,@BrojParagona)";
                OleDbCommand INSERTUPIT = new OleDbCommand(upitRacun2, Veza);


                // OLE DB binds parameters by their position, not their name, so the order of these
                // Add calls must match the order of the placeholders in the VALUES list.
                INSERTUPIT.Parameters.Add("@BrojRacuna", OleDbType.Integer);
                INSERTUPIT.Parameters.Add("@VrijemeIzdavanja", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@Prostor", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajna", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajnik", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Osnovica", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Stopa", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Pdv", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Iznos", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@UuID", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@ZastKod", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@JIR", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@SifraGreske", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@PorukaGreske", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@VrijemeZahtjeva", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@VrijemeOdgovora", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@BrojParagona", OleDbType.Char);

                int br = 0;
                // A receipt number that is not an integer triggers a warning, and the row is still
                // written with 0 as the number.
                if (!int.TryParse(brojracuna, out br))
                {
                    MessageBox.Show("Zapis propalih pokušaja fiskalizacije -Greška broja računa = " + brojracuna);
                }

                INSERTUPIT.Parameters["@BrojRacuna"].Value = br;
                INSERTUPIT.Parameters["@VrijemeIzdavanja"].Value = vrijemeizdavanja;
                INSERTUPIT.Parameters["@Prostor"].Value = prostor;
                INSERTUPIT.Parameters["@Blagajna"].Value = blagajna;
                INSERTUPIT.Parameters["@Blagajnik"].Value = blagajnik;
                INSERTUPIT.Parameters["@Osnovica"].Value = osnovica;
                INSERTUPIT.Parameters["@Stopa"].Value = stopa;
                INSERTUPIT.Parameters["@Pdv"].Value = pdv;
                INSERTUPIT.Parameters["@Iznos"].Value = iznos;
                INSERTUPIT.Parameters["@UuID"].Value = uuid;
                INSERTUPIT.Parameters["@ZastKod"].Value = zastKod;
                INSERTUPIT.Parameters["@JIR"].Value = jir;
                INSERTUPIT.Parameters["@SifraGreske"].Value = sifragreske;
                INSERTUPIT.Parameters["@PorukaGreske"].Value = porukagreske;
                INSERTUPIT.Parameters["@VrijemeZahtjeva"].Value = vrijemezahtjeva;

                INSERTUPIT.Parameters["@BrojParagona"].Value = BrojParagona;
                // An error code means the CIS answered, so the response time is now. Without one,
                // the failure was a send or parse error and VrijemeOdgovora is stored as NULL.
                if (string.IsNullOrWhiteSpace(sifragreske))
                {
                    INSERTUPIT.Parameters["@VrijemeOdgovora"].Value = DBNull.Value;
                }
                else
                {
                    INSERTUPIT.Parameters["@VrijemeOdgovora"].Value = DateTime.Now;
                }
                try
                {
                    Veza.Open();
                    INSERTUPIT.ExecuteNonQuery();
                    Veza.Close();

                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Inserts the FiskalPROMET row for a receipt. The sequence mark and VAT flag come from the
        /// Klasa settings, not from the receipt itself. Unlike the PROPALI writer, it has no catch,
        /// so a database error reaches the caller of Racun.
        /// </summary>
        private static void ZapisZahtjeva(string brojracuna, DateTime vrijemeizdavanja, string prostor, string blagajna, string blagajnik, decimal osnovica, decimal stopa, decimal pdv, decimal iznos, string Sredstvo, string uuid, string zastKod, string jir, bool naknadnadostava, DateTime vrijemezahtjeva, DateTime vrijemeodgovora, string BrojParagona)
        {
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                string upitRacun2 = "Insert into FiskalPROMET(BrojRacuna, VrijemeIzdavanja,Prostor, Blagajna,Blagajnik,Osnovica,Stopa,Pdv,Iznos,Sredstvo,UuID,ZastKod,JIR,NaknadnaDostava,VrijemeZahtjeva,VrijemeOdgovora, Slijednost,USustavuPDV, BrojParagona)  Values( @BrojRacuna, @VrijemeIzdavanja,@Prostor, @Blagajna,@Blagajnik,@Osnovica,@Stopa,@Pdv,@Iznos,@Sredstvo,@UuID,@ZastKod,@JIR,@NaknadnaDostava, @VrijemeZahtjeva,@VrijemeOdgovora, @Slijednost,@USustavuPDV,@BrojParagona)";
                OleDbCommand INSERTUPIT = new OleDbCommand(upitRacun2, Veza);
                // Bound by position, like every OLE DB command here: the Add order must match the
                // placeholders in VALUES.
                INSERTUPIT.Parameters.Add("@BrojRacuna", OleDbType.Integer);
                INSERTUPIT.Parameters.Add("@VrijemeIzdavanja", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@Prostor", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajna", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajnik", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Osnovica", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Stopa", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Pdv", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Iznos", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Sredstvo", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@UuID", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@ZastKod", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@JIR", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@NaknadnaDostava", OleDbType.Boolean);
                INSERTUPIT.Parameters.Add("@VrijemeZahtjeva", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@VrijemeOdgovora", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@Slijednost", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@USustavuPDV", OleDbType.Boolean);
                INSERTUPIT.Parameters.Add("@BrojParagona", OleDbType.Char);

                int br = 0;
                // A non-numeric receipt number is shown as a warning and stored as 0.
                if (!int.TryParse(brojracuna, out br))
                {
                    MessageBox.Show("Fiskalizacija PROMET -Greška Broja računa= " + brojracuna);
                }



                INSERTUPIT.Parameters["@BrojRacuna"].Value = br;
                INSERTUPIT.Parameters["@VrijemeIzdavanja"].Value = vrijemeizdavanja;
                INSERTUPIT.Parameters["@Prostor"].Value = prostor;
                INSERTUPIT.Parameters["@Blagajna"].Value = blagajna;
                INSERTUPIT.Parameters["@Blagajnik"].Value = blagajnik;
                INSERTUPIT.Parameters["@Osnovica"].Value = osnovica;
                INSERTUPIT.Parameters["@Stopa"].Value = stopa;
                INSERTUPIT.Parameters["@Pdv"].Value = pdv;
                INSERTUPIT.Parameters["@Iznos"].Value = iznos;
                INSERTUPIT.Parameters["@Sredstvo"].Value = Sredstvo;
                INSERTUPIT.Parameters["@UuID"].Value = uuid;
                INSERTUPIT.Parameters["@ZastKod"].Value = zastKod;
                INSERTUPIT.Parameters["@JIR"].Value = jir;
                INSERTUPIT.Parameters["@NaknadnaDostava"].Value = naknadnadostava;
                INSERTUPIT.Parameters["@VrijemeZahtjeva"].Value = vrijemezahtjeva;
                INSERTUPIT.Parameters["@vrijemeodgovora"].Value = vrijemeodgovora;
                INSERTUPIT.Parameters["@Slijednost"].Value = Klasa.Slijednost;
                INSERTUPIT.Parameters["@USustavuPDV"].Value = Klasa.USustavuPDV;
                INSERTUPIT.Parameters["@BrojParagona"].Value = BrojParagona;

                // Open, execute and close run with no try. The using block still disposes the
                // connection if execution throws.
                Veza.Open();
                INSERTUPIT.ExecuteNonQuery();
                Veza.Close();
            }
        }
        /// <summary>
        /// Marks an existing FiskalPROMET row as delivered late. The row is found by security code,
        /// and UUID, JIR and response time are written. Every row with that code is updated, and if
        /// none matches, nothing changes and no error is raised.
        /// </summary>
        private static void NaknadniZahtjev(string ZastKod, string jir, string uuid)
        {
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                // Parameter order in the SQL is UUID, JIR, response time, security code, and the
                // Add calls below follow that order, since OLE DB binds by position.
                string SQLUpit = "Update FiskalPROMET set UUID=@UUID , jir=@JIR, naknadnadostava=1, VrijemeOdgovora=@VrijemeOdgovora  where zastkod=@ZastKod";
                Veza.Open();
                OleDbCommand CmdInsert = new OleDbCommand(SQLUpit, Veza);
                CmdInsert.Parameters.Add("@UUID", OleDbType.Char);
                CmdInsert.Parameters.Add("@JIR", OleDbType.Char);
                CmdInsert.Parameters.Add("@VrijemeOdgovora", OleDbType.Date);
                CmdInsert.Parameters.Add("@ZastKod", OleDbType.Char);
                // A null is replaced with "" before it is bound.
                CmdInsert.Parameters["@UUID"].Value = uuid ?? "";
                CmdInsert.Parameters["@JIR"].Value = jir ?? "";
                CmdInsert.Parameters["@VrijemeOdgovora"].Value = DateTime.Now;
                CmdInsert.Parameters["@ZastKod"].Value = ZastKod ?? "";
                CmdInsert.ExecuteNonQuery();
                Veza.Close();
            }
        }



        /// <summary>
        /// Loads the fiscal settings from the KonfigFiskal table into Klasa, points cis at the
        /// configured URL, and refreshes the count of unfiscalized receipts. Klasa.Veza must
        /// already hold a working connection string.
        /// </summary>
        public static void KonfigFiskal()
        {
            string URLString = "";
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                int uSustavuPDV = 0;
                string Upit = "Select * from KonfigFiskal";
                OleDbCommand CmdSelect = new OleDbCommand(Upit, Veza);
                Veza.Open();
                OleDbDataReader citac = CmdSelect.ExecuteReader();

                // Every row is read and each one overwrites the previous values, so the last row
                // wins. An error in one row shows a warning, and values assigned before the error
                // in that row are kept.
                while (citac.Read())
                {
                    try
                    {
                        Klasa.Slijednost = citac["Slijednost"].ToString();
                        uSustavuPDV = Convert.ToInt32(citac["UsustavuPDV"]);
                        Klasa.BrojBlagajne = citac["BrojBlagajne"].ToString();
                        Klasa.Prostor = citac["Prostor"].ToString().ToUpper();
                        URLString = citac["Url"].ToString();
                        // Any non-zero UsustavuPDV value means "in the VAT system".
                        if (uSustavuPDV == 0)
                        {
                            Klasa.USustavuPDV = false;
                        }
                        else
                        {
                            Klasa.USustavuPDV = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Provjerite fiskalnu konfiguraciju\n\u000C Fiskalizacija vjerojatno ne radi");
                    }
                }
            }
            // Set after the reader loop. With an empty table the URL becomes "".
            cis.CisUrl = URLString;
            // Runs after the settings load because the query it picks depends on
            // Klasa.TransFiskal.
            BrojNefiskaliziranih();
        }

        /// <summary>
        /// Counts FiskalPROMET rows whose JIR is not exactly 36 characters long and stores the
        /// count in Klasa.BrojNefiskaliziranih. An empty JIR or "." counts as not fiscalized.
        /// </summary>
        public static void BrojNefiskaliziranih()
        {
            // A 36-character JIR is taken as fiscalized. Rows are ordered by id, but only the
            // count is used.
            string Upit = " select * from Fiskalpromet where len(jir)<>36  order by FiskalPrometID";
            // When TransFiskal is off, rows with payment code T are left out, since FiskalniRacun
            // stores those with "." as JIR and never sends them.
            if (!Klasa.TransFiskal)
            {
                Upit = " select * from Fiskalpromet where len(jir)<>36  and Sredstvo <>'T' order by FiskalPrometID";
            }
            DataTable Naknadno;
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(Upit, Veza);
                var Dataset = new DataSet();
                Adapter.Fill(Dataset, "Naknadne");
                Naknadno = Dataset.Tables["Naknadne"];
            }
            // The whole result set is loaded just to count it, so the cost grows with the number
            // of unfiscalized rows.
            Klasa.BrojNefiskaliziranih = Naknadno.Rows.Count;
        }

        /// <summary>
        /// Double-based version of ZapisPropalihPokusaja, used by FiskalniRacun. Only the total is
        /// stored, with no base, rate or VAT columns. The UUID goes to the UuID column.
        /// </summary>
        private static void FiskalniZapisPropalihPokusaja(string brojracuna, DateTime vrijemeizdavanja, string prostor, string blagajna, string blagajnik, double iznos, string uuid, string zastKod, string jir, string sifragreske, string porukagreske, DateTime vrijemezahtjeva, string BrojParagona)
        {
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                string upitRacun2 = "Insert into PROPALI(BrojRacuna, VrijemeIzdavanja,Prostor, Blagajna,Blagajnik,Iznos,UuID,ZastKod,JIR,SifraGreske,PorukaGreske,VrijemeZahtjeva,VrijemeOdgovora,BrojParagona)  Values( @BrojRacuna, @VrijemeIzdavanja,@Prostor, @Blagajna,@Blagajnik,@Iznos,@UuID,@ZastKod,@JIR,@SifraGreske,@PorukaGreske,@VrijemeZahtjeva,@VrijemeOdgovora,@BrojParagona)";
                OleDbCommand INSERTUPIT = new OleDbCommand(upitRacun2, Veza);


                INSERTUPIT.Parameters.Add("@BrojRacuna", OleDbType.Integer);
                INSERTUPIT.Parameters.Add("@VrijemeIzdavanja", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@Prostor", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajna", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajnik", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Iznos", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@UuID", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@ZastKod", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@JIR", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@SifraGreske", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@PorukaGreske", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@VrijemeZahtjeva", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@VrijemeOdgovora", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@BrojParagona", OleDbType.Char);

                int br = 0;
                if (!int.TryParse(brojracuna, out br))
                {
                    MessageBox.Show("Zapis propalih pokušaja fiskalizacije -Greška broja računa = " + brojracuna);
                }

                INSERTUPIT.Parameters["@BrojRacuna"].Value = br;
                INSERTUPIT.Parameters["@VrijemeIzdavanja"].Value = vrijemeizdavanja;
                INSERTUPIT.Parameters["@Prostor"].Value = prostor;
                INSERTUPIT.Parameters["@Blagajna"].Value = blagajna;
                INSERTUPIT.Parameters["@Blagajnik"].Value = blagajnik;
                INSERTUPIT.Parameters["@Iznos"].Value = iznos;
                INSERTUPIT.Parameters["@UuID"].Value = uuid;
                INSERTUPIT.Parameters["@ZastKod"].Value = zastKod;
                INSERTUPIT.Parameters["@JIR"].Value = jir;
                INSERTUPIT.Parameters["@SifraGreske"].Value = sifragreske;
                INSERTUPIT.Parameters["@PorukaGreske"].Value = porukagreske;
                INSERTUPIT.Parameters["@VrijemeZahtjeva"].Value = vrijemezahtjeva;

                INSERTUPIT.Parameters["@BrojParagona"].Value = BrojParagona;
                // Same rule as in ZapisPropalihPokusaja: NULL response time when there is no error
                // code, otherwise the current time.
                if (string.IsNullOrWhiteSpace(sifragreske))
                {
                    INSERTUPIT.Parameters["@VrijemeOdgovora"].Value = DBNull.Value;
                }
                else
                {
                    INSERTUPIT.Parameters["@VrijemeOdgovora"].Value = DateTime.Now;
                }
                try
                {
                    Veza.Open();
                    INSERTUPIT.ExecuteNonQuery();
                    Veza.Close();

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Double-based version of ZapisZahtjeva, used by FiskalniRacun. Only the total is stored,
        /// with no base, rate or VAT columns. Database errors are not caught and reach the caller.
        /// </summary>
        private static void FiskalniZapisZahtjeva(string brojracuna, DateTime vrijemeizdavanja, string prostor, string blagajna, string blagajnik, double iznos, string Sredstvo, string uuid, string zastKod, string jir, bool naknadnadostava, DateTime vrijemezahtjeva, DateTime vrijemeodgovora, string BrojParagona)
        {
            using (OleDbConnection Veza = new OleDbConnection(Klasa.Veza))
            {
                string upitRacun2 = "Insert into FiskalPROMET(BrojRacuna, VrijemeIzdavanja,Prostor, Blagajna,Blagajnik,Iznos,Sredstvo,UuID,ZastKod,JIR,NaknadnaDostava,VrijemeZahtjeva,VrijemeOdgovora, Slijednost,USustavuPDV, BrojParagona)  Values( @BrojRacuna, @VrijemeIzdavanja,@Prostor, @Blagajna,@Blagajnik,@Iznos,@Sredstvo,@UuID,@ZastKod,@JIR,@NaknadnaDostava, @VrijemeZahtjeva,@VrijemeOdgovora, @Slijednost,@USustavuPDV,@BrojParagona)";
                OleDbCommand INSERTUPIT = new OleDbCommand(upitRacun2, Veza);
                INSERTUPIT.Parameters.Add("@BrojRacuna", OleDbType.Integer);
                INSERTUPIT.Parameters.Add("@VrijemeIzdavanja", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@Prostor", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajna", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Blagajnik", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@Iznos", OleDbType.Currency);
                INSERTUPIT.Parameters.Add("@Sredstvo", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@UuID", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@ZastKod", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@JIR", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@NaknadnaDostava", OleDbType.Boolean);
                INSERTUPIT.Parameters.Add("@VrijemeZahtjeva", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@VrijemeOdgovora", OleDbType.Date);
                INSERTUPIT.Parameters.Add("@Slijednost", OleDbType.Char);
                INSERTUPIT.Parameters.Add("@USustavuPDV", OleDbType.Boolean);
                INSERTUPIT.Parameters.Add("@BrojParagona", OleDbType.Char);

                // A receipt number that is not an integer is stored as 0 after the warning.
                int br = 0;
                if (!int.TryParse(brojracuna, out br))
                {
                    MessageBox.Show("Fiskalizacija PROMET -Greška Broja računa= " + brojracuna);
                }



                INSERTUPIT.Parameters["@BrojRacuna"].Value = br;
                INSERTUPIT.Parameters["@VrijemeIzdavanja"].Value = vrijemeizdavanja;
                INSERTUPIT.Parameters["@Prostor"].Value = prostor;
                INSERTUPIT.Parameters["@Blagajna"].Value = blagajna;
                INSERTUPIT.Parameters["@Blagajnik"].Value = blagajnik;
                INSERTUPIT.Parameters["@Iznos"].Value = iznos;
                INSERTUPIT.Parameters["@Sredstvo"].Value = Sredstvo;
                INSERTUPIT.Parameters["@UuID"].Value = uuid;
                INSERTUPIT.Parameters["@ZastKod"].Value = zastKod;
                INSERTUPIT.Parameters["@JIR"].Value = jir;
                INSERTUPIT.Parameters["@NaknadnaDostava"].Value = naknadnadostava;
                INSERTUPIT.Parameters["@VrijemeZahtjeva"].Value = vrijemezahtjeva;
                INSERTUPIT.Parameters["@vrijemeodgovora"].Value = vrijemeodgovora;
                INSERTUPIT.Parameters["@Slijednost"].Value = Klasa.Slijednost;
                INSERTUPIT.Parameters["@USustavuPDV"].Value = Klasa.USustavuPDV;
                INSERTUPIT.Parameters["@BrojParagona"].Value = BrojParagona;

                // Throws to FiskalniRacun's caller if the insert fails. On the success path this
                // comes after the CIS has already issued a JIR.
                Veza.Open();
                INSERTUPIT.ExecuteNonQuery();
                Veza.Close();
            }
        }


    }
}
