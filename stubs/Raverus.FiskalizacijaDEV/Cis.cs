// Stand-in for Raverus.FiskalizacijaDEV, the client of the tax authority's central system (CIS),
// which no registry serves: the members FiskalnaKlasa calls. Each send writes the request in the
// CIS's form (namespace f73: a header with a new IdPoruke and the time, then the data, signed
// with the certificate), saves it in NazivMapeZahtjev, posts it in a SOAP envelope to CisUrl
// within TimeOut ms, saves the answer in NazivMapeOdgovor and returns it; no answer throws.
// A drive letter in a folder name ("C:\\Odziv") stands for the current folder: the folder
// properties give back that folder's full path, so the caller's own File calls on
// NazivMapeOdgovor + "\\RacunOdgovor.xml" find the files that were saved.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;

namespace Raverus.FiskalizacijaDEV
{
    public enum TipDokumentaEnum { Racun, PoslovniProstor }

    public class CentralniInformacijskiSustav
    {
        internal const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";
        public int TimeOut;
        public string CisUrl;
        string mapaOdgovor, mapaZahtjev;
        public string NazivMapeOdgovor { get { return mapaOdgovor; } set { mapaOdgovor = Mapa(value); } }
        public string NazivMapeZahtjev { get { return mapaZahtjev; } set { mapaZahtjev = Mapa(value); } }

        /// <summary>
        /// Sends a text of its own and is true when the CIS sends the same text back.
        /// </summary>
        public bool Echo()
        {
            string tekst = Guid.NewGuid().ToString();
            XmlDocument d = new XmlDocument();
            d.AppendChild(d.CreateElement("tns", "EchoRequest", Ns)).InnerText = tekst;
            XmlNodeList odgovor = Posalji(d, "Echo").GetElementsByTagName("EchoResponse", Ns);
            return odgovor.Count > 0 && odgovor[0].InnerText == tekst;
        }

        public XmlDocument PosaljiRacun(RacunType racun, string certifikat)
        {
            return Posalji(Zahtjev("Racun", racun, certifikat), "Racun");
        }

        public XmlDocument PosaljiPoslovniProstor(PoslovniProstorType prostor, string certifikat)
        {
            return Posalji(Zahtjev("PoslovniProstor", prostor, certifikat), "PoslovniProstor");
        }

        /// <summary>
        /// "<vrsta>Zahtjev": the header, the data as the element "<vrsta>", and an enveloped
        /// signature made with the certificate's private key.
        /// </summary>
        static XmlDocument Zahtjev(string vrsta, object podaci, string certifikat)
        {
            XmlDocument d = new XmlDocument();
            XmlElement korijen = (XmlElement)d.AppendChild(d.CreateElement("tns", vrsta + "Zahtjev", Ns));
            korijen.SetAttribute("Id", vrsta + "Zahtjev");
            XmlNode zaglavlje = korijen.AppendChild(d.CreateElement("tns", "Zaglavlje", Ns));
            zaglavlje.AppendChild(d.CreateElement("tns", "IdPoruke", Ns)).InnerText = Guid.NewGuid().ToString();
            zaglavlje.AppendChild(d.CreateElement("tns", "DatumVrijeme", Ns)).InnerText = DateTime.Now.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture);
            XmlSerializerNamespaces imena = new XmlSerializerNamespaces();
            imena.Add("tns", Ns);
            StringWriter tekst = new StringWriter();
            new XmlSerializer(podaci.GetType(), null, new Type[0], new XmlRootAttribute(vrsta) { Namespace = Ns }, Ns).Serialize(tekst, podaci, imena);
            XmlDocument dio = new XmlDocument();
            dio.LoadXml(tekst.ToString());
            korijen.AppendChild(d.ImportNode(dio.DocumentElement, true));

            X509Certificate2 cert = Potpisivanje.DohvatiCertifikat(certifikat);
            SignedXml potpis = new SignedXml(d) { SigningKey = cert.PrivateKey };
            Reference referenca = new Reference("#" + vrsta + "Zahtjev");
            referenca.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referenca.AddTransform(new XmlDsigExcC14NTransform());
            potpis.AddReference(referenca);
            potpis.KeyInfo = new KeyInfo();
            potpis.KeyInfo.AddClause(new KeyInfoX509Data(cert));
            potpis.ComputeSignature();
            korijen.AppendChild(d.ImportNode(potpis.GetXml(), true));
            return d;
        }

        XmlDocument Posalji(XmlDocument zahtjev, string vrsta)
        {
            zahtjev.Save(Datoteka(NazivMapeZahtjev, vrsta + "Zahtjev.xml"));
            XmlDocument omotnica = new XmlDocument();
            omotnica.LoadXml("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body/></soapenv:Envelope>");
            omotnica.DocumentElement.FirstChild.AppendChild(omotnica.ImportNode(zahtjev.DocumentElement, true));
            HttpWebRequest upit = (HttpWebRequest)WebRequest.Create(CisUrl);
            upit.Method = "POST";
            upit.ContentType = "text/xml; charset=utf-8";
            upit.Timeout = upit.ReadWriteTimeout = TimeOut;
            using (Stream tok = upit.GetRequestStream()) omotnica.Save(tok);
            XmlDocument odgovor = new XmlDocument();
            using (WebResponse o = upit.GetResponse()) odgovor.Load(o.GetResponseStream());
            odgovor.Save(Datoteka(NazivMapeOdgovor, vrsta + "Odgovor.xml"));
            return odgovor;
        }

        static string Mapa(string mapa)
        {
            if (Regex.IsMatch(mapa, "^[A-Za-z]:"))
                return Path.Combine(Environment.CurrentDirectory, mapa.Substring(2).Replace('\\', '/').TrimStart('/'));
            return mapa;
        }

        static string Datoteka(string mapa, string ime)
        {
            Directory.CreateDirectory(mapa);
            return Path.Combine(mapa, ime);
        }
    }

    /// <summary>
    /// Reads a CIS answer: the text of the first element of that name inside the answer to that
    /// kind of request ("<tip>Odgovor"), or "" when there is none.
    /// </summary>
    public static class XmlDokumenti
    {
        public static string DohvatiJir(XmlDocument d) { return Nadji(d, TipDokumentaEnum.Racun, "Jir"); }
        public static string DohvatiUuid(XmlDocument d, TipDokumentaEnum t) { return Nadji(d, t, "IdPoruke"); }
        public static string DohvatiSifruGreske(XmlDocument d, TipDokumentaEnum t) { return Nadji(d, t, "SifraGreske"); }
        public static string DohvatiPorukuGreske(XmlDocument d, TipDokumentaEnum t) { return Nadji(d, t, "PorukaGreske"); }

        static string Nadji(XmlDocument d, TipDokumentaEnum t, string ime)
        {
            foreach (XmlElement odgovor in d.GetElementsByTagName(t + "Odgovor", CentralniInformacijskiSustav.Ns))
                foreach (XmlElement e in odgovor.GetElementsByTagName(ime, CentralniInformacijskiSustav.Ns))
                    return e.InnerText;
            return "";
        }
    }
}

namespace Raverus.FiskalizacijaDEV.PopratneFunkcije
{
    public static class Potpisivanje
    {
        /// <summary>
        /// The certificate whose subject is ime, with its private key, from "<ime>.pfx" (empty
        /// password) in the current folder: Mono's certificate store gives no private keys.
        /// </summary>
        public static X509Certificate2 DohvatiCertifikat(string ime)
        {
            X509Certificate2 cert = new X509Certificate2(Path.Combine(Environment.CurrentDirectory, ime + ".pfx"), "", X509KeyStorageFlags.Exportable);
            if (cert.GetNameInfo(X509NameType.SimpleName, false) != ime)
                throw new CryptographicException("Certifikat nije " + ime);
            return cert;
        }
    }

    public static class Razno
    {
        public static string FormatirajDatum(DateTime d)
        {
            return d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }
    }
}
