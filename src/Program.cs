/*
 * Sets up Windows Forms, then runs the Splash form. Any exception that escapes reaches one of two
 * handlers: a UI-thread exception shows its message and closes the app, and any other shows the
 * full exception and ends the process with code 1.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using Omega.Launcher.Forms;

namespace Omega.Launcher
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // CatchException sends UI-thread exceptions to the ThreadException handler below
            // instead of the default dialog, so that handler decides whether the app keeps
            // running.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            Application.ThreadException += (sender, e) =>
            {
                MessageBox.Show("Erro não tratado: " + e.Exception.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            };

            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                MessageBox.Show($"Erro fatal: {e.ExceptionObject}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            };

            Application.Run(new Splash());
        }
    }
}
