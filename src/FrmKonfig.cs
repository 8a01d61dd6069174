/*
 * Edits the Konfig table with KonfigID and BD hidden and OibFirme as the OIB column; its
 * Spremljeno hook calls Klasa.Konfiguracija.
 */
namespace Butiga
{
    public partial class FrmKonfig : FrmTablica
    {
        public FrmKonfig()
        {
            InitializeComponent();
            Tablica = "Konfig";
            Skriveni = new[] { "KonfigID", "BD" };
            StupacOib = "OibFirme";
        }

        protected override void Spremljeno()
        {
            Klasa.Konfiguracija();
        }
    }
}
