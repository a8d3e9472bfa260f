/*
 * Starts the WinForms application: sets rendering defaults and German message-box captions, reads
 * the licence, copies its customer and licence type into Utils, and opens MainForm only when the
 * licence is valid; otherwise Main returns without showing a window.
 */
using DevComponents.DotNetBar;
using NorveRo;
using System;
using System.Windows.Forms;


namespace AsDim
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LocalizationKeys.LocalizeString += Utils.LocalizeString;
            MessageBoxEx.EnableGlass = false;

            // Lizenzprüfung
            bool LizenzGueltig = false;
            // The licence object is disposed before MainForm runs, so only the values copied into
            // Utils remain afterwards.
            using (clsLizenzStart LizenzStart = new clsLizenzStart("RENBEDORAsDim"))
            {
                LizenzGueltig = LizenzStart.CurrentAppLizenzDetail.bolGueltig;
                if (LizenzGueltig)
                {
                    Utils.PDFLizenznehmer = LizenzStart.CurrentAppLizenzDetail.AppKunde;
                    Utils.CurrentVersionMode = (AsDimVersionMode)LizenzStart.CurrentAppLizenzDetail.intLizenzart;
                }
            }
            if (LizenzGueltig) { Application.Run(new MainForm()); }
        }
    }
}
