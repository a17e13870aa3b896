/*
 * Downloads each path queued in Globals.OldFiles from Globals.UpdateUrl into the application's
 * base directory, then records the server version in the settings. DownloadFile either finishes at
 * once when the queue is empty, or creates all needed directories and starts DownloadNextFile.
 * That method fetches the file at curFile, checks its hash against the matching Globals.Files
 * entry, advances curFile and calls itself for the next one until the queue is exhausted and
 * FinalizeDownload runs. JSON files are fetched whole and binary files are streamed; both add to
 * totalBytesDownloaded, which drives overall progress together with Globals.CompleteSize and
 * Globals.FullSize.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Runtime;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Omega.Launcher.Properties;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace Omega.Launcher.Source_files
{
    internal class FileDownloader
    {
        /// <summary>
        /// Every download in this class shares this client, and each request gets up to 20 minutes.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromMinutes(20) };
        /// <summary>
        /// Index into Globals.OldFiles of the file being downloaded. It advances only after a
        /// file's hash has been verified, and it also feeds the "n / total" labels.
        /// </summary>
        private static int curFile = 0;
        /// <summary>
        /// Bytes received across all files, added to CompleteSize to compute overall progress.
        /// </summary>
        private static long totalBytesDownloaded = 0;
        /// <summary>
        /// Prefix for Windows extended-length paths, applied to paths longer than 260 characters.
        /// </summary>
        private static readonly string longPathPrefix = @"\\?\";

        /// <summary>
        /// The static constructor runs once before first use, so the header is in place before any
        /// request is sent.
        /// </summary>
        static FileDownloader()
        {
            // Add user-agent at the start
            Client.DefaultRequestHeaders.Add("User-Agent", "PrineVio_Launcher");
        }

        /// <summary>
        /// This async void entry point runs after the check. With nothing queued, the launcher is
        /// put into its ready state and the form's updateVer is saved to the verc_update setting.
        /// Otherwise, directories for every queued path must be created before any download begins.
        /// </summary>
        public static async void DownloadFile()
        {
            if (Globals.OldFiles.Count <= 0)
            {
                Common.ChangeStatus("CHECKCOMPLETE");
                Common.HidePlay();
                Common.EnableStart();
                Globals.pForm.updatelblDownload("Check complete.");
                Settings.Default["verc_update"] = Globals.pForm.updateVer;
                Settings.Default.Save();
                return;
            }

            // Directory creation stops at the first failure and returns false, leaving the queue
            // untouched and no file downloaded.
            if (!CreateAllDirectories())
            {
                MessageBox.Show("Falha ao criar diretórios. Abortando downloads.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Common.ChangeStatus("DOWNLOADSTART");
            Globals.pForm.updatelblDownload($"0 / {Globals.OldFiles.Count} files");
            await DownloadNextFile();
        }

        /// <summary>
        /// Works in two passes. First, every queued path is resolved and checked to stay inside the
        /// base directory, and unique parent folders are collected in a HashSet; only when all
        /// paths pass are the folders created. A path that escapes, such as "../x.dll", aborts
        /// before anything is created. Each failure shows its own message and returns false.
        /// </summary>
        private static bool CreateAllDirectories()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var directories = new System.Collections.Generic.HashSet<string>();
            foreach (string file in Globals.OldFiles)
            {
                string relativePath = file.TrimStart('/').Replace('/', '\\');
                string fullPath = Path.Combine(baseDir, relativePath);
                if (!IsInsideBaseDirectory(fullPath))
                {
                    MessageBox.Show($"Caminho de arquivo inválido: {file}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                string dir = Path.GetDirectoryName(fullPath);
                if (!string.IsNullOrEmpty(dir))
                {
                    directories.Add(dir);
                }
            }

            foreach (string dir in directories)
            {
                try
                {
                    string normalizedDir = Path.GetFullPath(dir);
                    // Existence is tested on the plain path, while creation uses the \\?\ form
                    // when the path is longer than 260 characters.
                    string longPathDir = normalizedDir.Length > 260 ? longPathPrefix + normalizedDir : normalizedDir;
                    if (!Directory.Exists(normalizedDir))
                    {
                        Directory.CreateDirectory(longPathDir);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show($"Permissão negada ao criar diretório: {dir}. Execute como administrador.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                catch (IOException ex)
                {
                    MessageBox.Show($"Erro de I/O ao criar diretório {dir}: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Erro inesperado ao criar diretório {dir}: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Both paths are resolved with GetFullPath, so ".." segments collapse before the prefix
        /// test, and the comparison ignores case. The added trailing separator stops a sibling such
        /// as C:\GameX from matching a base of C:\Game.
        /// </summary>
        private static bool IsInsideBaseDirectory(string path)
        {
            string baseDir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the same mapping as CreateAllDirectories: it strips leading slashes, turns forward
        /// slashes into backslashes and joins the result with the base directory. It throws
        /// IOException for a path outside the base directory, and returns the normalized path,
        /// prefixed with \\?\ only when longer than 260 characters.
        /// </summary>
        private static string GetFullPath(string file)
        {
            string relativePath = file.TrimStart('/').Replace('/', '\\');
            string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
            if (!IsInsideBaseDirectory(fullPath))
            {
                throw new IOException($"Caminho de arquivo inválido: {file}");
            }
            fullPath = Path.GetFullPath(fullPath);
            if (fullPath.Length <= 260)
            {
                return fullPath;
            }
            return longPathPrefix + fullPath;
        }

        /// <summary>
        /// Downloads the file at curFile and then recurses for the next one, so the whole queue
        /// runs as one chain of awaited calls; reaching the end of OldFiles calls FinalizeDownload.
        /// </summary>
        private static async Task DownloadNextFile()
        {
            if (curFile >= Globals.OldFiles.Count)
            {
                FinalizeDownload();
                return;
            }

            string file = Globals.OldFiles[curFile];
            string fullPath = GetFullPath(file);
            // Joins base URL and entry with exactly one slash between them; e.g. ".../update/" and
            // "/data/x.bin" give ".../update/data/x.bin".
            string url = Globals.UpdateUrl.TrimEnd('/') + "/" + file.TrimStart('/');

            int maxRetries = 3;
            int retryCount = 0;
            // Each failed attempt waits 2 seconds before the next; when the third attempt fails, a
            // message is shown and the application exits.
            while (retryCount < maxRetries)
            {
                try
                {
                    Common.ChangeStatus("DOWNLOADFILE", new string[] { Path.GetFileName(file), "0 MB", "0 MB" });
                    Globals.pForm.updatelblDownload($"{curFile + 1} / {Globals.OldFiles.Count} files");

                    // Download file
                    if (file.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
                    {
                        // Names ending in .json, in any letter case, go through the buffered path;
                        // everything else is streamed.
                        await DownloadJsonFile(url, fullPath, file);
                    }
                    else
                    {
                        await DownloadBinaryFile(url, fullPath, file);
                    }

                    // Verify hash
                    string hash = Common.GetHash(fullPath).Substring(0, 8).ToLower();
                    // The first 8 characters of the local hash, lowercased, are compared with the
                    // entry's hash, also lowercased. When no entry has this name, Find returns a
                    // default struct whose Hash is null, so the check fails and the attempt counts
                    // as failed.
                    Globals.File fileEntry = Globals.Files.Find(f => f.Name == file);
                    if (hash != fileEntry.Hash?.ToLower())
                    {
                        throw new Exception($"Hash mismatch for {file}. Expected: {fileEntry.Hash}, Got: {hash}");
                    }

                    // Move to next file
                    curFile++;
                    // The next file starts only after this one is verified; break then leaves this
                    // frame's retry loop once the rest of the chain returns.
                    await DownloadNextFile();
                    break;
                }
                catch (Exception ex)
                {
                    retryCount++;
                    if (retryCount >= maxRetries)
                    {
                        MessageBox.Show($"Failed to download {file} after {maxRetries} attempts: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    }
                    await Task.Delay(2000);
                }
            }
        }

        /// <summary>
        /// Resets the status area and saves verc_update from the form's updateVer. The UI work runs
        /// on the form's thread through Invoke, and the setting is saved again after Invoke
        /// returns.
        /// </summary>
        private static void FinalizeDownload()
        {
            Common.ChangeStatus("DOWNLOADCOMPLETE");
            Globals.pForm.Invoke(new Action(() => {
                Globals.pForm.showStatus(false);
                Common.HidePlay();
                Globals.pForm.updatelblDownload("");
                Settings.Default["verc_update"] = Globals.pForm.updateVer;
                Settings.Default.Save();
                Common.EnableStart();
            }));
            Settings.Default["verc_update"] = Globals.pForm.updateVer;
            Settings.Default.Save();
        }

        /// <summary>
        /// The whole body is read into memory before the file is opened, so a failed read leaves
        /// the target file untouched; the file is then created or overwritten in one copy. Progress
        /// is reported once, afterwards: downloaded and total both equal the body size, and the
        /// current bar is set to 100.
        /// </summary>
        private static async Task DownloadJsonFile(string url, string fullPath, string file)
        {
            using (var response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
            {
                response.EnsureSuccessStatusCode();
                using (var memoryStream = new MemoryStream())
                {
                    byte[] contentBytes = await response.Content.ReadAsByteArrayAsync();
                    await memoryStream.WriteAsync(contentBytes, 0, contentBytes.Length);
                    memoryStream.Position = 0;
                    using (var fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
                    {
                        await memoryStream.CopyToAsync(fileStream);
                    }

                    long contentLength = contentBytes.Length;
                    totalBytesDownloaded += contentLength;
                    double downloadedMB = contentLength / 1024.0 / 1024.0;
                    double totalMB = contentLength / 1024.0 / 1024.0;
                    Common.ChangeStatus("DOWNLOADFILE", new string[] { Path.GetFileName(file), downloadedMB.ToString("0.00") + " MB", totalMB.ToString("0.00") + " MB" });
                    // Overall percent uses integer division; e.g. CompleteSize 600 plus 150 bytes
                    // downloaded over a FullSize of 1000 gives 75.
                    Common.UpdateCompleteProgress(((Globals.CompleteSize + totalBytesDownloaded) * 100) / Globals.FullSize);
                    Common.UpdateCurrentProgress(100, 0);
                    Globals.pForm.updatelblDownload($"{curFile + 1} / {Globals.OldFiles.Count} Files");
                }
            }
        }

        /// <summary>
        /// The response is streamed straight into the file, which is created or overwritten first,
        /// so a failure midway leaves a partial file that the next attempt overwrites.
        /// </summary>
        private static async Task DownloadBinaryFile(string url, string fullPath, string file)
        {
            using (var response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
            {
                response.EnsureSuccessStatusCode();
                // Without a Content-Length header the total is 0, so the current bar stays at 0
                // and the total shows 0.00 MB.
                long totalBytes = response.Content.Headers.ContentLength ?? 0;

                using (var stream = await response.Content.ReadAsStreamAsync())
                using (var fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[10 * 1024 * 1024]; // 10 MB buffer
                    int bytesRead;
                    long bytesReadTotal = 0;
                    DateTime startTime = DateTime.Now;

                    while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await fileStream.WriteAsync(buffer, 0, bytesRead);
                        bytesReadTotal += bytesRead;
                        totalBytesDownloaded += bytesRead;

                        // Speed is the average KB/s since this file started; e.g. 2,097,152 bytes
                        // after 4 seconds gives 512 KB/s.
                        double speed = (bytesReadTotal / (DateTime.Now - startTime).TotalSeconds) / 1024; // KB/s
                        double downloadedSize = bytesReadTotal / 1024.0 / 1024.0; // MB
                        double totalSize = totalBytes / 1024.0 / 1024.0; // MB

                        // Each chunk waits on Invoke, which runs the progress updates on the UI
                        // thread and blocks this loop until they finish.
                        Globals.pForm.Invoke(new Action(() => {
                            Common.ChangeStatus("DOWNLOADFILE", new string[] { Path.GetFileName(file), $"{downloadedSize:0.00} MB", $"{totalSize:0.00} MB" });
                            Common.UpdateCompleteProgress(((Globals.CompleteSize + totalBytesDownloaded) * 100) / Globals.FullSize);
                            // Per-file percent, e.g. 5 MB read of 20 MB gives 25.
                            Common.UpdateCurrentProgress(totalBytes > 0 ? (int)((bytesReadTotal * 100) / totalBytes) : 0, speed);
                            Globals.pForm.updatelblDownload($"{curFile + 1} / {Globals.OldFiles.Count} files");
                        }));
                    }
                }
            }
        }
    }
}
