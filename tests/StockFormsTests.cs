/*
 * Exercises the stock forms sample's editing paths by calling its item-click handler with a double
 * click and answering the dialogs that follow through Modal, in the order they open. xUnit builds
 * a new instance for each fact, so each starts on a fresh sample form with its three items and
 * recurring event, and Dispose closes it. Occurrence finds the drawn item that starts at midnight
 * on a given day from today, or null when none does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using StockForms = MindFusion.Scheduling.WinForms.Samples.StockForms;

namespace Samples.Tests
{
	public class StockFormsTests : IDisposable
	{
		readonly StockForms.MainForm _form = new StockForms.MainForm();
		readonly Calendar _calendar;

		public StockFormsTests()
		{
			_calendar = Form.Get<Calendar>(_form, "_calendar");
		}

		public void Dispose() { _form.Dispose(); }

		/// <summary>
		/// Only items starting in the 30 days from today are kept, which holds the recurring event
		/// to its occurrences from day 6 to day 26.
		/// </summary>
		List<Item> Shown() { return Form.Shown(_calendar).FindAll(i => i.StartTime >= DateTime.Today && i.StartTime < DateTime.Today.AddDays(30)); }

		Item Occurrence(int day) { return Shown().Find(i => i.StartTime == DateTime.Today.AddDays(day)); }

		void DoubleClick(Item item)
		{
			// A click count of 2 stands for a double click; the dialogs it opens are answered by
			// the caller's Modal.
			Form.Call(_form, "_calendar_ItemClick", _calendar, new ItemMouseEventArgs(item, MouseButtons.Left, 2));
		}

		/// <summary>
		/// Builds an answer for a choice dialog: checks the named radio button and closes it with
		/// OK.
		/// </summary>
		static Action<System.Windows.Forms.Form> Choose(string radio)
		{
			return f => { Form.Get<RadioButton>(f, radio).Checked = true; f.DialogResult = DialogResult.OK; };
		}

		[Fact]
		public void StartsWithARecurringEventEveryFourDaysFromTodayPlusSix()
		{
			Assert.Equal(3, _calendar.Schedule.Items.Count);
			List<Item> recurring = Shown().FindAll(i => i.RecurrenceState == RecurrenceState.Occurrence);
			// Every four days from day 6 within 30 days: 6, 10 and on to 26, all sharing the third
			// item as master.
			Assert.Equal(new[] { 6, 10, 14, 18, 22, 26 }, recurring.ConvertAll(i => (i.StartTime - DateTime.Today).Days).ToArray());
			Assert.All(recurring, i => Assert.Same(_calendar.Schedule.Items[2], i.Recurrence.Master));
		}

		[Fact]
		public void EditingAPlainAppointmentAppliesTheFormAndDeleteAsksFirst()
		{
			Appointment first = (Appointment)_calendar.Schedule.Items[0];
			Form.Modal(() => DoubleClick(first), f =>
			{
				Assert.Equal("My first appointment - Event", f.Text);
				Form.Get<TextBox>(f, "_tbSubject").Text = "Renamed";
				Form.Get<CheckBox>(f, "_chkReminder").Checked = true;
				Form.Get<ComboBox>(f, "_cbReminder").SelectedIndex = 4;
				Form.Toolbar(f, "_btnSave");
			});
			Assert.Equal("Renamed", first.HeaderText);
			Assert.Equal(TimeSpan.FromMinutes(30), first.Reminder.TimeInterval);

			Form.Modal(() => DoubleClick(first), f => Form.Toolbar(f, "_btnDelete"), box => box.DialogResult = DialogResult.No);
			Assert.Contains(first, _calendar.Schedule.Items);
			Form.Modal(() => DoubleClick(first), f => Form.Toolbar(f, "_btnDelete"), box => box.DialogResult = DialogResult.Yes);
			Assert.DoesNotContain(first, _calendar.Schedule.Items);
		}

		[Fact]
		public void AChangedOccurrenceBecomesAnExceptionADeletedOneVanishesAndDeleteAllLeavesNothing()
		{
			Item sixth = Occurrence(6);
			// The first dialog picks the single occurrence and the second is the editor; saving a
			// changed occurrence makes it an exception while day 10 keeps the series' header.
			Form.Modal(() => DoubleClick(sixth), Choose("_rbOccurrence"), f =>
			{
				Form.Get<TextBox>(f, "_tbSubject").Text = "Moved";
				Form.Toolbar(f, "_btnSave");
			});
			Assert.Equal(RecurrenceState.Exception, Occurrence(6).RecurrenceState);
			Assert.Equal("Moved", Occurrence(6).HeaderText);
			Assert.Equal("Recurring event", Occurrence(10).HeaderText);

			// Three dialogs: the occurrence choice, the editor, and from its Delete a third asking
			// this one or all.
			Form.Modal(() => DoubleClick(Occurrence(10)), Choose("_rbOccurrence"), f => Form.Toolbar(f, "_btnDelete"), Choose("_rbThisOne"));
			Assert.Null(Occurrence(10));
			Assert.NotNull(Occurrence(14));

			Form.Modal(() => DoubleClick(Occurrence(14)), Choose("_rbOccurrence"), f => Form.Toolbar(f, "_btnDelete"), Choose("_rbAll"));
			// Deleting all removes the master, leaving the two plain items.
			Assert.Equal(2, _calendar.Schedule.Items.Count);
			Assert.DoesNotContain(Shown(), i => i.HeaderText == "Recurring event" || i.HeaderText == "Moved");
		}

		[Fact]
		public void TheSeriesOpensOnTheMasterAndDeleteRemovesIt()
		{
			Item master = _calendar.Schedule.Items[2];
			Form.Modal(() => DoubleClick(Occurrence(14)), Choose("_rbSeries"), f =>
			{
				Assert.Same(master, Form.Get<Appointment>(f, "_appointment"));
				Form.Toolbar(f, "_btnDelete");
			});
			Assert.DoesNotContain(master, _calendar.Schedule.Items);
			Assert.Empty(Shown().FindAll(i => i.RecurrenceState != RecurrenceState.NotRecurring));
		}

		[Fact]
		public void DeleteKeyOnAnOccurrenceDeletesWhatDFormDecides()
		{
			Item occurrence = Occurrence(18);
			_calendar.ItemSelection.Add(occurrence);
			// The Delete key opens only the choice dialog; Cancel leaves the occurrence in place.
			Form.Modal(() => Form.Call(_calendar, "OnKeyDown", new KeyEventArgs(Keys.Delete)), Choose("_rbThisOne"));
			Assert.Null(Occurrence(18));
			Assert.NotNull(Occurrence(22));

			_calendar.ItemSelection.Add(Occurrence(22));
			Form.Modal(() => Form.Call(_calendar, "OnKeyDown", new KeyEventArgs(Keys.Delete)), f => f.DialogResult = DialogResult.Cancel);
			Assert.NotNull(Occurrence(22));

			_calendar.ItemSelection.Add(Occurrence(22));
			Form.Modal(() => Form.Call(_calendar, "OnKeyDown", new KeyEventArgs(Keys.Delete)), Choose("_rbAll"));
			Assert.Equal(2, _calendar.Schedule.Items.Count);
		}
	}
}
