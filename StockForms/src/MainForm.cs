/*
 * Entry point and main window. It hosts a Calendar showing the next 30 days and seeds it with one
 * timed appointment, one zero-length appointment and one recurring appointment. A left
 * double-click on an item opens AppointmentForm. Plain items open directly; for recurring items
 * QForm first asks whether to edit the clicked occurrence or the series master. An Abort result
 * from AppointmentForm is treated as a delete request. DForm confirms recurring deletions, both
 * from that dialog and from the calendar's RecurringItemDeleting event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.StockForms
{
	/// <summary>
	/// Implements the main form.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel _pnlInfo;
		private Calendar _calendar;
		private System.Windows.Forms.Label _lbInfo;

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		public MainForm()
		{
			InitializeComponent();

			_lbInfo.Text = "> This sample demonstrates how to use the stock forms coming with Planner.NET.\n" +
				"> To display a form double-click on an existing event. " +
				"To create a new event, select one or more time cells and start typing.";

			// These lines run after InitializeComponent, so they replace the designer's fixed date
			// range with today through today plus 30 days.
			DateTime today = DateTime.Now.Date;
			DateTime nextMonth = today + TimeSpan.FromDays(30);

			_calendar.WeekRangeSettings.StartDate = today;
			_calendar.WeekRangeSettings.EndDate = nextMonth;

			Appointment appointment = null;

			appointment = new Appointment();
			appointment.HeaderText = "My first appointment";
			appointment.StartTime = today + TimeSpan.FromHours(10);
			appointment.EndTime = today + TimeSpan.FromHours(12);
			_calendar.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.HeaderText = "Another event";
			appointment.StartTime = today + TimeSpan.FromHours(11);
			// A zero-length event at 11:00, which falls inside the 10:00 to 12:00 appointment
			// above.
			appointment.EndTime = appointment.StartTime;
			_calendar.Schedule.Items.Add(appointment);

			// A daily pattern with Days = 4 under DayPeriod and no end. The recurrence's own
			// StartDate is six days after today, separate from the appointment's times.
			Recurrence recurrence = new Recurrence();
			recurrence.Pattern = RecurrencePattern.Daily;
			recurrence.DailyRecurrence = DailyRecurrence.DayPeriod;
			recurrence.Days = 4;
			recurrence.RecurrenceEnd = RecurrenceEnd.NoEnd;
			recurrence.StartDate = today + TimeSpan.FromDays(6.0);

			appointment = new Appointment();
			appointment.HeaderText = "Recurring event";
			appointment.StartTime = today;
			appointment.EndTime = today;
			appointment.Recurrence = recurrence;
			_calendar.Schedule.Items.Add(appointment);
		}

		/// <summary>
		/// No components container exists here, so only the base cleanup runs.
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
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlInfo = new System.Windows.Forms.Panel();
			this._lbInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this._pnlInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// _calendar
			// 
			this._calendar.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 1, 0, 0, 0, 0);
			this._calendar.WeekRangeSettings.HeaderStyle = MindFusion.Scheduling.WinForms.WeekRangeHeaderStyle.Upper;
			this._calendar.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.QuarterWeek;
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.DaySettings.HeaderSize = 12;
			this._calendar.DaySettings.Style = new MindFusion.Scheduling.WinForms.Style("1|Microsoft Sans Serif, 8pt|Black|TopLeft|ControlLight|ControlDark|0|Black|White||Microsoft Sans Serif, 8pt|Black|ControlLight|ControlDark|0|MiddleCenter|s:#FFDCDCDC||-1|None|255|");
			this._calendar.DisplayDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.ItemSettings.SelectedItemStyle = new MindFusion.Scheduling.WinForms.Style("1||Black|TopLeft|Black|Black|1|Black|Highlight|s:#FF000A78||HighlightText|Black|Black|0|MiddleCenter|||-1|None|255|");
			this._calendar.Location = new System.Drawing.Point(0, 64);
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(456, 373);
			this._calendar.TabIndex = 0;
			this._calendar.ItemClick += new ItemMouseEventHandler(this._calendar_ItemClick);
			this._calendar.RecurringItemDeleting += new RecurringItemConfirmEventHandler(this._calendar_RecurringItemDeleting);
			// 
			// _pnlInfo
			// 
			this._pnlInfo.BorderStyle = BorderStyle.FixedSingle;
			this._pnlInfo.Controls.Add(this._lbInfo);
			this._pnlInfo.Dock = DockStyle.Top;
			this._pnlInfo.Location = new System.Drawing.Point(0, 0);
			this._pnlInfo.Name = "_pnlInfo";
			this._pnlInfo.Size = new System.Drawing.Size(456, 64);
			this._pnlInfo.TabIndex = 1;

			this._lbInfo.BackColor = SystemColors.Info;
			this._lbInfo.Dock = DockStyle.Fill;
			this._lbInfo.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lbInfo.ForeColor = SystemColors.GrayText;
			this._lbInfo.Location = new System.Drawing.Point(0, 0);
			this._lbInfo.Name = "_lbInfo";
			this._lbInfo.Size = new System.Drawing.Size(454, 62);
			this._lbInfo.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(456, 437);
			this.Controls.Add(this._calendar);
			this.Controls.Add(this._pnlInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calendar.NET Ready Forms Sample";
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this._pnlInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void _calendar_ItemClick(object sender, MindFusion.Scheduling.WinForms.ItemMouseEventArgs e)
		{
			// Only a left-button double-click is handled; other clicks are ignored here.
			if ((e.Clicks == 2) && (e.Button == MouseButtons.Left))
			{
				// Clears the calendar's drag state before a modal dialog takes the mouse.
				_calendar.ResetDrag();

				Appointment app = e.Item as Appointment;
				// Non-recurring items are edited directly. Recurring ones go through QForm first.
				if (app.RecurrenceState == RecurrenceState.NotRecurring)
				{
					AppointmentForm form = new AppointmentForm(_calendar.Schedule);
					form.Text = app.HeaderText + " - Event";
					form.SetAppointment(app);

					// A form shown with ShowDialog is not disposed when it closes. The result is
					// kept in a local so the form can be disposed before the switch.
					DialogResult result = form.ShowDialog(this);
					form.Dispose();
					switch(result)
					{
						case DialogResult.OK:
							_calendar.Invalidate();
							break;
						// Abort is the dialog's delete request, confirmed with a Yes/No box before
						// the item is removed.
						case DialogResult.Abort:
							if (MessageBox.Show("Are you sure you want to delete the event?",
								"Delete Event", MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								_calendar.Schedule.Items.Remove(app);
								_calendar.Invalidate();
							}
							break;
					}
				}
				else
				{
					// Cancel in QForm leaves the schedule untouched. Either way, QForm is disposed
					// afterwards.
					QForm qform = new QForm();
					if (qform.ShowDialog(this) == DialogResult.OK)
					{
						if (qform.OpenOccurrence)
						{
							AppointmentForm form = new AppointmentForm(_calendar.Schedule);
							form.Text = app.HeaderText + " - Recurring Event";
							form.SetAppointment(app);

							DialogResult result = form.ShowDialog(this);
							form.Dispose();
							switch(result)
							{
								case DialogResult.OK:
									_calendar.Invalidate();
									break;
								case DialogResult.Abort:
									DForm dform = new DForm();
									if (dform.ShowDialog(this) == DialogResult.OK)
									{
										if (dform.DeleteOccurrence)
										{
											// Marks just this occurrence as an exception of its
											// recurrence instead of removing an item from the
											// schedule.
											app.Recurrence.MarkException(app, true);
											_calendar.Invalidate();
										}
										else
										if (dform.DeleteSeries)
										{
											// Deleting the series removes the master item, not the
											// occurrence that was clicked.
											_calendar.Schedule.Items.Remove(app.Recurrence.Master);
											_calendar.Invalidate();
										}
									}
									dform.Dispose();
									break;
							}
						}
						else
						if (qform.OpenSeries)
						{
							AppointmentForm form = new AppointmentForm(_calendar.Schedule);
							form.Text = app.HeaderText + " - Recurring Event";
							// Series edits target the master, so the dialog works on the pattern's
							// owner rather than the single occurrence.
							form.SetAppointment(app.Recurrence.Master as Appointment);

							DialogResult result = form.ShowDialog(this);
							form.Dispose();
							switch(result)
							{
								case DialogResult.OK:
									_calendar.Invalidate();
									break;
								case DialogResult.Abort:
									// In this branch Abort removes the whole series with no DForm
									// prompt.
									_calendar.Schedule.Items.Remove(app.Recurrence.Master);
									_calendar.Invalidate();
									break;
							}
						}
					}
					qform.Dispose();
				}
			}
		}

		/// <summary>
		/// Raised by the calendar before it deletes a recurring item. The handler sets
		/// ConfirmOccurrence or ConfirmAll to choose the scope; Cancel sets neither flag.
		/// </summary>
		private void _calendar_RecurringItemDeleting(object sender, RecurringItemConfirmEventArgs e)
		{
			DForm form = new DForm();
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				if (form.DeleteOccurrence)
				{
					e.ConfirmOccurrence = true;
				}
				else
				if (form.DeleteSeries)
				{
					e.ConfirmAll = true;
				}
			}
			form.Dispose();
		}
	}
}
