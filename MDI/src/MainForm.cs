/*
 * A Windows Forms window shows one set of scheduled items through two calendar controls: a
 * timetable docked left and a month view filling the rest, under an info panel. The constructor
 * gives the month view the timetable control's Schedule, then sets both date ranges from today.
 * Each control's item-change events repaint the other, keeping both views in step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.MDI
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel _pnlInfo;
		private Calendar _calendar;
		private Calendar _schedule;
		private System.Windows.Forms.Splitter _splitter;
		private System.Windows.Forms.Label _lbInfo;

		public MainForm()
		{
			InitializeComponent();

			_lbInfo.Text = "> This sample demonstrates how to display and manipulate " +
				"a single document (Schedule) object through many views (Calendar controls). " +
				"Create items in any of the views below by selecting one or more time cells and typing.";

			// adjust the calendar views
			_calendar.Theme = _schedule.Theme = ThemeType.Blue;

			_calendar.Schedule = _schedule.Schedule;

			DateTime today = DateTime.Now.Date;
			// Sixty days past today's midnight, so the week range spans about two months.
			DateTime dtMonthEnd = today + new TimeSpan(60 * TimeSpan.TicksPerDay);
			
			// Cleared first so only the five dates added below become timetable columns; each is
			// ten days apart, giving today, +10, +20, +30 and +40 days.
			_schedule.TimetableSettings.Dates.Clear();
			for (int i = 0; i < 5; i++)
			{
				_schedule.TimetableSettings.Dates.Add(today + new TimeSpan(i * TimeSpan.TicksPerDay * 10));
			}
			_schedule.TimetableSettings.VisibleColumns = 5;
			
			// These runtime dates replace the fixed designer dates.
			_calendar.WeekRangeSettings.StartDate = today;
			_calendar.WeekRangeSettings.EndDate = dtMonthEnd;
			_calendar.WeekRangeSettings.VisibleRows = 8;
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlInfo = new System.Windows.Forms.Panel();
			this._lbInfo = new System.Windows.Forms.Label();
			this._schedule = new MindFusion.Scheduling.WinForms.Calendar();
			this._splitter = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this._pnlInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._schedule)).BeginInit();
			this.SuspendLayout();
			// 
			// _calendar
			// 
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.MonthCalendar;
			this._calendar.Cursor = null;
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.DisplayDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.Location = new System.Drawing.Point(427, 64);
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(237, 373);
			this._calendar.TabIndex = 0;
			this._calendar.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._calendar.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._calendar.WeekRangeSettings.VisibleRows = 8;
			this._calendar.ItemInplaceEdited += new MindFusion.Scheduling.WinForms.ItemEventHandler(this._calendar_ItemInplaceEdited);
			this._calendar.ItemModified += new MindFusion.Scheduling.WinForms.ItemEventHandler(this._calendar_ItemModified);
			// 
			// _pnlInfo
			// 
			this._pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnlInfo.Controls.Add(this._lbInfo);
			this._pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlInfo.Location = new System.Drawing.Point(0, 0);
			this._pnlInfo.Name = "_pnlInfo";
			this._pnlInfo.Size = new System.Drawing.Size(664, 64);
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
			this._lbInfo.Size = new System.Drawing.Size(662, 62);
			this._lbInfo.TabIndex = 0;
			// 
			// _schedule
			// 
			this._schedule.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
			this._schedule.Cursor = null;
			this._schedule.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_schedule.DateTimeFormat")));
			this._schedule.DisplayDate = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._schedule.Dock = System.Windows.Forms.DockStyle.Left;
			this._schedule.Location = new System.Drawing.Point(0, 64);
			this._schedule.Name = "_schedule";
			this._schedule.Size = new System.Drawing.Size(424, 373);
			this._schedule.TabIndex = 2;
			this._schedule.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._schedule.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._schedule.ItemInplaceEdited += new MindFusion.Scheduling.WinForms.ItemEventHandler(this._schedule_ItemInplaceEdited);
			this._schedule.ItemModified += new MindFusion.Scheduling.WinForms.ItemEventHandler(this._schedule_ItemModified);
			// 
			// _splitter
			// 
			this._splitter.Location = new System.Drawing.Point(424, 64);
			this._splitter.Name = "_splitter";
			this._splitter.Size = new System.Drawing.Size(3, 373);
			this._splitter.TabIndex = 3;
			this._splitter.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(664, 437);
			this.Controls.Add(this._calendar);
			this.Controls.Add(this._splitter);
			this.Controls.Add(this._schedule);
			this.Controls.Add(this._pnlInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calendar.NET MDI Sample";
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this._pnlInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._schedule)).EndInit();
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

		private void _schedule_ItemModified(object sender, ItemEventArgs e)
		{
			// Repaints the other view after a change in this one.
			_calendar.Invalidate();
		}

		private void _calendar_ItemModified(object sender, ItemEventArgs e)
		{
			_schedule.Invalidate();
		}

		private void _schedule_ItemInplaceEdited(object sender, ItemEventArgs e)
		{
			_calendar.Invalidate();
		}

		private void _calendar_ItemInplaceEdited(object sender, ItemEventArgs e)
		{
			_schedule.Invalidate();
		}		
	}
}
