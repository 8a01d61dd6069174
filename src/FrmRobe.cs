/*
 * Shows the Robe table through FrmTablica by setting its Tablica name.
 */
namespace Butiga
{
    public partial class FrmRobe : FrmTablica
    {
        public FrmRobe()
        {
            InitializeComponent();
            Tablica = "Robe";
        }
    }
}
