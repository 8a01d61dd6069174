// Stand-in for the tax authority's central system (CIS), its fiscalization service, for tries
// and tests: listens on http://127.0.0.1:<port>/FiskalizacijaService/ (port from the argument,
// 8449 when none) and answers the SOAP requests that the client stand-in posts. A receipt
// (RacunZahtjev) gets a new JIR and its IdPoruke back, premises (PoslovniProstorZahtjev) their
// IdPoruke, an echo its own text; an OIB that is not 11 digits gets an error and no JIR.
// Signatures are not checked. Start: mono CisServer.exe [port]; Ctrl+C ends it.
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace CisServer
{
    public class CisPosluzitelj : IDisposable
    {
        const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener slusatelj = new HttpListener();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8449;
            using (new CisPosluzitelj(port))
            {
                Console.WriteLine("CIS: http://127.0.0.1:" + port + "/FiskalizacijaService/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public CisPosluzitelj(int port)
        {
            slusatelj.Prefixes.Add("http://127.0.0.1:" + port + "/FiskalizacijaService/");
            slusatelj.Start();
            new Thread(Slusaj) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            slusatelj.Close();
        }

        void Slusaj()
        {
            while (true)
            {
                HttpListenerContext k;
                try { k = slusatelj.GetContext(); } catch { return; }
                try
                {
                    XmlDocument zahtjev = new XmlDocument();
                    zahtjev.Load(k.Request.InputStream);
                    k.Response.ContentType = "text/xml; charset=utf-8";
                    Odgovori(zahtjev).Save(k.Response.OutputStream);
                }
                catch
                {
                    k.Response.StatusCode = 500;
                }
                k.Response.Close();
            }
        }

        /// <summary>
        /// The SOAP answer to a request envelope.
        /// </summary>
        static XmlDocument Odgovori(XmlDocument d)
        {
            XmlElement zahtjev = (XmlElement)d.GetElementsByTagName("Body", Soap)[0].FirstChild;
            XmlDocument o = new XmlDocument();
            o.LoadXml("<soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body/></soap:Envelope>");
            XmlNode tijelo = o.DocumentElement.FirstChild;
            if (zahtjev.LocalName == "EchoRequest")
            {
                Dodaj(tijelo, "EchoResponse", zahtjev.InnerText);
                return o;
            }
            XmlElement odgovor = Dodaj(tijelo, zahtjev.LocalName.Replace("Zahtjev", "Odgovor"), null);
            XmlElement zaglavlje = Dodaj(odgovor, "Zaglavlje", null);
            Dodaj(zaglavlje, "IdPoruke", zahtjev.GetElementsByTagName("IdPoruke", Ns)[0].InnerText);
            Dodaj(zaglavlje, "DatumVrijeme", DateTime.Now.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture));
            foreach (XmlElement e in zahtjev.GetElementsByTagName("*"))
            {
                if (e.LocalName.StartsWith("Oib") && !Regex.IsMatch(e.InnerText, @"^\d{11}$"))
                {
                    XmlElement greska = Dodaj(Dodaj(odgovor, "Greske", null), "Greska", null);
                    Dodaj(greska, "SifraGreske", "s005");
                    Dodaj(greska, "PorukaGreske", e.LocalName + " nije ispravan: " + e.InnerText);
                    return o;
                }
            }
            if (zahtjev.LocalName == "RacunZahtjev")
                Dodaj(odgovor, "Jir", Guid.NewGuid().ToString());
            return o;
        }

        static XmlElement Dodaj(XmlNode roditelj, string ime, string tekst)
        {
            XmlElement e = (XmlElement)roditelj.AppendChild(roditelj.OwnerDocument.CreateElement("tns", ime, Ns));
            if (tekst != null)
                e.InnerText = tekst;
            return e;
        }
    }
}
