/*
 * Runs the launcher's update paths end to end against the local server and the programs under
 * stubs/: the self-update check, the start-up patch list, patching, direct and Google Drive client
 * downloads, Play and the open-folder button. Each test lays out files in the launcher folder and
 * values in Settings.Default, loads a pForm and reads which pic_ buttons it shows. Helper programs
 * write their arguments under stubs/build/records, where Launcher.Record reads the last line back.
 * Launcher.Clean runs before and after each test to reset the folder, records, saved settings and
 * Globals.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Omega.Launcher.Properties;
using Omega.Launcher.Source_files;
using Xunit;

namespace Omega.Launcher.Tests
{
    /// <summary>The update jobs against the stand-in server and programs of stubs/.</summary>
    public class UpdateTests : IDisposable
    {
        public UpdateTests() => Launcher.Clean();

        public void Dispose() => Launcher.Clean();

        private static string InFolder(string name) => Path.Combine(Launcher.Folder, name);

        [Fact]
        public void SelfUpdateCheckRunsOnWhenTheServerVersionIsTheSameOrItAnswersAnError()
        {
            Ui.Start();
            // Both a client the server knows at the same version and one it answers with an error
            // must finish without starting the updater, which would leave a line in
            // UpdateLauncher.txt.
            foreach (string client in new[] { "pelvatro", "unknown" })
            {
                Globals.clientName = client;
                Task check = Common.CheckVersionAsync();
                Ui.Until(() => check.IsCompleted);
            }
            // clientName is put back by hand because Launcher.Clean does not reset it.
            Globals.clientName = "pelvatro";
            Assert.Null(Launcher.Record("UpdateLauncher.txt"));
        }

        [Fact]
        public void SelfUpdateStartsTheUpdaterAndExitsWhenTheServerIsNewer()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8089/");
            listener.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("{\"status\":\"success\",\"version\":\"9.0.0.0\",\"filename\":\"Launcher-9.zip\"}");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            // The launcher must exit during this test, so it runs as its own mono process from a
            // fresh temporary copy of its assembly and dlls.
            string copy = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid())).FullName;
            foreach (string file in Directory.GetFiles(Launcher.Folder, "*.dll").Append(typeof(pForm).Assembly.Location))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            // The tests' own config, whose addresses are all this machine's, with the admin API moved to the listener.
            string config = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            File.WriteAllText(Path.Combine(copy, "Omega.Launcher.exe.config"), config.Replace("http://127.0.0.1/", "http://127.0.0.1:8089/"));

            using (Process launcher = Process.Start(new ProcessStartInfo("mono", "Omega.Launcher.exe") { WorkingDirectory = copy, UseShellExecute = false }))
            {
                // Waiting at most 60 seconds and killing on timeout keeps a hung launcher from
                // blocking the run; the listener stops before the asserts so the port is freed on
                // failure too.
                bool exited = launcher.WaitForExit(60000);
                if (!exited) launcher.Kill();
                listener.Stop();
                Assert.True(exited);
                Assert.Equal(0, launcher.ExitCode);
            }
            // The updater may write its record after the launcher has exited, so the record is
            // polled; it must name the client and the zip from the listener's reply.
            Ui.Until(() => Launcher.Record("UpdateLauncher.txt") == "/n pelvatro /ln Launcher-9.zip");
        }

        [Fact]
        public void StartupListGivesTheVersionsAndShowsUpdateOrPlay()
        {
            File.WriteAllText(InFolder("data.zip"), "");
            // verc_update is saved as 3 before the form loads, and the form is expected to show
            // that value as its update version.
            Settings.Default.verc_update = 3;
            Settings.Default.Save();
            using (pForm form = Launcher.Loaded())
            {
                Assert.Equal("2.0", form.clientVer);
                Assert.Equal(3, form.updateVer);
                Assert.Equal("https://welsalia74.example/client/welsalia.zip", Globals.ClientDownloadUrl);
                // With conf/ and data/ missing the files are outdated, so Update shows instead of
                // Play.
                Assert.True(Launcher.Shown(form, "pic_Update"));
                Assert.False(Launcher.Shown(form, "pic_Play"));
            }
            // Once the served files are copied in they match the list and Play replaces Update.
            Launcher.CopyUpdateData();
            using (pForm form = Launcher.Loaded())
            {
                Assert.True(Launcher.Shown(form, "pic_Play"));
                Assert.False(Launcher.Shown(form, "pic_Update"));
            }
            string json = InFolder("conf/client.json");
            // Turning each 7 into an 8 keeps client.json's size and changes its hash, so only the
            // hash makes it outdated again.
            File.WriteAllText(json, File.ReadAllText(json).Replace('7', '8'));
            using (pForm form = Launcher.Loaded())
            {
                Assert.True(Launcher.Shown(form, "pic_Update"));
            }
        }

        [Fact]
        public void ANewerServerClientMajorShowsDownloadAtStart()
        {
            File.WriteAllText(InFolder("data.zip"), "");
            using (pForm form = Launcher.Loaded())
                Assert.True(Launcher.Shown(form, "pic_Download"));
            Settings.Default.vergame = "2.0";
            Settings.Default.Save();
            using (pForm form = Launcher.Loaded())
                Assert.False(Launcher.Shown(form, "pic_Download"));
        }

        [Fact]
        public void UpdateDownloadsOutdatedAndMissingFilesThenShowsPlay()
        {
            File.WriteAllText(InFolder("data.zip"), "");
            Launcher.CopyUpdateData();
            // client.json is overwritten and news.txt removed, so the update has one changed and
            // one missing file to fetch.
            File.WriteAllText(InFolder("conf/client.json"), "{}");
            File.Delete(InFolder("data/news.txt"));
            // A network that answers no ping: the server check decides.
            Settings.Default["pingHost"] = "no-such-host.invalid";
            using (pForm form = Launcher.Loaded())
            {
                Ui.Click(form, "pic_Update");
                // The update runs asynchronously; Play appearing marks its end.
                Ui.Until(() => Launcher.Shown(form, "pic_Play"));
                foreach (string name in new[] { "conf/client.json", "data/news.txt" })
                    Assert.Equal(File.ReadAllText(Path.Combine(Launcher.Stubs, "update", name)), File.ReadAllText(InFolder(name)));
                // Reloading proves the new update version, 3, was written to disk.
                Settings.Default.Reload();
                Assert.Equal(3, Settings.Default.verc_update);
            }
        }

        [Fact]
        public void DirectDownloadExtractsTheClientAndSavesItsVersion()
        {
            // A new user's first start: no user.config, the settings saved once as pForm_Load does without data.zip, and read back.
            Launcher.NewUser();
            Settings.Default.verc_update = 0;
            Settings.Default.Save();
            Settings.Default.Reload();
            using (pForm form = Launcher.Loaded())
            {
                Assert.True(Launcher.Shown(form, "pic_Download"));
                // The download's end is shown by vergame reaching 2.0; a success box must have
                // been answered, and Update, not Play, is expected next.
                Ui.Click(form, "pic_Download");
                Ui.Until(() => Settings.Default.vergame == "2.0");
                Assert.Contains(Ui.Answered, a => a.Contains("atualizado com sucesso"));
                Assert.True(File.Exists(InFolder("welsalia_dx.exe")));
                Assert.True(File.Exists(InFolder("data.zip")));
                Assert.True(Launcher.Shown(form, "pic_Update"));
                Assert.False(Launcher.Shown(form, "pic_Play"));
                Settings.Default.Reload();
                Assert.Equal("2.0", Settings.Default.vergame);
            }
        }

        [Fact]
        public void GoogleDownloadSignsInFetchesTheDriveFileAndExtractsIt()
        {
            string tokens = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "google-filedatastore", "Google.Apis.Auth");
            // Deleting the cached sign-in tokens forces a fresh Google sign-in, so a token file
            // must exist again after the download.
            if (Directory.Exists(tokens)) Directory.Delete(tokens, true);
            Settings.Default.methodDownload = "google";
            using (pForm form = Launcher.Loaded())
            {
                // With the client's bin folder already there nothing is downloaded, and the buttons and the cog panel come back.
                Directory.CreateDirectory(InFolder("bin"));
                // With bin/ present, button6 must end without a download and with the progress bar
                // hidden.
                Ui.Click(form, "button6");
                Ui.Until(() => Launcher.Shown(form, "pic_Update"));
                Assert.False(Launcher.Shown(form, "myProgress"));
                // The cog icon is clicked once to show the advanced panel and again to put it
                // back.
                Ui.Click(form, "pictureBox10");
                Assert.True(Launcher.Shown(form, "advanced"));
                Ui.Click(form, "pictureBox10");
                Directory.Delete(InFolder("bin"));

                Ui.Click(form, "pic_Download");
                // The Drive download gets 60 seconds instead of the default 30.
                Ui.Until(() => Ui.Answered.Any(a => a.Contains("Download and extraction completed successfully!")), 60);
                Assert.NotEmpty(Directory.GetFiles(tokens));
                Assert.True(File.Exists(InFolder("welsalia_dx.exe")));
                Assert.Equal(100, ((ProgressBar)Ui.Get(form, "myProgress")).Value);
                Assert.True(Launcher.Shown(form, "pic_Update"));
                Assert.False(Launcher.Shown(form, "pic_Play"));
            }
        }

        [Fact]
        public void PlayStartsTheClientSavesTheChoiceAndClosesTheLauncher()
        {
            File.Copy(Path.Combine(Launcher.Stubs, "build", "client", "welsalia_dx.exe"), InFolder("welsalia_dx.exe"));
            // Open GL starts the GL binary, not the Direct X one.
            Globals.BinaryDX = "welsalia_directx.exe";
            using (pForm form = Launcher.Loaded())
            {
                // OnMouseDown on radioButton1 picks Open GL as a user's click would; opengl true
                // and directx false must then be saved.
                Ui.Call(Ui.Get(form, "radioButton1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Ui.Click(form, "pic_Play");
                string record = InFolder("welsalia_dx.started");
                // BinaryDX names a file that does not exist, so this record can only come from
                // welsalia_dx.exe started from the launcher's folder.
                Ui.Until(() => File.Exists(record) && File.ReadAllText(record).Contains("welsalia_dx started from " + Launcher.Folder));
                // Play must leave the launcher window hidden.
                Assert.False(form.Visible);
                Settings.Default.Reload();
                Assert.True(Settings.Default.opengl);
                Assert.False(Settings.Default.directx);
            }
        }

        [Fact]
        public void OpenFolderLocationHandsTheLauncherFolderToExplorer()
        {
            Ui.Start();
            using (var form = new pForm())
            {
                // button1 must hand Application.StartupPath to the explorer program, which records
                // it in explorer.txt.
                Ui.Click(form, "button1");
                Ui.Until(() => Launcher.Record("explorer.txt") == Application.StartupPath);
            }
        }
    }
}
