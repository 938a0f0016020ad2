/*
 * Keeps a year-view calendar in step with a work-week calendar docked beside it. Scrolling the
 * week view calls UpdateYearView, which copies the week view's first and last visible dates into a
 * highlighting day style on the year view and moves the year view to the start date. Selection
 * changes in the week view are copied to the year view, and double-clicking a year-view date
 * scrolls the week view to it and refreshes the highlight.
 */
namespace MindFusion.Scheduling.WinForms.Samples.Sync
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel _pnlInfo;
		private System.Windows.Forms.Splitter _splitter;
		private MindFusion.Scheduling.WinForms.Calendar _year;
		private MindFusion.Scheduling.WinForms.Calendar _calendar;
		private System.Windows.Forms.Label _lbInfo;
		/// <summary>
		/// Single day style in the year view's DayStyles; each sync rewrites its From/To range, so
		/// it marks only the dates visible in the week view.
		/// </summary>
		DateStyle _yearFormat;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_lbInfo.Text = "> This sample demonstrates how to display and manipulate a single document (Schedule) object through many views (Calendar controls).\n" + 
						   "> Scroll the contents on the left view to see how the right view is automatically updated.\n" + 
						   "> Double click on a date in the right view to make it visible in the left view.";

			_calendar.Theme = ThemeType.System;
			_year.Theme = ThemeType.System;

			// configure the MonthRangeView
			_year.MonthRangeSettings.HeaderStyle = MonthRangeHeaderStyles.ShowWeekDays;

			//configure the MonthView
			_year.MonthSettings.HeaderStyle = MonthHeaderStyles.ShowWeekDays;
			_year.MonthSettings.MainHeaderHeight = 20;

			//configure the WeekView
			_calendar.WeekRangeSettings.HeaderShadowStyle = ShadowStyle.Soft;
			
			DateTime startDay = DateTime.Now.Date;
			// The week range covers today plus 365 days.
			DateTime endDay = startDay + new TimeSpan(365, 0, 0, 0);
			_calendar.WeekRangeSettings.StartDate = startDay;
			_calendar.WeekRangeSettings.EndDate = endDay;
			_calendar.AllowInplaceEdit = false;

			_calendar.Selection.Changed += new EventHandler(Selection_Changed);
			_yearFormat = new DateStyle();
			// Cloning lets this copy be recolored without changing the year view's own day style.
			_yearFormat.Style = _year.DaySettings.Style.Clone() as Style;
			_yearFormat.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.LightSlateGray);
			_yearFormat.Style.HeaderTextColor = Color.Yellow;
			_year.DayStyles.Add(_yearFormat);
			// Sets the highlight once before any scroll event has fired.
			UpdateYearView();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{			
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this._year = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlInfo = new System.Windows.Forms.Panel();
			this._lbInfo = new System.Windows.Forms.Label();
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._splitter = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this._year)).BeginInit();
			this._pnlInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _year
			// 
			this._year.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Year;
			this._year.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_year.DateTimeFormat")));
			this._year.DisplayDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._year.Dock = System.Windows.Forms.DockStyle.Fill;
			this._year.Location = new System.Drawing.Point(432, 64);
			this._year.MonthSettings.HeaderStyle = MindFusion.Scheduling.WinForms.MonthHeaderStyles.ShowWeekDays;
			this._year.MonthSettings.MainHeaderHeight = 18;
			this._year.MonthSettings.PaddingDaysStyle = new MindFusion.Scheduling.WinForms.Style("1||GrayText|TopLeft|ControlLight|ControlDark|0|Black|White|||GrayText|ControlLight|Contro" +
				"lDark|0|MiddleCenter|||-1|None|255|");
			this._year.Name = "_year";
			this._year.Size = new System.Drawing.Size(280, 397);
			this._year.TabIndex = 0;
			this._year.TimetableSettings.CellStyle = new MindFusion.Scheduling.WinForms.Style("1||Black|TopLeft|Black|Black|1|Black|White|||Black|Black|Black|0|MiddleCenter|||-1|None|2" +
				"55|");
			this._year.TimetableSettings.MinuteFormat = MindFusion.Scheduling.WinForms.MinuteFormat.Explicit;
			this._year.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._year.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._year.WeekRangeSettings.VisibleRows = 8;
			this._year.DateClick += new MindFusion.Scheduling.WinForms.DateEventHandler(this._year_DateClick);
			// 
			// _pnlInfo
			// 
			this._pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnlInfo.Controls.Add(this._lbInfo);
			this._pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlInfo.Location = new System.Drawing.Point(0, 0);
			this._pnlInfo.Name = "_pnlInfo";
			this._pnlInfo.Size = new System.Drawing.Size(712, 64);
			this._pnlInfo.TabIndex = 1;
			// 
			// _lbInfo
			// 
			this._lbInfo.BackColor = System.Drawing.SystemColors.Info;
			this._lbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbInfo.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lbInfo.ForeColor = System.Drawing.SystemColors.GrayText;
			this._lbInfo.Location = new System.Drawing.Point(0, 0);
			this._lbInfo.Name = "_lbInfo";
			this._lbInfo.Size = new System.Drawing.Size(710, 62);
			this._lbInfo.TabIndex = 0;
			// 
			// _calendar
			// 
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.WorkWeek;
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.DisplayDate = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._calendar.Dock = System.Windows.Forms.DockStyle.Left;
			this._calendar.Location = new System.Drawing.Point(0, 64);
			this._calendar.MonthSettings.PaddingDaysStyle = new MindFusion.Scheduling.WinForms.Style("1||GrayText|TopLeft|ControlLight|ControlDark|0|Black|White|||GrayText|ControlLight|Contr" +
				"olDark|0|MiddleCenter|||-1|None|255|");
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(432, 397);
			this._calendar.TabIndex = 2;
			this._calendar.TimetableSettings.CellStyle = new MindFusion.Scheduling.WinForms.Style("1||Black|TopLeft|Black|Black|1|Black|White|||Black|Black|Black|0|MiddleCenter|||-1|None|" +
				"255|");
			this._calendar.TimetableSettings.MinuteFormat = MindFusion.Scheduling.WinForms.MinuteFormat.Explicit;
			this._calendar.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._calendar.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._calendar.Scroll += new System.EventHandler(this._calendar_Scroll);
			// 
			// _splitter
			// 
			this._splitter.Location = new System.Drawing.Point(432, 64);
			this._splitter.Name = "_splitter";
			this._splitter.Size = new System.Drawing.Size(3, 397);
			this._splitter.TabIndex = 3;
			this._splitter.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(712, 461);
			this.Controls.Add(this._splitter);
			this.Controls.Add(this._year);
			this.Controls.Add(this._calendar);
			this.Controls.Add(this._pnlInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calendar.NET Synchronization Sample";
			((System.ComponentModel.ISupportInitialize)(this._year)).EndInit();
			this._pnlInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		private void _calendar_Scroll(object sender, EventArgs e)
		{
			UpdateYearView();
		}

		private void Selection_Changed(object sender, EventArgs e)
		{
			this._year.Selection.Set(
				this._calendar.Selection.StartDate, 
				this._calendar.Selection.EndDate);
		}

		void UpdateYearView()
		{
			DateTime start = this._calendar.GetFirstVisibleDate();
			DateTime end = this._calendar.GetLastVisibleDate();
			this._yearFormat.From = start;
			this._yearFormat.To = end;
			this._year.DisplayDate = start;
		}

		private void _year_DateClick(object sender, DateEventArgs e)
		{
			// Only clicks counted above one act; a single click does nothing here.
			if (e.Clicks > 1)
			{
				this._calendar.EnsureVisible(e.Date);
				this._calendar.Invalidate();
				// Must run after EnsureVisible, since it reads the week view's newly visible
				// range.
				UpdateYearView();
			}
		}
	}
}
