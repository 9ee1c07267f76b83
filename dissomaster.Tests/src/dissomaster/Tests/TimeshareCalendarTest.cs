namespace dissomaster.Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using NUnit.Framework;
	using west.support.timeshare;

	/// <summary>
	/// The timeshare calendar: a day edited in the calendar reaches the schedule through
	/// ScheduleChanged, the schedule's share of time follows, and the schedule exports as .ics.
	/// </summary>
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class TimeshareCalendarTest
	{
		[Test]
		public void EditedDayChangesScheduleAndExportsAsICalendar()
		{
			var sched = new TimeshareSchedule { Name = "Test schedule", StartDate = new DateTime(2024, 1, 1) };
			using (var manager = new TsCalendarManager())
			{
				// The controller's handler: the changed day is set on the schedule.
				manager.ScheduleChanged += (s, e) => e.Sched.SetAppointment(e.ChangedValue.Day, e.ChangedValue.Hours);
				manager.LstSchedules.Items.Add(sched);
				manager.LstSchedules.SelectedItem = sched;
				manager.gotoDate(new DateTime(2024, 1, 1));

				CalDay jan2 = FindDay(manager, new DateTime(2024, 1, 2));
				jan2.NumHours.Value = 12m;

				Assert.AreEqual(12m * 60m, sched.DailyTime[new DateTime(2024, 1, 2)]);
				// 12 hours of the 366 days * 24 hours of the schedule's year.
				Assert.AreEqual(12m / (366m * 24m), sched.TotalVisitTime);
			}

			sched.AddYearWeekends(2);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ics");
			sched.SerializeAsiCal(file);
			string ics = File.ReadAllText(file);
			File.Delete(file);
			int events = ics.Split(new[] { "BEGIN:VEVENT" }, StringSplitOptions.None).Length - 1;
			Assert.AreEqual(sched.DailyTime.Values.Count(v => v != 0m), events);
		}

		private static CalDay FindDay(System.Windows.Forms.Control parent, DateTime day)
		{
			foreach (System.Windows.Forms.Control c in parent.Controls)
			{
				if (c is CalDay d && d.Value.Day == day) return d;
				CalDay found = FindDay(c, day);
				if (found != null) return found;
			}
			return null;
		}
	}
}
