/*
 * A form showing fixed help text in a read-only, scrolling box.
 */
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmPomoc : Form
    {
        public FrmPomoc()
        {
            InitializeComponent();
        }
    }
}
