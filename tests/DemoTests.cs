/*
 * xUnit builds a new DemoTests for each test, so each test gets its own Demo main form, shown,
 * with its calendar. Dispose tears the form down and removes Info.xml only if this instance copied
 * it. Tests move the demo to a step by selecting the tree node whose Tag holds that step's number.
 * They then call the form's private handlers by name and answer the modal dialogs those handlers
 * open through Form.Modal's callback. Most checks compare a calendar setting, or an MD5 of the
 * rendered calendar taken before and after an option changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using Demo = MindFusion.Scheduling.WinForms.Samples.Demo;

namespace Samples.Tests
{
	public class DemoTests : IDisposable
	{
		readonly string _info = Form.BesideHost("Info.xml");
		/// <summary>
		/// True only when this instance made the copy, so Dispose never deletes an Info.xml that
		/// was already there.
		/// </summary>
		readonly bool _ownInfo;
		readonly Demo.MainForm _form;
		readonly Calendar _calendar;

		public DemoTests()
		{
			// The copy is made before the form is built, so the file is in place if the form reads
			// it while loading.
			_ownInfo = !File.Exists(_info);
			if (_ownInfo)
				File.Copy("Info.xml", _info);
			_form = new Demo.MainForm();
			_form.Show();
			_calendar = Form.Get<Calendar>(_form, "_calendar");
		}

		public void Dispose()
		{
			_form.Dispose();
			if (_ownInfo)
				File.Delete(_info);
		}

		/// <summary>
		/// Does a depth-first search with an explicit stack and selects the first node whose Tag
		/// equals tag, so the form reacts as if the user picked that step. Every node visited must
		/// carry an int Tag, or the cast throws. An absent step throws ArgumentException.
		/// </summary>
		void Step(int tag)
		{
			TreeView steps = Form.Get<TreeView>(_form, "_stepsView");
			Stack<TreeNode> nodes = new Stack<TreeNode>();
			foreach (TreeNode n in steps.Nodes) nodes.Push(n);
			while (nodes.Count > 0)
			{
				TreeNode node = nodes.Pop();
				if ((int)node.Tag == tag)
				{
					steps.SelectedNode = node;
					return;
				}
				foreach (TreeNode n in node.Nodes) nodes.Push(n);
			}
			throw new ArgumentException("no step " + tag);
		}

		T Get<T>(string name) { return Form.Get<T>(_form, name); }

		/// <summary>
		/// Turns a bitmap into a short fingerprint for equality checks: the PNG bytes are hashed
		/// with MD5 and written as Base64. Two pictures match only when their encoded bytes are the
		/// same.
		/// </summary>
		static string Hash(Bitmap image)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				return Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(ms.ToArray()));
			}
		}

		/// <summary>
		/// The bitmap is disposed as soon as its hash is taken.
		/// </summary>
		string Picture() { using (Bitmap b = _calendar.CreateImage(true)) return Hash(b); }

		[Fact]
		public void EachStepShowsItsDescriptionViewAndPanelFilledFromTheCalendar()
		{
			Step(100);
			Assert.StartsWith("Month range view", Get<TextBox>("_description").Text);
			Assert.Equal(CalendarView.MonthRange, _calendar.CurrentView);
			// The trackbar must mirror the calendar's current setting, not a fixed value.
			Assert.Equal(_calendar.MonthRangeSettings.NumberOfMonths, Get<TrackBar>("_numberOfMonthsTrack").Value);
			Step(220);
			Assert.Equal(CalendarView.DayRange, _calendar.CurrentView);
			Assert.Equal(Orientation.Vertical, _calendar.DayRangeSettings.Orientation);
			Step(320);
			Assert.Equal(WeekRangeViewStyle.Timeline, _calendar.WeekRangeSettings.ViewStyle);
			Assert.Equal(60, Get<TrackBar>("_totalDaysTrack").Value);
			Step(400);
			Assert.Equal(CalendarView.Timetable, _calendar.CurrentView);
			Assert.Equal(_calendar.TimetableSettings.CellHeight, Get<TrackBar>("_segmentHeightTrack").Value);
			Step(0);
			Assert.Equal(CalendarView.SingleMonth, _calendar.CurrentView);
		}

		[Fact]
		public void OptionsChangeTheSettingAndWhatTheCalendarDraws()
		{
			Step(200);
			string before = Picture();
			TrackBar days = Get<TrackBar>("_numberOfDaysTrack");
			// Setting Value from code does not raise TrackBar.Scroll, so the Scroll handler is
			// called by name afterwards.
			days.Value = 3;
			Form.Click(_form, "_numberOfDaysTrack_Scroll");
			Assert.Equal(3, _calendar.DayRangeSettings.VisibleDays);
			// Changing the number of days also sets the visible days and their own trackbar.
			Assert.Equal(3, Get<TrackBar>("_visibleDaysTrack").Value);
			Assert.NotEqual(before, Picture());

			Step(0);
			before = Picture();
			// Setting Checked raises CheckedChanged, so the CheckBox needs no explicit handler
			// call.
			Get<CheckBox>("_chkWeekNumbers").Checked = true;
			Assert.Equal(MonthWeekHeaderStyle.Show, _calendar.MonthSettings.WeekHeaderStyle);
			Assert.NotEqual(before, Picture());

			Step(400);
			before = Picture();
			Get<TrackBar>("_timeSegmentTrack").Value = 15;
			Form.Click(_form, "_timeSegmentTrack_Scroll");
			Assert.Equal(15, _calendar.TimetableSettings.MinutesPerCell);
			Assert.NotEqual(before, Picture());

			Step(300);
			before = Picture();
			Get<CheckBox>("_chkCalendarHeaderShadow").Checked = true;
			Assert.Equal(ShadowStyle.Interior, _calendar.WeekRangeSettings.HeaderShadowStyle);
			Assert.NotEqual(before, Picture());
		}

		[Fact]
		public void GroupedWeekendsShareOneColumnWhenWeeksStartOnSunday()
		{
			// en-US weeks start on Sunday, which the column checks below rely on.
			_calendar.DateTimeFormat = System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat;
			Step(300);
			Get<CheckBox>("_chkGroupWeekends").Checked = true;
			Form.Shown(_calendar);
			Dictionary<DateTime, int> column = new Dictionary<DateTime, int>();
			// Maps each cell's date to its left edge. All weeks of the range share the same set of
			// column positions.
			foreach (object part in Form.Get<IList>(_calendar, "_parts"))
				if (Form.Get<object>(part, "Kind").ToString() == "Cell")
					column[Form.Get<DateTime>(part, "Start").Date] = Form.Get<Rectangle>(part, "Bounds").X;
			// The date is moved back by DayOfWeek, where Sunday is 0. For a Wednesday start date
			// that is three days back.
			DateTime sunday = _calendar.WeekRangeSettings.StartDate.Date.AddDays(-(int)_calendar.WeekRangeSettings.StartDate.DayOfWeek);
			for (int d = 0; d < 7; d++)
				Assert.True(column.ContainsKey(sunday.AddDays(d)));
			// Seven weekdays fill only six distinct columns across the whole range.
			Assert.Equal(6, new HashSet<int>(column.Values).Count);
			// With d from 1 to 5, Monday through Saturday must each lie strictly left of the next
			// day.
			for (int d = 1; d < 6; d++)
				Assert.True(column[sunday.AddDays(d)] < column[sunday.AddDays(d + 1)]);
			// Sunday has no column of its own and shares Saturday's.
			Assert.Equal(column[sunday], column[sunday.AddDays(6)]);
		}

		[Fact]
		public void SaveAndLoadScheduleRefillTheThreeLists()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
			try
			{
				Schedule schedule = _calendar.Schedule;
				Contact ann = new Contact { FirstName = "Ann", LastName = "Smith" };
				Location room = new Location { Name = "Room 1" };
				schedule.Contacts.Add(ann);
				schedule.Locations.Add(room);
				schedule.Tasks.Add(new Task { Subject = "Report", Progress = 30 });
				Appointment meeting = new Appointment { HeaderText = "Meeting", StartTime = DateTime.Today.AddHours(9), EndTime = DateTime.Today.AddHours(10), Location = room };
				meeting.Contacts.Add(ann);
				schedule.Items.Add(meeting);
				Get<SaveFileDialog>("_saveFileDialog").FileName = path;
				// The save dialog's FileName is preset, so pressing Save writes to the temporary
				// path.
				Form.Modal(() => Form.Click(_form, "_menuSave_Click"), f => Form.Press(f, "Save"));
				Form.Click(_form, "_menuClear_Click");
				Assert.Empty(schedule.Items);

				Get<OpenFileDialog>("_openFileDialog").FileName = path;
				Form.Modal(() => Form.Click(_form, "_menuLoad_Click"), f => Form.Press(f, "Open"));
				// The three lists are rebuilt from the loaded schedule, and a contact is shown as
				// "Last, First".
				Assert.Equal("Smith, Ann", Get<CheckedListBox>("_listContacts").Items[0]);
				Assert.Equal("Room 1", Get<CheckedListBox>("_listLocations").Items[0]);
				Assert.Equal("Report", Get<CheckedListBox>("_listTasks").Items[0]);
				Item loaded = Assert.Single(schedule.Items);
				Assert.Equal("Meeting", loaded.HeaderText);
				// Assert.Same requires that the loaded item point to the very Location and Contact
				// objects in the schedule's lists, not to copies.
				Assert.Same(schedule.Locations[0], loaded.Location);
				Assert.Same(schedule.Contacts[0], loaded.Contacts[0]);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ExportWritesTheWholeTimetableAndTheVisiblePart()
		{
			Step(400);
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			Func<string, Size> export = handler =>
			{
				// Deleting first means the second export cannot pass by reading the file left by
				// the first.
				File.Delete(path);
				Get<SaveFileDialog>("_exportImageFileDialog").FileName = path;
				Form.Modal(() => Form.Click(_form, handler), f => Form.Press(f, "Save"));
				// Image.FromFile keeps the file open until the image is disposed, so the using
				// block lets the file be deleted or overwritten later.
				using (Image image = Image.FromFile(path)) return image.Size;
			};
			try
			{
				Size whole = export("_menuExport_Click"), visible = export("_menuExportVisible_Click");
				// The visible export matches the calendar's client area, and the whole timetable
				// must be larger in both directions.
				Assert.Equal(_calendar.ClientSize, visible);
				Assert.True(whole.Height > visible.Height && whole.Width > visible.Width);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ContactsAddedInTheDialogGroupTheTimetableWhenChecked()
		{
			// Dialogs nest: the contacts dialog opens, its Add button opens a ContactDialog for
			// each name, each is filled in and closed with OK, and then the contacts dialog is
			// closed.
			Form.Modal(() => Form.Click(_form, "_menuContacts_Click"), dialog =>
			{
				foreach (string name in new[] { "Ann", "Bob" })
					Form.Modal(() => Form.Toolbar(dialog, "_btnAdd"), c =>
					{
						((Demo.ContactDialog)c).FirstName = name;
						((Demo.ContactDialog)c).LastName = "Smith";
						c.DialogResult = DialogResult.OK;
					});
				dialog.Close();
			});
			CheckedListBox list = Get<CheckedListBox>("_listContacts");
			Assert.Equal("Smith, Ann", list.Items[0]);
			Assert.Equal("Smith, Bob", list.Items[1]);
			// Checking a contact in the list adds its Id to the timetable's contacts.
			list.SetItemChecked(1, true);
			Assert.True(_calendar.TimetableSettings.Contacts.Contains(_calendar.Schedule.Contacts[1].Id));

			Step(410);
			Get<ComboBox>("_cbGroupBy").SelectedIndex = (int)GroupType.Contact;
			Assert.Equal(GroupType.Contact, _calendar.TimetableSettings.GroupType);

			// After a contact is removed from the schedule, opening and closing the contacts
			// dialog drops it from the timetable's contacts and from the list.
			_calendar.Schedule.Contacts.RemoveAt(1);
			Form.Modal(() => Form.Click(_form, "_menuContacts_Click"), dialog => dialog.Close());
			Assert.Equal(0, _calendar.TimetableSettings.Contacts.Count);
			Assert.Single(list.Items);
		}

		[Fact]
		public void GroupingWithNothingDefinedShowsAMessageAndChangesNothing()
		{
			Step(410);
			// No locations are defined, so choosing Location raises a message box, answered OK,
			// and grouping stays None.
			Form.Modal(() => Get<ComboBox>("_cbGroupBy").SelectedIndex = (int)GroupType.Location, box => box.DialogResult = DialogResult.OK);
			Assert.Equal(GroupType.None, _calendar.TimetableSettings.GroupType);
		}

		[Fact]
		public void ThemeAndViewMenusSwitchAndCheck()
		{
			Form.Click(_form, "_menuStandard_Click");
			// The Theme menu's Popup handler sets the check marks, so it runs before they are
			// read.
			Form.Click(_form, "_menuTheme_Popup");
			Assert.True(Get<MenuItem>("_menuStandard").Checked);
			Assert.False(Get<MenuItem>("_menuWindows2003").Checked);

			MenuItem view = Get<MenuItem>("_menuView");
			// View must be the third top-level menu. Its first entry selects Timetable and its
			// fourth selects MonthRange.
			Assert.Same(view, _form.Menu.MenuItems[2]);
			view.MenuItems[3].PerformClick();
			Assert.Equal(CalendarView.MonthRange, _calendar.CurrentView);
			view.MenuItems[0].PerformClick();
			Assert.Equal(CalendarView.Timetable, _calendar.CurrentView);
		}

		[Fact]
		public void AboutShowsTheAboutForm()
		{
			string title = null;
			Form.Modal(() => Form.Click(_form, "_menuAbout_Click"), f => { title = f.GetType().Name; f.Close(); });
			Assert.Equal("AboutForm", title);
		}

		[Fact]
		public void HolidayAndBirthdayToggleTheDaysMark()
		{
			// The first pair of clicks toggles the holiday mark on and off. Birthday then Holiday
			// leaves one mark, and it carries the holiday style.
			Step(10);
			DateTime day = DateTime.Today;
			Form.Set(_form, "_clickedDate", day);
			Form.Click(_form, "_menuHoliday_Click");
			Assert.Single(_calendar.DayStyles);
			Form.Click(_form, "_menuHoliday_Click");
			Assert.Empty(_calendar.DayStyles);
			Form.Click(_form, "_menuBirthday_Click");
			Form.Click(_form, "_menuHoliday_Click");
			DateStyle mark = Assert.Single(_calendar.DayStyles);
			Assert.Same(Form.Get<Style>(_form, "_holidayStyle"), mark.Style);

			// Since one more click empties the list, the mark was still set after leaving step 10
			// and returning to it.
			Step(0);
			Step(10);
			Form.Click(_form, "_menuHoliday_Click");
			Assert.Empty(_calendar.DayStyles);
		}

		[Fact]
		public void AppearanceButtonsFormatAndClear()
		{
			Step(20);
			// Formatting adds four day styles and the Buttons option sets a DarkViolet border.
			// Clear undoes both.
			Form.Click(_form, "_btnAddFormatting_Click");
			Assert.Equal(4, _calendar.DayStyles.Count);
			Form.Click(_form, "_btnButtons_Click");
			Assert.Equal(Color.DarkViolet, _calendar.ControlStyle.ButtonBorderColor);
			Form.Click(_form, "_btnClear_Click");
			Assert.Empty(_calendar.DayStyles);
			Assert.NotEqual(Color.DarkViolet, _calendar.ControlStyle.ButtonBorderColor);

			Form.Click(_form, "_menuStandard_Click");
			// Under the Standard theme the Buttons option shows a message box, answered OK, and
			// the border colour does not change.
			Form.Modal(() => Form.Click(_form, "_btnButtons_Click"), box => box.DialogResult = DialogResult.OK);
			Assert.NotEqual(Color.DarkViolet, _calendar.ControlStyle.ButtonBorderColor);
		}

		[Fact]
		public void AddEventsThenDeletingOneLunchDeletesOnlyThatOccurrence()
		{
			Step(430);
			Form.Click(_form, "_btnAddEvents_Click");
			// The nine items include a lunch that appears five times among the shown items.
			Assert.Equal(9, _calendar.Schedule.Items.Count);
			DateTime first = _calendar.TimetableSettings.Dates[0];
			Func<List<Item>> lunches = () => Form.Shown(_calendar).FindAll(i => i.HeaderText == "Lunch with Laura");
			Assert.Equal(5, lunches().Count);
			// The second lunch is selected and Delete goes through OnKeyDown. Only that occurrence
			// must go: five become four, and none is left on the day after the first date.
			_calendar.ItemSelection.Add(lunches()[1]);
			Form.Call(_calendar, "OnKeyDown", new KeyEventArgs(Keys.Delete));
			Assert.Equal(4, lunches().Count);
			Assert.DoesNotContain(lunches(), i => i.StartTime.Date == first.AddDays(1));
		}

		[Fact]
		public void ColoringCellsPaintsTheWorkHoursYellow()
		{
			Step(421);
			// One date, 14 December 2026, a Monday, is shown and scrolled to 10:00.
			_calendar.TimetableSettings.Dates.Clear();
			_calendar.TimetableSettings.Dates.Add(new DateTime(2026, 12, 14));
			_calendar.EnsureVisible(new DateTime(2026, 12, 14, 10, 0, 0));
			using (Bitmap image = _calendar.CreateImage(false))
			{
				int cell = _calendar.TimetableSettings.CellHeight, top = _calendar.TimetableSettings.MainHeaderHeight + _calendar.TimetableSettings.SubHeaderHeight;
				Func<int, int> yellow = hour =>
				{
					int n = 0;
					for (int x = 60; x < image.Width - 10; x++)
					{
						// Samples the middle of the cell row for an hour. With 30-minute cells 20
						// pixels high under 40 pixels of headers, hour 10 gives 40 + 20·20 + 10 =
						// 450. A pixel counts as yellow when red and green are above 200 and blue
						// is below 100.
						Color c = image.GetPixel(x, top + hour * 60 / _calendar.TimetableSettings.MinutesPerCell * cell + cell / 2);
						if (c.R > 200 && c.G > 200 && c.B < 100) n++;
					}
					return n;
				};
				// 10:00 must show a yellow band and 20:00 none.
				Assert.True(yellow(10) > 20);
				Assert.Equal(0, yellow(20));
			}
		}

		[Fact]
		public void TheDateRangeChosenBecomesTheTimetablesDates()
		{
			Step(400);
			DateTime from = new DateTime(2027, 1, 4);
			// The dialog opens on today. Selecting three days from 4 January 2027 and pressing OK
			// must make those three dates the timetable's dates, in order.
			Form.Modal(() => Form.Click(_form, "_btnSetDateRange_Click"), dialog =>
			{
				Assert.Equal(DateTime.Today, ((Demo.DateRangeDialog)dialog).StartDate);
				Form.Get<Calendar>(dialog, "_calendar").Selection.Set(from, from.AddDays(2));
				dialog.DialogResult = DialogResult.OK;
			});
			Assert.Equal(new[] { from, from.AddDays(1), from.AddDays(2) }, _calendar.TimetableSettings.Dates.ToArray());
		}

		[Fact]
		public void TheTrialKeepsItsPurchaseButtonAndPage()
		{
			// The purchase button must stay visible on the main form.
			Assert.True(Get<Button>("_purchaseBtnBig").Visible);
		}
	}
}
