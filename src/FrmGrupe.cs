/*
 * Edits the Grupe table through the inherited FrmTablica form.
 */
namespace Butiga
{
    public partial class FrmGrupe : FrmTablica
    {
        public FrmGrupe()
        {
            InitializeComponent();
            Tablica = "Grupe";
        }
    }
}
