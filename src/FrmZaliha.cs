using System;
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmZaliha : FrmStavke
    {
        public FrmZaliha()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Per item of Robe: received (Primke) less sold (Racuni) less used (Materijali). Each
        /// item also brings a row of zeros, so that an item with no movement shows 0.
        /// </summary>
        private void FrmZaliha_Load(object sender, EventArgs e)
        {
            Prikazi("Select r.Barkod, r.Naziv, Sum(u.P) as Primljeno, Sum(u.S) as Prodano, Sum(u.U) as Utroseno, Sum(u.P-u.S-u.U) as Zaliha " +
                "from Robe r inner join (Select Barkod, 0.0 as P, 0.0 as S, 0.0 as U from Robe union all Select Barkod, Kolicina, 0.0, 0.0 from Primke " +
                "union all Select Barkod, 0.0, Kolicina, 0.0 from Racuni union all Select Barkod, 0.0, 0.0, Kolicina from Materijali) u on r.Barkod=u.Barkod " +
                "group by r.RobaID, r.Barkod, r.Naziv order by r.Naziv");
        }
    }
}
