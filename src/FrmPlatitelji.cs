/*
 * Edits the Platitelji table, OibPlatitelja being its OIB column, and adds an Odaberi button for
 * picking a payer.
 */
using System;
using System.Data;

namespace Butiga
{
    public partial class FrmPlatitelji : FrmTablica
    {
        public FrmPlatitelji()
        {
            InitializeComponent();
            Tablica = "Platitelji";
            StupacOib = "OibPlatitelja";
        }

        /// <summary>Hands the current payer to Klasa, where FrmRacuni reads it, and closes.</summary>
        private void buttonOdaberi_Click(object sender, EventArgs e)
        {
            // A missing current row, or one not bound to a DataRowView, leaves r null.
            DataRowView r = Dg1.CurrentRow == null ? null : Dg1.CurrentRow.DataBoundItem as DataRowView;
            // A row without PlatiteljID is skipped: Convert.ToInt32 below would throw on DBNull,
            // and nothing is handed over.
            if (r == null || r["PlatiteljID"] == DBNull.Value) return;
            Klasa.OibPlatitelja = r["OibPlatitelja"].ToString();
            Klasa.NazivPlatitelja = r["Naziv"].ToString();
            Klasa.AdresaPlatitelja = r["Ulica"].ToString();
            Klasa.MjestoPlatitelja = r["Mjesto"].ToString();
            Klasa.PlatiteljTelefon = r["Telefon"].ToString();
            Klasa.PlatiteljID = Convert.ToInt32(r["PlatiteljID"]);
            Close();
        }
    }
}
