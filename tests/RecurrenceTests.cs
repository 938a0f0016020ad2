using System;
using System.Collections.Generic;
using MindFusion.Scheduling;
using Xunit;

namespace Samples.Tests
{
	/// <summary>The rules behind RecurrenceForm's patterns and ranges.</summary>
	public class RecurrenceTests
	{
		static List<DateTime> Dates(Recurrence r, DateTime from, int days)
		{
			Appointment a = new Appointment { HeaderText = "r" };
			Schedule s = new Schedule();
			a.Recurrence = r;
			s.Items.Add(a);
			return s.GetItems(from, from.AddDays(days)).ConvertAll(i => i.StartTime.Date);
		}

		[Fact]
		public void MonthlyAndYearlyPatternsPickTheirDays()
		{
			DateTime jan = new DateTime(2027, 1, 1);
			Recurrence lastFriday = new Recurrence { Pattern = RecurrencePattern.Monthly, MonthlyRecurrence = MonthlyRecurrence.OccurrencesOfWeek, Occurrence = Occurrence.Last, Day = DayOfWeekType.Friday, Months = 2, StartDate = jan };
			Assert.Equal(new[] { new DateTime(2027, 1, 29), new DateTime(2027, 3, 26), new DateTime(2027, 5, 28) }, Dates(lastFriday, jan, 150).ToArray());

			Recurrence day31 = new Recurrence { Pattern = RecurrencePattern.Monthly, DayOfMonth = 31, StartDate = jan };
			Assert.Equal(new DateTime(2027, 2, 28), Dates(day31, jan, 60)[1]);

			Recurrence secondWeekday = new Recurrence { Pattern = RecurrencePattern.Yearly, YearlyRecurrence = YearlyRecurrence.OccurrencesOfWeekYearly, Occurrence = Occurrence.Second, Day = DayOfWeekType.WeekDay, MonthOfYear = 5, StartDate = jan };
			Assert.Equal(new[] { new DateTime(2027, 5, 4), new DateTime(2028, 5, 2) }, Dates(secondWeekday, jan, 800).ToArray());
			Assert.Contains("the second weekday of May", secondWeekday.ToString());
		}

		[Fact]
		public void RangesEndByDateOrCountAndExceptionsKeepTheirPlace()
		{
			DateTime start = new DateTime(2027, 3, 1);
			Recurrence byDate = new Recurrence { Days = 3, StartDate = start, RecurrenceEnd = RecurrenceEnd.ByDate, EndDate = start.AddDays(7) };
			Assert.Equal(new[] { start, start.AddDays(3), start.AddDays(6) }, Dates(byDate, start, 30).ToArray());

			Recurrence weekends = new Recurrence { DailyRecurrence = DailyRecurrence.Weekends, StartDate = start, RecurrenceEnd = RecurrenceEnd.AfterOccurrences, NumOccurrences = 3 };
			Assert.Equal(new[] { new DateTime(2027, 3, 6), new DateTime(2027, 3, 7), new DateTime(2027, 3, 13) }, Dates(weekends, start, 30).ToArray());

			Recurrence copy = weekends.Clone();
			Assert.True(copy.SamePatternAs(weekends));
			copy.NumOccurrences = 4;
			Assert.False(copy.SamePatternAs(weekends));
		}

		[Fact]
		public void ARecurringItemKeepsItsPatternAndExceptionsThroughItsFile()
		{
			string path = System.IO.Path.GetTempFileName();
			try
			{
				Schedule schedule = new Schedule();
				Appointment a = new Appointment { HeaderText = "Daily" };
				a.Recurrence = new Recurrence { StartDate = new DateTime(2027, 3, 1), StartHour = 9, EndHour = 10 };
				schedule.Items.Add(a);
				List<Item> shown = schedule.GetItems(new DateTime(2027, 3, 1), new DateTime(2027, 3, 4));
				a.Recurrence.MarkException(shown[0], true);
				shown[1].HeaderText = "Changed";
				a.Recurrence.MarkException(shown[1], false);
				schedule.SaveTo(path, ContentType.Native);
				schedule.LoadFrom(path, ContentType.Native);
				List<Item> loaded = schedule.GetItems(new DateTime(2027, 3, 1), new DateTime(2027, 3, 4));
				Assert.Equal(new[] { "Changed", "Daily" }, loaded.ConvertAll(i => i.HeaderText).ToArray());
				Assert.Equal(new DateTime(2027, 3, 2, 9, 0, 0), loaded[0].StartTime);
			}
			finally
			{
				System.IO.File.Delete(path);
			}
		}
	}
}
