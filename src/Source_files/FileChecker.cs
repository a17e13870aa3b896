/*
 * Decides whether the local game files match the patch list in Globals.Files and, when they don't,
 * builds the queue of files to fetch before handing over to FileDownloader. CheckFiles awaits
 * CheckFilesAsync, which first runs the sequential AreFilesOutdated scan. Only if that scan
 * reports a problem does it run a parallel pass that recomputes Globals.FullSize and
 * Globals.CompleteSize and appends each missing or mismatched entry to Globals.OldFiles.
 * FileDownloader.DownloadFile is then called, and it reads OldFiles to choose between downloading
 * and finishing. The lists and size counters are shared static state in Globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Omega.Launcher.Source_files
{
    internal class FileChecker
    {
        /// <summary>
        /// This is async void, so callers can't await it; exceptions are caught here, shown in a
        /// message box, and end the application. DownloadFile runs only after CheckFilesAsync has
        /// finished, because it reads the OldFiles list that the check fills.
        /// </summary>
        public static async void CheckFiles()
        {
            Common.ChangeStatus("CHECKFILE", new string[] { "Iniciando verificação..." });

            try
            {
                // Await CheckFilesAsync before proceeding
                await CheckFilesAsync();

                // Call DownloadFile only after CheckFilesAsync completes
                FileDownloader.DownloadFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao verificar arquivos: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        private static async Task CheckFilesAsync()
        {
            Common.ChangeStatus("CHECKFILE", new string[] { "Iniciando verificação..." });

            try
            {
                // On the fast path, the sequential check finds nothing wrong and the UI is
                // switched to play mode. OldFiles is left as it is, so DownloadFile then sees
                // whatever that list already held.
                if (!AreFilesOutdated())
                {
                    Common.ChangeStatus("CHECKCOMPLETE", new string[] { "No update needed." });
                    // Invoke runs the button changes on the form's UI thread; the null-conditional
                    // skips them when no form is set.
                    Globals.pForm?.Invoke(new Action(() => {
                        Globals.pForm.showUpdate(false);
                        Globals.pForm.showPlay(true);
                    }));
                    return;
                }

                // The parallel pass below rebuilds both counters from zero: FullSize sums every
                // listed size, and CompleteSize only the sizes of files that already match.
                Globals.FullSize = 0;
                Globals.CompleteSize = 0;
                // One lock guards FullSize, CompleteSize and OldFiles, because Parallel.ForEach
                // runs the body on several threads and neither List<T>.Add nor += on a long is
                // thread-safe.
                var lockObj = new object();

                // Process files in background
                await Task.Run(() => {
                    // A null Files list is treated as empty, so the loop does nothing and FullSize
                    // stays zero.
                    Parallel.ForEach(Globals.Files ?? new List<Globals.File>(), (file) =>
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(file.Name))
                            {
                                return;
                            }

                            // Entry names use forward slashes and may start with one; e.g.
                            // "/data/x.bin" becomes BaseDirectory + "data\x.bin".
                            string localPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Name.TrimStart('/').Replace('/', '\\'));

                            lock (lockObj)
                            {
                                Globals.FullSize += file.Size;
                            }

                            if (!File.Exists(localPath))
                            {
                                lock (lockObj)
                                {
                                    Globals.OldFiles.Add(file.Name);
                                }
                                return;
                            }

                            // Here the size must match exactly, with no tolerance, and the hash is
                            // compared as Common.GetHash returns it; either difference queues the
                            // file for download.
                            if (Common.GetHash(localPath) != file.Hash || new FileInfo(localPath).Length != file.Size)
                            {
                                lock (lockObj)
                                {
                                    Globals.OldFiles.Add(file.Name);
                                }
                            }
                            else
                            {
                                lock (lockObj)
                                {
                                    Globals.CompleteSize += file.Size;
                                    // The percentage is taken against FullSize as summed so far,
                                    // since other threads may still be adding to it; e.g.
                                    // CompleteSize 300 of a running FullSize 1200 reports 25.
                                    Common.UpdateCompleteProgress((long)((Globals.CompleteSize * 100.0) / Globals.FullSize));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one file is only logged: that file is neither queued in
                            // OldFiles nor counted as complete, and the other files continue.
                            Console.WriteLine("Error processing file " + file.Name + ": " + ex.Message);
                        }
                    });
                });

                // Once every file is processed, the buffering display is shown on the UI thread;
                // OldFiles now holds each entry that needs fetching.
                Common.ChangeStatus("CHECKCOMPLETE", new string[] { });
                Globals.pForm?.Invoke(new Action(() => {
                    Common.ShowBuffering();
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao verificar arquivos: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Sequential pre-check that returns true at the first sign of trouble: an empty or null
        /// list, a missing file, a hash or size mismatch, or any exception while reading a file.
        /// Entries with empty names are skipped. It returns false only when every named entry
        /// exists and matches.
        /// </summary>
        public static bool AreFilesOutdated()
        {
            var files = Globals.Files ?? new List<Globals.File>();
            if (!files.Any())
            {
                Console.WriteLine("Lista de arquivos vazia ou nula.");
                return true;
            }

            foreach (var file in files)
            {
                if (string.IsNullOrEmpty(file.Name))
                {
                    Console.WriteLine("Nome do arquivo vazio ou nulo.");
                    continue;
                }

                string localPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Name.TrimStart('/').Replace('/', '\\'));
                // Paths past the classic 260-character limit get the \\?\ prefix so File.Exists
                // and FileInfo can reach them.
                if (localPath.Length > 260)
                {
                    localPath = @"\\?\" + localPath;
                }

                if (!File.Exists(localPath))
                {
                    Console.WriteLine($"Arquivo não existe: {file.Name}");
                    return true;
                }

                try
                {
                    string localHash = Common.GetHash(localPath);
                    string expectedHash = file.Hash ?? string.Empty;
                    var fileInfo = new FileInfo(localPath);
                    long localSize = fileInfo.Length;
                    // Size may differ by up to 6 bytes either way, but the hash must match
                    // exactly; e.g. expected 1000 accepts local sizes 994 through 1006, and 1007
                    // counts as outdated. A null expected hash is compared as an empty string.
                    if (localHash != expectedHash || file.Size > localSize + 6 || file.Size < localSize - 6)
                    {
                        Console.WriteLine($"Arquivo desatualizado: {file.Name}, Hash Local: {localHash}, Hash Esperado: {expectedHash}, Tamanho Local: {localSize}, Tamanho Esperado: {file.Size}");
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Erro ao verificar arquivo {file.Name}: {ex.Message}");
                    return true;
                }
            }

            return false;
        }
    }
}
