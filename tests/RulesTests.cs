/*
 * Checks the rules the update jobs depend on by calling ListProcessor, FileChecker, Common and
 * pForm directly instead of through clicks. Launcher.Clean runs before and after each test, so
 * Globals.Files and the launcher folder start empty.
 */
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Omega.Launcher.Source_files;
using Xunit;

namespace Omega.Launcher.Tests
{
    /// <summary>The rules the jobs rest on: the patch list's line shapes, the file check and the anti-debug process check.</summary>
    public class RulesTests : System.IDisposable
    {
        public RulesTests() => Launcher.Clean();

        public void Dispose() => Launcher.Clean();

        [Fact]
        public void ListProcessorReadsEachLineShape()
        {
            // AddFile is given no form, yet its values appear on this one, so a pForm must exist
            // first; it is never shown.
            Ui.Start();
            using (var form = new pForm())
            {
                ListProcessor.AddFile("8.0");
                Assert.Equal("8.0", form.clientVer);
                // A number followed by an address sets the update version and the client URL; 2.5
                // is expected to become 2.
                ListProcessor.AddFile("4 https://welsalia74.example/c.zip");
                Assert.Equal(4, form.updateVer);
                Assert.Equal("https://welsalia74.example/c.zip", Globals.ClientDownloadUrl);
                ListProcessor.AddFile("2.5 https://welsalia74.example/d.zip");
                Assert.Equal(2, form.updateVer);
                // Three parts make a file entry: the hash is expected in lower case, and the size
                // 16777217 would come back as 16777216 if it were parsed through a float.
                ListProcessor.AddFile("bin/a.dll ABCDEF12 16777217");
                Globals.File file = Assert.Single(Globals.Files);
                Assert.Equal(("bin/a.dll", "abcdef12", 16777217L), (file.Name, file.Hash, file.Size));
                // A four-part line must produce an answered message box naming the line and add no
                // entry.
                ListProcessor.AddFile("a b c d");
                Assert.Contains(Ui.Answered, a => a.Contains("Formato inválido da linha: a b c d"));
                Assert.Single(Globals.Files);
            }
        }

        [Fact]
        public void AreFilesOutdatedAllowsSixBytesOfSizeAndTakesAnEmptyListAsOutdated()
        {
            // With an empty list the files count as outdated.
            Assert.True(FileChecker.AreFilesOutdated());
            Directory.CreateDirectory(Path.Combine(Launcher.Folder, "data"));
            File.WriteAllText(Path.Combine(Launcher.Folder, "data", "sized.txt"), "123456789");
            // The 9-byte file's CRC-32 is cbf43926, so the hash always matches and only the size
            // decides: 3 and 15 are within six bytes of 9 and pass, 2 and 16 are seven off and
            // fail.
            foreach (var (size, outdated) in new[] { (15L, false), (3L, false), (16L, true), (2L, true) })
            {
                Globals.Files.Clear();
                Globals.Files.Add(new Globals.File { Name = "data/sized.txt", Hash = "cbf43926", Size = size });
                Assert.Equal(outdated, FileChecker.AreFilesOutdated());
            }
        }

        [Fact]
        public void ToggleAssetsFolderWithoutTheOriginalKeepsAssetsAndSaysSo()
        {
            // Ui.Start is needed so the error message box is answered and recorded in Answered.
            Ui.Start();
            string assets = Path.Combine(Launcher.Folder, "assets");
            Directory.CreateDirectory(assets);
            Common.ToggleAssetsFolder();
            Assert.True(Directory.Exists(assets));
            Assert.Contains(Ui.Answered, a => a.StartsWith("Error: Error toggling assets folder"));
        }

        [Fact]
        public void CheckDebuggerProcessesSkipsProcessesThatEndWhileListed()
        {
            // Starting and reaping 500 short processes makes processes vanish while
            // CheckDebuggerProcesses lists them; it is called until the churn ends and must return
            // false every time without throwing.
            Task churn = Task.Run(() =>
            {
                for (int i = 0; i < 500; i++)
                    using (Process process = Process.Start(new ProcessStartInfo("/bin/true") { UseShellExecute = false }))
                        process.WaitForExit();
            });
            while (!churn.IsCompleted)
                Assert.False(pForm.CheckDebuggerProcesses());
        }
    }
}
