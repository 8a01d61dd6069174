using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
    /// <summary>
    /// The reviews' common shape: two dates, both days included, Traži fills the grid from Upit.
    /// Each '?' of Upit takes, in turn, the first day and the day after the last.
    /// </summary>
    public partial class FrmPregled : Form
    {
        protected string Upit = "";
        OleDbDataAdapter Adapter;
        OleDbConnection Konekt;
        DataSet Ds;
        DateTime Dan1, Dan2;

        public FrmPregled()
        {
            InitializeComponent();
        }

        protected void Naslov(string naslov)
        {
            Text = naslov;
            label3.Text = naslov;
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonTrazi_Click(object sender, EventArgs e)
        {
            Dan1 = Dtp1.Value.Date;
            Dan2 = Dtp2.Value.Date.AddDays(1);
            Ds = new DataSet();
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Adapter = new OleDbDataAdapter(Upit, Konekt);
                for (int i = 0; i < Upit.Split('?').Length - 1; i++)
                    Adapter.SelectCommand.Parameters.AddWithValue(i % 2 == 0 ? "@Dan1" : "@Dan2", i % 2 == 0 ? Dan1 : Dan2);
                Adapter.Fill(Ds, "Pregled");
            }
            Dg1.DataSource = Ds.Tables["Pregled"];
            // Mono sizes AllCells columns to their headers alone when the rows are bound.
            Dg1.AutoResizeColumns();
        }

        private void FrmPregled_Load(object sender, EventArgs e)
        {
            Dtp1.Value = DateTime.Now;
            Dtp2.Value = DateTime.Now;
        }

        private void FrmPregled_Resize(object sender, EventArgs e)
        {
            Dg1.Width = this.Width - 30;
            Dg1.Height = this.Height - Dg1.Top - 30;
        }
    }
}
