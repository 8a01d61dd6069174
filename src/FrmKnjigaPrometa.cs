/*
 * Sets the review title and a daily query that splits each day's total into GOTOVINA and every
 * other method, so Gotovina plus Ostalo equals Ukupno.
 */
namespace Butiga
{
    /// <summary>Per day, cash, other payment methods and the total.</summary>
    public partial class FrmKnjigaPrometa : FrmPregled
    {
        public FrmKnjigaPrometa()
        {
            Naslov("Knjiga prometa");
            Upit = "Select DateValue(Datum) AS Dan, Sum(IIF(Sredstvo='GOTOVINA', Iznos, 0)) AS Gotovina, Sum(IIF(Sredstvo='GOTOVINA', 0, Iznos)) AS Ostalo, Sum(Iznos) AS Ukupno from Racuni where Datum >= ? and Datum < ? GROUP BY DateValue(Datum) ORDER BY DateValue(Datum)";
        }
    }
}
