/*
 * Launches the game executable named by Globals.BinaryDX, or reports it missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Omega.Launcher.Source_files
{
    internal class Starter
    {
        /// <summary>
        /// BinaryDX is a relative name, so File.Exists resolves it against the current working
        /// directory.
        /// </summary>
        public static void Start()
        {
            // Verifica se o arquivo existe
            if (!File.Exists(Globals.BinaryDX))
            {
                MessageBox.Show(Texts.GetText("MISSINGBINARY", Globals.BinaryDX));
                return;
            }

            try
            {
                Process process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = Globals.BinaryDX,
                        UseShellExecute = false
                    }
                };
                process.Start();
            }
            catch (Exception ex)
            {
                // A start failure shows the error and closes the launcher, while a missing file
                // only shows a message and leaves the launcher open.
                MessageBox.Show(Texts.GetText("UNKNOWNERROR", ex.Message));
                Application.Exit();
            }
        }
    }
}
