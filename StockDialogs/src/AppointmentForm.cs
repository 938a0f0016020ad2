/*
 * Edits one appointment in a dialog that picks locations and contacts from a schedule. The
 * constructor fills the location combo and the contact list and keeps maps from each list index
 * back to its object. A caller then loads the fields with SetDates or SetAppointment. Save and
 * Close runs Accept, which writes the controls back into the loaded appointment, or into a new
 * one, and exposes it through the Appointment property. Recurrence edits go to a pattern the form
 * holds apart from the appointment and reach the appointment only in Accept; Delete closes the
 * form with DialogResult.Abort.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using System.Collections;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	public class AppointmentForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _lbSubject;
		private System.Windows.Forms.TextBox _tbSubject;
		private System.Windows.Forms.Label _lbLocation;
		private System.Windows.Forms.PictureBox _line2;
		/// <summary>
		/// Each separator is a pair of 1-pixel PictureBoxes, one pixel apart in AppWorkspace and
		/// ControlLightLight colours, which draws an etched line.
		/// </summary>
		private System.Windows.Forms.PictureBox _line;
		private System.Windows.Forms.Label _lbEndTime;
		private System.Windows.Forms.Label _lbStartTime;
		private System.Windows.Forms.PictureBox _line3;
		private System.Windows.Forms.PictureBox _line4;
		private System.Windows.Forms.ToolBar _toolbar;
		private System.Windows.Forms.ToolBarButton _btnSave;
		private System.Windows.Forms.ToolBarButton _btnRecurrence;
		private System.Windows.Forms.PictureBox _line5;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.TextBox _tbContents;
		private System.Windows.Forms.ToolBarButton _btnDelete;
		private System.Windows.Forms.DateTimePicker _tbStartTime;
		private System.Windows.Forms.DateTimePicker _tbStartDate;
		private System.Windows.Forms.DateTimePicker _tbEndTime;
		private System.Windows.Forms.DateTimePicker _tbEndDate;
		private System.Windows.Forms.ComboBox _cbLocation;
		private System.Windows.Forms.CheckedListBox _lstContacts;
		/// <summary>
		/// _pnlDates and _pnlRecurrenceInfo share the same location and size, so only one of them
		/// is made visible at a time.
		/// </summary>
		private System.Windows.Forms.Panel _pnlDates;
		private System.Windows.Forms.Panel _pnlRecurrenceInfo;
		private System.Windows.Forms.Label _lbRecurrence;
		private System.Windows.Forms.Label _lbRecurrenceInfo;
		private System.Windows.Forms.CheckBox _chkAllDayEvent;
		private System.Windows.Forms.PictureBox _recurrencePicture;
		private System.Windows.Forms.Panel _pnlReminder;
		private System.Windows.Forms.PictureBox _picReminder;
		private System.Windows.Forms.CheckBox _chkReminder;
		private System.Windows.Forms.ComboBox _cbReminder;
		private System.Windows.Forms.PictureBox _line6;
		private System.Windows.Forms.PictureBox _line7;
		private System.ComponentModel.IContainer components;

		public AppointmentForm(Schedule schedule)
		{
			InitializeComponent();

			// fill combo box with locations
			_locationMap = new Hashtable();
			int index;
			// The maps are keyed by the index that Items.Add returns, so SetAppointment and Accept
			// can turn a list position back into its object.
			foreach (Location location in schedule.Locations)
			{
				index = _cbLocation.Items.Add(location.Name);
				_locationMap[index] = location;
			}

            // fill combo box with contacts
            _contactMap = new Hashtable();
			string name = "";
			int i;
			// A contact's display text is "Last, First", or whichever name part is present, or an
			// empty string; duplicate texts are fine because lookups go by index.
			foreach(Contact contact in schedule.Contacts)
			{
				if(contact.FirstName.Length > 0 && contact.LastName.Length > 0)
					name = contact.LastName + ", " + contact.FirstName;
				else if(contact.FirstName.Length > 0)
					name = contact.FirstName;
				else if(contact.LastName.Length > 0)
					name = contact.LastName;
				else
					name = "";

				i = _lstContacts.Items.Add(name, CheckState.Unchecked);
				_contactMap[i] = contact;
			}

            // Index 3 is "15 minutes", the default interval; the combo stays disabled until the
            // Reminder box is checked.
            _cbReminder.SelectedIndex = 3;
            _cbReminder.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the ImageList, which is why it is disposed here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

        /// <summary>
        /// 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppointmentForm));
            this._lbSubject = new System.Windows.Forms.Label();
            this._tbSubject = new System.Windows.Forms.TextBox();
            this._lbLocation = new System.Windows.Forms.Label();
            this._line2 = new System.Windows.Forms.PictureBox();
            this._line = new System.Windows.Forms.PictureBox();
            this._lbEndTime = new System.Windows.Forms.Label();
            this._lbStartTime = new System.Windows.Forms.Label();
            this._line3 = new System.Windows.Forms.PictureBox();
            this._line4 = new System.Windows.Forms.PictureBox();
            this._toolbar = new System.Windows.Forms.ToolBar();
            this._btnSave = new System.Windows.Forms.ToolBarButton();
            this._btnRecurrence = new System.Windows.Forms.ToolBarButton();
            this._btnDelete = new System.Windows.Forms.ToolBarButton();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._line5 = new System.Windows.Forms.PictureBox();
            this._tbContents = new System.Windows.Forms.TextBox();
            this._tbStartTime = new System.Windows.Forms.DateTimePicker();
            this._tbStartDate = new System.Windows.Forms.DateTimePicker();
            this._tbEndTime = new System.Windows.Forms.DateTimePicker();
            this._tbEndDate = new System.Windows.Forms.DateTimePicker();
            this._cbLocation = new System.Windows.Forms.ComboBox();
            this._lstContacts = new System.Windows.Forms.CheckedListBox();
            this._pnlDates = new System.Windows.Forms.Panel();
            this._chkAllDayEvent = new System.Windows.Forms.CheckBox();
            this._pnlRecurrenceInfo = new System.Windows.Forms.Panel();
            this._lbRecurrenceInfo = new System.Windows.Forms.Label();
            this._recurrencePicture = new System.Windows.Forms.PictureBox();
            this._lbRecurrence = new System.Windows.Forms.Label();
            this._pnlReminder = new System.Windows.Forms.Panel();
            this._cbReminder = new System.Windows.Forms.ComboBox();
            this._chkReminder = new System.Windows.Forms.CheckBox();
            this._picReminder = new System.Windows.Forms.PictureBox();
            this._line6 = new System.Windows.Forms.PictureBox();
            this._line7 = new System.Windows.Forms.PictureBox();
            this._pnlDates.SuspendLayout();
            this._pnlRecurrenceInfo.SuspendLayout();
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
            this._tbSubject.Location = new System.Drawing.Point(64, 48);
            this._tbSubject.Name = "_tbSubject";
            this._tbSubject.Size = new System.Drawing.Size(408, 20);
            this._tbSubject.TabIndex = 1;
            this._tbSubject.Text = "";
            // 
            // _lbLocation
            // 
            this._lbLocation.Location = new System.Drawing.Point(8, 72);
            this._lbLocation.Name = "_lbLocation";
            this._lbLocation.Size = new System.Drawing.Size(56, 16);
            this._lbLocation.TabIndex = 0;
            this._lbLocation.Text = "Location:";
            // 
            // _line2
            // 
            this._line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._line2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._line2.Location = new System.Drawing.Point(9, 97);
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
            this._line.Location = new System.Drawing.Point(8, 96);
            this._line.Name = "_line";
            this._line.Size = new System.Drawing.Size(464, 1);
            this._line.TabIndex = 3;
            this._line.TabStop = false;
            // 
            // _lbEndTime
            // 
            this._lbEndTime.Location = new System.Drawing.Point(8, 32);
            this._lbEndTime.Name = "_lbEndTime";
            this._lbEndTime.Size = new System.Drawing.Size(56, 16);
            this._lbEndTime.TabIndex = 0;
            this._lbEndTime.Text = "End time:";
            // 
            // _lbStartTime
            // 
            this._lbStartTime.Location = new System.Drawing.Point(8, 8);
            this._lbStartTime.Name = "_lbStartTime";
            this._lbStartTime.Size = new System.Drawing.Size(56, 16);
            this._lbStartTime.TabIndex = 0;
            this._lbStartTime.Text = "Start time:";
            // 
            // _line3
            // 
            this._line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._line3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._line3.Location = new System.Drawing.Point(9, 169);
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
            this._line4.Location = new System.Drawing.Point(8, 168);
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
            this._btnRecurrence,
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
            // _btnRecurrence
            // 
            this._btnRecurrence.ImageIndex = 1;
            this._btnRecurrence.Text = "Recurrence...";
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
            this._tbContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this._tbContents.Location = new System.Drawing.Point(8, 232);
            this._tbContents.Multiline = true;
            this._tbContents.Name = "_tbContents";
            this._tbContents.Size = new System.Drawing.Size(328, 112);
            this._tbContents.TabIndex = 17;
            this._tbContents.Text = "";
            // 
            // _tbStartTime
            // 
            this._tbStartTime.CustomFormat = "hh:mm tt";
            this._tbStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._tbStartTime.Location = new System.Drawing.Point(168, 6);
            this._tbStartTime.Name = "_tbStartTime";
            this._tbStartTime.ShowUpDown = true;
            this._tbStartTime.Size = new System.Drawing.Size(72, 20);
            this._tbStartTime.TabIndex = 18;
            // 
            // _tbStartDate
            // 
            this._tbStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._tbStartDate.Location = new System.Drawing.Point(72, 6);
            this._tbStartDate.Name = "_tbStartDate";
            this._tbStartDate.Size = new System.Drawing.Size(88, 20);
            this._tbStartDate.TabIndex = 18;
            // 
            // _tbEndTime
            // 
            this._tbEndTime.CustomFormat = "hh:mm tt";
            this._tbEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._tbEndTime.Location = new System.Drawing.Point(168, 30);
            this._tbEndTime.Name = "_tbEndTime";
            this._tbEndTime.ShowUpDown = true;
            this._tbEndTime.Size = new System.Drawing.Size(72, 20);
            this._tbEndTime.TabIndex = 20;
            // 
            // _tbEndDate
            // 
            this._tbEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._tbEndDate.Location = new System.Drawing.Point(72, 30);
            this._tbEndDate.Name = "_tbEndDate";
            this._tbEndDate.Size = new System.Drawing.Size(88, 20);
            this._tbEndDate.TabIndex = 19;
            // 
            // _cbLocation
            // 
            this._cbLocation.Location = new System.Drawing.Point(64, 70);
            this._cbLocation.Name = "_cbLocation";
            this._cbLocation.Size = new System.Drawing.Size(208, 21);
            this._cbLocation.TabIndex = 21;
            // 
            // _lstContacts
            // 
            this._lstContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this._lstContacts.CheckOnClick = true;
            this._lstContacts.Location = new System.Drawing.Point(344, 232);
            this._lstContacts.Name = "_lstContacts";
            this._lstContacts.Size = new System.Drawing.Size(128, 109);
            this._lstContacts.TabIndex = 22;
            // 
            // _pnlDates
            // 
            this._pnlDates.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._chkAllDayEvent,
            this._lbStartTime,
            this._tbStartTime,
            this._lbEndTime,
            this._tbEndTime,
            this._tbEndDate,
            this._tbStartDate});
            this._pnlDates.Location = new System.Drawing.Point(8, 104);
            this._pnlDates.Name = "_pnlDates";
            this._pnlDates.Size = new System.Drawing.Size(464, 56);
            this._pnlDates.TabIndex = 23;
            // 
            // _chkAllDayEvent
            // 
            this._chkAllDayEvent.Location = new System.Drawing.Point(248, 8);
            this._chkAllDayEvent.Name = "_chkAllDayEvent";
            this._chkAllDayEvent.Size = new System.Drawing.Size(96, 16);
            this._chkAllDayEvent.TabIndex = 21;
            this._chkAllDayEvent.Text = "All day event";
            this._chkAllDayEvent.CheckedChanged += new System.EventHandler(this._chkAllDayEvent_CheckedChanged);
            // 
            // _pnlRecurrenceInfo
            // 
            this._pnlRecurrenceInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._lbRecurrenceInfo,
            this._recurrencePicture,
            this._lbRecurrence});
            this._pnlRecurrenceInfo.Location = new System.Drawing.Point(8, 104);
            this._pnlRecurrenceInfo.Name = "_pnlRecurrenceInfo";
            this._pnlRecurrenceInfo.Size = new System.Drawing.Size(464, 56);
            this._pnlRecurrenceInfo.TabIndex = 24;
            this._pnlRecurrenceInfo.Visible = false;
            // 
            // _lbRecurrenceInfo
            // 
            this._lbRecurrenceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbRecurrenceInfo.Location = new System.Drawing.Point(104, 8);
            this._lbRecurrenceInfo.Name = "_lbRecurrenceInfo";
            this._lbRecurrenceInfo.Size = new System.Drawing.Size(352, 40);
            this._lbRecurrenceInfo.TabIndex = 2;
            // 
            // _recurrencePicture
            // 
            this._recurrencePicture.Image = ((System.Drawing.Image)(resources.GetObject("_recurrencePicture.Image")));
            this._recurrencePicture.Location = new System.Drawing.Point(8, 8);
            this._recurrencePicture.Name = "_recurrencePicture";
            this._recurrencePicture.Size = new System.Drawing.Size(16, 16);
            this._recurrencePicture.TabIndex = 1;
            this._recurrencePicture.TabStop = false;
            // 
            // _lbRecurrence
            // 
            this._lbRecurrence.Location = new System.Drawing.Point(32, 8);
            this._lbRecurrence.Name = "_lbRecurrence";
            this._lbRecurrence.Size = new System.Drawing.Size(72, 16);
            this._lbRecurrence.TabIndex = 0;
            this._lbRecurrence.Text = "Recurrence:";
            // 
            // _pnlReminder
            // 
            this._pnlReminder.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._cbReminder,
            this._chkReminder,
            this._picReminder});
            this._pnlReminder.Location = new System.Drawing.Point(8, 176);
            this._pnlReminder.Name = "_pnlReminder";
            this._pnlReminder.Size = new System.Drawing.Size(464, 40);
            this._pnlReminder.TabIndex = 25;
            // 
            // _cbReminder
            // 
            this._cbReminder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbReminder.Items.AddRange(new object[] {
            "0 minutes",
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "1 hour",
            "2 hours",
            "3 hours",
            "4 hours",
            "5 hours",
            "6 hours",
            "7 hours",
            "8 hours",
            "9 hours",
            "10 hours",
            "11 hours",
            "0.5 days",
            "1 day",
            "2 days"});
            this._cbReminder.Location = new System.Drawing.Point(112, 10);
            this._cbReminder.Name = "_cbReminder";
            this._cbReminder.Size = new System.Drawing.Size(104, 21);
            this._cbReminder.TabIndex = 2;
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
            this._picReminder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._picReminder.TabIndex = 0;
            this._picReminder.TabStop = false;
            // 
            // _line6
            // 
            this._line6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._line6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._line6.Location = new System.Drawing.Point(9, 225);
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
            this._line7.Location = new System.Drawing.Point(8, 224);
            this._line7.Name = "_line7";
            this._line7.Size = new System.Drawing.Size(464, 1);
            this._line7.TabIndex = 13;
            this._line7.TabStop = false;
            // 
            // AppointmentForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 349);
            this.Controls.Add(this._pnlReminder);
            this.Controls.Add(this._lstContacts);
            this.Controls.Add(this._cbLocation);
            this.Controls.Add(this._tbContents);
            this.Controls.Add(this._tbSubject);
            this.Controls.Add(this._line5);
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._line3);
            this.Controls.Add(this._line4);
            this.Controls.Add(this._line2);
            this.Controls.Add(this._line);
            this.Controls.Add(this._lbSubject);
            this.Controls.Add(this._lbLocation);
            this.Controls.Add(this._pnlDates);
            this.Controls.Add(this._pnlRecurrenceInfo);
            this.Controls.Add(this._line6);
            this.Controls.Add(this._line7);
            this.Name = "AppointmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Appointment";
            this._pnlDates.ResumeLayout(false);
            this._pnlRecurrenceInfo.ResumeLayout(false);
            this._pnlReminder.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// This table runs parallel to the _cbReminder items, 19 entries each, so a combo index
		/// maps straight to an interval: index 16 is 720 minutes, listed as "0.5 days", and index
		/// 17 is 1440 minutes, "1 day".
		/// </summary>
		private static TimeSpan[] _reminderIntervals = new TimeSpan[]
		{
			TimeSpan.Zero,
			new TimeSpan(5 * TimeSpan.TicksPerMinute),
			new TimeSpan(10 * TimeSpan.TicksPerMinute),
			new TimeSpan(15 * TimeSpan.TicksPerMinute),
			new TimeSpan(30 * TimeSpan.TicksPerMinute),
			new TimeSpan(60 * TimeSpan.TicksPerMinute),
			new TimeSpan(120 * TimeSpan.TicksPerMinute),
			new TimeSpan(180 * TimeSpan.TicksPerMinute),
			new TimeSpan(240 * TimeSpan.TicksPerMinute),
			new TimeSpan(300 * TimeSpan.TicksPerMinute),
			new TimeSpan(360 * TimeSpan.TicksPerMinute),
			new TimeSpan(420 * TimeSpan.TicksPerMinute),
			new TimeSpan(480 * TimeSpan.TicksPerMinute),
			new TimeSpan(540 * TimeSpan.TicksPerMinute),
			new TimeSpan(600 * TimeSpan.TicksPerMinute),
			new TimeSpan(660 * TimeSpan.TicksPerMinute),
			new TimeSpan(720 * TimeSpan.TicksPerMinute),
			new TimeSpan(1440 * TimeSpan.TicksPerMinute),
			new TimeSpan(2880 * TimeSpan.TicksPerMinute)
		};

		private void _toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Accept runs in the same handler after DialogResult and Close are set, so the
			// Appointment property already holds the saved object when the caller reads the
			// result.
			if(e.Button == _btnSave)
			{
				DialogResult = DialogResult.OK;
				Close();

				Accept();
			}
			else if(e.Button == _btnRecurrence)
			{
				RecurrenceForm form = new RecurrenceForm();

				// The dialog receives the form's own pattern, so cancelling it leaves both the
				// form and the appointment unchanged.
				form.SetRecurrence(_recurrence);

				// With no pattern yet, the recurrence dialog starts from the appointment's current
				// times; a new appointment (no _appointment yet) starts from this form's fields.
				if(_recurrence == null && _appointment != null)
				{
					form.SetDates(_appointment.StartTime, _appointment.EndTime);
				}
				else if(_recurrence == null)
				{
					form.SetDates(_tbStartDate.Value.Date + _tbStartTime.Value.TimeOfDay, _tbEndDate.Value.Date + _tbEndTime.Value.TimeOfDay);
				}

				// Remove is offered only when a pattern exists; the recurrence dialog's Abort
				// result, handled below, means the pattern was removed.
				form.EnableRemoveButton(_recurrence != null);

				DialogResult result = form.ShowDialog();
				if(result == DialogResult.OK)
				{
					_recurrence = form.Recurrence;
				}
				else if(result == DialogResult.Abort)
				{
					_recurrence = null;
				}

				// show/hide recurrence/date panel according to recurrence state:
				if(_recurrence != null)
				{
					_pnlDates.Visible = false;
					_pnlRecurrenceInfo.Visible = true;

					_lbRecurrenceInfo.Text = _recurrence.ToString();
				}
				else
				{
					_pnlDates.Visible = true;
					_pnlRecurrenceInfo.Visible = false;
				}
			}
			else if(e.Button == _btnDelete)
			{
				// Delete only reports Abort; removing the appointment is left to whoever opened
				// the form.
				DialogResult = DialogResult.Abort;
				Close();
			}
		}

		// AppointmentForm variables:
		private Appointment _appointment;
		private Hashtable _locationMap;
		private Hashtable _contactMap;
		/// <summary>
		/// Stays null until SetAppointment copies a pattern or the recurrence dialog returns one.
		/// </summary>
		private Recurrence _recurrence;  // store local Recurrence variable
								// to enable canceling of modifications

		public void SetDates(DateTime start, DateTime end, bool allDay)
		{
			_tbStartDate.Value = start;
			_tbStartTime.Value = start;
			_tbEndDate.Value = end;
			_tbEndTime.Value = end;
			_chkAllDayEvent.Checked = allDay;
		}

		/// <summary>
		/// Sets _appointment even when null; a null appointment only resets the panels, and Accept
		/// will then create a new object.
		/// </summary>
		public void SetAppointment(Appointment appointment)
		{
			_appointment = appointment;
			_pnlDates.Visible = true;
			_pnlRecurrenceInfo.Visible = false;

			if(_appointment != null)
			{
				_recurrence = null;
				if(_appointment.Recurrence != null)
					_recurrence = _appointment.Recurrence.Clone() as Recurrence;

				if(_appointment.RecurrenceState == RecurrenceState.Occurrence)
				{
					_pnlDates.Visible = false;
					_pnlRecurrenceInfo.Visible = true;

					_lbRecurrenceInfo.Text = _recurrence.ToString();
				}

				_tbSubject.Text = _appointment.Subject;
				_tbContents.Text = _appointment.DescriptionText;
				_tbStartDate.Value = _appointment.StartTime;
				_tbStartTime.Value = _appointment.StartTime;
				_tbEndDate.Value = _appointment.EndTime;
				_tbEndTime.Value = _appointment.EndTime;
				// Setting Checked can fire _chkAllDayEvent_CheckedChanged, which may shift the end
				// date; the block below then rewrites all four pickers for all-day appointments.
				_chkAllDayEvent.Checked = _appointment.AllDayEvent;
				if (_appointment.AllDayEvent)
				{
					DateTime stDate = _appointment.StartTime.Date;
					_tbStartDate.Value = stDate;
					_tbStartTime.Value = stDate;

					DateTime enDate = _appointment.EndTime.Date;
					// An all-day appointment ends at midnight after its last day, so the picker
					// shows one day less. For example, an event on 3 Jun stored as 3 Jun 00:00 to
					// 4 Jun 00:00 shows an end date of 3 Jun, and Accept adds the day back.
					enDate -= new TimeSpan(TimeSpan.TicksPerDay);
					_tbEndDate.Value = enDate;
					_tbEndTime.Value = enDate;
				}

				// set reminder values
				if (_appointment.Reminder != null && _appointment.Reminder.Type == ReminderType.Sound)
				{
					_chkReminder.Checked = true;
					TimeSpan span = _appointment.Reminder.TimeInterval;
					for (int i = 0; i < _reminderIntervals.Length; i++)
					{
						if (span == _reminderIntervals[i])
						{
							_cbReminder.SelectedIndex = i;
							break;
						}
					}
				}
				else
				{
					_chkReminder.Checked = false;
					_cbReminder.SelectedIndex = 3;
				}

				// set location
				for (int i = 0; i < _cbLocation.Items.Count; i++)
				{
					// If the appointment's location is not in the list, the combo keeps whatever
					// it had selected before.
					if ((_locationMap[i] as Location) == _appointment.Location)
					{
						_cbLocation.SelectedIndex = i;
						break;
					}
				}

                // clear all checks first
                for (int i = 0; i < _lstContacts.Items.Count; i++)
                    _lstContacts.SetItemChecked(i, false);

				// Each contact of the appointment is matched against the contact map, and only the
				// first matching index is checked.
				foreach(Contact contact in _appointment.Contacts)
				{
					for(int i = 0; i < _lstContacts.Items.Count; i++)
					{
						if((_contactMap[i] as Contact) == contact)
						{
							_lstContacts.SetItemChecked(i, true);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Null until SetAppointment supplies an object or Save creates one in Accept.
		/// </summary>
		public Appointment Appointment
		{
			get { return _appointment; }
		}

		private void _chkAllDayEvent_CheckedChanged(object sender, System.EventArgs e)
		{
			// All-day events hide the time pickers; the end date is shifted so the shown range
			// covers whole days.
			_tbStartTime.Visible = !_chkAllDayEvent.Checked;
			_tbEndTime.Visible = !_chkAllDayEvent.Checked;

			if (_chkAllDayEvent.Checked)
			{
				// clear time of the end date pushing it a day back
				DateTime endTime = _tbEndTime.Value;
				// An end at 0:00 means the range ends at the start of that day, so the last full
				// day is one earlier. For example, 10 Jun 09:00 to 11 Jun 00:00 shows an end date
				// of 10 Jun. The date is never moved before the start date.
				if (endTime.Hour == 0 && endTime.Minute == 0)
				{
					DateTime endDate = _tbEndDate.Value.Date;
					endDate -= new TimeSpan(1 * TimeSpan.TicksPerDay);
					if (endDate < _tbStartDate.Value.Date)
						endDate = _tbStartDate.Value.Date;
					_tbEndDate.Value = endDate;
				}
			}
			else
			{
				// advance end date if its time is 0:00
				DateTime endTime = _tbEndTime.Value;
				// This is the reverse of the shift above, so checking and then unchecking the box
				// with an end time of 0:00 restores the original end date.
				if (endTime.Hour == 0 && endTime.Minute == 0)
				{
					DateTime endDate = _tbEndDate.Value.Date;
					endDate += new TimeSpan(1 * TimeSpan.TicksPerDay);
					_tbEndDate.Value = endDate;
				}
			}
		}

		private void _chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			_cbReminder.Enabled = _chkReminder.Checked;
		}

		/// <summary>
		///	Creates new appointment object and sets it's properties
		///	from values set in the controls of the AppointmentForm.
		/// </summary>
		private void Accept()
		{
			Appointment appointment = _appointment;
			if (appointment == null)
			{
				appointment = new Appointment();
			}
			// changed records whether any field differs; it is read only to mark an edited
			// occurrence as an exception at the end.
			bool changed = false;

			// set appointment's properties
			if (appointment.Subject != _tbSubject.Text)
			{
				appointment.Subject = _tbSubject.Text;
				changed = true;
			}
			if(appointment.DescriptionText != _tbContents.Text)
			{
				appointment.DescriptionText = _tbContents.Text;
				changed = true;
			}
			if(appointment.AllDayEvent != _chkAllDayEvent.Checked)
			{
				appointment.AllDayEvent = _chkAllDayEvent.Checked;
				changed = true;
			}

			// set dates
			DateTime startDate = _tbStartDate.Value;
			DateTime startTime = _tbStartTime.Value;
			DateTime endDate = _tbEndDate.Value;
			DateTime endTime = _tbEndTime.Value;
			// Seconds are dropped: only the date parts and the hour and minute of the pickers are
			// combined.
			DateTime start = new DateTime(
				startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, 0);
			DateTime end = new DateTime(
				endDate.Year, endDate.Month, endDate.Day, endTime.Hour, endTime.Minute, 0);

			// clear time components if all day
			if (_chkAllDayEvent.Checked)
			{
				start = start.Date;
				// The all-day end becomes midnight after the end date. For example, start and end
				// dates of 3 Mar give 3 Mar 00:00 to 4 Mar 00:00. An end date before the start
				// date gives a one-day event.
				end = end.Date + new TimeSpan(1 * TimeSpan.TicksPerDay);
				if (end <= start)
					end = start + new TimeSpan(1 * TimeSpan.TicksPerDay);
			}

			// check times of the appointment
			if(start > end)
			{
				// A reversed range collapses to zero length at the end time rather than being
				// rejected.
				start = end;
			}
			if(appointment.StartTime != start)
			{
				appointment.StartTime = start;
				changed = true;
			}
			if(appointment.EndTime != end)
			{
				appointment.EndTime = end;
				changed = true;
			}

			// set location
			int index = _cbLocation.SelectedIndex;
			Location location = null;
			if (index != -1)
				location = _locationMap[index] as Location;
			if (appointment.Location != location)
			{
				appointment.Location = location;
				changed = true;
			}

			// set contacts
			for(int i = 0; i < _lstContacts.Items.Count; i++)
			{
				Contact contact = _contactMap[i] as Contact;
				if(_lstContacts.GetItemChecked(i))
				{
					if(!appointment.Contacts.Contains(contact))
					{
						appointment.Contacts.Add(contact);
						changed = true;
					}
				}
				else
				{
					// check if contact is in the collection, if so remove it
					if(appointment.Contacts.Contains(contact))
					{
						appointment.Contacts.Remove(contact);
						changed = true;
					}
				}
			}

			// set reminder times
			if (_chkReminder.Checked)
			{
				if(appointment.Reminder == null)
				{
					Reminder reminder = new Reminder();
					// With no selection the fallback is index 1, five minutes.
					if(_cbReminder.SelectedIndex != -1)
						reminder.TimeInterval = _reminderIntervals[_cbReminder.SelectedIndex];
					else
						reminder.TimeInterval = _reminderIntervals[1];
					appointment.Reminder = reminder;
					changed = true;
				}
				else
				{
					if(appointment.Reminder.Type != ReminderType.Sound)
					{
						appointment.Reminder.Type = ReminderType.Sound;
						changed = true;
					}
					TimeSpan newSpan = _cbReminder.SelectedIndex != -1 ? 
						_reminderIntervals[_cbReminder.SelectedIndex] : _reminderIntervals[1];
					if(appointment.Reminder.TimeInterval != newSpan)
					{
						appointment.Reminder.TimeInterval = newSpan;
						changed = true;
					}
				}
			}
			else
			{
				if(appointment.Reminder != null)
				{
					appointment.Reminder = null;
					changed = true;
				}
			}

			// recurrence
			bool changedRecurrence = true;
			// changedRecurrence is false when neither side has a pattern, or when the
			// appointment's pattern matches the form's. It stays true when only the form has a
			// pattern, and the branch below then stores a clone of it.
			if (appointment.Recurrence == null && _recurrence == null)
				changedRecurrence = false;
			else if (appointment.Recurrence != null)
				changedRecurrence = !appointment.Recurrence.SamePatternAs(_recurrence);
			if (changedRecurrence)
			{
				if (appointment.Recurrence != null)
				{
					if (_recurrence != null)
						appointment.Recurrence.ApplyPattern(_recurrence);
					else
						appointment.Recurrence = null;
				}
				else
					appointment.Recurrence = _recurrence.Clone() as Recurrence;
			}

			// If the pattern is unchanged but other fields were edited on an appointment that
			// takes part in a recurrence, the edited appointment is marked as an exception.
			if (!changedRecurrence && appointment.RecurrenceState != RecurrenceState.NotOccurrence)
			{
				if (changed)
					appointment.Recurrence.MarkException(appointment, false);
			}

			// A newly created appointment is stored here so the Appointment property returns it
			// after Save.
			_appointment = appointment;
		}
	}
}
