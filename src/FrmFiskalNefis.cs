/*
 * Finds receipts in FiskalPromet whose JIR is not 36 characters long and sends each one again for
 * fiscalization, showing how many remain unfiscalized when the form appears and after each run.
 * The click handler builds a number/premises/till/year key for each listed row and hands it to
 * Fiskaliziraj. Fiskaliziraj loads that receipt's lines from Racuni, totals them, gets a tax table
 * from Klasa.ObracunPoreza and calls FiskalnaKlasa.FiskalniRacun. The Konekt, Adapter and Ds
 * fields are replaced for each query, and each connection is closed by its using block before the
 * next one opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Butiga
{
  public partial class FrmFiskalNefis : Form
{
      public FrmFiskalNefis()
{
    InitializeComponent();
}

private void buttonKraj_Click(object sender, EventArgs e)
{
    Close();
}

OleDbConnection Konekt;
OleDbDataAdapter Adapter;
DataSet Ds;
/// <summary>
/// Holds the tax table that Klasa.ObracunPoreza returns for the current receipt; it is passed
/// unchanged to FiskalnaKlasa.FiskalniRacun.
/// </summary>
private double[,] PoljePoreza;


private void buttonFiskaliziraj_Click(object sender, EventArgs e)
{
    // The cashier OIB must be exactly 11 characters long; if it is not, nothing is queried or
    // sent.
    if (Klasa.Oib.Length != 11)
    {
        MessageBox.Show("Oib blagajnika nije dobar! Prijavite se u sustav!!");
        return;
    }
    label2.Text = "Radim";
    string brojracuna = "";
    string prostor = "";
    string blagajna = "";
    DateTime datum = default(DateTime);
    int godina = 0;
    // Any row whose JIR is not 36 characters long counts as unfiscalized; when Klasa.TransFiskal
    // is off, rows with Sredstvo 'T' are left out as well.
    string zapis = "Select BrojRacuna, Blagajna, Prostor, VrijemeIzdavanja from FiskalPromet Where len(jir)<>36";
    if (!Klasa.TransFiskal)
    {
        zapis = "Select BrojRacuna, Blagajna, Prostor, VrijemeIzdavanja from FiskalPromet Where len(jir)<>36 and Sredstvo <>'T'";
    }

    using (Konekt = new OleDbConnection(Klasa.Veza))
    {
        Adapter = new OleDbDataAdapter(zapis, Konekt);
        DataSet ds = new DataSet();
        Adapter.Fill(ds, "FS");

        for (int i = 0; i < ds.Tables["FS"].Rows.Count; i++)
        {
            brojracuna = ds.Tables["FS"].Rows[i]["BrojRacuna"].ToString();
            prostor = ds.Tables["FS"].Rows[i]["Prostor"].ToString();
            blagajna = ds.Tables["FS"].Rows[i]["Blagajna"].ToString();
            datum = Convert.ToDateTime(ds.Tables["FS"].Rows[i]["VrijemeIzdavanja"]);
            godina = datum.Year;
            // The year is stored as year minus 2000, the same key form that FrmRacuniPregled
            // builds; it must match the Racun column in Racuni, or Fiskaliziraj reports that the
            // receipt was not found.
            godina = godina - 2000;
            string Racun = brojracuna + "/" + prostor + "/" + blagajna + "/" + godina;
            Fiskaliziraj(Racun);
        }

    }
    label2.Text = "Gotovo";
    // The count is refreshed only after every listed receipt has been tried.
    FiskalnaKlasa.BrojNefiskaliziranih();
    textBox1.Text = Klasa.BrojNefiskaliziranih.ToString();
}

/// <summary>
/// brojracuna is the Broj/Prostor/Blagajna/YY key of a single receipt.
/// </summary>
void Fiskaliziraj(string brojracuna)
{
    double Ukupno = 0;
    DateTime Datum;
    Datum = default(DateTime);
    string sredstvo = "";
    string zap = "Select * from Racuni where Racun=@Racun";
    using (Konekt = new OleDbConnection(Klasa.Veza))
    {
        Adapter = new OleDbDataAdapter(zap, Konekt);
        Adapter.SelectCommand.Parameters.AddWithValue("@Racun", brojracuna);
        Ds = new DataSet();
        Adapter.Fill(Ds, "Racuni");
    }
    if (Ds.Tables["Racuni"].Rows.Count == 0)
    {
        System.Windows.Forms.MessageBox.Show("Nije nađen račun br: " + brojracuna);
        return;
    }
    // Ukupno sums Iznos over all lines, while Sredstvo and Datum are overwritten on each row, so
    // only the last row's values reach the request.
    for (int i = 0; i < Ds.Tables["Racuni"].Rows.Count; i++)
    {
        Ukupno = Ukupno + Convert.ToDouble(Ds.Tables["Racuni"].Rows[i]["Iznos"]);
        sredstvo = Ds.Tables["Racuni"].Rows[i]["Sredstvo"].ToString();
        Datum = Convert.ToDateTime(Ds.Tables["Racuni"].Rows[i]["Datum"]);
    }
    zap = "SELECT Racuni.Pdv, sum(Racuni.PdvIznos) AS PdvIznos, Racuni.PorezPot, sum( Racuni.PorezPotIznos) AS PorezPotIznos, sum( Racuni.Osnovica) AS Osnovica, sum( Racuni.Iznos) AS Ukupno FROM Racuni where Racun=@Racun  GROUP BY Pdv, PorezPot";
    using (Konekt = new OleDbConnection(Klasa.Veza))
    {
        Adapter = new OleDbDataAdapter(zap, Konekt);
        Adapter.SelectCommand.Parameters.AddWithValue("@Racun", brojracuna);
        Adapter.Fill(Ds, "Sume");
    }

    PoljePoreza = null;
    PoljePoreza = Klasa.ObracunPoreza(brojracuna);
    // Without a tax table the receipt is skipped with no message and is not counted as failed.
    if (PoljePoreza == null)
    {
        return;
    }

    string odgovor = "";
    string[] dijelovi = brojracuna.Split('/');
    string vrstaracuna = "";
    // The payment method maps to a one-letter type: GOTOVINA gives G, OSTALO gives O,
    // TRANSAKCIJSKI RACUN gives T, and any other value, including empty, stays K.
    vrstaracuna = "K";
    if (sredstvo == "GOTOVINA")
    {
        vrstaracuna = "G";
    }
    if (sredstvo == "OSTALO")
    {
        vrstaracuna = "O";
    }
    if (sredstvo == "TRANSAKCIJSKI RACUN")
    {
        vrstaracuna = "T";
    }
    try
    {
        // The number, premises and till are sent as the key holds them, the receipt's own.
        odgovor = FiskalnaKlasa.FiskalniRacun(Klasa.OibFirme, Klasa.USustavuPDV, Datum, dijelovi[0], dijelovi[1], dijelovi[2], Klasa.Slijednost, PoljePoreza, Ukupno, vrstaracuna, Klasa.Oib, true, "0");
        // The response is split on ';' with the JIR first and the protection code second; a
        // response with no ';' throws here and is treated as a failed fiscalization.
        string[] odgovori = odgovor.Split(';');
        string zastKod = odgovori[1];
        string jir = odgovori[0];

    }
    catch
    {
        // Any exception from the call or from reading the response adds one to
        // Klasa.BrojNefiskaliziranih.
        Klasa.BrojNefiskaliziranih = Klasa.BrojNefiskaliziranih + 1;
        MessageBox.Show(" Nije prošla fiskalizacija racuna " + brojracuna);

    }

}
private void FrmFiskalNefis_Shown(object sender, EventArgs e)
{
    FiskalnaKlasa.BrojNefiskaliziranih();
    textBox1.Text = Klasa.BrojNefiskaliziranih.ToString();
}

    }
}
