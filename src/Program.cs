/*
 * Starts the program: it applies the display settings, runs Klasa.Konfiguracija, and if
 * Klasa.Aktiviran is false calls Klasa.Por and ends; otherwise Pokreni shows its modal dialogs
 * before the main form's message loop.
 */
using System;
using System.Windows.Forms;

namespace Butiga
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both settings must come before any window is made, because
            // SetCompatibleTextRenderingDefault throws once one exists.
            Application.SetCompatibleTextRenderingDefault(false);
            Klasa.Konfiguracija();
            if (!Klasa.Aktiviran())
            {
                Klasa.Por();
                return;
            }
            Pokreni();
        }

        /// <summary>
        /// What the start does once the licence check has passed.
        /// </summary>
        internal static void Pokreni()
        {
            FiskalnaKlasa.KonfigFiskal();
            new FrmPrijava().ShowDialog();
            if (Klasa.BrojNefiskaliziranih > 0)
            {
                new FrmFiskalNefis().ShowDialog();
            }
            Application.Run(new FrmUredjivanje());
        }
    }
}
