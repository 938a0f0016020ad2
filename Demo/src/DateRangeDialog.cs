namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using System.Globalization;

	/// <summary>
	/// Provides dialog interface for editing a date range.
	/// </summary>
	public class DateRangeDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Label _lbSelect;

		/// <summary>
		/// This calendar is the dialog's own control, built in InitializeComponent, separate from
		/// the calendars passed to the other dialogs.
		/// </summary>
		private MindFusion.Scheduling.WinForms.Calendar _calendar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes DateRangeDialog.
		/// </summary>
		public DateRangeDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DateRangeDialog));
			this._lbSelect = new System.Windows.Forms.Label();
			this._btnOk = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _lbSelect
			// 
			this._lbSelect.Location = new System.Drawing.Point(8, 32);
			this._lbSelect.Name = "_lbSelect";
			this._lbSelect.Size = new System.Drawing.Size(88, 16);
			this._lbSelect.TabIndex = 0;
			this._lbSelect.Text = "Select dates:";
			// 
			// _btnOk
			// 
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point(94, 264);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(48, 24);
			this._btnOk.TabIndex = 10;
			this._btnOk.Text = "OK";
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(150, 264);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(48, 24);
			this._btnCancel.TabIndex = 11;
			this._btnCancel.Text = "Cancel";
			// 
			// _calendar
			// 
			this._calendar.Cursor = null;
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.DisplayDate = new System.DateTime(2005, 9, 8, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(8, 48);
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(272, 192);
			this._calendar.TabIndex = 12;
			this._calendar.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 8, 0, 0, 0, 0);
			this._calendar.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 8, 0, 0, 0, 0);
			// 
			// DateRangeDialog
			// 
			this.AcceptButton = this._btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 301);
			this.Controls.Add(this._calendar);
			this.Controls.Add(this._btnOk);
			this.Controls.Add(this._lbSelect);
			this.Controls.Add(this._btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DateRangeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Date Range";
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets the range of selected dates.
		/// </summary>
		/// <param name="start">The start of the range.</param>
		/// <param name="end">The end of the range.</param>
		public void SetRange(System.DateTime start, System.DateTime end)
		{
			// Selection is set first and the display then moves to start, so the chosen range is
			// in view rather than the designer date.
			_calendar.Selection.Set(start, end);
			_calendar.DisplayDate = start;
		}

		/// <summary>
		/// Gets the start date of the current range
		/// </summary>
		public System.DateTime StartDate
		{
			// Both dates are read from the calendar selection, so after OK they hold the user's
			// pick, not the values passed to SetRange.
			get { return _calendar.Selection.StartDate; }
		}

		/// <summary>
		/// Gets the end date of the current range
		/// </summary>
		public System.DateTime EndDate
		{
			get { return _calendar.Selection.EndDate; }
		}
	}
}
