using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Butiga.Tests
{
    /// <summary>
    /// Each test gets an empty database of its own, made from Butiga.sql in a new folder that
    /// becomes the current folder, and the settings that the start reads from it.
    /// </summary>
    public abstract class TestBaza : IDisposable
    {
        protected readonly string Mapa = Path.Combine(Path.GetTempPath(), "butiga-" + Guid.NewGuid().ToString("N"));
        readonly string staraMapa = Environment.CurrentDirectory;

        protected TestBaza()
        {
            Directory.CreateDirectory(Mapa);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Butiga.sql"), Path.Combine(Mapa, "Butiga.sql"));
            Environment.CurrentDirectory = Mapa;
            Klasa.Veza = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Mapa + @"\Butiga.mdb;User Id=admin;Password=;";
            // The settings are static: each test starts from what the program reads from an
            // empty database. The first call seeds the settings row, the second reads it back.
            Klasa.Oib = Klasa.Operater = Klasa.Prostor = Klasa.BrojBlagajne = Klasa.Slijednost = "";
            Klasa.USustavuPDV = Klasa.PrvaFiskalizacija = false;
            Klasa.DatumKopije = new DateTime(2012, 01, 01);
            Klasa.BrojNefiskaliziranih = 0;
            Klasa.Konfiguracija();
            Klasa.Konfiguracija();
            Poruke.Pocni();
        }

        /// <summary>Runs SQL on the test database, the values as positional parameters.</summary>
        protected void Sql(string sql, params object[] vrijednosti)
        {
            using (var cmd = Naredba(sql, vrijednosti)) cmd.ExecuteNonQuery();
        }

        /// <summary>The first column of the first row of a query.</summary>
        protected object Vrijednost(string sql, params object[] vrijednosti)
        {
            using (var cmd = Naredba(sql, vrijednosti)) return cmd.ExecuteScalar();
        }

        SqliteCommand Naredba(string sql, object[] vrijednosti)
        {
            var veza = new SqliteConnection("Data Source=" + Path.Combine(Mapa, "Butiga.mdb"));
            veza.Open();
            var cmd = new SqliteCommand(sql, veza);
            cmd.Disposed += (s, e) => veza.Dispose();
            foreach (object v in vrijednosti) cmd.Parameters.Add(new SqliteParameter { Value = v });
            return cmd;
        }

        public virtual void Dispose()
        {
            Poruke.Stani();
            foreach (Form f in new List<Form>(Application.OpenForms.Count > 0 ? Otvorene() : new Form[0])) f.Dispose();
            Environment.CurrentDirectory = staraMapa;
            try { Directory.Delete(Mapa, true); } catch { }
        }

        static IEnumerable<Form> Otvorene()
        {
            var l = new List<Form>();
            foreach (Form f in Application.OpenForms) l.Add(f);
            return l;
        }
    }

    /// <summary>
    /// Answers every MessageBox that a test reaches with Yes (OK), keeping its text, and hands
    /// any other modal form to Odgovor, so that no test waits for a user.
    /// </summary>
    public static class Poruke
    {
        public static readonly List<string> Tekstovi = new List<string>();
        public static Action<Form> Odgovor;
        static Timer sat;

        // A timer ticks on the thread that started it, so each test starts its own.
        public static void Pocni()
        {
            Tekstovi.Clear();
            Odgovor = null;
            sat = new Timer { Interval = 20 };
            sat.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Tekstovi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                        return;
                    }
                    if (f.Modal && Odgovor != null)
                    {
                        Odgovor(f);
                        return;
                    }
                }
            };
            sat.Start();
        }

        public static void Stani() { sat.Dispose(); }
    }

    /// <summary>Finds a control of a form by its name and clicks it, as a user would.</summary>
    public static class Ekran
    {
        public static T Kontrola<T>(Control f, string ime) where T : Control
        {
            return (T)f.Controls.Find(ime, true)[0];
        }

        public static void Klik(Control f, string ime)
        {
            Kontrola<Button>(f, ime).PerformClick();
        }
    }
}
