/*
 * Shows a timetable calendar where right-clicking an item offers Copy and right-clicking a time
 * cell offers Paste. The right-click handlers store the item or date in _clickedItem or
 * _clickedDate, and the menu handlers read those fields, so a right-click must come before its
 * menu command. Copy writes the item through SaveTo into bytes, wraps them with the item's type
 * name in ItemData and places that on the system clipboard. Paste reads the bytes back into a new
 * item and moves it to the clicked cell.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Scheduling;
using System.IO;

namespace MindFusion.Scheduling.WinForms.Samples.Clipboard
{
	/// <summary>
	/// This sample implements clipboard operations on the 
	/// calendar control.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private Calendar _schedule;
		private Panel _pnlInfo;
		private ContextMenu _menuItem;
		private System.Windows.Forms.ContextMenu _menuCell;
		private MenuItem _menuCopy;
		private MenuItem _menuPaste;
		private Label _lbInfo;

		private Item _clickedItem;
		private DateTime _clickedDate;

		
		public MainForm()
		{
			InitializeComponent();

			// The Whidbey theme creates a visually attractive appearance of the calendar control.
			_schedule.Theme = ThemeType.Whidbey;

			_lbInfo.Text = 
				"> This sample imlements clipboard operations on the Calendar control. " +
				"Select a time cell and start typing to create a schedule item. " + 
				"Right-click on an item to copy/cut it. Right-click on a day cell to paste.";

			// The timetable's date list is emptied and refilled so that it shows only today's
			// date.
			DateTime startDate = DateTime.Now.Date;
			_schedule.TimetableSettings.Dates.Clear();
			_schedule.TimetableSettings.Dates.Add(startDate);
		}
		
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));

			this._schedule = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlInfo = new System.Windows.Forms.Panel();
			this._lbInfo = new System.Windows.Forms.Label();
			this._menuItem = new System.Windows.Forms.ContextMenu();
			this._menuCopy = new System.Windows.Forms.MenuItem();
			this._menuCell = new System.Windows.Forms.ContextMenu();
			this._menuPaste = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this._schedule)).BeginInit();
			this._pnlInfo.SuspendLayout();
			this.SuspendLayout();
			this._schedule.WeekRangeSettings.EndDate = new System.DateTime(2005, 10, 1, 0, 0, 0, 0);
			this._schedule.WeekRangeSettings.StartDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._schedule.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
			this._schedule.Cursor = null;
			this._schedule.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_schedule.DateTimeFormat")));
			this._schedule.DisplayDate = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._schedule.Dock = System.Windows.Forms.DockStyle.Fill;
			this._schedule.Location = new System.Drawing.Point(0, 64);
			this._schedule.Name = "_schedule";
			this._schedule.Size = new System.Drawing.Size(312, 373);
			this._schedule.TabIndex = 0;
            this._schedule.ItemClick += new ItemMouseEventHandler(_schedule_ItemClick);
            this._schedule.DateClick += new DateEventHandler(_schedule_DateClick);
			// 
			// _pnlInfo
			// 
			this._pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnlInfo.Controls.Add(this._lbInfo);
			this._pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlInfo.Location = new System.Drawing.Point(0, 0);
			this._pnlInfo.Name = "_pnlInfo";
			this._pnlInfo.Size = new System.Drawing.Size(312, 64);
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
			this._lbInfo.Size = new System.Drawing.Size(310, 62);
			this._lbInfo.TabIndex = 0;
			// 
			// _menuItem
			// 
			this._menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this._menuCopy});
			// 
			// _menuCopy
			// 
			this._menuCopy.Index = 0;
			this._menuCopy.Text = "&Copy";
			this._menuCopy.Click += new System.EventHandler(this._menuCopy_Click);
			// 
			// _menuCell
			// 
			this._menuCell.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this._menuPaste});
			this._menuCell.Popup += new System.EventHandler(this._menuCell_Popup);
			// 
			// _menuPaste
			// 
			this._menuPaste.Index = 0;
			this._menuPaste.Text = "&Paste";
			this._menuPaste.Click += new System.EventHandler(this._menuPaste_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(312, 437);
			this.Controls.Add(this._schedule);
			this.Controls.Add(this._pnlInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "Calendar.NET Clipboard Sample";
			((System.ComponentModel.ISupportInitialize)(this._schedule)).EndInit();
			this._pnlInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms clipboard calls need a single-threaded apartment thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}


        private void _schedule_ItemClick(object sender, ItemMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Clearing first leaves only the right-clicked item selected.
                _schedule.ItemSelection.Clear();
                _schedule.ItemSelection.Add(e.Item);
                _clickedItem = e.Item;

                // MousePosition is in screen coordinates, while Show expects a point relative to
                // the calendar.
                Point popupPos = _schedule.PointToClient(Control.MousePosition);
                _menuItem.Show(_schedule, popupPos);
            }
        }

        private void _schedule_DateClick(object sender, DateEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The selection spans exactly one cell. With 30 minutes per cell, a click at 14:00
                // selects 14:00 to 14:30.
                int duration = _schedule.TimetableSettings.MinutesPerCell;
                _schedule.Selection.Set(e.Date, e.Date + new TimeSpan(
                    duration * TimeSpan.TicksPerMinute));

                _clickedDate = e.Date;

                Point popupPos = _schedule.PointToClient(Control.MousePosition);
                _menuCell.Show(_schedule, popupPos);
            }
        }

        private void _menuCopy_Click(object sender, System.EventArgs e)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            _clickedItem.SaveTo(bw, 
                new SerializationContext(_schedule.Schedule));
            bw.Close();

            DataObject data = new DataObject(
                new ItemData(_clickedItem.GetType().FullName, ms.GetBuffer()));

            // Passing true keeps the data on the clipboard after the application exits.
            System.Windows.Forms.Clipboard.SetDataObject(data, true);
        }

        private void _menuCell_Popup(object sender, System.EventArgs e)
        {
            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            // With nothing ever copied, Mono gives no data object at all.
            _menuPaste.Enabled = data != null && data.GetDataPresent(typeof(ItemData));
        }

        private void _menuPaste_Click(object sender, System.EventArgs e)
        {
            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();

            // The clipboard may have changed, or been emptied, since the menu opened.
            if (data == null || !data.GetDataPresent(typeof(ItemData)))
                return;

            // The new item is built from the saved type name, because the clipboard holds only
            // bytes and that name.
            ItemData item = data.GetData(typeof(ItemData)) as ItemData;

            Item newitem = null;
            // Only appointments are recreated. Any other type name leaves newitem null, and
            // nothing is pasted.
            if (item.Type == "MindFusion.Scheduling.Appointment")
                newitem = new Appointment();
            
            if (newitem == null)
                return;

            MemoryStream ms = new MemoryStream(item.Data);
            BinaryReader br = new BinaryReader(ms);
            newitem.LoadFrom(br, new SerializationContext(_schedule.Schedule));
            br.Close();

            // The duration is kept and the start moves. An item from 9:00 to 10:30 pasted at 14:00
            // becomes 14:00 to 15:30.
            TimeSpan span = newitem.EndTime - newitem.StartTime;
            newitem.StartTime = _clickedDate;
            newitem.EndTime = _clickedDate + span;
            // A fresh id keeps the copy distinct from the original, whose saved id was loaded
            // along with its other data.
            newitem.Id = Guid.NewGuid().ToString();
            _schedule.Schedule.Items.Add(newitem);
        }
	}

    /// <summary>
    /// Serializable lets the clipboard store this object as a whole.
    /// </summary>
    [Serializable()]
    public class ItemData
    {
        private string _type;
        private byte[] _data;

        public ItemData(string type, byte[] data)
        {
            _type = type;
            _data = data;
        }
        public string Type
        {
            get
            {
                return _type;
            }
        }

        public byte[] Data
        {
            get
            {
                return _data;
            }
        }
    }
}
