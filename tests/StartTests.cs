/*
 * Checks that Common.GetHash gives the standard CRC-32 check value for "123456789", and that
 * showing the splash creates the main form, publishes it as Globals.pForm and deletes the
 * FORCE_PATCH file.
 */
using System;
using System.IO;
using Omega.Launcher.Forms;
using Omega.Launcher.Source_files;
using Xunit;

namespace Omega.Launcher.Tests
{
    public class StartTests
    {
        [Fact]
        public void GetHashIsTheZipCrc32OfTheFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "123456789");
            Assert.Equal("cbf43926", Common.GetHash(file));
        }

        [Fact]
        public void SplashCreatesTheMainFormAndDeletesForcePatch()
        {
            Ui.Start();
            string forcePatch = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FORCE_PATCH");
            File.WriteAllText(forcePatch, "");
            // Clearing Globals.pForm first lets the Same assertion prove that the splash set it.
            Globals.pForm = null;
            using (var splash = new Splash())
            {
                splash.Show();
                Ui.Until(() => !File.Exists(forcePatch));
                Assert.Same(Ui.Get(splash, "mainForm"), Globals.pForm);
                ((System.Windows.Forms.Timer)Ui.Get(splash, "splashTimer")).Stop();
                Globals.pForm.Dispose();
            }
        }
    }
}
