// Stand-in for the calendar library's control types (the real library is not in this repository):
// the views, settings, styles and event arguments that the samples use, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Drawing;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms
{
	public enum CalendarView
	{
		SingleMonth, Month = SingleMonth,
		MonthRange, Year = MonthRange,
		DayRange, Week = DayRange,
		WeekRange, Calendar = WeekRange, MonthCalendar = WeekRange, QuarterWeek = WeekRange, WorkWeek = WeekRange,
		Timetable, Day = Timetable
	}

	public enum ThemeType { Standard, Windows2003, Whidbey, Blue, System }
	public enum Theme { Standard, Windows2003, Whidbey, Blue, System }
	public enum ControlAppearance { System, Custom }
	public enum MinuteFormat { Digits, Medium, Explicit, Seconds }
	public enum GroupType { None, Contact, Location, Task }
	public enum MonthWeekHeaderStyle { None, Show }
	public enum WeekRangeHeaderStyle { None, TimePeriod, Days, Upper }
	public enum WeekRangeViewStyle { Calendar, Timeline }
	[Flags] public enum MonthHeaderStyles { None = 0, NavigationButtons = 1, YearNavigation = 2, ShowWeekDays = 4 }
	[Flags] public enum MonthRangeHeaderStyles { None = 0, NavigationButtons = 1, ShowWeekDays = 4 }

	[Flags]
	public enum CustomDrawElements
	{
		None = 0, Items = 1, WeekHeader = 2, DayHeader = 4, Cell = 8, TimetableCell = 16, TimetableColumnHeader = 32,
		TimelineDateCell = 64, TimelineTimeCell = 128, All = 255
	}

	public class CustomDrawArgs : EventArgs
	{
		public CustomDrawElements Element { get; internal set; }
		public int Index { get; internal set; }
		public Rectangle Bounds { get; internal set; }
		public Graphics Graphics { get; internal set; }
		public Style Style { get; internal set; }
		public DateTime Date { get; internal set; }
		public int StartMinute { get; internal set; }
		public int EndMinute { get; internal set; }
	}

	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(Item item) { Item = item; }
		public Item Item { get; private set; }
	}

	public class ItemMouseEventArgs : ItemEventArgs
	{
		public ItemMouseEventArgs(Item item, MouseButtons button, int clicks) : base(item) { Button = button; Clicks = clicks; }
		public MouseButtons Button { get; private set; }
		public int Clicks { get; private set; }
	}

	public class DateEventArgs : EventArgs
	{
		public DateEventArgs(DateTime date, MouseButtons button, int clicks, Rectangle bounds)
		{
			Date = date; Button = button; Clicks = clicks; Bounds = bounds;
		}
		public DateTime Date { get; private set; }
		public MouseButtons Button { get; private set; }
		public int Clicks { get; private set; }
		public Rectangle Bounds { get; private set; }
	}

	public delegate void CustomDraw(object sender, CustomDrawArgs e);
	public delegate void ItemEventHandler(object sender, ItemEventArgs e);
	public delegate void ItemMouseEventHandler(object sender, ItemMouseEventArgs e);
	public delegate void DateEventHandler(object sender, DateEventArgs e);

	/// <summary>
	/// How a part is drawn. Style(string) reads the designer's '|'-separated text: version, font,
	/// text colour, alignment, light and dark border, border width, line colour, fill colour, brush,
	/// then the same for the header; a brush is written s:#AARRGGBB.
	/// </summary>
	public class Style
	{
		public Style() { }

		public Style(string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			string[] f = text.Split('|');
			Func<int, string> at = i => i < f.Length ? f[i] : "";
			Font = ParseFont(at(1)) ?? Font;
			TextColor = ParseColor(at(2));
			BorderColorLight = ParseColor(at(4));
			BorderColorDark = ParseColor(at(5));
			int width;
			if (int.TryParse(at(6), out width)) BorderWidth = width;
			LineColor = ParseColor(at(7));
			FillColor = ParseColor(at(8));
			Brush = ParseBrush(at(9));
			HeaderFont = ParseFont(at(10));
			HeaderTextColor = ParseColor(at(11));
		}

		static Font ParseFont(string s)
		{
			return s.Length == 0 ? null : (Font)new FontConverter().ConvertFromInvariantString(s);
		}

		static Color ParseColor(string s)
		{
			if (s.Length == 0) return Color.Empty;
			if (s.StartsWith("#")) return Color.FromArgb(Convert.ToInt32(s.Substring(1), 16));
			return Color.FromName(s);
		}

		static MindFusion.Drawing.Brush ParseBrush(string s)
		{
			if (!s.StartsWith("s:")) return null;
			return new MindFusion.Drawing.SolidBrush(ParseColor(s.Substring(2)));
		}

		public Font Font { get; set; } = Control.DefaultFont;
		public Color TextColor { get; set; }
		public Color BorderColorLight { get; set; }
		public Color BorderColorDark { get; set; }
		public int BorderWidth { get; set; }
		public Color LineColor { get; set; }
		public Color FillColor { get; set; }
		public MindFusion.Drawing.Brush Brush { get; set; }
		public Font HeaderFont { get; set; }
		public Color HeaderTextColor { get; set; }
		public Image Image { get; set; }
		public ImageAlignment ImageAlignment { get; set; }

		public Style Clone() { return (Style)MemberwiseClone(); }
	}

	/// <summary>A style for the day cells from From to To.</summary>
	public class DateStyle
	{
		public DateTime From { get; set; }
		public DateTime To { get; set; }
		public Style Style { get; set; }
	}

	public class DateStyleCollection : List<DateStyle> { }

	public class DateCollection : List<DateTime> { }

	public class ItemStyleCollection
	{
		readonly Dictionary<Item, Style> _styles = new Dictionary<Item, Style>();
		public Style this[Item item]
		{
			get { Style s; return item != null && _styles.TryGetValue(item, out s) ? s : null; }
			set { _styles[item] = value; }
		}
	}

	public class ItemSelection : List<Item> { }

	/// <summary>The selected cells: from StartDate to EndDate (the last day itself in the day views).</summary>
	public class Selection
	{
		readonly Calendar _owner;
		internal Selection(Calendar owner) { _owner = owner; }

		public DateTime StartDate { get; private set; }
		public DateTime EndDate { get; private set; }
		public Style SelectedElementsStyle { get; set; } = new Style();
		public event EventHandler Changed;

		public void Set(DateTime start, DateTime end)
		{
			if (end < start) { DateTime t = start; start = end; end = t; }
			StartDate = start;
			EndDate = end;
			if (Changed != null) Changed(this, EventArgs.Empty);
			_owner.Invalidate();
		}

		public bool Contains(DateTime date)
		{
			if (StartDate == DateTime.MinValue) return false;
			if (_owner.CurrentView != CalendarView.Timetable)
				return date.Date >= StartDate.Date && date.Date <= EndDate.Date;
			return date >= StartDate && (date < EndDate || date == StartDate);
		}
	}

	/// <summary>The brushes and colours of the buttons and scroll bars drawn under the custom appearance.</summary>
	public class ControlStyle
	{
		public Color ButtonBorderColor { get; set; } = Color.SteelBlue;
		public MindFusion.Drawing.Brush ButtonFillBrush { get; set; } = new MindFusion.Drawing.LinearGradientBrush(Color.White, Color.LightSteelBlue, 90);
		public MindFusion.Drawing.Brush ButtonFillBrushOver { get; set; }
		public MindFusion.Drawing.Brush ButtonFillBrushDown { get; set; }
		public MindFusion.Drawing.Brush HScrollBarBackBrush { get; set; }
		public MindFusion.Drawing.Brush HScrollBarBackBrushDark { get; set; }
		public MindFusion.Drawing.Brush HScrollBarFillBrush { get; set; }
		public MindFusion.Drawing.Brush HScrollBarFillBrushDown { get; set; }
		public MindFusion.Drawing.Brush HScrollBarFillBrushOver { get; set; }
		public MindFusion.Drawing.Brush VScrollBarBackBrush { get; set; }
		public MindFusion.Drawing.Brush VScrollBarBackBrushDark { get; set; }
		public MindFusion.Drawing.Brush VScrollBarFillBrush { get; set; }
		public MindFusion.Drawing.Brush VScrollBarFillBrushDown { get; set; }
		public MindFusion.Drawing.Brush VScrollBarFillBrushOver { get; set; }
	}

	public class ItemSettings
	{
		public Style Style { get; set; } = new Style();
		public Style SelectedItemStyle { get; set; } = new Style();
	}

	public class DaySettings
	{
		public int HeaderSize { get; set; } = 16;
		public Style Style { get; set; } = new Style();
	}

	public class MonthSettings
	{
		public MonthHeaderStyles HeaderStyle { get; set; } = MonthHeaderStyles.NavigationButtons;
		public bool ShowDayOfWeek { get; set; } = true;
		public MonthWeekHeaderStyle WeekHeaderStyle { get; set; }
		public ShadowStyle HeaderShadowStyle { get; set; }
		public int MainHeaderHeight { get; set; } = 22;
		public int SubHeaderHeight { get; set; } = 18;
		public int WeekNumbersHeaderWidth { get; set; } = 20;
		public Style Style { get; set; } = new Style();
		public Style PaddingDaysStyle { get; set; } = new Style();
	}

	public class MonthRangeSettings
	{
		public MonthRangeHeaderStyles HeaderStyle { get; set; } = MonthRangeHeaderStyles.NavigationButtons;
		public int NumberOfMonths { get; set; } = 12;
		public int MonthsPerRow { get; set; } = 4;
		public int Rows { get; set; } = 3;
		public Style Style { get; set; } = new Style();
	}

	public class DayRangeSettings
	{
		public ShadowStyle HeaderShadowStyle { get; set; }
		public int HeaderSize { get; set; } = 20;
		public int NumberOfDays { get; set; } = 7;
		public int VisibleDays { get; set; } = 7;
		public Orientation Orientation { get; set; } = Orientation.Horizontal;
		public Style Style { get; set; } = new Style();
	}

	public class WeekRangeSettings
	{
		public DateTime StartDate { get; set; } = DateTime.Today;
		public DateTime EndDate { get; set; } = DateTime.Today.AddDays(30);
		public int VisibleRows { get; set; } = 4;
		public WeekRangeHeaderStyle HeaderStyle { get; set; } = WeekRangeHeaderStyle.TimePeriod;
		public bool ShowDayOfWeek { get; set; } = true;
		public ShadowStyle HeaderShadowStyle { get; set; }
		public bool GroupWeekends { get; set; }
		public int TimePeriodHeaderHeight { get; set; } = 20;
		public int DayNamesHeaderHeight { get; set; } = 18;
		public WeekRangeViewStyle ViewStyle { get; set; }
		public Style Style { get; set; } = new Style();
	}

	public class TimetableSettings
	{
		public DateCollection Dates { get; private set; } = new DateCollection { DateTime.Today };
		public int VisibleColumns { get; set; } = 3;
		public int SecondTimeZoneOffset { get; set; }
		public int MainHeaderHeight { get; set; } = 20;
		public int SubHeaderHeight { get; set; } = 20;
		public ShadowStyle HeaderShadowStyle { get; set; }
		public int TimelineWidth { get; set; } = 50;
		public bool ShowSecondTimeZone { get; set; }
		public bool ShowCurrentTime { get; set; }
		public bool ShowNavigationButtons { get; set; }
		public int MinutesPerCell { get; set; } = 30;
		public int CellHeight { get; set; } = 20;
		public GroupType GroupType { get; set; }
		public ContactCollection Contacts { get; private set; } = new ContactCollection();
		public LocationCollection Locations { get; private set; } = new LocationCollection();
		public TaskCollection Tasks { get; private set; } = new TaskCollection();
		public int WorkTimeStartHour { get; set; } = 8;
		public int WorkTimeEndHour { get; set; } = 17;
		public MinuteFormat MinuteFormat { get; set; }
		public MindFusion.Drawing.Brush DayHeaderBrush { get; set; }
		public Style Style { get; set; } = new Style();
		public Style CellStyle { get; set; } = new Style();
		public Style WorkTimeCellStyle { get; set; } = new Style();
		public Style TimelineStyle { get; set; } = new Style();
	}

	/// <summary>A plain about box: the Demo finds it by name in this assembly.</summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Text = "About";
			ClientSize = new Size(300, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			Label label = new Label { Text = "Calendar control: the stand-in for the scheduling library.", Location = new Point(12, 12), Size = new Size(276, 40) };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(112, 70) };
			Controls.Add(label);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}

namespace MindFusion.Scheduling
{
	public class RecurringItemConfirmEventArgs : EventArgs
	{
		public RecurringItemConfirmEventArgs(Item item) { Item = item; }
		public Item Item { get; private set; }
		public bool ConfirmOccurrence { get; set; }
		public bool ConfirmAll { get; set; }
	}

	public delegate void RecurringItemConfirmEventHandler(object sender, RecurringItemConfirmEventArgs e);
}
