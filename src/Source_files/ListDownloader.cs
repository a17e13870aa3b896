/*
 * Fetches the patch list from UpdateUrl + PatchlistName, feeds each non-blank trimmed line to
 * ListProcessor.AddFile, and then starts the file check. Only HTTP failures are retried, with a
 * growing delay. A list identical to the one seen before in this process is not processed again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Omega.Launcher.Source_files
{
    internal class ListDownloader
    {
        /// <summary>
        /// Shared client with a 30-second timeout per request.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        /// <summary>
        /// Last list processed, kept so that an identical repeated download does not add its
        /// entries again.
        /// </summary>
        private static List<string> previousList = new List<string>();

        static ListDownloader()
        {
            Client.DefaultRequestHeaders.Add("User-Agent", "PrineVio_Launcher");
            Client.DefaultRequestHeaders.Add("Accept", "*/*");
        }

        /// <summary>
        /// This is the async void entry point. Any exception from the list download, including the
        /// one thrown after the last retry, shows an error and exits.
        /// </summary>
        public static async void DownloadList()
        {
            Common.ChangeStatus("LISTDOWNLOAD");

            try
            {
                await DownloadListAsync();

                // The check runs only after the list is in place, because it reads Globals.Files.
                FileChecker.CheckFiles();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao baixar a lista de arquivos: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        public static async Task DownloadListAsync()
        {
            string url = Globals.UpdateUrl + Globals.PatchlistName;

            int maxRetries = 3;
            int attempt = 1;

            // Only HttpRequestException is retried; any other exception, such as the cancellation
            // raised on a timeout, leaves at once.
            while (attempt <= maxRetries)
            {
                try
                {
                    using (var response = await Client.GetAsync(url))
                    {
                        response.EnsureSuccessStatusCode();
                        var newList = new List<string>();

                        using (var stream = await response.Content.ReadAsStreamAsync())
                        using (var reader = new StreamReader(stream))
                        {
                            while (!reader.EndOfStream)
                            {
                                string line = await reader.ReadLineAsync();
                                if (!string.IsNullOrWhiteSpace(line))
                                {
                                    newList.Add(line.Trim());
                                }
                            }
                        }

                        // Processa apenas se a lista for diferente
                        if (!newList.SequenceEqual(previousList))
                        {
                            // The stored copy is what the next download is compared with, element
                            // by element and in order.
                            previousList = newList.ToList();
                            foreach (var file in newList)
                            {
                                ListProcessor.AddFile(file);
                            }
                        }

                        break; // Sai do loop se bem-sucedido
                    }
                }
                catch (HttpRequestException ex)
                {
                    // A 403 is recognized only by its text in the exception message or its inner
                    // exception, and it ends the application without retrying.
                    if (ex.Message.Contains("403") || (ex.InnerException?.Message.Contains("403") == true))
                    {
                        MessageBox.Show("Acesso negado (403 Forbidden) ao baixar.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    }

                    if (attempt == maxRetries)
                    {
                        throw new Exception($"Falha ao baixar a lista após {maxRetries} tentativas: {ex.Message}");
                    }

                    // Waits 1 second after the first failure and 2 after the second; the third
                    // failure throws instead.
                    await Task.Delay(1000 * attempt); // Aumenta o tempo de retentativa progressivamente
                    attempt++;
                }
            }
        }
    }
}
