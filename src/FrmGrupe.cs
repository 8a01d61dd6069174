// SHELL: to be written.
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmGrupe : Form
    {
    }
}
