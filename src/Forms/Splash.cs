/*
 * Shows a borderless 300-pixel splash image whose black pixels are see-through, then after five
 * seconds hides itself and shows a second form that the constructor has already created hidden. On
 * Load, the designer-wired handler runs first: it quits when another process of the same name
 * exists and deletes a FORCE_PATCH file beside the executable. The constructor's handler then
 * starts the five-second timer. A static loader fetches a JSON configuration over HTTP into four
 * static fields and saves the connect address to user settings; any failure shows a message box
 * and leaves the fields as they were.
 */
using Omega.Launcher.Properties;
using Omega.Launcher.Source_files;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Omega.Launcher.Forms
{
    public partial class Splash : Form
    {
        /// <summary>
        /// Written only by LoadJsonAsync, which fills these four in order, so they stay null until
        /// a successful run and a failure partway through can leave some set and others not.
        /// </summary>
        public static string connectIp;
        public static string clientExecutable;
        public static string urlSite;
        public static string urlWiki;

        private pForm mainForm;
        private PictureBox pictureBox;
        private Timer pulseTimer;
        private Timer splashTimer;
        private bool growing;
        private float scaleFactor = 1f;

        public Splash()
        {
            // Its result is not awaited; the constructor goes straight on to build the form.
            Common.CheckVersionAsync();

            InitializeComponent();

            // These override the designer's Magenta colour and key, so black areas of the form,
            // not magenta ones, are drawn see-through.
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.Black;
            TransparencyKey = Color.Black;

            // Picture box transparente no centro
            pictureBox = new PictureBox
            {
                Image = Resources.nova_welsalia,
                Size = new System.Drawing.Size(300, 300),
                SizeMode = PictureBoxSizeMode.StretchImage,
                Location = new System.Drawing.Point((this.Width - 300) / 2, (this.Height - 300) / 2)
            };
            // Width and Height are read after InitializeComponent, so with the borderless 300x300
            // client area the box lands at (0, 0) and covers the designer's stretched background
            // copy of the same image.
            Controls.Add(pictureBox);

            // Preparar o form principal, mas não mostrar ainda

            mainForm = new pForm();
            // Built here but kept hidden; EndSplash is the place that shows it.
            mainForm.Visible = false;

            // Fires once after 5000 ms in practice, because EndSplash stops it on its first tick.
            splashTimer = new Timer();
            splashTimer.Interval = 5000; // 5 segundos
            splashTimer.Tick += EndSplash;

            // Added after InitializeComponent wired Splash_Load, so on Load the instance check and
            // file deletion run before the timer starts.
            this.Load += async (s, e) => await StartSplashAsync();
        }

        private async Task StartSplashAsync()
        {
            // Starting here rather than in the constructor makes the five seconds count from Load,
            // not from construction.
            splashTimer.Start();
        }


        /// <summary>
        /// Moves scaleFactor in steps of 0.02 between 1.0 and 1.2 and resizes the picture around
        /// the form's centre. Since growing starts false, the first call gives 0.98, which flips
        /// growing to true, so later calls climb back up.
        /// </summary>
        private void PulseEffect(object sender, EventArgs e)
        {
            if (growing)
            {
                scaleFactor += 0.02f; // cresce mais lento ainda
            }
            else
            {
                scaleFactor -= 0.02f;
            }

            if (scaleFactor >= 1.2f)
            {
                growing = false;
            }
            else if (scaleFactor <= 1f)
            {
                growing = true;
            }

            // The cast truncates; a factor near 1.1 gives about 330 pixels and a location of (300
            // - 330) / 2 = -15, so the enlarged picture overflows every edge equally.
            int newSize = (int)(300 * scaleFactor);
            pictureBox.Size = new System.Drawing.Size(newSize, newSize);
            pictureBox.Location = new System.Drawing.Point((this.Width - newSize) / 2, (this.Height - newSize) / 2);
        }

        private void EndSplash(object sender, EventArgs e)
        {
            // Stopping first keeps the handler to a single run, so the main form is shown once.
            splashTimer.Stop();
            this.Hide();
            mainForm.Show();
        }

        /// <summary>
        /// Reads one JSON object. On a non-success status or any exception it shows a message box
        /// and returns normally, so callers can tell success from failure only by the static
        /// fields.
        /// </summary>
        public static async Task LoadJsonAsync()
        {
            using (var httpClient = new HttpClient())
            {
                // A request that runs past ten seconds is cancelled; that exception is not an
                // HttpRequestException, so it reaches the last handler.
                httpClient.Timeout = TimeSpan.FromSeconds(10);

                try
                {
                    httpClient.DefaultRequestHeaders.Add("User-Agent", "Valtoria_Launcher");

                    HttpResponseMessage response = await httpClient.GetAsync("https://game-portal.example/launcher/config.php");

                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show($"Erro HTTP: {(int)response.StatusCode} - {response.ReasonPhrase}");
                        return;
                    }

                    string response_json = await response.Content.ReadAsStringAsync();

                    using (JsonDocument doc = JsonDocument.Parse(response_json))
                    {
                        var root = doc.RootElement;

                        // GetProperty throws KeyNotFoundException when a key is missing. That is
                        // caught by the general handler, which shows its message and returns.
                        connectIp = root.GetProperty("connectIp").GetString();
                        // Saved before the remaining keys are read, so a missing clientExecutable,
                        // urlSite or urlWiki still leaves the new address persisted.
                        Settings.Default.ip_game = connectIp;
                        Settings.Default.Save();


                        // A JSON null yields a null string here, while a number or other
                        // non-string value throws and is reported by the general handler.
                        clientExecutable = root.GetProperty("clientExecutable").GetString();
                        urlSite = root.GetProperty("urlSite").GetString();
                        urlWiki = root.GetProperty("urlWiki").GetString();
                    }
                }
                catch (HttpRequestException httpEx)
                {
                    MessageBox.Show("Erro HTTP: " + httpEx.Message);
                    return;
                }
                catch (JsonException jsonEx)
                {
                    MessageBox.Show("Erro no JSON: " + jsonEx.Message);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro: " + ex.Message);
                    return;
                }
            }
        }

        private void Splash_Load(object sender, EventArgs e)
        {
                
            // Verifica se já existe outra instância em execução
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // The count includes this process, so more than one means another copy with the
                // same process name is running.
                Console.WriteLine("O aplicativo já está em execução.");
                // Exit does not leave this method, so the FORCE_PATCH check below still runs in
                // the instance being closed.
                Application.Exit(); // Fecha a segunda instância
            }

            verificarEApagarForcePatch();
        }
        private void verificarEApagarForcePatch()
        {
            // Looked up in the application's base directory, not the working directory.
            string FORCE_PATCH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FORCE_PATCH");

            if (File.Exists(FORCE_PATCH))
            {
                try
                {
                    File.Delete(FORCE_PATCH);
                    Console.WriteLine("Arquivo FORCE_PATCH apagado com sucesso.");
                }
                catch (Exception ex)
                {
                    // Delete failures are only logged; startup continues either way.
                    Console.WriteLine("Erro ao apagar FORCE_PATCH: " + ex.Message);
                }
            }
            else
            {
                Console.WriteLine("Arquivo FORCE_PATCH não encontrado.");
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }
    }
}
