/*
 * Builds the timeshare schedule editor: a list of TimeshareSchedule objects on the left and, on
 * the right, a six-week grid of CalDay panels for the selected schedule's month. Each CalDay holds
 * a CalDayValue with its day and the hours with the second parent; UpdateCalendar fills every cell
 * from the schedule's DailyTime minutes through ShowDay, which raises no events. When the user
 * edits a cell, CalDay raises HoursChanged and the form passes the schedule and the day's value on
 * through ScheduleChanged. The menus, buttons and date picker are public fields with no Click
 * handlers attached in this class; the mSetting and mUpdating flags keep programmatic updates from
 * being reported as edits.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using west.support.timeshare;

namespace dissomaster
{
    /// <summary>The day and hours with the second parent shown by one calendar day.</summary>
    public class CalDayValue
    {
        /// <summary>
        /// Backing value of Hours; SetQuietly writes it without raising Changed.
        /// </summary>
        private decimal mHours;

        public CalDayValue(DateTime day, decimal hours)
        {
            Day = day;
            mHours = hours;
        }

        public DateTime Day { get; private set; }

        /// <summary>Hours with the second parent on the day; setting it changes the day's schedule.</summary>
        public decimal Hours
        {
            get { return mHours; }
            set
            {
                // An equal value raises nothing, so setting the same hours twice fires Changed
                // once.
                if (mHours == value) return;
                mHours = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves the value to another day and hours with no Changed event; CalDay uses it when
        /// redisplaying.
        /// </summary>
        internal void SetQuietly(DateTime day, decimal hours)
        {
            Day = day;
            mHours = hours;
        }

        public event EventHandler Changed;
    }

    /// <summary>A schedule changed on one day of the calendar.</summary>
    public class TimeshareScheduleChangedEventArgs : EventArgs
    {
        public TimeshareScheduleChangedEventArgs(TimeshareSchedule sched, CalDayValue changedValue)
        {
            Sched = sched;
            ChangedValue = changedValue;
        }

        /// <summary>
        /// May be null: Day_HoursChanged passes SelectedSchedule as it is.
        /// </summary>
        public TimeshareSchedule Sched { get; private set; }

        public CalDayValue ChangedValue { get; private set; }
    }

    /// <summary>One day of the calendar: its date and the hours with the second parent.</summary>
    public class CalDay : Panel
    {
        private readonly Label mDayLabel = new Label { AutoSize = true, Location = new Point(2, 2) };
        /// <summary>
        /// True while the panel itself writes to NumHours or Value; it breaks the loop between
        /// NumHours.ValueChanged and Value.Changed and keeps ShowDay from raising HoursChanged.
        /// </summary>
        private bool mSetting;

        public CalDay()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(74, 48);
            // Hours range from 0 to 24, stepping by 1, with one decimal place.
            NumHours = new NumericUpDown { Minimum = 0, Maximum = 24, DecimalPlaces = 1, Increment = 1, Width = 52, Location = new Point(2, 20) };
            Value = new CalDayValue(DateTime.Today, 0);
            // Keeps the editor in step when other code sets Value.Hours; skipped while the panel
            // is the one writing.
            Value.Changed += (s, e) => { if (!mSetting) NumHours.Value = Value.Hours; };
            NumHours.ValueChanged += NumHours_ValueChanged;
            Controls.Add(mDayLabel);
            Controls.Add(NumHours);
        }

        public CalDayValue Value { get; private set; }

        /// <summary>Editor of the day's hours.</summary>
        public NumericUpDown NumHours { get; private set; }

        /// <summary>Raised when the day's hours were changed by the user or the program.</summary>
        public event EventHandler HoursChanged;

        /// <summary>Shows a day without raising HoursChanged.</summary>
        internal void ShowDay(DateTime day, decimal hours, bool inMonth, bool inSchedule)
        {
            mSetting = true;
            try
            {
                Value.SetQuietly(day, hours);
                mDayLabel.Text = day.Day.ToString(CultureInfo.CurrentCulture);
                // NumericUpDown throws when set outside Minimum to Maximum, hence the clamp; Value
                // keeps the unclamped hours, so 26 stored hours show as 24 but stay 26 in Value.
                NumHours.Value = Math.Max(NumHours.Minimum, Math.Min(NumHours.Maximum, hours));
                NumHours.Enabled = inSchedule;
                // Days outside the shown month are greyed; in-month days with any hours are
                // highlighted.
                BackColor = !inMonth ? SystemColors.ControlLight : (hours > 0 ? Color.LightSteelBlue : SystemColors.Window);
                mDayLabel.ForeColor = inMonth ? SystemColors.ControlText : SystemColors.GrayText;
            }
            finally
            {
                mSetting = false;
            }
        }

        private void NumHours_ValueChanged(object sender, EventArgs e)
        {
            // Values written by ShowDay arrive here with mSetting set and are ignored.
            if (mSetting) return;
            mSetting = true;
            try
            {
                // Raises Value.Changed, whose handler skips writing back to NumHours because
                // mSetting is still set.
                Value.Hours = NumHours.Value;
            }
            finally
            {
                mSetting = false;
            }
            // Raised after the flag is cleared, so a handler that redisplays this day sees normal
            // state.
            HoursChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The timeshare schedules of a case: a list of schedules, and a month calendar of the
    /// selected one whose days hold the hours with the second parent. Menus add weekends,
    /// weekdays and holidays to the month or the whole schedule year, or clear them; the schedule
    /// can be printed and exported as an iCalendar (.ics) file. The case controller handles the
    /// commands; ScheduleChanged tells it of a day edited in the calendar.
    /// </summary>
    public class TsCalendarManager : Form
    {
        public delegate void ChangedEventHandler(object sender, TimeshareScheduleChangedEventArgs args);

        /// <summary>
        /// Raised only from Day_HoursChanged, for an hour edited in a day cell.
        /// </summary>
        public event ChangedEventHandler ScheduleChanged;

        /// <summary>
        /// Holds TimeshareSchedule objects; SelectedSchedule casts the selected item back.
        /// </summary>
        public ListBox LstSchedules;
        public Button BtnAddSched, BtnRemSched, BtnDone;
        public DateTimePicker DTPstartDate;
        public ContextMenuStrip CmnuCalDay;
        public ToolStripMenuItem CmnuOptionsExport, CmnuOptionsPrint;
        /// <summary>
        /// Created and placed in the Add menu here; no Click handlers are attached in this class.
        /// </summary>
        public ToolStripMenuItem MnuAddMonthAllDays, MnuAddMonthWeekdays, MnuAddMonthWeekends, MnuAddMonthAltWeekends,
            MnuAddMonthHolidays, MnuAddMonthAltWeekendsHolidays, MnuAddYearWeekends, MnuAddYearAltWeekends,
            MnuAddYearWeekdendsHolidays, MnuAddYearAltWeekdendsHolidays;
        public ToolStripMenuItem MnuClrAllFromMonth, MnuClrAllFromYear, MnuClrWkdaysFromMonth, MnuClrWkdaysFromYear,
            MnuClrWkndsFromMonth, MnuClrWkndsFromYear;

        /// <summary>
        /// Six weeks of seven days fit any month wherever it starts, e.g. a 31-day month starting
        /// on Saturday takes cells 6 to 36.
        /// </summary>
        private readonly CalDay[] mDays = new CalDay[42];
        private readonly Label mMonthLabel = new Label { AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold) };
        private readonly Label mTotals = new Label { AutoSize = true };
        private readonly TextBox mName = new TextBox { Width = 220 };
        private readonly ToolStripMenuItem mMnuAdd = new ToolStripMenuItem("Add"), mMnuClear = new ToolStripMenuItem("Clear");
        /// <summary>
        /// Always the first of a month; gotoDate and UpdateCalendar only ever store first days.
        /// </summary>
        private DateTime mCurrentMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        /// <summary>
        /// Set while UpdateCalendar writes to the controls, so the name box and day cells do not
        /// report those writes as user edits.
        /// </summary>
        private bool mUpdating;

        public TsCalendarManager()
        {
            Text = "Timeshare schedules";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(860, 580);

            // Schedules
            LstSchedules = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            // Changing the selection reloads name, start date and possibly the month shown.
            LstSchedules.SelectedIndexChanged += (s, e) => UpdateCalendar(true);
            BtnAddSched = new Button { Text = "Add", AutoSize = true };
            BtnRemSched = new Button { Text = "Remove", AutoSize = true };
            BtnDone = new Button { Text = "Done", AutoSize = true, DialogResult = DialogResult.OK };
            var schedButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            schedButtons.Controls.AddRange(new Control[] { BtnAddSched, BtnRemSched });
            var left = new Panel { Dock = DockStyle.Left, Width = 200, Padding = new Padding(6) };
            left.Controls.Add(LstSchedules);
            left.Controls.Add(schedButtons);
            left.Controls.Add(new Label { Text = "Schedules", Dock = DockStyle.Top });

            // Menus
            MnuAddMonthAllDays = new ToolStripMenuItem("Every day of the month");
            MnuAddMonthWeekdays = new ToolStripMenuItem("Weekdays of the month");
            MnuAddMonthWeekends = new ToolStripMenuItem("Weekends of the month");
            MnuAddMonthAltWeekends = new ToolStripMenuItem("Alternate weekends of the month");
            MnuAddMonthHolidays = new ToolStripMenuItem("Weekends and holidays of the month");
            MnuAddMonthAltWeekendsHolidays = new ToolStripMenuItem("Alternate weekends and holidays of the month");
            MnuAddYearWeekends = new ToolStripMenuItem("Weekends of the year");
            MnuAddYearAltWeekends = new ToolStripMenuItem("Alternate weekends of the year");
            MnuAddYearWeekdendsHolidays = new ToolStripMenuItem("Weekends and holidays of the year");
            MnuAddYearAltWeekdendsHolidays = new ToolStripMenuItem("Alternate weekends and holidays of the year");
            mMnuAdd.DropDownItems.AddRange(new ToolStripItem[] { MnuAddMonthAllDays, MnuAddMonthWeekdays, MnuAddMonthWeekends,
                MnuAddMonthAltWeekends, MnuAddMonthHolidays, MnuAddMonthAltWeekendsHolidays, new ToolStripSeparator(),
                MnuAddYearWeekends, MnuAddYearAltWeekends, MnuAddYearWeekdendsHolidays, MnuAddYearAltWeekdendsHolidays });
            MnuClrAllFromMonth = new ToolStripMenuItem("All days of the month");
            MnuClrWkdaysFromMonth = new ToolStripMenuItem("Weekdays of the month");
            MnuClrWkndsFromMonth = new ToolStripMenuItem("Weekends of the month");
            MnuClrAllFromYear = new ToolStripMenuItem("All days of the year");
            MnuClrWkdaysFromYear = new ToolStripMenuItem("Weekdays of the year");
            MnuClrWkndsFromYear = new ToolStripMenuItem("Weekends of the year");
            mMnuClear.DropDownItems.AddRange(new ToolStripItem[] { MnuClrAllFromMonth, MnuClrWkdaysFromMonth, MnuClrWkndsFromMonth,
                new ToolStripSeparator(), MnuClrAllFromYear, MnuClrWkdaysFromYear, MnuClrWkndsFromYear });
            CmnuOptionsExport = new ToolStripMenuItem("Export as iCalendar (.ics)...");
            CmnuOptionsPrint = new ToolStripMenuItem("Print...");
            var mnuOptions = new ToolStripMenuItem("Options");
            mnuOptions.DropDownItems.AddRange(new ToolStripItem[] { CmnuOptionsExport, CmnuOptionsPrint });
            var menu = new MenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { mMnuAdd, mMnuClear, mnuOptions });
            MainMenuStrip = menu;
            CmnuCalDay = new ContextMenuStrip();

            // Schedule name, start and totals
            DTPstartDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            mName.TextChanged += (s, e) =>
            {
                // Ignores text written by UpdateCalendar and typing while no schedule is selected.
                if (mUpdating || SelectedSchedule == null) return;
                SelectedSchedule.Name = mName.Text;
                int i = LstSchedules.SelectedIndex;
                // Storing the item again makes the ListBox redraw its text, so the new name shows
                // in the list.
                if (i >= 0) LstSchedules.Items[i] = LstSchedules.Items[i];
            };
            var head = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            head.Controls.AddRange(new Control[] { new Label { Text = "Name", AutoSize = true, Margin = new Padding(3, 6, 3, 3) }, mName,
                new Label { Text = "Starts", AutoSize = true, Margin = new Padding(3, 6, 3, 3) }, DTPstartDate, mTotals });
            mTotals.Margin = new Padding(12, 6, 3, 3);

            // Month navigation and days
            var prev = new Button { Text = "<", Width = 30 };
            var next = new Button { Text = ">", Width = 30 };
            // Month steps go through gotoDate, which keeps the first-of-month form and redraws
            // without reloading the schedule.
            prev.Click += (s, e) => gotoDate(mCurrentMonth.AddMonths(-1));
            next.Click += (s, e) => gotoDate(mCurrentMonth.AddMonths(1));
            var nav = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            nav.Controls.AddRange(new Control[] { prev, mMonthLabel, next });

            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 7, RowCount = 7 };
            grid.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Row 0 holds the day names; the six week rows share the rest equally.
            for (int r = 0; r < 6; r++) grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / 6));
            for (int c = 0; c < 7; c++)
            {
                grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 7));
                // AbbreviatedDayNames starts on Sunday, matching the Sunday-first layout that
                // UpdateCalendar fills.
                grid.Controls.Add(new Label { Text = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[c], AutoSize = true }, c, 0);
            }
            for (int i = 0; i < mDays.Length; i++)
            {
                var day = new CalDay { ContextMenuStrip = CmnuCalDay, Dock = DockStyle.Fill };
                day.HoursChanged += Day_HoursChanged;
                mDays[i] = day;
                // Cell i sits in column i mod 7 and row i / 7 + 1, e.g. cell 10 in column 3 of the
                // second week row.
                grid.Controls.Add(day, i % 7, i / 7 + 1);
            }

            var right = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            right.Controls.Add(grid);
            right.Controls.Add(nav);
            right.Controls.Add(head);

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            bottom.Controls.Add(BtnDone);
            AcceptButton = BtnDone;

            // Docked controls are laid out from the last added: the menu takes the top, then the
            // bottom bar, the left panel, and the right panel fills what remains.
            Controls.Add(right);
            Controls.Add(left);
            Controls.Add(bottom);
            Controls.Add(menu);
        }

        /// <summary>The schedule selected in the list, or null.</summary>
        public TimeshareSchedule SelectedSchedule
        {
            get { return LstSchedules.SelectedItem as TimeshareSchedule; }
        }

        /// <summary>First day of the month shown.</summary>
        public DateTime CurrentMonth
        {
            get { return mCurrentMonth; }
        }

        /// <summary>Shows the month of the date.</summary>
        public void gotoDate(DateTime d)
        {
            // Any day of the month gives the same view, e.g. 17 March becomes 1 March.
            mCurrentMonth = new DateTime(d.Year, d.Month, 1);
            UpdateCalendar();
        }

        /// <summary>Shows the selected schedule's hours in the month shown, and its totals.</summary>
        public void UpdateCalendar()
        {
            UpdateCalendar(false);
        }

        /// <summary>
        /// Shows the selected schedule; with reload also its name and start date, and the month it
        /// starts in when the month shown is outside the schedule.
        /// </summary>
        public void UpdateCalendar(bool reload)
        {
            mUpdating = true;
            try
            {
                TimeshareSchedule sched = SelectedSchedule;
                if (reload && sched != null)
                {
                    mName.Text = sched.Name;
                    DTPstartDate.Value = sched.StartDate;
                    // The shown month moves to the start month only when it lies before the month
                    // of StartDate or after EndDate; otherwise the month being viewed stays.
                    if (mCurrentMonth < TimeshareCalendar.FirstDayOfMonth(sched.StartDate) || mCurrentMonth > sched.EndDate)
                        mCurrentMonth = TimeshareCalendar.FirstDayOfMonth(sched.StartDate);
                }
                mMonthLabel.Text = mCurrentMonth.ToString("MMMM yyyy", CultureInfo.CurrentCulture);
                // Backs up to the Sunday on or before the 1st: a month starting on Wednesday
                // (DayOfWeek 3) begins the grid three days earlier.
                DateTime first = mCurrentMonth.AddDays(-(int)mCurrentMonth.DayOfWeek);
                for (int i = 0; i < mDays.Length; i++)
                {
                    DateTime d = first.AddDays(i);
                    // DailyTime holds minutes per day; days missing from it count as 0, and the
                    // cell shows minutes / 60 hours, e.g. 90 minutes as 1.5.
                    decimal minutes = 0;
                    // Days before the start date or after EndDate are shown but locked; StartDate
                    // is cut to its date so a start with a time of day still unlocks its first
                    // day.
                    bool inSchedule = sched != null && d >= sched.StartDate.Date && d <= sched.EndDate;
                    if (sched != null) sched.DailyTime.TryGetValue(d, out minutes);
                    // Only the month number is compared, so the leading and trailing days of the
                    // neighbouring months are greyed.
                    mDays[i].ShowDay(d, minutes / 60M, d.Month == mCurrentMonth.Month, inSchedule);
                    mDays[i].ContextMenuStrip = sched != null ? CmnuCalDay : null;
                }
                if (sched == null)
                {
                    mTotals.Text = "No schedule selected";
                }
                else
                {
                    // TotalVisitTime is a fraction of the time, shown as a percentage with up to
                    // two decimals.
                    mTotals.Text = string.Format(CultureInfo.CurrentCulture, "{0:#,0.#} hours on {1} days: {2:0.##}% of the time",
                        sched.TotalVisitHours, sched.UniqueDays, sched.TotalVisitTime * 100M);
                }
                // Remove, Add, Clear and Export are enabled only with a schedule selected; Print
                // stays enabled.
                BtnRemSched.Enabled = mMnuAdd.Enabled = mMnuClear.Enabled = CmnuOptionsExport.Enabled = sched != null;
            }
            finally
            {
                mUpdating = false;
            }
        }

        private void Day_HoursChanged(object sender, EventArgs e)
        {
            // Edits arriving during UpdateCalendar are ignored; ShowDay raises none anyway.
            if (mUpdating) return;
            var day = (CalDay)sender;
            // The args carry the cell's own CalDayValue object, which a later ShowDay of that cell
            // changes in place.
            ScheduleChanged?.Invoke(this, new TimeshareScheduleChangedEventArgs(SelectedSchedule, day.Value));
        }

        /// <summary>Prints the month shown, with the schedule's totals.</summary>
        public void PrintCalendar()
        {
            // The schedule's name names the print job, or the window title when no schedule is
            // selected.
            using (var doc = new PrintDocument { DocumentName = SelectedSchedule?.Name ?? Text })
            using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
            {
                doc.PrintPage += (s, e) =>
                {
                    // Each page is a snapshot of the whole window's client area as it looks at
                    // print time.
                    using (var bmp = new Bitmap(ClientSize.Width, ClientSize.Height))
                    {
                        DrawToBitmap(bmp, new Rectangle(Point.Empty, ClientSize));
                        Rectangle m = e.MarginBounds;
                        // Scaled to fit the margins with the aspect kept: an 860 by 580 client
                        // area in 650 by 900 margins uses the width ratio of about 0.76.
                        float scale = Math.Min((float)m.Width / bmp.Width, (float)m.Height / bmp.Height);
                        e.Graphics.DrawImage(bmp, m.X, m.Y, bmp.Width * scale, bmp.Height * scale);
                    }
                };
                // Prints only when the user confirms the dialog; the PrintPage handler draws one
                // page and sets no HasMorePages.
                if (dlg.ShowDialog(this) == DialogResult.OK) doc.Print();
            }
        }
    }
}
