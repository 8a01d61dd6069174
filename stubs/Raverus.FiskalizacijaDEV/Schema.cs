// Stand-in for the request types of Raverus.FiskalizacijaDEV, which no registry serves: the
// members FiskalnaKlasa sets, named and ordered as the CIS schema names and orders the elements
// they become (Cis.cs writes them with XmlSerializer).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Raverus.FiskalizacijaDEV.Schema
{
    public enum OznakaZatvaranjaType { Z }
    public enum OznakaSlijednostiType { N, P }
    public enum NacinPlacanjaType { G, K, C, T, O }

    public class AdresaType
    {
        public string Ulica, KucniBroj, KucniBrojDodatak, BrojPoste, Naselje, Opcina;
    }

    public class AdresniPodatakType
    {
        [XmlElement("Adresa", typeof(AdresaType))]
        public object Item;
    }

    public class PoslovniProstorType
    {
        public string Oib, OznPoslProstora;
        public AdresniPodatakType AdresniPodatak;
        public string RadnoVrijeme, DatumPocetkaPrimjene;
        public OznakaZatvaranjaType OznakaZatvaranja;
        [XmlIgnore] public bool OznakaZatvaranjaSpecified;
    }

    public class BrojRacunaType
    {
        public string BrOznRac, OznPosPr, OznNapUr;
    }

    public class PorezType
    {
        public string Stopa, Osnovica, Iznos;
    }

    public class RacunType
    {
        public string Oib;
        public bool USustPdv;
        public string DatVrijeme;
        public OznakaSlijednostiType OznSlijed;
        public BrojRacunaType BrRac;
        [XmlArrayItem("Porez")] public List<PorezType> Pdv = new List<PorezType>();
        [XmlArrayItem("Porez")] public List<PorezType> Pnp = new List<PorezType>();
        public string IznosUkupno;
        public NacinPlacanjaType NacinPlac;
        public string OibOper, ZastKod;
        public bool NakDost;
        public string ParagonBrRac;
        // The schema allows no empty list: one without rows is left out.
        public bool ShouldSerializePdv() { return Pdv.Count > 0; }
        public bool ShouldSerializePnp() { return Pnp.Count > 0; }
    }
}
