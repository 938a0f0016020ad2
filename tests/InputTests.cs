/*
 * Drives the samples through the calendar's own input paths: protected key and mouse handlers and
 * the forms' private event handlers are invoked by reflection through the Form helper, and each
 * fact checks what the sample did with the result. Clicks and drags need the calendar laid out
 * first, so Paint forces a render and ItemBounds reads the drawn parts to find where to press.
 * Dialogs those inputs open are answered through Modal, and the persistence fact deletes its file
 * beside the test host before and after.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using ClipboardSample = MindFusion.Scheduling.WinForms.Samples.Clipboard;
using CustomEvents = MindFusion.Scheduling.WinForms.Samples.CustomEvents;
using MDI = MindFusion.Scheduling.WinForms.Samples.MDI;
using MinApp = MindFusion.Scheduling.WinForms.Samples.MinApp;
using Sync = MindFusion.Scheduling.WinForms.Samples.Sync;

namespace Samples.Tests
{
	/// <summary>The samples' jobs that go through typing, clicks and drags on the calendar.</summary>
	public class InputTests
	{
		/// <summary>
		/// Reads an item's on-screen rectangle from the parts the last render produced; it throws
		/// when the item has no part, so call Paint first.
		/// </summary>
		static Rectangle ItemBounds(Calendar calendar, Item item)
		{
			foreach (object part in Form.Get<IList>(calendar, "_itemParts"))
				if (Form.Get<Item>(part, "Item") == item)
					return Form.Get<Rectangle>(part, "Bounds");
			throw new ArgumentException("item not drawn");
		}

		/// <summary>
		/// Refresh paints at once and DoEvents lets queued messages run, so the drawn parts match
		/// the current view before bounds are read.
		/// </summary>
		static void Paint(Calendar calendar)
		{
			calendar.Refresh();
			Application.DoEvents();
		}

		/// <summary>
		/// Calls the protected mouse handler named by what, with a wheel delta of 0; clicks of 2
		/// makes the press a double-click.
		/// </summary>
		static void Mouse(Calendar calendar, string what, MouseButtons button, Point p, int clicks = 1)
		{
			Form.Call(calendar, what, new MouseEventArgs(button, clicks, p.X, p.Y, 0));
		}

		[Fact]
		public void PasteNeedsACopy()
		{
			using (var form = new ClipboardSample.MainForm())
			{
				// With the clipboard emptied, opening the cell menu must leave Paste disabled.
				System.Windows.Forms.Clipboard.Clear();
				Form.Click(form, "_menuCell_Popup");
				Assert.False(Form.Get<MenuItem>(form, "_menuPaste").Enabled);
			}
		}

		[Fact]
		public void MyEventsAreTypedDrawnWithTheirFieldAndShownOnDoubleClick()
		{
			using (var form = new CustomEvents.MainForm())
			{
				form.Show();
				Calendar calendar = Form.Get<Calendar>(form, "_schedule");
				calendar.EnsureVisible(DateTime.Today.AddHours(10));
				calendar.Selection.Set(DateTime.Today.AddHours(14), DateTime.Today.AddHours(15));
				// The lower bound drops the current seconds and the range allows one more second,
				// so the time parsed from CustomField passes even if its text carries no seconds.
				DateTime before = DateTime.Now.AddSeconds(-DateTime.Now.Second);
				Form.Type(calendar, "Typed");
				// The sample starts with one item, so the typed event is second in the list, and
				// it must come out as MyEvent.
				CustomEvents.MyEvent typed = Assert.IsType<CustomEvents.MyEvent>(calendar.Schedule.Items[1]);
				Assert.InRange(DateTime.Parse(typed.CustomField), before.AddSeconds(-1), DateTime.Now);

				Paint(calendar);
				Rectangle bounds = ItemBounds(calendar, calendar.Schedule.Items[0]);
				using (Bitmap image = calendar.CreateImage(true))
				{
					// Six pixels in from the first item's bottom-right corner must be yellow in
					// the rendered image.
					Color corner = image.GetPixel(bounds.Right - 6, bounds.Bottom - 6);
					Assert.Equal(Color.Yellow.ToArgb(), corner.ToArgb());
				}

				string caption = null, message = null;
				Point inside = bounds.Location + new Size(8, 8);
				// The first press and release select the item; the next press with two clicks is
				// the double-click, and its message box is answered by reading its caption and
				// text and closing it with OK.
				Mouse(calendar, "OnMouseDown", MouseButtons.Left, inside);
				Mouse(calendar, "OnMouseUp", MouseButtons.Left, inside);
				Form.Modal(() => Mouse(calendar, "OnMouseDown", MouseButtons.Left, inside, 2), box =>
				{
					caption = box.Text;
					message = Form.Get<string>(box, "msgbox_text");
					box.DialogResult = DialogResult.OK;
				});
				Assert.Equal("Custom Event", caption);
				Assert.Equal("This is my event.\nCool, isn't it?", message);
			}
		}

		[Fact]
		public void TwoViewsShareTheScheduleAndAMoveInOneIsInTheOther()
		{
			using (var form = new MDI.MainForm())
			{
				form.Show();
				Calendar timetable = Form.Get<Calendar>(form, "_schedule");
				Calendar weeks = Form.Get<Calendar>(form, "_calendar");
				int modified = 0;
				timetable.ItemModified += (s, e) => modified++;
				weeks.Selection.Set(DateTime.Today, DateTime.Today);
				Form.Type(weeks, "From the month view");
				timetable.Selection.Set(DateTime.Today.AddHours(1), DateTime.Today.AddHours(2));
				Form.Type(timetable, "From the timetable");
				Assert.Equal(2, weeks.Schedule.Items.Count);
				Assert.Same(weeks.Schedule, timetable.Schedule);

				Item item = timetable.Schedule.Items[1];
				Paint(timetable);
				Rectangle r = ItemBounds(timetable, item);
				// Pressing at the item's corner plus (10, 5) and dragging two cells down moves the
				// 1:00 to 2:00 item to 2:00 to 3:00, so two cells make one hour here, and
				// ItemModified must fire once.
				Point from = r.Location + new Size(10, 5);
				Mouse(timetable, "OnMouseDown", MouseButtons.Left, from);
				Mouse(timetable, "OnMouseMove", MouseButtons.Left, from + new Size(0, timetable.TimetableSettings.CellHeight * 2));
				Mouse(timetable, "OnMouseUp", MouseButtons.Left, from + new Size(0, timetable.TimetableSettings.CellHeight * 2));
				Assert.Equal(DateTime.Today.AddHours(2), item.StartTime);
				Assert.Equal(DateTime.Today.AddHours(3), item.EndTime);
				Assert.Equal(1, modified);
			}
		}

		[Fact]
		public void TheScheduleIsWrittenOnCloseAndReadAtTheNextStart()
		{
			string data = Form.BesideHost("Schedule.dat");
			// Deleting first keeps an earlier run's file from passing the check; finally deletes
			// it again.
			File.Delete(data);
			try
			{
				using (var form = new MinApp.MainForm())
				{
					Calendar calendar = Form.Get<Calendar>(form, "_calendar");
					calendar.Schedule.Items.Add(new Appointment { HeaderText = "Kept", StartTime = DateTime.Today, EndTime = DateTime.Today.AddHours(1) });
					// The closing handler writes the schedule; the second form reads it only when
					// its load handler runs.
					Form.Call(form, "MainForm_Closing", form, new System.ComponentModel.CancelEventArgs());
				}
				using (var form = new MinApp.MainForm())
				{
					Form.Click(form, "MainForm_Load");
					Item kept = Assert.Single(Form.Get<Calendar>(form, "_calendar").Schedule.Items);
					Assert.Equal("Kept", kept.HeaderText);
				}
			}
			finally
			{
				File.Delete(data);
			}
		}

		[Fact]
		public void TheYearViewFollowsTheLeftSelectionAndADoubleClickScrollsTheLeft()
		{
			using (var form = new Sync.MainForm())
			{
				Calendar left = Form.Get<Calendar>(form, "_calendar");
				Calendar year = Form.Get<Calendar>(form, "_year");
				left.Selection.Set(DateTime.Today.AddDays(2), DateTime.Today.AddDays(4));
				Assert.Equal(DateTime.Today.AddDays(2), year.Selection.StartDate);
				Assert.Equal(DateTime.Today.AddDays(4), year.Selection.EndDate);

				// A single click on a date 100 days ahead leaves the left calendar in place; a
				// double click scrolls it to show the date, and the year view's style then starts
				// at the left's first visible date.
				DateTime far = DateTime.Today.AddDays(100);
				Form.Call(form, "_year_DateClick", year, new DateEventArgs(far, MouseButtons.Left, 1, Rectangle.Empty));
				Assert.True(left.GetLastVisibleDate() < far);
				Form.Call(form, "_year_DateClick", year, new DateEventArgs(far, MouseButtons.Left, 2, Rectangle.Empty));
				Assert.InRange(far, left.GetFirstVisibleDate(), left.GetLastVisibleDate());
				Assert.Equal(left.GetFirstVisibleDate(), Form.Get<DateStyle>(form, "_yearFormat").From);
			}
		}
	}
}
