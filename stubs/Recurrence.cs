// Stand-in for the calendar library's recurrence (the real library is not in this repository):
// the patterns, ranges and exceptions that the stock forms and the samples set, computed for real.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MindFusion.Scheduling
{
	public enum RecurrencePattern { Daily, RecursDaily = Daily, Weekly, Monthly, Yearly }
	public enum DailyRecurrence { DaysNoSchedule, DayPeriod = DaysNoSchedule, EveryDay = DaysNoSchedule, Weekdays, Weekends }
	public enum MonthlyRecurrence { Days, OccurrencesOfWeek }
	public enum YearlyRecurrence { DaysYearly, OccurrencesOfWeekYearly }
	public enum Occurrence { First, Second, Third, Fourth, Last }
	public enum DayOfWeekType { Day, WeekDay, WeekendDay, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
	public enum RecurrenceEnd { None, NoEnd = None, AfterOccurrences, EndAfterNumberOfRecurrences = AfterOccurrences, ByDate }

	[Flags]
	public enum DaysOfWeek { None = 0, Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64 }

	/// <summary>
	/// How an item repeats. The occurrences are items of the master's class whose Recurrence is
	/// this one; an exception is an occurrence that was changed or deleted.
	/// </summary>
	public class Recurrence
	{
		// Occurrences made so far, by date, so that a view and its handlers see the same object.
		readonly Dictionary<DateTime, Item> _occurrences = new Dictionary<DateTime, Item>();
		// Changed occurrences by date; a null value marks a deleted one.
		readonly Dictionary<DateTime, Item> _exceptions = new Dictionary<DateTime, Item>();

		public RecurrencePattern Pattern { get; set; }
		public DailyRecurrence DailyRecurrence { get; set; }
		public int Days { get; set; } = 1;
		public int Weeks { get; set; } = 1;
		public DaysOfWeek DaysOfWeek { get; set; }
		public MonthlyRecurrence MonthlyRecurrence { get; set; }
		public int DayOfMonth { get; set; } = 1;
		public int Months { get; set; } = 1;
		public Occurrence Occurrence { get; set; }
		public DayOfWeekType Day { get; set; }
		public YearlyRecurrence YearlyRecurrence { get; set; }
		public int MonthOfYear { get; set; } = 1;
		public DateTime StartDate { get; set; } = DateTime.Today;
		public DateTime EndDate { get; set; } = DateTime.Today;
		public int NumOccurrences { get; set; } = 10;
		public RecurrenceEnd RecurrenceEnd { get; set; }
		public int StartHour { get; set; }
		public int StartMinute { get; set; }
		public int EndHour { get; set; }
		public int EndMinute { get; set; }

		/// <summary>The item that the series repeats.</summary>
		public Item Master { get; internal set; }

		/// <summary>Makes an occurrence an exception: a deleted one vanishes, a changed one keeps its changes.</summary>
		public void MarkException(Item item, bool deleted)
		{
			if (item._master == null || item._master._recurrence != this)
				return;
			_exceptions[item._occurrenceDate] = deleted ? null : item;
			if (!deleted)
				item.RecurrenceState = RecurrenceState.Exception;

		}

		public Recurrence Clone()
		{
			Recurrence r = new Recurrence();
			r.ApplyPattern(this);
			return r;
		}

		int[] PatternValues()
		{
			return new[] { (int)Pattern, (int)DailyRecurrence, Days, Weeks, (int)DaysOfWeek, (int)MonthlyRecurrence, DayOfMonth, Months,
				(int)Occurrence, (int)Day, (int)YearlyRecurrence, MonthOfYear, StartDate.Year, StartDate.DayOfYear, EndDate.Year, EndDate.DayOfYear,
				NumOccurrences, (int)RecurrenceEnd, StartHour, StartMinute, EndHour, EndMinute };
		}

		public bool SamePatternAs(Recurrence other)
		{
			if (other == null)
				return false;
			int[] a = PatternValues(), b = other.PatternValues();
			for (int i = 0; i < a.Length; i++)
				if (a[i] != b[i])
					return false;
			return true;
		}

		/// <summary>Takes the other's pattern and range; the occurrences and exceptions made so far go.</summary>
		public void ApplyPattern(Recurrence other)
		{
			Pattern = other.Pattern; DailyRecurrence = other.DailyRecurrence; Days = other.Days; Weeks = other.Weeks;
			DaysOfWeek = other.DaysOfWeek; MonthlyRecurrence = other.MonthlyRecurrence; DayOfMonth = other.DayOfMonth;
			Months = other.Months; Occurrence = other.Occurrence; Day = other.Day; YearlyRecurrence = other.YearlyRecurrence;
			MonthOfYear = other.MonthOfYear; StartDate = other.StartDate; EndDate = other.EndDate;
			NumOccurrences = other.NumOccurrences; RecurrenceEnd = other.RecurrenceEnd; StartHour = other.StartHour;
			StartMinute = other.StartMinute; EndHour = other.EndHour; EndMinute = other.EndMinute;
			_occurrences.Clear();
			_exceptions.Clear();

		}

		bool IsOccurrenceDay(DateTime date)
		{
			DateTime start = StartDate.Date;
			switch (Pattern)
			{
				case RecurrencePattern.Daily:
					if (DailyRecurrence == DailyRecurrence.Weekdays)
						return !IsWeekend(date);
					if (DailyRecurrence == DailyRecurrence.Weekends)
						return IsWeekend(date);
					return (date - start).Days % Math.Max(1, Days) == 0;
				case RecurrencePattern.Weekly:
					int week = (date - start.AddDays(-(int)start.DayOfWeek)).Days / 7;
					return week % Math.Max(1, Weeks) == 0 && (DaysOfWeek & (DaysOfWeek)(1 << (int)date.DayOfWeek)) != 0;
				case RecurrencePattern.Monthly:
					int month = (date.Year - start.Year) * 12 + date.Month - start.Month;
					if (month % Math.Max(1, Months) != 0)
						return false;
					return MonthlyRecurrence == MonthlyRecurrence.Days ? date.Day == Math.Min(DayOfMonth, DateTime.DaysInMonth(date.Year, date.Month))
						: date == NthDay(date.Year, date.Month);
				default:
					if (date.Month != MonthOfYear)
						return false;
					return YearlyRecurrence == YearlyRecurrence.DaysYearly ? date.Day == Math.Min(DayOfMonth, DateTime.DaysInMonth(date.Year, date.Month))
						: date == NthDay(date.Year, date.Month);
			}
		}

		static bool IsWeekend(DateTime date)
		{
			return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
		}

		/// <summary>The first..fourth or last day of the month that is of the type Day names.</summary>
		DateTime NthDay(int year, int month)
		{
			List<DateTime> days = new List<DateTime>();
			for (int d = 1; d <= DateTime.DaysInMonth(year, month); d++)
			{
				DateTime date = new DateTime(year, month, d);
				if (Day == DayOfWeekType.Day || (Day == DayOfWeekType.WeekDay && !IsWeekend(date)) ||
					(Day == DayOfWeekType.WeekendDay && IsWeekend(date)) || (int)Day - 3 == (int)date.DayOfWeek)
					days.Add(date);
			}
			int index = Occurrence == Occurrence.Last ? days.Count - 1 : Math.Min((int)Occurrence, days.Count - 1);
			return days[index];
		}

		/// <summary>The series' occurrences (deleted ones left out) that overlap from..to.</summary>
		internal List<Item> GetOccurrences(DateTime from, DateTime to)
		{
			List<Item> result = new List<Item>();
			int count = 0;
			for (DateTime date = StartDate.Date; date < to; date = date.AddDays(1))
			{
				if (RecurrenceEnd == RecurrenceEnd.ByDate && date > EndDate.Date)
					break;
				if (RecurrenceEnd == RecurrenceEnd.AfterOccurrences && count >= NumOccurrences)
					break;
				if (!IsOccurrenceDay(date))
					continue;
				count++;
				Item item;
				if (_exceptions.TryGetValue(date, out item))
				{
					if (item != null && item.StartTime < to && item.EndTime >= from)
						result.Add(item);
					continue;
				}
				item = GetOccurrence(date);
				if (item.StartTime < to && item.EndTime >= from)
					result.Add(item);
			}
			return result;
		}

		Item GetOccurrence(DateTime date)
		{
			Item item;
			if (!_occurrences.TryGetValue(date, out item))
			{
				item = (Item)Activator.CreateInstance(Master.GetType());
				item._master = Master;
				item._occurrenceDate = date;
				item.RecurrenceState = RecurrenceState.Occurrence;
				_occurrences[date] = item;
			}
			CopyMaster(item);
			if (Master.AllDayEvent)
			{
				item.StartTime = date;
				item.EndTime = date.AddDays(1);
			}
			else
			{
				item.StartTime = date.AddHours(StartHour).AddMinutes(StartMinute);
				item.EndTime = date.AddHours(EndHour).AddMinutes(EndMinute);
				if (item.EndTime < item.StartTime)
					item.EndTime = item.EndTime.AddDays(1);
			}
			return item;
		}

		void CopyMaster(Item item)
		{
			item.HeaderText = Master.HeaderText;
			item.DescriptionText = Master.DescriptionText;
			item.AllDayEvent = Master.AllDayEvent;
			item.Location = Master.Location;
			item.Reminder = Master.Reminder;
			item.Contacts.Clear();
			foreach (Contact c in Master.Contacts)
				item.Contacts.Add(c);
		}

		public override string ToString()
		{
			CultureInfo ci = CultureInfo.CurrentCulture;
			string what;
			switch (Pattern)
			{
				case RecurrencePattern.Daily:
					what = DailyRecurrence == DailyRecurrence.Weekdays ? "every weekday" :
						DailyRecurrence == DailyRecurrence.Weekends ? "every weekend day" :
						Days == 1 ? "every day" : string.Format("every {0} days", Days);
					break;
				case RecurrencePattern.Weekly:
					List<string> names = new List<string>();
					for (int d = 0; d < 7; d++)
						if ((DaysOfWeek & (DaysOfWeek)(1 << d)) != 0)
							names.Add(ci.DateTimeFormat.DayNames[d]);
					what = (Weeks == 1 ? "every week" : string.Format("every {0} weeks", Weeks)) + " on " + string.Join(", ", names);
					break;
				case RecurrencePattern.Monthly:
					string months = Months == 1 ? "every month" : string.Format("every {0} months", Months);
					what = MonthlyRecurrence == MonthlyRecurrence.Days ? string.Format("day {0} of {1}", DayOfMonth, months)
						: string.Format("the {0} of {1}", DayName(), months);
					break;
				default:
					string month = ci.DateTimeFormat.MonthNames[MonthOfYear - 1];
					what = YearlyRecurrence == YearlyRecurrence.DaysYearly ? string.Format("every {0} {1}", month, DayOfMonth)
						: string.Format("the {0} of {1}", DayName(), month);
					break;
			}
			string range = RecurrenceEnd == RecurrenceEnd.ByDate ? " until " + EndDate.ToShortDateString() :
				RecurrenceEnd == RecurrenceEnd.AfterOccurrences ? string.Format(" for {0} occurrences", NumOccurrences) : "";
			DateTime day = DateTime.Today;
			return string.Format("Occurs {0} effective {1}{2} from {3} to {4}.", what, StartDate.ToShortDateString(), range,
				day.AddHours(StartHour).AddMinutes(StartMinute).ToShortTimeString(), day.AddHours(EndHour).AddMinutes(EndMinute).ToShortTimeString());
		}

		string DayName()
		{
			string[] occurrences = { "first", "second", "third", "fourth", "last" };
			string day = Day == DayOfWeekType.Day ? "day" : Day == DayOfWeekType.WeekDay ? "weekday" :
				Day == DayOfWeekType.WeekendDay ? "weekend day" : CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(int)Day - 3];
			return occurrences[(int)Occurrence] + " " + day;
		}

		/// <summary>The pattern and the exceptions as text, for the item's files.</summary>
		internal string Encode()
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			foreach (int v in PatternValues())
				w.Write(v);
			w.Write(_exceptions.Count);
			foreach (KeyValuePair<DateTime, Item> e in _exceptions)
			{
				w.Write(e.Key.Ticks);
				w.Write(e.Value != null);
				if (e.Value == null)
					continue;
				w.Write(e.Value.HeaderText ?? "");
				w.Write(e.Value.DescriptionText ?? "");
				w.Write(e.Value.StartTime.Ticks);
				w.Write(e.Value.EndTime.Ticks);
			}
			w.Flush();
			return Convert.ToBase64String(ms.ToArray());
		}

		internal static Recurrence Decode(string text, Item master)
		{
			BinaryReader r = new BinaryReader(new MemoryStream(Convert.FromBase64String(text)));
			int[] v = new int[22];
			for (int i = 0; i < v.Length; i++)
				v[i] = r.ReadInt32();
			Recurrence rec = new Recurrence
			{
				Pattern = (RecurrencePattern)v[0], DailyRecurrence = (DailyRecurrence)v[1], Days = v[2], Weeks = v[3],
				DaysOfWeek = (DaysOfWeek)v[4], MonthlyRecurrence = (MonthlyRecurrence)v[5], DayOfMonth = v[6], Months = v[7],
				Occurrence = (Occurrence)v[8], Day = (DayOfWeekType)v[9], YearlyRecurrence = (YearlyRecurrence)v[10], MonthOfYear = v[11],
				StartDate = new DateTime(v[12], 1, 1).AddDays(v[13] - 1), EndDate = new DateTime(v[14], 1, 1).AddDays(v[15] - 1),
				NumOccurrences = v[16], RecurrenceEnd = (RecurrenceEnd)v[17], StartHour = v[18], StartMinute = v[19], EndHour = v[20], EndMinute = v[21],
				Master = master
			};
			for (int n = r.ReadInt32(); n > 0; n--)
			{
				DateTime date = new DateTime(r.ReadInt64());
				Item item = null;
				if (r.ReadBoolean())
				{
					item = rec.GetOccurrence(date);
					item.HeaderText = r.ReadString();
					item.DescriptionText = r.ReadString();
					item.StartTime = new DateTime(r.ReadInt64());
					item.EndTime = new DateTime(r.ReadInt64());
					item.RecurrenceState = RecurrenceState.Exception;
				}
				rec._exceptions[date] = item;
			}
			return rec;
		}
	}
}
