// SHELL: to be written (fiscalization stand-in).
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Raverus.FiskalizacijaDEV.Schema;

namespace Raverus.FiskalizacijaDEV
{
    public enum TipDokumentaEnum { Racun, PoslovniProstor }

    public class CentralniInformacijskiSustav
    {
        public int TimeOut;
        public string CisUrl, NazivMapeOdgovor, NazivMapeZahtjev;
        public bool Echo() { throw new NotImplementedException(); }
        public XmlDocument PosaljiRacun(RacunType racun, string certifikat) { throw new NotImplementedException(); }
        public XmlDocument PosaljiPoslovniProstor(PoslovniProstorType prostor, string certifikat) { throw new NotImplementedException(); }
    }

    public static class XmlDokumenti
    {
        public static string DohvatiJir(XmlDocument d) { throw new NotImplementedException(); }
        public static string DohvatiUuid(XmlDocument d, TipDokumentaEnum t) { throw new NotImplementedException(); }
        public static string DohvatiSifruGreske(XmlDocument d, TipDokumentaEnum t) { throw new NotImplementedException(); }
        public static string DohvatiPorukuGreske(XmlDocument d, TipDokumentaEnum t) { throw new NotImplementedException(); }
    }
}

namespace Raverus.FiskalizacijaDEV.PopratneFunkcije
{
    public static class Potpisivanje
    {
        public static X509Certificate2 DohvatiCertifikat(string ime) { throw new NotImplementedException(); }
    }

    public static class Razno
    {
        public static string FormatirajDatum(DateTime d) { throw new NotImplementedException(); }
    }
}
