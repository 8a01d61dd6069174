/*
 * Edits the Operateri table, naming Oib as the OIB column.
 */
namespace Butiga
{
    public partial class FrmOperateri : FrmTablica
    {
        public FrmOperateri()
        {
            InitializeComponent();
            Tablica = "Operateri";
            StupacOib = "Oib";
        }
    }
}
