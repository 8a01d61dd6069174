namespace Butiga
{
    /// <summary>Per receipt, its date, payment method and amount.</summary>
    public partial class FrmPrometRacuna : FrmPregled
    {
        public FrmPrometRacuna()
        {
            Naslov("Promet po računima");
            Upit = "Select Racun, Min(Datum) AS Datum, Sredstvo, Sum(Iznos) AS Iznos from Racuni where Datum >= ? and Datum < ? GROUP BY Racun, Sredstvo ORDER BY Min(Datum)";
        }
    }
}
