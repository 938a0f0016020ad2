/*
 * Presses each view button through the main form's toolbar handler and checks the calendar's view;
 * the mapping is not by name, for example the yearly button gives MonthRange and the calendar
 * button WeekRange.
 */
using MindFusion.Scheduling.WinForms;
using Xunit;
using MinApp = MindFusion.Scheduling.WinForms.Samples.MinApp;

namespace Samples.Tests
{
	public class MinAppTests
	{
		[Fact]
		public void ToolbarSwitchesTheView()
		{
			using (var form = new MinApp.MainForm())
			{
				Calendar calendar = Form.Get<Calendar>(form, "_calendar");
				Form.Toolbar(form, "_btnMonthly");
				Assert.Equal(CalendarView.SingleMonth, calendar.CurrentView);
				Form.Toolbar(form, "_btnYearly");
				Assert.Equal(CalendarView.MonthRange, calendar.CurrentView);
				Form.Toolbar(form, "_btnWeekly");
				Assert.Equal(CalendarView.DayRange, calendar.CurrentView);
				Form.Toolbar(form, "_btnCalendar");
				Assert.Equal(CalendarView.WeekRange, calendar.CurrentView);
				Form.Toolbar(form, "_btnSchedule");
				Assert.Equal(CalendarView.Timetable, calendar.CurrentView);
			}
		}
	}
}
