/*
 * Looks up a receipt by its number in the OleDb database and shows its lines, its sums per VAT and
 * consumption-tax rate, a tax breakdown and the payer. It then either sends the receipt for
 * fiscalization through FiskalnaKlasa, when Klasa.PrvaFiskalizacija is set, or reads the stored
 * Jir and protective code from Fiskalpromet. The search sets the fields that printing reads: Ds,
 * PoljePoreza, Sredstvo, DatumRacuna, RacunIspostavio, Jir and ZastKod. So buttonIspis_Click only
 * prints what the last successful search loaded. Forced fiscalization works by raising the shared
 * flag around a call to that same search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Raverus.FiskalizacijaDEV;
using Microsoft.Reporting.WinForms;

namespace Butiga
{
    public partial class FrmRacuni : Form
    {
        /// <summary>
        /// The command, connection, adapter and reader are shared fields and are replaced by each
        /// query; none of them outlives the using block that owns its connection.
        /// </summary>
        OleDbCommand Koma;
        OleDbConnection Konekt;
        OleDbDataAdapter Adapter;
        OleDbDataReader Citac;
        /// <summary>
        /// Ds holds the "Racuni" table (receipt lines, always added first, so it is Tables[0]) and
        /// then "Sume"; DsP is only built and dropped inside ObracunPoreza.
        /// </summary>
        DataSet Ds, DsP;
        /// <summary>
        /// Kept between prints so one report window is reused until it is closed and disposed.
        /// </summary>
        FrmIspis frmIspis;
        /// <summary>
        /// Stays a field, so its value carries over from one print to the next unless a print
        /// assigns it again.
        /// </summary>
        string Klauzula = "";
        private string BrojRacuna = "";
        private int BrojRedovaPDV, BrojRedovaPnP;
        private string ZastKod = "";
        private string Jir = "";
        private double Ukupno = 0;
        private DateTime DatumRacuna;
        /// <summary>
        /// Each row is {rate, base, tax amount}, in columns 0, 1 and 2; it comes from the last
        /// search and is read when printing.
        /// </summary>
        private double[,] PoljePoreza;
        string Sredstvo = "";
        string RacunIspostavio = "";
        /// <summary>
        /// True when the last loaded receipt had its own payer, so the next search knows the payer
        /// boxes came from the database and not from the user.
        /// </summary>
        bool PlatiteljRacuna;
        public FrmRacuni()
        {
            // Builds the controls and wires the event handlers declared in the designer part.
            InitializeComponent();
        }
        public void buttontrazi_Click(object sender, EventArgs e)
        {
            // Every search starts by emptying the grids, total and line data, so a failed lookup
            // never shows the previous receipt's lines.
            DG1.DataSource = null;
            DG2.DataSource = null;
            DGPorez.DataSource = null;
            DGPorez.RowCount = 0;
            RacunIspostavio = "";
            int Platitelj = 0;
            Ukupno = 0;
            textBox2.Text = "";
            Ds = null;
            // An empty number stops here, after the grids, total and lines were already cleared.
            BrojRacuna = textBox1.Text.Trim();
            if (BrojRacuna == string.Empty) return;
            string vUp = "Select * from Racuni where Racun=?";
            // The using block disposes the connection at its end; Fill opens and closes a closed
            // connection by itself.
            Konekt = new OleDbConnection(Klasa.Veza);
            using (Konekt)
            {

                Adapter = new OleDbDataAdapter(vUp, Konekt);
                // OleDb binds '?' placeholders by position, so the parameter name has no effect;
                // only the order of AddWithValue calls matters.
                Adapter.SelectCommand.Parameters.AddWithValue("@Racun", BrojRacuna);
                Ds = new DataSet();
                Adapter.Fill(Ds, "Racuni");
            }
            // Shows every line of the receipt; the RacunID column below must exist in the table or
            // the lookup by name throws.
            DG1.DataSource = Ds.Tables["Racuni"];
            DG1.Columns["RacunID"].Visible = false;
            // The grid does not allow a new-row placeholder, so zero rows means no such receipt;
            // the return leaves the tax grids empty and Jir and ZastKod unchanged.
            if (DG1.Rows.Count == 0) return;
            // Sums Iznos over all lines, while Sredstvo, Datum, Blagajnik and PlatiteljID are
            // overwritten on each row, so the last line's values win.
            for (int I = 0; I < Ds.Tables["Racuni"].Rows.Count; I++)
            {
                try
                {
                    // If Iznos cannot be converted, the rest of that row is skipped, a message is
                    // shown and the loop moves on to the next line.
                    Ukupno += Convert.ToDouble(Ds.Tables["Racuni"].Rows[I]["Iznos"]);
                    Sredstvo = Ds.Tables["Racuni"].Rows[I]["Sredstvo"].ToString();
                    DatumRacuna = Convert.ToDateTime(Ds.Tables["Racuni"].Rows[I]["Datum"]);
                    RacunIspostavio = Ds.Tables["Racuni"].Rows[I]["Blagajnik"].ToString();
                    Platitelj = Convert.ToInt32(Ds.Tables["Racuni"].Rows[I]["PlatiteljID"]);
                }
                catch
                {
                    MessageBox.Show("Greška Datoteke RACUNI;---> IZNOS NERAZUMLJIV, BrojRačuna =" + BrojRacuna);
                }
            }
            // The custom format keeps two to three decimals: 1234.5678 gives "1234.568", 12.5
            // gives "12.50" and a total of 0 gives ".00".
            textBox2.Text = Ukupno.ToString("#.00#");
            if (Platitelj > 0)
                TraziPlatitelja(Platitelj);
            // The previous receipt's payer is cleared; one the user chose in the boxes stays.
            else if (PlatiteljRacuna)
                textBox3.Text = textBox4.Text = textBox5.Text = textBox6.Text = "";
            // Set after the payer boxes are handled, so the branch above sees the previous
            // receipt's state.
            PlatiteljRacuna = Platitelj > 0;
            // One row per combination of VAT rate and consumption-tax rate, with summed amounts,
            // for the overview grid.
            vUp = "SELECT Racuni.Pdv, sum(Racuni.PdvIznos) AS PdvIznos, Racuni.PorezPot, sum( Racuni.PorezPotIznos) AS PorezPotIznos, sum( Racuni.Osnovica) AS Osnovica, sum( Racuni.Iznos) AS Ukupno FROM Racuni where Racun=?" +
               "  GROUP BY Pdv, PorezPot";
            Konekt = new OleDbConnection(Klasa.Veza);
            using (Konekt)
            {

                Adapter = new OleDbDataAdapter(vUp, Konekt);
                Adapter.SelectCommand.Parameters.AddWithValue("@Racun", BrojRacuna);
                // Filled into the same Ds, so "Racuni" stays Tables[0], the table that printing
                // and the discount check read.
                Adapter.Fill(Ds, "Sume");
            }
            DG2.DataSource = Ds.Tables["Sume"];
            PoljePoreza = null;
            // The tax rows come from Klasa.ObracunPoreza; a null result ends the search before the
            // tax grid and the fiscal data are filled.
            PoljePoreza = Klasa.ObracunPoreza(BrojRacuna);
            if (PoljePoreza == null) return;
            // One grid row per tax row, with its rate, base and tax in the three fixed columns.
            DGPorez.RowCount = PoljePoreza.GetLength(0);
            for (int i = 0; i < PoljePoreza.GetLength(0); i++)
            {
                DGPorez.Rows[i].Cells["Stopa"].Value = PoljePoreza[i, 0].ToString();
                DGPorez.Rows[i].Cells["Osnovica"].Value = PoljePoreza[i, 1].ToString();
                DGPorez.Rows[i].Cells["IznosPoreza"].Value = PoljePoreza[i, 2].ToString();
            }
            string IzlazFiskalizacije = "";
            string[] Razdvojen;
            // For "15/1/1/24" this gives {"15", "1", "1", "24"}; both fiscal branches below index
            // into these parts.
            Razdvojen = BrojRacuna.Split('/');
            if (Klasa.PrvaFiskalizacija)  //Račun nikad nije fiskaliziran, djelujemo po Fiskalnoj()
            {
                // Cleared before sending, so the flag is already off even if the call below
                // throws.
                Klasa.PrvaFiskalizacija = false;
                string NacPlac = "";
                // Any payment method other than the three listed ones is sent as "K".
                NacPlac = "K";
                if (Sredstvo == "GOTOVINA")
                    NacPlac = "G";
                if (Sredstvo == "TRANSAKCIJSKI RACUN")
                    NacPlac = "T";
                if (Sredstvo == "OSTALO")
                    NacPlac = "O";
                try
                {
                    // The number, premises and till are sent as the receipt number holds them. The
                    // result is split on ';' into two parts: the first goes to the Jir box, the
                    // second to the protective code box.
                    IzlazFiskalizacije = FiskalnaKlasa.FiskalniRacun(Klasa.OibFirme, Klasa.USustavuPDV, DatumRacuna, Razdvojen[0], Razdvojen[1],
                   Razdvojen[2], Klasa.Slijednost, PoljePoreza, Ukupno, NacPlac, Klasa.Oib, false, "0");
                    string[] Izlaz = IzlazFiskalizacije.Split(';');
                    textBox7.Text = Izlaz[0];
                    textBox8.Text = Izlaz[1];
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Ne mogu pokrenuti fiskalizaciju. Provjerite da li je sve instalirano");
                }
                // A trimmed Jir of any length other than 36, such as empty or stale text after a
                // failed call, adds one to the count of receipts that are not fiscalized.
                if (textBox7.Text.Trim().Length != 36)
                {
                    Klasa.BrojNefiskaliziranih++;
                }
               
            }
            else   //Račun je ranije fiskaliziran, vadimo JiR i ZastKod iz fiskalne baze
            {
                // Emptied first, so a receipt with no row in Fiskalpromet shows blank fiscal
                // fields.
                textBox7.Text = "";
                textBox8.Text = "";
                int BrojFiskal;
                // Receipt numbers are expected to have at least four '/'-separated parts. The
                // fourth is a two-digit year, prefixed with "20" to match DatePart('YYYY'). A part
                // that is missing or fails to parse leaves 0.
                int.TryParse(Razdvojen[0], out BrojFiskal);
                // With "15/1/1/24" the lookup uses number 15 and year 2024.
                int Godina = 0;
                if (Razdvojen.Length > 3)
                    int.TryParse("20" + Razdvojen[3], out Godina);
                string vLop = "Select Jir, ZastKod from Fiskalpromet Where BrojRacuna=? and DatePart('YYYY',VrijemeIzdavanja)=?";
                Konekt = new OleDbConnection(Klasa.Veza);
                using (Konekt)
                {
                    Koma = new OleDbCommand(vLop, Konekt);
                    // Added in the same order as the two '?' placeholders: number first, then
                    // year.
                    Koma.Parameters.AddWithValue("@BrojRacuna", BrojFiskal);
                    Koma.Parameters.AddWithValue("@Godina", Godina);
                    Konekt.Open();
                    Citac = Koma.ExecuteReader();
                    // If several rows match, the last one read is shown.
                    while (Citac.Read())
                    {
                        textBox7.Text = Citac["Jir"].ToString();
                        textBox8.Text = Citac["ZastKod"].ToString();

                    }
                }// Fiskalna baza
            }
           // Copies the boxes into the fields that printing uses, whichever branch filled them.
           Jir=textBox7.Text;
           ZastKod=textBox8.Text;
        }
        private void FrmRacuni_Resize(object sender, EventArgs e)
        {
            // Only DG1 follows the form size: with a form 640 high and DG1 at top 327, it gets a
            // height of 283, leaving 30 pixels of margin.
            DG1.Width = this.Width - 30;
            DG1.Height = this.Height - DG1.Top - 30;
        }
        public void buttonKraj_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, and Dispose then releases the form and its controls.
            Close();
            Dispose();
        }
        private double[,] ObracunPoreza(string RacunBr)
        {
            // Reads two grouped sets for the BrojRacuna field (VAT rates above 0, then
            // consumption-tax rates above 0) and returns one array sized to hold both counts.
            BrojRedovaPDV = 0;
            BrojRedovaPnP = 0;
            DsP = null;
            DsP = new DataSet();
            string vUp = "SELECT Pdv, sum(PdvIznos) AS PdvIznos, sum(Osnovica) AS Osnovica FROM Racuni where Racun=? and Pdv > 0   GROUP BY Pdv";
            Konekt = new OleDbConnection(Klasa.Veza);
            using (Konekt)
            {

                Adapter = new OleDbDataAdapter(vUp, Konekt);
                Adapter.SelectCommand.Parameters.AddWithValue("@Racun", BrojRacuna);
                Adapter.Fill(DsP, "SumePDV");
            }
            BrojRedovaPDV = DsP.Tables["SumePDV"].Rows.Count;
            // Uzimam poreze pod PnP
            vUp = "SELECT Racuni.PorezPot, sum( Racuni.PorezPotIznos) AS PorezPotIznos, sum( Racuni.Osnovica) AS Osnovica FROM Racuni where Racun=? and PorezPot > 0  GROUP BY  PorezPot";
            Konekt = new OleDbConnection(Klasa.Veza);
            using (Konekt)
            {

                Adapter = new OleDbDataAdapter(vUp, Konekt);
                Adapter.SelectCommand.Parameters.AddWithValue("@Racun", BrojRacuna);
                Adapter.Fill(DsP, "SumePNP");
            }
            BrojRedovaPnP = DsP.Tables["SumePNP"].Rows.Count;
            // Stavljamo PnP u istu tabelu kao PDV
            if (BrojRedovaPnP > 0)
            {
                // The consumption-tax rate is renamed Pdv so that its rows have the same column
                // names as the VAT rows.
                vUp = "SELECT PorezPot as Pdv , sum(PorezPotIznos) AS PdvIznos, sum(Osnovica) AS Osnovica FROM Racuni where Racun=? and PorezPot > 0  GROUP BY  PorezPot";
                Konekt = new OleDbConnection(Klasa.Veza);
                using (Konekt)
                {

                    Adapter = new OleDbDataAdapter(vUp, Konekt);
                    Adapter.SelectCommand.Parameters.AddWithValue("@Racun", BrojRacuna);
                    Adapter.Fill(DsP, "SumePdv");
                }
            }
            // Samo da bude jedan niz
            int BrojRedova = BrojRedovaPDV + BrojRedovaPnP;
            // Two VAT rates and one consumption-tax rate give three rows of {rate, base, tax}.
            double[,] PoljePoreza = new double[BrojRedova, 3];
            for (int I = 0; I < BrojRedova; I++)
            {
                PoljePoreza[I, 0] = 0;
                PoljePoreza[I, 1] = 0;
                PoljePoreza[I, 2] = 0;
            }
            //Punimo koliko je račun bilo cjepkan
            for (int J = 0; J < BrojRedova; J++)
            {
                try
                {
                    // Every row J is read from "SumePDV"; if a row cannot be read, its message is
                    // shown and that row stays at zero.
                    PoljePoreza[J, 0] = Convert.ToDouble(DsP.Tables["SumePDV"].Rows[J]["Pdv"]);
                    PoljePoreza[J, 1] = Convert.ToDouble(DsP.Tables["SumePDV"].Rows[J]["Osnovica"]);
                    PoljePoreza[J, 2] = Convert.ToDouble(DsP.Tables["SumePDV"].Rows[J]["PdvIznos"]);
                }
                catch (Exception E) { MessageBox.Show(E.Message); }
            }
            // Dropped after the copy, so the returned array holds the only result.
            DsP = null;
            return PoljePoreza;
        }

        private void FrmRacuni_Load(object sender, EventArgs e)
        {
            // Takes over any payer data held in Klasa when the form opens, then empties those
            // fields and PlatiteljID so the data is used once.
            textBox3.Text = Klasa.OibPlatitelja;
            textBox4.Text = Klasa.NazivPlatitelja;
            textBox5.Text = Klasa.AdresaPlatitelja;
            textBox6.Text = Klasa.MjestoPlatitelja;
            string Prazno = "";
            Klasa.MjestoPlatitelja = Prazno;
            Klasa.AdresaPlatitelja = Prazno;
            Klasa.NazivPlatitelja = Prazno;
            Klasa.OibPlatitelja = Prazno;
            Klasa.PlatiteljID = 0;
        }

        public void buttonIspis_Click(object sender, EventArgs e)
        {
       
            // Printing needs a search that found at least one line; otherwise it does nothing.
            if ( Ds == null) return;
            if ( Ds.Tables["Racuni"] == null ||  Ds.Tables["Racuni"].Rows.Count == 0) return;
            string Stopa1 = "", Stopa2 = "", Stopa3 = "", Stopa4 = "", Stopa5 = "";
            string Osn1 = "", Osn2 = "", Osn3 = "", Osn4 = "", Osn5 = "";
            string Iznos1 = "", Iznos2 = "", Iznos3 = "", Iznos4 = "", Iznos5 = "";
            // Only the first five tax rows reach the report; any further rows are not printed.
            int broj = PoljePoreza.GetLength(0);
            if (broj >= 5)
            {
                Stopa5 = PoljePoreza[4, 0].ToString();
                // F2 always gives two decimals: a base of 100 prints as 100 with two zero
                // decimals, in the current culture's format.
                Osn5 = PoljePoreza[4, 1].ToString("F2");
                Iznos5 = PoljePoreza[4, 2].ToString("F2");
               // A rate of exactly 3 is labelled "Pnp" and kept even outside the VAT system; every
               // other rate is labelled "PDV" and blanked when the firm is not in the VAT system.
               if (PoljePoreza[4, 0] == 3)
                   Stopa5 = "Pnp " + Stopa5;
                else
               {
                   Stopa5 = "PDV " + Stopa5;
                   if (!Klasa.USustavuPDV)
                   { Stopa5 = "";Iznos5 = ""; Osn5 = "";}
               }
            }
            if (broj >= 4)
            {
                Stopa4 = PoljePoreza[3, 0].ToString();
                Osn4 = PoljePoreza[3, 1].ToString("F2");
                Iznos4 = PoljePoreza[3, 2].ToString("F2");
               if (PoljePoreza[3, 0] == 3)
                   Stopa4 = "Pnp " + Stopa4;
                else
               {
                   Stopa4 = "PDV " + Stopa4;
                   if (!Klasa.USustavuPDV)
                   { Stopa4 = ""; Iznos4 = ""; Osn4 = ""; }
               }
            }
            if (broj >= 3)
            {
                Stopa3 = PoljePoreza[2, 0].ToString();
                Osn3 = PoljePoreza[2, 1].ToString("F2");
                Iznos3 = PoljePoreza[2, 2].ToString("F2");
               if (PoljePoreza[2, 0] == 3)
                   Stopa3 = "Pnp " + Stopa3;
                else
               {
                   Stopa3 = "PDV " + Stopa3;
                   if (!Klasa.USustavuPDV)
                   { Stopa3 = ""; Iznos3 = ""; Osn3 = ""; }
               }
            }
            if (broj >= 2)
            {
                Stopa2 = PoljePoreza[1, 0].ToString();
                Osn2 = PoljePoreza[1, 1].ToString("F2");
                Iznos2 = PoljePoreza[1, 2].ToString("F2");
               if (PoljePoreza[1, 0] == 3)
                   Stopa2 = "Pnp " + Stopa2;
                else
               {
                   Stopa2 = "PDV " + Stopa2;
                   if (!Klasa.USustavuPDV)
                   { Stopa2 = "";Iznos2 = ""; Osn2 = ""; }
               }
            }
            if (broj >= 1)
            {
                Stopa1 = PoljePoreza[0, 0].ToString();
                Osn1 = PoljePoreza[0, 1].ToString("F2");
                Iznos1 = PoljePoreza[0, 2].ToString("F2");
               if (PoljePoreza[0, 0] == 3)
                   Stopa1 = "Pnp " + Stopa1;
                else
               {
                   Stopa1 = "PDV " + Stopa1;
                   if (!Klasa.USustavuPDV)
                   { Stopa1 = "";Iznos1 = ""; Osn1 = ""; }
               }
            }
            // Radi se o klauzuli dobivenoj w računu
            if (!Klasa.USustavuPDV)
            {
                Klauzula = "Poslovni subjekt nije u sustavu PDV-a";
                // The second assignment always replaces the first, and a non-blank A4Klauzula then
                // replaces both.
                Klauzula = "Oslobođeno PDV-a po čl.90. st.2 zakona o PDV-u";

                if (!string.IsNullOrWhiteSpace(Klasa.A4Klauzula))
                    Klauzula = Klasa.A4Klauzula;
            }
            // Layouts other than POS get A4Klauzula as a parameter of its own, so the general
            // clause is left empty there.
            if (Klasa.Pisac != "POS" && !string.IsNullOrWhiteSpace(Klasa.A4Klauzula))
                Klauzula = "";
            // Za R1 i R2 što je u OBRAZAC-u
          
            string ObrazacIspis = "";
            string OibIspis = textBox3.Text;
            // With an OIB, non-POS layouts get "Oib:" plus the OIB and a separate "Obrazac" line;
            // POS joins both into one string with no space. Without an OIB both stay empty.
            if (textBox3.Text != "")
            {
                if (Klasa.Pisac != "POS")
                {
                    OibIspis = "Oib:" + textBox3.Text;
                    ObrazacIspis = "Obrazac " + Klasa.R1R2;
                }
                else
                    OibIspis = "Oib:" + textBox3.Text + "Obrazac " + Klasa.R1R2;
            }
            


            // Drops the last three characters, so "15/1/1/24" prints as "15/1/1"; the number must
            // be at least three characters long.
            string BrojZaIspis = BrojRacuna.Substring(0, BrojRacuna.Length - 3);
            string SredstvoIspis = "";
            string JirIspis;
            string ZkIspis;
            // Any payment method other than the three named ones prints as "Kartica".
            switch (Sredstvo)
            {
                case "GOTOVINA":
                    SredstvoIspis = "Novčanice"; break;
                case "TRANSAKCIJSKI RACUN":
                    SredstvoIspis = "Transakcijski račun"; break;
                case "OSTALO":
                    SredstvoIspis = "Ostalo"; break;
                default: SredstvoIspis = "Kartica"; break;
            }
            // Transfer-account receipts print without Jir and protective code unless
            // Klasa.TransFiskal is set.
            if (Sredstvo == "TRANSAKCIJSKI RACUN" && !Klasa.TransFiskal)
            {
                JirIspis = "";
                ZkIspis = "";
            }
            else
            {
                JirIspis = "Jir:" + Jir;
                ZkIspis = "Zk:" + ZastKod;
            }
            if ( Ds == null) return;
            if (frmIspis == null || frmIspis.IsDisposed) frmIspis = new FrmIspis();
            bool RabatPostoji = false;
            double jRabat = 0;
            // One line with a non-zero Rabat is enough to select the POS layout with a discount
            // column.
            for (int i = 0; i <  Ds.Tables[0].Rows.Count; i++)
            {
                jRabat = Convert.ToDouble( Ds.Tables[0].Rows[i]["Rabat"]);
                if (jRabat != 0) RabatPostoji = true;
            }
            // Sources are cleared so that a reused report window does not keep the previous
            // receipt's data.
            frmIspis.reportViewer1.LocalReport.DataSources.Clear();
            frmIspis.reportViewer1.ProcessingMode = ProcessingMode.Local;
            if (Klasa.Pisac == "POS")
            {
                if (RabatPostoji)
                    frmIspis.reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\RptRacuniRabat.rdlc";
                else
                    frmIspis.reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\RptRacuni.rdlc";
            }
            else if (Klasa.Pisac == "A5")
            {
                frmIspis.reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\RptRacuniA5.rdlc";
            }
            else
            {
                frmIspis.reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\RptRacuniA4.rdlc";
            }
            // The report reads the receipt lines through the name "DataSet1", which the chosen
            // report definitions must share.
            frmIspis.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet1",  Ds.Tables[0]));

            ReportParameter[] param;
            // POS layouts take 33 parameters; the other layouts take four more (account, IBAN, A4
            // clause and form), so each array must match the parameters of its report.
            if (Klasa.Pisac == "POS")
                param = new ReportParameter[33];
            else
                param = new ReportParameter[37];
          
            param[0] = new ReportParameter("Naziv", Klasa.Naziv);
            param[1] = new ReportParameter("Poslovnica", Klasa.Poslovnica);
            param[2] = new ReportParameter("OibFirme", Klasa.OibFirme);
            param[3] = new ReportParameter("Ulica", Klasa.Ulica);
            param[4] = new ReportParameter("KucniBroj", Klasa.Broj);
            param[5] = new ReportParameter("Mjesto", Klasa.Mjesto);
            param[6] = new ReportParameter("Tel", Klasa.Tel);
            param[7] = new ReportParameter("Blagajnik", RacunIspostavio);
            param[8] = new ReportParameter("NazivPlatitelja", textBox4.Text);
            param[9] = new ReportParameter("OibPlatitelja", OibIspis);
            param[10] = new ReportParameter("AdresaPlatitelja", textBox5.Text);
            param[11] = new ReportParameter("MjestoPlatitelja", textBox6.Text);
            param[12] = new ReportParameter("DatumRacuna", DatumRacuna.ToString());
            param[13] = new ReportParameter("BrojRacuna", BrojZaIspis);
            param[14] = new ReportParameter("Stopa1", Stopa1);
            param[15] = new ReportParameter("Stopa2", Stopa2);
            param[16] = new ReportParameter("Stopa3", Stopa3);
            param[17] = new ReportParameter("Osnovica1", Osn1);
            param[18] = new ReportParameter("Osnovica2", Osn2);
            param[19] = new ReportParameter("Osnovica3", Osn3);
            param[20] = new ReportParameter("Iznos1", Iznos1);
            param[21] = new ReportParameter("Iznos2", Iznos2);
            param[22] = new ReportParameter("Iznos3", Iznos3);
            param[23] = new ReportParameter("ZastKod", ZkIspis);
            param[24] = new ReportParameter("Jir", JirIspis);
            param[25] = new ReportParameter("Sredstvo", SredstvoIspis);
            param[26] = new ReportParameter("Klauzula", Klauzula);
            param[27] = new ReportParameter("Stopa4", Stopa4);
            param[28] = new ReportParameter("Stopa5", Stopa5);
            param[29] = new ReportParameter("Osnovica4", Osn4);
            param[30] = new ReportParameter("Osnovica5", Osn5);
            param[31] = new ReportParameter("Iznos4", Iznos4);
            param[32] = new ReportParameter("Iznos5", Iznos5);
            if (Klasa.Pisac != "POS")
            {
                param[33] = new ReportParameter("Ziro", Klasa.Ziro);
                param[34] = new ReportParameter("IBAN", Klasa.IBAN);
                param[35] = new ReportParameter("A4Klauzula", Klasa.A4Klauzula);
                param[36] = new ReportParameter("Obrazac", ObrazacIspis);
            }


            // Every slot of the array is filled before this call, for both sizes.
            frmIspis.reportViewer1.LocalReport.SetParameters(param);
            frmIspis.reportViewer1.RefreshReport();
            frmIspis.Show();
        }

        private void FrmRacuni_Activated(object sender, EventArgs e)
        {
           
        }

        private void buttonPlatitelji_Click(object sender, EventArgs e)
        {
            FrmPlatitelji FrmPl=new FrmPlatitelji();
            // Modal, so this form waits until the payer dialog is closed.
            FrmPl.ShowDialog();
        }

        private void FrmRacuni_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void TraziPlatitelja(int pl)
        {
            // Receipts with no payer (0 or less) leave the payer boxes as they are.
            if (pl <= 0) return;
            // Local variables shadow the fields, so this lookup does not replace the form's Ds
            // that holds the receipt lines.
            DataSet Ds;
            OleDbDataAdapter Adapter;
            string vUp = "Select * from Platitelji where PlatiteljID=" + pl.ToString();
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Adapter = new OleDbDataAdapter(vUp, Konekt);
                Ds = new DataSet();
                Adapter.Fill(Ds, "Platit");
            }
            // No match leaves the boxes unchanged; with several matches the last row wins.
            for (int I = 0; I < Ds.Tables[0].Rows.Count; I++)
            {
                textBox3.Text = Ds.Tables[0].Rows[I]["OibPlatitelja"].ToString();
                textBox4.Text = Ds.Tables[0].Rows[I]["Naziv"].ToString();
                textBox5.Text = Ds.Tables[0].Rows[I]["Ulica"].ToString();
                textBox6.Text = Ds.Tables[0].Rows[I]["Mjesto"].ToString();
            }
        }

        private void textBox3_Enter(object sender, EventArgs e)
        {
            // Each time the OIB box is entered, it takes whatever payer data Klasa holds and then
            // empties those fields, so entering again with nothing new clears the four boxes.
            textBox3.Text = Klasa.OibPlatitelja;
            textBox4.Text = Klasa.NazivPlatitelja;
            textBox5.Text = Klasa.AdresaPlatitelja;
            textBox6.Text = Klasa.MjestoPlatitelja;
            string Prazno = "";
            Klasa.MjestoPlatitelja = Prazno;
            Klasa.AdresaPlatitelja = Prazno;
            Klasa.NazivPlatitelja = Prazno;
            Klasa.OibPlatitelja = Prazno;
            
        }

        private void buttonNasilnaFiskalizacija_Click(object sender, EventArgs e)
        {
            // The operator's OIB must have exactly 11 characters before anything is sent.
            if (Klasa.Oib.Length != 11)
            {
                System.Windows.Forms.MessageBox.Show("Provjerite OIB Operatera");
                return;
            }
            string pom = textBox1.Text;
            string[] rBroj = pom.Split('/');
            int Br = 0;
            // Only the part before the first '/' is checked; text with no '/' is parsed whole.
            if (!int.TryParse(rBroj[0], out Br))
            {
                System.Windows.Forms.MessageBox.Show("Provjerite broj računa");
                return;
            }
            // Provjera da li postoji račun u FISKALPROMET za ovaj broj računa u tekućoj godini
            string vUp = "Select BrojRacuna from FISKALPROMET Where BrojRacuna=? and datepart('yyyy', VrijemeIzdavanja)=?";
            using (Konekt = new OleDbConnection(Klasa.Veza))
            {
                Koma = new OleDbCommand(vUp, Konekt);
                Koma.Parameters.AddWithValue("@BrojRacuna", Br);
                // The check uses the current calendar year of the machine.
                Koma.Parameters.AddWithValue("@Godina", DateTime.Today.Year);
                Konekt.Open();
                Citac = Koma.ExecuteReader();
                // A number already recorded in that year stops here, before the search and fiscal
                // send run.
                if (Citac.HasRows)
                {
                    Citac.Close();
                    System.Windows.Forms.MessageBox.Show("Račun postoji u FISKAL PROMET. Nasilna fiskalizacija nije potrebna. Pritisnite botun 'fiskaliziraj na početnoj formi");
                    return;
                }
            }
            // Consumed by buttontrazi_Click, which clears it before sending; a number with no
            // lines returns before that, so it is cleared here too.
            Klasa.PrvaFiskalizacija = true;
            // The search loads the receipt and, with the flag set, sends it, much like the normal
            // search path.
            buttontrazi_Click(this, null);
            Klasa.PrvaFiskalizacija = false;
        }
    }
}
