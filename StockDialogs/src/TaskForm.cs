/*
 * A modal dialog for editing a task's subject, details, start and due dates, status, priority,
 * percent complete and an audio reminder. Callers may preload it with SetTask or SetDates before
 * showing it. Save and Close returns OK and copies the fields into the existing task, or into a
 * new one, which Task then exposes. Delete returns Abort and leaves the task untouched. Changing
 * the percent complete also changes the status selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	public class TaskForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _lbSubject;
		private System.Windows.Forms.TextBox _tbSubject;
		private System.Windows.Forms.PictureBox _line2;
		private System.Windows.Forms.PictureBox _line;
		private System.Windows.Forms.PictureBox _line3;
		private System.Windows.Forms.PictureBox _line4;
		private System.Windows.Forms.ToolBar _toolbar;
		private System.Windows.Forms.ToolBarButton _btnSave;
		private System.Windows.Forms.PictureBox _line5;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.TextBox _tbContents;
		private System.Windows.Forms.ToolBarButton _btnDelete;
		private System.Windows.Forms.Panel _pnlDates;
		private System.Windows.Forms.Panel _pnlReminder;
		private System.Windows.Forms.PictureBox _picReminder;
		private System.Windows.Forms.CheckBox _chkReminder;
		private System.Windows.Forms.PictureBox _line6;
		private System.Windows.Forms.PictureBox _line7;
		private System.Windows.Forms.Label _lbStartDate;
		private System.Windows.Forms.Label _lbDueDate;
		private System.Windows.Forms.DateTimePicker _tbDueDate;
		private System.Windows.Forms.DateTimePicker _tbStartDate;
		private System.Windows.Forms.DateTimePicker _tbReminderDate;
		private System.Windows.Forms.DateTimePicker _tbReminderTime;
		private System.Windows.Forms.Label _lbStatus;
		private System.Windows.Forms.Label _lbPriority;
		private System.Windows.Forms.Label _lbComplete;
		private System.Windows.Forms.ComboBox _cbStatus;
		private System.Windows.Forms.ComboBox _cbPriority;
		private System.Windows.Forms.NumericUpDown _tbComplete;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Stays null until SetTask supplies a task; Accept replaces null with a new Task.
		/// </summary>
		private Task _task = null;

		public TaskForm(Schedule schedule)
		{
			InitializeComponent();

			// Combo indexes are cast directly to and from TaskStatus and TaskPriority, so the item
			// order must match the enum values.
			_cbStatus.SelectedIndex = (int)TaskStatus.NotStarted;
			_cbPriority.SelectedIndex = (int)TaskPriority.Normal;
			// The reminder pickers start disabled to match the unchecked Reminder box;
			// _chkReminder_CheckedChanged re-enables them.
			_tbReminderDate.Enabled = false;
			_tbReminderTime.Enabled = false;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TaskForm));
			this._lbSubject = new System.Windows.Forms.Label();
			this._tbSubject = new System.Windows.Forms.TextBox();
			this._line2 = new System.Windows.Forms.PictureBox();
			this._line = new System.Windows.Forms.PictureBox();
			this._lbStartDate = new System.Windows.Forms.Label();
			this._lbDueDate = new System.Windows.Forms.Label();
			this._line3 = new System.Windows.Forms.PictureBox();
			this._line4 = new System.Windows.Forms.PictureBox();
			this._toolbar = new System.Windows.Forms.ToolBar();
			this._btnSave = new System.Windows.Forms.ToolBarButton();
			this._btnDelete = new System.Windows.Forms.ToolBarButton();
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this._line5 = new System.Windows.Forms.PictureBox();
			this._tbContents = new System.Windows.Forms.TextBox();
			this._tbDueDate = new System.Windows.Forms.DateTimePicker();
			this._tbStartDate = new System.Windows.Forms.DateTimePicker();
			this._pnlDates = new System.Windows.Forms.Panel();
			this._tbComplete = new System.Windows.Forms.NumericUpDown();
			this._cbStatus = new System.Windows.Forms.ComboBox();
			this._lbStatus = new System.Windows.Forms.Label();
			this._lbPriority = new System.Windows.Forms.Label();
			this._lbComplete = new System.Windows.Forms.Label();
			this._cbPriority = new System.Windows.Forms.ComboBox();
			this._pnlReminder = new System.Windows.Forms.Panel();
			this._tbReminderTime = new System.Windows.Forms.DateTimePicker();
			this._chkReminder = new System.Windows.Forms.CheckBox();
			this._picReminder = new System.Windows.Forms.PictureBox();
			this._tbReminderDate = new System.Windows.Forms.DateTimePicker();
			this._line6 = new System.Windows.Forms.PictureBox();
			this._line7 = new System.Windows.Forms.PictureBox();
			this._pnlDates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbComplete)).BeginInit();
			this._pnlReminder.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lbSubject
			// 
			this._lbSubject.Location = new System.Drawing.Point(8, 48);
			this._lbSubject.Name = "_lbSubject";
			this._lbSubject.Size = new System.Drawing.Size(56, 16);
			this._lbSubject.TabIndex = 0;
			this._lbSubject.Text = "Subject:";
			// 
			// _tbSubject
			// 
			this._tbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._tbSubject.Location = new System.Drawing.Point(64, 46);
			this._tbSubject.Name = "_tbSubject";
			this._tbSubject.Size = new System.Drawing.Size(408, 20);
			this._tbSubject.TabIndex = 1;
			this._tbSubject.Text = "";
			// 
			// _line2
			// 
			this._line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._line2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._line2.Location = new System.Drawing.Point(9, 73);
			this._line2.Name = "_line2";
			this._line2.Size = new System.Drawing.Size(464, 1);
			this._line2.TabIndex = 4;
			this._line2.TabStop = false;
			// 
			// _line
			// 
			this._line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._line.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._line.Location = new System.Drawing.Point(8, 72);
			this._line.Name = "_line";
			this._line.Size = new System.Drawing.Size(464, 1);
			this._line.TabIndex = 3;
			this._line.TabStop = false;
			// 
			// _lbStartDate
			// 
			this._lbStartDate.Location = new System.Drawing.Point(8, 32);
			this._lbStartDate.Name = "_lbStartDate";
			this._lbStartDate.Size = new System.Drawing.Size(56, 16);
			this._lbStartDate.TabIndex = 0;
			this._lbStartDate.Text = "Start date:";
			// 
			// _lbDueDate
			// 
			this._lbDueDate.Location = new System.Drawing.Point(8, 8);
			this._lbDueDate.Name = "_lbDueDate";
			this._lbDueDate.Size = new System.Drawing.Size(56, 16);
			this._lbDueDate.TabIndex = 0;
			this._lbDueDate.Text = "Due date:";
			// 
			// _line3
			// 
			this._line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._line3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._line3.Location = new System.Drawing.Point(9, 145);
			this._line3.Name = "_line3";
			this._line3.Size = new System.Drawing.Size(464, 1);
			this._line3.TabIndex = 14;
			this._line3.TabStop = false;
			// 
			// _line4
			// 
			this._line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._line4.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._line4.Location = new System.Drawing.Point(8, 144);
			this._line4.Name = "_line4";
			this._line4.Size = new System.Drawing.Size(464, 1);
			this._line4.TabIndex = 13;
			this._line4.TabStop = false;
			// 
			// _toolbar
			// 
			this._toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this._toolbar.AutoSize = false;
			this._toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this._btnSave,
																						this._btnDelete});
			this._toolbar.ButtonSize = new System.Drawing.Size(40, 20);
			this._toolbar.DropDownArrows = true;
			this._toolbar.ImageList = this._imageList;
			this._toolbar.Location = new System.Drawing.Point(0, 0);
			this._toolbar.Name = "_toolbar";
			this._toolbar.ShowToolTips = true;
			this._toolbar.Size = new System.Drawing.Size(480, 24);
			this._toolbar.TabIndex = 15;
			this._toolbar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this._toolbar.Wrappable = false;
			this._toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this._toolbar_ButtonClick);
			// 
			// _btnSave
			// 
			this._btnSave.ImageIndex = 0;
			this._btnSave.Text = "Save and Close";
			// 
			// _btnDelete
			// 
			this._btnDelete.ImageIndex = 2;
			this._btnDelete.Text = "Delete";
			// 
			// _imageList
			// 
			this._imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this._imageList.ImageSize = new System.Drawing.Size(15, 15);
			this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
			this._imageList.TransparentColor = System.Drawing.Color.White;
			// 
			// _line5
			// 
			this._line5.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._line5.Dock = System.Windows.Forms.DockStyle.Top;
			this._line5.Location = new System.Drawing.Point(0, 24);
			this._line5.Name = "_line5";
			this._line5.Size = new System.Drawing.Size(480, 1);
			this._line5.TabIndex = 16;
			this._line5.TabStop = false;
			// 
			// _tbContents
			// 
			this._tbContents.AcceptsReturn = true;
			this._tbContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._tbContents.Location = new System.Drawing.Point(8, 208);
			this._tbContents.Multiline = true;
			this._tbContents.Name = "_tbContents";
			this._tbContents.Size = new System.Drawing.Size(464, 136);
			this._tbContents.TabIndex = 17;
			this._tbContents.Text = "";
			// 
			// _tbDueDate
			// 
			this._tbDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._tbDueDate.Location = new System.Drawing.Point(72, 6);
			this._tbDueDate.Name = "_tbDueDate";
			this._tbDueDate.Size = new System.Drawing.Size(88, 20);
			this._tbDueDate.TabIndex = 18;
			// 
			// _tbStartDate
			// 
			this._tbStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._tbStartDate.Location = new System.Drawing.Point(72, 30);
			this._tbStartDate.Name = "_tbStartDate";
			this._tbStartDate.Size = new System.Drawing.Size(88, 20);
			this._tbStartDate.TabIndex = 19;
			// 
			// _pnlDates
			// 
			this._pnlDates.Controls.Add(this._tbComplete);
			this._pnlDates.Controls.Add(this._cbStatus);
			this._pnlDates.Controls.Add(this._lbDueDate);
			this._pnlDates.Controls.Add(this._lbStartDate);
			this._pnlDates.Controls.Add(this._tbStartDate);
			this._pnlDates.Controls.Add(this._tbDueDate);
			this._pnlDates.Controls.Add(this._lbStatus);
			this._pnlDates.Controls.Add(this._lbPriority);
			this._pnlDates.Controls.Add(this._lbComplete);
			this._pnlDates.Controls.Add(this._cbPriority);
			this._pnlDates.Location = new System.Drawing.Point(8, 80);
			this._pnlDates.Name = "_pnlDates";
			this._pnlDates.Size = new System.Drawing.Size(464, 56);
			this._pnlDates.TabIndex = 23;
			// 
			// _tbComplete
			// 
			this._tbComplete.Increment = new System.Decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  0});
			this._tbComplete.Location = new System.Drawing.Point(376, 30);
			this._tbComplete.Name = "_tbComplete";
			this._tbComplete.Size = new System.Drawing.Size(48, 20);
			this._tbComplete.TabIndex = 21;
			this._tbComplete.ValueChanged += new System.EventHandler(this._tbComplete_ValueChanged);
			// 
			// _cbStatus
			// 
			this._cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbStatus.Items.AddRange(new object[] {
														   "Not Started",
														   "In Progress",
														   "Completed",
														   "Waiting on someone else",
														   "Deferred"});
			this._cbStatus.Location = new System.Drawing.Point(232, 6);
			this._cbStatus.Name = "_cbStatus";
			this._cbStatus.Size = new System.Drawing.Size(192, 21);
			this._cbStatus.TabIndex = 20;
			// 
			// _lbStatus
			// 
			this._lbStatus.Location = new System.Drawing.Point(184, 8);
			this._lbStatus.Name = "_lbStatus";
			this._lbStatus.Size = new System.Drawing.Size(48, 16);
			this._lbStatus.TabIndex = 0;
			this._lbStatus.Text = "Status:";
			// 
			// _lbPriority
			// 
			this._lbPriority.Location = new System.Drawing.Point(184, 32);
			this._lbPriority.Name = "_lbPriority";
			this._lbPriority.Size = new System.Drawing.Size(48, 16);
			this._lbPriority.TabIndex = 0;
			this._lbPriority.Text = "Priority:";
			// 
			// _lbComplete
			// 
			this._lbComplete.Location = new System.Drawing.Point(312, 32);
			this._lbComplete.Name = "_lbComplete";
			this._lbComplete.Size = new System.Drawing.Size(72, 16);
			this._lbComplete.TabIndex = 0;
			this._lbComplete.Text = "% Complete:";
			// 
			// _cbPriority
			// 
			this._cbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbPriority.Items.AddRange(new object[] {
															 "Low",
															 "Normal",
															 "High"});
			this._cbPriority.Location = new System.Drawing.Point(232, 30);
			this._cbPriority.Name = "_cbPriority";
			this._cbPriority.Size = new System.Drawing.Size(72, 21);
			this._cbPriority.TabIndex = 20;
			// 
			// _pnlReminder
			// 
			this._pnlReminder.Controls.Add(this._tbReminderTime);
			this._pnlReminder.Controls.Add(this._chkReminder);
			this._pnlReminder.Controls.Add(this._picReminder);
			this._pnlReminder.Controls.Add(this._tbReminderDate);
			this._pnlReminder.Location = new System.Drawing.Point(8, 152);
			this._pnlReminder.Name = "_pnlReminder";
			this._pnlReminder.Size = new System.Drawing.Size(464, 40);
			this._pnlReminder.TabIndex = 25;
			// 
			// _tbReminderTime
			// 
			this._tbReminderTime.CustomFormat = "hh:mm tt";
			this._tbReminderTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this._tbReminderTime.Location = new System.Drawing.Point(208, 10);
			this._tbReminderTime.Name = "_tbReminderTime";
			this._tbReminderTime.ShowUpDown = true;
			this._tbReminderTime.Size = new System.Drawing.Size(72, 20);
			this._tbReminderTime.TabIndex = 19;
			// 
			// _chkReminder
			// 
			this._chkReminder.Location = new System.Drawing.Point(40, 12);
			this._chkReminder.Name = "_chkReminder";
			this._chkReminder.Size = new System.Drawing.Size(72, 16);
			this._chkReminder.TabIndex = 1;
			this._chkReminder.Text = "Reminder";
			this._chkReminder.CheckedChanged += new System.EventHandler(this._chkReminder_CheckedChanged);
			// 
			// _picReminder
			// 
			this._picReminder.Image = ((System.Drawing.Image)(resources.GetObject("_picReminder.Image")));
			this._picReminder.Location = new System.Drawing.Point(8, 4);
			this._picReminder.Name = "_picReminder";
			this._picReminder.Size = new System.Drawing.Size(32, 32);
			this._picReminder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._picReminder.TabIndex = 0;
			this._picReminder.TabStop = false;
			// 
			// _tbReminderDate
			// 
			this._tbReminderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._tbReminderDate.Location = new System.Drawing.Point(112, 10);
			this._tbReminderDate.Name = "_tbReminderDate";
			this._tbReminderDate.Size = new System.Drawing.Size(88, 20);
			this._tbReminderDate.TabIndex = 18;
			// 
			// _line6
			// 
			this._line6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._line6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._line6.Location = new System.Drawing.Point(9, 201);
			this._line6.Name = "_line6";
			this._line6.Size = new System.Drawing.Size(464, 1);
			this._line6.TabIndex = 14;
			this._line6.TabStop = false;
			// 
			// _line7
			// 
			this._line7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._line7.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._line7.Location = new System.Drawing.Point(8, 200);
			this._line7.Name = "_line7";
			this._line7.Size = new System.Drawing.Size(464, 1);
			this._line7.TabIndex = 13;
			this._line7.TabStop = false;
			// 
			// TaskForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 349);
			this.Controls.Add(this._line5);
			this.Controls.Add(this._toolbar);
			this.Controls.Add(this._tbSubject);
			this.Controls.Add(this._tbContents);
			this.Controls.Add(this._line2);
			this.Controls.Add(this._line);
			this.Controls.Add(this._pnlReminder);
			this.Controls.Add(this._line3);
			this.Controls.Add(this._line4);
			this.Controls.Add(this._line6);
			this.Controls.Add(this._lbSubject);
			this.Controls.Add(this._line7);
			this.Controls.Add(this._pnlDates);
			this.Name = "TaskForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Task";
			this._pnlDates.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tbComplete)).EndInit();
			this._pnlReminder.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Save and Close sets OK and calls Accept to write the fields into the task; Delete only
		/// sets Abort.
		/// </summary>
		private void _toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == _btnSave)
			{
				this.DialogResult = DialogResult.OK;
				Close();

				Accept();
			}
			if (e.Button == _btnDelete)
			{
				this.DialogResult = DialogResult.Abort;
				Close();
			}
		}

		private void _chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			_tbReminderDate.Enabled = _chkReminder.Checked;
			_tbReminderTime.Enabled = _chkReminder.Checked;
		}

		/// <summary>
		/// Keeps the status consistent with progress. At 0, In Progress or Completed becomes Not
		/// Started, while Waiting and Deferred stay. At 100 the status is forced to Completed. At
		/// 30, Not Started or Completed becomes In Progress, and the other statuses stay.
		/// </summary>
		private void _tbComplete_ValueChanged(object sender, System.EventArgs e)
		{
			if (_tbComplete.Value == 0)
			{
				TaskStatus status = (TaskStatus)_cbStatus.SelectedIndex;

				if (status == TaskStatus.InProgress || status == TaskStatus.Completed)
					_cbStatus.SelectedIndex = (int)TaskStatus.NotStarted;
			}
			else if (_tbComplete.Value == 100)
			{
				_cbStatus.SelectedIndex = (int)TaskStatus.Completed;
			}
			else
			{
				TaskStatus status = (TaskStatus)_cbStatus.SelectedIndex;

				if (status == TaskStatus.NotStarted || status == TaskStatus.Completed)
					_cbStatus.SelectedIndex = (int)TaskStatus.InProgress;
			}
		}

		/// <summary>
		/// Writes the controls into _task, or into a fresh Task when none was set. Only the date
		/// parts of the pickers are kept, and a start later than the due date is clamped to it:
		/// start 10th, due 5th saves both as the 5th.
		/// </summary>
		void Accept()
		{
			Task task = _task;

			if (task == null)
				task = new Task();

			task.Subject = _tbSubject.Text;
			task.Details = _tbContents.Text;

			DateTime dueDate = _tbDueDate.Value.Date;
			DateTime startDate = _tbStartDate.Value.Date;

			if (startDate > dueDate)
				startDate = dueDate;

			task.DueDate = dueDate;
			task.StartDate = startDate;
			task.Status = (TaskStatus)_cbStatus.SelectedIndex;
			task.Priority = (TaskPriority)_cbPriority.SelectedIndex;
			task.Progress = (float)_tbComplete.Value;

			if (_chkReminder.Checked)
			{
				DateTime date = _tbReminderDate.Value;
				DateTime time = _tbReminderTime.Value;
				// The reminder takes its day from the date picker and its hour and minute from the
				// time picker, with seconds zeroed.
				DateTime t = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);

				if (task.Reminder == null)
				{
					Reminder reminder = new Reminder();
					reminder.Type = ReminderType.Audio;
					reminder.Time = t;

					task.Reminder = reminder;
				}
				else
				{
					if (task.Reminder.Type != ReminderType.Audio)
						task.Reminder.Type = ReminderType.Audio;

					if (task.Reminder.Time != t)
						task.Reminder.Time = t;
				}
			}
			else if (task.Reminder != null)
				task.Reminder = null;

			_task = task;
		}

		/// <summary>
		/// Both pickers keep their time of day, but Accept later keeps only the dates.
		/// </summary>
		public void SetDates(DateTime start, DateTime due)
		{
			_tbDueDate.Value = due;
			_tbStartDate.Value = start;
		}

		/// <summary>
		/// A null task only clears the reference and leaves the controls as they are. A reminder
		/// that is not audio leaves the box unchecked, so saving drops that reminder.
		/// </summary>
		public void SetTask(Task task)
		{
			_task = task;

			if (_task == null)
				return;

			_tbSubject.Text = _task.Subject;
			_tbContents.Text = _task.Details;
			_tbDueDate.Value = _task.DueDate;
			_tbStartDate.Value = _task.StartDate;
			_cbPriority.SelectedIndex = (int)_task.Priority;
			// Progress first: its handler changes the status, which then comes from the task.
			_tbComplete.Value = (decimal)_task.Progress;
			_cbStatus.SelectedIndex = (int)_task.Status;

			if (_task.Reminder != null && _task.Reminder.Type == ReminderType.Audio)
			{
				_chkReminder.Checked = true;
				_tbReminderDate.Value = _task.Reminder.Time;
				_tbReminderTime.Value = _task.Reminder.Time;
			}
			else
				_chkReminder.Checked = false;
		}

		/// <summary>
		/// After Save this holds the edited or newly created task; it is null if no task was set
		/// and Save was never pressed.
		/// </summary>
		public Task Task
		{
			get {return _task;}
		}
	}
}
