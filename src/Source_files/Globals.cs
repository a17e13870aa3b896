/*
 * Static state shared by the launcher's check, download and start steps: server URLs and names,
 * the patch list entries, the queue of files to fetch and the byte counters used for progress.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Omega.Launcher.Properties;

namespace Omega.Launcher.Source_files
{
    internal class Globals
    {
        /// <summary>
        /// The other classes use this form instance for UI updates and the version values, calling
        /// it through Invoke from worker threads.
        /// </summary>
        public static pForm pForm;

        // URLs externas
        // Substitua pelos seus links
        public const string ServerDomain = "welsalia74.example"; // DNS do seu servidor
        public const string BaseUrl = "https://welsalia74.example/";

        public static pForm PForm;

        public int UpdateVer;

        // Informações do Servidor
        public static string launcherUpdate = Settings.Default.launcherUpdate;
        public static string clientName = "pelvatro";
        public static string NomeServer = "Welsalia";
        public static string DiscordUrl = "https://discord.gg/example";
        public static string InstagramUrl = "https://www.instagram.com/exampleprofile/";
        public static string youtubeUrl = "https://welsalia74.example/"; //YOUTUBE
        public static string WppUrl = "https://welsalia74.example/wiki.php";//WHATSAPP
        /// <summary>
        /// Must end with a slash, because other code appends PatchlistName and entry names directly
        /// to it.
        /// </summary>
        public static string UpdateUrl = "https://welsalia74.example/update/";//SITE
        public static string CarroselUrl = "https://welsalia74.example/CarroselUrl.php";
        public static string ClientDownloadUrl = ""; // Preenchido pelo ListProcessor
        public static string PatchlistName = "ListaPatch.txt";
        public static string BinaryDX = "welsalia_dx.exe";
        public static string BinaryGL = "welsalia_dx.exe";
        public static string datazip = "./data.zip";
        public static bool EnableDownloadGd = false;

        // Percentage variables
        public static long FullSize = 0;
        /// <summary>
        /// Together with FullSize, these are byte totals rebuilt by FileChecker; CompleteSize
        /// counts only files that already match.
        /// </summary>
        public static long CompleteSize = 0;

        // Lists
        public static List<File> Files = new List<File>();
        /// <summary>
        /// Entry names queued for download by FileChecker and consumed in order by FileDownloader.
        /// </summary>
        public static List<string> OldFiles = new List<string>();

        /// <summary>
        /// One patch-list entry: a relative name with forward slashes, a lowercased hash and a size
        /// in bytes.
        /// </summary>
        public struct File
        {
            public string Name;
            public string Hash;
            public long Size;
        }
    }
}
