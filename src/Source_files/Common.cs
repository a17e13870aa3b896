/*
 * Static helpers shared by the launcher's forms. They write status and progress to the form in
 * Globals.pForm, compute CRC32 file hashes, check the launcher version and hand off to
 * UpdateLauncher.exe, switch the UI into play mode, and swap the asset folders. Every UI helper
 * goes through Globals.pForm, so that form must exist before they are called. Only EnableStart
 * moves its work onto the UI thread; the others change controls directly and so assume the caller
 * is already on it.
 */
using Force.Crc32;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;

namespace Omega.Launcher.Source_files
{
    internal class Common
    {
        public static void ChangeStatus(string key, params string[] arguments)
        {
            // This sets the control directly without Invoke, so callers on a worker thread must
            // marshal the call themselves.
            Globals.pForm.Status.Text = Texts.GetText(key, arguments);
        }


        public static void UpdateCompleteProgress(long value)
        {
            // Values outside 0 to 100 are ignored rather than clamped, so 101 leaves both the bar
            // and its text unchanged.
            if (value < 0 || value > 100) { return; }
            // The cast to int cannot lose data because of the range check above.
            Globals.pForm.completeProgress.Value = (int)value;
            Globals.pForm.completeProgressText.Text = Texts.GetText("COMPLETEPROGRESS", value);
        }

        public static void UpdateCurrentProgress(int value, double speed = 0d)
        {
            // The same 0 to 100 guard as UpdateCompleteProgress; out-of-range values never reach
            // the form.
            if (value < 0 || value > 100) { return; }
            Globals.pForm.updProgress(value, 0);
        }

        public static void HidePlay()
        {
            Globals.pForm.showPlay(false);
        }
        public static void ShowBuffering()
        {
          Globals.pForm.showBuffering();
        }
        
        /// <summary>
        /// Returns the file's CRC32 as lowercase hex with no separators. BitConverter gives text
        /// such as "AB-CD-EF-01", which becomes "abcdef01".
        /// </summary>
        public static string GetHash(string name)
        {
            // A null or empty name returns empty with no dialog, so callers see the same result as
            // a failed read.
            if (string.IsNullOrEmpty(name)) return string.Empty;

            try
            {
                using (var crc = new Crc32Algorithm())
                {
                    using (FileStream fileStream = File.OpenRead(name))
                    {
                        // Calcula o hash do arquivo usando CRC
                        string hash = BitConverter.ToString(crc.ComputeHash(fileStream)).Replace("-", "").ToLower();

                        // Log de depuração para saber o hash calculado
                        Console.WriteLine($"Calculado hash para {name}: {hash}");

                        return hash;
                    }
                }
            }
            catch (Exception ex)
            {
                // Each failed file, whether missing or locked, shows its own dialog before
                // returning empty.
                MessageBox.Show($"Erro ao calcular hash de {name}: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }


        /// <summary>
        /// Sends the client name to Globals.launcherUpdate and reads JSON with status, version,
        /// filename and message. If the server version is newer, it starts the updater and ends
        /// this process. Every failure is only written to the console, and the launcher keeps
        /// running.
        /// </summary>
        public static async Task CheckVersionAsync()
        {
            Version localVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string url = Globals.launcherUpdate + "?client=" + Globals.clientName;
            try
            {
                using (var httpClient = new HttpClient())
                {
                    string json = await httpClient.GetStringAsync(url);
                    dynamic manifest = JsonConvert.DeserializeObject(json);

                    if (manifest.status == "success")
                    {
                        // Versions compare part by part, so 1.2.10 is newer than 1.2.9. A
                        // malformed version string throws here and ends up in the catch below.
                        Version serverVersion = new Version((string)manifest.version);
                        string lastdlfile = (string)manifest.filename;
                        if (serverVersion > localVersion)
                        {
                            Console.WriteLine($"Nova versão disponível: {serverVersion} → Atualizando...");

                            // Quotes are removed so the file name stays inside the quoted /ln
                            // argument. For example, client X and file a.zip give: /n X /ln
                            // "a.zip".
                            string safeFile = (lastdlfile ?? string.Empty).Replace("\"", string.Empty);
                            string arguments = "/n " + Globals.clientName + " /ln \"" + safeFile + "\"";

                            // With shell execute, the runas verb asks Windows for elevation. If
                            // the user declines, Process.Start throws and the catch below logs it.
                            var startInfo = new ProcessStartInfo
                            {
                                FileName = "UpdateLauncher.exe",
                                Arguments = arguments,
                                UseShellExecute = true,
                                Verb = "runas"
                            };
                            Process.Start(startInfo);
                            // The process ends right after starting the updater, so nothing after
                            // this call runs.
                            Environment.Exit(0); // Encerra o app atual
                        }
                        else
                        {
                            Console.WriteLine($"Launcher está atualizado. Versão atual: {localVersion}");
                        }
                    }
                    else
                    {
                        Console.WriteLine($"Erro: {manifest.message}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, JSON, version-parsing and process-start errors all end here and only
                // reach the console.
                Console.WriteLine("Erro ao verificar atualização: " + ex.Message);
            }
        }

        /// <summary>
        /// Invoke runs the block on the UI thread and waits for it to finish, so this method can be
        /// called from a background task.
        /// </summary>
        public static void EnableStart()
        {
            // Assegura que estamos na thread de interface
            Globals.pForm.Invoke(new Action(() =>
            {
                Globals.pForm.showPlay(true);
                Globals.pForm.showUpdate(false);
                Globals.pForm.showStatus(false);
                Globals.pForm.showDownload(false);
            }));
        }
        
        /// <summary>
        /// Moves assets to assets_opacidade and assets_original to assets. A second call fails
        /// because assets_original is gone, and says so.
        /// </summary>
        public static void ToggleAssetsFolder()
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            string assetsPath = Path.Combine(basePath, "assets");
            string originalPath = Path.Combine(basePath, "assets_original");
            string temporaryPath = Path.Combine(basePath, "assets_opacidade");

            try
            {
                if (Directory.Exists(assetsPath))
                {

                    // If the second move fails, the first is undone, so assets stays in place.
                    Directory.Move(assetsPath, temporaryPath);
                    try
                    {
                        Directory.Move(originalPath, assetsPath);
                    }
                    catch
                    {
                        // Puts the assets folder back where it was, then rethrows so the outer
                        // catch reports the error.
                        Directory.Move(temporaryPath, assetsPath);
                        throw;
                    }
                }
                else
                {
                    MessageBox.Show("Assets folder not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error toggling assets folder: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
