/*
 * Hosts a scheduling calendar in timetable view that shows only today, seeded with one MyEvent
 * running from 10:00 to 12:00. The constructor registers MyEvent with the schedule under the name
 * customEvent and makes it the type created when users add items interactively. The File menu
 * saves and loads the whole schedule as XML through the two file dialogs. A double left-click on a
 * MyEvent shows its CustomField, and the Draw handler paints that field in a yellow box in the
 * item's bottom-right corner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CustomEvents
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel _pnlInfo;
		private System.Windows.Forms.MainMenu _mainMenu;
		private System.Windows.Forms.MenuItem _menuFile;
		private System.Windows.Forms.MenuItem _menuSave;
		private System.Windows.Forms.MenuItem _menuOpen;
		private MindFusion.Scheduling.WinForms.Calendar _schedule;
		private System.Windows.Forms.SaveFileDialog _saveDialog;
		private System.Windows.Forms.OpenFileDialog _openDialog;
		private System.Windows.Forms.Label _lbInfo;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_lbInfo.Text = "> This sample demonstrates how to derive from the " +
				"Appointment class in order to implement custom " +
				"schedule events.\n" +
				"> The sample also shows how to specify that custom objects " +
				"must be instantiates when a user creates events interactively " +
				"(by typing) and how to perform additional drawing " +
				"over the custom events.";

			// register the new schedule item type
			Schedule.RegisterItemClass(typeof(MyEvent), "customEvent", 1);
			// This must come after InitializeComponent, which sets the interactive type to plain
			// Appointment.
			_schedule.InteractiveItemType = typeof(MyEvent);

			// need this to perform additional drawing over the custom event
			_schedule.CustomDraw = CustomDrawElements.Items;

			// setting time table date to a single day 
			// in order to avoid including padding days
			DateTime today = DateTime.Today;
			// Clearing first drops any dates already in the list, so today becomes the only
			// column.
			_schedule.TimetableSettings.Dates.Clear();
			_schedule.TimetableSettings.Dates.Add(today);

			// add a custom event
			MyEvent item = new MyEvent();
			item.HeaderText = "My Event";
			item.DescriptionText = "This is the event's description.";
			item.CustomField = "This is my event.\nCool, isn't it?";
			// With today at midnight, 10 and 12 hours give a two-hour block from 10:00 to 12:00.
			item.StartTime = today + TimeSpan.FromHours(10);
			item.EndTime = today + TimeSpan.FromHours(12);
			_schedule.Schedule.Items.Add(item);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this._schedule = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlInfo = new System.Windows.Forms.Panel();
			this._lbInfo = new System.Windows.Forms.Label();
			this._mainMenu = new System.Windows.Forms.MainMenu();
			this._menuFile = new System.Windows.Forms.MenuItem();
			this._menuSave = new System.Windows.Forms.MenuItem();
			this._menuOpen = new System.Windows.Forms.MenuItem();
			this._saveDialog = new System.Windows.Forms.SaveFileDialog();
			this._openDialog = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this._schedule)).BeginInit();
			this._pnlInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// _schedule
			// 
			this._schedule.ColumnResizeCursor = System.Windows.Forms.Cursors.VSplit;
			this._schedule.ControlStyle.ButtonFillBrush = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.ButtonFillBrush")));
			this._schedule.ControlStyle.ButtonFillBrushDown = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.ButtonFillBrushDown")));
			this._schedule.ControlStyle.ButtonFillBrushOver = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.ButtonFillBrushOver")));
			this._schedule.ControlStyle.HScrollBarBackBrush = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.HScrollBarBackBrush")));
			this._schedule.ControlStyle.HScrollBarBackBrushDark = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.HScrollBarBackBrushDark")));
			this._schedule.ControlStyle.HScrollBarFillBrush = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.HScrollBarFillBrush")));
			this._schedule.ControlStyle.HScrollBarFillBrushDown = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.HScrollBarFillBrushDown")));
			this._schedule.ControlStyle.HScrollBarFillBrushOver = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.HScrollBarFillBrushOver")));
			this._schedule.ControlStyle.VScrollBarBackBrush = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.VScrollBarBackBrush")));
			this._schedule.ControlStyle.VScrollBarBackBrushDark = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.VScrollBarBackBrushDark")));
			this._schedule.ControlStyle.VScrollBarFillBrush = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.VScrollBarFillBrush")));
			this._schedule.ControlStyle.VScrollBarFillBrushDown = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.VScrollBarFillBrushDown")));
			this._schedule.ControlStyle.VScrollBarFillBrushOver = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.ControlStyle.VScrollBarFillBrushOver")));
			this._schedule.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
			this._schedule.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_schedule.DateTimeFormat")));
			this._schedule.DayRangeSettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.DayRangeSettings.Style"));
			this._schedule.DaySettings.HeaderSize = 12;
			this._schedule.DaySettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.DaySettings.Style"));
			this._schedule.DisplayDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._schedule.Dock = System.Windows.Forms.DockStyle.Fill;
			this._schedule.HiddenItemsCursor = System.Windows.Forms.Cursors.Hand;
			this._schedule.InteractiveItemType = typeof(MindFusion.Scheduling.Appointment);
			this._schedule.ItemDragCursor = System.Windows.Forms.Cursors.Arrow;
			this._schedule.ItemHResizeCursor = System.Windows.Forms.Cursors.SizeWE;
			this._schedule.ItemMoveCursor = System.Windows.Forms.Cursors.SizeAll;
			this._schedule.ItemNoDragCursor = System.Windows.Forms.Cursors.No;
			this._schedule.ItemSettings.SelectedItemStyle = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.ItemSettings.SelectedItemStyle"));
			this._schedule.ItemSettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.ItemSettings.Style"));
			this._schedule.ItemVResizeCursor = System.Windows.Forms.Cursors.SizeNS;
			this._schedule.Location = new System.Drawing.Point(0, 64);
			this._schedule.MonthRangeSettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.MonthRangeSettings.Style"));
			this._schedule.MonthSettings.PaddingDaysStyle = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.MonthSettings.PaddingDaysStyle"));
			this._schedule.MonthSettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.MonthSettings.Style"));
			this._schedule.Name = "_schedule";
			this._schedule.Selection.SelectedElementsStyle = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.Selection.SelectedElementsStyle"));
			this._schedule.Size = new System.Drawing.Size(456, 373);
			this._schedule.TabIndex = 0;
			this._schedule.TimetableSettings.CellStyle = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.TimetableSettings.CellStyle"));
			this._schedule.TimetableSettings.DayHeaderBrush = ((MindFusion.Drawing.Brush)(resources.GetObject("_schedule.TimetableSettings.DayHeaderBrush")));
			this._schedule.TimetableSettings.MinuteFormat = MindFusion.Scheduling.WinForms.MinuteFormat.Digits;
			this._schedule.TimetableSettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.TimetableSettings.Style"));
			this._schedule.TimetableSettings.TimelineStyle = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.TimetableSettings.TimelineStyle"));
			this._schedule.TimetableSettings.WorkTimeCellStyle = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.TimetableSettings.WorkTimeCellStyle"));
			this._schedule.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 1, 0, 0, 0, 0);
			this._schedule.WeekRangeSettings.HeaderStyle = MindFusion.Scheduling.WinForms.WeekRangeHeaderStyle.Days;
			this._schedule.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._schedule.WeekRangeSettings.Style = new MindFusion.Scheduling.WinForms.Style(resources.GetString("_schedule.WeekRangeSettings.Style"));
			this._schedule.ItemClick += new MindFusion.Scheduling.WinForms.ItemMouseEventHandler(this._schedule_ItemClick);
			this._schedule.Draw += new MindFusion.Scheduling.WinForms.CustomDraw(this._schedule_Draw);
			// 
			// _pnlInfo
			// 
			this._pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnlInfo.Controls.Add(this._lbInfo);
			this._pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlInfo.Location = new System.Drawing.Point(0, 0);
			this._pnlInfo.Name = "_pnlInfo";
			this._pnlInfo.Size = new System.Drawing.Size(456, 64);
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
			this._lbInfo.Size = new System.Drawing.Size(454, 62);
			this._lbInfo.TabIndex = 0;
			// 
			// _mainMenu
			// 
			this._mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this._menuFile});
			this._menuFile.Index = 0;
			this._menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this._menuSave,
																					  this._menuOpen});
			this._menuFile.Text = "&File";
			// 
			// _menuSave
			// 
			this._menuSave.Index = 0;
			this._menuSave.Text = "&Save...";
			this._menuSave.Click += new System.EventHandler(this._menuSave_Click);
			// 
			// _menuOpen
			// 
			this._menuOpen.Index = 1;
			this._menuOpen.Text = "&Open...";
			this._menuOpen.Click += new System.EventHandler(this._menuOpen_Click);
			// 
			// _saveDialog
			// 
			this._saveDialog.DefaultExt = "sch";
			this._saveDialog.Filter = "Schedules (*.sch)|*.sch|All files|*.*||";
			this._saveDialog.Title = "Save Schedule";
			// 
			// _openDialog
			// 
			this._openDialog.DefaultExt = "sch";
			this._openDialog.Filter = "Schedules (*.sch)|*.sch|All files|*.*||";
			this._openDialog.Title = "Open Schedule";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(456, 437);
			this.Controls.Add(this._schedule);
			this.Controls.Add(this._pnlInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this._mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calendar.NET Custom Events Sample";
			((System.ComponentModel.ISupportInitialize)(this._schedule)).EndInit();
			this._pnlInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		private void _menuSave_Click(object sender, System.EventArgs e)
		{
			if (_saveDialog.ShowDialog(this) == DialogResult.OK)
			{
				// For each MyEvent, its XML override writes the customField element before the
				// base appointment content.
				_schedule.Schedule.SaveTo(_saveDialog.FileName, 
					ContentType.Xml);
			}
		}

		private void _menuOpen_Click(object sender, System.EventArgs e)
		{
			if (_openDialog.ShowDialog(this) == DialogResult.OK)
			{
				_schedule.Schedule.LoadFrom(_openDialog.FileName, 
					ContentType.Xml);
				// Forces a repaint so the loaded items appear at once.
				_schedule.Invalidate();
			}
		}

		private void _schedule_ItemClick(object sender, ItemMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// More than one click means a double-click; items that are not MyEvent are
				// ignored.
				if (e.Clicks > 1)
				{
					MyEvent ev = e.Item as MyEvent;
					if (ev == null)
						return;

					_schedule.ResetDrag();
					MessageBox.Show(this, ev.CustomField, "Custom Event");
				}
			}
		}

		private void _schedule_Draw(object sender, CustomDrawArgs e)
		{
			if (e.Element == CustomDrawElements.Items)
			{
				// reveal if the draw inv. is for one of our custom events
				MyEvent ev = _schedule.Schedule.Items[e.Index] as MyEvent;
				// Items that are not MyEvent get no extra drawing.
				if (ev == null)
					return;

				// get the text to render 
				string custom = ev.CustomField;

				// determine if the event style specifies a custom font
				Font font = e.Style.Font;
				// The font falls back from the item's own style to the item settings, then to the
				// timetable style.
				if (font == null)
					font = _schedule.ItemSettings.Style.Font;
				if (font == null)
					font = _schedule.TimetableSettings.Style.Font;

				// measure the text to render
				SizeF sz = e.Graphics.MeasureString(custom, font);

				// reduce text dimensions if they are too big
				// to fit in the event's bounds
				if (sz.Width > e.Bounds.Width - 4)
					sz.Width = e.Bounds.Width - 4;
				// For bounds of 100x40 and text measuring 150x20, the width is cut to 96 and the
				// height stays 20, so the box sits at Right-99 and Bottom-23, leaving a 3-pixel
				// margin.
				if (sz.Height > e.Bounds.Height - 4)
					sz.Height = e.Bounds.Height - 4;

				// create a rectangle
				Rectangle rc = new Rectangle(e.Bounds.Right - (int)sz.Width - 3,
					e.Bounds.Bottom - (int)sz.Height - 3,
					(int)sz.Width, (int)sz.Height);

				// draw background and border for the text
				e.Graphics.FillRectangle(Brushes.Yellow, rc);
				// The border is drawn after the fill so the fill does not cover it.
				e.Graphics.DrawRectangle(Pens.Black, rc);

				// draw the custom event text
				e.Graphics.DrawString(custom, font, Brushes.Black, rc);
			}
		}
	}
}
