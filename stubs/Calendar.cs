// Stand-in for the calendar library's Calendar control (the real library is not in this
// repository). Not a copy of any real control's look: plain rectangles and text, laid out for the
// five views, with the input that the samples rely on. Written from the samples' own calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using MindFusion.Drawing;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms
{
	public class Calendar : Control, ISupportInitialize
	{
		enum PartKind { Cell, TimeCell, MonthHeader, Nav }

		/// <summary>A clickable part of the last layout: a day or time cell, the month header or a navigation button.</summary>
		class Part
		{
			public PartKind Kind;
			public Rectangle Bounds;
			public DateTime Start, End;
			public int Step;
		}

		class ItemPart
		{
			public Item Item;
			public Rectangle Bounds;
		}

		Schedule _schedule;
		CalendarView _view;
		ThemeType _theme = ThemeType.Standard;
		DateTime _displayDate = DateTime.Today;
		List<Part> _parts = new List<Part>();
		List<ItemPart> _itemParts = new List<ItemPart>();
		int _scrollX, _scrollY, _maxX, _maxY, _visibleCells = 10;
		int _initCount;
		readonly VScrollBar _vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
		readonly HScrollBar _hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
		TextBox _editBox;
		Item _dragItem;
		Part _dragFrom, _selectFrom;
		Point _downPoint;
		DateTime _lastDown;
		bool _dragging;

		public Calendar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			TabStop = true;
			Selection = new Selection(this);
			Schedule = new Schedule();
			Controls.Add(_vScroll);
			Controls.Add(_hScroll);
			_vScroll.ValueChanged += (s, e) => ScrollTo(_scrollX, _vScroll.Value);
			_hScroll.ValueChanged += (s, e) => ScrollTo(_hScroll.Value, _scrollY);
			EventHandler repaint = (s, e) => Invalidate();
			TimetableSettings.Contacts.Changed += repaint;
			TimetableSettings.Locations.Changed += repaint;
			TimetableSettings.Tasks.Changed += repaint;
		}

		#region Properties

		/// <summary>The schedule shown; two calendars may share one.</summary>
		public Schedule Schedule
		{
			get { return _schedule; }
			set
			{
				if (_schedule != null) _schedule.Changed -= OnScheduleChanged;
				_schedule = value;
				if (_schedule != null) _schedule.Changed += OnScheduleChanged;
				Invalidate();
			}
		}

		void OnScheduleChanged(object sender, EventArgs e) { Invalidate(); }

		public CalendarView CurrentView
		{
			get { return _view; }
			set
			{
				if (_view != value)
					_scrollX = _scrollY = 0;
				_view = value;
				CancelEdit();
				Invalidate();
			}
		}

		public DateTime DisplayDate
		{
			get { return _displayDate; }
			set { _displayDate = value; Invalidate(); }
		}

		public ThemeType Theme
		{
			get { return _theme; }
			set
			{
				_theme = value;
				ControlAppearance = value == ThemeType.Standard || value == ThemeType.System ? ControlAppearance.System : ControlAppearance.Custom;
				Invalidate();
			}
		}

		public void ApplyTheme(Theme theme) { Theme = (ThemeType)theme; }

		public ControlAppearance ControlAppearance { get; set; }
		public ControlStyle ControlStyle { get; private set; } = new ControlStyle();
		public DateTimeFormatInfo DateTimeFormat { get; set; }
		public Type InteractiveItemType { get; set; } = typeof(Appointment);
		public CustomDrawElements CustomDraw { get; set; }
		public ImageList ImageList { get; set; }
		public bool AllowInplaceEdit { get; set; } = true;
		public ItemStyleCollection ItemStyles { get; private set; } = new ItemStyleCollection();
		public DateStyleCollection DayStyles { get; private set; } = new DateStyleCollection();
		public Selection Selection { get; private set; }
		public ItemSelection ItemSelection { get; private set; } = new ItemSelection();
		public ItemSettings ItemSettings { get; private set; } = new ItemSettings();
		public DaySettings DaySettings { get; private set; } = new DaySettings();
		public MonthSettings MonthSettings { get; private set; } = new MonthSettings();
		public MonthRangeSettings MonthRangeSettings { get; private set; } = new MonthRangeSettings();
		public DayRangeSettings DayRangeSettings { get; private set; } = new DayRangeSettings();
		public WeekRangeSettings WeekRangeSettings { get; private set; } = new WeekRangeSettings();
		public TimetableSettings TimetableSettings { get; private set; } = new TimetableSettings();
		/// <summary>
		/// Except for ItemMoveCursor, these cursor properties are only stored in this stub and
		/// nothing here reads them. ItemMoveCursor is shown only after a left-button drag of an
		/// item has moved more than 4 pixels, and it falls back to Cursors.SizeAll when null. The
		/// library's Calendar shows its cursors while the pointer rests over the part or item that
		/// they name, such as a column edge, the hidden-items marker or an item's resize edge.
		/// </summary>
		public Cursor ColumnResizeCursor { get; set; }
		public Cursor HiddenItemsCursor { get; set; }
		public Cursor ItemDragCursor { get; set; }
		public Cursor ItemHResizeCursor { get; set; }
		public Cursor ItemMoveCursor { get; set; }
		public Cursor ItemNoDragCursor { get; set; }
		public Cursor ItemVResizeCursor { get; set; }

		/// <summary>The scrolled columns (X) and rows or time cells (Y) of the current view.</summary>
		public Point ScrollPosition
		{
			get { return new Point(_scrollX, _scrollY); }
			set { ScrollTo(value.X, value.Y); }
		}

		#endregion

		#region Events

		public event ItemMouseEventHandler ItemClick;
		public event DateEventHandler DateClick;
		public event DateEventHandler MonthHeaderClick;
		public event CustomDraw Draw;
		public event RecurringItemConfirmEventHandler RecurringItemDeleting;
		public event ItemEventHandler ItemInplaceEdited;
		public event ItemEventHandler ItemModified;
		public event EventHandler Scroll;

		#endregion

		public void BeginInit() { _initCount++; }

		public void EndInit()
		{
			if (_initCount > 0 && --_initCount == 0)
				Invalidate();
		}

		public void ResetDrag()
		{
			_dragItem = null;
			_dragging = false;
		}

		#region Visible dates and scrolling

		DateTimeFormatInfo Format { get { return DateTimeFormat ?? CultureInfo.CurrentCulture.DateTimeFormat; } }

		/// <summary>The rows of the week range, one a week from the week of StartDate to EndDate.</summary>
		int WeekCount { get { return Math.Max(1, (WeekRangeSettings.EndDate.Date - WeekStart(WeekRangeSettings.StartDate)).Days / 7 + 1); } }

		int MonthRangeRowCount
		{
			get
			{
				int perRow = Math.Max(1, MonthRangeSettings.MonthsPerRow);
				return (Math.Max(1, MonthRangeSettings.NumberOfMonths) + perRow - 1) / perRow;
			}
		}

		int CellsPerDay { get { return 1439 / Math.Max(1, TimetableSettings.MinutesPerCell) + 1; } }

		/// <summary>The timeline's width, twice over with the second time zone.</summary>
		int TimelineWidth { get { return Math.Max(1, TimetableSettings.TimelineWidth) * (TimetableSettings.ShowSecondTimeZone ? 2 : 1); } }

		/// <summary>A font that fits a small cell (the month range's days and day names).</summary>
		Font SmallFont(float height, float width, FontStyle style)
		{
			return new Font(Font.FontFamily, Math.Max(5, Math.Min(height * 0.7f, width * 0.45f)), style, GraphicsUnit.Pixel);
		}

		DateTime WeekStart(DateTime date)
		{
			DateTimeFormatInfo f = Format;
			int diff = ((int)date.DayOfWeek - (int)f.FirstDayOfWeek + 7) % 7;
			return date.Date.AddDays(-diff);
		}

		int WeekRows { get { return WeekRangeSettings.ViewStyle == WeekRangeViewStyle.Timeline ? 1 : Math.Max(1, WeekRangeSettings.VisibleRows); } }

		public DateTime GetFirstVisibleDate()
		{
			switch (_view)
			{
				case CalendarView.SingleMonth: return WeekStart(new DateTime(_displayDate.Year, _displayDate.Month, 1));
				case CalendarView.MonthRange: return new DateTime(_displayDate.Year, _displayDate.Month, 1).AddMonths(_scrollY * Math.Max(1, MonthRangeSettings.MonthsPerRow));
				case CalendarView.DayRange: return _displayDate.Date.AddDays(_scrollX + _scrollY);
				case CalendarView.WeekRange: return WeekStart(WeekRangeSettings.StartDate).AddDays(7 * _scrollY);
				default:
					DateCollection dates = TimetableSettings.Dates;
					return dates.Count == 0 ? _displayDate.Date : dates[Math.Min(_scrollX, dates.Count - 1)].Date;
			}
		}

		public DateTime GetLastVisibleDate()
		{
			DateTime first = GetFirstVisibleDate();
			switch (_view)
			{
				case CalendarView.SingleMonth: return first.AddDays(41);
				case CalendarView.MonthRange:
					int months = Math.Min(MonthRangeSettings.NumberOfMonths, Math.Max(1, MonthRangeSettings.MonthsPerRow) * Math.Max(1, MonthRangeSettings.Rows));
					return first.AddMonths(months).AddDays(-1);
				case CalendarView.DayRange: return first.AddDays(Math.Max(1, Math.Min(DayRangeSettings.VisibleDays, DayRangeSettings.NumberOfDays)) - 1);
				case CalendarView.WeekRange: return first.AddDays(7 * WeekRows - 1);
				default:
					DateCollection dates = TimetableSettings.Dates;
					return dates.Count == 0 ? first : dates[Math.Min(_scrollX + Math.Max(1, TimetableSettings.VisibleColumns) - 1, dates.Count - 1)].Date;
			}
		}

		/// <summary>Scrolls or moves the display so that the date (and, in the timetable, its time) is on screen.</summary>
		public void EnsureVisible(DateTime date)
		{
			switch (_view)
			{
				case CalendarView.SingleMonth:
				case CalendarView.MonthRange:
					if (date.Date < GetFirstVisibleDate() || date.Date > GetLastVisibleDate())
						DisplayDate = date.Date;
					break;
				case CalendarView.DayRange:
					int day = (date.Date - _displayDate.Date).Days, visible = Math.Max(1, DayRangeSettings.VisibleDays);
					if (day < 0 || day >= DayRangeSettings.NumberOfDays) { DisplayDate = date.Date; ScrollTo(0, 0); }
					else
					{
						// ScrollTo keeps the value on the axis of the day range's orientation.
						int first = EnsureIn(day, _scrollX + _scrollY, visible);
						ScrollTo(first, first);
					}
					break;
				case CalendarView.WeekRange:
					int row = (date.Date - WeekStart(WeekRangeSettings.StartDate)).Days / 7;
					ScrollTo(_scrollX, EnsureIn(row, _scrollY, WeekRows));
					break;
				default:
					int column = TimetableSettings.Dates.FindIndex(d => d.Date == date.Date);
					int cell = (int)date.TimeOfDay.TotalMinutes / Math.Max(1, TimetableSettings.MinutesPerCell);
					ScrollTo(column < 0 ? _scrollX : EnsureIn(column, _scrollX, Math.Max(1, TimetableSettings.VisibleColumns)), EnsureIn(cell, _scrollY, _visibleCells));
					break;
			}
		}

		static int EnsureIn(int index, int first, int count)
		{
			if (index < first) return Math.Max(0, index);
			if (index >= first + count) return index - count + 1;
			return first;
		}

		void ScrollTo(int x, int y)
		{
			x = Math.Max(0, x);
			y = Math.Max(0, y);
			if (_view == CalendarView.DayRange)
			{
				if (DayRangeSettings.Orientation == Orientation.Horizontal) y = 0; else x = 0;
			}
			if (x == _scrollX && y == _scrollY)
				return;
			_scrollX = x;
			_scrollY = y;
			if (_hScroll.Visible && x <= _hScroll.Maximum) _hScroll.Value = x;
			if (_vScroll.Visible && y <= _vScroll.Maximum) _vScroll.Value = y;
			Invalidate();
			if (Scroll != null)
				Scroll(this, EventArgs.Empty);
		}

		#endregion

		#region Layout and drawing

		Graphics _g;
		bool _full;

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_initCount > 0)
				return;
			Rectangle area = ClientRectangle;
			if (_vScroll.Visible) area.Width -= _vScroll.Width;
			if (_hScroll.Visible) area.Height -= _hScroll.Height;
			Render(e.Graphics, area, false);
			UpdateScrollBar(_vScroll, _maxY, _scrollY);
			UpdateScrollBar(_hScroll, _maxX, _scrollX);
		}

		void UpdateScrollBar(ScrollBar bar, int max, int value)
		{
			bool show = max > 0;
			if (bar.Visible != show)
			{
				bar.Visible = show;
				Invalidate();
			}
			if (!show) return;
			if (bar.Maximum != max + bar.LargeChange - 1) bar.Maximum = max + bar.LargeChange - 1;
			if (bar.Value != Math.Min(value, max)) bar.Value = Math.Min(value, max);
		}

		/// <summary>Lays out and draws the current view into the bounds; full draws every row and column.</summary>
		void Render(Graphics g, Rectangle bounds, bool full)
		{
			_g = g;
			_full = full;
			_parts = new List<Part>();
			_itemParts = new List<ItemPart>();
			_maxX = _maxY = 0;
			g.FillRectangle(Brushes.White, bounds);
			if (bounds.Width < 10 || bounds.Height < 10)
				return;
			switch (_view)
			{
				case CalendarView.SingleMonth: RenderMonth(bounds); break;
				case CalendarView.MonthRange: RenderMonthRange(bounds); break;
				case CalendarView.DayRange: RenderDayRange(bounds); break;
				case CalendarView.WeekRange: RenderWeekRange(bounds); break;
				default: RenderTimetable(bounds); break;
			}
		}

		Color HeaderColor
		{
			get
			{
				switch (_theme)
				{
					case ThemeType.Windows2003: return Color.FromArgb(158, 190, 245);
					case ThemeType.Whidbey: return Color.FromArgb(236, 233, 216);
					case ThemeType.Blue: return Color.LightSteelBlue;
					default: return SystemColors.Control;
				}
			}
		}

		void FillBrush(MindFusion.Drawing.Brush brush, Color fallback, Rectangle r)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			if (brush == null)
			{
				using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(fallback)) _g.FillRectangle(b, r);
				return;
			}
			using (System.Drawing.Brush b = brush.CreateGdiBrush(r)) _g.FillRectangle(b, r);
		}

		void Frame(Rectangle r, Color color)
		{
			using (Pen p = new Pen(color.IsEmpty ? Color.DarkGray : color)) _g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
		}

		void DrawText(string text, Font font, Color color, Rectangle r, ContentAlignment align)
		{
			StringFormat f = new StringFormat { Trimming = StringTrimming.EllipsisCharacter };
			int col = (int)Math.Log((int)align, 2) % 4, row = (int)Math.Log((int)align, 2) / 4;
			f.Alignment = col == 0 ? StringAlignment.Near : col == 1 ? StringAlignment.Center : StringAlignment.Far;
			f.LineAlignment = row == 0 ? StringAlignment.Near : row == 1 ? StringAlignment.Center : StringAlignment.Far;
			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(color.IsEmpty ? Color.Black : color))
				_g.DrawString(text, font ?? Font, b, r, f);
		}

		void Header(string text, Rectangle r, Style style, CustomDrawElements element, int index, DateTime date)
		{
			FillBrush(null, HeaderColor, r);
			Frame(r, Color.Gray);
			HeaderShadow(r);
			DrawText(text, style == null ? null : style.HeaderFont, style == null ? Color.Empty : style.HeaderTextColor, r, ContentAlignment.MiddleCenter);
			RaiseDraw(element, index, r, style, date, 0, 0);
		}

		/// <summary>A darker band along a header's bottom and right edges where the view's HeaderShadowStyle asks for one.</summary>
		void HeaderShadow(Rectangle r)
		{
			ShadowStyle shadow = _view == CalendarView.SingleMonth ? MonthSettings.HeaderShadowStyle : _view == CalendarView.DayRange ? DayRangeSettings.HeaderShadowStyle
				: _view == CalendarView.WeekRange ? WeekRangeSettings.HeaderShadowStyle : _view == CalendarView.Timetable ? TimetableSettings.HeaderShadowStyle : ShadowStyle.None;
			if (shadow == ShadowStyle.None) return;
			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(Color.FromArgb(90, Color.Black)))
			{
				_g.FillRectangle(b, r.X + 2, r.Bottom - 3, r.Width - 2, 3);
				_g.FillRectangle(b, r.Right - 3, r.Y + 2, 3, r.Height - 5);
			}
		}

		/// <summary>A day's column in the week range: its place in the week, or with grouped weekends one column per weekday and the last for Saturday and Sunday.</summary>
		int WeekColumn(DayOfWeek day)
		{
			int first = (int)Format.FirstDayOfWeek, place = ((int)day - first + 7) % 7;
			if (!WeekRangeSettings.GroupWeekends) return place;
			if (day == DayOfWeek.Saturday || day == DayOfWeek.Sunday) return 5;
			return place - ((6 - first + 7) % 7 < place ? 1 : 0) - ((7 - first) % 7 < place ? 1 : 0);
		}

		void RaiseDraw(CustomDrawElements element, int index, Rectangle r, Style style, DateTime date, int startMinute, int endMinute)
		{
			if (Draw == null || (CustomDraw & element) == 0) return;
			Draw(this, new CustomDrawArgs { Element = element, Index = index, Bounds = r, Graphics = _g, Style = style ?? new Style(), Date = date, StartMinute = startMinute, EndMinute = endMinute });
		}

		void NavButton(Rectangle r, string text, int step)
		{
			if (ControlAppearance == ControlAppearance.Custom)
			{
				FillBrush(ControlStyle.ButtonFillBrush, Color.White, r);
				Frame(r, ControlStyle.ButtonBorderColor);
			}
			else
			{
				ControlPaint.DrawButton(_g, r, ButtonState.Normal);
			}
			DrawText(text, null, Color.Black, r, ContentAlignment.MiddleCenter);
			_parts.Add(new Part { Kind = PartKind.Nav, Bounds = r, Step = step });
		}

		string DayName(int dayOfWeek, bool shortest)
		{
			DateTimeFormatInfo f = Format;
			return shortest ? f.ShortestDayNames[dayOfWeek] : f.AbbreviatedDayNames[dayOfWeek];
		}

		/// <summary>The style of a day cell: the base, then each day style that covers the date.</summary>
		Style DayStyleFor(DateTime date, Style baseStyle)
		{
			Style style = baseStyle;
			foreach (DateStyle ds in DayStyles)
				if (ds.Style != null && date.Date >= ds.From.Date && date.Date <= ds.To.Date)
					style = ds.Style;
			return style;
		}

		/// <summary>Draws a day cell: its header, its image, the list of its items, and registers it.</summary>
		void DayCell(Rectangle r, DateTime date, int index, bool padding, int headerSize, string headerText, bool listItems)
		{
			Style style = DayStyleFor(date, padding ? MonthSettings.PaddingDaysStyle : DaySettings.Style);
			bool selected = Selection.Contains(date);
			FillBrush(style.Brush, padding ? Color.FromArgb(240, 240, 240) : selected ? Color.FromArgb(200, 220, 250) : (style.FillColor.IsEmpty ? Color.White : style.FillColor), r);
			if (selected && style.Brush != null)
				using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(Color.FromArgb(90, SystemColors.Highlight))) _g.FillRectangle(b, r);
			if (listItems || style.BorderWidth > 0)
				using (Pen p = new Pen(style.BorderColorDark.IsEmpty ? Color.Silver : style.BorderColorDark, Math.Max(1, style.BorderWidth)))
					_g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
			Rectangle header = new Rectangle(r.X + 2, r.Y + 1, r.Width - 4, Math.Min(headerSize, r.Height));
			if (listItems)
				DrawText(headerText, style.HeaderFont, padding ? Color.Gray : style.HeaderTextColor, header, ContentAlignment.TopLeft);
			if (style.Image != null)
				DrawAligned(style.Image, r, style.ImageAlignment);
			if (listItems)
			{
				int y = r.Y + headerSize, h = Font.Height + 2;
				foreach (Item item in ItemsOn(date))
				{
					if (y + h > r.Bottom) { DrawText("...", null, Color.Gray, new Rectangle(r.Right - 16, r.Bottom - h, 14, h), ContentAlignment.BottomRight); break; }
					string time = item.AllDayEvent ? "" : item.StartTime.ToShortTimeString() + " ";
					DrawItem(item, new Rectangle(r.X + 2, y, r.Width - 4, h), time + item.HeaderText);
					y += h + 1;
				}
			}
			else
			{
				// A small cell (the month range) shows its day number in a font that fits, bold when it has items.
				using (Font small = SmallFont(r.Height, r.Width, ItemsOn(date).Count > 0 ? FontStyle.Bold : FontStyle.Regular))
					DrawText(headerText, small, style.HeaderTextColor, r, ContentAlignment.MiddleCenter);
			}
			RaiseDraw(CustomDrawElements.Cell, index, r, style, date, 0, 1440);
			_parts.Add(new Part { Kind = PartKind.Cell, Bounds = r, Start = date.Date, End = date.Date.AddDays(1) });
		}

		void DrawAligned(Image image, Rectangle r, ImageAlignment align)
		{
			int col = (int)align % 3, row = (int)align / 3;
			int x = col == 0 ? r.X + 2 : col == 1 ? r.X + (r.Width - image.Width) / 2 : r.Right - image.Width - 2;
			int y = row == 0 ? r.Y + 2 : row == 1 ? r.Y + (r.Height - image.Height) / 2 : r.Bottom - image.Height - 2;
			_g.DrawImage(image, x, y, image.Width, image.Height);
		}

		List<Item> ItemsOn(DateTime date)
		{
			return _schedule.GetItems(date.Date, date.Date.AddDays(1));
		}

		/// <summary>Draws an item in its style (the item's own, its series', or the settings'), and registers it.</summary>
		void DrawItem(Item item, Rectangle r, string text)
		{
			Item master = item.Recurrence != null ? item.Recurrence.Master : item;
			Style style = ItemStyles[item] ?? ItemStyles[master] ?? ItemSettings.Style;
			bool selected = ItemSelection.Contains(item);
			if (selected) style = ItemSettings.SelectedItemStyle.Brush != null ? ItemSettings.SelectedItemStyle : style;
			FillBrush(style.Brush, Color.FromArgb(255, 255, 245), r);
			using (System.Drawing.SolidBrush bar = new System.Drawing.SolidBrush(style.FillColor.IsEmpty ? Color.SteelBlue : style.FillColor))
				_g.FillRectangle(bar, r.X, r.Y, Math.Min(4, r.Width), r.Height);
			Frame(r, selected ? Color.Black : style.BorderColorDark.IsEmpty ? Color.Gray : style.BorderColorDark);
			if (selected)
				Frame(Rectangle.Inflate(r, -1, -1), Color.Black);
			DrawText(text, style.Font, style.TextColor, new Rectangle(r.X + 5, r.Y + 1, r.Width - 6, r.Height - 2), ContentAlignment.TopLeft);
			RaiseDraw(CustomDrawElements.Items, _schedule.Items.IndexOf(master), r, style, item.StartTime.Date, 0, 0);
			_itemParts.Add(new ItemPart { Item = item, Bounds = r });
		}

		void RenderMonth(Rectangle b)
		{
			MonthSettings ms = MonthSettings;
			DateTime month = new DateTime(_displayDate.Year, _displayDate.Month, 1);
			DateTimeFormatInfo f = Format;
			Rectangle header = new Rectangle(b.X, b.Y, b.Width, ms.MainHeaderHeight);
			Header(month.ToString("MMMM yyyy", f), header, ms.Style, CustomDrawElements.None, 0, month);
			_parts.Add(new Part { Kind = PartKind.MonthHeader, Bounds = header, Start = month });
			int bw = Math.Min(24, header.Height);
			if ((ms.HeaderStyle & MonthHeaderStyles.NavigationButtons) != 0 && header.Height > 4)
			{
				NavButton(new Rectangle(header.X + bw + 2, header.Y + 1, bw, header.Height - 2), "<", -1);
				NavButton(new Rectangle(header.Right - 2 * bw - 2, header.Y + 1, bw, header.Height - 2), ">", 1);
			}
			if ((ms.HeaderStyle & MonthHeaderStyles.YearNavigation) != 0 && header.Height > 4)
			{
				NavButton(new Rectangle(header.X + 1, header.Y + 1, bw, header.Height - 2), "<<", -12);
				NavButton(new Rectangle(header.Right - bw - 1, header.Y + 1, bw, header.Height - 2), ">>", 12);
			}
			int left = b.X + (ms.WeekHeaderStyle == MonthWeekHeaderStyle.Show ? ms.WeekNumbersHeaderWidth : 0);
			int top = header.Bottom;
			DateTime first = WeekStart(month);
			float cw = (b.Right - left) / 7f;
			if (ms.ShowDayOfWeek)
			{
				for (int i = 0; i < 7; i++)
					Header(DayName(((int)f.FirstDayOfWeek + i) % 7, false), new Rectangle(left + (int)(i * cw), top, (int)((i + 1) * cw) - (int)(i * cw), ms.SubHeaderHeight), ms.Style, CustomDrawElements.WeekHeader, i, first.AddDays(i));
				top += ms.SubHeaderHeight;
			}
			float rh = (b.Bottom - top) / 6f;
			for (int row = 0; row < 6; row++)
			{
				int y = top + (int)(row * rh), h = (int)((row + 1) * rh) - (int)(row * rh);
				if (ms.WeekHeaderStyle == MonthWeekHeaderStyle.Show)
					Header(f.Calendar.GetWeekOfYear(first.AddDays(row * 7), f.CalendarWeekRule, f.FirstDayOfWeek).ToString(), new Rectangle(b.X, y, left - b.X, h), ms.Style, CustomDrawElements.DayHeader, row, first.AddDays(row * 7));
				for (int col = 0; col < 7; col++)
				{
					DateTime date = first.AddDays(row * 7 + col);
					Rectangle r = new Rectangle(left + (int)(col * cw), y, (int)((col + 1) * cw) - (int)(col * cw), h);
					DayCell(r, date, row * 7 + col, date.Month != month.Month, DaySettings.HeaderSize, date.Day.ToString(), true);
				}
			}
		}

		void RenderMonthRange(Rectangle b)
		{
			MonthRangeSettings mr = MonthRangeSettings;
			int perRow = Math.Max(1, mr.MonthsPerRow), total = Math.Max(1, mr.NumberOfMonths);
			int totalRows = MonthRangeRowCount, rows = _full ? totalRows : Math.Min(Math.Max(1, mr.Rows), totalRows);
			_maxY = _full ? 0 : totalRows - rows;
			int scroll = _full ? 0 : Math.Min(_scrollY, _maxY);
			DateTime start = new DateTime(_displayDate.Year, _displayDate.Month, 1);
			DateTimeFormatInfo f = Format;
			float mw = b.Width / (float)perRow, mh = b.Height / (float)rows;
			bool weekDays = (mr.HeaderStyle & MonthRangeHeaderStyles.ShowWeekDays) != 0;
			int index = 0;
			for (int row = 0; row < rows; row++)
				for (int col = 0; col < perRow; col++)
				{
					int m = (row + scroll) * perRow + col;
					if (m >= total) continue;
					DateTime month = start.AddMonths(m);
					Rectangle box = new Rectangle(b.X + (int)(col * mw), b.Y + (int)(row * mh), (int)mw - 2, (int)mh - 2);
					Rectangle header = new Rectangle(box.X, box.Y, box.Width, Math.Min(MonthSettings.MainHeaderHeight, box.Height / 4));
					Header(month.ToString("MMMM yyyy", f), header, mr.Style, CustomDrawElements.None, 0, month);
					if ((mr.HeaderStyle & MonthRangeHeaderStyles.NavigationButtons) != 0 && header.Height > 4)
					{
						if (row == 0 && col == 0) NavButton(new Rectangle(header.X + 1, header.Y + 1, 20, header.Height - 2), "<", -1);
						if (row == 0 && col == perRow - 1 || m == total - 1 && row == 0) NavButton(new Rectangle(header.Right - 21, header.Y + 1, 20, header.Height - 2), ">", 1);
					}
					int top = header.Bottom;
					float cw = box.Width / 7f;
					DateTime first = WeekStart(month);
					if (weekDays)
					{
						int h = Math.Min(16, box.Height / 8);
						using (Font small = SmallFont(h, cw, FontStyle.Regular))
							for (int i = 0; i < 7; i++)
								DrawText(DayName(((int)f.FirstDayOfWeek + i) % 7, true), small, Color.Gray, new Rectangle(box.X + (int)(i * cw), top, (int)cw, h), ContentAlignment.MiddleCenter);
						top += h;
					}
					float rh = (box.Bottom - top) / 6f;
					for (int i = 0; i < 42; i++)
					{
						DateTime date = first.AddDays(i);
						if (date.Month != month.Month) continue;
						Rectangle r = new Rectangle(box.X + (int)(i % 7 * cw), top + (int)(i / 7 * rh), (int)cw, (int)rh);
						DayCell(r, date, index++, false, r.Height, date.Day.ToString(), false);
					}
				}
		}

		void RenderDayRange(Rectangle b)
		{
			DayRangeSettings dr = DayRangeSettings;
			int total = Math.Max(1, dr.NumberOfDays), visible = _full ? total : Math.Max(1, Math.Min(dr.VisibleDays, total));
			bool horizontal = dr.Orientation == Orientation.Horizontal;
			int max = total - visible;
			int scroll = _full ? 0 : Math.Min(horizontal ? _scrollX : _scrollY, max);
			if (horizontal) _maxX = max; else _maxY = max;
			float size = (horizontal ? b.Width : b.Height) / (float)visible;
			DateTimeFormatInfo f = Format;
			for (int i = 0; i < visible; i++)
			{
				DateTime date = _displayDate.Date.AddDays(scroll + i);
				int a = (int)(i * size), c = (int)((i + 1) * size);
				Rectangle r = horizontal ? new Rectangle(b.X + a, b.Y, c - a, b.Height) : new Rectangle(b.X, b.Y + a, b.Width, c - a);
				Rectangle header = new Rectangle(r.X, r.Y, r.Width, Math.Min(dr.HeaderSize, r.Height));
				DayCell(new Rectangle(r.X, header.Bottom, r.Width, r.Bottom - header.Bottom), date, i, false, 0, "", true);
				Header(date.ToString("ddd", f) + " " + date.ToString(f.ShortDatePattern, f), header, dr.Style, CustomDrawElements.None, i, date);
			}
		}

		void RenderWeekRange(Rectangle b)
		{
			WeekRangeSettings wr = WeekRangeSettings;
			DateTimeFormatInfo f = Format;
			DateTime first = WeekStart(wr.StartDate);
			int totalRows = WeekCount;
			int rows = _full ? totalRows : Math.Min(WeekRows, totalRows);
			_maxY = _full ? 0 : totalRows - rows;
			int scroll = _full ? 0 : Math.Min(_scrollY, _maxY);
			int top = b.Y;
			if (wr.HeaderStyle == WeekRangeHeaderStyle.TimePeriod)
			{
				Header(wr.StartDate.ToString(f.LongDatePattern, f) + " - " + wr.EndDate.ToString(f.LongDatePattern, f), new Rectangle(b.X, top, b.Width, wr.TimePeriodHeaderHeight), wr.Style, CustomDrawElements.None, 0, wr.StartDate);
				top += wr.TimePeriodHeaderHeight;
			}
			int columns = wr.GroupWeekends ? 6 : 7;
			float cw = b.Width / (float)columns;
			if (wr.ShowDayOfWeek)
			{
				for (int i = 0; i < 7; i++)
				{
					DayOfWeek day = first.AddDays(i).DayOfWeek;
					int col = WeekColumn(day);
					if (wr.GroupWeekends && day == DayOfWeek.Sunday) continue;
					string name = wr.GroupWeekends && col == 5 ? DayName(6, false) + "/" + DayName(0, false) : DayName((int)day, false);
					Header(name, new Rectangle(b.X + (int)(col * cw), top, (int)((col + 1) * cw) - (int)(col * cw), wr.DayNamesHeaderHeight), wr.Style, CustomDrawElements.WeekHeader, col, first.AddDays(i));
				}
				top += wr.DayNamesHeaderHeight;
			}
			float rh = (b.Bottom - top) / (float)rows;
			int index = 0;
			for (int row = 0; row < rows; row++)
			{
				int y = top + (int)(row * rh), h = (int)((row + 1) * rh) - (int)(row * rh);
				for (int i = 0; i < 7; i++)
				{
					DateTime date = first.AddDays((row + scroll) * 7 + i);
					int col = WeekColumn(date.DayOfWeek), cy = y, ch = h;
					if (wr.GroupWeekends && col == 5)
					{
						ch = h / 2;
						if (date.DayOfWeek == DayOfWeek.Sunday) { cy = y + h / 2; ch = h - h / 2; }
					}
					Rectangle r = new Rectangle(b.X + (int)(col * cw), cy, (int)((col + 1) * cw) - (int)(col * cw), ch);
					bool outside = date < wr.StartDate.Date || date > wr.EndDate.Date;
					string text = date.Day == 1 || (row == 0 && i == 0) ? date.ToString("MMM d", f) : date.Day.ToString();
					DayCell(r, date, index++, outside, Font.Height + 2, text, true);
				}
			}
		}

		/// <summary>The timetable's columns: each date, once per checked contact, location or task when grouped.</summary>
		List<KeyValuePair<DateTime, object>> TimetableColumns()
		{
			TimetableSettings ts = TimetableSettings;
			List<object> groups = new List<object>();
			if (ts.GroupType == GroupType.Contact) foreach (Contact c in ts.Contacts) groups.Add(c);
			if (ts.GroupType == GroupType.Location) foreach (Location l in ts.Locations) groups.Add(l);
			if (ts.GroupType == GroupType.Task) foreach (Task t in ts.Tasks) groups.Add(t);
			if (groups.Count == 0) groups.Add(null);
			List<KeyValuePair<DateTime, object>> columns = new List<KeyValuePair<DateTime, object>>();
			foreach (DateTime date in ts.Dates)
				foreach (object g in groups)
					columns.Add(new KeyValuePair<DateTime, object>(date.Date, g));
			return columns;
		}

		static string GroupName(object group)
		{
			if (group is Contact) return ((Contact)group).FirstName + " " + ((Contact)group).LastName;
			if (group is Location) return ((Location)group).Name;
			if (group is Task) return ((Task)group).Subject;
			return "";
		}

		static bool InGroup(Item item, object group)
		{
			if (group is Contact) return item.Contacts.Contains((Contact)group);
			if (group is Location) return item.Location == group;
			return !(group is Task);
		}

		void RenderTimetable(Rectangle b)
		{
			TimetableSettings ts = TimetableSettings;
			DateTimeFormatInfo f = Format;
			List<KeyValuePair<DateTime, object>> columns = TimetableColumns();
			int perDate = Math.Max(1, columns.Count / Math.Max(1, ts.Dates.Count));
			int dateCount = Math.Max(1, ts.Dates.Count);
			int visibleDates = _full ? dateCount : Math.Max(1, Math.Min(ts.VisibleColumns, dateCount));
			_maxX = _full ? 0 : dateCount - visibleDates;
			int scrollX = _full ? 0 : Math.Min(_scrollX, _maxX);
			int minutes = Math.Max(1, ts.MinutesPerCell), cells = CellsPerDay, cellHeight = Math.Max(4, ts.CellHeight);
			int timeline = TimelineWidth;
			int top = b.Y + ts.MainHeaderHeight + ts.SubHeaderHeight;
			_visibleCells = Math.Max(1, (b.Bottom - top) / cellHeight);
			_maxY = _full ? 0 : Math.Max(0, cells - _visibleCells);
			int scrollY = _full ? 0 : Math.Min(_scrollY, _maxY);
			int shown = _full ? cells : Math.Min(cells - scrollY, _visibleCells + 1);
			float cw = (b.Width - timeline) / (float)(visibleDates * perDate);
			Rectangle corner = new Rectangle(b.X, b.Y, timeline, top - b.Y);
			FillBrush(ts.TimelineStyle.Brush, HeaderColor, corner);
			Frame(corner, Color.Gray);

			// Timeline: an hour label per hour, a line per cell; the second time zone beside it.
			for (int i = 0; i < shown; i++)
			{
				int cell = scrollY + i, start = cell * minutes, y = top + i * cellHeight;
				for (int zone = 0; zone < (ts.ShowSecondTimeZone ? 2 : 1); zone++)
				{
					Rectangle r = new Rectangle(b.X + zone * ts.TimelineWidth, y, ts.TimelineWidth, cellHeight);
					FillBrush(ts.TimelineStyle.Brush, HeaderColor, r);
					int hour = (start / 60 + (zone == 1 ? ts.SecondTimeZoneOffset : 0) + 24) % 24;
					if (start % 60 == 0 || i == 0)
						DrawText(new DateTime(2000, 1, 1, hour, start % 60, 0).ToString(f.ShortTimePattern, f), null, ts.TimelineStyle.TextColor, r, ContentAlignment.TopRight);
					using (Pen p = new Pen(Color.Gray)) _g.DrawLine(p, r.X + r.Width / 2, r.Bottom - 1, r.Right, r.Bottom - 1);
					if (zone == 0)
					{
						RaiseDraw(CustomDrawElements.TimelineTimeCell, cell, r, ts.TimelineStyle, DateTime.Today, start, start + minutes);
						if (start % 60 == 0 || i == 0)
						{
							int span = Math.Max(1, Math.Min(60 - start % 60, (cells - cell) * minutes) / minutes);
							RaiseDraw(CustomDrawElements.TimelineDateCell, start / 60, new Rectangle(r.X, y, r.Width, span * cellHeight), ts.TimelineStyle, DateTime.Today, start, start + span * minutes);
						}
					}
				}
			}

			for (int c = 0; c < visibleDates * perDate; c++)
			{
				int ci = scrollX * perDate + c;
				if (ci >= columns.Count) break;
				DateTime date = columns[ci].Key;
				object group = columns[ci].Value;
				int x = b.X + timeline + (int)(c * cw), w = (int)((c + 1) * cw) - (int)(c * cw);
				if (c % perDate == 0)
				{
					Rectangle header = new Rectangle(x, b.Y, (int)(perDate * cw), ts.MainHeaderHeight);
					FillBrush(ts.DayHeaderBrush, HeaderColor, header);
					Frame(header, Color.Gray);
					HeaderShadow(header);
					DrawText(date.ToString(f.LongDatePattern, f), ts.Style.HeaderFont, ts.Style.HeaderTextColor, header, ContentAlignment.MiddleCenter);
					RaiseDraw(CustomDrawElements.TimetableColumnHeader, ci / perDate, header, ts.Style, date, 0, 1440);
				}
				List<Item> dayItems = ItemsOn(date);
				Rectangle sub = new Rectangle(x, b.Y + ts.MainHeaderHeight, w, ts.SubHeaderHeight);
				FillBrush(null, Color.FromArgb(245, 245, 245), sub);
				Frame(sub, Color.Silver);
				if (group != null)
					DrawText(GroupName(group), null, Color.Black, sub, ContentAlignment.MiddleCenter);
				else if (sub.Height > 4)
				{
					int ax = sub.X + 1;
					foreach (Item item in dayItems)
						if (item.AllDayEvent && ax < sub.Right - 4)
						{
							DrawItem(item, new Rectangle(ax, sub.Y + 1, Math.Min(sub.Width - 2, 120), sub.Height - 2), item.HeaderText);
							ax += 122;
						}
				}

				for (int i = 0; i < shown; i++)
				{
					int cell = scrollY + i, start = cell * minutes, end = Math.Min(1440, start + minutes);
					Rectangle r = new Rectangle(x, top + i * cellHeight, w, cellHeight);
					bool work = start >= ts.WorkTimeStartHour * 60 && start < ts.WorkTimeEndHour * 60;
					Style style = work ? ts.WorkTimeCellStyle : ts.CellStyle;
					DateTime time = date.AddMinutes(start);
					FillBrush(style.Brush, Selection.Contains(time) ? Color.FromArgb(200, 220, 250) : work ? Color.White : Color.FromArgb(255, 250, 225), r);
					using (Pen p = new Pen(start % 60 == 0 ? Color.Silver : Color.Gainsboro)) _g.DrawLine(p, r.X, r.Y, r.Right, r.Y);
					using (Pen p = new Pen(Color.Silver)) _g.DrawLine(p, r.Right - 1, r.Y, r.Right - 1, r.Bottom);
					RaiseDraw(CustomDrawElements.Cell, ci * cells + cell, r, style, date, start, end);
					RaiseDraw(CustomDrawElements.TimetableCell, ci * cells + cell, r, style, date, start, end);
					_parts.Add(new Part { Kind = PartKind.TimeCell, Bounds = r, Start = time, End = date.AddMinutes(end) });
				}

				// The items of the column, side by side where they overlap.
				List<Item> items = dayItems.FindAll(it => !it.AllDayEvent && InGroup(it, group));
				List<DateTime> laneEnds = new List<DateTime>();
				List<int> lanes = new List<int>();
				foreach (Item item in items)
				{
					int lane = laneEnds.FindIndex(e => e <= item.StartTime);
					if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(item.EndTime); } else laneEnds[lane] = item.EndTime;
					lanes.Add(lane);
				}
				for (int n = 0; n < items.Count; n++)
				{
					Item item = items[n];
					double from = Math.Max(0, (item.StartTime - date).TotalMinutes), to = Math.Min(1440, (item.EndTime - date).TotalMinutes);
					int y1 = top + (int)((from / minutes - scrollY) * cellHeight), y2 = top + (int)((to / minutes - scrollY) * cellHeight);
					y2 = Math.Max(y2, y1 + Math.Min(cellHeight, Font.Height + 2));
					if (y2 <= top || y1 >= b.Bottom) continue;
					int laneWidth = (w - 8) / Math.Max(1, laneEnds.Count);
					Rectangle r = new Rectangle(x + 6 + lanes[n] * laneWidth, Math.Max(y1, top), laneWidth - 1, Math.Min(y2, b.Bottom) - Math.Max(y1, top));
					DrawItem(item, r, item.HeaderText);
				}

				if (ts.ShowCurrentTime && date == DateTime.Today)
				{
					int y = top + (int)((DateTime.Now.TimeOfDay.TotalMinutes / minutes - scrollY) * cellHeight);
					if (y >= top && y < b.Bottom)
						using (Pen p = new Pen(Color.Red, 2)) _g.DrawLine(p, x, y, x + w, y);
				}
			}
			if (ts.ShowNavigationButtons && ts.MainHeaderHeight > 4)
			{
				NavButton(new Rectangle(b.X + timeline + 1, b.Y + 1, 20, ts.MainHeaderHeight - 2), "<", -1);
				NavButton(new Rectangle(b.Right - 21, b.Y + 1, 20, ts.MainHeaderHeight - 2), ">", 1);
			}
		}

		#endregion

		#region Images and printing

		/// <summary>Draws the calendar into a bitmap: what is on screen, or every row and column of the view.</summary>
		public Bitmap CreateImage(bool visibleOnly)
		{
			Size size = ClientSize;
			if (size.Width < 50 || size.Height < 50) size = new Size(Math.Max(size.Width, 400), Math.Max(size.Height, 300));
			if (!visibleOnly)
			{
				int w = size.Width, h = size.Height;
				switch (_view)
				{
					case CalendarView.MonthRange:
						h = h * MonthRangeRowCount / Math.Max(1, Math.Min(MonthRangeSettings.Rows, MonthRangeRowCount));
						break;
					case CalendarView.DayRange:
						int days = Math.Max(1, DayRangeSettings.NumberOfDays), visible = Math.Max(1, Math.Min(DayRangeSettings.VisibleDays, days));
						if (DayRangeSettings.Orientation == Orientation.Horizontal) w = w * days / visible; else h = h * days / visible;
						break;
					case CalendarView.WeekRange:
						h = h * WeekCount / Math.Min(WeekRows, WeekCount);
						break;
					case CalendarView.Timetable:
						TimetableSettings ts = TimetableSettings;
						int dates = Math.Max(1, ts.Dates.Count);
						w = TimelineWidth + (w - TimelineWidth) * dates / Math.Max(1, Math.Min(ts.VisibleColumns, dates));
						h = ts.MainHeaderHeight + ts.SubHeaderHeight + CellsPerDay * Math.Max(4, ts.CellHeight);
						break;
				}
				size = new Size(w, h);
			}
			List<Part> parts = _parts;
			List<ItemPart> itemParts = _itemParts;
			int maxX = _maxX, maxY = _maxY, visibleCells = _visibleCells;
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				Render(g, new Rectangle(Point.Empty, size), !visibleOnly);
			_parts = parts;
			_itemParts = itemParts;
			_maxX = maxX;
			_maxY = maxY;
			_visibleCells = visibleCells;
			return bitmap;
		}

		PrintDocument CreatePrintDocument()
		{
			PrintDocument document = new PrintDocument { DocumentName = "Calendar" };
			document.PrintPage += (s, e) =>
			{
				using (Bitmap image = CreateImage(false))
				{
					Rectangle m = e.MarginBounds;
					float scale = Math.Min(1f, Math.Min(m.Width / (float)image.Width, m.Height / (float)image.Height));
					e.Graphics.DrawImage(image, m.X, m.Y, image.Width * scale, image.Height * scale);
				}
			};
			return document;
		}

		public void Print()
		{
			PrintDocument document = CreatePrintDocument();
			using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					document.Print();
		}

		public void PrintPreview()
		{
			using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = CreatePrintDocument(), Width = 800, Height = 600 })
				dialog.ShowDialog(this);
		}

		#endregion

		#region Input

		Part PartAt(Point p, bool cellsOnly)
		{
			for (int i = _parts.Count - 1; i >= 0; i--)
				if (_parts[i].Bounds.Contains(p) && (!cellsOnly || _parts[i].Kind == PartKind.Cell || _parts[i].Kind == PartKind.TimeCell))
					return _parts[i];
			return null;
		}

		ItemPart ItemAt(Point p)
		{
			for (int i = _itemParts.Count - 1; i >= 0; i--)
				if (_itemParts[i].Bounds.Contains(p))
					return _itemParts[i];
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			CancelEdit();
			// A second click counts only soon after a first one here: after a modal dialog that a
			// double click opened, Mono may report the next single click as a double one.
			int clicks = e.Clicks > 1 && (DateTime.Now - _lastDown).TotalMilliseconds <= SystemInformation.DoubleClickTime ? e.Clicks : 1;
			_lastDown = DateTime.Now;
			_downPoint = e.Location;
			ItemPart itemPart = ItemAt(e.Location);
			if (itemPart != null)
			{
				ItemSelection.Clear();
				ItemSelection.Add(itemPart.Item);
				if (e.Button == MouseButtons.Left)
				{
					_dragItem = itemPart.Item;
					_dragFrom = PartAt(e.Location, true);
				}
				Invalidate();
				if (ItemClick != null)
					ItemClick(this, new ItemMouseEventArgs(itemPart.Item, e.Button, clicks));
				return;
			}
			Part part = PartAt(e.Location, false);
			if (part == null)
				return;
			if (part.Kind == PartKind.Nav)
			{
				Navigate(part.Step);
				return;
			}
			if (part.Kind == PartKind.MonthHeader)
			{
				if (MonthHeaderClick != null)
					MonthHeaderClick(this, new DateEventArgs(part.Start, e.Button, clicks, part.Bounds));
				return;
			}
			ItemSelection.Clear();
			if (e.Button == MouseButtons.Left)
			{
				_selectFrom = part;
				Selection.Set(part.Start, SelectionEnd(part));
			}
			if (DateClick != null)
				DateClick(this, new DateEventArgs(part.Start, e.Button, clicks, part.Bounds));
		}

		DateTime SelectionEnd(Part part)
		{
			return part.Kind == PartKind.TimeCell ? part.End : part.Start;
		}

		void Navigate(int step)
		{
			if (_view == CalendarView.Timetable)
			{
				DateCollection dates = TimetableSettings.Dates;
				for (int i = 0; i < dates.Count; i++)
					dates[i] = dates[i].AddDays(step);
				Invalidate();
			}
			else
				DisplayDate = _displayDate.AddMonths(step);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button != MouseButtons.Left)
				return;
			if (_dragItem != null)
			{
				if (Math.Abs(e.X - _downPoint.X) + Math.Abs(e.Y - _downPoint.Y) > 4)
				{
					_dragging = true;
					Cursor = ItemMoveCursor ?? Cursors.SizeAll;
				}
				return;
			}
			Part part = _selectFrom == null ? null : PartAt(e.Location, true);
			if (part != null && part.Kind == _selectFrom.Kind)
			{
				DateTime start = part.Start < _selectFrom.Start ? part.Start : _selectFrom.Start;
				Part last = part.Start < _selectFrom.Start ? _selectFrom : part;
				if (start != Selection.StartDate || SelectionEnd(last) != Selection.EndDate)
					Selection.Set(start, SelectionEnd(last));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_selectFrom = null;
			if (_dragging && _dragItem != null && _dragFrom != null)
			{
				Part target = PartAt(e.Location, true);
				if (target != null && target.Kind == _dragFrom.Kind && target.Start != _dragFrom.Start)
					MoveItem(_dragItem, target.Start - _dragFrom.Start);
			}
			Cursor = null;
			ResetDrag();
		}

		void MoveItem(Item item, TimeSpan delta)
		{
			item.StartTime += delta;
			item.EndTime += delta;
			if (item.RecurrenceState == RecurrenceState.Occurrence)
				item.Recurrence.MarkException(item, false);
			_schedule.OnChanged();
			if (ItemModified != null)
				ItemModified(this, new ItemEventArgs(item));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int step = -Math.Sign(e.Delta) * (_view == CalendarView.Timetable ? 3 : 1);
			if (_view == CalendarView.DayRange && DayRangeSettings.Orientation == Orientation.Horizontal)
				ScrollTo(Math.Min(_maxX, _scrollX + step), _scrollY);
			else
				ScrollTo(_scrollX, Math.Min(_maxY, _scrollY + step));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode != Keys.Delete || ItemSelection.Count == 0)
				return;
			Item item = ItemSelection[0];
			ItemSelection.Clear();
			if (item.RecurrenceState == RecurrenceState.Occurrence || item.RecurrenceState == RecurrenceState.Exception)
			{
				RecurringItemConfirmEventArgs args = new RecurringItemConfirmEventArgs(item);
				if (RecurringItemDeleting != null)
					RecurringItemDeleting(this, args);
				if (args.ConfirmOccurrence)
					item.Recurrence.MarkException(item, true);
				else if (args.ConfirmAll)
					_schedule.Items.Remove(item.Recurrence.Master);
				_schedule.OnChanged();
			}
			else
				_schedule.Items.Remove(item);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!AllowInplaceEdit || Selection.StartDate == DateTime.MinValue || char.IsControl(e.KeyChar) || _editBox != null)
				return;
			Rectangle bounds = Rectangle.Empty;
			foreach (Part part in _parts)
				if ((part.Kind == PartKind.Cell || part.Kind == PartKind.TimeCell) && Selection.Contains(part.Start))
					bounds = bounds.IsEmpty ? part.Bounds : Rectangle.Union(bounds, part.Bounds);
			if (bounds.IsEmpty)
				bounds = new Rectangle(0, 0, Math.Min(200, Width), 24);
			_editBox = new TextBox { Multiline = true, Bounds = bounds, Text = e.KeyChar.ToString() };
			_editBox.KeyDown += EditBoxKeyDown;
			Controls.Add(_editBox);
			_editBox.Focus();
			_editBox.SelectionStart = _editBox.Text.Length;
			e.Handled = true;
		}

		void EditBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				CancelEdit();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Enter)
			{
				string text = _editBox.Text;
				CancelEdit();
				e.Handled = e.SuppressKeyPress = true;
				CreateItem(text);
			}
		}

		void CancelEdit()
		{
			if (_editBox == null)
				return;
			TextBox box = _editBox;
			_editBox = null;
			Controls.Remove(box);
			box.Dispose();
			Focus();
		}

		/// <summary>Creates an item of the interactive type over the selection, as typing does.</summary>
		void CreateItem(string text)
		{
			Item item = (Item)Activator.CreateInstance(InteractiveItemType ?? typeof(Appointment));
			item.HeaderText = text;
			if (_view == CalendarView.Timetable)
			{
				item.StartTime = Selection.StartDate;
				item.EndTime = Selection.EndDate > Selection.StartDate ? Selection.EndDate : Selection.StartDate.AddMinutes(TimetableSettings.MinutesPerCell);
			}
			else
			{
				item.StartTime = Selection.StartDate.Date;
				item.EndTime = Selection.EndDate.Date.AddDays(1);
			}
			_schedule.Items.Add(item);
			if (ItemInplaceEdited != null)
				ItemInplaceEdited(this, new ItemEventArgs(item));
		}

		#endregion
	}
}
