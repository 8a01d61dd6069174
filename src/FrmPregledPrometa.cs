/*
 * Sums quantity and amount of Racuni rows per barcode and name, ordered by name.
 */
namespace Butiga
{
    /// <summary>Per item, the quantity and amount sold.</summary>
    public partial class FrmPregledPrometa : FrmPregled
    {
        public FrmPregledPrometa()
        {
            Naslov("Promet po artiklima");
            // The date range includes its start and excludes its end.
            Upit = "Select Barkod, Naziv, Sum(Kolicina) AS Kolicina, Sum(Iznos) AS Iznos from Racuni where Datum >= ? and Datum < ? GROUP BY Barkod, Naziv ORDER BY Naziv";
        }
    }
}
