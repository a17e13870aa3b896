/*
 * Shows a month grid of day cells, fetching an event list over HTTP on every month change and
 * colouring each day that falls in an event's date range. The current month and year fields are
 * the shared state: the load handler and the two arrow clicks set them and call LoadCalendar with
 * their values. LoadCalendar checks the fields again after its fetch, so only the newest request
 * redraws. Clicking a marked day's number writes that event's name and description into a
 * read-only text box below the grid, and the close picture closes the form.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Omega.Launcher.Forms
{
    public partial class pCalendar : Form
    {
        /// <summary>
        /// Month runs from 1 to 12; the arrow handlers keep it in that range by wrapping into the
        /// next or previous year.
        /// </summary>
        private int currentMonth;
        private int currentYear;

        public pCalendar()
        {
            InitializeComponent();
            // Runs before Load, so the text box exists when the first LoadCalendar clears it.
            InitCalendarUI();
            currentMonth = DateTime.Today.Month;
            currentYear = DateTime.Today.Year;
        }
        private TextBox eventTextBox;
        private void InitCalendarUI()
        {
            eventTextBox = new TextBox();
            eventTextBox.Multiline = true;
            eventTextBox.ReadOnly = true;
            eventTextBox.Location = new Point(16, 490);
            eventTextBox.Width = 700;
            eventTextBox.Height = 60;
            eventTextBox.BackColor = Color.Black;
            eventTextBox.ForeColor = Color.White;
            eventTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(eventTextBox);
        }
        private async void pCalendar_Load(object sender, EventArgs e)
        {
            await LoadCalendar(currentMonth, currentYear);
        }

        /// <summary>
        /// Property names match the JSON keys; datefrom and until stay strings and are parsed per
        /// cell, so bad dates only skip that event.
        /// </summary>
        public class CalendarEvent
        {
            public string datefrom { get; set; }
            public string until { get; set; }
            public string name { get; set; }
            public string description { get; set; }
        }

        /// <summary>
        /// Rebuilds the whole grid for one month. The cells are cleared once the events are in, so
        /// each call replaces the old cells rather than adding to them, and a load that another
        /// click has overtaken draws nothing. If the fetch fails for any reason, or brings no
        /// list, the single built-in event is used instead.
        /// </summary>
        private async Task LoadCalendar(int month, int year)
        {
            // Carrega eventos do site
            List<CalendarEvent> events = new List<CalendarEvent>();
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("User-Agent", "Valtoria_Launcher");
                    string json = await client.DownloadStringTaskAsync("https://game-portal.example/launcher/calendar.php");
                    // An empty array is not null, so it passes through and simply marks no day.
                    events = JsonConvert.DeserializeObject<List<CalendarEvent>>(json) ?? throw new JsonSerializationException();
                }
            }
            catch
            {
                // Any failure lands here, whether network, HTTP or JSON, and so does an empty or
                // "null" body.
                events = JsonConvert.DeserializeObject<List<CalendarEvent>>(@"[
                    {""datefrom"": ""2025-07-25"", ""until"": ""2025-07-28"", ""name"": ""Bestiary 5x"", ""description"": ""Bestiario 5x (padrao e 3x).""}
                ]");
            }

            // Returning here also leaves the month label and text box alone, since the newer load
            // will set them.
            if (month != currentMonth || year != currentYear)
            {
                return;
            }
            // The list is copied first because disposing a control removes it from
            // tableDate.Controls, which would upset a loop over that live collection.
            foreach (Control old in tableDate.Controls.Cast<Control>().ToList())
            {
                // Each day and event label gets its own Font below, so those fonts are released
                // here along with the cells.
                foreach (Control label in old.Controls) label.Font.Dispose();
                old.Dispose();
            }
            // Cleared so that a description from the previous month does not remain.
            eventTextBox.Text = "";

            DateTime firstDay = new DateTime(year, month, 1);
            // DayOfWeek counts Sunday as 0; adding 6 modulo 7 puts Monday in column 0 and Sunday
            // in column 6, so a month starting on a Sunday begins at (0 + 6) % 7 = 6.
            int startDay = ((int)firstDay.DayOfWeek + 6) % 7; // segunda = 0
            int daysInMonth = DateTime.DaysInMonth(year, month);
            int dayCounter = 1;

            // Row 0 is left empty and days go in rows 1 to 6. Six rows are enough: a 31-day month
            // starting in column 6 uses one cell in the first row and 30 more in the next five.
            for (int row = 1; row < 7; row++)
            {
                // Only the first row starts at startDay, since it is reset to 0 after each row;
                // once dayCounter passes daysInMonth the remaining rows add nothing.
                for (int col = startDay; col < 7 && dayCounter <= daysInMonth; col++, dayCounter++)
                {
                    Panel cell = new Panel();
                    cell.Dock = DockStyle.Fill;
                    cell.Margin = new Padding(1);
                    cell.BackColor = Color.Transparent;

                    Label lblDay = new Label();
                    lblDay.Text = dayCounter.ToString();
                    lblDay.Dock = DockStyle.Top;
                    lblDay.TextAlign = ContentAlignment.TopLeft;
                    lblDay.AutoSize = true;
                    lblDay.Padding = new Padding(2);
                    lblDay.ForeColor = Color.White;
                    lblDay.Font = new Font("Arial", 8);

                    DateTime cellDate = new DateTime(year, month, dayCounter);

                    // Procura se essa data está no intervalo de algum evento
                    CalendarEvent dayEvent = null;
                    // The first matching event in list order wins, so where events overlap only
                    // the earlier one is shown.
                    foreach (CalendarEvent evt in events)
                    {
                        // The dates are read in the current culture; an event whose date is
                        // missing or malformed marks no day.
                        if (!DateTime.TryParse(evt.datefrom, out DateTime start) || !DateTime.TryParse(evt.until, out DateTime end))
                        {
                            continue;
                        }
                        // Both ends are inclusive and times of day are ignored: an event from day
                        // 10 until day 12 marks three cells.
                        if (start.Date <= cellDate.Date && end.Date >= cellDate.Date)
                        {
                            dayEvent = evt;
                            break;
                        }
                    }

                    // Se há evento, destaca a célula
                    if (dayEvent != null)
                    {
                        cell.BackColor = Color.FromArgb(80, 20, 20); // vermelho escuro

                        Label lblEvent = new Label();
                        lblEvent.Text = dayEvent.name;
                        lblEvent.Dock = DockStyle.Fill;
                        lblEvent.TextAlign = ContentAlignment.MiddleCenter;
                        lblEvent.Font = new Font("Verdana", 7, FontStyle.Italic);
                        lblEvent.ForeColor = Color.Gold;

                        // Only the day-number label gets the click handler, so clicking the event
                        // name or empty cell space shows nothing.
                        cell.Controls.Add(lblEvent);

                        // Clicar no dia mostra info do evento
                        lblDay.Click += (sender, args) =>
                        {
                            // dayEvent is declared inside the loop body, so each handler keeps the
                            // event of its own cell.
                            eventTextBox.Text = dayEvent.name + "\r\n" + dayEvent.description;
                        };
                    }

                    cell.Controls.Add(lblDay);
                    // Placed at an explicit column and row, so the columns before the first day
                    // stay blank.
                    tableDate.Controls.Add(cell, col, row);
                }
                startDay = 0;
            }

            lblMonthYear.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month) + " " + year.ToString();
        }

        private async void pic_Adv_Click(object sender, EventArgs e)
        {
            // The field changes before the load starts, so a load still waiting on its fetch sees
            // a different month and draws nothing.
            currentMonth++;
            if (currentMonth > 12)
            {
                currentMonth = 1;
                currentYear++;
            }
            await LoadCalendar(currentMonth, currentYear);
        }

        private async void pic_Rtn_Click(object sender, EventArgs e)
        {
            // Going back from month 1 wraps to month 12 of the previous year.
            currentMonth--;
            if (currentMonth < 1)
            {
                currentMonth = 12;
                currentYear--;
            }
            await LoadCalendar(currentMonth, currentYear);
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
