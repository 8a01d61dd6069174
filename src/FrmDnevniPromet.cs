/*
 * Gives the shared date-range review a title and query; DateValue drops the time, so one day's
 * receipts form one group per method.
 */
namespace Butiga
{
    /// <summary>Per day and payment method, the amount.</summary>
    public partial class FrmDnevniPromet : FrmPregled
    {
        public FrmDnevniPromet()
        {
            Naslov("Dnevni promet");
            Upit = "Select DateValue(Datum) AS Dan, Sredstvo, Sum(Iznos) AS Iznos from Racuni where Datum >= ? and Datum < ? GROUP BY DateValue(Datum), Sredstvo ORDER BY DateValue(Datum), Sredstvo";
        }
    }
}
