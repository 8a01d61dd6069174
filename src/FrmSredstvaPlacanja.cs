/*
 * Points the FrmTablica base at the Sredstva table through Tablica.
 */
namespace Butiga
{
    public partial class FrmSredstvaPlacanja : FrmTablica
    {
        public FrmSredstvaPlacanja()
        {
            InitializeComponent();
            Tablica = "Sredstva";
        }
    }
}
