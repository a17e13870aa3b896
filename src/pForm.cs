/*
 * Runs a borderless launcher window. On load it checks the files on disk and the saved settings,
 * fetches a carousel list and a ping, and then shows the Download, Update or Play picture buttons,
 * which all sit at one spot. A download goes either through a Google Drive request or through a
 * direct HTTP stream into a temp file, which is then unpacked into the startup folder with
 * SharpCompress. While that runs, showStatus locks the buttons and sets isBusy, and the end of the
 * download path picks the button to show again. Several WinForms timers share the form's fields,
 * and background work returns to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Omega.Launcher.Forms;
using Omega.Launcher.Properties;
using Omega.Launcher.Source_files;
using SharpCompress.Archives;
using SharpCompress.Common;
using Ping = System.Net.NetworkInformation.Ping;
using PingReply = System.Net.NetworkInformation.PingReply;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Timer = System.Windows.Forms.Timer;

namespace Omega.Launcher
{
	/// <summary>
	/// The constructor stores the instance in Globals.pForm, and versionDownload and the load
	/// handler read clientVer back through that field.
	/// </summary>
	public class pForm : Form
	{
		/// <summary>
		/// One entry of the carousel JSON: image is the URL downloaded for display, and url is the
		/// link opened on click. Newtonsoft binds the keys to these property names without regard
		/// to case.
		/// </summary>
		public class CarrosselItem
		{
			public string image { get; set; }

			public string url { get; set; }
		}

		public class AntiDebug
		{
			[DllImport("kernel32.dll")]
			private static extern bool IsDebuggerPresent();

			/// <summary>
			/// A managed debugger is checked first; if none is attached, the native kernel32 check
			/// decides.
			/// </summary>
			public static bool IsBeingDebugged()
			{
				if (!Debugger.IsAttached)
				{
					return IsDebuggerPresent();
				}
				return true;
			}
		}

		/// <summary>
		/// The last percentage written to myProgress; updProgress skips the write when a value
		/// repeats.
		/// </summary>
		private int lastProgressValue;

		public bool IsLoaded { get; private set; }

		/// <summary>
		/// Set through showStatus and the Force buttons; while it is true the cog icon won't toggle
		/// the advanced panel.
		/// </summary>
		public bool isBusy { get; private set; }

		/// <summary>
		/// Always the inverse of the flag passed to showStatus; timer1_Tick swaps to the Update
		/// button only while it is true.
		/// </summary>
		public bool canUpdate { get; private set; }

		/// <summary>
		/// Created in the constructor rather than by the designer; showStatus shows and hides it.
		/// </summary>
		private readonly CustomProgressBar myProgress;

		private pCalendar calendar;

		private bool statusTransparence = false;

		/// <summary>
		/// Index into carrosselItems of the image on display; every step wraps with modulo Count.
		/// </summary>
		private int imagemAtual = 0;

		private bool isDragging = false;

		private Point startPoint;

		private bool isCarrosselPaused = false;

		/// <summary>
		/// Image URLs projected from carrosselItems; only its count is checked before the first
		/// image is shown.
		/// </summary>
		private List<string> imagens = new List<string>();

		private List<CarrosselItem> carrosselItems = new List<CarrosselItem>();

		/// <summary>
		/// Compared on load with the saved verc_update setting; a mismatch shows Update instead of
		/// Play.
		/// </summary>
		public int updateVer = 0;

		/// <summary>
		/// Remote client version as text. It is shown in lblClientVer, compared by versionDownload,
		/// and saved to Settings.vergame after a direct download.
		/// </summary>
		public string clientVer = "0";

		public int tryUpdate;

		/// <summary>
		/// Channels of the carousel border pen. RGB_Tick moves them in steps of 5 and clamps them
		/// to 0..255.
		/// </summary>
		private int r = 80;

		private int g = 80;

		private int b = 80;

		private int colorStage = 80;

		public int trys = 0;

		/// <summary>
		/// Ticks counted since the last hint change. Starting above the threshold of 5 makes the
		/// first timer2 tick show a hint at once.
		/// </summary>
		public int hintTicks = 6;

		private int currentHintIndex = 0;

		private List<string> hints = new List<string>();

		/// <summary>
		/// Hover animation state is kept per control. The first size and location recorded for a
		/// control are the centre that HoverTimer_Tick scales around.
		/// </summary>
		private Dictionary<Control, Size> targetSizes = new Dictionary<Control, Size>();

		private Dictionary<Control, bool> isHovering = new Dictionary<Control, bool>();

		private Dictionary<Control, Point> originalLocations = new Dictionary<Control, Point>();

		private Dictionary<Control, Size> originalSizes = new Dictionary<Control, Size>();

		/// <summary>
		/// Only the most recently hovered control is animated; a new hover moves the shared timer
		/// on to that control.
		/// </summary>
		private Control currentControl = null;

		private bool isInteractingWithButtons = false;

		private IConfigurableHttpClientInitializer credential;

		private IContainer components = null;

		public ProgressBar completeProgress;

		public Label Status;

		public Label completeProgressText;

		private PictureBox loadProgress;

		private Timer timer1;

		private PictureBox PicCarrousell;

		private Timer changecarrousel;

		private Panel panel1;

		private Label lblDownload;

		private Timer RGB;

		private Button btnPausePlay;

		private Button btnNext;

		private Button button3;

		private PictureBox pictureBox2;

		private PictureBox pictureBox7;

		private Label pingLabel;

		private PictureBox PingStatus;

		private PictureBox pictureBox1;

		private PictureBox Btn_Wpp;

		private PictureBox pic_Download;

		private PictureBox pic_Play;

		private PictureBox pic_Update;

		private Button button4;

		private Timer timer2;

		private Panel panel2;

		public Label lblHints;

		private Label label1;

		private CheckBox chkCloseClient;

		private Label lblVersion;

		private PictureBox pictureBox3;

		private Panel advanced;

		private Button button6;

		private Button button5;

		private Timer antiDebugTimer;

		private Timer hoverTimer;

		private Label lblClientVer;

		private RadioButton radioButton1;

		private RadioButton radioButton2;

		private PictureBox pictureBox4;

		private PictureBox pictureBox5;

		private PictureBox pictureBox6;

		private PictureBox pictureBox8;

		private PictureBox pictureBox9;

		private Button button1;

		private Button button7;

		private PictureBox pictureBox10;

		/// <summary>
		/// GDI call that returns a rounded-rectangle region handle, used to clip the whole window
		/// to rounded corners.
		/// </summary>
		[DllImport("Gdi32.dll")]
		private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

		public pForm()
		{
			InitializeComponent();
			clsProcessImages.ApplyMagentaTransparentShape(this, true, 30, 10);
			// If the process isn't elevated it relaunches itself and exits here, so nothing below
			// runs in the unelevated copy.
			RunAsAdmin();
			// Published before Load runs, because the load handler and versionDownload read
			// clientVer back through this field.
			Globals.pForm = this;
			// The bar sits over the action-button area and starts hidden until showStatus(true).
			myProgress = new CustomProgressBar
			{
				Location = new Point(107, 477),
				Size = new Size(340, 34),
				Value = 0,
				Visible = false
			};
			Controls.Add(myProgress);
		}

		/// <summary>
		/// Shows or hides the three carousel arrow buttons together.
		/// </summary>
		private void carroselEnable(bool visible)
		{
			button3.Visible = visible;
			btnPausePlay.Visible = visible;
			btnNext.Visible = visible;
		}

		private async void pForm_Load(object sender, EventArgs e)
		{
			ArredondarPictureBox(PicCarrousell, 30);
			ArredondarButton(button3);
			ArredondarButton(btnPausePlay);
			ArredondarButton(btnNext);
			lblVersion.Text = "Launcher Ver: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// Clips the window to 30-pixel rounded corners; OnResize repeats this whenever the
			// size changes.
			Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 30, 30));
			// Overrides the designer's 3000 ms, so images rotate every 5 s.
			changecarrousel.Interval = 5000;
			bool hasDataZip = File.Exists(Globals.datazip);
			// This is the folder state that button4 leaves after it moves the opacidade set into
			// assets. Download is offered, and the saved update counter is cleared and saved.
			if (Directory.Exists(Path.Combine(Application.StartupPath, "assets_original")) && !Directory.Exists(Path.Combine(Application.StartupPath, "assets_opacidade")))
			{
				showDownload(visible: true);
				Settings.Default.verc_update = 0;
				Settings.Default.Save();
			}
			// With no data archive on disk, the same Download offer and counter reset apply.
			if (!hasDataZip)
			{
				showDownload(visible: true);
				Settings.Default.verc_update = 0;
				Settings.Default.Save();
			}
			// Awaited first, so the version checks below run only after it completes.
			await ListDownloader.DownloadListAsync();
			// A higher remote major version also offers Download. Whether Update or Play shows is
			// decided separately below.
			if (versionDownload())
			{
				showDownload(visible: true);
			}
			await CarregarImagens();
			try
			{
				int verc_update = Settings.Default.verc_update;
				// Example: a saved verc_update of 3 with updateVer 0 shows Update and hides Play;
				// equal values show Play.
				if (updateVer != verc_update)
				{
					showUpdate(visible: true);
					showPlay(visible: false);
				}
				else
				{
					showPlay(visible: true);
				}
				lblClientVer.Text = "Client Version: " + Globals.pForm.clientVer;
			}
			catch (Exception)
			{
				// On any failure both counters fall back to 0 in memory; the setting is not saved
				// here.
				Settings.Default.verc_update = 0;
				updateVer = 0;
			}
			await updateping();
			IsLoaded = true;
			// Outdated files override the earlier choice and force Update.
			if (FileChecker.AreFilesOutdated())
			{
				showUpdate(visible: true);
				showPlay(visible: false);
			}
			// Replaces the designer's hoverTimer with a new one wired to HoverTimer_Tick;
			// StartHoverAnimation starts this instance from now on.
			hoverTimer = new Timer();
			hoverTimer.Interval = 10;
			hoverTimer.Tick += HoverTimer_Tick;
		}

		private bool IsAdministrator()
		{
			// Checks whether the current Windows identity belongs to the built-in Administrators
			// role.
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}

		public void RunAsAdmin()
		{
			if (!IsAdministrator())
			{
				// The runas verb asks Windows to start the same executable elevated; this process
				// then ends so only the new copy continues.
				ProcessStartInfo startInfo = new ProcessStartInfo
				{
					Verb = "runas",
					FileName = Process.GetCurrentProcess().MainModule.FileName
				};
				Process.Start(startInfo);
				Environment.Exit(0);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// A region built for the old size would cut the corners wrongly, so the clip is
			// rebuilt from the new Width and Height.
			Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 30, 30));
		}

		/// <summary>
		/// Fetches the carousel JSON from Globals.CarroselUrl and shows the first image. A network
		/// failure quietly hides the arrows, while an empty body, bad JSON or any other error shows
		/// a message box. The rotation timer starts only when the list has items.
		/// </summary>
		private async Task CarregarImagens()
		{
			try
			{
				using (HttpClient client = new HttpClient())
				{
					HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, Globals.CarroselUrl);
					request.Headers.UserAgent.ParseAdd("PrineVio_Launcher");
					request.Headers.Accept.ParseAdd("application/json");
					request.Headers.Referrer = new Uri("https://game-site.example/");
					request.Headers.AcceptLanguage.ParseAdd("pt-BR");
					request.Headers.Add("Connection", "keep-alive");
					request.Headers.Add("Cache-Control", "no-cache");
					HttpResponseMessage response = await client.SendAsync(request);
					// A non-2xx status throws HttpRequestException, handled below by hiding the
					// carousel controls.
					response.EnsureSuccessStatusCode();
					string json = await response.Content.ReadAsStringAsync();
					if (string.IsNullOrEmpty(json))
					{
						MessageBox.Show("JSON vazio retornado pelo servidor.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// A JSON null deserializes to null, which the next check treats like an empty
					// list.
					carrosselItems = JsonConvert.DeserializeObject<List<CarrosselItem>>(json);
					if (carrosselItems == null || carrosselItems.Count == 0)
					{
						carroselEnable(visible: false);
					}
					else
					{
						imagens = carrosselItems.Select(item => item.image).ToList();
						if (imagens.Count > 0)
						{
							// Shows index imagemAtual, which is 0 on the first load.
							AtualizarCarrossel();
						}
						if (carrosselItems.Count > 0)
						{
							changecarrousel.Start();
						}
					}
				}
			}
			catch (HttpRequestException)
			{
				carroselEnable(visible: false);
			}
			catch (JsonException ex)
			{
				MessageBox.Show("Erro ao deserializar JSON: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erro ao carregar imagens: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void changecarrousel_Tick(object sender, EventArgs e)
		{
			if (carrosselItems.Count > 0 && !isCarrosselPaused)
			{
				// Example with 3 items: index 2 wraps to (2+1)%3 = 0.
				imagemAtual = (imagemAtual + 1) % carrosselItems.Count;
				AtualizarCarrossel();
			}
			else
			{
				// When paused or empty the timer stops instead of idling; btnPausePlay_Click_1
				// restarts it.
				changecarrousel.Stop();
			}
		}

		/// <summary>
		/// Expects a JSON object whose hints property is an array, and the string form of each
		/// element fills the list. The first hint shows at once and the index is set to 1, so
		/// timer2 continues with the second hint.
		/// </summary>
		private async void LoadHintsFromWeb()
		{
			try
			{
				using HttpClient client = new HttpClient();
				client.DefaultRequestHeaders.Add("User-Agent", "PrineVio_Launcher");
				string url = "https://hints-server.example/launcher/hintsv2.php";
				// A missing or non-array hints value throws here and ends in the catch, which
				// shows an error text.
				foreach (JToken hint in (JArray)JObject.Parse(await client.GetStringAsync(url))["hints"])
				{
					hints.Add(hint.ToString());
				}
				if (hints.Count > 0)
				{
					lblHints.Text = hints[0];
					currentHintIndex = 1;
				}
				else
				{
					lblHints.Text = "Nenhuma dica disponível.";
				}
			}
			catch (Exception ex)
			{
				lblHints.Text = "Erro ao carregar dicas.";
				Console.WriteLine("Erro ao buscar dicas: " + ex.Message);
			}
		}

		private void PicCarrousell_Click(object sender, EventArgs e)
		{
			if (carrosselItems.Count > 0 && !string.IsNullOrEmpty(carrosselItems[imagemAtual].url))
			{
				string url = carrosselItems[imagemAtual].url;
				// Only absolute http or https links are opened; any other scheme is ignored
				// without a message.
				if (Uri.TryCreate(url, UriKind.Absolute, out var uriResult) && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps))
				{
					try
					{
						// Shell execute hands the URL to the system's default handler.
						Process.Start(new ProcessStartInfo(url)
						{
							UseShellExecute = true
						});
					}
					catch (Exception ex)
					{
						MessageBox.Show("Erro ao abrir a URL: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}

		/// <summary>
		/// Downloads the current item's image and swaps it into the box, then refreshes the ping
		/// and restarts timer1. It is async void, so every exception must be caught here, or it
		/// would reach the UI thread unhandled.
		/// </summary>
		private async void AtualizarCarrossel()
		{
			try
			{
				if (carrosselItems.Count == 0)
				{
					return;
				}
				string url = carrosselItems[imagemAtual].image;
				Image img = await BaixarImagemAsync(url);
				// The old image is kept aside and disposed only after the new one is assigned, so
				// the box never paints a disposed image.
				Image previous = PicCarrousell.Image;
				if (img != null)
				{
					PicCarrousell.Image = img;
				}
				else
				{
					// A failed download leaves the box empty rather than showing the previous
					// item.
					PicCarrousell.Image = null;
				}
				previous?.Dispose();
				await updateping();
				// Restarts timer1, which acts once on its next tick and then stops itself.
				timer1.Enabled = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erro ao atualizar carrossel: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Returns null on any failure, network or decode, instead of throwing; AtualizarCarrossel
		/// treats null as no image.
		/// </summary>
		private async Task<Image> BaixarImagemAsync(string url)
		{
			try
			{
				using HttpClient client = new HttpClient();
				using HttpResponseMessage response = await client.GetAsync(url);
				response.EnsureSuccessStatusCode();
				// The image reads its stream for its whole life, so it keeps one of its own.
				return Image.FromStream(new MemoryStream(await response.Content.ReadAsByteArrayAsync()));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Walks a six-stage colour wheel, moving one channel by 5 per tick and clamping it before
		/// the next stage. From red (255,0,0), stage 0 raises green to yellow and stage 1 drops red
		/// to green, and so on back to red. At 10 ms per tick, each 0-to-255 ramp takes 51 ticks,
		/// about half a second.
		/// </summary>
		private void RGB_Tick(object sender, EventArgs e)
		{
			switch (colorStage)
			{
			case 0:
				g += 5;
				if (g >= 255)
				{
					g = 255;
					colorStage = 1;
				}
				break;
			case 1:
				r -= 5;
				if (r <= 0)
				{
					r = 0;
					colorStage = 2;
				}
				break;
			case 2:
				b += 5;
				if (b >= 255)
				{
					b = 255;
					colorStage = 3;
				}
				break;
			case 3:
				g -= 5;
				if (g <= 0)
				{
					g = 0;
					colorStage = 4;
				}
				break;
			case 4:
				r += 5;
				if (r >= 255)
				{
					r = 255;
					colorStage = 5;
				}
				break;
			case 5:
				b -= 5;
				if (b <= 0)
				{
					b = 0;
					colorStage = 0;
				}
				break;
			}
			// Repaints the carousel so PicCarrousell_Paint draws the border in the new colour.
			PicCarrousell.Invalidate();
		}

		private void PicCarrousell_Paint(object sender, PaintEventArgs e)
		{
			// Draws a 4-pixel border in the current r, g, b colour. The rectangle is one pixel
			// smaller than the box so that the right and bottom edges stay inside it.
			int borderWidth = 4;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using Pen pen = new Pen(Color.FromArgb(r, g, b), borderWidth);
			Rectangle rectangle = new Rectangle(0, 0, PicCarrousell.Width - 1, PicCarrousell.Height - 1);
			e.Graphics.DrawRectangle(pen, rectangle);
		}

		/// <summary>
		/// Works only when the bin folder is missing. It authorizes against Google Drive with a
		/// client id and secret taken from environment variables, then downloads into a temp file
		/// with up to 3 attempts 2 s apart. It then extracts the file into the startup folder and
		/// deletes the temp file.
		/// </summary>
		public async Task DownloadArquivoGoogleDriveAsync()
		{
			try
			{
				showStatus(visible: true);
				string directoryPath = Path.Combine(Application.StartupPath, "bin");
				string tempFilePath = Path.Combine(Application.StartupPath, "arquivo_baixado.temp");
				if (!Directory.Exists(directoryPath))
				{
					timer1.Stop();
					timer1.Enabled = false;
					showBuffering();
					// AuthorizeAsync can open a browser for consent; the token is stored under the
					// key "user".
					UserCredential credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(new ClientSecrets
					{
						ClientId = Environment.GetEnvironmentVariable("GOOGLE_CLIENT_ID"),
						ClientSecret = Environment.GetEnvironmentVariable("GOOGLE_CLIENT_SECRET")
					}, new[] { DriveService.Scope.DriveReadonly }, "user", CancellationToken.None);
					DriveService service = new DriveService(new BaseClientService.Initializer
					{
						HttpClientInitializer = credential,
						ApplicationName = "DriveDownloadApp"
					});
					string fileId = "YOUR_DRIVE_FILE_ID";
					FilesResource.GetRequest request = service.Files.Get(fileId);
					Google.Apis.Drive.v3.Data.File file = await request.ExecuteAsync();
					// The size comes from the file metadata; when it is null, no progress
					// percentage is reported.
					long? totalBytes = file.Size;
					long downloadedBytes = 0L;
					int maxRetries = 3;
					for (int retry = 0; retry < maxRetries; retry++)
					{
						try
						{
							using FileStream fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
							request.MediaDownloader.ProgressChanged += delegate(Google.Apis.Download.IDownloadProgress progress)
							{
								downloadedBytes = progress.BytesDownloaded;
								if (totalBytes.HasValue)
								{
									// Multiplying before dividing keeps integer precision:
									// 52,428,800 of 209,715,200 bytes gives
									// 52,428,800*100/209,715,200 = 25.
									int progressPercentage = (int)(downloadedBytes * 100 / totalBytes.Value);
									// Progress events can arrive off the UI thread, so the label
									// and bar updates are marshalled with Invoke.
									Invoke((Action)delegate
									{
										updProgress(progressPercentage, totalBytes.Value);
									});
								}
							};
							await request.DownloadAsync(fileStream);
							break;
						}
						catch (Exception)
						{
							// The last attempt rethrows to the outer catch, which shows the error
							// and resets the progress display to zero.
							if (retry == maxRetries - 1)
							{
								throw;
							}
							await Task.Delay(2000);
						}
					}
					await ExtractArchiveAsync(tempFilePath);
					File.Delete(tempFilePath);
					Invoke((Action)delegate
					{
						// totalBytes ?? 100 keeps the label arithmetic valid when the size was
						// unknown.
						updProgress(100, totalBytes ?? 100);
					});
					Invoke((Action)delegate
					{
						showStatus(visible: false);
					});
					MessageBox.Show("Download and extraction completed successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					UpdateUIAfterDownload();
					isBusy = false;
				}
				else
				{
					// The client's folder is already there: nothing is downloaded. Once the caller's own lines
					// have run (Force Download locks the cog panel), the buttons and the panel come back.
					await Task.Yield();
					UpdateUIAfterDownload();
					updatelblDownload();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error during download or extraction: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Invoke((Action)delegate
				{
					updProgress(0, 0L);
				});
			}
		}

		/// <summary>
		/// Runs on the UI thread and picks Play or Update from FileChecker. showStatus(false) hides
		/// lblDownload and clears isBusy, and the last call makes the label visible again with the
		/// completion text.
		/// </summary>
		public void UpdateUIAfterDownload()
		{
			Invoke((Action)delegate
			{
				if (!FileChecker.AreFilesOutdated())
				{
					showPlay(visible: true);
					showUpdate(visible: false);
				}
				else
				{
					showPlay(visible: false);
					showUpdate(visible: true);
				}
				lblClientVer.Text = "Client Version: " + clientVer;
				showStatus(visible: false);
				updatelblDownload("Download completed.");
			});
		}

		/// <summary>
		/// Runs on a pool thread so the UI stays responsive. ArchiveFactory detects the format from
		/// the file, and each file entry is written under the startup folder with its stored
		/// relative path, replacing existing files.
		/// </summary>
		private async Task ExtractArchiveAsync(string tempFilePath)
		{
			await Task.Run(delegate
			{
				using (IArchive archive = ArchiveFactory.Open(tempFilePath))
				{
					foreach (IArchiveEntry entry in archive.Entries)
					{
						// Directory entries are skipped because ExtractFullPath creates the
						// folders each file needs.
						if (!entry.IsDirectory)
						{
							entry.WriteToDirectory(Application.StartupPath, new ExtractionOptions
							{
								ExtractFullPath = true,
								Overwrite = true
							});
						}
					}
				}
			});
		}

		/// <summary>
		/// Streams Globals.ClientDownloadUrl into client_download.temp in 8 KB chunks, then
		/// extracts it with progress counted per entry. It then deletes the temp file, picks Play
		/// or Update, and saves clientVer as the installed version.
		/// </summary>
		public async Task DownloadAndExtractClient(bool bypass = false)
		{
			try
			{
				showStatus(visible: true);
				string tempFilePath = Path.Combine(Application.StartupPath, "client_download.temp");
				timer1.Stop();
				timer1.Enabled = false;
				showBuffering();
				showStatus(visible: true);
				if (string.IsNullOrEmpty(Globals.ClientDownloadUrl))
				{
					MessageBox.Show("URL de download não definida.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					updProgress(0, 0L);
				}
				else
				{
					HttpClient client = new HttpClient();
					client.Timeout = TimeSpan.FromMinutes(10.0);
					using (client)
					{
						// ResponseHeadersRead completes once the headers arrive, so the body is
						// read as a stream instead of being buffered whole in memory.
						HttpResponseMessage response = await client.GetAsync(Globals.ClientDownloadUrl, HttpCompletionOption.ResponseHeadersRead);
						response.EnsureSuccessStatusCode();
						// ContentLength is null when the server sends no length, and then no
						// percentage is reported during the download.
						long? totalBytes = response.Content.Headers.ContentLength;
						long downloadedBytes = 0L;
						using (FileStream fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
						{
							using Stream stream = await response.Content.ReadAsStreamAsync();
							byte[] buffer = new byte[8192];
							while (true)
							{
								int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);
								if (bytesRead <= 0)
								{
									break;
								}
								await fileStream.WriteAsync(buffer, 0, bytesRead);
								downloadedBytes += bytesRead;
								if (totalBytes.HasValue)
								{
									// Example: 4,000,000 of 16,000,000 bytes gives
									// 4,000,000*100/16,000,000 = 25.
									int progress = (int)(downloadedBytes * 100 / totalBytes.Value);
									Invoke((Action)delegate
									{
										updProgress(progress, totalBytes.Value);
									});
								}
							}
						}
					}
					Invoke((Action)delegate
					{
						updatelblDownload("Extraindo arquivos...");
						myProgress.Value = 0;
					});
					await Task.Run(delegate
					{
						using (IArchive archive = ArchiveFactory.Open(tempFilePath))
						{
							// Counted first so progress can be a percentage. With no file entries
							// the loop body never runs, so the division below never sees 0.
							int totalEntries = archive.Entries.Count(entry => !entry.IsDirectory);
							int extractedCount = 0;
							foreach (IArchiveEntry entry in archive.Entries)
							{
								if (!entry.IsDirectory)
								{
									entry.WriteToDirectory(Application.StartupPath, new ExtractionOptions
									{
										ExtractFullPath = true,
										Overwrite = true
									});
									extractedCount++;
									// Example: the 3rd of 12 files gives 3*100/12 = 25.
									int progress = extractedCount * 100 / totalEntries;
									// This lambda runs on a pool thread, so each UI update goes
									// through Invoke.
									Invoke((Action)delegate
									{
										updatelblDownload($"Extraindo arquivos... ({extractedCount}/{totalEntries})");
										myProgress.Value = progress;
									});
								}
							}
						}
					});
					File.Delete(tempFilePath);
					Invoke((Action)delegate
					{
						if (!FileChecker.AreFilesOutdated())
						{
							showPlay(visible: true);
						}
						else
						{
							showUpdate(visible: true);
						}
						updProgress(100, 100L);
						updatelblDownload("Extração concluída.");
						showStatus(visible: false);
					});
					MessageBox.Show("Cliente '" + Globals.NomeServer + "' atualizado com sucesso.", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// Saved only after a successful extraction, so versionDownload later compares
					// against this value.
					Settings.Default.vergame = Globals.pForm.clientVer;
					Settings.Default.Save();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erro ao baixar ou extrair o cliente: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// updProgress marshals to the UI thread on its own.
				updProgress(0, 0L);
				Invoke((Action)delegate
				{
					updatelblDownload("Erro na extração.");
				});
			}
		}

		public void showBuffering()
		{
			updatelblDownload("Get information from server");
		}

		/// <summary>
		/// Ignores values outside 0..100. The megabyte text uses integer division in decimal units:
		/// totalVal 250,000,000 at value 40 gives 250,000,000/100*40/1000/1000 = 100, shown as "100
		/// | 250 MB".
		/// </summary>
		public void updProgress(int value, long totalVal)
		{
			Invoke((Action)delegate
			{
				if (value >= 0 && value <= 100)
				{
					long downloadedMb = totalVal / 100 * value / 1000 / 1000;
					long totalMb = totalVal / 1000 / 1000;
					updatelblDownload($"{downloadedMb} | {totalMb} MB");
					if (value != lastProgressValue)
					{
						myProgress.Value = value;
						lastProgressValue = value;
					}
				}
			});
		}

		/// <summary>
		/// Status 0 launches the game client and status 1 starts the update path.
		/// </summary>
		private void updateOrClose(byte status)
		{
			string fileName = "";
			// The executable name follows the render radio buttons: DirectX selects
			// Globals.BinaryDX and OpenGL selects Globals.BinaryGL.
			if (!radioButton1.Checked && radioButton2.Checked)
			{
				fileName = Globals.BinaryDX;
			}
			else if (radioButton1.Checked && !radioButton2.Checked)
			{
				fileName = Globals.BinaryGL;
			}
			switch (status)
			{
			case 0:
				try
				{
					// The path is relative, so it resolves against the current working directory;
					// runas with shell execute asks for elevation.
					ProcessStartInfo startInfo = new ProcessStartInfo
					{
						FileName = ".\\" + fileName,
						Verb = "runas",
						UseShellExecute = true
					};
					Process.Start(startInfo);
					if (chkCloseClient.Checked)
					{
						Application.Exit();
					}
					Settings.Default.Save();
				}
				catch (Exception ex)
				{
					MessageBox.Show("Erro ao iniciar o cliente como administrador: " + ex.Message);
				}
				break;
			case 1:
				// The status bar is shown and the buttons are locked before the network step, and
				// the Update button is hidden.
				showStatus(visible: true);
				Networking.CheckNetwork();
				showUpdate(visible: false);
				break;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (!timer1.Enabled)
			{
				if (!FileChecker.AreFilesOutdated())
				{
					lblClientVer.Text = "Client Version: " + clientVer;
				}
				else if (canUpdate)
				{
					showUpdate(visible: true);
					showPlay(visible: false);
				}
			}
			// Whatever happens above, the timer stops itself, so it acts at most once per restart.
			timer1.Stop();
			timer1.Enabled = false;
		}

		/// <summary>
		/// Uses a 1000 ms ICMP timeout. Any non-success status, or any exception such as an
		/// unresolvable host, returns -1.
		/// </summary>
		public static async Task<long> GetPingAsync(string url)
		{
			try
			{
				using Ping ping = new Ping();
				PingReply reply = await ping.SendPingAsync(url, 1000);
				if (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
				{
					return -1L;
				}
				return reply.RoundtripTime;
			}
			catch
			{
				return -1L;
			}
		}

		/// <summary>
		/// Sorts the ping into buckets: under 100 ms is green, 100 to 199 is yellow and 200 or more
		/// is red. -1 reads "Offline", and 0 falls through to the black default. Example: 150 ms
		/// shows "Ping: 150 ms" in yellow.
		/// </summary>
		private async Task updateping()
		{
			long ping = await GetPingAsync("game-site.example");
			if (ping < 0)
			{
				pingLabel.Text = "Offline";
			}
			else
			{
				pingLabel.Text = $"Ping: {ping} ms";
			}
			if (ping > 0 && ping < 100)
			{
				PingStatus.Visible = true;
				PingStatus.BackgroundImage = Resources.G;
				pingLabel.ForeColor = Color.LimeGreen;
			}
			else if (ping >= 100 && ping < 200)
			{
				PingStatus.Visible = true;
				PingStatus.BackgroundImage = Resources.A;
				pingLabel.ForeColor = Color.Yellow;
			}
			else if (ping >= 200)
			{
				PingStatus.Visible = true;
				PingStatus.BackgroundImage = Resources.H;
				pingLabel.ForeColor = Color.Red;
			}
			else
			{
				PingStatus.Visible = true;
				pingLabel.ForeColor = Color.Black;
			}
		}

		private void pictureBox2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void pictureBox6_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void button2_Click(object sender, EventArgs e)
		{
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			checkBox.Text = (checkBox.Checked ? "" : "");
		}

		private void btn_Play_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The borderless form has no title bar, so dragging is done by hand; startPoint is the
		/// grab offset inside the form.
		/// </summary>
		private void pForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isDragging = true;
				startPoint = e.Location;
			}
		}

		private void pForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (isDragging)
			{
				Point point = PointToScreen(e.Location);
				// Keeps the grab offset under the cursor: grabbing at (40,10) with the cursor at
				// screen point (500,300) places the form at (460,290).
				Location = new Point(point.X - startPoint.X, point.Y - startPoint.Y);
			}
		}

		private void pForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isDragging = false;
			}
		}

		private void currentProgress_Click(object sender, EventArgs e)
		{
		}

		private void lblDownload_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox6_Click_1(object sender, EventArgs e)
		{
		}

		private void btnPrevious_Click_1(object sender, EventArgs e)
		{
			if (carrosselItems.Count > 0)
			{
				// Adding Count before the modulo keeps the index non-negative: at 0 of 4,
				// (0-1+4)%4 = 3.
				imagemAtual = (imagemAtual - 1 + carrosselItems.Count) % carrosselItems.Count;
				AtualizarCarrossel();
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (carrosselItems.Count > 0)
			{
				imagemAtual = (imagemAtual + 1) % carrosselItems.Count;
				AtualizarCarrossel();
			}
		}

		private void Status_Click(object sender, EventArgs e)
		{
		}

		private void PicCarrousell_MouseEnter(object sender, EventArgs e)
		{
			btnNext.Visible = true;
			btnPausePlay.Visible = true;
			button3.Visible = true;
		}

		private void PicCarrousell_MouseLeave(object sender, EventArgs e)
		{
			// Leaving the picture onto one of the overlaid arrow buttons keeps them all visible;
			// they hide only when the cursor is over none of them.
			if (!IsMouseOverAnyButton())
			{
				btnNext.Visible = false;
				btnPausePlay.Visible = false;
				button3.Visible = false;
				isInteractingWithButtons = false;
			}
		}

		private void btnNext_MouseEnter(object sender, EventArgs e)
		{
			isInteractingWithButtons = true;
		}

		private void btnPausePlay_MouseEnter(object sender, EventArgs e)
		{
			isInteractingWithButtons = true;
		}

		private void button3_MouseEnter(object sender, EventArgs e)
		{
			isInteractingWithButtons = true;
		}

		private void btnNext_MouseLeave(object sender, EventArgs e)
		{
			isInteractingWithButtons = false;
			// The arrows hide only when the cursor is neither over a button nor back over the
			// picture.
			if (!IsMouseOverAnyButton() && !PicCarrousell.ClientRectangle.Contains(PicCarrousell.PointToClient(Cursor.Position)))
			{
				btnNext.Visible = false;
				btnPausePlay.Visible = false;
				button3.Visible = false;
			}
		}

		private void btnPausePlay_MouseLeave(object sender, EventArgs e)
		{
			isInteractingWithButtons = false;
			if (!IsMouseOverAnyButton() && !PicCarrousell.ClientRectangle.Contains(PicCarrousell.PointToClient(Cursor.Position)))
			{
				btnNext.Visible = false;
				btnPausePlay.Visible = false;
				button3.Visible = false;
			}
		}

		private void button3_MouseLeave(object sender, EventArgs e)
		{
			isInteractingWithButtons = false;
			if (!IsMouseOverAnyButton() && !PicCarrousell.ClientRectangle.Contains(PicCarrousell.PointToClient(Cursor.Position)))
			{
				btnNext.Visible = false;
				btnPausePlay.Visible = false;
				button3.Visible = false;
			}
		}

		/// <summary>
		/// Hit-tests the live cursor position against each button in that button's own client
		/// coordinates.
		/// </summary>
		private bool IsMouseOverAnyButton()
		{
			if (!btnNext.ClientRectangle.Contains(btnNext.PointToClient(Cursor.Position)) && !btnPausePlay.ClientRectangle.Contains(btnPausePlay.PointToClient(Cursor.Position)))
			{
				return button3.ClientRectangle.Contains(button3.PointToClient(Cursor.Position));
			}
			return true;
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			pictureBox1.BackgroundImage = Resources.folder_H;
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			pictureBox1.BackgroundImage = Resources.folder;
		}

		private void btnPausePlay_Click_1(object sender, EventArgs e)
		{
			if (carrosselItems.Count > 0)
			{
				isCarrosselPaused = !isCarrosselPaused;
				// The icon shows pause while the carousel is paused and play while it is running.
				btnPausePlay.BackgroundImage = (isCarrosselPaused ? Resources.pause : Resources.play);
				if (isCarrosselPaused)
				{
					changecarrousel.Stop();
				}
				else
				{
					changecarrousel.Start();
				}
			}
		}

		private void PingStatus_Click(object sender, EventArgs e)
		{
			// Toggles the colour cycling of the carousel border.
			RGB.Enabled = !RGB.Enabled;
		}

		private void pictureBox2_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(28, 28), hover: true);
		}

		private void pictureBox2_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(26, 26), hover: false);
		}

		/// <summary>
		/// Opens Globals.DiscordUrl through the shell's default handler.
		/// </summary>
		private void pictureBox2_Click_1(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.DiscordUrl)
			{
				UseShellExecute = true
			});
		}

		private void pingLabel_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox7_Click(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.InstagramUrl)
			{
				UseShellExecute = true
			});
		}

		private void pictureBox8_Click(object sender, EventArgs e)
		{
			// Opens the client download URL in the default handler instead of downloading it
			// in-process.
			Process.Start(new ProcessStartInfo(Globals.ClientDownloadUrl)
			{
				UseShellExecute = true
			});
		}

		private void button6_Click(object sender, EventArgs e)
		{
		}

		private void button5_Click(object sender, EventArgs e)
		{
		}

		private void completeProgressText_Click(object sender, EventArgs e)
		{
		}

		private void btn_Update_Click(object sender, EventArgs e)
		{
			updateOrClose(1);
			updatelblDownload("");
		}

		private void Btn_Wpp_Click(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.WppUrl)
			{
				UseShellExecute = true
			});
		}

		private void pictureBox3_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox7_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(28, 28), hover: true);
		}

		private void pictureBox7_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(26, 26), hover: false);
		}

		private void Btn_Wpp_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(28, 28), hover: true);
		}

		private void Btn_Wpp_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(26, 26), hover: false);
		}

		private void pingLabel_Click_1(object sender, EventArgs e)
		{
		}

		private void label1_Click(object sender, EventArgs e)
		{
		}

		private void PingStatus_Click_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Compares only the major part, the text before the first dot. Example: saved "2.5" and
		/// remote "3.0" give 3 &gt; 2, which is true, while "3.9" against "3.0" gives false. Empty
		/// or unparsable values give false.
		/// </summary>
		private bool versionDownload()
		{
			try
			{
				string vergame = Settings.Default.vergame;
				string clientVer = Globals.pForm.clientVer;
				if (string.IsNullOrEmpty(vergame) || string.IsNullOrEmpty(clientVer))
				{
					return false;
				}
				string[] localParts = vergame.Split('.');
				string[] remoteParts = clientVer.Split('.');
				if (localParts.Length == 0 || remoteParts.Length == 0)
				{
					return true;
				}
				int remoteMajor;
				if (int.TryParse(localParts[0], out var localMajor) && int.TryParse(remoteParts[0], out remoteMajor))
				{
					return remoteMajor > localMajor;
				}
			}
			catch
			{
			}
			return false;
		}

		private bool tibiaRunning()
		{
			// Resolved against the current working directory; the match below compares full paths,
			// so a process with the same name in another folder doesn't count.
			string fullPath = Path.GetFullPath("bin\\cliente.exe");
			Process[] processesByName = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fullPath));
			foreach (Process process in processesByName)
			{
				try
				{
					// Reading MainModule can throw for processes this one can't inspect; those are
					// skipped.
					string fileName = process.MainModule.FileName;
					if (string.Equals(fileName, fullPath, StringComparison.OrdinalIgnoreCase))
					{
						return true;
					}
				}
				catch
				{
				}
			}
			return false;
		}

		/// <summary>
		/// Does nothing while the client runs. Otherwise it hides all three action buttons and
		/// starts the chosen download without awaiting it, so the counter reset below runs once the
		/// download reaches its first await. An unknown methodDownload leaves the buttons hidden
		/// and returns before the reset.
		/// </summary>
		private void pic_Download_Click(object sender, EventArgs e)
		{
			if (!tibiaRunning())
			{
				showDownload(visible: false);
				showUpdate(visible: false);
				showPlay(visible: false);
				switch (Settings.Default.methodDownload)
				{
				case "google":
					DownloadArquivoGoogleDriveAsync();
					break;
				case "direct":
					DownloadAndExtractClient();
					break;
				default:
					MessageBox.Show("Método de download não suportado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				Settings.Default.verc_update = 0;
				Settings.Default.Save();
			}
		}

		private void pic_Play_Click(object sender, EventArgs e)
		{
			updateOrClose(0);
		}

		/// <summary>
		/// Empty or null text hides the label, and any exception from touching the label is
		/// swallowed.
		/// </summary>
		public void updatelblDownload(string text = "")
		{
			try
			{
				if (string.IsNullOrEmpty(text))
				{
					lblDownload.Text = "";
					lblDownload.Visible = false;
				}
				else
				{
					lblDownload.Visible = true;
					lblDownload.Text = text;
				}
			}
			catch (Exception)
			{
			}
		}

		private void pic_Update_Click(object sender, EventArgs e)
		{
			// No update while the client is running.
			if (tibiaRunning())
			{
				return;
			}
			updateOrClose(1);
			updatelblDownload("");
			pic_Update.Visible = false;
			pic_Play.Visible = false;
		}

		/// <summary>
		/// Swaps between two asset sets by renaming folders. With assets_opacidade present, assets
		/// becomes assets_original, replacing any older copy, and assets_opacidade becomes assets.
		/// Otherwise assets_original must exist, and the pair moves the other way. Each run flips
		/// the state, so two clicks restore the start.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			string appStartPath = AppDomain.CurrentDomain.BaseDirectory;
			string sourceFolder = "assets";
			string destFolder = "assets_original";
			string flippedFolder = "assets_opacidade";
			string sourcePath = Path.Combine(appStartPath, sourceFolder);
			string destPath = Path.Combine(appStartPath, destFolder);
			string flippedPath = Path.Combine(appStartPath, flippedFolder);
			try
			{
				if (!Directory.Exists(sourcePath))
				{
					MessageBox.Show("A pasta 'assets' não foi encontrada.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (Directory.Exists(flippedPath))
				{
					if (Directory.Exists(destPath))
					{
						Directory.Delete(destPath, recursive: true);
					}
					Directory.Move(sourcePath, destPath);
					Directory.Move(flippedPath, sourcePath);
				}
				else
				{
					if (!Directory.Exists(destPath))
					{
						MessageBox.Show("A pasta 'assets_original' não existe para restaurar.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					Directory.Move(sourcePath, flippedPath);
					Directory.Move(destPath, sourcePath);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erro ao alternar pastas:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void button5_Click_1(object sender, EventArgs e)
		{
			DownloadArquivoGoogleDriveAsync();
		}

		private void lbForce_Click(object sender, EventArgs e)
		{
			DownloadAndExtractClient();
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			try
			{
				if (hints.Count > 0)
				{
					// At 1 s per tick a hint stays for 6 ticks: five ticks count up and the sixth
					// changes it; the index wraps with modulo Count.
					if (hintTicks >= 5)
					{
						lblHints.Text = hints[currentHintIndex];
						currentHintIndex = (currentHintIndex + 1) % hints.Count;
						hintTicks = 0;
					}
					else
					{
						hintTicks++;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Timer2 error: " + ex.Message);
			}
		}

		private void pic_Download_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(216, 54), hover: true);
		}

		private void pic_Download_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(211, 49), hover: false);
		}

		private void pic_Play_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(216, 54), hover: true);
		}

		private void pic_Play_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(211, 49), hover: false);
		}

		private void pic_Update_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(216, 54), hover: true);
		}

		private void pic_Update_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(211, 49), hover: false);
		}

		private void pictureBox1_Click_1(object sender, EventArgs e)
		{
			string startupPath = Application.StartupPath;
			// Opens the launcher's startup folder in Explorer.
			Process.Start("explorer.exe", startupPath);
		}

		private void pForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window in any way other than Application.Exit becomes an application
			// exit, so other open forms such as the calendar don't keep the process running.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				Application.Exit();
			}
		}

		private void pictureBox3_Click_1(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.youtubeUrl)
			{
				UseShellExecute = true
			});
		}

		private void pictureBox3_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(28, 28), hover: true);
		}

		private void pictureBox3_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(26, 26), hover: false);
		}

		private void lblVersion_Click(object sender, EventArgs e)
		{
		}

		private void loadProgress_Click(object sender, EventArgs e)
		{
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
		}

		private void label2_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shows or hides the Update button and enables or disables it to match.
		/// </summary>
		public void showUpdate(bool visible = false)
		{
			pic_Update.Visible = visible;
			pic_Update.Enabled = visible;
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Works like pic_Download_Click, but also closes the advanced panel and sets isBusy so the
		/// cog can't reopen it. A later showStatus(false) in the download path clears isBusy again.
		/// </summary>
		private void button6_Click_1(object sender, EventArgs e)
		{
			if (!tibiaRunning())
			{
				showDownload(visible: false);
				showUpdate(visible: false);
				showPlay(visible: false);
				switch (Settings.Default.methodDownload)
				{
				case "google":
					DownloadArquivoGoogleDriveAsync();
					break;
				case "direct":
					DownloadAndExtractClient();
					break;
				default:
					MessageBox.Show("Método de download não suportado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				Settings.Default.verc_update = 0;
				Settings.Default.Save();
				advanced.Visible = false;
				isBusy = true;
			}
		}

		/// <summary>
		/// Forces Update without downloading: clears the saved counter, shows Update and locks the
		/// cog through isBusy.
		/// </summary>
		private void button5_Click_2(object sender, EventArgs e)
		{
			if (!tibiaRunning())
			{
				Settings.Default.verc_update = 0;
				Settings.Default.Save();
				showUpdate(visible: true);
				advanced.Visible = false;
				isBusy = true;
			}
		}

		public void showPlay(bool visible = false)
		{
			pic_Play.Visible = visible;
			pic_Play.Enabled = visible;
		}

		public void showDownload(bool visible = false)
		{
			pic_Download.Visible = visible;
			pic_Download.Enabled = visible;
		}

		/// <summary>
		/// Runs every 500 ms. On detection it disables itself first so the message shows only once,
		/// then exits the application.
		/// </summary>
		private void antiDebugTimer_Tick(object sender, EventArgs e)
		{
			if (AntiDebug.IsBeingDebugged())
			{
				antiDebugTimer.Enabled = false;
				MessageBox.Show("Depuração detectada! O programa será encerrado.");
				Application.Exit();
			}
			CheckDebuggerProcesses();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			// Reuses the calendar window unless it was closed and disposed, in which case a new
			// one is made.
			if (calendar == null || calendar.IsDisposed)
			{
				calendar = new pCalendar();
			}
			calendar.Show();
		}

		/// <summary>
		/// Central busy switch. True shows the progress label and bar, sets isBusy and disables the
		/// action buttons and the asset swap; false reverses each of these.
		/// </summary>
		public void showStatus(bool visible = false)
		{
			lblDownload.Visible = visible;
			lblDownload.Enabled = visible;
			myProgress.Visible = visible;
			myProgress.Enabled = visible;
			isBusy = visible;
			pic_Download.Enabled = !visible;
			pic_Play.Enabled = !visible;
			pic_Update.Enabled = !visible;
			button4.Enabled = !visible;
			canUpdate = !visible;
		}

		/// <summary>
		/// Matches every running process name, without regard to case, as a substring against the
		/// listed names. A process that exits mid-check throws on ProcessName and counts as no
		/// match.
		/// </summary>
		public static bool CheckDebuggerProcesses()
		{
			string[] blacklisted = new[] { "dnSpy", "x64dbg", "ollydbg", "ida", "httpdebugger", "wireshark" };
			return Process.GetProcesses().Any(delegate(Process p)
			{
				try
				{
					return blacklisted.Any(b => p.ProcessName.ToLower().Contains(b.ToLower()));
				}
				catch (InvalidOperationException)
				{
					return false;
				}
			});
		}

		private void timer3_Tick(object sender, EventArgs e)
		{
		}

		private void lbl_Close_Click(object sender, EventArgs e)
		{
		}

		private void lbl_Minimizar_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void lbl_Advanced_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The original size and location are recorded only the first time a control is seen, so
		/// later hovers recentre around the designer layout and not around a size reached
		/// mid-animation.
		/// </summary>
		private void StartHoverAnimation(Control control, Size targetSize, bool hover)
		{
			currentControl = control;
			if (!originalSizes.ContainsKey(control))
			{
				originalSizes[control] = control.Size;
			}
			if (!originalLocations.ContainsKey(control))
			{
				originalLocations[control] = control.Location;
			}
			targetSizes[control] = targetSize;
			isHovering[control] = hover;
			hoverTimer.Start();
		}

		/// <summary>
		/// Moves width and height 1 pixel per tick toward the target and shifts the location by
		/// half the growth, so the control scales around its centre. Example: a 35x35 icon growing
		/// to 37 takes 2 ticks; at 37 the offset is (37-35)/2 = 1, moving it up and left by 1
		/// pixel. The timer stops once both sides match.
		/// </summary>
		private void HoverTimer_Tick(object sender, EventArgs e)
		{
			if (currentControl != null && targetSizes.ContainsKey(currentControl))
			{
				Size currentSize = currentControl.Size;
				Size targetSize = targetSizes[currentControl];
				Size originalSize = originalSizes[currentControl];
				Point originalLocation = originalLocations[currentControl];
				bool hovering = isHovering[currentControl];
				int step = 1;
				int width = currentSize.Width;
				int height = currentSize.Height;
				if (width != targetSize.Width)
				{
					width += (width < targetSize.Width) ? step : -step;
				}
				if (height != targetSize.Height)
				{
					height += (height < targetSize.Height) ? step : -step;
				}
				currentControl.Size = new Size(width, height);
				int offsetX = (width - originalSize.Width) / 2;
				int offsetY = (height - originalSize.Height) / 2;
				currentControl.Location = new Point(originalLocation.X - offsetX, originalLocation.Y - offsetY);
				if (width == targetSize.Width && height == targetSize.Height)
				{
					hoverTimer.Stop();
				}
			}
		}

		private void label2_Click_1(object sender, EventArgs e)
		{
		}

		private void label3_Click(object sender, EventArgs e)
		{
		}

		private void enterWiki_Click(object sender, EventArgs e)
		{
		}

		private void radioButton1_MouseDown(object sender, MouseEventArgs e)
		{
			// Both buttons are set explicitly; their data bindings write the opengl and directx
			// settings as the values change.
			radioButton1.Checked = true;
			radioButton2.Checked = false;
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void radioButton2_MouseDown(object sender, MouseEventArgs e)
		{
			radioButton1.Checked = false;
			radioButton2.Checked = true;
		}

		private void pictureBox4_Click(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.DiscordUrl)
			{
				UseShellExecute = true
			});
		}

		private void pictureBox9_Click(object sender, EventArgs e)
		{
			Application.Exit();
			Close();
		}

		private void pictureBox8_Click_1(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void pictureBox6_Click_2(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.WppUrl)
			{
				UseShellExecute = true
			});
		}

		private void pictureBox5_Click(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo(Globals.youtubeUrl)
			{
				UseShellExecute = true
			});
		}

		private void pictureBox10_Click(object sender, EventArgs e)
		{
			// The toggle is ignored while a download or forced action holds isBusy.
			if (!isBusy)
			{
				advanced.Visible = !advanced.Visible;
			}
		}

		private void pictureBox6_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(37, 37), hover: true);
		}

		private void pictureBox6_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(35, 35), hover: false);
		}

		private void pictureBox5_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(37, 37), hover: true);
		}

		private void pictureBox5_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(35, 35), hover: false);
		}

		private void pictureBox4_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(37, 37), hover: true);
		}

		private void pictureBox4_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(35, 35), hover: false);
		}

		private void pictureBox9_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(31, 31), hover: true);
		}

		private void pictureBox9_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(29, 29), hover: false);
		}

		private void pictureBox8_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(28, 28), hover: true);
		}

		private void pictureBox8_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(25, 25), hover: false);
		}

		private void pictureBox10_MouseLeave(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(35, 35), hover: false);
		}

		private void pictureBox10_MouseEnter(object sender, EventArgs e)
		{
			StartHoverAnimation((Control)sender, new Size(37, 37), hover: true);
		}

		private void button1_Click_1(object sender, EventArgs e)
		{
			string startupPath = Application.StartupPath;
			Process.Start("explorer.exe", startupPath);
		}

		/// <summary>
		/// Builds a rounded rectangle from four quarter arcs of diameter raio, clockwise from the
		/// top-left, and clips the box to it using its current size.
		/// </summary>
		private void ArredondarPictureBox(PictureBox pic, int raio)
		{
			Rectangle clientRectangle = pic.ClientRectangle;
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddArc(clientRectangle.X, clientRectangle.Y, raio, raio, 180f, 90f);
			graphicsPath.AddArc(clientRectangle.Right - raio, clientRectangle.Y, raio, raio, 270f, 90f);
			graphicsPath.AddArc(clientRectangle.Right - raio, clientRectangle.Bottom - raio, raio, raio, 0f, 90f);
			graphicsPath.AddArc(clientRectangle.X, clientRectangle.Bottom - raio, raio, raio, 90f, 90f);
			graphicsPath.CloseAllFigures();
			pic.Region = new Region(graphicsPath);
		}

		/// <summary>
		/// Squares the button to its shorter side and clips it to a circle. It then adds a Paint
		/// handler that fills the circle anti-aliased and draws the text centred.
		/// </summary>
		private void ArredondarButton(Button btn)
		{
			if (btn == null)
			{
				return;
			}
			int size = Math.Min(btn.Width, btn.Height);
			btn.Width = size;
			btn.Height = size;
			btn.FlatStyle = FlatStyle.Flat;
			btn.FlatAppearance.BorderSize = 0;
			btn.BackColor = Color.Gray;
			btn.ForeColor = Color.White;
			btn.TextAlign = ContentAlignment.MiddleCenter;
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddEllipse(0, 0, size, size);
			// The old region holds a GDI handle, so it is disposed before being replaced.
			btn.Region?.Dispose();
			btn.Region = new Region(graphicsPath);
			btn.Paint += delegate(object s, PaintEventArgs e)
			{
				using (SolidBrush brush = new SolidBrush(btn.BackColor))
				{
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.FillEllipse(brush, 0, 0, size - 1, size - 1);
				}
				TextRenderer.DrawText(e.Graphics, btn.Text, btn.Font, btn.ClientRectangle, btn.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			};
		}

		/// <summary>
		/// Copies the bitmap pixel by pixel and makes near-magenta pixels transparent, with each
		/// channel within 9 of (255,0,255). Example: (250,5,252) becomes transparent, while
		/// (240,0,255) is kept.
		/// </summary>
		private Bitmap MakeTransparentMagenta(Bitmap src)
		{
			Bitmap bitmap = new Bitmap(src.Width, src.Height);
			for (int i = 0; i < src.Height; i++)
			{
				for (int j = 0; j < src.Width; j++)
				{
					Color pixel = src.GetPixel(j, i);
					if (Math.Abs(pixel.R - 255) < 10 && Math.Abs(pixel.G) < 10 && Math.Abs(pixel.B - 255) < 10)
					{
						bitmap.SetPixel(j, i, Color.Transparent);
					}
					else
					{
						bitmap.SetPixel(j, i, pixel);
					}
				}
			}
			return bitmap;
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the timers created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. BackColor and TransparencyKey are both black, so any area the
		/// background image leaves uncovered is see-through, and the hoverTimer created here is
		/// replaced in pForm_Load.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(pForm));
			completeProgress = new System.Windows.Forms.ProgressBar();
			Status = new System.Windows.Forms.Label();
			completeProgressText = new System.Windows.Forms.Label();
			loadProgress = new System.Windows.Forms.PictureBox();
			timer1 = new System.Windows.Forms.Timer(components);
			PicCarrousell = new System.Windows.Forms.PictureBox();
			changecarrousel = new System.Windows.Forms.Timer(components);
			panel1 = new System.Windows.Forms.Panel();
			lblDownload = new System.Windows.Forms.Label();
			RGB = new System.Windows.Forms.Timer(components);
			btnPausePlay = new System.Windows.Forms.Button();
			btnNext = new System.Windows.Forms.Button();
			button3 = new System.Windows.Forms.Button();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			pictureBox7 = new System.Windows.Forms.PictureBox();
			pingLabel = new System.Windows.Forms.Label();
			PingStatus = new System.Windows.Forms.PictureBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			Btn_Wpp = new System.Windows.Forms.PictureBox();
			lblClientVer = new System.Windows.Forms.Label();
			pic_Download = new System.Windows.Forms.PictureBox();
			pic_Play = new System.Windows.Forms.PictureBox();
			pic_Update = new System.Windows.Forms.PictureBox();
			button4 = new System.Windows.Forms.Button();
			timer2 = new System.Windows.Forms.Timer(components);
			panel2 = new System.Windows.Forms.Panel();
			lblHints = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			lblVersion = new System.Windows.Forms.Label();
			pictureBox3 = new System.Windows.Forms.PictureBox();
			advanced = new System.Windows.Forms.Panel();
			button1 = new System.Windows.Forms.Button();
			button7 = new System.Windows.Forms.Button();
			button6 = new System.Windows.Forms.Button();
			button5 = new System.Windows.Forms.Button();
			antiDebugTimer = new System.Windows.Forms.Timer(components);
			hoverTimer = new System.Windows.Forms.Timer(components);
			radioButton1 = new System.Windows.Forms.RadioButton();
			radioButton2 = new System.Windows.Forms.RadioButton();
			chkCloseClient = new System.Windows.Forms.CheckBox();
			pictureBox4 = new System.Windows.Forms.PictureBox();
			pictureBox5 = new System.Windows.Forms.PictureBox();
			pictureBox6 = new System.Windows.Forms.PictureBox();
			pictureBox8 = new System.Windows.Forms.PictureBox();
			pictureBox9 = new System.Windows.Forms.PictureBox();
			pictureBox10 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)loadProgress).BeginInit();
			((System.ComponentModel.ISupportInitialize)PicCarrousell).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
			((System.ComponentModel.ISupportInitialize)PingStatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)Btn_Wpp).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic_Download).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic_Play).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic_Update).BeginInit();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
			advanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox9).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox10).BeginInit();
			SuspendLayout();
			completeProgress.Location = new System.Drawing.Point(1029, 184);
			completeProgress.Name = "completeProgress";
			completeProgress.Size = new System.Drawing.Size(305, 10);
			completeProgress.TabIndex = 1;
			completeProgress.Visible = false;
			Status.BackColor = System.Drawing.Color.Transparent;
			Status.ForeColor = System.Drawing.Color.Chocolate;
			Status.Location = new System.Drawing.Point(-353, 24);
			Status.Name = "Status";
			Status.Size = new System.Drawing.Size(556, 10);
			Status.TabIndex = 6;
			Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Status.Visible = false;
			Status.Click += new System.EventHandler(Status_Click);
			completeProgressText.BackColor = System.Drawing.Color.Transparent;
			completeProgressText.ForeColor = System.Drawing.SystemColors.ButtonFace;
			completeProgressText.Location = new System.Drawing.Point(1022, 503);
			completeProgressText.Name = "completeProgressText";
			completeProgressText.Size = new System.Drawing.Size(125, 23);
			completeProgressText.TabIndex = 3;
			completeProgressText.Text = "0%";
			completeProgressText.Visible = false;
			completeProgressText.Click += new System.EventHandler(completeProgressText_Click);
			loadProgress.BackColor = System.Drawing.Color.Transparent;
			loadProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			loadProgress.Location = new System.Drawing.Point(662, 670);
			loadProgress.Name = "loadProgress";
			loadProgress.Size = new System.Drawing.Size(397, 47);
			loadProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			loadProgress.TabIndex = 23;
			loadProgress.TabStop = false;
			loadProgress.Click += new System.EventHandler(loadProgress_Click);
			timer1.Interval = 250;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			PicCarrousell.BackColor = System.Drawing.Color.Transparent;
			PicCarrousell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			PicCarrousell.Location = new System.Drawing.Point(69, 178);
			PicCarrousell.Name = "PicCarrousell";
			PicCarrousell.Size = new System.Drawing.Size(378, 256);
			PicCarrousell.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			PicCarrousell.TabIndex = 23;
			PicCarrousell.TabStop = false;
			PicCarrousell.WaitOnLoad = true;
			PicCarrousell.Click += new System.EventHandler(PicCarrousell_Click);
			PicCarrousell.MouseEnter += new System.EventHandler(PicCarrousell_MouseEnter);
			PicCarrousell.MouseLeave += new System.EventHandler(PicCarrousell_MouseLeave);
			changecarrousel.Interval = 3000;
			changecarrousel.Tick += new System.EventHandler(changecarrousel_Tick);
			panel1.BackColor = System.Drawing.Color.Transparent;
			panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panel1.Location = new System.Drawing.Point(603, 654);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(400, 10);
			panel1.TabIndex = 28;
			panel1.Visible = false;
			lblDownload.BackColor = System.Drawing.Color.Transparent;
			lblDownload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			lblDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblDownload.ForeColor = System.Drawing.Color.White;
			lblDownload.Location = new System.Drawing.Point(69, 439);
			lblDownload.Name = "lblDownload";
			lblDownload.Size = new System.Drawing.Size(378, 16);
			lblDownload.TabIndex = 24;
			lblDownload.Text = "0000 / 0000";
			lblDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblDownload.Visible = false;
			lblDownload.Click += new System.EventHandler(lblDownload_Click);
			RGB.Interval = 10;
			RGB.Tick += new System.EventHandler(RGB_Tick);
			btnPausePlay.BackColor = System.Drawing.Color.DimGray;
			btnPausePlay.BackgroundImage = Omega.Launcher.Properties.Resources.play;
			btnPausePlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnPausePlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			btnPausePlay.Location = new System.Drawing.Point(251, 415);
			btnPausePlay.Name = "btnPausePlay";
			btnPausePlay.Size = new System.Drawing.Size(15, 15);
			btnPausePlay.TabIndex = 34;
			btnPausePlay.UseVisualStyleBackColor = false;
			btnPausePlay.Visible = false;
			btnPausePlay.Click += new System.EventHandler(btnPausePlay_Click_1);
			btnNext.BackColor = System.Drawing.Color.DimGray;
			btnNext.BackgroundImage = Omega.Launcher.Properties.Resources.avanca1;
			btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnNext.FlatAppearance.BorderSize = 0;
			btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			btnNext.Location = new System.Drawing.Point(430, 415);
			btnNext.Name = "btnNext";
			btnNext.Size = new System.Drawing.Size(15, 15);
			btnNext.TabIndex = 31;
			btnNext.UseVisualStyleBackColor = false;
			btnNext.Visible = false;
			btnNext.Click += new System.EventHandler(btnNext_Click);
			button3.BackColor = System.Drawing.Color.DimGray;
			button3.BackgroundImage = Omega.Launcher.Properties.Resources.volta;
			button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button3.FlatAppearance.BorderSize = 0;
			button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button3.Location = new System.Drawing.Point(72, 415);
			button3.Name = "button3";
			button3.Size = new System.Drawing.Size(15, 15);
			button3.TabIndex = 32;
			button3.UseVisualStyleBackColor = false;
			button3.Visible = false;
			button3.Click += new System.EventHandler(btnPrevious_Click_1);
			pictureBox2.Location = new System.Drawing.Point(511, 21);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(100, 50);
			pictureBox2.TabIndex = 64;
			pictureBox2.TabStop = false;
			pictureBox7.Location = new System.Drawing.Point(309, 12);
			pictureBox7.Name = "pictureBox7";
			pictureBox7.Size = new System.Drawing.Size(100, 50);
			pictureBox7.TabIndex = 63;
			pictureBox7.TabStop = false;
			pingLabel.BackColor = System.Drawing.Color.Transparent;
			pingLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			pingLabel.Location = new System.Drawing.Point(726, 479);
			pingLabel.Name = "pingLabel";
			pingLabel.Size = new System.Drawing.Size(96, 18);
			pingLabel.TabIndex = 35;
			pingLabel.Text = "------";
			pingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pingLabel.Click += new System.EventHandler(pingLabel_Click_1);
			PingStatus.BackColor = System.Drawing.Color.Transparent;
			PingStatus.BackgroundImage = Omega.Launcher.Properties.Resources.N;
			PingStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			PingStatus.Location = new System.Drawing.Point(681, 487);
			PingStatus.Name = "PingStatus";
			PingStatus.Size = new System.Drawing.Size(37, 43);
			PingStatus.TabIndex = 34;
			PingStatus.TabStop = false;
			PingStatus.Click += new System.EventHandler(PingStatus_Click_1);
			pictureBox1.BackColor = System.Drawing.Color.Transparent;
			pictureBox1.BackgroundImage = Omega.Launcher.Properties.Resources.folder;
			pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox1.Location = new System.Drawing.Point(630, 20);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(37, 36);
			pictureBox1.TabIndex = 36;
			pictureBox1.TabStop = false;
			pictureBox1.Visible = false;
			pictureBox1.Click += new System.EventHandler(pictureBox1_Click_1);
			Btn_Wpp.BackColor = System.Drawing.Color.Transparent;
			Btn_Wpp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Btn_Wpp.Location = new System.Drawing.Point(430, 16);
			Btn_Wpp.Name = "Btn_Wpp";
			Btn_Wpp.Size = new System.Drawing.Size(50, 50);
			Btn_Wpp.TabIndex = 40;
			Btn_Wpp.TabStop = false;
			Btn_Wpp.Visible = false;
			Btn_Wpp.Click += new System.EventHandler(Btn_Wpp_Click);
			Btn_Wpp.MouseEnter += new System.EventHandler(Btn_Wpp_MouseEnter);
			Btn_Wpp.MouseLeave += new System.EventHandler(Btn_Wpp_MouseLeave);
			lblClientVer.BackColor = System.Drawing.Color.Transparent;
			lblClientVer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			lblClientVer.ForeColor = System.Drawing.Color.White;
			lblClientVer.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			lblClientVer.Location = new System.Drawing.Point(726, 497);
			lblClientVer.Name = "lblClientVer";
			lblClientVer.Size = new System.Drawing.Size(145, 16);
			lblClientVer.TabIndex = 41;
			lblClientVer.Text = "receiving game version...";
			lblClientVer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			lblClientVer.Click += new System.EventHandler(label1_Click);
			pic_Download.BackColor = System.Drawing.Color.Transparent;
			pic_Download.BackgroundImage = Omega.Launcher.Properties.Resources.download;
			pic_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pic_Download.Location = new System.Drawing.Point(153, 464);
			pic_Download.Name = "pic_Download";
			pic_Download.Size = new System.Drawing.Size(209, 48);
			pic_Download.TabIndex = 42;
			pic_Download.TabStop = false;
			pic_Download.Visible = false;
			pic_Download.Click += new System.EventHandler(pic_Download_Click);
			pic_Download.MouseEnter += new System.EventHandler(pic_Download_MouseEnter);
			pic_Download.MouseLeave += new System.EventHandler(pic_Download_MouseLeave);
			pic_Play.BackColor = System.Drawing.Color.Transparent;
			pic_Play.BackgroundImage = Omega.Launcher.Properties.Resources.jogar;
			pic_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pic_Play.Location = new System.Drawing.Point(153, 464);
			pic_Play.Name = "pic_Play";
			pic_Play.Size = new System.Drawing.Size(209, 48);
			pic_Play.TabIndex = 43;
			pic_Play.TabStop = false;
			pic_Play.Visible = false;
			pic_Play.Click += new System.EventHandler(pic_Play_Click);
			pic_Play.MouseEnter += new System.EventHandler(pic_Play_MouseEnter);
			pic_Play.MouseLeave += new System.EventHandler(pic_Play_MouseLeave);
			pic_Update.BackColor = System.Drawing.Color.Transparent;
			pic_Update.BackgroundImage = Omega.Launcher.Properties.Resources.update1;
			pic_Update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pic_Update.Location = new System.Drawing.Point(153, 464);
			pic_Update.Name = "pic_Update";
			pic_Update.Size = new System.Drawing.Size(209, 48);
			pic_Update.TabIndex = 44;
			pic_Update.TabStop = false;
			pic_Update.Visible = false;
			pic_Update.Click += new System.EventHandler(pic_Update_Click);
			pic_Update.MouseEnter += new System.EventHandler(pic_Update_MouseEnter);
			pic_Update.MouseLeave += new System.EventHandler(pic_Update_MouseLeave);
			button4.BackColor = System.Drawing.Color.Transparent;
			button4.BackgroundImage = Omega.Launcher.Properties.Resources.off;
			button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button4.FlatAppearance.BorderSize = 0;
			button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button4.ForeColor = System.Drawing.SystemColors.ControlText;
			button4.Location = new System.Drawing.Point(1029, 268);
			button4.Name = "button4";
			button4.Size = new System.Drawing.Size(63, 30);
			button4.TabIndex = 45;
			button4.UseVisualStyleBackColor = false;
			button4.Visible = false;
			button4.Click += new System.EventHandler(button4_Click);
			timer2.Enabled = true;
			timer2.Interval = 1000;
			timer2.Tick += new System.EventHandler(timer2_Tick);
			panel2.BackgroundImage = Omega.Launcher.Properties.Resources.bg_hints2;
			panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panel2.Controls.Add(lblHints);
			panel2.Location = new System.Drawing.Point(1016, 372);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(638, 98);
			panel2.TabIndex = 48;
			panel2.Visible = false;
			lblHints.BackColor = System.Drawing.Color.Transparent;
			lblHints.ForeColor = System.Drawing.Color.Gainsboro;
			lblHints.Location = new System.Drawing.Point(196, 32);
			lblHints.Name = "lblHints";
			lblHints.Size = new System.Drawing.Size(389, 40);
			lblHints.TabIndex = 1;
			lblHints.Text = "lorenipsun";
			lblHints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.ForeColor = System.Drawing.Color.Gainsboro;
			label1.Location = new System.Drawing.Point(1020, 372);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(634, 20);
			label1.TabIndex = 0;
			label1.Text = "HINTS";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblVersion.BackColor = System.Drawing.Color.Transparent;
			lblVersion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			lblVersion.ForeColor = System.Drawing.Color.White;
			lblVersion.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			lblVersion.Location = new System.Drawing.Point(726, 515);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new System.Drawing.Size(145, 16);
			lblVersion.TabIndex = 50;
			lblVersion.Text = "receiving lancher version...";
			lblVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			lblVersion.Click += new System.EventHandler(lblVersion_Click);
			pictureBox3.Location = new System.Drawing.Point(94, 0);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new System.Drawing.Size(100, 50);
			pictureBox3.TabIndex = 62;
			pictureBox3.TabStop = false;
			advanced.BackColor = System.Drawing.Color.DimGray;
			advanced.Controls.Add(button7);
			advanced.Controls.Add(button1);
			advanced.Controls.Add(button6);
			advanced.Controls.Add(button5);
			advanced.Controls.Add(Status);
			advanced.Location = new System.Drawing.Point(55, 2);
			advanced.Name = "advanced";
			advanced.Size = new System.Drawing.Size(156, 108);
			advanced.TabIndex = 52;
			advanced.Visible = false;
			button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button1.Location = new System.Drawing.Point(-5, 54);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(167, 27);
			button1.TabIndex = 7;
			button1.Text = "Open Folder location";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click_1);
			button7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button7.Location = new System.Drawing.Point(-5, 81);
			button7.Name = "button7";
			button7.Size = new System.Drawing.Size(167, 27);
			button7.TabIndex = 8;
			button7.Text = "Calendar";
			button7.UseVisualStyleBackColor = true;
			button7.Click += new System.EventHandler(button7_Click);
			button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button6.Location = new System.Drawing.Point(-5, 27);
			button6.Name = "button6";
			button6.Size = new System.Drawing.Size(167, 27);
			button6.TabIndex = 1;
			button6.Text = "Force Download";
			button6.UseVisualStyleBackColor = true;
			button6.Click += new System.EventHandler(button6_Click_1);
			button5.BackColor = System.Drawing.Color.DimGray;
			button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button5.Location = new System.Drawing.Point(-5, 0);
			button5.Name = "button5";
			button5.Size = new System.Drawing.Size(167, 27);
			button5.TabIndex = 0;
			button5.Text = "Force Update";
			button5.UseVisualStyleBackColor = false;
			button5.Click += new System.EventHandler(button5_Click_2);
			antiDebugTimer.Enabled = true;
			antiDebugTimer.Interval = 500;
			antiDebugTimer.Tick += new System.EventHandler(antiDebugTimer_Tick);
			hoverTimer.Enabled = true;
			hoverTimer.Interval = 10;
			hoverTimer.Tick += new System.EventHandler(timer3_Tick);
			radioButton1.AutoSize = true;
			radioButton1.BackColor = System.Drawing.Color.Transparent;
			radioButton1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			radioButton1.Checked = Omega.Launcher.Properties.Settings.Default.opengl;
			radioButton1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Omega.Launcher.Properties.Settings.Default, "opengl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			radioButton1.Location = new System.Drawing.Point(169, 531);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new System.Drawing.Size(68, 17);
			radioButton1.TabIndex = 60;
			radioButton1.Text = "Open GL";
			radioButton1.UseVisualStyleBackColor = false;
			radioButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(radioButton1_MouseDown);
			radioButton2.AutoSize = true;
			radioButton2.BackColor = System.Drawing.Color.Transparent;
			radioButton2.Checked = Omega.Launcher.Properties.Settings.Default.directx;
			radioButton2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Omega.Launcher.Properties.Settings.Default, "directx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			radioButton2.Location = new System.Drawing.Point(284, 531);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new System.Drawing.Size(63, 17);
			radioButton2.TabIndex = 61;
			radioButton2.TabStop = true;
			radioButton2.Text = "Direct X";
			radioButton2.UseVisualStyleBackColor = false;
			radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
			radioButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(radioButton2_MouseDown);
			chkCloseClient.AutoSize = true;
			chkCloseClient.BackColor = System.Drawing.Color.Transparent;
			chkCloseClient.Checked = Omega.Launcher.Properties.Settings.Default.closeClient;
			chkCloseClient.CheckState = System.Windows.Forms.CheckState.Checked;
			chkCloseClient.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Omega.Launcher.Properties.Settings.Default, "closeClient", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			chkCloseClient.FlatAppearance.BorderSize = 2;
			chkCloseClient.ForeColor = System.Drawing.Color.White;
			chkCloseClient.Location = new System.Drawing.Point(196, 587);
			chkCloseClient.Name = "chkCloseClient";
			chkCloseClient.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			chkCloseClient.Size = new System.Drawing.Size(178, 17);
			chkCloseClient.TabIndex = 49;
			chkCloseClient.Text = "?Fecha launcher ao abrir cliente";
			chkCloseClient.UseVisualStyleBackColor = false;
			chkCloseClient.Visible = false;
			pictureBox4.BackColor = System.Drawing.Color.Transparent;
			pictureBox4.BackgroundImage = Omega.Launcher.Properties.Resources.icon_discord;
			pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox4.Location = new System.Drawing.Point(797, 439);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new System.Drawing.Size(35, 35);
			pictureBox4.TabIndex = 65;
			pictureBox4.TabStop = false;
			pictureBox4.Click += new System.EventHandler(pictureBox4_Click);
			pictureBox4.MouseEnter += new System.EventHandler(pictureBox4_MouseEnter);
			pictureBox4.MouseLeave += new System.EventHandler(pictureBox4_MouseLeave);
			pictureBox5.BackColor = System.Drawing.Color.Transparent;
			pictureBox5.BackgroundImage = Omega.Launcher.Properties.Resources.nova_welsalia1;
			pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox5.Location = new System.Drawing.Point(753, 439);
			pictureBox5.Name = "pictureBox5";
			pictureBox5.Size = new System.Drawing.Size(35, 35);
			pictureBox5.TabIndex = 66;
			pictureBox5.TabStop = false;
			pictureBox5.Click += new System.EventHandler(pictureBox5_Click);
			pictureBox5.MouseEnter += new System.EventHandler(pictureBox5_MouseEnter);
			pictureBox5.MouseLeave += new System.EventHandler(pictureBox5_MouseLeave);
			pictureBox6.BackColor = System.Drawing.Color.Transparent;
			pictureBox6.BackgroundImage = Omega.Launcher.Properties.Resources.icon_book;
			pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox6.Location = new System.Drawing.Point(709, 439);
			pictureBox6.Name = "pictureBox6";
			pictureBox6.Size = new System.Drawing.Size(35, 35);
			pictureBox6.TabIndex = 67;
			pictureBox6.TabStop = false;
			pictureBox6.Click += new System.EventHandler(pictureBox6_Click_2);
			pictureBox6.MouseEnter += new System.EventHandler(pictureBox6_MouseEnter);
			pictureBox6.MouseLeave += new System.EventHandler(pictureBox6_MouseLeave);
			pictureBox8.BackColor = System.Drawing.Color.Transparent;
			pictureBox8.BackgroundImage = Omega.Launcher.Properties.Resources.icon_minimize;
			pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox8.Location = new System.Drawing.Point(744, 79);
			pictureBox8.Name = "pictureBox8";
			pictureBox8.Size = new System.Drawing.Size(25, 25);
			pictureBox8.TabIndex = 69;
			pictureBox8.TabStop = false;
			pictureBox8.Click += new System.EventHandler(pictureBox8_Click_1);
			pictureBox8.MouseEnter += new System.EventHandler(pictureBox8_MouseEnter);
			pictureBox8.MouseLeave += new System.EventHandler(pictureBox8_MouseLeave);
			pictureBox9.BackColor = System.Drawing.Color.Transparent;
			pictureBox9.BackgroundImage = Omega.Launcher.Properties.Resources.icon_close;
			pictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox9.Location = new System.Drawing.Point(779, 78);
			pictureBox9.Name = "pictureBox9";
			pictureBox9.Size = new System.Drawing.Size(29, 29);
			pictureBox9.TabIndex = 68;
			pictureBox9.TabStop = false;
			pictureBox9.Click += new System.EventHandler(pictureBox9_Click);
			pictureBox9.MouseEnter += new System.EventHandler(pictureBox9_MouseEnter);
			pictureBox9.MouseLeave += new System.EventHandler(pictureBox9_MouseLeave);
			pictureBox10.BackColor = System.Drawing.Color.Transparent;
			pictureBox10.BackgroundImage = Omega.Launcher.Properties.Resources.icon_cogwheel;
			pictureBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox10.Location = new System.Drawing.Point(65, 95);
			pictureBox10.Name = "pictureBox10";
			pictureBox10.Size = new System.Drawing.Size(35, 35);
			pictureBox10.TabIndex = 70;
			pictureBox10.TabStop = false;
			pictureBox10.Click += new System.EventHandler(pictureBox10_Click);
			pictureBox10.MouseEnter += new System.EventHandler(pictureBox10_MouseEnter);
			pictureBox10.MouseLeave += new System.EventHandler(pictureBox10_MouseLeave);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Black;
			BackgroundImage = Omega.Launcher.Properties.Resources.finalwinter_WELSALIA4;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ClientSize = new System.Drawing.Size(967, 616);
			base.Controls.Add(advanced);
			base.Controls.Add(pictureBox10);
			base.Controls.Add(pictureBox8);
			base.Controls.Add(pictureBox9);
			base.Controls.Add(pictureBox6);
			base.Controls.Add(pictureBox5);
			base.Controls.Add(pictureBox4);
			base.Controls.Add(radioButton2);
			base.Controls.Add(radioButton1);
			base.Controls.Add(label1);
			base.Controls.Add(loadProgress);
			base.Controls.Add(pictureBox3);
			base.Controls.Add(lblVersion);
			base.Controls.Add(chkCloseClient);
			base.Controls.Add(panel2);
			base.Controls.Add(button4);
			base.Controls.Add(pic_Download);
			base.Controls.Add(lblClientVer);
			base.Controls.Add(Btn_Wpp);
			base.Controls.Add(pictureBox7);
			base.Controls.Add(pictureBox1);
			base.Controls.Add(pictureBox2);
			base.Controls.Add(btnNext);
			base.Controls.Add(PingStatus);
			base.Controls.Add(btnPausePlay);
			base.Controls.Add(pingLabel);
			base.Controls.Add(button3);
			base.Controls.Add(panel1);
			base.Controls.Add(completeProgress);
			base.Controls.Add(completeProgressText);
			base.Controls.Add(PicCarrousell);
			base.Controls.Add(pic_Update);
			base.Controls.Add(pic_Play);
			base.Controls.Add(lblDownload);
			DoubleBuffered = true;
			base.ForeColor = System.Drawing.Color.White;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "pForm";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Launcher";
			TransparencyKey = System.Drawing.Color.Black;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(pForm_FormClosing);
			base.Load += new System.EventHandler(pForm_Load);
			MouseDown += new System.Windows.Forms.MouseEventHandler(pForm_MouseDown);
			MouseMove += new System.Windows.Forms.MouseEventHandler(pForm_MouseMove);
			MouseUp += new System.Windows.Forms.MouseEventHandler(pForm_MouseUp);
			((System.ComponentModel.ISupportInitialize)loadProgress).EndInit();
			((System.ComponentModel.ISupportInitialize)PicCarrousell).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
			((System.ComponentModel.ISupportInitialize)PingStatus).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)Btn_Wpp).EndInit();
			((System.ComponentModel.ISupportInitialize)pic_Download).EndInit();
			((System.ComponentModel.ISupportInitialize)pic_Play).EndInit();
			((System.ComponentModel.ISupportInitialize)pic_Update).EndInit();
			panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
			advanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox9).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox10).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
