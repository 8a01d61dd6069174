/*
 * Serves as the administration window: on load only the password strip (panel4) is usable, and the
 * three docked button panels appear once the typed text matches Klasa.Admin. Nearly every button
 * opens one MDI child form, kept in a field and reused until it is disposed. Two fixed codes typed
 * into the same box rewrite configuration rows through OleDb instead, and one of them also reveals
 * hidden maintenance buttons. A one-second timer compares Klasa.DatumKopije with today and runs
 * the database copy when they are more than seven days apart. Two handlers empty tables with a
 * fixed sequence of deletes on one connection.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Butiga
{
    public partial class FrmUredjivanje : Form
    {
        /// <summary>
        /// Each field caches the single instance of one child form; a handler creates a new form
        /// only when its field is null or the form is disposed, which is what happens after the
        /// user closes a non-modal MDI child, so clicking again brings the existing window forward
        /// instead of opening a duplicate.
        /// </summary>
        FrmRobe frmRobe;
        FrmGrupe frmGrupe;
        FrmPorezi frmPorezi;
        FrmSredstvaPlacanja frmSredstvaPlacanja;
        FrmKonfig frmKonfig;
        FrmKonfigFiskal frmKonfigFiskal;
        FrmProstor frmProstor;
        FrmPomoc frmPomoc;
        FrmPlatitelji frmPlatitelji;
        FrmNeRazduzeno frmNeRazduzeno;
        FrmOperateri frmOperateri;
        FrmPregledRazduzenja frmPregledRazduzenja;
        FrmDnevniPromet frmDnevniPromet;
        FrmRacuniPregled frmRacuniPregled;
        FrmPregledPrometa frmPregledPrometa;
        FrmPrimke frmPrimke;
        FrmMaterijali frmMaterijali;
        FrmPolog frmPolog;
        FrmInkas frmInkas;
        FrmZaliha frmZaliha;
        FrmStanjeKase frmStanjeKase;
        FrmZakljucakKase frmZakljucakKase;
        FrmZakljucakPregled frmZakljucakPregled;
        FrmOnama frmOnama;
        FrmKnjigaPrometa frmKnjigaPrometa;
        FrmPoreziPregled frmPoreziPregled;
        FrmPrometRacuna frmPrometRacuna;

        /// <summary>
        /// Counts consecutive wrong passwords; it is reset to zero after every third failure.
        /// </summary>
        int BrojPokusaja;
        /// <summary>
        /// Counts timer ticks and wraps back to 1 once it passes one million.
        /// </summary>
        long BrojOtkucaja;
        bool KopiranjeGotovo;

        public FrmUredjivanje()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown runs after the form is on screen, so the password box can actually take focus
        /// here; at Load time the control is not yet visible.
        /// </summary>
        private void FrmUredjivanje_Shown(object sender, EventArgs e)
        {
            textBox1.Focus();
        }

        /// <summary>
        /// Common open pattern: MdiParent is set before Show so the child opens inside this
        /// container; Focus brings an already open child to the front, and setting WindowState
        /// restores it if the user had minimised it.
        /// </summary>
        private void buttonOperateri_Click(object sender, EventArgs e)
        {
            if (frmOperateri == null || frmOperateri.IsDisposed)
            {
                frmOperateri = new FrmOperateri();
                frmOperateri.MdiParent = this;
            }
            frmOperateri.Show();
            frmOperateri.Focus();
            frmOperateri.WindowState = FormWindowState.Normal;


        }
        /// <summary>
        /// Robe is the only child that is forced to Maximized; the others are set to Normal.
        /// </summary>
        private void buttonRobe_Click(object sender, EventArgs e)
        {
            if (frmRobe == null || frmRobe.IsDisposed)
            {
                frmRobe = new FrmRobe();
                frmRobe.MdiParent = this;
            }
            frmRobe.Show();
            frmRobe.Focus();
            frmRobe.WindowState = FormWindowState.Maximized;
        }
        private void buttonGrupe_Click(object sender, EventArgs e)
        {
            if (frmGrupe == null || frmGrupe.IsDisposed)
            {
                frmGrupe = new FrmGrupe();
                frmGrupe.MdiParent = this;
            }
            frmGrupe.Show();
            frmGrupe.Focus();
            frmGrupe.WindowState = FormWindowState.Normal;

        }

        private void buttonSredstva_Click(object sender, EventArgs e)
        {
            if (frmSredstvaPlacanja == null || frmSredstvaPlacanja.IsDisposed)
            {
                frmSredstvaPlacanja = new FrmSredstvaPlacanja();
                frmSredstvaPlacanja.MdiParent = this;
            }
            frmSredstvaPlacanja.Show();
            frmSredstvaPlacanja.Focus();
            frmSredstvaPlacanja.WindowState = FormWindowState.Normal;
        }

        private void buttonPorezi_Click(object sender, EventArgs e)
        {
            if (frmPorezi == null || frmPorezi.IsDisposed)
            {
                frmPorezi = new FrmPorezi();
                frmPorezi.MdiParent = this;
            }
            frmPorezi.Show();
            frmPorezi.Focus();
            frmPorezi.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The two fixed codes are compared as typed, without Trim or ToUpper, and are checked
        /// before the password; both branches return early, so they never count as failed attempts
        /// and never hide panel4.
        /// </summary>
        private void buttonDalje_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "<ADMIN_RESET_CODE>")
            {
                // The update has no WHERE clause, so the Admin column of every Konfig row is reset
                // to the factory value; Klasa.Konfiguracija is called only after the connection is
                // released.
                using (var veza = new OleDbConnection(Klasa.Veza))
                {
                    string sqlIns = "Update Konfig Set Admin='123'";
                    var cmd = new OleDbCommand(sqlIns, veza);
                    veza.Open();
                    cmd.ExecuteNonQuery();
                    veza.Close();
                }
                Klasa.Konfiguracija();

                return;
            }
            if (textBox1.Text == "<SERVICE_CODE>")
            {
                // Writes the fiscal service address into every KonfigFiskal row, then shows panel3
                // together with its three buttons that the designer sets Visible=false.
                using (var veza = new OleDbConnection(Klasa.Veza))
                {
                    string sqlIns = "Update KonfigFiskal Set Url='https://cis.porezna-uprava.hr:8449/FiskalizacijaService'";
                    var cmd = new OleDbCommand(sqlIns, veza);
                    veza.Open();
                    cmd.ExecuteNonQuery();
                    veza.Close();
                }
                Klasa.Konfiguracija();
                // Panel3 also holds Polog, Primke, Utrošak, Zalihe, NeRazduženo and Promet računa,
                // so this code reaches those forms without the admin password, while panel1 and
                // panel2 stay hidden.
                panel3.Visible = true;
                buttonBrisanjeBaze.Visible = true;
                buttonKopija.Visible = true;
                buttonBrisanjeProbe.Visible = true;

                return;
            }

            
            // Both sides are upper-cased and only the input is trimmed, so " abc " matches a
            // stored "ABC" but a stored value with spaces never matches; Klasa.Admin must not be
            // null here.
            if (textBox1.Text.Trim().ToUpper() == Klasa.Admin.ToUpper())
            {
                // A correct password shows all three function panels and hides the password strip;
                // nothing in this form shows the strip again.
                panel1.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel4.Visible = false;
            }
            else
            {
                MessageBox.Show("Pogrešna šifra. Pokušajte ponovo");
                // Failures one and two only show the error; on the third the counter reaches 3,
                // which is above 2, so both hint boxes appear and the counter restarts, repeating
                // the hints every third failure.
                BrojPokusaja++;
                if (BrojPokusaja > 2)
                {
                    MessageBox.Show("Tvornički postavljena šifra je '123'", "UPOZORENJE", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    MessageBox.Show("Ako ste izgubili ili zaboravili svoju šifru kontaktirajte proizvođača  e-mail: podrska@proizvodjac.example");
                    BrojPokusaja = 0;
                }
            }
        }

        /// <summary>
        /// Hides every function panel on load, so the buttons can only be reached through
        /// buttonDalje_Click.
        /// </summary>
        private void FrmUredjivanje_Load(object sender, EventArgs e)
        {
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = true;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees the key before the focused control; Enter is turned
        /// into Tab, which moves focus from textBox1 (TabIndex 5) to buttonDalje (TabIndex 6).
        /// </summary>
        private void FrmUredjivanje_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void buttonKraj_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array snapshot, so closing children inside the loop does not
            // disturb the enumeration.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
            }
            this.Close();
        }

        private void buttonKonfiguracija_Click(object sender, EventArgs e)
        {
            if (frmKonfig == null || frmKonfig.IsDisposed)
            {
                frmKonfig = new FrmKonfig();
                frmKonfig.MdiParent = this;
            }
            frmKonfig.Show();
            frmKonfig.Focus();
            frmKonfig.WindowState = FormWindowState.Normal;
        }

        private void buttonFiskalnaKonfig_Click(object sender, EventArgs e)
        {
            if (frmKonfigFiskal == null || frmKonfigFiskal.IsDisposed)
            {
                frmKonfigFiskal = new FrmKonfigFiskal();
                frmKonfigFiskal.MdiParent = this;
            }
            frmKonfigFiskal.Show();
            frmKonfigFiskal.Focus();
            frmKonfigFiskal.WindowState = FormWindowState.Normal;
        }

        private void buttonProstor_Click(object sender, EventArgs e)
        {
            if (frmProstor == null || frmProstor.IsDisposed)
            {
                frmProstor = new FrmProstor();
                frmProstor.MdiParent = this;
            }
            frmProstor.Show();
            frmProstor.Focus();
            frmProstor.WindowState = FormWindowState.Normal;
        }

        private void buttonPomoć_Click(object sender, EventArgs e)
        {
            if (frmPomoc == null || frmPomoc.IsDisposed)
            {
                frmPomoc = new FrmPomoc();
                frmPomoc.MdiParent = this;
            }
            frmPomoc.Show();
            frmPomoc.Focus();
            frmPomoc.WindowState = FormWindowState.Normal;
        }

        private void buttonPlatitelji_Click(object sender, EventArgs e)
        {
            if (frmPlatitelji == null || frmPlatitelji.IsDisposed)
            {
                frmPlatitelji = new FrmPlatitelji();
                frmPlatitelji.MdiParent = this;
            }
            frmPlatitelji.Show();
            frmPlatitelji.Focus();
            frmPlatitelji.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Shares the frmNeRazduzeno field with buttonNerazduzeno_Click, so either handler shows
        /// the same window.
        /// </summary>
        private void buttonStanje_Click(object sender, EventArgs e)
        {
            if (frmNeRazduzeno == null || frmNeRazduzeno.IsDisposed)
            {
                frmNeRazduzeno = new FrmNeRazduzeno();
                frmNeRazduzeno.MdiParent = this;
            }
            frmNeRazduzeno.Show();
            frmNeRazduzeno.Focus();
            frmNeRazduzeno.WindowState = FormWindowState.Normal;
        }

        private void FrmUredjivanje_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void buttonRazduzenja_Click(object sender, EventArgs e)
        {
            if (frmPregledRazduzenja == null || frmPregledRazduzenja.IsDisposed)
            {
                frmPregledRazduzenja = new FrmPregledRazduzenja();
                frmPregledRazduzenja.MdiParent = this;
            }
            frmPregledRazduzenja.Show();
            frmPregledRazduzenja.Focus();
            frmPregledRazduzenja.WindowState = FormWindowState.Normal;
        }

        private void buttonDnevni_Click(object sender, EventArgs e)
        {
            if (frmDnevniPromet == null || frmDnevniPromet.IsDisposed)
            {
                frmDnevniPromet = new FrmDnevniPromet();
                frmDnevniPromet.MdiParent = this;
            }
            frmDnevniPromet.Show();
            frmDnevniPromet.Focus();
            frmDnevniPromet.WindowState = FormWindowState.Normal;
        }

        private void buttonRacuni_Click(object sender, EventArgs e)
        {
            if (frmRacuniPregled == null || frmRacuniPregled.IsDisposed)
            {
                frmRacuniPregled = new FrmRacuniPregled();
                frmRacuniPregled.MdiParent = this;
            }
            frmRacuniPregled.Show();
            frmRacuniPregled.Focus();
            frmRacuniPregled.WindowState = FormWindowState.Normal;
        }

        private void buttonPromet_Click(object sender, EventArgs e)
        {
            if (frmPregledPrometa == null || frmPregledPrometa.IsDisposed)
            {
                frmPregledPrometa = new FrmPregledPrometa();
                frmPregledPrometa.MdiParent = this;
            }
            frmPregledPrometa.Show();
            frmPregledPrometa.Focus();
            frmPregledPrometa.WindowState = FormWindowState.Normal;
        }

        private void buttonPrimke_Click(object sender, EventArgs e)
        {
            if (frmPrimke == null || frmPrimke.IsDisposed)
            {
                frmPrimke = new FrmPrimke();
                frmPrimke.MdiParent = this;
            }
            frmPrimke.Show();
            frmPrimke.Focus();
            frmPrimke.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Uses the same frmPomoc field as buttonPomoć_Click, so help opened from the password
        /// strip and help opened from panel1 is one window.
        /// </summary>
        private void buttonPomocSifra_Click(object sender, EventArgs e)
        {
            if (frmPomoc == null || frmPomoc.IsDisposed)
            {
                frmPomoc = new FrmPomoc();
                frmPomoc.MdiParent = this;
            }
            frmPomoc.Show();
            frmPomoc.Focus();
            frmPomoc.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Closes and disposes each child, then this form; any exception is caught and ignored, so
        /// if a child throws, the remaining children and this form stay open.
        /// </summary>
        private void buttonKrajSifra_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Form frm in this.MdiChildren)
                {
                   
                    frm.Close();
                    frm.Dispose();
                }
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Copies the database beside itself under today's date and records the date; the timer
        /// asks again only after seven days, even when the copy fails.
        /// </summary>
        private void buttonKopija_Click(object sender, EventArgs e)
        {
            // The date is set in memory before the copy is tried, but it is written to Konfig only
            // after File.Copy succeeds.
            Klasa.DatumKopije = DateTime.Now.Date;
            string mapa = System.Environment.CurrentDirectory.ToString();
            // The path uses the process working directory, not the executable's folder; the name
            // becomes "Butiga" followed by the eight yyyyMMdd digits and ".mdb".
            string kopija = mapa + "\\Butiga" + DateTime.Now.ToString("yyyyMMdd") + ".mdb";
            try
            {
                // Overwrite is true, so a second copy made on the same day replaces the earlier
                // file.
                File.Copy(mapa + "\\Butiga.mdb", kopija, true);
                using (OleDbConnection veza = new OleDbConnection(Klasa.Veza))
                {
                    // OleDb binds "?" placeholders by position, so the parameter name is ignored;
                    // with no WHERE clause, every Konfig row receives the date.
                    OleDbCommand cmd = new OleDbCommand("Update Konfig Set DatumKopije=?", veza);
                    cmd.Parameters.AddWithValue("@DatumKopije", Klasa.DatumKopije);
                    veza.Open();
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show("Kopija baze: " + kopija);
            }
            catch
            {
                MessageBox.Show("Greška kopiranja baze");
            }
        }

        /// <summary>
        /// The designer enables this timer at 1000 ms, so it ticks every second from construction
        /// onward, even while the password strip is still shown.
        /// </summary>
        private void timerKopija_Tick(object sender, EventArgs e)
        {
            BrojOtkucaja++;
            if (BrojOtkucaja > 1000000)
            {
                BrojOtkucaja = 1;
            }
            // Signed day difference made absolute: a copy date 10 days back gives -10, then 10,
            // which is above 7, so a copy runs; exactly 7 days gives no copy, and the eighth day
            // triggers one.
            int k = (Klasa.DatumKopije.Date - DateTime.Now.Date).Days;
            if (k < 0)
            {
                k *= -1;
            }
            if (k > 7)
            {
                // Because DatumKopije is set to today at the start of the handler, ticks that fire
                // while its message box is open compute k = 0 and do not start a second copy; a
                // failed copy is tried again only after more than seven further days.
                buttonKopija_Click(this, null);
            }
        }

        private void buttonBrisanjeBaze_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels.
            DialogResult daNe = MessageBox.Show("Brišete bazu!! Da li ste sigurni", "!POZOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (daNe != DialogResult.Yes)
            {
                return;
            }
            // One command is reused by changing CommandText, and each statement takes effect on
            // its own; if any statement throws, the catch skips every later one, so tables already
            // emptied stay empty and the re-inserts below do not run.
            using (OleDbConnection veza = new OleDbConnection(Klasa.Veza))
            {
                string sql = "delete from BrojeviPrimki";
                OleDbCommand cmd = new OleDbCommand(sql, veza);
                // Open runs before the try, so a connection failure leaves the handler as an
                // exception rather than showing "Greška Brisanja".
                veza.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviRacuna";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviRazduzenja";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from FiskalPromet";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Grupe";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Konfig";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from KonfigFiskal";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Narudzbe";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from NoviRac";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Operateri";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from platitelji";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Porezi";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Primke";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Propali";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Racuni";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Razduzenje";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Robe";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Sredstva";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Materijali";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviDok";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviZakljucka";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    // After the deletes, one KonfigFiskal row with the service address and one
                    // Konfig row with the factory admin value are inserted, so each config table
                    // ends with exactly one row.
                    sql = "Insert into KonfigFiskal( Url) values('https://cis.porezna-uprava.hr:8449/FiskalizacijaService')";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "insert into Konfig(Admin) values('123')";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();

                     MessageBox.Show("Baza izbrisana");

                }
                catch 
                {
                    MessageBox.Show("Greška Brisanja");
                }
                finally
                {
                    veza.Close();
                }
            }
        }

        private void buttonUtrosakMaterijala_Click(object sender, EventArgs e)
        {
            if (frmMaterijali == null || frmMaterijali.IsDisposed)
            {
                frmMaterijali = new FrmMaterijali();
                frmMaterijali.MdiParent = this;
            }
            frmMaterijali.Show();
            frmMaterijali.Focus();
            frmMaterijali.WindowState = FormWindowState.Normal;
        }

        private void buttonPolog_Click(object sender, EventArgs e)
        {
            if (frmPolog == null || frmPolog.IsDisposed)
            {
                frmPolog = new FrmPolog();
                frmPolog.MdiParent = this;
            }
            frmPolog.Show();
            frmPolog.Focus();
            frmPolog.WindowState = FormWindowState.Normal;
        }

        private void buttonInkas_Click(object sender, EventArgs e)
        {
            if (frmInkas == null || frmInkas.IsDisposed)
            {
                frmInkas = new FrmInkas();
                frmInkas.MdiParent = this;
            }
            frmInkas.Show();
            frmInkas.Focus();
            frmInkas.WindowState = FormWindowState.Normal;
        }

        private void buttonZalihe_Click(object sender, EventArgs e)
        {
            if (frmZaliha == null || frmZaliha.IsDisposed)
            {
                frmZaliha = new FrmZaliha();
                frmZaliha.MdiParent = this;
            }
            frmZaliha.Show();
            frmZaliha.Focus();
            frmZaliha.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Same instance as buttonStanje_Click, through the shared frmNeRazduzeno field.
        /// </summary>
        private void buttonNerazduzeno_Click(object sender, EventArgs e)
        {
            if (frmNeRazduzeno == null || frmNeRazduzeno.IsDisposed)
            {
                frmNeRazduzeno = new FrmNeRazduzeno();
                frmNeRazduzeno.MdiParent = this;
            }
            frmNeRazduzeno.Show();
            frmNeRazduzeno.Focus();
            frmNeRazduzeno.WindowState = FormWindowState.Normal;
        }

        private void buttonStanjeKase_Click(object sender, EventArgs e)
        {
            if (frmStanjeKase == null || frmStanjeKase.IsDisposed)
            {
                frmStanjeKase = new FrmStanjeKase();
                frmStanjeKase.MdiParent = this;
            }
            frmStanjeKase.Show();
            frmStanjeKase.Focus();
            frmStanjeKase.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Follows the same reuse pattern; the Zaključak and Pregled zaključaka buttons keep
        /// separate fields and windows.
        /// </summary>
        private void buttonZakljucak_Click(object sender, EventArgs e)
        {
            if (frmZakljucakKase == null || frmZakljucakKase.IsDisposed)
            {
                frmZakljucakKase = new FrmZakljucakKase();
                frmZakljucakKase.MdiParent = this;
            }
            frmZakljucakKase.Show();
            frmZakljucakKase.Focus();
            frmZakljucakKase.WindowState = FormWindowState.Normal;
        }

        private void buttonZakljucakPregled_Click(object sender, EventArgs e)
        {
            if (frmZakljucakPregled == null || frmZakljucakPregled.IsDisposed)
            {
                frmZakljucakPregled = new FrmZakljucakPregled();
                frmZakljucakPregled.MdiParent = this;
            }
            frmZakljucakPregled.Show();
            frmZakljucakPregled.Focus();
            frmZakljucakPregled.WindowState = FormWindowState.Normal;
        }

        private void buttonOnama_Click(object sender, EventArgs e)
        {
            if (frmOnama == null || frmOnama.IsDisposed)
            {
                frmOnama = new FrmOnama();
                frmOnama.MdiParent = this;
            }
            frmOnama.Show();
            frmOnama.Focus();
            frmOnama.WindowState = FormWindowState.Normal;
        }

        private void buttonKnjigaPrometa_Click(object sender, EventArgs e)
        {
            if (frmKnjigaPrometa == null || frmKnjigaPrometa.IsDisposed)
            {
                frmKnjigaPrometa = new FrmKnjigaPrometa();
                frmKnjigaPrometa.MdiParent = this;
            }
            frmKnjigaPrometa.Show();
            frmKnjigaPrometa.Focus();
            frmKnjigaPrometa.WindowState = FormWindowState.Normal;
        }

        private void buttonBrisanjeProbe_Click(object sender, EventArgs e)
        {
            // No is the default button, as in the full wipe.
            DialogResult daNe = MessageBox.Show("Brišete PROMET IZ BAZE!! Da li ste sigurni", "!POZOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (daNe != DialogResult.Yes)
            {
                return;
            }
            // The button is hidden as soon as the user confirms, before any delete runs, so it
            // cannot be pressed twice; it stays hidden even if the deletes fail, until the service
            // code shows it again.
            buttonBrisanjeProbe.Visible = false;
            // Only sales, discharge, material and numbering tables are emptied; Grupe, Robe,
            // Porezi, Operateri, Sredstva, platitelji, Primke, BrojeviPrimki, Narudzbe and both
            // config tables keep their rows. The statements run in order, and a failure stops at
            // that statement.
            using (OleDbConnection veza = new OleDbConnection(Klasa.Veza))
            {
                string sql = "delete from BrojeviRacuna";
                OleDbCommand cmd = new OleDbCommand(sql, veza);
                veza.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                    sql = "delete from NoviRac";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Propali";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from FiskalPromet";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Racuni";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviRazduzenja";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Razduzenje";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from Materijali";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviDok";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    sql = "delete from BrojeviZakljucka";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    // Config tables were not emptied here, so their existing rows are updated
                    // instead of re-inserted; every row gets the service address and the factory
                    // admin value.
                    sql = "Update KonfigFiskal set Url='https://cis.porezna-uprava.hr:8449/FiskalizacijaService'";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();

                    sql = "Update Konfig Set Admin='123'";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    MessageBox.Show("Promet IZBRISAN");

                }
                catch
                {
                    MessageBox.Show("Greška Brisanja");
                }
                finally
                {
                    veza.Close();
                }
            }

        }

        /// <summary>
        /// Same reuse pattern, shown in Normal state inside this container.
        /// </summary>
        private void buttonPregledPoreza_Click(object sender, EventArgs e)
        {
            if (frmPoreziPregled == null || frmPoreziPregled.IsDisposed)
            {
                frmPoreziPregled = new FrmPoreziPregled();
                frmPoreziPregled.MdiParent = this;
            }
            frmPoreziPregled.Show();
            frmPoreziPregled.Focus();
            frmPoreziPregled.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Lives on panel3, so like Polog it can be reached after the service code alone.
        /// </summary>
        private void buttonPrometRacuna_Click(object sender, EventArgs e)
        {
            if (frmPrometRacuna == null || frmPrometRacuna.IsDisposed)
            {
                frmPrometRacuna = new FrmPrometRacuna();
                frmPrometRacuna.MdiParent = this;
            }
            frmPrometRacuna.Show();
            frmPrometRacuna.Focus();
            frmPrometRacuna.WindowState = FormWindowState.Normal;
        }
    }
}
