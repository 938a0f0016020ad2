/*
 * Works the library's stock appointment, recurrence and task forms without a host program: each
 * fact fills a form's private controls, opens the recurrence dialog from the appointment form's
 * toolbar through Modal, saves, and checks the schedule by rendering it in a throwaway week range
 * calendar. Shown keeps only items starting inside the asked days, so dates can be compared
 * exactly. Recur is the shared open, set, OK and save path; each call replaces the appointment's
 * pattern, so later checks see only the latest one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;

namespace Samples.Tests
{
	public class StockDialogsTests
	{
		static void Save(System.Windows.Forms.Form f) { Form.Toolbar(f, "_btnSave"); }

		/// <summary>The items that a week range calendar on the schedule draws from a day on.</summary>
		static List<Item> Shown(Schedule schedule, DateTime from, int days)
		{
			// A week range over exactly days days from from; items drawn outside that span are
			// filtered off by their start time.
			using (Calendar calendar = new Calendar { Schedule = schedule, CurrentView = CalendarView.WeekRange })
			{
				calendar.WeekRangeSettings.StartDate = from;
				calendar.WeekRangeSettings.EndDate = from.AddDays(days - 1);
				return Form.Shown(calendar).FindAll(i => i.StartTime >= from && i.StartTime < from.AddDays(days));
			}
		}

		/// <summary>Opens the recurrence dialog from the appointment's form, sets it and saves the appointment.</summary>
		static void Recur(Schedule schedule, Appointment appointment, Action<System.Windows.Forms.Form> set)
		{
			using (AppointmentForm form = new AppointmentForm(schedule))
			{
				form.SetAppointment(appointment);
				// The one answer sets the dialog and presses OK through its click handler; Modal
				// throws if the dialog never opened.
				Form.Modal(() => Form.Toolbar(form, "_btnRecurrence"), f => { set(f); Form.Click(f, "_btnOK_Click"); });
				Save(form);
			}
		}

		[Fact]
		public void RecurrenceFormSetsAPatternThatTheAppointmentFormDescribesAndRemoveDrops()
		{
			Schedule schedule = new Schedule();
			// Days to the next Monday, or 0 on a Monday: on a Thursday (1 - 4 + 7) % 7 is 4; the +
			// 7 keeps the remainder from going negative.
			DateTime monday = DateTime.Today.AddDays(((int)DayOfWeek.Monday - (int)DateTime.Today.DayOfWeek + 7) % 7);
			Appointment appointment = new Appointment { HeaderText = "Team", StartTime = monday.AddHours(9), EndTime = monday.AddHours(10) };
			schedule.Items.Add(appointment);
			using (AppointmentForm form = new AppointmentForm(schedule))
			{
				form.SetAppointment(appointment);
				Form.Modal(() => Form.Toolbar(form, "_btnRecurrence"), f =>
				{
					Form.Get<RadioButton>(f, "_rbWeekly").Checked = true;
					Form.Get<NumericUpDown>(f, "_tbWeeklyWeek").Value = 2;
					Form.Get<CheckBox>(f, "_chkWeeklyWednesday").Checked = true;
					Form.Get<RadioButton>(f, "_rbRangeEndAfter").Checked = true;
					Form.Get<NumericUpDown>(f, "_tbRangeOccurrences").Value = 4;
					Form.Click(f, "_btnOK_Click");
				});
				Assert.StartsWith("Occurs every 2 weeks on Monday, Wednesday", Form.Get<Label>(form, "_lbRecurrenceInfo").Text);
				Save(form);
			}
			List<Item> shown = Shown(schedule, monday, 60);
			// Every 2 weeks on Monday and Wednesday, ending after 4: days 0 and 2, then two weeks
			// on, 14 and 16, all at the master's 9:00.
			Assert.Equal(new[] { 0, 2, 14, 16 }, shown.ConvertAll(i => (i.StartTime - monday).Days).ToArray());
			Assert.All(shown, i => Assert.Equal(TimeSpan.FromHours(9), i.StartTime.TimeOfDay));

			using (AppointmentForm form = new AppointmentForm(schedule))
			{
				form.SetAppointment(appointment);
				Form.Modal(() => Form.Toolbar(form, "_btnRecurrence"), f =>
					Form.Modal(() => Form.Click(f, "_btnRemove_Click"), box => box.DialogResult = DialogResult.Yes));
				Save(form);
			}
			Assert.Null(appointment.Recurrence);
			Assert.Single(Shown(schedule, monday, 60));
		}

		[Fact]
		public void ANewAppointmentGetsItsRecurrenceFromTheForm()
		{
			Schedule schedule = new Schedule();
			using (AppointmentForm form = new AppointmentForm(schedule))
			{
				DateTime start = DateTime.Today.AddDays(3).AddHours(8).AddMinutes(30);
				// 8:30 plus 75 minutes ends at 9:45, which the pattern must store as its start and
				// end hour and minute.
				form.SetDates(start, start.AddMinutes(75), false);
				Form.Get<TextBox>(form, "_tbSubject").Text = "Standup";
				Form.Modal(() => Form.Toolbar(form, "_btnRecurrence"), f =>
				{
					Form.Get<RadioButton>(f, "_rbDaily").Checked = true;
					Form.Get<RadioButton>(f, "_rbDailyEveryWeekday").Checked = true;
					Form.Click(f, "_btnOK_Click");
				});
				Save(form);
				// The new appointment joins the schedule only after saving, so the week view can
				// draw its occurrences.
				schedule.Items.Add(form.Appointment);
				Recurrence recurrence = form.Appointment.Recurrence;
				Assert.Equal(start.Date, recurrence.StartDate);
				Assert.Equal(new[] { 8, 30, 9, 45 }, new[] { recurrence.StartHour, recurrence.StartMinute, recurrence.EndHour, recurrence.EndMinute });
			}
			List<Item> week = Shown(schedule, DateTime.Today.AddDays(3), 7);
			// An every-weekday pattern gives five occurrences in any seven days from its start,
			// none on Sunday.
			Assert.Equal(5, week.Count);
			Assert.All(week, i => Assert.Equal("Standup", i.HeaderText));
			Assert.All(week, i => Assert.NotEqual(DayOfWeek.Sunday, i.StartTime.DayOfWeek));
		}

		[Fact]
		public void AnExistingAllDayAppointmentOpensTheRecurrenceDialogOnItsStoredTimes()
		{
			Schedule schedule = new Schedule();
			// An all-day trip from tomorrow to three days ahead; the dialog's range end must show
			// its stored EndTime unchanged.
			Appointment trip = new Appointment { HeaderText = "Trip", StartTime = DateTime.Today.AddDays(1), EndTime = DateTime.Today.AddDays(3), AllDayEvent = true };
			schedule.Items.Add(trip);
			using (AppointmentForm form = new AppointmentForm(schedule))
			{
				form.SetAppointment(trip);
				DateTime end = DateTime.MinValue;
				Form.Modal(() => Form.Toolbar(form, "_btnRecurrence"), f =>
				{
					end = Form.Get<DateTimePicker>(f, "_tbRangeEnd").Value;
					f.DialogResult = DialogResult.Cancel;
				});
				Assert.Equal(trip.EndTime, end);
			}
		}

		[Fact]
		public void MonthlyAndYearlyPatternsAndTheirEndsGiveTheirDays()
		{
			Schedule schedule = new Schedule();
			// Fixed dates keep the expected days stable; 1 January 2027 is a Friday.
			DateTime jan = new DateTime(2027, 1, 1, 9, 0, 0);
			Appointment a = new Appointment { HeaderText = "Review", StartTime = jan, EndTime = jan.AddHours(1) };
			schedule.Items.Add(a);
			Func<DateTime, int, DateTime[]> dates = (from, days) => Shown(schedule, from, days).ConvertAll(i => i.StartTime.Date).ToArray();

			Recur(schedule, a, f =>
			{
				Form.Get<RadioButton>(f, "_rbMonthly").Checked = true;
				Form.Get<RadioButton>(f, "_rbMonthlyThe").Checked = true;
				Form.Get<ComboBox>(f, "_cbMonthlyOcc").SelectedIndex = (int)Occurrence.Last;
				Form.Get<ComboBox>(f, "_cbMonthlyDayOfWeek").SelectedIndex = (int)DayOfWeekType.Friday;
				Form.Get<NumericUpDown>(f, "_tbMonthlyMonth2").Value = 2;
				Form.Get<RadioButton>(f, "_rbRangeEndAfter").Checked = true;
				Form.Get<NumericUpDown>(f, "_tbRangeOccurrences").Value = 3;
			});
			// Last Friday every 2 months, ending after 3: 29 January, 26 March and 28 May 2027;
			// the 210-day window reaches into July and shows no fourth.
			Assert.Equal(new[] { new DateTime(2027, 1, 29), new DateTime(2027, 3, 26), new DateTime(2027, 5, 28) }, dates(jan.Date, 210));

			Recur(schedule, a, f =>
			{
				Form.Get<RadioButton>(f, "_rbMonthlyDay").Checked = true;
				Form.Get<NumericUpDown>(f, "_tbMonthlyDay").Value = 31;
				Form.Get<NumericUpDown>(f, "_tbMonthlyMonth").Value = 1;
				Form.Get<RadioButton>(f, "_rbRangeEndBy").Checked = true;
				Form.Get<DateTimePicker>(f, "_tbRangeEnd").Value = new DateTime(2027, 3, 15);
			});
			// Day 31 of each month until 15 March: 31 January, then 28 February, that month's last
			// day, and nothing in March since the 31st is past the end.
			Assert.Equal(new[] { new DateTime(2027, 1, 31), new DateTime(2027, 2, 28) }, dates(jan.Date, 120));

			Recur(schedule, a, f =>
			{
				Form.Get<RadioButton>(f, "_rbYearly").Checked = true;
				Form.Get<RadioButton>(f, "_rbYearlyThe").Checked = true;
				Form.Get<ComboBox>(f, "_cbYearlyOcc").SelectedIndex = (int)Occurrence.Second;
				Form.Get<ComboBox>(f, "_cbYearlyDayOfWeek").SelectedIndex = (int)DayOfWeekType.WeekDay;
				Form.Get<ComboBox>(f, "_cbYearlyMonth2").SelectedIndex = 4;
				Form.Get<RadioButton>(f, "_rbRangeNoEnd").Checked = true;
			});
			Assert.Contains("the second weekday of May", a.Recurrence.ToString());
			// Second weekday of May: 1 May 2027 is a Saturday, so Monday the 3rd is first and
			// Tuesday the 4th second; in 2028 the 1st is a Monday and the 2nd is second. Index 4
			// is May, counting January as 0.
			Assert.Equal(new[] { new DateTime(2027, 5, 4) }, dates(new DateTime(2027, 5, 1), 31));
			Assert.Equal(new[] { new DateTime(2028, 5, 2) }, dates(new DateTime(2028, 5, 1), 31));
		}

		[Fact]
		public void TaskFormKeepsEveryFieldAndTheProgressRules()
		{
			using (TaskForm form = new TaskForm(new Schedule()))
			{
				Form.Get<TextBox>(form, "_tbSubject").Text = "Report";
				Form.Get<TextBox>(form, "_tbContents").Text = "Quarterly";
				form.SetDates(DateTime.Today, DateTime.Today.AddDays(3));
				// Priority index 2 must be saved as High.
				Form.Get<ComboBox>(form, "_cbPriority").SelectedIndex = 2;
				NumericUpDown complete = Form.Get<NumericUpDown>(form, "_tbComplete");
				ComboBox status = Form.Get<ComboBox>(form, "_cbStatus");
				// Progress drives the status: 40 gives InProgress, 100 Completed and 0 NotStarted;
				// the final 60 is saved as InProgress.
				complete.Value = 40;
				Assert.Equal((int)TaskStatus.InProgress, status.SelectedIndex);
				complete.Value = 100;
				Assert.Equal((int)TaskStatus.Completed, status.SelectedIndex);
				complete.Value = 0;
				Assert.Equal((int)TaskStatus.NotStarted, status.SelectedIndex);
				complete.Value = 60;
				Form.Get<CheckBox>(form, "_chkReminder").Checked = true;
				Form.Get<DateTimePicker>(form, "_tbReminderDate").Value = DateTime.Today.AddDays(1);
				Form.Toolbar(form, "_btnSave");

				Task task = form.Task;
				Assert.Equal("Report", task.Subject);
				Assert.Equal("Quarterly", task.Details);
				Assert.Equal(DateTime.Today.AddDays(3), task.DueDate);
				Assert.Equal(TaskPriority.High, task.Priority);
				Assert.Equal(TaskStatus.InProgress, task.Status);
				Assert.Equal(60f, task.Progress);
				// Only the reminder's date is compared.
				Assert.Equal(DateTime.Today.AddDays(1), task.Reminder.Time.Date);
			}
		}
	}
}
