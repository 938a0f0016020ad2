/*
 * Runs a single window with a scheduling calendar under a toolbar, and keeps its entries between
 * runs in a file beside the executable. The constructor builds the controls, sets the data file
 * path and applies a theme. Load reads that file into the calendar's schedule, and closing the
 * form writes the schedule back. Toolbar clicks switch the calendar's view or close the form, and
 * closing raises the save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace MindFusion.Scheduling.WinForms.Samples.MinApp
{
    public class MainForm : Form
    {
        private Calendar _calendar;
        private ToolBar _toolbar;
        private Label _line;
        private ToolBarButton _btnMonthly;
        private ImageList _imageList;
        private ToolBarButton _btnYearly;
        private ToolBarButton _btnWeekly;
        private ToolBarButton _btnCalendar;
        private ToolBarButton _btnSchedule;
        private ToolBarButton _btnSeparator;
        private ToolBarButton _btnExit;
        private IContainer components;
        private string _dataFile;

        public MainForm()
        {
            InitializeComponent();

            string appPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The path has to be set here in the constructor, because the Load handler reads it
            // and Load only fires once Application.Run shows the form.
            _dataFile = Path.Combine(appPath, "Schedule.dat");

            // Set Windows 2003 theme to the calendar
            _calendar.ApplyTheme(Theme.Windows2003);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this._calendar = new Calendar();
            this._toolbar = new System.Windows.Forms.ToolBar();
            this._btnMonthly = new System.Windows.Forms.ToolBarButton();
            this._btnYearly = new System.Windows.Forms.ToolBarButton();
            this._btnWeekly = new System.Windows.Forms.ToolBarButton();
            this._btnCalendar = new System.Windows.Forms.ToolBarButton();
            this._btnSchedule = new System.Windows.Forms.ToolBarButton();
            this._btnSeparator = new System.Windows.Forms.ToolBarButton();
            this._btnExit = new System.Windows.Forms.ToolBarButton();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._line = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
            this.SuspendLayout();
            // 
            // _calendar
            // 
            this._calendar.ColumnResizeCursor = System.Windows.Forms.Cursors.VSplit;
            this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
            this._calendar.DayRangeSettings.Style = new Style("1|Microsoft Sans Serif, 8pt|Black|TopLeft|ControlLight|ControlDark|0|Black|White|s:#FFFFFFFF" +
                "|Microsoft Sans Serif, 8pt, style=Bold|White|ControlLight|ControlDark|0|MiddleCe" +
                "nter|s:#FF0A246A||-1|None|255|");
            this._calendar.DaySettings.Style = new Style("1|Microsoft Sans Serif, 8pt|Black|TopLeft|ControlLight|ControlDark|0|Black|Whit" +
                "e||Microsoft Sans Serif, 8pt|Black|ControlLight|ControlDark|0|MiddleCenter|||-1" +
                "|None|255|");
            this._calendar.DisplayDate = new System.DateTime(2005, 8, 17, 0, 0, 0, 0);
            this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._calendar.HiddenItemsCursor = System.Windows.Forms.Cursors.Hand;
            this._calendar.InteractiveItemType = typeof(MindFusion.Scheduling.Appointment);
            this._calendar.ItemDragCursor = System.Windows.Forms.Cursors.Arrow;
            this._calendar.ItemHResizeCursor = System.Windows.Forms.Cursors.SizeWE;
            this._calendar.ItemMoveCursor = System.Windows.Forms.Cursors.SizeAll;
            this._calendar.ItemNoDragCursor = System.Windows.Forms.Cursors.No;
            this._calendar.ItemSettings.SelectedItemStyle = new Style("1||Black|TopLeft|Black|Black|1|Black|Highligh" +
                "t|||Black|Black|Black|0|MiddleCenter|||-1|None|255|");
            this._calendar.ItemSettings.Style = new Style("1||Black|TopLeft|Black|Black|1|Black|Highlight|||Black|Black|Blac" +
                "k|0|MiddleCenter|||-1|None|255|");
            this._calendar.ItemVResizeCursor = System.Windows.Forms.Cursors.SizeNS;
            this._calendar.Location = new System.Drawing.Point(0, 29);
            this._calendar.MonthRangeSettings.Style = new Style("1|Microsoft Sans Serif, 8pt|Black|TopLeft|ControlLight|ControlDark|0|Black|Whit" +
                "e|s:#FFFFFFFF|Microsoft Sans Serif, 8pt, style=Bold|White|ControlLight|ControlD" +
                "ark|0|MiddleCenter|s:#FF0A246A||-1|None|255|");
            this._calendar.MonthSettings.PaddingDaysStyle = new Style("1||GrayText|TopLeft|ControlLight|ControlDark|0|Black|White|||Gray" +
                "Text|ControlLight|ControlDark|0|MiddleCenter|||-1|None|255|");
            this._calendar.MonthSettings.Style = new Style("1|Microsoft Sans Serif, 8pt|Highlight|MiddleCenter|ControlLight|Control" +
                "Dark|0|Black|White|s:#FFFFFFFF|Microsoft Sans Serif, 8pt, style=Bold|White|Contr" +
                "olLight|ControlDark|0|MiddleCenter|s:#FF0A246A||-1|None|255|");
            this._calendar.Name = "_calendar";
            this._calendar.Selection.SelectedElementsStyle = new Style("1||White|TopLeft|ControlLight|ControlDark|0|Highlight|Highlight|s:#" +
                "FF0A246A||White|ControlLight|ControlDark|0|MiddleCenter|s:#FF0A246A||-1|None|25" +
                "5|");
            this._calendar.Size = new System.Drawing.Size(290, 242);
            this._calendar.TabIndex = 0;
            this._calendar.TimetableSettings.CellStyle = new Style("1||Black|TopLeft|Black|Black|1|Black|White|||Black|Black|Black|0|MiddleCenter" +
                "|||-1|None|255|");
            this._calendar.TimetableSettings.MinuteFormat = MinuteFormat.Medium;
            this._calendar.TimetableSettings.Style = new Style("1|Microsoft Sans Serif, 8pt|Black|TopLeft|ControlLight|ControlDark|1|Bla" +
                "ck|White|s:#FFFFFFFF|Microsoft Sans Serif, 8pt, style=Bold|White|ControlLight|Co" +
                "ntrolDark|0|MiddleCenter|s:#FF0A246A||-1|None|255|");
            this._calendar.TimetableSettings.TimelineStyle = new Style("1||White|TopLeft|ControlLight|ControlDark|1|White|White|s:#FF0A246A||Wh" +
                "ite|ControlLight|ControlDark|0|MiddleCenter|s:#FF0A246A||-1|None|255|");
            this._calendar.TimetableSettings.WorkTimeCellStyle = new Style("1||Black|TopLeft|Black|Black|1|Black|White|||Black|Black|Black|0|MiddleCenter" +
                "|||-1|None|255|");
            this._calendar.WeekRangeSettings.EndDate = new System.DateTime(2005, 9, 16, 0, 0, 0, 0);
            this._calendar.WeekRangeSettings.StartDate = new System.DateTime(2005, 8, 17, 0, 0, 0, 0);
            this._calendar.WeekRangeSettings.Style = new Style("1|Microsoft Sans Serif, 8pt|ControlText|MiddleCenter|ControlLight|Contro" +
                "lDark|0|Black|Window|s:#FFFFFFFF|Microsoft Sans Serif, 8pt, style=Bold|White|Cont" +
                "rolLight|ControlDark|0|MiddleCenter|s:#FF0A246A||-1|None|255|");
            // 
            // _toolbar
            // 
            this._toolbar.AutoSize = false;
            this._toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this._btnMonthly,
            this._btnYearly,
            this._btnWeekly,
            this._btnCalendar,
            this._btnSchedule,
            this._btnSeparator,
            this._btnExit});
            this._toolbar.ButtonSize = new System.Drawing.Size(22, 22);
            this._toolbar.DropDownArrows = true;
            this._toolbar.ImageList = this._imageList;
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.ShowToolTips = true;
            this._toolbar.Size = new System.Drawing.Size(290, 28);
            this._toolbar.TabIndex = 1;
            this._toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this._toolbar_ButtonClick);
            // 
            // _btnMonthly
            // 
            this._btnMonthly.ImageIndex = 0;
            this._btnMonthly.ToolTipText = "Single month";
            // 
            // _btnYearly
            // 
            this._btnYearly.ImageIndex = 1;
            this._btnYearly.ToolTipText = "Month range";
            // 
            // _btnWeekly
            // 
            this._btnWeekly.ImageIndex = 2;
            this._btnWeekly.ToolTipText = "Day range";
            // 
            // _btnCalendar
            // 
            this._btnCalendar.ImageIndex = 3;
            this._btnCalendar.ToolTipText = "Week range";
            // 
            // _btnSchedule
            // 
            this._btnSchedule.ImageIndex = 4;
            this._btnSchedule.ToolTipText = "Timetable View";
            // 
            // _btnSeparator
            // 
            this._btnSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // _btnExit
            // 
            this._btnExit.ImageIndex = 5;
            this._btnExit.ToolTipText = "Exit";
            // 
            // _imageList
            // 
            this._imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this._imageList.ImageSize = new System.Drawing.Size(16, 16);
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.White;
            // 
            // _line
            // 
            this._line.BackColor = System.Drawing.Color.SteelBlue;
            this._line.Dock = System.Windows.Forms.DockStyle.Top;
            this._line.Location = new System.Drawing.Point(0, 28);
            this._line.Name = "_line";
            this._line.Size = new System.Drawing.Size(290, 1);
            this._line.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(290, 271);
            this.Controls.Add(this._calendar);
            this.Controls.Add(this._line);
            this.Controls.Add(this._toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Minimal Application";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
            this.ResumeLayout(false);
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.DoEvents();
            Application.Run(new MainForm());
        }

        private void _toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by reference. The separator matches no branch, so clicking it
            // does nothing.
            if (e.Button == _btnMonthly)
                _calendar.CurrentView = CalendarView.SingleMonth;
            else if (e.Button == _btnYearly)
                _calendar.CurrentView = CalendarView.MonthRange;
            else if (e.Button == _btnWeekly)
                _calendar.CurrentView = CalendarView.DayRange;
            else if (e.Button == _btnCalendar)
                _calendar.CurrentView = CalendarView.WeekRange;
            else if (e.Button == _btnSchedule)
                _calendar.CurrentView = CalendarView.Timetable;
            else if (e.Button == _btnExit)
                Close();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // On first run there is no file yet, so the schedule starts empty. The save on closing
            // then creates the file.
            if (File.Exists(_dataFile))
                _calendar.Schedule.LoadFrom(_dataFile, ContentType.Native);
        }

        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, including the Exit button, because Close raises the Closing
            // event.
            _calendar.Schedule.SaveTo(_dataFile, ContentType.Native);
        }
    }
}
