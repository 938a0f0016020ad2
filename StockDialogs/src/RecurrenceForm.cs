/*
 * A modal dialog that edits a Recurrence. Callers seed the controls with SetDate or SetDates and,
 * when editing an existing recurrence, with SetRecurrence. The four pattern radio buttons choose
 * which of four stacked panels UpdatePattern shows. OK runs Accept, which writes the controls into
 * the held Recurrence, or into a new one, and exposes it through the Recurrence property. Cancel
 * closes with DialogResult.Cancel, and Remove closes with DialogResult.Abort once the user
 * confirms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Summary description for RecurrenceForm.
    /// </summary>
    public class RecurrenceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// These controls are built in InitializeComponent. The daily, weekly, monthly and yearly
		/// panels share one location inside the pattern group, so only their Visible flags decide
		/// which one is seen.
		/// </summary>
		private System.Windows.Forms.GroupBox _grpTime;
		private System.Windows.Forms.Label _lbStartTime;
		private System.Windows.Forms.Label _lbEndTime;
		private System.Windows.Forms.RadioButton _rbDaily;
		private System.Windows.Forms.RadioButton _rbWeekly;
		private System.Windows.Forms.RadioButton _rbMonthly;
		private System.Windows.Forms.RadioButton _rbYearly;
		private System.Windows.Forms.PictureBox _line;
		private System.Windows.Forms.PictureBox _line2;
		private System.Windows.Forms.GroupBox _grpPattern;
		private System.Windows.Forms.Panel _pnlDaily;
		private System.Windows.Forms.Panel _pnlWeekly;
		private System.Windows.Forms.Label _lbDailyDays;
		private System.Windows.Forms.RadioButton _rbDailyEvery;
		private System.Windows.Forms.RadioButton _rbDailyEveryWeekday;
		private System.Windows.Forms.RadioButton _rbDailyEveryWeekendDay;
		private System.Windows.Forms.NumericUpDown _tbWeeklyWeek;
		private System.Windows.Forms.Label _lbWeeklyRecurEvery;
		private System.Windows.Forms.Label _lbWeeklyWeeksOn;
		private System.Windows.Forms.CheckBox _chkWeeklySunday;
		private System.Windows.Forms.CheckBox _chkWeeklyMonday;
		private System.Windows.Forms.CheckBox _chkWeeklyTuesday;
		private System.Windows.Forms.CheckBox _chkWeeklyWednesday;
		private System.Windows.Forms.NumericUpDown _tbDailyDay;
		private System.Windows.Forms.CheckBox _chkWeeklySaturday;
		private System.Windows.Forms.Panel _pnlMonthly;
		private System.Windows.Forms.RadioButton _rbMonthlyDay;
		private System.Windows.Forms.NumericUpDown _tbMonthlyDay;
		private System.Windows.Forms.Label _lbMonthlyOfEvery;
		private System.Windows.Forms.NumericUpDown _tbMonthlyMonth;
		private System.Windows.Forms.Label _lbMonthlyMonths;
		private System.Windows.Forms.RadioButton _rbMonthlyThe;
		private System.Windows.Forms.ComboBox _cbMonthlyOcc;
		private System.Windows.Forms.ComboBox _cbMonthlyDayOfWeek;
		private System.Windows.Forms.Label _lbMonthlyOfEvery2;
		private System.Windows.Forms.Label _lbMonthlyMonths2;
		private System.Windows.Forms.NumericUpDown _tbMonthlyMonth2;
		private System.Windows.Forms.Panel _pnlYearly;
		private System.Windows.Forms.RadioButton _rbYearlyEvery;
		private System.Windows.Forms.ComboBox _cbYearlyMonth;
		private System.Windows.Forms.NumericUpDown _tbYearlyDay;
		private System.Windows.Forms.RadioButton _rbYearlyThe;
		private System.Windows.Forms.ComboBox _cbYearlyOcc;
		private System.Windows.Forms.ComboBox _cbYearlyDayOfWeek;
		private System.Windows.Forms.Label _lbYearlyOfEvery;
		private System.Windows.Forms.ComboBox _cbYearlyMonth2;
		private System.Windows.Forms.Label _lbRangeStart;
		private System.Windows.Forms.RadioButton _rbRangeNoEnd;
		private System.Windows.Forms.RadioButton _rbRangeEndAfter;
		private System.Windows.Forms.RadioButton _rbRangeEndBy;
		private System.Windows.Forms.NumericUpDown _tbRangeOccurrences;
		private System.Windows.Forms.Label _lbRangeOccurrences;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.GroupBox _grpRange;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Button _btnRemove;
		private System.Windows.Forms.CheckBox _chkWeeklyThursday;
		private System.Windows.Forms.CheckBox _chkWeeklyFriday;
		private System.Windows.Forms.DateTimePicker _tbEndTime;
		private System.Windows.Forms.DateTimePicker _tbStartTime;
		private System.Windows.Forms.DateTimePicker _tbRangeStart;
		private System.Windows.Forms.DateTimePicker _tbRangeEnd;
		
		/// <summary>
		/// The recurrence being edited, set by SetRecurrence and possibly null. Accept replaces it
		/// with the object it filled, so after OK it is either the same instance updated in place
		/// or a newly created one.
		/// </summary>
		private Recurrence _recurrence;
 
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
 
        /// <summary>
        /// Creates a new recurrence form instance.
        /// </summary>
        public RecurrenceForm()
        {
            // Afterwards the Weekly pattern and its panel are shown, but no control holds a
            // caller's date until SetDate, SetDates or SetRecurrence runs.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so this branch is skipped and only
                // the base disposal does work.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets the numeric ranges that OnNumLeave enforces: the day-of-month fields take 1 to 31,
        /// and the intervals and occurrence count take 1 to 999, with the count starting at 10. The
        /// Cancel button is also the form's CancelButton and carries DialogResult.Cancel, so Escape
        /// closes the dialog the same way.
        /// </summary>
        private void InitializeComponent()
        {
			this._grpTime = new System.Windows.Forms.GroupBox();
			this._tbEndTime = new System.Windows.Forms.DateTimePicker();
			this._tbStartTime = new System.Windows.Forms.DateTimePicker();
			this._lbStartTime = new System.Windows.Forms.Label();
			this._lbEndTime = new System.Windows.Forms.Label();
			this._grpPattern = new System.Windows.Forms.GroupBox();
			this._line2 = new System.Windows.Forms.PictureBox();
			this._line = new System.Windows.Forms.PictureBox();
			this._rbDaily = new System.Windows.Forms.RadioButton();
			this._rbWeekly = new System.Windows.Forms.RadioButton();
			this._rbMonthly = new System.Windows.Forms.RadioButton();
			this._rbYearly = new System.Windows.Forms.RadioButton();
			this._pnlMonthly = new System.Windows.Forms.Panel();
			this._cbMonthlyOcc = new System.Windows.Forms.ComboBox();
			this._lbMonthlyOfEvery = new System.Windows.Forms.Label();
			this._tbMonthlyDay = new System.Windows.Forms.NumericUpDown();
			this._rbMonthlyDay = new System.Windows.Forms.RadioButton();
			this._tbMonthlyMonth = new System.Windows.Forms.NumericUpDown();
			this._lbMonthlyMonths = new System.Windows.Forms.Label();
			this._rbMonthlyThe = new System.Windows.Forms.RadioButton();
			this._cbMonthlyDayOfWeek = new System.Windows.Forms.ComboBox();
			this._lbMonthlyOfEvery2 = new System.Windows.Forms.Label();
			this._lbMonthlyMonths2 = new System.Windows.Forms.Label();
			this._tbMonthlyMonth2 = new System.Windows.Forms.NumericUpDown();
			this._pnlWeekly = new System.Windows.Forms.Panel();
			this._chkWeeklySunday = new System.Windows.Forms.CheckBox();
			this._lbWeeklyRecurEvery = new System.Windows.Forms.Label();
			this._tbWeeklyWeek = new System.Windows.Forms.NumericUpDown();
			this._lbWeeklyWeeksOn = new System.Windows.Forms.Label();
			this._chkWeeklyMonday = new System.Windows.Forms.CheckBox();
			this._chkWeeklyTuesday = new System.Windows.Forms.CheckBox();
			this._chkWeeklyWednesday = new System.Windows.Forms.CheckBox();
			this._chkWeeklyThursday = new System.Windows.Forms.CheckBox();
			this._chkWeeklySaturday = new System.Windows.Forms.CheckBox();
			this._chkWeeklyFriday = new System.Windows.Forms.CheckBox();
			this._pnlDaily = new System.Windows.Forms.Panel();
			this._tbDailyDay = new System.Windows.Forms.NumericUpDown();
			this._rbDailyEvery = new System.Windows.Forms.RadioButton();
			this._lbDailyDays = new System.Windows.Forms.Label();
			this._rbDailyEveryWeekday = new System.Windows.Forms.RadioButton();
			this._rbDailyEveryWeekendDay = new System.Windows.Forms.RadioButton();
			this._pnlYearly = new System.Windows.Forms.Panel();
			this._cbYearlyOcc = new System.Windows.Forms.ComboBox();
			this._cbYearlyDayOfWeek = new System.Windows.Forms.ComboBox();
			this._lbYearlyOfEvery = new System.Windows.Forms.Label();
			this._tbYearlyDay = new System.Windows.Forms.NumericUpDown();
			this._cbYearlyMonth = new System.Windows.Forms.ComboBox();
			this._rbYearlyEvery = new System.Windows.Forms.RadioButton();
			this._rbYearlyThe = new System.Windows.Forms.RadioButton();
			this._cbYearlyMonth2 = new System.Windows.Forms.ComboBox();
			this._grpRange = new System.Windows.Forms.GroupBox();
			this._tbRangeEnd = new System.Windows.Forms.DateTimePicker();
			this._tbRangeStart = new System.Windows.Forms.DateTimePicker();
			this._lbRangeOccurrences = new System.Windows.Forms.Label();
			this._lbRangeStart = new System.Windows.Forms.Label();
			this._rbRangeNoEnd = new System.Windows.Forms.RadioButton();
			this._rbRangeEndAfter = new System.Windows.Forms.RadioButton();
			this._rbRangeEndBy = new System.Windows.Forms.RadioButton();
			this._tbRangeOccurrences = new System.Windows.Forms.NumericUpDown();
			this._btnOK = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnRemove = new System.Windows.Forms.Button();
			this._grpTime.SuspendLayout();
			this._grpPattern.SuspendLayout();
			this._pnlMonthly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbMonthlyDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._tbMonthlyMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._tbMonthlyMonth2)).BeginInit();
			this._pnlWeekly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbWeeklyWeek)).BeginInit();
			this._pnlDaily.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbDailyDay)).BeginInit();
			this._pnlYearly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbYearlyDay)).BeginInit();
			this._grpRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbRangeOccurrences)).BeginInit();
			this.SuspendLayout();
			// 
			// _grpTime
			// 
			this._grpTime.Controls.Add(this._tbEndTime);
			this._grpTime.Controls.Add(this._tbStartTime);
			this._grpTime.Controls.Add(this._lbStartTime);
			this._grpTime.Controls.Add(this._lbEndTime);
			this._grpTime.Location = new System.Drawing.Point(8, 8);
			this._grpTime.Name = "_grpTime";
			this._grpTime.Size = new System.Drawing.Size(480, 56);
			this._grpTime.TabIndex = 0;
			this._grpTime.TabStop = false;
			this._grpTime.Text = "Time";
			// 
			// _tbEndTime
			// 
			this._tbEndTime.CustomFormat = "hh:mm tt";
			this._tbEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._tbEndTime.Location = new System.Drawing.Point(184, 24);
			this._tbEndTime.Name = "_tbEndTime";
			this._tbEndTime.ShowUpDown = true;
			this._tbEndTime.Size = new System.Drawing.Size(72, 20);
			this._tbEndTime.TabIndex = 22;
			this._tbEndTime.Value = new System.DateTime(2005, 7, 20, 0, 0, 0, 0);
			// 
			// _tbStartTime
			// 
			this._tbStartTime.CustomFormat = "hh:mm tt";
			this._tbStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._tbStartTime.Location = new System.Drawing.Point(48, 24);
			this._tbStartTime.Name = "_tbStartTime";
			this._tbStartTime.ShowUpDown = true;
			this._tbStartTime.Size = new System.Drawing.Size(72, 20);
			this._tbStartTime.TabIndex = 21;
			this._tbStartTime.Value = new System.DateTime(2005, 7, 20, 0, 0, 0, 0);
			// 
			// _lbStartTime
			// 
			this._lbStartTime.Location = new System.Drawing.Point(8, 26);
			this._lbStartTime.Name = "_lbStartTime";
			this._lbStartTime.Size = new System.Drawing.Size(40, 16);
			this._lbStartTime.TabIndex = 0;
			this._lbStartTime.Text = "Start:";
			// 
			// _lbEndTime
			// 
			this._lbEndTime.Location = new System.Drawing.Point(144, 26);
			this._lbEndTime.Name = "_lbEndTime";
			this._lbEndTime.Size = new System.Drawing.Size(40, 16);
			this._lbEndTime.TabIndex = 2;
			this._lbEndTime.Text = "End:";
			// 
			// _grpPattern
			// 
			this._grpPattern.Controls.Add(this._line2);
			this._grpPattern.Controls.Add(this._line);
			this._grpPattern.Controls.Add(this._rbDaily);
			this._grpPattern.Controls.Add(this._rbWeekly);
			this._grpPattern.Controls.Add(this._rbMonthly);
			this._grpPattern.Controls.Add(this._rbYearly);
			this._grpPattern.Controls.Add(this._pnlMonthly);
			this._grpPattern.Controls.Add(this._pnlWeekly);
			this._grpPattern.Controls.Add(this._pnlDaily);
			this._grpPattern.Controls.Add(this._pnlYearly);
			this._grpPattern.Location = new System.Drawing.Point(8, 72);
			this._grpPattern.Name = "_grpPattern";
			this._grpPattern.Size = new System.Drawing.Size(480, 120);
			this._grpPattern.TabIndex = 1;
			this._grpPattern.TabStop = false;
			this._grpPattern.Text = "Pattern";
			// 
			// _line2
			// 
			this._line2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._line2.Location = new System.Drawing.Point(89, 17);
			this._line2.Name = "_line2";
			this._line2.Size = new System.Drawing.Size(1, 96);
			this._line2.TabIndex = 2;
			this._line2.TabStop = false;
			// 
			// _line
			// 
			this._line.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._line.Location = new System.Drawing.Point(88, 16);
			this._line.Name = "_line";
			this._line.Size = new System.Drawing.Size(1, 96);
			this._line.TabIndex = 1;
			this._line.TabStop = false;
			// 
			// _rbDaily
			// 
			this._rbDaily.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbDaily.Location = new System.Drawing.Point(8, 24);
			this._rbDaily.Name = "_rbDaily";
			this._rbDaily.Size = new System.Drawing.Size(80, 16);
			this._rbDaily.TabIndex = 0;
			this._rbDaily.Text = "Daily";
			this._rbDaily.Click += new System.EventHandler(this.OnPatternChanged);
			// 
			// _rbWeekly
			// 
			this._rbWeekly.Checked = true;
			this._rbWeekly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbWeekly.Location = new System.Drawing.Point(8, 48);
			this._rbWeekly.Name = "_rbWeekly";
			this._rbWeekly.Size = new System.Drawing.Size(80, 16);
			this._rbWeekly.TabIndex = 1;
			this._rbWeekly.TabStop = true;
			this._rbWeekly.Text = "Weekly";
			this._rbWeekly.Click += new System.EventHandler(this.OnPatternChanged);
			// 
			// _rbMonthly
			// 
			this._rbMonthly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbMonthly.Location = new System.Drawing.Point(8, 72);
			this._rbMonthly.Name = "_rbMonthly";
			this._rbMonthly.Size = new System.Drawing.Size(80, 16);
			this._rbMonthly.TabIndex = 2;
			this._rbMonthly.Text = "Monthly";
			this._rbMonthly.Click += new System.EventHandler(this.OnPatternChanged);
			// 
			// _rbYearly
			// 
			this._rbYearly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbYearly.Location = new System.Drawing.Point(8, 96);
			this._rbYearly.Name = "_rbYearly";
			this._rbYearly.Size = new System.Drawing.Size(80, 16);
			this._rbYearly.TabIndex = 3;
			this._rbYearly.Text = "Yearly";
			this._rbYearly.Click += new System.EventHandler(this.OnPatternChanged);
			// 
			// _pnlMonthly
			// 
			this._pnlMonthly.Controls.Add(this._cbMonthlyOcc);
			this._pnlMonthly.Controls.Add(this._lbMonthlyOfEvery);
			this._pnlMonthly.Controls.Add(this._tbMonthlyDay);
			this._pnlMonthly.Controls.Add(this._rbMonthlyDay);
			this._pnlMonthly.Controls.Add(this._tbMonthlyMonth);
			this._pnlMonthly.Controls.Add(this._lbMonthlyMonths);
			this._pnlMonthly.Controls.Add(this._rbMonthlyThe);
			this._pnlMonthly.Controls.Add(this._cbMonthlyDayOfWeek);
			this._pnlMonthly.Controls.Add(this._lbMonthlyOfEvery2);
			this._pnlMonthly.Controls.Add(this._lbMonthlyMonths2);
			this._pnlMonthly.Controls.Add(this._tbMonthlyMonth2);
			this._pnlMonthly.Location = new System.Drawing.Point(96, 16);
			this._pnlMonthly.Name = "_pnlMonthly";
			this._pnlMonthly.Size = new System.Drawing.Size(376, 96);
			this._pnlMonthly.TabIndex = 4;
			this._pnlMonthly.Visible = false;
			// 
			// _cbMonthlyOcc
			// 
			this._cbMonthlyOcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbMonthlyOcc.Items.AddRange(new object[] {
															   "first",
															   "second",
															   "third",
															   "fourth",
															   "last"});
			this._cbMonthlyOcc.Location = new System.Drawing.Point(56, 38);
			this._cbMonthlyOcc.Name = "_cbMonthlyOcc";
			this._cbMonthlyOcc.Size = new System.Drawing.Size(72, 21);
			this._cbMonthlyOcc.TabIndex = 4;
			// 
			// _lbMonthlyOfEvery
			// 
			this._lbMonthlyOfEvery.Location = new System.Drawing.Point(104, 8);
			this._lbMonthlyOfEvery.Name = "_lbMonthlyOfEvery";
			this._lbMonthlyOfEvery.Size = new System.Drawing.Size(48, 16);
			this._lbMonthlyOfEvery.TabIndex = 1;
			this._lbMonthlyOfEvery.Text = "of every";
			// 
			// _tbMonthlyDay
			// 
			this._tbMonthlyDay.Location = new System.Drawing.Point(56, 6);
			this._tbMonthlyDay.Maximum = new System.Decimal(new int[] {
																		  31,
																		  0,
																		  0,
																		  0});
			this._tbMonthlyDay.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this._tbMonthlyDay.Name = "_tbMonthlyDay";
			this._tbMonthlyDay.Size = new System.Drawing.Size(48, 20);
			this._tbMonthlyDay.TabIndex = 0;
			this._tbMonthlyDay.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this._tbMonthlyDay.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _rbMonthlyDay
			// 
			this._rbMonthlyDay.Checked = true;
			this._rbMonthlyDay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbMonthlyDay.Location = new System.Drawing.Point(8, 8);
			this._rbMonthlyDay.Name = "_rbMonthlyDay";
			this._rbMonthlyDay.Size = new System.Drawing.Size(48, 16);
			this._rbMonthlyDay.TabIndex = 0;
			this._rbMonthlyDay.TabStop = true;
			this._rbMonthlyDay.Text = "Day";
			// 
			// _tbMonthlyMonth
			// 
			this._tbMonthlyMonth.Location = new System.Drawing.Point(152, 6);
			this._tbMonthlyMonth.Maximum = new System.Decimal(new int[] {
																			999,
																			0,
																			0,
																			0});
			this._tbMonthlyMonth.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this._tbMonthlyMonth.Name = "_tbMonthlyMonth";
			this._tbMonthlyMonth.Size = new System.Drawing.Size(48, 20);
			this._tbMonthlyMonth.TabIndex = 2;
			this._tbMonthlyMonth.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this._tbMonthlyMonth.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _lbMonthlyMonths
			// 
			this._lbMonthlyMonths.Location = new System.Drawing.Point(200, 8);
			this._lbMonthlyMonths.Name = "_lbMonthlyMonths";
			this._lbMonthlyMonths.Size = new System.Drawing.Size(56, 16);
			this._lbMonthlyMonths.TabIndex = 3;
			this._lbMonthlyMonths.Text = "month(s)";
			// 
			// _rbMonthlyThe
			// 
			this._rbMonthlyThe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbMonthlyThe.Location = new System.Drawing.Point(8, 40);
			this._rbMonthlyThe.Name = "_rbMonthlyThe";
			this._rbMonthlyThe.Size = new System.Drawing.Size(48, 16);
			this._rbMonthlyThe.TabIndex = 0;
			this._rbMonthlyThe.Text = "The";
			// 
			// _cbMonthlyDayOfWeek
			// 
			this._cbMonthlyDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbMonthlyDayOfWeek.Items.AddRange(new object[] {
																	 "day",
																	 "weekday",
																	 "weekend day",
																	 "Sunday",
																	 "Monday",
																	 "Tuesday",
																	 "Wednesday",
																	 "Thursday",
																	 "Friday",
																	 "Saturday"});
			this._cbMonthlyDayOfWeek.Location = new System.Drawing.Point(128, 38);
			this._cbMonthlyDayOfWeek.Name = "_cbMonthlyDayOfWeek";
			this._cbMonthlyDayOfWeek.Size = new System.Drawing.Size(88, 21);
			this._cbMonthlyDayOfWeek.TabIndex = 5;
			// 
			// _lbMonthlyOfEvery2
			// 
			this._lbMonthlyOfEvery2.Location = new System.Drawing.Point(216, 40);
			this._lbMonthlyOfEvery2.Name = "_lbMonthlyOfEvery2";
			this._lbMonthlyOfEvery2.Size = new System.Drawing.Size(48, 16);
			this._lbMonthlyOfEvery2.TabIndex = 6;
			this._lbMonthlyOfEvery2.Text = "of every";
			// 
			// _lbMonthlyMonths2
			// 
			this._lbMonthlyMonths2.Location = new System.Drawing.Point(312, 40);
			this._lbMonthlyMonths2.Name = "_lbMonthlyMonths2";
			this._lbMonthlyMonths2.Size = new System.Drawing.Size(56, 16);
			this._lbMonthlyMonths2.TabIndex = 8;
			this._lbMonthlyMonths2.Text = "month(s)";
			// 
			// _tbMonthlyMonth2
			// 
			this._tbMonthlyMonth2.Location = new System.Drawing.Point(264, 38);
			this._tbMonthlyMonth2.Maximum = new System.Decimal(new int[] {
																			 999,
																			 0,
																			 0,
																			 0});
			this._tbMonthlyMonth2.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this._tbMonthlyMonth2.Name = "_tbMonthlyMonth2";
			this._tbMonthlyMonth2.Size = new System.Drawing.Size(48, 20);
			this._tbMonthlyMonth2.TabIndex = 7;
			this._tbMonthlyMonth2.Value = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this._tbMonthlyMonth2.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _pnlWeekly
			// 
			this._pnlWeekly.Controls.Add(this._chkWeeklySunday);
			this._pnlWeekly.Controls.Add(this._lbWeeklyRecurEvery);
			this._pnlWeekly.Controls.Add(this._tbWeeklyWeek);
			this._pnlWeekly.Controls.Add(this._lbWeeklyWeeksOn);
			this._pnlWeekly.Controls.Add(this._chkWeeklyMonday);
			this._pnlWeekly.Controls.Add(this._chkWeeklyTuesday);
			this._pnlWeekly.Controls.Add(this._chkWeeklyWednesday);
			this._pnlWeekly.Controls.Add(this._chkWeeklyThursday);
			this._pnlWeekly.Controls.Add(this._chkWeeklySaturday);
			this._pnlWeekly.Controls.Add(this._chkWeeklyFriday);
			this._pnlWeekly.Location = new System.Drawing.Point(96, 16);
			this._pnlWeekly.Name = "_pnlWeekly";
			this._pnlWeekly.Size = new System.Drawing.Size(376, 96);
			this._pnlWeekly.TabIndex = 2;
			// 
			// _chkWeeklySunday
			// 
			this._chkWeeklySunday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklySunday.Location = new System.Drawing.Point(8, 32);
			this._chkWeeklySunday.Name = "_chkWeeklySunday";
			this._chkWeeklySunday.Size = new System.Drawing.Size(80, 16);
			this._chkWeeklySunday.TabIndex = 2;
			this._chkWeeklySunday.Text = "Sunday";
			// 
			// _lbWeeklyRecurEvery
			// 
			this._lbWeeklyRecurEvery.Location = new System.Drawing.Point(8, 8);
			this._lbWeeklyRecurEvery.Name = "_lbWeeklyRecurEvery";
			this._lbWeeklyRecurEvery.Size = new System.Drawing.Size(72, 16);
			this._lbWeeklyRecurEvery.TabIndex = 1;
			this._lbWeeklyRecurEvery.Text = "Recur every";
			// 
			// _tbWeeklyWeek
			// 
			this._tbWeeklyWeek.Location = new System.Drawing.Point(80, 6);
			this._tbWeeklyWeek.Maximum = new System.Decimal(new int[] {
																		  999,
																		  0,
																		  0,
																		  0});
			this._tbWeeklyWeek.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this._tbWeeklyWeek.Name = "_tbWeeklyWeek";
			this._tbWeeklyWeek.Size = new System.Drawing.Size(48, 20);
			this._tbWeeklyWeek.TabIndex = 0;
			this._tbWeeklyWeek.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this._tbWeeklyWeek.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _lbWeeklyWeeksOn
			// 
			this._lbWeeklyWeeksOn.Location = new System.Drawing.Point(128, 8);
			this._lbWeeklyWeeksOn.Name = "_lbWeeklyWeeksOn";
			this._lbWeeklyWeeksOn.Size = new System.Drawing.Size(72, 16);
			this._lbWeeklyWeeksOn.TabIndex = 1;
			this._lbWeeklyWeeksOn.Text = "week(s) on:";
			// 
			// _chkWeeklyMonday
			// 
			this._chkWeeklyMonday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklyMonday.Location = new System.Drawing.Point(96, 32);
			this._chkWeeklyMonday.Name = "_chkWeeklyMonday";
			this._chkWeeklyMonday.Size = new System.Drawing.Size(80, 16);
			this._chkWeeklyMonday.TabIndex = 2;
			this._chkWeeklyMonday.Text = "Monday";
			// 
			// _chkWeeklyTuesday
			// 
			this._chkWeeklyTuesday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklyTuesday.Location = new System.Drawing.Point(184, 32);
			this._chkWeeklyTuesday.Name = "_chkWeeklyTuesday";
			this._chkWeeklyTuesday.Size = new System.Drawing.Size(80, 16);
			this._chkWeeklyTuesday.TabIndex = 3;
			this._chkWeeklyTuesday.Text = "Tuesday";
			// 
			// _chkWeeklyWednesday
			// 
			this._chkWeeklyWednesday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklyWednesday.Location = new System.Drawing.Point(272, 32);
			this._chkWeeklyWednesday.Name = "_chkWeeklyWednesday";
			this._chkWeeklyWednesday.Size = new System.Drawing.Size(88, 16);
			this._chkWeeklyWednesday.TabIndex = 4;
			this._chkWeeklyWednesday.Text = "Wednesday";
			// 
			// _chkWeeklyThursday
			// 
			this._chkWeeklyThursday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklyThursday.Location = new System.Drawing.Point(8, 56);
			this._chkWeeklyThursday.Name = "_chkWeeklyThursday";
			this._chkWeeklyThursday.Size = new System.Drawing.Size(80, 16);
			this._chkWeeklyThursday.TabIndex = 2;
			this._chkWeeklyThursday.Text = "Thursday";
			// 
			// _chkWeeklySaturday
			// 
			this._chkWeeklySaturday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklySaturday.Location = new System.Drawing.Point(184, 56);
			this._chkWeeklySaturday.Name = "_chkWeeklySaturday";
			this._chkWeeklySaturday.Size = new System.Drawing.Size(80, 16);
			this._chkWeeklySaturday.TabIndex = 6;
			this._chkWeeklySaturday.Text = "Saturday";
			// 
			// _chkWeeklyFriday
			// 
			this._chkWeeklyFriday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._chkWeeklyFriday.Location = new System.Drawing.Point(96, 56);
			this._chkWeeklyFriday.Name = "_chkWeeklyFriday";
			this._chkWeeklyFriday.Size = new System.Drawing.Size(80, 16);
			this._chkWeeklyFriday.TabIndex = 5;
			this._chkWeeklyFriday.Text = "Friday";
			// 
			// _pnlDaily
			// 
			this._pnlDaily.Controls.Add(this._tbDailyDay);
			this._pnlDaily.Controls.Add(this._rbDailyEvery);
			this._pnlDaily.Controls.Add(this._lbDailyDays);
			this._pnlDaily.Controls.Add(this._rbDailyEveryWeekday);
			this._pnlDaily.Controls.Add(this._rbDailyEveryWeekendDay);
			this._pnlDaily.Location = new System.Drawing.Point(96, 16);
			this._pnlDaily.Name = "_pnlDaily";
			this._pnlDaily.Size = new System.Drawing.Size(376, 96);
			this._pnlDaily.TabIndex = 4;
			this._pnlDaily.Visible = false;
			// 
			// _tbDailyDay
			// 
			this._tbDailyDay.Location = new System.Drawing.Point(64, 6);
			this._tbDailyDay.Maximum = new System.Decimal(new int[] {
																		999,
																		0,
																		0,
																		0});
			this._tbDailyDay.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this._tbDailyDay.Name = "_tbDailyDay";
			this._tbDailyDay.Size = new System.Drawing.Size(48, 20);
			this._tbDailyDay.TabIndex = 2;
			this._tbDailyDay.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this._tbDailyDay.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _rbDailyEvery
			// 
			this._rbDailyEvery.Checked = true;
			this._rbDailyEvery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbDailyEvery.Location = new System.Drawing.Point(8, 8);
			this._rbDailyEvery.Name = "_rbDailyEvery";
			this._rbDailyEvery.Size = new System.Drawing.Size(56, 16);
			this._rbDailyEvery.TabIndex = 0;
			this._rbDailyEvery.TabStop = true;
			this._rbDailyEvery.Text = "Every";
			// 
			// _lbDailyDays
			// 
			this._lbDailyDays.Location = new System.Drawing.Point(112, 8);
			this._lbDailyDays.Name = "_lbDailyDays";
			this._lbDailyDays.Size = new System.Drawing.Size(40, 16);
			this._lbDailyDays.TabIndex = 3;
			this._lbDailyDays.Text = "day(s)";
			// 
			// _rbDailyEveryWeekday
			// 
			this._rbDailyEveryWeekday.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbDailyEveryWeekday.Location = new System.Drawing.Point(8, 32);
			this._rbDailyEveryWeekday.Name = "_rbDailyEveryWeekday";
			this._rbDailyEveryWeekday.Size = new System.Drawing.Size(136, 16);
			this._rbDailyEveryWeekday.TabIndex = 4;
			this._rbDailyEveryWeekday.Text = "Every weekday";
			// 
			// _rbDailyEveryWeekendDay
			// 
			this._rbDailyEveryWeekendDay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbDailyEveryWeekendDay.Location = new System.Drawing.Point(8, 56);
			this._rbDailyEveryWeekendDay.Name = "_rbDailyEveryWeekendDay";
			this._rbDailyEveryWeekendDay.Size = new System.Drawing.Size(136, 16);
			this._rbDailyEveryWeekendDay.TabIndex = 0;
			this._rbDailyEveryWeekendDay.Text = "Every weekend day";
			// 
			// _pnlYearly
			// 
			this._pnlYearly.Controls.Add(this._cbYearlyOcc);
			this._pnlYearly.Controls.Add(this._cbYearlyDayOfWeek);
			this._pnlYearly.Controls.Add(this._lbYearlyOfEvery);
			this._pnlYearly.Controls.Add(this._tbYearlyDay);
			this._pnlYearly.Controls.Add(this._cbYearlyMonth);
			this._pnlYearly.Controls.Add(this._rbYearlyEvery);
			this._pnlYearly.Controls.Add(this._rbYearlyThe);
			this._pnlYearly.Controls.Add(this._cbYearlyMonth2);
			this._pnlYearly.Location = new System.Drawing.Point(96, 16);
			this._pnlYearly.Name = "_pnlYearly";
			this._pnlYearly.Size = new System.Drawing.Size(376, 96);
			this._pnlYearly.TabIndex = 5;
			this._pnlYearly.Visible = false;
			// 
			// _cbYearlyOcc
			// 
			this._cbYearlyOcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbYearlyOcc.Items.AddRange(new object[] {
															  "first",
															  "second",
															  "third",
															  "fourth",
															  "last"});
			this._cbYearlyOcc.Location = new System.Drawing.Point(64, 38);
			this._cbYearlyOcc.Name = "_cbYearlyOcc";
			this._cbYearlyOcc.Size = new System.Drawing.Size(72, 21);
			this._cbYearlyOcc.TabIndex = 2;
			// 
			// _cbYearlyDayOfWeek
			// 
			this._cbYearlyDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbYearlyDayOfWeek.Items.AddRange(new object[] {
																	"day",
																	"weekday",
																	"weekend day",
																	"Sunday",
																	"Monday",
																	"Tuesday",
																	"Wednesday",
																	"Thursday",
																	"Friday",
																	"Saturday"});
			this._cbYearlyDayOfWeek.Location = new System.Drawing.Point(136, 38);
			this._cbYearlyDayOfWeek.Name = "_cbYearlyDayOfWeek";
			this._cbYearlyDayOfWeek.Size = new System.Drawing.Size(88, 21);
			this._cbYearlyDayOfWeek.TabIndex = 3;
			// 
			// _lbYearlyOfEvery
			// 
			this._lbYearlyOfEvery.Location = new System.Drawing.Point(224, 40);
			this._lbYearlyOfEvery.Name = "_lbYearlyOfEvery";
			this._lbYearlyOfEvery.Size = new System.Drawing.Size(48, 16);
			this._lbYearlyOfEvery.TabIndex = 4;
			this._lbYearlyOfEvery.Text = "of every";
			// 
			// _tbYearlyDay
			// 
			this._tbYearlyDay.Location = new System.Drawing.Point(144, 6);
			this._tbYearlyDay.Maximum = new System.Decimal(new int[] {
																		 31,
																		 0,
																		 0,
																		 0});
			this._tbYearlyDay.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this._tbYearlyDay.Name = "_tbYearlyDay";
			this._tbYearlyDay.Size = new System.Drawing.Size(48, 20);
			this._tbYearlyDay.TabIndex = 0;
			this._tbYearlyDay.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this._tbYearlyDay.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _cbYearlyMonth
			// 
			this._cbYearlyMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbYearlyMonth.Items.AddRange(new object[] {
																"January",
																"February",
																"March",
																"April",
																"May",
																"June",
																"July",
																"August",
																"September",
																"October",
																"November",
																"December"});
			this._cbYearlyMonth.Location = new System.Drawing.Point(64, 6);
			this._cbYearlyMonth.Name = "_cbYearlyMonth";
			this._cbYearlyMonth.Size = new System.Drawing.Size(80, 21);
			this._cbYearlyMonth.TabIndex = 1;
			// 
			// _rbYearlyEvery
			// 
			this._rbYearlyEvery.Checked = true;
			this._rbYearlyEvery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbYearlyEvery.Location = new System.Drawing.Point(8, 8);
			this._rbYearlyEvery.Name = "_rbYearlyEvery";
			this._rbYearlyEvery.Size = new System.Drawing.Size(56, 16);
			this._rbYearlyEvery.TabIndex = 0;
			this._rbYearlyEvery.TabStop = true;
			this._rbYearlyEvery.Text = "Every";
			// 
			// _rbYearlyThe
			// 
			this._rbYearlyThe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbYearlyThe.Location = new System.Drawing.Point(8, 40);
			this._rbYearlyThe.Name = "_rbYearlyThe";
			this._rbYearlyThe.Size = new System.Drawing.Size(56, 16);
			this._rbYearlyThe.TabIndex = 1;
			this._rbYearlyThe.Text = "The";
			// 
			// _cbYearlyMonth2
			// 
			this._cbYearlyMonth2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbYearlyMonth2.Items.AddRange(new object[] {
																 "January",
																 "February",
																 "March",
																 "April",
																 "May",
																 "June",
																 "July",
																 "August",
																 "September",
																 "October",
																 "November",
																 "December"});
			this._cbYearlyMonth2.Location = new System.Drawing.Point(272, 38);
			this._cbYearlyMonth2.Name = "_cbYearlyMonth2";
			this._cbYearlyMonth2.Size = new System.Drawing.Size(80, 21);
			this._cbYearlyMonth2.TabIndex = 5;
			// 
			// _grpRange
			// 
			this._grpRange.Controls.Add(this._tbRangeEnd);
			this._grpRange.Controls.Add(this._tbRangeStart);
			this._grpRange.Controls.Add(this._lbRangeOccurrences);
			this._grpRange.Controls.Add(this._lbRangeStart);
			this._grpRange.Controls.Add(this._rbRangeNoEnd);
			this._grpRange.Controls.Add(this._rbRangeEndAfter);
			this._grpRange.Controls.Add(this._rbRangeEndBy);
			this._grpRange.Controls.Add(this._tbRangeOccurrences);
			this._grpRange.Location = new System.Drawing.Point(8, 200);
			this._grpRange.Name = "_grpRange";
			this._grpRange.Size = new System.Drawing.Size(480, 88);
			this._grpRange.TabIndex = 0;
			this._grpRange.TabStop = false;
			this._grpRange.Text = "Range of recurrence";
			// 
			// _tbRangeEnd
			// 
			this._tbRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._tbRangeEnd.Location = new System.Drawing.Point(232, 62);
			this._tbRangeEnd.Name = "_tbRangeEnd";
			this._tbRangeEnd.Size = new System.Drawing.Size(88, 20);
			this._tbRangeEnd.TabIndex = 20;
			// 
			// _tbRangeStart
			// 
			this._tbRangeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._tbRangeStart.Location = new System.Drawing.Point(48, 22);
			this._tbRangeStart.Name = "_tbRangeStart";
			this._tbRangeStart.Size = new System.Drawing.Size(88, 20);
			this._tbRangeStart.TabIndex = 19;
			// 
			// _lbRangeOccurrences
			// 
			this._lbRangeOccurrences.Location = new System.Drawing.Point(280, 40);
			this._lbRangeOccurrences.Name = "_lbRangeOccurrences";
			this._lbRangeOccurrences.Size = new System.Drawing.Size(72, 16);
			this._lbRangeOccurrences.TabIndex = 7;
			this._lbRangeOccurrences.Text = "occurrences";
			// 
			// _lbRangeStart
			// 
			this._lbRangeStart.Location = new System.Drawing.Point(8, 24);
			this._lbRangeStart.Name = "_lbRangeStart";
			this._lbRangeStart.Size = new System.Drawing.Size(32, 16);
			this._lbRangeStart.TabIndex = 0;
			this._lbRangeStart.Text = "Start:";
			// 
			// _rbRangeNoEnd
			// 
			this._rbRangeNoEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbRangeNoEnd.Location = new System.Drawing.Point(160, 16);
			this._rbRangeNoEnd.Name = "_rbRangeNoEnd";
			this._rbRangeNoEnd.Size = new System.Drawing.Size(88, 16);
			this._rbRangeNoEnd.TabIndex = 3;
			this._rbRangeNoEnd.Text = "No end date";
			// 
			// _rbRangeEndAfter
			// 
			this._rbRangeEndAfter.Checked = true;
			this._rbRangeEndAfter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbRangeEndAfter.Location = new System.Drawing.Point(160, 40);
			this._rbRangeEndAfter.Name = "_rbRangeEndAfter";
			this._rbRangeEndAfter.Size = new System.Drawing.Size(72, 16);
			this._rbRangeEndAfter.TabIndex = 4;
			this._rbRangeEndAfter.TabStop = true;
			this._rbRangeEndAfter.Text = "End after:";
			// 
			// _rbRangeEndBy
			// 
			this._rbRangeEndBy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._rbRangeEndBy.Location = new System.Drawing.Point(160, 64);
			this._rbRangeEndBy.Name = "_rbRangeEndBy";
			this._rbRangeEndBy.Size = new System.Drawing.Size(72, 16);
			this._rbRangeEndBy.TabIndex = 5;
			this._rbRangeEndBy.Text = "End by:";
			// 
			// _tbRangeOccurrences
			// 
			this._tbRangeOccurrences.Location = new System.Drawing.Point(232, 38);
			this._tbRangeOccurrences.Maximum = new System.Decimal(new int[] {
																				999,
																				0,
																				0,
																				0});
			this._tbRangeOccurrences.Minimum = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			this._tbRangeOccurrences.Name = "_tbRangeOccurrences";
			this._tbRangeOccurrences.Size = new System.Drawing.Size(48, 20);
			this._tbRangeOccurrences.TabIndex = 6;
			this._tbRangeOccurrences.Value = new System.Decimal(new int[] {
																			 10,
																			 0,
																			 0,
																			 0});
			this._tbRangeOccurrences.Leave += new System.EventHandler(this.OnNumLeave);
			// 
			// _btnOK
			// 
			this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._btnOK.Location = new System.Drawing.Point(120, 304);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(80, 24);
			this._btnOK.TabIndex = 3;
			this._btnOK.Text = "OK";
			this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// _btnCancel
			// 
			this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._btnCancel.Location = new System.Drawing.Point(208, 304);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(80, 24);
			this._btnCancel.TabIndex = 4;
			this._btnCancel.Text = "Cancel";
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnRemove
			// 
			this._btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnRemove.Enabled = false;
			this._btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._btnRemove.Location = new System.Drawing.Point(296, 304);
			this._btnRemove.Name = "_btnRemove";
			this._btnRemove.Size = new System.Drawing.Size(80, 24);
			this._btnRemove.TabIndex = 5;
			this._btnRemove.Text = "Remove";
			this._btnRemove.Click += new System.EventHandler(this._btnRemove_Click);
			// 
			// RecurrenceForm
			// 
			this.AcceptButton = this._btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(498, 336);
			this.Controls.Add(this._btnOK);
			this.Controls.Add(this._grpRange);
			this.Controls.Add(this._grpPattern);
			this.Controls.Add(this._grpTime);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._btnRemove);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "RecurrenceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Recurrence";
			this._grpTime.ResumeLayout(false);
			this._grpPattern.ResumeLayout(false);
			this._pnlMonthly.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tbMonthlyDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._tbMonthlyMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._tbMonthlyMonth2)).EndInit();
			this._pnlWeekly.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tbWeeklyWeek)).EndInit();
			this._pnlDaily.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tbDailyDay)).EndInit();
			this._pnlYearly.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tbYearlyDay)).EndInit();
			this._grpRange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tbRangeOccurrences)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Wired to the Click event of all four pattern radio buttons so the visible panel follows
		/// the user's choice.
		/// </summary>
		private void OnPatternChanged(object sender, System.EventArgs e)
		{
			UpdatePattern();
		}

		/// <summary>
		/// Clamps a NumericUpDown back into its Minimum..Maximum range when it loses focus. It is
		/// attached only to NumericUpDown Leave events, which is why the cast result is used
		/// without a null check.
		/// </summary>
		private void OnNumLeave(object sender, System.EventArgs e)
		{
			NumericUpDown num = sender as NumericUpDown;
			
			if (num.Value < num.Minimum)
				num.Value = num.Minimum;
			if (num.Value > num.Maximum)
				num.Value = num.Maximum;
		}

		/// <summary>
		/// Accept must run before DialogResult is set, so the Recurrence property already holds the
		/// edited values when ShowDialog returns OK.
		/// </summary>
		private void _btnOK_Click(object sender, System.EventArgs e)
		{
			Accept();
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Abort tells the caller to delete the recurrence. Answering No leaves the dialog open
		/// with nothing changed.
		/// </summary>
		private void _btnRemove_Click(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show(
				"Confirm recurrence removal?", "Remove recurrence", 
				MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes)
			{
				DialogResult = DialogResult.Abort;
				this.Close();
			}
		}

		/// <summary>
		/// The pattern radio buttons share one container and are mutually exclusive, so at most one
		/// panel ends up visible.
		/// </summary>
		private void UpdatePattern()
		{
			_pnlDaily.Visible = _rbDaily.Checked;
			_pnlWeekly.Visible = _rbWeekly.Checked;
			_pnlMonthly.Visible = _rbMonthly.Checked;
			_pnlYearly.Visible = _rbYearly.Checked;
		}

		/// <summary>
		/// Daily, weekly and range settings are always written, whichever pattern is chosen.
		/// Monthly and yearly details are written only for the checked pattern, because both write
		/// the shared DayOfMonth, Occurrence and Day properties.
		/// </summary>
		private void Accept()
		{
			Recurrence rec = _recurrence;
			if (rec == null)
				rec = new Recurrence();

			// Only the hour and minute of the time pickers are used; their date part is ignored.
			rec.StartHour = _tbStartTime.Value.Hour;
			rec.StartMinute = _tbStartTime.Value.Minute;
			rec.EndHour = _tbEndTime.Value.Hour;
			rec.EndMinute = _tbEndTime.Value.Minute;

			if (_rbDaily.Checked) rec.Pattern = RecurrencePattern.Daily;
			if (_rbWeekly.Checked) rec.Pattern = RecurrencePattern.Weekly;
			if (_rbMonthly.Checked) rec.Pattern = RecurrencePattern.Monthly;
			if (_rbYearly.Checked) rec.Pattern = RecurrencePattern.Yearly;

			if (_rbDailyEvery.Checked) rec.DailyRecurrence = DailyRecurrence.DaysNoSchedule;
			if (_rbDailyEveryWeekday.Checked) rec.DailyRecurrence = DailyRecurrence.Weekdays;
			if (_rbDailyEveryWeekendDay.Checked) rec.DailyRecurrence = DailyRecurrence.Weekends;

			rec.Days = (int)_tbDailyDay.Value;
			rec.Weeks = (int)_tbWeeklyWeek.Value;
			
			DaysOfWeek weekly = DaysOfWeek.None;
			if (_chkWeeklySunday.Checked) weekly |= DaysOfWeek.Sunday;
			if (_chkWeeklyMonday.Checked) weekly |= DaysOfWeek.Monday;
			if (_chkWeeklyTuesday.Checked) weekly |= DaysOfWeek.Tuesday;
			if (_chkWeeklyWednesday.Checked) weekly |= DaysOfWeek.Wednesday;
			if (_chkWeeklyThursday.Checked) weekly |= DaysOfWeek.Thursday;
			if (_chkWeeklyFriday.Checked) weekly |= DaysOfWeek.Friday;
			if (_chkWeeklySaturday.Checked) weekly |= DaysOfWeek.Saturday;
			// An empty weekday selection falls back to Sunday, so a weekly recurrence always has
			// at least one day.
			if (weekly == DaysOfWeek.None) weekly = DaysOfWeek.Sunday;
			rec.DaysOfWeek = weekly;

			if (_rbMonthlyDay.Checked) rec.MonthlyRecurrence = MonthlyRecurrence.Days;
			if (_rbMonthlyThe.Checked) rec.MonthlyRecurrence = MonthlyRecurrence.OccurrencesOfWeek;
			if (_rbMonthly.Checked)
			{
				if (_rbMonthlyDay.Checked)
				{
					rec.DayOfMonth = (int)_tbMonthlyDay.Value;
					rec.Months = (int)_tbMonthlyMonth.Value;
				}
				if (_rbMonthlyThe.Checked)
				{
					// The combo index is cast straight to the enum, so the item order must match
					// the enum values: first to last for Occurrence, and day, weekday, weekend
					// day, then Sunday to Saturday for DayOfWeekType.
					rec.Occurrence = (Occurrence)_cbMonthlyOcc.SelectedIndex;
					rec.Day = (DayOfWeekType)_cbMonthlyDayOfWeek.SelectedIndex;
					rec.Months = (int)_tbMonthlyMonth2.Value;
				}
			}

			if (_rbYearlyEvery.Checked) rec.YearlyRecurrence = YearlyRecurrence.DaysYearly;
			if (_rbYearlyThe.Checked) rec.YearlyRecurrence = YearlyRecurrence.OccurrencesOfWeekYearly;

			if (_rbYearly.Checked)
			{
				if (_rbYearlyEvery.Checked)
				{
					// Adding 1 turns the zero-based month index into a month number from 1 to 12.
					rec.MonthOfYear = _cbYearlyMonth.SelectedIndex + 1;
					rec.DayOfMonth = (int)_tbYearlyDay.Value;
				}
				if (_rbYearlyThe.Checked)
				{
					rec.Occurrence = (Occurrence)_cbYearlyOcc.SelectedIndex;
					rec.Day = (DayOfWeekType)_cbYearlyDayOfWeek.SelectedIndex;
					rec.MonthOfYear = _cbYearlyMonth2.SelectedIndex + 1;
				}
			}

			// .Date drops any time of day that SetDate copied into the range pickers.
			rec.StartDate = _tbRangeStart.Value.Date;
			rec.EndDate = _tbRangeEnd.Value.Date;
			rec.NumOccurrences = (int)_tbRangeOccurrences.Value;
			if (_rbRangeNoEnd.Checked) rec.RecurrenceEnd = RecurrenceEnd.None;
			if (_rbRangeEndAfter.Checked) rec.RecurrenceEnd = RecurrenceEnd.AfterOccurrences;
			if (_rbRangeEndBy.Checked) rec.RecurrenceEnd = RecurrenceEnd.ByDate;

			// Storing rec makes a newly created recurrence visible through the Recurrence
			// property.
			_recurrence = rec;
		}

		/// <summary>
		/// Seeds every pattern with defaults derived from one date. The occurrence index is
		/// ceil(day/7)-1: day 15 gives ceil(2.14)=3, so index 2 ("third"), while days 29 to 31 give
		/// index 4 ("last"). The weekday index is DayOfWeek+3, which skips the three leading items:
		/// Sunday (0) maps to index 3 and Saturday (6) to index 9.
		/// </summary>
		public void SetDate(DateTime date)
		{
			int day = date.Day;
			int month = date.Month;
			DayOfWeek dayOfWk = date.DayOfWeek;

			_tbRangeStart.Value = date;
			_tbRangeEnd.Value = date;
			
			// Both time pickers get the full date, but Accept reads only their hour and minute.
			_tbStartTime.Value = date;
			_tbEndTime.Value = date;

			_chkWeeklyMonday.Checked = (dayOfWk == DayOfWeek.Monday);
			_chkWeeklyTuesday.Checked = (dayOfWk == DayOfWeek.Tuesday);
			_chkWeeklyWednesday.Checked = (dayOfWk == DayOfWeek.Wednesday);
			_chkWeeklyThursday.Checked = (dayOfWk == DayOfWeek.Thursday);
			_chkWeeklyFriday.Checked = (dayOfWk == DayOfWeek.Friday);
			_chkWeeklySaturday.Checked = (dayOfWk == DayOfWeek.Saturday);
			_chkWeeklySunday.Checked = (dayOfWk == DayOfWeek.Sunday);

			_tbMonthlyDay.Value = day;
			_cbMonthlyOcc.SelectedIndex = (int) Math.Ceiling(day / 7f) - 1;
			_cbMonthlyDayOfWeek.SelectedIndex = (int) dayOfWk + 3;

			_cbYearlyMonth.SelectedIndex = month - 1;
			_tbYearlyDay.Value = day;
			_cbYearlyOcc.SelectedIndex = (int) Math.Ceiling(day / 7f) - 1;
			_cbYearlyDayOfWeek.SelectedIndex = (int) dayOfWk + 3;
			_cbYearlyMonth2.SelectedIndex = month - 1;
		}

		/// <summary>
		/// SetDate takes its day, month and weekday from start, and then end overrides only the
		/// range end date and the end time.
		/// </summary>
		public void SetDates(DateTime start, DateTime end)
		{
			SetDate(start);
			_tbRangeEnd.Value = end;
			_tbEndTime.Value = end;
		}

		/// <summary>
		/// The Remove button starts disabled, so callers enable it only when there is an existing
		/// recurrence to delete.
		/// </summary>
		public void EnableRemoveButton(bool enable)
		{
			_btnRemove.Enabled = enable;
		}

		/// <summary>
		/// A null argument clears the held recurrence and leaves the controls as they are.
		/// Otherwise every control is loaded, including those of patterns that are not selected.
		/// </summary>
		public void SetRecurrence(Recurrence recurrence)
		{
			_recurrence = recurrence;

			if (_recurrence == null)
				return;

			// The picker needs a full DateTime within its range. A date one year after MinDate is
			// valid, and only its hour and minute matter.
			DateTime dt = new DateTime(_tbStartTime.MinDate.Year + 1, 1, 1,
				_recurrence.StartHour, _recurrence.StartMinute, 0);
			_tbStartTime.Value = dt;
			dt = new DateTime(_tbEndTime.MinDate.Year + 1, 1, 1,
				_recurrence.EndHour, _recurrence.EndMinute, 0);
			_tbEndTime.Value = dt;

			switch (_recurrence.Pattern)
			{ 
				case RecurrencePattern.Daily: _rbDaily.Checked = true; break;
				case RecurrencePattern.Weekly: _rbWeekly.Checked = true; break;
				case RecurrencePattern.Monthly: _rbMonthly.Checked = true; break;
				case RecurrencePattern.Yearly: _rbYearly.Checked = true; break;
			}
			// Setting Checked in code does not raise Click, so OnPatternChanged never fires here
			// and the panels must be synced explicitly.
			UpdatePattern();

			switch (_recurrence.DailyRecurrence)
			{
				case DailyRecurrence.DaysNoSchedule: _rbDailyEvery.Checked = true; break;
				case DailyRecurrence.Weekdays: _rbDailyEveryWeekday.Checked = true; break;
				case DailyRecurrence.Weekends: _rbDailyEveryWeekendDay.Checked = true; break;
			}
			_tbDailyDay.Value = _recurrence.Days;
			
			_tbWeeklyWeek.Value = _recurrence.Weeks;
			_chkWeeklySunday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Sunday) > 0;
			_chkWeeklyMonday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Monday) > 0;
			_chkWeeklyTuesday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Tuesday) > 0;
			_chkWeeklyWednesday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Wednesday) > 0;
			_chkWeeklyThursday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Thursday) > 0;
			_chkWeeklyFriday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Friday) > 0;
			_chkWeeklySaturday.Checked = (_recurrence.DaysOfWeek & DaysOfWeek.Saturday) > 0;

			switch (_recurrence.MonthlyRecurrence)
			{
				case MonthlyRecurrence.Days: _rbMonthlyDay.Checked = true; break;
				case MonthlyRecurrence.OccurrencesOfWeek: _rbMonthlyThe.Checked = true; break;
			}
			// DayOfMonth and Months each feed two controls, mirroring how Accept writes these
			// shared properties from either the monthly or the yearly controls.
			_tbMonthlyDay.Value = _recurrence.DayOfMonth;
			_tbMonthlyMonth.Value = _recurrence.Months;
			_cbMonthlyOcc.SelectedIndex = (int) _recurrence.Occurrence;
			_cbMonthlyDayOfWeek.SelectedIndex = (int) _recurrence.Day;
			_tbMonthlyMonth2.Value = _recurrence.Months;

			switch (_recurrence.YearlyRecurrence)
			{
				case YearlyRecurrence.DaysYearly: _rbYearlyEvery.Checked = true; break;
				case YearlyRecurrence.OccurrencesOfWeekYearly: _rbYearlyThe.Checked = true; break;
			}
			// Subtracting 1 converts MonthOfYear (1 to 12) back into a zero-based combo index.
			_cbYearlyMonth.SelectedIndex = _recurrence.MonthOfYear - 1;
			_tbYearlyDay.Value = _recurrence.DayOfMonth;
			_cbYearlyOcc.SelectedIndex = (int) _recurrence.Occurrence;
			_cbYearlyDayOfWeek.SelectedIndex = (int) _recurrence.Day;
			_cbYearlyMonth2.SelectedIndex = _recurrence.MonthOfYear - 1;

			_tbRangeStart.Value = _recurrence.StartDate;
			_tbRangeEnd.Value = _recurrence.EndDate;
			_tbRangeOccurrences.Value = _recurrence.NumOccurrences;
			switch (_recurrence.RecurrenceEnd)
			{
				case RecurrenceEnd.None: _rbRangeNoEnd.Checked = true; break;
				case RecurrenceEnd.AfterOccurrences: _rbRangeEndAfter.Checked = true; break;
				case RecurrenceEnd.ByDate: _rbRangeEndBy.Checked = true; break;
			}
		}

		/// <summary>
		/// Returns null until SetRecurrence supplies a recurrence or Accept creates one.
		/// </summary>
		public Recurrence Recurrence { get { return _recurrence; } }
	}
}
