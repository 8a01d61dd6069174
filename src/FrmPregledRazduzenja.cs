/*
 * Lists number, date, cashier and amount of Razduzenje rows ordered by number, for dates from the
 * range's start up to but not including its end.
 */
namespace Butiga
{
    /// <summary>The discharges made in the dates.</summary>
    public partial class FrmPregledRazduzenja : FrmPregled
    {
        public FrmPregledRazduzenja()
        {
            Naslov("Pregled razduženja");
            Upit = "Select BrojRazduzenja, Datum, Blagajnik, Iznos from Razduzenje where Datum >= ? and Datum < ? ORDER BY BrojRazduzenja";
        }
    }
}
