/*
 * Confirms that the update server is reachable before the patch list is downloaded. CheckNetwork
 * first pings the host from settings; whatever the ping result, the server is then probed with a
 * GET of the patch list. Only a successful probe leads on to ListDownloader.DownloadList, while
 * failures end the application.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Omega.Launcher.Properties;

namespace Omega.Launcher.Source_files
{
    internal class Networking
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        static Networking()
        {
            Client.DefaultRequestHeaders.Add("User-Agent", "PrineVio_Launcher");
            Client.DefaultRequestHeaders.Add("Accept", "*/*");
        }

        /// <summary>
        /// This async void method is called without awaiting. When the ping fails and the server
        /// probe fails too, the application exits showing only the probe's own message.
        /// </summary>
        public static async void CheckNetwork()
        {
            Common.ChangeStatus("CONNECTING");
            // ICMP may be blocked where the web is not: without a ping reply the server check decides.
            if (!await IsInternetAvailable() && !await CheckServerAsync())
            {
                Application.Exit();
                return;
            }

            // This probe always runs here; after a failed ping whose probe succeeded, it is a
            // second request to the same URL.
            if (!await CheckServerAsync())
            {
                MessageBox.Show(Texts.GetText("NONETWORK"), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                ListDownloader.DownloadList();
            }
        }

        /// <summary>
        /// Any ping result other than Success, or any exception thrown by Ping, counts as no
        /// connection.
        /// </summary>
        private static async Task<bool> IsInternetAvailable()
        {
            try
            {
                using (var ping = new Ping())
                {
                    // Waits at most 2000 ms for the reply.
                    var reply = await ping.SendPingAsync(Settings.Default.pingHost, 2000);
                    return reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true once the patch list downloads with a success status; a 403 or three HTTP
        /// failures show a message and return false. The retry delays are 1 then 2 seconds, and
        /// exceptions other than HttpRequestException are not caught here.
        /// </summary>
        private static async Task<bool> CheckServerAsync()
        {
            int maxRetries = 3;
            int attempt = 1;

            while (attempt <= maxRetries)
            {
                try
                {
                    string url = Globals.UpdateUrl + Globals.PatchlistName;
                    var response = await Client.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    await response.Content.ReadAsStringAsync();
                    return true;
                }
                catch (HttpRequestException ex)
                {
                    if (ex.Message.Contains("403") || ex.InnerException?.Message.Contains("403") == true)
                    {
                        MessageBox.Show("Acesso negado (403 Forbidden) ao tentar acessar " + Globals.UpdateUrl + Globals.PatchlistName + ".\nDetalhes: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (attempt == maxRetries)
                    {
                        MessageBox.Show($"Erro ao conectar ao servidor após {maxRetries} tentativas: {ex.Message}\nURL: {Globals.UpdateUrl + Globals.PatchlistName}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    await Task.Delay(1000 * attempt); // Espera progressiva
                    attempt++;
                }
            }

            return false;
        }
    }
}
