namespace Butiga
{
    /// <summary>The till closings made in the dates.</summary>
    public partial class FrmZakljucakPregled : FrmPregled
    {
        public FrmZakljucakPregled()
        {
            Naslov("Pregled zaključaka kase");
            Upit = "Select Broj, Datum, Iznos from BrojeviZakljucka where Datum >= ? and Datum < ? ORDER BY Broj";
        }
    }
}
