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

		[Fact]
		public void RecurrenceFormSetsAPatternThatTheAppointmentFormDescribesAndRemoveDrops()
		{
			Schedule schedule = new Schedule();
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
			List<Item> shown = schedule.GetItems(monday, monday.AddDays(60));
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
			Assert.Single(schedule.GetItems(monday, monday.AddDays(60)));
		}

		[Fact]
		public void ANewAppointmentGetsItsRecurrenceFromTheForm()
		{
			Schedule schedule = new Schedule();
			using (AppointmentForm form = new AppointmentForm(schedule))
			{
				form.SetDates(DateTime.Today.AddHours(8), DateTime.Today.AddHours(9), false);
				Form.Get<TextBox>(form, "_tbSubject").Text = "Standup";
				Form.Modal(() => Form.Toolbar(form, "_btnRecurrence"), f =>
				{
					Form.Get<RadioButton>(f, "_rbDaily").Checked = true;
					Form.Get<RadioButton>(f, "_rbDailyEveryWeekday").Checked = true;
					Form.Click(f, "_btnOK_Click");
				});
				Save(form);
				schedule.Items.Add(form.Appointment);
			}
			List<Item> week = schedule.GetItems(DateTime.Today, DateTime.Today.AddDays(7));
			Assert.Equal(5, week.Count);
			Assert.All(week, i => Assert.Equal("Standup", i.HeaderText));
			Assert.All(week, i => Assert.NotEqual(DayOfWeek.Sunday, i.StartTime.DayOfWeek));
		}

		[Fact]
		public void TaskFormKeepsEveryFieldAndTheProgressRules()
		{
			using (TaskForm form = new TaskForm(new Schedule()))
			{
				Form.Get<TextBox>(form, "_tbSubject").Text = "Report";
				Form.Get<TextBox>(form, "_tbContents").Text = "Quarterly";
				form.SetDates(DateTime.Today, DateTime.Today.AddDays(3));
				Form.Get<ComboBox>(form, "_cbPriority").SelectedIndex = 2;
				NumericUpDown complete = Form.Get<NumericUpDown>(form, "_tbComplete");
				ComboBox status = Form.Get<ComboBox>(form, "_cbStatus");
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
				Assert.Equal(DateTime.Today.AddDays(1), task.Reminder.Time.Date);
			}
		}
	}
}
