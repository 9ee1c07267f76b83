/*
 * Keeps the case view in step with user settings and runs the timeshare schedule editor and the
 * changed-settings panel. Clean UI appearance is applied to link labels, to grids and then to each
 * cell in their data rows, reading DmApp.Global.CleanUi on every call so calling again after the
 * setting changes reverses the look. The schedule dialog is created once and kept in
 * mTsCalendarManger; its buttons, menus, date picker and per-day context menu all act on its
 * SelectedSchedule, usually in the order change schedule, UpdateCalendar,
 * NotifyCaseModifiedAndCalculate. The changed-settings panel lists the settings that differ from a
 * default case of the same year, grouped under context headings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using west;
using west.forms;
using west.support;
using west.support.timeshare;
using west.util;
using west.grid;

#pragma warning disable IDE1006

namespace dissomaster
{
    /// <summary>
    /// An implementation of the DissoMaster main programming window.
    /// </summary>
    public partial class DmCaseViewController : DmControllerBase
    {
        #region Private methods

        /// <summary>
        /// Change a controls appearance based on whether the Clean User
        /// Interface checkbox is checked (setting is true).  We are typically passed GridControls
        /// and LinkLabels
        /// </summary>
        /// <param name="c">Container control to change appearance of.</param>
        [ExcludeFromCodeCoverage]
        private void changeUi(Control c)
        {
            // Read on each call, so the result always follows the current setting; with CleanUi a
            // LinkLabel is underlined only on hover, otherwise always.
            bool cleanGui = DmApp.Global.CleanUi;
            if (c is LinkLabel)
            {
                ((LinkLabel)c).LinkBehavior = cleanGui ? LinkBehavior.HoverUnderline : LinkBehavior.AlwaysUnderline;
            }
            else if (c is Xceed.Grid.GridControl)
            {
                // A grid gets its own editor display condition first; then its cells are styled
                // one by one through the GridElement overload.
                Xceed.Grid.GridControl gc = c as Xceed.Grid.GridControl;
                (c as Xceed.Grid.GridControl).CellEditorDisplayConditions = cleanGui ?
                        Xceed.Grid.CellEditorDisplayConditions.WhenCellIsCurrent :
                        Xceed.Grid.CellEditorDisplayConditions.WhenCursorIsInside;
                // Only DataRows are walked, so cells in any other rows keep their look.
                foreach (Xceed.Grid.CellRow r in gc.DataRows)
                {
                    foreach (Xceed.Grid.Cell cell in r.Cells)
                    {
                        // cell is an Xceed.Grid.Cell, not a Control, so this binds to the
                        // GridElement overload below rather than recursing into this method.
                        changeUi(cell);
                    }
                }
            }
        }

        /// <summary>
        /// Change a Grid element's appearance based on the Clean User Interface setting.
        /// </summary>
        /// <param name="ge">GridElement to change appearance of</param>
        [ExcludeFromCodeCoverage]
        private void changeUi(Xceed.Grid.GridElement ge)
        {
            bool cleanGui = DmApp.Global.CleanUi;
            // Elements that are not cells are left unchanged.
            if (ge is Xceed.Grid.Cell)
            {
                // cells are displayed differently
                Xceed.Grid.Cell gc = ge as Xceed.Grid.Cell;
                // Cells are told apart by their viewer type: bool and text-link viewers get link
                // styling, numeric viewers get editor settings, and any other viewer is untouched.
                if (gc.CellViewerManager is CustomBoolViewer || gc.CellViewerManager is TextLinkViewer)
                {
                    // hyperlinkized cells are blue and underlined unless CleanUi is turned on.
                    ge.Font = new System.Drawing.Font(ge.Font, cleanGui ?
                                ge.Font.Style & ~System.Drawing.FontStyle.Underline :
                                ge.Font.Style | System.Drawing.FontStyle.Underline);
                    // With CleanUi the color is reset to the inherited default rather than set to
                    // a fixed color.
                    if (cleanGui)
                        ge.ResetForeColor();
                    else
                        ge.ForeColor = System.Drawing.Color.Blue;
                }
                else if (gc.CellViewerManager is Xceed.Grid.Viewers.NumericViewer)
                {
                    // Show cell editors for numeric fields instead of forcing them to be hyperlinkized
                    // unless CleanUi.
                    if (!cleanGui)
                        gc.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.WhenCellIsCurrent;
                    else
                        gc.ResetCellEditorDisplayConditions();
                }
            }
        }

        /// <summary>
        /// Handle the font size changed event to be sure all our variables get changed
        /// because they are hardcoded to the default font.
        /// </summary>
        /// <param name="sender">The preferences singleton</param>
        /// <param name="args">a FontSizeEventArgs instance with the new and old settings</param>
        [ExcludeFromCodeCoverage]
        private void Preferences_FontSizeChanged(object sender, EventArgs args)
        {
            // The handler expects FontSizeEventArgs and passes only its Delta on to
            // changeFontSize.
            FontSizeEventArgs fs = args as FontSizeEventArgs;
            changeFontSize(fs.Delta);
        }

        /// <summary>
        /// Handle change to the schedule dropdown in the child view.  We'll reset the object.
        /// </summary>
        /// <param name="sender">The combo's containing container.</param>
        /// <param name="e">Arguments (ignored)</param>
        [ExcludeFromCodeCoverage]
        private void CmbTsSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            Control c = sender as Control;
            // Nothing happens while ChangeEventsSuspended is set, so selection changes made during
            // that time leave the child alone and trigger no recalculation; the sender's Tag must
            // carry the ChildComposite being edited.
            if (!ChangeEventsSuspended && c.Tag is ChildComposite)
            {
                ChildComposite kidc = (ChildComposite)c.Tag;
                // The selection is read from mCaseView.CmbTsSchedules rather than from sender; an
                // empty selection or any non-schedule item sets the child's schedule to null.
                if (mCaseView.CmbTsSchedules.SelectedItem is TimeshareSchedule)
                {
                    kidc.TimeshareSchedule = (TimeshareSchedule)mCaseView.CmbTsSchedules.SelectedItem;
                }
                else
                {
                    kidc.TimeshareSchedule = null;
                }
                // Marks the case modified and recalculates after the child's schedule has been
                // replaced.
                NotifyCaseModifiedAndCalculate();
            }
        }

        /// <summary>
        /// Handle selection change of the input tabs.
        /// </summary>
        /// <param name="sender">Standard</param>
        /// <param name="e">No args.</param>
        [ExcludeFromCodeCoverage]
        private void TabsInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // if the user clicked on the Kids tab and nothing is selected, select the first kid.
            if (mCaseView.TabsInput.SelectedTab == mCaseView.TabChildren
                && mCaseView.TreKidsList.SelectedNode == null
                && CaseComposite.Children.Count > 0)
            {
                // Passing null selects the first child node found in the tree.
                SelectTreKidsChildNode(null);
            }
        }

        /// <summary>
        /// Select the child node corresponding to the child.
        /// </summary>
        /// <param name="kidToSelect">Child to select.</param>
        [ExcludeFromCodeCoverage]
        private void SelectTreKidsChildNode(Child kidToSelect)
        {
            // Child nodes are looked for only one level below the roots; root nodes and deeper
            // nodes are never checked.
            foreach (TreeNode n in mCaseView.TreKidsList.Nodes)
            {
                foreach (TreeNode c in n.Nodes)
                {
                    if (c.Tag is ChildComposite)
                    {
                        // With null the first node tagged with a ChildComposite wins; otherwise
                        // the match is by Id, and when no node matches the selection stays as it
                        // was.
                        if (kidToSelect == null || kidToSelect.Id == ((ChildComposite)c.Tag).Id)
                        {
                            mCaseView.TreKidsList.SelectedNode = c;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle user click on manage schedules link label.
        /// We'll pop up the time-share dialog.
        /// </summary>
        /// <param name="sender">Standard.</param>
        /// <param name="e">No args.</param>
        [ExcludeFromCodeCoverage]
        private void LnkEditTsSchedules_Click(object sender, EventArgs e)
        {
            // The dialog is built on first use only, so the handlers below are attached exactly
            // once and reopening never subscribes them twice.
            if (mTsCalendarManger == null)
            {
                mTsCalendarManger = new TsCalendarManager();
                mTsCalendarManger.BtnDone.Click += new EventHandler(BtnDone_Click);
                mTsCalendarManger.BtnAddSched.Click += new EventHandler(BtnAddSched_Click);
                mTsCalendarManger.BtnRemSched.Click += new EventHandler(BtnRemSched_Click);
                mTsCalendarManger.ScheduleChanged += new TsCalendarManager.ChangedEventHandler(mTsCalendarManger_ScheduleChanged);
                mTsCalendarManger.MnuAddMonthAltWeekends.Click += new EventHandler(MnuAddMonthAltWeekends_Click);
                mTsCalendarManger.MnuAddMonthWeekends.Click += new EventHandler(MnuAddMonthWeekends_Click);
                mTsCalendarManger.MnuAddMonthAllDays.Click += new EventHandler(MnuAddMonthDays_Click);
                mTsCalendarManger.MnuAddMonthWeekdays.Click += new EventHandler(MnuAddMonthWeekdays_Click);
                mTsCalendarManger.MnuAddYearAltWeekends.Click += new EventHandler(MnuAddYearAltWeekends_Click);
                mTsCalendarManger.MnuAddYearWeekends.Click += new EventHandler(MnuAddYearWeekends_Click);
                mTsCalendarManger.MnuAddMonthHolidays.Click += new EventHandler(MnuAddMonthHolidays_Click);
                mTsCalendarManger.MnuAddMonthAltWeekendsHolidays.Click += new EventHandler(MnuAddMonthAltWeekendsHolidays_Click);
                mTsCalendarManger.MnuAddYearWeekdendsHolidays.Click += new EventHandler(MnuAddYearWeekdendsHolidays_Click);
                mTsCalendarManger.MnuAddYearAltWeekdendsHolidays.Click += new EventHandler(MnuAddYearAltWeekdendsHolidays_Click);
                mTsCalendarManger.MnuClrAllFromMonth.Click += new EventHandler(MnuClrAllFromMonth_Click);
                mTsCalendarManger.MnuClrAllFromYear.Click += new EventHandler(MnuClrAllFromYear_Click);
                mTsCalendarManger.MnuClrWkdaysFromYear.Click += new EventHandler(MnuClrWkdaysFromYear_Click);
                mTsCalendarManger.MnuClrWkdaysFromMonth.Click += new EventHandler(MnuClrWkdaysFromMonth_Click);
                mTsCalendarManger.MnuClrWkndsFromMonth.Click += new EventHandler(MnuClrWkndsFromMonth_Click);
                mTsCalendarManger.MnuClrWkndsFromYear.Click += new EventHandler(MnuClrWkndsFromYear_Click);
                mTsCalendarManger.CmnuOptionsExport.Click += new EventHandler(CmnuOptionsExport_Click);
                mTsCalendarManger.CmnuOptionsPrint.Click += new EventHandler(CmnuOptionsPrint_Click);
                // ValueChanged, CloseUp and DropDown work together: while the drop-down calendar
                // is open, ValueChanged is detached so browsing dates doesn't update the schedule,
                // and CloseUp reattaches it and applies the final value once.
                mTsCalendarManger.DTPstartDate.ValueChanged += new EventHandler(DTPstartDate_ValueChanged);
                mTsCalendarManger.DTPstartDate.CloseUp += new EventHandler(DTPstartDate_CloseUp);
                mTsCalendarManger.DTPstartDate.DropDown += new EventHandler(DTPstartDate_DropDown);
                // The day context menu is rebuilt in CalDayPopupMnu_Popup each time it opens.
                mTsCalendarManger.CmnuCalDay.Opening += new System.ComponentModel.CancelEventHandler(CalDayPopupMnu_Popup);
            }
            // Refreshes the reused dialog from the current case before it is shown modally.
            updateTsCalendarManager();
            mTsCalendarManger.ShowDialog();
        }

        [ExcludeFromCodeCoverage]
        private void CmnuOptionsExport_Click(object sender, EventArgs e)
        {
            // The suggested file name is the selected schedule's name plus .ics; nothing is
            // written unless the user confirms with OK.
            using (var saveFileDialog = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = ".ics",
                Filter = "iCalendar (.ics)|*.ics",
                FileName = mTsCalendarManger.SelectedSchedule.Name + ".ics"
            })
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    mTsCalendarManger.SelectedSchedule.SerializeAsiCal(saveFileDialog.FileName);
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void MnuClrWkndsFromYear_Click(object sender, EventArgs e)
        {
            // Each clear and add handler follows the same order: change the selected schedule,
            // redraw the calendar, then mark the case modified and recalculate.
            mTsCalendarManger.SelectedSchedule.ClearWeekendsFromYear();
            mTsCalendarManger.UpdateCalendar();
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void MnuClrWkndsFromMonth_Click(object sender, EventArgs e)
        {
            // Month-scoped actions use the month the dialog currently shows, not the schedule's
            // start month.
            mTsCalendarManger.SelectedSchedule.ClearWeekendsFromMonth(mTsCalendarManger.CurrentMonth);
            mTsCalendarManger.UpdateCalendar();
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void MnuClrWkdaysFromYear_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.SelectedSchedule.ClearWeekdaysFromYear();
            mTsCalendarManger.UpdateCalendar();
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void MnuClrWkdaysFromMonth_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.SelectedSchedule.ClearWeekdaysFromMonth(mTsCalendarManger.CurrentMonth);
            mTsCalendarManger.UpdateCalendar();
            NotifyCaseModifiedAndCalculate();
        }


        [ExcludeFromCodeCoverage]
        private void MnuClrAllFromYear_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.SelectedSchedule.ClearAllFromYear();
            mTsCalendarManger.UpdateCalendar();
            NotifyCaseModifiedAndCalculate();
        }


        [ExcludeFromCodeCoverage]
        private void MnuClrAllFromMonth_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.SelectedSchedule.ClearAllFromMonth(mTsCalendarManger.CurrentMonth);
            // Passes true to UpdateCalendar here, as do several of the add handlers and
            // AddAppointment, while most other handlers use the no-argument form.
            mTsCalendarManger.UpdateCalendar(true);
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddYearAltWeekdendsHolidays_Click(object sender, EventArgs e)
        {
            // Passes 2 as the weekend interval, where the non-alternating year handler passes 1;
            // holidays are added after the weekends.
            mTsCalendarManger.SelectedSchedule.AddYearWeekends(2);
            mTsCalendarManger.SelectedSchedule.AddHolidaysToYear();
            mTsCalendarManger.UpdateCalendar(true);
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddYearWeekdendsHolidays_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.SelectedSchedule.AddYearWeekends(1);
            mTsCalendarManger.SelectedSchedule.AddHolidaysToYear();
            mTsCalendarManger.UpdateCalendar();
            NotifyCaseModifiedAndCalculate();
        }


        [ExcludeFromCodeCoverage]
        private void MnuAddMonthAltWeekendsHolidays_Click(object sender, EventArgs e)
        {
            mTsCalendarManger.SelectedSchedule.AddMonthWeekends(mTsCalendarManger.CurrentMonth, 2);
            mTsCalendarManger.SelectedSchedule.AddHolidaysToMonth(mTsCalendarManger.CurrentMonth);
            mTsCalendarManger.UpdateCalendar(true);
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddMonthHolidays_Click(object sender, EventArgs e)
        {
            // Although named for holidays, this handler also adds the month's weekends with
            // interval 1 before adding the holidays.
            mTsCalendarManger.SelectedSchedule.AddMonthWeekends(mTsCalendarManger.CurrentMonth, 1);
            mTsCalendarManger.SelectedSchedule.AddHolidaysToMonth(mTsCalendarManger.CurrentMonth);
            mTsCalendarManger.UpdateCalendar(true);
            NotifyCaseModifiedAndCalculate();
        }



        [ExcludeFromCodeCoverage]
        private void DTPstartDate_ValueChanged(object sender, EventArgs e)
        {
            // Sets the schedule's start date and moves the calendar view to that date before
            // recalculating.
            mTsCalendarManger.SelectedSchedule.StartDate = ((DateTimePicker)sender).Value;
            mTsCalendarManger.gotoDate(((DateTimePicker)sender).Value);
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void DTPstartDate_CloseUp(object sender, EventArgs e)
        {
            // Reattaches the handler that DTPstartDate_DropDown removed.
            mTsCalendarManger.DTPstartDate.ValueChanged += new EventHandler(DTPstartDate_ValueChanged);
            // Applies the date picked while the handler was detached, once.
            DTPstartDate_ValueChanged(sender, e);
        }

        [ExcludeFromCodeCoverage]
        private void DTPstartDate_DropDown(object sender, EventArgs e)
        {
            // Removing with a new delegate works because delegates compare equal when their target
            // and method match.
            mTsCalendarManger.DTPstartDate.ValueChanged -= new EventHandler(DTPstartDate_ValueChanged);
        }

        [ExcludeFromCodeCoverage]
        private void AddAppointment(TimeshareAppointment ta)
        {
            // Shared by the context menu items: adds one appointment to the selected schedule,
            // redraws, then recalculates.
            mTsCalendarManger.SelectedSchedule.AddAppointment(ta);
            mTsCalendarManger.UpdateCalendar(true);
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void CalDayPopupMnu_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // SourceControl is the CalDay that was right-clicked; the cast requires this menu to
            // be opened only from CalDay controls.
            CalDay target = (CalDay)((ContextMenuStrip)sender).SourceControl;
            // The month and week bounds are worked out once when the menu opens and captured by
            // the item lambdas, so each item acts on the day that was clicked.
            DateTime begMonth = TimeshareCalendar.FirstDayOfMonth(target.Value.Day);
            DateTime endMonth = TimeshareCalendar.LastDayOfMonth(target.Value.Day);
            DateTime begWeek = TimeshareCalendar.FirstDayOfWeek(target.Value.Day);
            DateTime endWeek = TimeshareCalendar.LastDayOfWeek(target.Value.Day);

            // The first date with the clicked day's weekday following the schedule's start date;
            // used when clearing that weekday across the whole schedule.
            DateTime firstDOWinSched = TimeshareCalendar.FirstDayFollowing(mTsCalendarManger.SelectedSchedule.StartDate, target.Value.Day.DayOfWeek);
            // A date with the clicked weekday found by looking back from the month's first day, so
            // a weekly repeat starting there lands on that weekday through endMonth.
            DateTime firstDOWinMonth = TimeshareCalendar.FirstDayPreceeding(begMonth, target.Value.Day.DayOfWeek);

            // EndDate is captured now, so a later change to the schedule end doesn't reach this
            // menu's items.
            DateTime endDate = mTsCalendarManger.SelectedSchedule.EndDate;

            ContextMenuStrip menu = mTsCalendarManger.CmnuCalDay;

            // The items are rebuilt on every opening because their labels and ranges depend on the
            // clicked day.
            menu.Items.Clear();
            menu.Items.Add("Add " + target.Value.Day.ToShortDateString(), null, (object o, EventArgs ev) =>
            {
                // Adding a single day goes through the day's NumHours control, not through an
                // appointment, and then redraws and recalculates.
                target.NumHours.Value = 24m;
                mTsCalendarManger.UpdateCalendar();
                NotifyCaseModifiedAndCalculate();
            });
            menu.Items.Add("Add current week", null, (object o, EventArgs ev) =>
            {
                // The range items set the clicked day's control as well and then add an
                // appointment over the range; 24 hours marks whole days.
                target.NumHours.Value = 24m;
                AddAppointment(new TimeshareAppointment(begWeek, endWeek) { Hours = 24, Repeat = TimeshareAppointment.RepeatMode.Daily });
            });

            ToolStripMenuItem mtm = new ToolStripMenuItem("Add to month");

            mtm.DropDown.Items.Add("Every " + target.Value.Day.DayOfWeek.ToString(), null, (object o, EventArgs ev) =>
            {
                target.NumHours.Value = 24m;
                AddAppointment(new TimeshareAppointment(firstDOWinMonth, endMonth) { Hours = 24, Repeat = TimeshareAppointment.RepeatMode.Weekly });
            });

            mtm.DropDown.Items.Add("Alternating " + target.Value.Day.DayOfWeek.ToString() + "'s", null, (object o, EventArgs ev) =>
            {
                target.NumHours.Value = 24m;
                // Starts at the clicked day with a weekly repeat every 2 weeks, so the clicked day
                // is the first hit; clicking the 3rd gives the 3rd, 17th and 31st where the month
                // has them.
                AddAppointment(new TimeshareAppointment(target.Value.Day, endMonth) { Hours = 24, Repeat = TimeshareAppointment.RepeatMode.Weekly, RepeatInterval = 2 });
            });

            mtm.DropDown.Items.Add("Every day", null, (object o, EventArgs ev) =>
            {
                target.NumHours.Value = 24m;
                AddAppointment(new TimeshareAppointment(begMonth, endMonth) { Hours = 24, Repeat = TimeshareAppointment.RepeatMode.Daily });
            });

            menu.Items.Add(mtm);

            // A "-" item is added to a ToolStrip as a separator.
            menu.Items.Add("-");

            ToolStripMenuItem ctts = new ToolStripMenuItem("Copy current week to");

            ctts.DropDown.Items.Add("Entire month", null, (object o, EventArgs ev) =>
            {
                // Copies the week that contains the clicked day across its month.
                mTsCalendarManger.SelectedSchedule.CopyWeekToMonth(target.Value.Day);
                mTsCalendarManger.UpdateCalendar();
                NotifyCaseModifiedAndCalculate();
            });

            ctts.DropDown.Items.Add("Entire year", null, (object o, EventArgs ev) =>
            {
                // Copies the week that contains the clicked day across the whole schedule.
                mTsCalendarManger.SelectedSchedule.CopyWeekToSchedule(target.Value.Day);
                mTsCalendarManger.UpdateCalendar();
                NotifyCaseModifiedAndCalculate();
            });
            menu.Items.Add(ctts);

            menu.Items.Add("-");

            menu.Items.Add("Clear " + target.Value.Day.ToShortDateString(), null, (object o, EventArgs ev) =>
            {
                // Clearing the single day sets Hours on the day's value directly, unlike the add
                // item, which goes through the NumHours control.
                target.Value.Hours = 0;
                mTsCalendarManger.UpdateCalendar();
                NotifyCaseModifiedAndCalculate();
            });

            ToolStripMenuItem ctm = new ToolStripMenuItem("Clear " + target.Value.Day.DayOfWeek.ToString() + "'s");

            ctm.DropDown.Items.Add("Current month", null, (object o, EventArgs ev) =>
            {
                // Clearing a weekday or week reuses AddAppointment with Hours set to 0 over the
                // range.
                target.NumHours.Value = 0;
                AddAppointment(new TimeshareAppointment(firstDOWinMonth, endMonth) { Hours = 0, Repeat = TimeshareAppointment.RepeatMode.Weekly });
            });

            ctm.DropDown.Items.Add("Entire schedule", null, (object o, EventArgs ev) =>
            {
                target.NumHours.Value = 0;
                // Covers the clicked weekday from its first occurrence after the schedule start
                // through the EndDate captured when the menu opened.
                AddAppointment(new TimeshareAppointment(firstDOWinSched, endDate) { Hours = 0, Repeat = TimeshareAppointment.RepeatMode.Weekly });
            });

            menu.Items.Add(ctm);

            menu.Items.Add("Clear current week", null, (object o, EventArgs ev) =>
            {
                target.NumHours.Value = 0;
                AddAppointment(new TimeshareAppointment(begWeek, endWeek) { Hours = 0, Repeat = TimeshareAppointment.RepeatMode.Daily });
            });

            // Leaves the menu free to open with the items just built.
            e.Cancel = false;
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddMonthWeekdays_Click(object sender, EventArgs e)
        {
            // These menu handlers delegate to helper methods with the selected schedule, the shown
            // month and an interval of 1 or 2; any redraw or recalculation happens inside those
            // helpers.
            addMonthWeekdays(mTsCalendarManger.SelectedSchedule, mTsCalendarManger.CurrentMonth, 1);
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddMonthDays_Click(object sender, System.EventArgs e)
        {
            addMonthDays(mTsCalendarManger.SelectedSchedule, mTsCalendarManger.CurrentMonth, 1);
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddYearWeekends_Click(object sender, EventArgs e)
        {
            addYearWeekends(mTsCalendarManger.SelectedSchedule, 1);
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddYearAltWeekends_Click(object sender, System.EventArgs e)
        {
            addYearWeekends(mTsCalendarManger.SelectedSchedule, 2);
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddMonthWeekends_Click(object sender, EventArgs e)
        {
            addMonthWeekends(mTsCalendarManger.SelectedSchedule, mTsCalendarManger.CurrentMonth, 1);
        }

        [ExcludeFromCodeCoverage]
        private void MnuAddMonthAltWeekends_Click(object sender, EventArgs e)
        {
            addMonthWeekends(mTsCalendarManger.SelectedSchedule, mTsCalendarManger.CurrentMonth, 2);
        }


        /// <summary>
        /// Handle an appointment change event from the calendar.
        /// </summary>
        /// <param name="sender">TsCalendarManager</param>
        /// <param name="args">Args contain the changed schedule and the changed value.</param>
        [ExcludeFromCodeCoverage]
        private void mTsCalendarManger_ScheduleChanged(object sender, TimeshareScheduleChangedEventArgs args)
        {
            // Events without a schedule are ignored; otherwise the changed day's hours are written
            // into that schedule before redraw and recalculation.
            if (args.Sched != null)
            {
                args.Sched.SetAppointment(args.ChangedValue.Day, args.ChangedValue.Hours);
                mTsCalendarManger.UpdateCalendar();
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void BtnRemSched_Click(object sender, EventArgs e)
        {
            removeTimeshareSchedule();
        }

        /// <summary>
        /// Handle the user request to add a timeshare schedule.
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">no args</param>
        [ExcludeFromCodeCoverage]
        private void BtnAddSched_Click(object sender, EventArgs e)
        {
            addTimeshareSchedule();
        }

        /// <summary>
        /// Handles done button on time-share dialog.  We'll close dialog.
        /// </summary>
        /// <param name="sender">Thr btnDone instance, i.e., button</param>
        /// <param name="e">Arguments, ignored</param>
        [ExcludeFromCodeCoverage]
        private void BtnDone_Click(object sender, EventArgs e)
        {
            // Hides the dialog rather than disposing it, so LnkEditTsSchedules_Click can show the
            // same instance again.
            mTsCalendarManger.Hide();
        }

        /// <summary>
        /// Handle undo request.  If there is an active case, we'll automtically commit and undo.
        /// </summary>
        /// <param name="sender">Standard.</param>
        /// <param name="e">No args.</param>
        [ExcludeFromCodeCoverage]
        private void MnuEditUndo_Click(object sender, EventArgs e)
        {
            // With no active case nothing happens; otherwise commit() always runs before Undo().
            if (IsActiveCase)
            {
                commit();
                Undo();
            }
        }

        /// <summary>
        /// Copy the edited notes text into the support case.
        /// </summary>
        /// <param name="sender">Standard.</param>
        /// <param name="e">No args.</param>
        [ExcludeFromCodeCoverage]
        private void TxtNotes_TextChanged(object sender, EventArgs e)
        {
            // Every text change is written straight into Model.SupportCase.Notes, while
            // updateNotesTab fills the box from CaseComposite.Notes.
            Model.SupportCase.Notes  = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Handle user navigation event in the gid.  We'll show help if available.
        /// </summary>
        /// <param name="sender">GridControl</param>
        /// <param name="e">Standard</param>
        [ExcludeFromCodeCoverage]
        private void CaseDataGrid_CurrentRowChanged(object sender, EventArgs e)
        {
            // Help changes only for rows whose Tag is a RowMeta with a HelpAnchor; on other rows
            // the help browser keeps showing what it had.
            Xceed.Grid.Row row = ((Xceed.Grid.GridControl)sender).CurrentRow;
            if (row.Tag is RowMeta)
            {
                RowMeta rmc = row.Tag as RowMeta;
                if (rmc.HelpAnchor != null)
                {
                    updateHelpBrowser(rmc.HelpAnchor);
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void LnkCloseChangedSettings_Click(object sender, EventArgs e)
        {
            HideChangedSettingsPanel();
        }

        [ExcludeFromCodeCoverage]
        private void LnkChangedSettings_Click(object sender, EventArgs e)
        {
            ToggleChangedSettingsPanel();
        }
        #endregion Private methods

        #region Internal methods

        [ExcludeFromCodeCoverage]
        protected void ToggleChangedSettingsPanel()
        {
            // Visibility of the settings list decides the toggle direction.
            if (mCaseView.FlpChangedSettingsList.Visible)
            {
                HideChangedSettingsPanel();
                return;
            }
            ShowChangedSettingsPanel();
        }

        [ExcludeFromCodeCoverage]
        protected void SetChangedSettingsSize()
        {
            // Checks whether the panel is taller than the room from its top down to the bottom of
            // the client area; e.g. client height 600, panel at Y 100 and 550 tall gives 550 >
            // 500, so the layout is capped at 550 and the list scrolls.
            if(mCaseView.PnlChangedSettingsPanel.Height > (mCaseView.ClientSize.Height - mCaseView.PnlChangedSettingsPanel.Location.Y))
            {
                mCaseView.TlpChangedSettingsLayout.MaximumSize = new Size(0, mCaseView.ClientSize.Height - 50);
                mCaseView.FlpChangedSettingsList.AutoScroll = true;
                return;
            }
            // A MaximumSize of 0 by 0 means no limit, so the layout can grow again and scrolling
            // is switched off.
            mCaseView.TlpChangedSettingsLayout.MaximumSize = new Size(0, 0);
            mCaseView.FlpChangedSettingsList.AutoScroll = false;
        }
        [ExcludeFromCodeCoverage]
        protected void ShowChangedSettingsPanel()
        {
            Panel p = mCaseView.PnlChangedSettingsPanel;
            // The size is settled before the slide starts, so the animation uses the capped
            // height.
            SetChangedSettingsSize();
            p.BringToFront();
            // BringToFront keeps the panel above sibling controls while it slides down; hiding
            // uses the same value of 300.
            Animation.SlideDown(p, 300);
        }

        [ExcludeFromCodeCoverage]
        protected void HideChangedSettingsPanel()
        {
            Panel p = mCaseView.PnlChangedSettingsPanel;
            Animation.SlideUp(p, 300);
        }

        /// <summary>
        /// Update the case notes tab.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void updateNotesTab()
        {
            mCaseView.TxtNotes.Text = this.CaseComposite.Notes;
        }

        [ExcludeFromCodeCoverage]
        private void updateChangedSettingsView()
        {
            updateChangedSettingsView(mCaseView.FlpChangedSettingsList);
        }

        [ExcludeFromCodeCoverage]
        private void updateChangedSettingsView(FlowLayoutPanel f)
        {
            // Layout is suspended while all labels are rebuilt, so the panel is laid out once at
            // the end.
            f.SuspendLayout();
            f.Controls.Clear();
            // Settings are compared against a default case built for the support case's Year.
            List<TrackedSettingChange> cs = Model.getChangedSettings(CaseModel.DefaultCase(Model.SupportCase.Year, null));
            if(cs.Count > 0)
            {
                // Both links share the text, e.g. 1 gives "1 setting changed" and 3 gives "3
                // settings changed"; only LnkSettings is recolored, dark red in all three link
                // states.
                mCaseView.LnkSettings.Text = mCaseView.LnkChangedSettings.Text = $"{cs.Count} setting{(cs.Count > 1 ? "s" : "")} changed";
                mCaseView.LnkSettings.LinkColor = mCaseView.LnkSettings.ActiveLinkColor = mCaseView.LnkSettings.VisitedLinkColor = Color.DarkRed;
            }
            else
            {
                mCaseView.LnkSettings.Text = mCaseView.LnkChangedSettings.Text = "Default settings";
                // With no changes the link is black under CleanUi and blue otherwise, matching the
                // link styling in changeUi.
                mCaseView.LnkSettings.LinkColor = mCaseView.LnkSettings.ActiveLinkColor = mCaseView.LnkSettings.VisitedLinkColor
                    = DmApp.Global.CleanUi ? Color.Black : Color.Blue;
            }
            // Changes are grouped by their Context so each context gets one bold heading with its
            // entries below it.
            Dictionary<string, List<TrackedSettingChange>> cl = new Dictionary<string, List<TrackedSettingChange>>();
            foreach (TrackedSettingChange c in cs)
            {
                List<TrackedSettingChange> l = null;
                string ctx = c.Context;
                if (!cl.ContainsKey(ctx))
                {
                    l = new List<TrackedSettingChange>();
                    cl[ctx] = l;
                }
                else
                {
                    l = cl[ctx];
                }
                l.Add(c);
            }
            foreach (string context in cl.Keys)
            {
                Label cxl = new Label();
                cxl.Text = context;
                cxl.Font = new Font(cxl.Font, FontStyle.Bold);
                cxl.AutoSize = true;

                f.Controls.Add(cxl);
                foreach (TrackedSettingChange value in cl[context])
                {
                    Label l = new Label();
                    object v = value.Value;
                    // Booleans are shown as Yes or No and enums through EnumUtil.ToString; any
                    // other value uses its normal string form in the text.
                    if(v is bool)
                    {
                        v = ((bool)v) ? "Yes" : "No";
                    }
                    else if(v is Enum)
                    {
                        v = EnumUtil.ToString(v);
                    }
                    object d = value.Default;
                    if (d is bool)
                    {
                        d = ((bool)d) ? "Yes" : "No";
                    }
                    else if (d is Enum)
                    {
                        d = EnumUtil.ToString(d);
                    }
                    // Builds a line such as "Description = Yes (default is No)", with the default
                    // formatted the same way as the value.
                    l.Text = $"{value.Description} = {v} (default is {d})";
                    // A left margin of 10 indents the entry under its context heading while
                    // keeping the other margins.
                    l.Margin = new Padding(10, l.Margin.Top, l.Margin.Right, l.Margin.Bottom);
                    l.AutoSize = true;
                    f.Controls.Add(l);
                }
            }
            f.ResumeLayout();
        }

        #endregion Internal methods

        /// <summary>
        /// This code fixes padding issues related to WinNumericTextBox controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [ExcludeFromCodeCoverage]
        private void winNumericText_FontChanged(object sender, EventArgs e)
        {
            // The control must be a WinNumericTextBox; its client height is set to the font height
            // plus top and bottom text padding, e.g. 15 + 2 + 3 = 20, and the width stays as it
            // was.
            Xceed.Editors.WinNumericTextBox n = sender as Xceed.Editors.WinNumericTextBox;
            Xceed.Editors.Margins m = n.TextPadding;
            n.ClientSize = new System.Drawing.Size(
                    n.ClientSize.Width,
                    n.Font.Height + m.Top + m.Bottom);
        }
    }
}
