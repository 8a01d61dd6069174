/*
 * Sets the review title and query; unlike the daily review, all chosen days fold into a single
 * total per method.
 */
namespace Butiga
{
    /// <summary>Per payment method, the amount.</summary>
    public partial class FrmInkas : FrmPregled
    {
        public FrmInkas()
        {
            Naslov("Inkaso po sredstvima plaćanja");
            Upit = "Select Sredstvo, Sum(Iznos) AS Iznos from Racuni where Datum >= ? and Datum < ? GROUP BY Sredstvo ORDER BY Sredstvo";
        }
    }
}
