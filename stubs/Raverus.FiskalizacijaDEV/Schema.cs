// Stand-in for the request types of Raverus.FiskalizacijaDEV, which no registry serves: the
// members FiskalnaKlasa sets, named as the CIS schema names the elements they become.
using System.Collections.Generic;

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
        public object Item;
    }

    public class PoslovniProstorType
    {
        public string Oib, OznPoslProstora, RadnoVrijeme, DatumPocetkaPrimjene;
        public AdresniPodatakType AdresniPodatak;
        public OznakaZatvaranjaType OznakaZatvaranja;
        public bool OznakaZatvaranjaSpecified;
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
        public string Oib, DatVrijeme, IznosUkupno, OibOper, ParagonBrRac, ZastKod;
        public bool USustPdv, NakDost;
        public OznakaSlijednostiType OznSlijed;
        public BrojRacunaType BrRac;
        public List<PorezType> Pdv = new List<PorezType>();
        public List<PorezType> Pnp = new List<PorezType>();
        public NacinPlacanjaType NacinPlac;
    }
}
