/*
 * A form holding only a docked ReportViewer, exposed as the public reportViewer1.
 */
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmIspis : Form
    {
        public FrmIspis()
        {
            InitializeComponent();
        }
    }
}
