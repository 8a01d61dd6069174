/*
 * Lists FiskalPromet records for a chosen date range in a read-only grid and opens the selected
 * receipt in FrmRacuni. Clicking a row stores its number/premises/till/year key in BrojRacuna. The
 * Detalj button passes that key to one reused FrmRacuni window and runs its search. A new search
 * clears the key so that an old selection is not carried into the details window.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
  public partial class FrmRacuniPregled : Form
    {
        public FrmRacuniPregled()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key of the clicked row; it is empty when no row is current or after a new search.
        /// </summary>
        string BrojRacuna = "";
        OleDbDataAdapter Adapter;
        OleDbConnection Konekt;
        DataSet Ds;
        DateTime Dan1, Dan2;
        /// <summary>
        /// One details window is kept and created again only after it has been closed and disposed.
        /// </summary>
        FrmRacuni frmRacuni;
        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonTrazi_Click(object sender, EventArgs e)
        {
            BrojRacuna = "";
            Dan1 = Dtp1.Value.Date;
            Dan2 = Dtp2.Value.Date;
            Ds = new DataSet();
            // The date range is inclusive at both ends, and the time part of each picker value is
            // dropped.
            string sql = "Select BrojRacuna, VrijemeIzdavanja, Blagajna, Blagajnik,Prostor,Sredstvo, Iznos, Jir, ZastKod, NaknadnaDostava, VrijemeZahtjeva, VrijemeOdgovora from FiskalPromet where danas >=@Dan1 and danas <=@Dan2 order by brojRacuna";
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Adapter = new OleDbDataAdapter(sql, Konekt);
                // OleDb binds parameters by position, not by name, so they must be added in the
                // order @Dan1 and @Dan2 appear in the SQL.
                Adapter.SelectCommand.Parameters.Add("@Dan1", OleDbType.Date);
                Adapter.SelectCommand.Parameters.Add("@Dan2", OleDbType.Date);
                Adapter.SelectCommand.Parameters["@Dan1"].Value = Dan1;
                Adapter.SelectCommand.Parameters["@Dan2"].Value = Dan2;

                Adapter.Fill(Ds, "FiskalPromet");
            }
            Dg1.DataSource = Ds.Tables["FiskalPromet"];
            // Mono sizes AllCells columns to their headers alone when the rows are bound.
            Dg1.AutoResizeColumns();
     
        }

        private void FrmRacuniPregled_Load(object sender, EventArgs e)
        {
            Dtp1.Value = DateTime.Now;
            Dtp2.Value = DateTime.Now;
            // Mono does not grow AllCells rows to fit their 12-point text, and draws no text that
            // does not fit.
            Dg1.RowTemplate.Height = 28;
            Dan1 = Dtp1.Value.Date;
            Dan2 = Dtp2.Value.Date;
        }

        private void FrmRacuniPregled_Resize(object sender, EventArgs e)
        {
            // Keeps the grid 30 pixels narrower than the form, with its bottom 30 pixels above the
            // form's bottom edge.
            Dg1.Width = this.Width-30;
            Dg1.Height = this.Height -Dg1.Top- 30;
        }

        private void buttonDetalj_Click(object sender, EventArgs e)
        {
            if ((frmRacuni == null) || (frmRacuni.IsDisposed))
            {
                frmRacuni = new FrmRacuni();
                // The details window opens under the same MDI parent as this form.
                frmRacuni.MdiParent = this.ParentForm;
            }
            frmRacuni.Show();
            // The key is written into the details form and its search handler is called directly,
            // so the receipt shows without another click.
            frmRacuni.textBox1.Text = BrojRacuna;
            frmRacuni.buttontrazi_Click(this, null);
            frmRacuni.Focus();
        }

        private void Dg1_Click(object sender, EventArgs e)
        {
            BrojRacuna = "";
            if (Dg1.CurrentRow == null)
            {
                return;
            }
            string brojracuna = Dg1.CurrentRow.Cells["BrojRacuna"].Value.ToString();
            string prostor = Dg1.CurrentRow.Cells["Prostor"].Value.ToString();
            string blagajna = Dg1.CurrentRow.Cells["Blagajna"].Value.ToString();
            DateTime datum = Convert.ToDateTime(Dg1.CurrentRow.Cells["VrijemeIzdavanja"].Value);
            int godina = datum.Year;
            // This is the same key form used by the fiscalization run: number 15, premises 1, till
            // 2, issued in year 2000+y, gives 15/1/2/y.
            godina = godina - 2000;
            BrojRacuna = brojracuna + "/" + prostor + "/" + blagajna + "/" + godina.ToString();
        }
    }
}
