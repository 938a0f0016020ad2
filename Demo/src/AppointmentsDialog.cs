/*
 * Lists the items of the calendar's schedule in a three-column list view and lets the user add,
 * remove and edit them. Each list row keeps its schedule item in its Tag, so the toolbar and
 * double-click handlers reach the underlying item through the current selection. Adds and removals
 * are applied to both the schedule's Items collection and the list, which keeps the two in step.
 * Edits go through an AppointmentForm, and afterwards only the row's text is refreshed.
 */
namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using MindFusion.Scheduling;

	/// <summary>
	/// Provides view and edit facilities for the appointments stored in a schedule.
	/// </summary>
	public class AppointmentsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView _list;
		private System.Windows.Forms.ToolBar _toolbar;
		private System.Windows.Forms.ToolBarButton _btnAdd;
		private System.Windows.Forms.ToolBarButton _btnRemove;

		private System.Windows.Forms.ColumnHeader _colSubject;
		private System.Windows.Forms.ColumnHeader _colFrom;
		private System.Windows.Forms.ColumnHeader _colTo;
		/// <summary>
		/// The calendar whose Schedule is read in the constructor and changed by the handlers; the
		/// dialog receives it and does not create it.
		/// </summary>
		private Calendar _calendar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes AppointmentsDialog.
		/// </summary>
		/// <param name="calendar">The calendar control to work with.</param>
		public AppointmentsDialog(Calendar calendar)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_calendar = calendar;
			// populate list view
			foreach (MindFusion.Scheduling.Item item in _calendar.Schedule.Items)
			{
				// The cell order must match the Subject, From, To headers, because the
				// double-click handler rewrites SubItems 1 and 2 by index. Only the date part is
				// shown, so an appointment from 9:00 to 17:00 on one day shows the same From and
				// To.
				string[] subitems = {item.HeaderText, 
										item.StartTime.ToShortDateString(),
										item.EndTime.ToShortDateString()};
				ListViewItem li = new ListViewItem(subitems);
				// The Tag links the row back to its schedule item; removing and editing both
				// depend on it.
				li.Tag = item;
				_list.Items.Add(li);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppointmentsDialog));
			this._list = new System.Windows.Forms.ListView();
			this._colSubject = new System.Windows.Forms.ColumnHeader();
			this._toolbar = new System.Windows.Forms.ToolBar();
			this._btnAdd = new System.Windows.Forms.ToolBarButton();
			this._btnRemove = new System.Windows.Forms.ToolBarButton();
			this._colFrom = new System.Windows.Forms.ColumnHeader();
			this._colTo = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// _list
			// 
			this._list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					this._colSubject,
																					this._colFrom,
																					this._colTo});
			this._list.Dock = System.Windows.Forms.DockStyle.Fill;
			this._list.Location = new System.Drawing.Point(0, 42);
			this._list.Name = "_list";
			this._list.Size = new System.Drawing.Size(456, 331);
			this._list.TabIndex = 0;
			this._list.View = System.Windows.Forms.View.Details;
			this._list.DoubleClick += new System.EventHandler(this._list_DoubleClick);
			// 
			// _colSubject
			// 
			this._colSubject.Text = "Subject";
			this._colSubject.Width = 311;
			// 
			// _toolbar
			// 
			this._toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this._toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this._btnAdd,
																						this._btnRemove});
			this._toolbar.DropDownArrows = true;
			this._toolbar.Location = new System.Drawing.Point(0, 0);
			this._toolbar.Name = "_toolbar";
			this._toolbar.ShowToolTips = true;
			this._toolbar.Size = new System.Drawing.Size(456, 42);
			this._toolbar.TabIndex = 1;
			this._toolbar.Wrappable = false;
			this._toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this._toolbar_ButtonClick);
			// 
			// _btnAdd
			// 
			this._btnAdd.Text = "Add";
			this._btnAdd.ToolTipText = "Add New Appointment";
			// 
			// _btnRemove
			// 
			this._btnRemove.Text = "Remove";
			this._btnRemove.ToolTipText = "Remove Appointment";
			// 
			// _colFrom
			// 
			this._colFrom.Text = "From";
			// 
			// _colTo
			// 
			this._colTo.Text = "To";
			// 
			// AppointmentsDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 373);
			this.Controls.Add(this._list);
			this.Controls.Add(this._toolbar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AppointmentsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Appointments";
			this.ResumeLayout(false);

		}
		#endregion

		private void _toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == _btnAdd)
			{
				AppointmentForm dlg = new AppointmentForm(_calendar.Schedule);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					_calendar.Schedule.Items.Add(dlg.Appointment);
					ListViewItem li = new ListViewItem(new string[]
					{
						dlg.Appointment.HeaderText, 
						dlg.Appointment.StartTime.ToShortDateString(),
						dlg.Appointment.EndTime.ToShortDateString()
					});
					li.Tag = dlg.Appointment;
					_list.Items.Add(li);
				}
				// The form is disposed whether or not the user confirmed, because a form shown
				// with ShowDialog is not disposed when it closes.
				dlg.Dispose();
			}
			else if (e.Button == _btnRemove)
			{
				// Removing a row drops it from SelectedItems, so index 0 always names the next
				// selected row and the loop ends once the selection is empty. The schedule removal
				// comes first because it reads the Tag of the row that is about to go.
				while (_list.SelectedItems.Count > 0)
				{
					_calendar.Schedule.Items.Remove(_list.SelectedItems[0].Tag as MindFusion.Scheduling.Item);
					_list.Items.Remove(_list.SelectedItems[0]);
				}
			}
		}

		/// <summary>
		/// Loads the first selected row's appointment into an AppointmentForm through
		/// SetAppointment. On OK, the row's three cells are re-read from that same appointment
		/// object, so any changes the form made to it appear in the list.
		/// </summary>
		private void _list_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click with nothing selected does nothing.
			if (_list.SelectedItems.Count == 0)
				return;
			MindFusion.Scheduling.Appointment appt = _list.SelectedItems[0].Tag as MindFusion.Scheduling.Appointment;
			AppointmentForm dlg = new AppointmentForm(_calendar.Schedule);
			dlg.SetAppointment(appt);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				_list.SelectedItems[0].Text = appt.HeaderText;
				_list.SelectedItems[0].SubItems[1].Text = appt.StartTime.ToShortDateString();
				_list.SelectedItems[0].SubItems[2].Text = appt.EndTime.ToShortDateString();
			}
			dlg.Dispose();
		}
	}
}
