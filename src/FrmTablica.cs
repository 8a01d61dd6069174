using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

namespace Butiga
{
    /// <summary>
    /// Editor of one table: the grid shows Select * from Tablica, Spremi writes the rows added,
    /// changed and deleted, Kraj closes. A named editor sets Tablica, the columns it hides, the
    /// OIB column it checks and what follows a save.
    /// </summary>
    public partial class FrmTablica : Form
    {
        protected string Tablica = "";
        protected string[] Skriveni = { };
        protected string StupacOib = "";
        OleDbConnection Konekt;
        OleDbDataAdapter Adapter;
        DataTable Podaci;

        public FrmTablica()
        {
            InitializeComponent();
        }

        private void FrmTablica_Load(object sender, EventArgs e)
        {
            Puni();
        }

        void Puni()
        {
            // Mono's grid keeps a row it began on the new-row line as its new row after that row is
            // saved and the table replaced: it then takes the new table's last row for its new-row
            // line, and a Delete of that row never reaches the table.
            typeof(DataGridView).GetField("new_row_editing", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(Dg1, false);
            Podaci = new DataTable();
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Adapter = new OleDbDataAdapter("Select * from " + Tablica, Konekt);
                new OleDbCommandBuilder(Adapter);
                Adapter.Fill(Podaci);
            }
            Dg1.DataSource = Podaci;
            foreach (string s in Skriveni)
                Dg1.Columns[s].Visible = false;
        }

        private void buttonSpremi_Click(object sender, EventArgs e)
        {
            Dg1.EndEdit();
            BindingContext[Podaci].EndCurrentEdit();
            // An empty OIB is let through (not entered yet); any other must pass the check digit.
            if (StupacOib != "")
                foreach (DataRow r in Podaci.Rows)
                    if ((r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                        && r[StupacOib].ToString() != "" && !Klasa.ProvjeraOiba(r[StupacOib].ToString()))
                    {
                        MessageBox.Show("Neispravan OIB: " + r[StupacOib]);
                        return;
                    }
            // Mono's grid begins a new row as soon as it takes the focus on the new-row line: an
            // added row that holds no value is left out, not saved.
            DataTable Promjene = Podaci.GetChanges() ?? Podaci.Clone();
            foreach (DataRow r in Promjene.Select("", "", DataViewRowState.Added))
                if (Array.TrueForAll(r.ItemArray, v => v.ToString().Trim() == ""))
                    Promjene.Rows.Remove(r);
            try
            {
                using (Konekt = new OleDbConnection(Klasa.Veza))
                {
                    Adapter.SelectCommand.Connection = Konekt;
                    Adapter.Update(Promjene);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška spremanja: " + ex.Message);
                return;
            }
            Spremljeno();
            Puni();
        }

        /// <summary>What a named editor does after the rows are saved.</summary>
        protected virtual void Spremljeno() { }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
