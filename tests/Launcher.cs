using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Omega.Launcher.Properties;
using Omega.Launcher.Source_files;

namespace Omega.Launcher.Tests
{
    /// <summary>
    /// The launcher's folder is the tests' own (the runner sits there too), as in a real start; this
    /// resets it, the saved settings and the launcher's static state between tests.
    /// </summary>
    internal static class Launcher
    {
        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        public static string Stubs => Path.GetFullPath(Path.Combine(Folder, "../../../../stubs"));

        public static string Record(string name)
        {
            string path = Path.Combine(Stubs, "build", "records", name);
            return File.Exists(path) ? File.ReadLines(path).LastOrDefault() : null;
        }

        public static void Clean()
        {
            foreach (string file in new[] { "data.zip", "welsalia_dx.exe", "welsalia_dx.started" })
                File.Delete(Path.Combine(Folder, file));
            foreach (string dir in new[] { "conf", "data", "bin", "assets", "assets_opacidade", Path.Combine(Stubs, "build", "records") })
                if (Directory.Exists(Path.Combine(Folder, dir))) Directory.Delete(Path.Combine(Folder, dir), true);
            Settings.Default.Reset();
            Globals.Files.Clear();
            Globals.OldFiles.Clear();
            Globals.BinaryDX = "welsalia_dx.exe";
            Ui.Set(typeof(ListDownloader), "previousList", new List<string>());
            Ui.Set(typeof(FileDownloader), "curFile", 0);
            Ui.Set(typeof(FileDownloader), "totalBytesDownloaded", 0L);
        }

        /// <summary>A new user's settings: Mono's user.config, in the folder of the runner's company, deleted and read back.</summary>
        public static void NewUser()
        {
            var company = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyCompanyAttribute));
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), company.Company);
            foreach (string file in Directory.GetFiles(folder, "user.config", SearchOption.AllDirectories))
                File.Delete(file);
            Settings.Default.Reload();
        }

        /// <summary>Copies the stand-in server's update data into the launcher's folder.</summary>
        public static void CopyUpdateData()
        {
            string source = Path.Combine(Stubs, "update");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(Folder, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        /// <summary>A new main form, shown and loaded as the splash shows it.</summary>
        public static pForm Loaded()
        {
            Ui.Start();
            Globals.Files.Clear();
            Ui.Set(typeof(ListDownloader), "previousList", new List<string>());
            var form = new pForm();
            form.Show();
            Ui.Until(() => form.IsLoaded);
            return form;
        }

        public static bool Shown(Form form, string control) => ((Control)Ui.Get(form, control)).Visible;
    }
}
