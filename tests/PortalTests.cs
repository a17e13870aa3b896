/*
 * Tests the main form's portal-fed screens through the Ui helpers. Each test builds a pForm with
 * Launcher.Loaded, drives controls by their field names through reflection and waits with Ui.Until
 * for asynchronous loads to land. The constructor and Dispose both call Launcher.Clean, so each
 * test starts with the launcher folder, saved settings and static lists reset. The calendar test
 * edits the served calendar.json under stubs/data and restores it in a finally block, so later
 * tests see the original file even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Omega.Launcher.Forms;
using Omega.Launcher.Properties;
using Omega.Launcher.Source_files;
using Xunit;

namespace Omega.Launcher.Tests
{
    /// <summary>The screens fed by the stand-in portal: carousel, ping, calendar and portal config.</summary>
    public class PortalTests : IDisposable
    {
        /// <summary>
        /// Cleaning before each test, and not only after, also clears whatever an aborted earlier
        /// run left in the folder and in Globals.
        /// </summary>
        public PortalTests() => Launcher.Clean();

        public void Dispose() => Launcher.Clean();

        [Fact]
        public void CarouselShowsTheFirstPictureWrapsAroundAndPauses()
        {
            using (pForm form = Launcher.Loaded())
            {
                var picture = (PictureBox)Ui.Get(form, "PicCarrousell");
                // Loaded returns once IsLoaded is true, but the first picture can arrive after
                // that, so it is waited for.
                Ui.Until(() => picture.Image != null);
                Assert.Equal(3, ((System.Collections.IList)Ui.Get(form, "carrosselItems")).Count);
                // The colour of the top-left pixel tells which of the three served pictures is on
                // screen.
                Assert.Equal(Color.FromArgb(0x2e, 0x8b, 0x8b).ToArgb(), ((Bitmap)picture.Image).GetPixel(0, 0).ToArgb());
                // From index 0, button3 is expected to wrap back to the last index, 2, and btnNext
                // from 2 to wrap forward to 0.
                Ui.Click(form, "button3");
                Assert.Equal(2, Ui.Get(form, "imagemAtual"));
                Ui.Click(form, "btnNext");
                Assert.Equal(0, Ui.Get(form, "imagemAtual"));

                var turn = (Timer)Ui.Get(form, "changecarrousel");
                // A 100 ms interval makes the automatic turn happen well inside the 30 second
                // Until window.
                turn.Interval = 100;
                Ui.Until(() => (int)Ui.Get(form, "imagemAtual") != 0);
                // After pause the timer must be off, and the index read here must not move during
                // 500 ms of pumped messages.
                Ui.Click(form, "btnPausePlay");
                Assert.False(turn.Enabled);
                object shown = Ui.Get(form, "imagemAtual");
                Ui.Wait(500);
                Assert.Equal(shown, Ui.Get(form, "imagemAtual"));
            }
        }

        [Fact]
        public void PingShowsTheRoundTripAndAnUnknownNameGivesMinusOne()
        {
            using (pForm form = Launcher.Loaded())
            {
                // The label must hold a whole number of milliseconds, which is only expected when
                // the ping to the configured host got an answer.
                Assert.Matches(@"^Ping: \d+ ms$", ((Label)Ui.Get(form, "pingLabel")).Text);
                Assert.True(Launcher.Shown(form, "PingStatus"));
            }
            // The static GetPingAsync is expected to report -1 when the name cannot be resolved;
            // the reserved .invalid domain never resolves.
            Assert.Equal(-1, pForm.GetPingAsync("no-such-host.invalid").Result);
        }

        /// <summary>
        /// A day cell counts as marked by its back colour, 80, 20, 20; its day number is the last
        /// Label inside the cell.
        /// </summary>
        private static List<Label> EventDays(pCalendar calendar) =>
            ((Control)Ui.Get(calendar, "tableDate")).Controls.Cast<Control>()
                .Where(cell => cell.BackColor.ToArgb() == Color.FromArgb(80, 20, 20).ToArgb())
                .Select(cell => cell.Controls.OfType<Label>().Last()).ToList();

        [Fact]
        public void CalendarOpensFromTheCogPanelMarksEventsTurnsTheYearAndCloses()
        {
            using (pForm form = Launcher.Loaded())
            {
                Ui.Click(form, "button7");
                var calendar = (pCalendar)Ui.Get(form, "calendar");
                var title = (Label)Ui.Get(calendar, "lblMonthYear");
                // While the title still holds its designer text, label1, the first month has not
                // been drawn.
                Ui.Until(() => title.Text != "label1");
                // With month 11 of 2026, two steps forward pass December and must land in January
                // 2027, so the year turns over.
                Ui.Set(calendar, "currentMonth", 11);
                Ui.Set(calendar, "currentYear", 2026);

                // A second click while the first month still loads: only the last month is drawn.
                Ui.Click(calendar, "pic_Adv");
                Ui.Click(calendar, "pic_Adv");
                Ui.Until(() => title.Text.EndsWith(" 2027"));
                Ui.Wait(500);
                // Exactly 31 children, January's day count, means the table holds one month's
                // cells and not those of both clicks.
                Assert.Equal(31, ((Control)Ui.Get(calendar, "tableDate")).Controls.Count);
                Assert.Equal(new[] { "5" }, EventDays(calendar).Select(day => day.Text));
                Ui.Click(calendar, "pic_Rtn");
                Ui.Until(() => title.Text.EndsWith(" 2026"));
                List<Label> days = EventDays(calendar);
                // Stepping back to December 2026 must show the 10th, 11th and 12th as marked.
                Assert.Equal(new[] { "10", "11", "12" }, days.Select(day => day.Text));
                // Clicking the first marked day must fill the text box with that event's title and
                // description, joined by CRLF.
                Ui.Call(days[0], "OnClick", EventArgs.Empty);
                Assert.Equal("Natal 2x\r\nExperiencia em dobro no fim de semana.", ((TextBox)Ui.Get(calendar, "eventTextBox")).Text);

                // A "null" answer gives the built-in event, as a failed fetch does.
                string events = Path.Combine(Launcher.Stubs, "data", "calendar.json"), saved = File.ReadAllText(events);
                try
                {
                    File.WriteAllText(events, "null");
                    Ui.Click(calendar, "pic_Rtn");
                    // The wait only needs the November 2026 title: the month must still be drawn
                    // even though the fetch gave no events.
                    Ui.Until(() => title.Text == CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(11) + " 2026");
                }
                finally
                {
                    // The served file is put back even if the wait times out, so other tests see
                    // the real events.
                    File.WriteAllText(events, saved);
                }

                // Closing must leave the calendar hidden on the still open form.
                Ui.Click(calendar, "pic_Close");
                Assert.False(calendar.Visible);
            }
        }

        [Fact]
        public void PortalConfigSetsItsValuesAndConfigEditorRewritesTheIni()
        {
            // Ui.Start installs a Windows Forms synchronisation context, so LoadJsonAsync's
            // continuations run on this thread while Until pumps messages.
            Ui.Start();
            Task load = Splash.LoadJsonAsync();
            Ui.Until(() => load.IsCompleted);
            // The four static values are compared as one tuple, so a failure shows them all at
            // once.
            Assert.Equal(("game-site.example", "welsalia_dx.exe", "https://welsalia74.example/", "https://welsalia74.example/wiki.php"),
                (Splash.connectIp, Splash.clientExecutable, Splash.urlSite, Splash.urlWiki));
            // Reloading reads the settings back from disk, which proves ip_game was saved and not
            // only set in memory.
            Settings.Default.Reload();
            Assert.Equal("game-site.example", Settings.Default.ip_game);

            string ini = Path.Combine(Launcher.Folder, "conf", "config.ini");
            clsConfigEditor.ccjangesite("novo.example/");
            // With no conf/config.ini the editor must not create one.
            Assert.False(File.Exists(ini));
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            File.WriteAllText(ini, "login=game-site.example/login\nshop=game-site.example/shop\nhost=game-site.example\n");
            clsConfigEditor.ccjangesite("novo.example/");
            // The login and shop values take the new address in front of their paths, host keeps
            // its bare value and the \n line ends stay.
            Assert.Equal("login=novo.example/login\nshop=novo.example/shop\nhost=game-site.example\n", File.ReadAllText(ini));
        }
    }
}
