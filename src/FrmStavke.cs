using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
    /// <summary>
    /// The shape that the stock and till forms share: a title, Kraj and a grid filled from one
    /// query; each form adds its own boxes and buttons above the grid.
    /// </summary>
    public partial class FrmStavke : Form
    {
        protected OleDbConnection Konekt;

        public FrmStavke()
        {
            InitializeComponent();
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>A command on Konekt, the values bound in order to its ? placeholders.</summary>
        protected OleDbCommand Naredba(string sql, params object[] vrijednosti)
        {
            OleDbCommand Koma = new OleDbCommand(sql, Konekt);
            foreach (object v in vrijednosti) Koma.Parameters.AddWithValue("?", v);
            return Koma;
        }

        /// <summary>The number in a box; when there is none, says so and gives false.</summary>
        protected bool Broj(TextBox polje, string naziv, out double broj)
        {
            if (double.TryParse(polje.Text, out broj)) return true;
            MessageBox.Show(naziv + " mora biti broj");
            return false;
        }

        /// <summary>Shows the result of a query in the grid and returns it.</summary>
        protected DataTable Prikazi(string sql, params object[] vrijednosti)
        {
            DataTable Tablica = new DataTable();
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                new OleDbDataAdapter(Naredba(sql, vrijednosti)).Fill(Tablica);
            }
            Dg1.DataSource = Tablica;
            Dg1.AutoResizeColumns();
            return Tablica;
        }

        /// <summary>
        /// Gives out the next number of a numbers table (BrojeviPrimki, BrojeviZakljucka,
        /// BrojeviRazduzenja): the highest given so far + 1, or 1 when none was given. Konekt
        /// must be open.
        /// </summary>
        protected int SljedeciBroj(string tablica)
        {
            object broj = Naredba("Select Max(Broj) from " + tablica).ExecuteScalar();
            return broj == DBNull.Value ? 1 : Convert.ToInt32(broj) + 1;
        }
    }
}
