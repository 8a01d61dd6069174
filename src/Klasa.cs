/*
 * Keeps the shop application's process-wide state in static fields and fills them from an Access
 * database through OLE DB. The connection string is built from the current working directory.
 * Konfiguracija copies the Konfig row into the company fields and creates a default row if the
 * table is empty. It then seeds the Grupe and Sredstva tables and reads the flag file, so code
 * that reads those fields depends on it having run first. Aktiviran compares a number derived from
 * a disk volume serial with the stored BD value, and NadjiRobu and ObracunPoreza load one item's
 * data and one receipt's tax totals.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace Butiga
{
    class Klasa
    {
        /// <summary>
        /// Built once, when Klasa is first used, so the database path follows whatever the working
        /// directory is at that moment, not where the executable lives.
        /// </summary>
        public static string Veza = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory.ToString() + @"\Butiga.mdb;User Id=admin;Password=;";
        public static bool FurestoRacunalo = false;
        public static string Operater = "";
        public static string Oib = "";
        public static int OperaterID = 0;
        /// <summary>
        /// Overwritten from the Konfig column Kolicina when that column is not null.
        /// </summary>
        public static int UnosKolicine = 0;
        public static string NoviKorisnik = "";
        public static string R1R2 = "R1";
        public static double Polog = 0;
        public static DateTime DatumKopije = new DateTime(2012, 01, 01);
        /// <summary>
        /// Set by Aktiviran to the upper-cased disk serial before any padding or truncation.
        /// </summary>
        public static string SerijskiBroj = "";
        public static int VisinaBotuna = 60;
        public static int SirinaBotuna = 100;
        public static int VelicinaFonta = 10;
        public static int NivoPrava = 3;
        public static bool Regi = false;
        /// <summary>
        /// Replaced by the Konfig admin column whenever Konfiguracija finds a row.
        /// </summary>
        public static string Admin = "123";
        public static string Naziv = "";
        public static string OibFirme = "";
        public static string Ulica = "";
        public static string Broj = "";
        public static string Mjesto = "";
        public static string Ziro = "";
        public static string Tel = "";
        public static string Fax = "";
        public static string Mail = "";
        public static string Poslovnica = "";
        public static string IBAN = "";
        public static string Pisac = "";
        public static string A4Klauzula = "";
        public static string SifraRobe = "";
        public static string NazivRobe = "";
        public static string GrupaRobe = "";
        public static string JmRobe = "";
        public static string PoreznaGrupaRobe = "";
        public static double MpcRobe = 0;
        public static double NabCjRobe = 0;
        public static bool Zatvaranje = false;
        public static string BrojBlagajne = "";
        public static string Slijednost = "";
        public static string Prostor = "";
        public static int BrojNefiskaliziranih = 0;
        public static bool PrvaFiskalizacija = false;
        /// <summary>
        /// Starts true and is cleared only by TransakcijskiRacun when the flag file's first line is
        /// exactly "0".
        /// </summary>
        public static bool TransFiskal = true;
        public static string OibPlatitelja = "";
        public static string NazivPlatitelja = "";
        public static string AdresaPlatitelja = "";
        public static string MjestoPlatitelja = "";
        public static string PlatiteljTelefon = "";
        public static int PlatiteljID = 0;

        /// <summary>
        /// When false, ObracunPoreza zeroes the VAT amounts in its PDV rows but keeps their rates
        /// and bases.
        /// </summary>
        public static bool USustavuPDV;

        /// <summary>
        /// Accepts exactly 11 decimal digits and checks the last one as a MOD 11,10 check digit
        /// over the first ten.
        /// </summary>
        public static bool ProvjeraOiba(string oib)
        {
            if (oib.Length != 11) { return false; }
            long s;
            // NumberStyles.None rejects signs, spaces and separators, so only plain digits get
            // through to the per-character conversions.
            if (!Int64.TryParse(oib, System.Globalization.NumberStyles.None, null, out s)) { return false; }
            Int32 a = 10;
            for (int i = 0; i < 10; i++)
            {
                // Example with first digit 6: a = 10 + 6 = 16, then 16 % 10 = 6, doubled to 12,
                // and 12 % 11 = 1 carries into the next digit.
                a = a + System.Convert.ToInt32(oib.Substring(i, 1));
                a = a % 10;
                if (a == 0) a = 10;
                a = a * 2;
                a = a % 11;
            }
            // After the loop a is always between 1 and 10, because doubling 1..10 gives 2..20 and
            // no value in that range is 11. That makes kontrolni 1..10, and 10 maps to 0.
            int kontrolni = 11 - a;
            if (kontrolni == 10) kontrolni = 0;
            return kontrolni == System.Convert.ToInt32(oib.Substring(10, 1));
        }

        /// <summary>
        /// Returns true only when Konfig already had at least one row. With several rows, the
        /// fields end up with the last row's values.
        /// </summary>
        public static bool Konfiguracija()
        {
            OleDbCommand cmd;
            OleDbConnection veza;
            OleDbDataReader r;
            bool prvi = true;

            string Sql = "Select * from Konfig";
            using (veza = new OleDbConnection(Veza))
            {
                cmd = new OleDbCommand(Sql, veza);
                try
                {
                    veza.Open();
                    r = cmd.ExecuteReader();
                    // Text columns use ToString, so a null there becomes an empty string rather
                    // than an exception.
                    while (r.Read())
                    {
                        prvi = false;
                        Naziv = r["Naziv"].ToString();
                        OibFirme = r["OibFirme"].ToString();
                        Ulica = r["Ulica"].ToString();
                        Broj = r["Broj"].ToString();
                        Mjesto = r["Mjesto"].ToString();
                        Ziro = r["Ziro"].ToString();
                        Tel = r["Tel"].ToString();
                        Fax = r["Fax"].ToString();
                        Mail = r["Mail"].ToString();
                        Admin = r["admin"].ToString();
                        Poslovnica = r["Poslovnica"].ToString();
                        IBAN = r["IBAN"].ToString();
                        Pisac = r["Pisac"].ToString();
                        A4Klauzula = r["A4Klauzula"].ToString();
                        // Kolicina, Polog and DatumKopije keep their defaults when the column is
                        // null.
                        if (r["Kolicina"] != DBNull.Value)
                            UnosKolicine = System.Convert.ToInt32(r["Kolicina"]);
                        if (r["Polog"] != DBNull.Value)
                            Polog = System.Convert.ToDouble(r["Polog"]);

                        if (r["DatumKopije"] != DBNull.Value)
                            DatumKopije = System.Convert.ToDateTime(r["DatumKopije"]);
                        R1R2 = r["R1R2"].ToString();
                    }
                    r.Close();
                }
                catch
                { }
                // An empty Konfig table gets a default row, so the next call finds one and returns
                // true.
                if (prvi)
                {
                    Sql = "insert into Konfig(Naziv, Admin, Kolicina) values(' ', '123',0)";
                    cmd.CommandText = Sql;
                    cmd.ExecuteNonQuery();
                }
            }
            // Runs after the Konfig read whether or not a row was found, so the lookup tables and
            // TransFiskal are set up on every call.
            PrazneDatoteke();
            TransakcijskiRacun();
            return !prvi;
        }

        /// <summary>
        /// Returns the first non-empty VolumeSerialNumber in WMI enumeration order, or an empty
        /// string if no logical disk reports one.
        /// </summary>
        public static string BrojDiska()
        {
            ManagementClass oMClass = new ManagementClass("Win32_LogicalDisk");
            ManagementObjectCollection colDiskInfo = oMClass.GetInstances();
            string diskSerijskiBroj = string.Empty;

            foreach (ManagementObject mobj in colDiskInfo)// when there is more than 1 disk
            {
                // Convert.ToString turns a missing value into an empty string, so such disks are
                // skipped.
                diskSerijskiBroj = Convert.ToString(mobj["VolumeSerialNumber"]);

                if (diskSerijskiBroj != string.Empty)
                {
                    return diskSerijskiBroj;
                }
            }
            return diskSerijskiBroj;
        }

        /// <summary>
        /// Derives a numeric string from the disk serial and reports whether it equals the BD value
        /// stored in Konfig. It also records the raw serial in SerijskiBroj.
        /// </summary>
        public static bool Aktiviran()
        {
            OleDbCommand cmd;
            OleDbConnection veza;
            OleDbDataReader r;
            bool aktiviran = false;
            string serij = "";
            byte[] byteCode = new byte[8];
            string serijskiBroj = BrojDiska();
            serijskiBroj = serijskiBroj.ToUpper();
            SerijskiBroj = serijskiBroj;

            string Sql = "Select BD from Konfig";
            using (veza = new OleDbConnection(Veza))
            {
                cmd = new OleDbCommand(Sql, veza);
                veza.Open();
                r = cmd.ExecuteReader();
                // With several Konfig rows, the BD value of the last row is the one compared.
                while (r.Read())
                {
                    serij = r["BD"].ToString();
                }
                r.Close();
            }

            if (string.IsNullOrWhiteSpace(serijskiBroj))
            {
                serijskiBroj = "98765432";
            }
            // Pads only one character. Example: a seven-character serial "1234567" becomes
            // "31234567", while anything shorter stays under eight characters.
            if (serijskiBroj.Length < 8) { 
                serijskiBroj = "3" + serijskiBroj; 
            }

            // Keeps exactly eight characters, so longer serials are truncated.
            serijskiBroj = serijskiBroj.Substring(0, 8);

            char[] cBrojDiska = serijskiBroj.ToCharArray();

            // ASCII encoding gives one byte per character, so the eight bytes line up with the
            // eight characters.
            byteCode = System.Text.Encoding.ASCII.GetBytes(cBrojDiska);
            Int32[] numBrojDiska = new Int32[8];

            for (int i = 0; i < 8; i++)
            {
                numBrojDiska[i] = byteCode[i];
            }

            Int32 privremenaSuma = 29;

            // The mask changes at each step. For i = 0 it is 29 ^ 13 = 16, and for i = 1 it is (16
            // + 1) ^ 13 = 28, each then XORed into the matching byte.
            for (int i = 0; i < 8; i++)
            {
                privremenaSuma = privremenaSuma + i;
                privremenaSuma = privremenaSuma ^ 13;
                numBrojDiska[i] = numBrojDiska[i] ^ privremenaSuma;
            }

            Int32 a = 07;
            Int32 b = 00;
            for (int i = 0; i < 8; i++)
            {
                // Int32 arithmetic is unchecked by default, so a large running value wraps around
                // instead of throwing.
                a = a + (a ^ numBrojDiska[i]);
                if (i == 3)
                {
                    b = a;
                }

            }
            // The result is a's decimal digits followed by b's, where b is the value a had after
            // the fourth byte. The string comparison with BD is exact.
            string konacnaSuma = a.ToString() + b.ToString();

            if (konacnaSuma == serij)
            {
                aktiviran = true;
            }
            return aktiviran;

        }


        public static void Por()
        {
            MessageBox.Show("NE RADI! Za nastavak se zahtjeva aktiviranje aplikacije");
        }

        /// <summary>
        /// Adds default rows only to tables that are completely empty, so existing data is never
        /// touched. Grupe gets one group and Sredstva gets three payment methods.
        /// </summary>
        public static void PrazneDatoteke()
        {
            OleDbCommand cmd;
            OleDbConnection veza;
            OleDbDataAdapter da;
            DataSet dsa;

            string Sql = "select * from Grupe";
            using (veza = new OleDbConnection(Veza))
            {
                veza.Open();
                dsa = new DataSet();
                da = new OleDbDataAdapter(Sql, veza);
                da.Fill(dsa, "Grupe");
                if (dsa.Tables["Grupe"].Rows.Count == 0)
                {
                    Sql = "Insert into Grupe(Grupa) Values('MATERIJAL')";
                    cmd = new OleDbCommand(Sql, veza);
                    cmd.ExecuteNonQuery();
                }
            }

            Sql = "select * from SREDSTVA";
            using (veza = new OleDbConnection(Veza))
            {
                veza.Open();
                dsa = new DataSet();
                da = new OleDbDataAdapter(Sql, veza);
                da.Fill(dsa, "Sredstva");
                if (dsa.Tables["Sredstva"].Rows.Count == 0)
                {
                    Sql = "Insert into Sredstva(Sredstvo) Values('GOTOVINA')";
                    cmd = new OleDbCommand(Sql, veza);
                    cmd.ExecuteNonQuery();
                    Sql = "Insert into Sredstva(Sredstvo) Values('OSTALO')";
                    // Reuses the same command and open connection and only swaps the SQL text for
                    // each insert.
                    cmd.CommandText = Sql;
                    cmd.ExecuteNonQuery();
                    Sql = "Insert into Sredstva(Sredstvo) Values('TRANSAKCIJSKI RACUN')";
                    cmd.CommandText = Sql;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies the first Robe row whose Barkod matches into the static item fields and returns
        /// true. When nothing matches, those fields keep their earlier values.
        /// </summary>
        public static bool NadjiRobu(string sifra)
        {
            bool nadena = false;
            DataSet dsRoba = new DataSet();
            OleDbConnection veza;
            OleDbDataAdapter daRoba;
            string SqlRoba = "Select * from Robe Where Barkod=?";
            using (veza = new OleDbConnection(Veza))
            {
                daRoba = new OleDbDataAdapter(SqlRoba, veza);
                // OLE DB binds ? placeholders by position, so the parameter name here has no
                // effect. A null code is sent as an empty string.
                daRoba.SelectCommand.Parameters.AddWithValue("@Barkod", sifra ?? "");
                daRoba.Fill(dsRoba, "Robe");
            }

            if (dsRoba.Tables["Robe"].Rows.Count > 0)
            {
                SifraRobe = dsRoba.Tables["Robe"].Rows[0]["BarKod"].ToString();
                NazivRobe = dsRoba.Tables["Robe"].Rows[0]["Naziv"].ToString();
                GrupaRobe = dsRoba.Tables["Robe"].Rows[0]["Grupa"].ToString();
                JmRobe = dsRoba.Tables["Robe"].Rows[0]["Jm"].ToString();
                PoreznaGrupaRobe = dsRoba.Tables["Robe"].Rows[0]["PoreznaGrupa"].ToString();
                MpcRobe = System.Convert.ToDouble(dsRoba.Tables["Robe"].Rows[0]["ProdajnaCijena"]);
                NabCjRobe = System.Convert.ToDouble(dsRoba.Tables["Robe"].Rows[0]["NabavnaCijena"]);
                nadena = true;
            }
            dsRoba = null;
            return nadena;
        }



        /// <summary>
        /// Returns one row per tax rate found on the receipt, each holding rate, base and tax
        /// amount. The first maxPDV rows are VAT groups and the rest are PorezPot groups with a
        /// rate above zero.
        /// </summary>
        public static double[,] ObracunPoreza(string RacunBr)
        {
            OleDbConnection veza;
            OleDbDataAdapter da;
            Double[,] polje;
            int maxPDV = 0;
            int maxPNP = 0;
            DataSet dsa = new DataSet();
            string SqlPoreza = "SELECT Pdv, sum(PdvIznos) AS PdvIznos, sum(Osnovica) AS Osnovica FROM Racuni where Racun=?  GROUP BY Pdv";
            using (veza = new OleDbConnection(Veza))
            {
                da = new OleDbDataAdapter(SqlPoreza, veza);
                da.SelectCommand.Parameters.AddWithValue("@Racun", RacunBr ?? "");
                da.Fill(dsa, "SumePDV");
            }
            maxPDV = dsa.Tables["SumePDV"].Rows.Count;
            // This query only counts the PorezPot groups. Its rows are not read back below.
            SqlPoreza = "SELECT Racuni.PorezPot, sum( Racuni.PorezPotIznos) AS PorezPotIznos, sum( Racuni.Osnovica) AS Osnovica FROM Racuni where Racun=? and PorezPot > 0  GROUP BY  PorezPot";
            using (veza = new OleDbConnection(Veza))
            {
                da = new OleDbDataAdapter(SqlPoreza, veza);
                da.SelectCommand.Parameters.AddWithValue("@Racun", RacunBr ?? "");
                da.Fill(dsa, "SumePNP");
            }
            maxPNP = dsa.Tables["SumePNP"].Rows.Count;
            if (maxPNP > 0)
            {
                // Uses the same column aliases as the VAT query, and a table name that matches
                // SumePDV apart from case. DataSet's lookup then appends these rows after the VAT
                // rows, and the loop below reads them from index maxPDV on.
                SqlPoreza = "SELECT PorezPot as Pdv , sum(PorezPotIznos) AS PdvIznos, sum(Osnovica) AS Osnovica FROM Racuni where Racun=? and PorezPot > 0  GROUP BY  PorezPot";
                using (veza = new OleDbConnection(Veza))
                {
                    da = new OleDbDataAdapter(SqlPoreza, veza);
                    da.SelectCommand.Parameters.AddWithValue("@Racun", RacunBr ?? "");
                    da.Fill(dsa, "SumePdv");
                }
            }
            // Example: two VAT rates and one PorezPot rate give a 3×3 array, with rows 0–1 for VAT
            // and row 2 for PorezPot.
            int max = maxPDV + maxPNP;
            polje = new Double[max, 3];
            for (int i = 0; i < max; i++)
            {
                polje[i, 0] = 0;
                polje[i, 1] = 0;
                polje[i, 2] = 0;
            }
            for (int i = 0; i < max; i++)
            {
                try
                {
                    polje[i, 0] = System.Convert.ToDouble(dsa.Tables["SumePDV"].Rows[i]["Pdv"]);
                    polje[i, 1] = System.Convert.ToDouble(dsa.Tables["SumePDV"].Rows[i]["Osnovica"]);
                    polje[i, 2] = System.Convert.ToDouble(dsa.Tables["SumePDV"].Rows[i]["PdvIznos"]);
                    // Only VAT rows are zeroed for a business outside the VAT system. PorezPot
                    // amounts stay as they are.
                    if (!USustavuPDV && i < maxPDV)
                    {
                        polje[i, 2] = 0;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(" Obračun poreza" + ex.Message);
                }

            }

            dsa = null;
            return polje;
        }

        /// <summary>
        /// Clears TransFiskal only when the first line of ButigaTrans.dll in the working directory
        /// is exactly "0". A missing or unreadable file leaves it true.
        /// </summary>
        public static void TransakcijskiRacun()
        {
            TransFiskal = true;
            try
            {
                string[] red = new string[4];
                int i = 0;
                using (StreamReader sr = new StreamReader(System.Environment.CurrentDirectory.ToString() + "\\ButigaTrans.dll"))
                {
                    // The buffer holds the first four lines; the rest are not read.
                    while (i < red.Length && (red[i] = sr.ReadLine()) != null)
                    {
                        i++;
                    }
                    if (red[0] == "0")
                    {
                        TransFiskal = false;
                    }
                    sr.Close();
                }
            }
            catch { }
        }

        public static string[,] OperaterStatus = new string[500, 2];
    }
}
