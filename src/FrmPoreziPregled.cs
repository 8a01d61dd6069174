namespace Butiga
{
    /// <summary>Per VAT rate, then per consumption-tax rate above zero, the base and the tax.</summary>
    public partial class FrmPoreziPregled : FrmPregled
    {
        public FrmPoreziPregled()
        {
            Naslov("Pregled poreza");
            Upit = "Select 'PDV' AS Porez, Pdv AS Stopa, Sum(Osnovica) AS Osnovica, Sum(PdvIznos) AS Iznos from Racuni where Datum >= ? and Datum < ? GROUP BY Pdv" +
                " UNION ALL Select 'PNP', PorezPot, Sum(Osnovica), Sum(PorezPotIznos) from Racuni where Datum >= ? and Datum < ? and PorezPot > 0 GROUP BY PorezPot ORDER BY Porez, Stopa";
        }
    }
}
