/*
 * Edits the Porezi table through the inherited FrmTablica form.
 */
namespace Butiga
{
    public partial class FrmPorezi : FrmTablica
    {
        public FrmPorezi()
        {
            InitializeComponent();
            Tablica = "Porezi";
        }
    }
}
