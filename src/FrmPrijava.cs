/*
 * Fills the operator drop-down when the form loads, then checks the selected OperaterID and typed
 * Sifra with one parameterized query. A miss clears the password box and leaves the form open.
 * Each handler opens its own connection from Klasa.Veza and overwrites the shared Konekt, Adapter
 * and Ds fields, so they hold only the latest query.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Butiga
{
    /// <summary>
    /// The operator's login: on a matching Sifra the operator's name, ID, OIB and rights are set in
    /// Klasa. The form may be closed without a login.
    /// </summary>
    public partial class FrmPrijava : Form
    {
        OleDbConnection Konekt;
        OleDbDataAdapter Adapter;
        DataSet Ds;

        public FrmPrijava()
        {
            InitializeComponent();
        }

        private void FrmPrijava_Load(object sender, EventArgs e)
        {
            // Fill opens the closed connection and closes it again, and the using block disposes
            // it afterwards.
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Adapter = new OleDbDataAdapter("Select OperaterID, Operater from Operateri order by Operater", Konekt);
                Ds = new DataSet();
                Adapter.Fill(Ds, "Operateri");
            }
            comboBoxOperater.DisplayMember = "Operater";
            comboBoxOperater.ValueMember = "OperaterID";
            comboBoxOperater.DataSource = Ds.Tables["Operateri"];
        }

        private void buttonPrijava_Click(object sender, EventArgs e)
        {
            // Nothing is selected when Operateri has no rows, so the click then does nothing.
            if (comboBoxOperater.SelectedValue == null) return;
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Adapter = new OleDbDataAdapter("Select * from Operateri where OperaterID=? and Sifra=?", Konekt);
                // OleDb binds parameters by position, not by name, so they must be added in the
                // order of the ? marks.
                Adapter.SelectCommand.Parameters.AddWithValue("@OperaterID", comboBoxOperater.SelectedValue);
                Adapter.SelectCommand.Parameters.AddWithValue("@Sifra", textBoxSifra.Text);
                Ds = new DataSet();
                Adapter.Fill(Ds, "Prijava");
            }
            if (Ds.Tables["Prijava"].Rows.Count == 0)
            {
                MessageBox.Show("Pogrešna šifra. Pokušajte ponovo");
                textBoxSifra.Text = "";
                return;
            }
            // If several rows match the ID and Sifra, the first one is used.
            DataRow red = Ds.Tables["Prijava"].Rows[0];
            Klasa.Operater = red["Operater"].ToString();
            Klasa.OperaterID = Convert.ToInt32(red["OperaterID"]);
            Klasa.Oib = red["Oib"].ToString();
            Klasa.NivoPrava = Convert.ToInt32(red["NivoPrava"]);
            Close();
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
