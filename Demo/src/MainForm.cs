/*
 * Hosts the demo window for the scheduling Calendar control. A tree of tutorial steps on the left
 * selects a view and shows one options panel in the bottom strip, and that panel's controls write
 * straight into the calendar's settings objects. Selecting a step is the hub:
 * _stepsView_AfterSelect reads the node's integer tag, switches CurrentView, shows the matching
 * panel and copies the calendar's current values back into the panel controls. Menus load, save,
 * export and print the schedule and open editors for contacts, locations, tasks and appointments,
 * after which the checked lists on the left are rebuilt from the schedule. The Draw handler adds
 * decoration that depends on the selected step and on flags that buttons set, and almost every
 * settings change is wrapped in BeginInit and EndInit on the calendar.
 */
namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.IO;
  using System.Reflection;
  using System.Diagnostics;

  /// <summary>
  /// Summary description for MainForm.
  /// </summary>
  public class MainForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Controls created and laid out by InitializeComponent. The bottom-strip panels (_pnlMonth,
    /// _pnlYear, _pnlWeek and the others) are all children of _pnlBottom, and at any moment they
    /// differ only in which one is Visible.
    /// </summary>
    private System.Windows.Forms.Splitter _vSplitter2;
    private System.Windows.Forms.Panel _descriptionPanel;
    private System.Windows.Forms.TextBox _description;
    private System.Windows.Forms.Button _purchaseBtnBig;
    private System.Windows.Forms.Splitter _hSplitter;
    private System.Windows.Forms.Splitter _vSplitter1;
    private System.Windows.Forms.MainMenu _mainMenu;
    private System.Windows.Forms.MenuItem _menuFile;
    private System.Windows.Forms.MenuItem _menuClear;
    private System.Windows.Forms.MenuItem _menuSave;
    private System.Windows.Forms.MenuItem _menuLoad;
    private System.Windows.Forms.MenuItem _menuSep1;
    private System.Windows.Forms.MenuItem _menuExit;
    private System.Windows.Forms.MenuItem _menuSchedule;
    private System.Windows.Forms.MenuItem _menuContacts;
    private System.Windows.Forms.MenuItem _menuLocations;
    private System.Windows.Forms.MenuItem _menuTasks;
    private System.Windows.Forms.MenuItem _menuAppointments;
    private System.Windows.Forms.MenuItem _menuHelp;
    private System.Windows.Forms.MenuItem _menuAbout;
    private System.Windows.Forms.MenuItem _menuView;
    private System.Windows.Forms.MenuItem _menuDaily;
    private System.Windows.Forms.MenuItem _menuWeekly;
    private System.Windows.Forms.MenuItem _menuMonthly;
    private System.Windows.Forms.MenuItem _menuYearly;
    private System.Windows.Forms.MenuItem _menuCalendar;
    private System.Windows.Forms.MenuItem _menuTheme;
    private System.Windows.Forms.MenuItem _menuExport;
    private System.Windows.Forms.MenuItem _menuExportVisible;
    private System.Windows.Forms.MenuItem _menuSep2;
    private System.Windows.Forms.MenuItem _menuPrintPreview;
    private System.Windows.Forms.MenuItem _menuPrint;
    private System.Windows.Forms.MenuItem _menuSep3;
    private System.Windows.Forms.Panel _mainPanel;
    /// <summary>
    /// The single calendar control that every view, panel and menu acts on; it fills _mainPanel.
    /// </summary>
    private MindFusion.Scheduling.WinForms.Calendar _calendar;
    private System.Windows.Forms.MenuItem _menuWindows2003;
    private System.Windows.Forms.MenuItem _menuStandard;
    private System.Windows.Forms.OpenFileDialog _openFileDialog;
    private System.Windows.Forms.SaveFileDialog _saveFileDialog;
    private System.Windows.Forms.SaveFileDialog _exportImageFileDialog;
    private System.Windows.Forms.Panel _pnlBottom;
    private System.Windows.Forms.Panel _pnlLeft;
    private System.Windows.Forms.TreeView _stepsView;
    private System.Windows.Forms.CheckedListBox _listContacts;
    private System.Windows.Forms.TabControl _tabReferences;
    private System.Windows.Forms.TabPage _pageContacts;
    private System.Windows.Forms.TabPage _pageLocations;
    private System.Windows.Forms.TabPage _pageTasks;
    private System.Windows.Forms.CheckedListBox _listLocations;
    private System.Windows.Forms.CheckedListBox _listTasks;
    private System.Windows.Forms.ImageList _images;
    private System.Windows.Forms.Panel _pnlGrouping;
    private System.Windows.Forms.Label _lbGroupBy;
    private System.Windows.Forms.ComboBox _cbGroupBy;
    private System.Windows.Forms.ContextMenu _menuMonth;
    private System.Windows.Forms.MenuItem _menuJanuary;
    private System.Windows.Forms.MenuItem _menuFebruary;
    private System.Windows.Forms.MenuItem _menuMarch;
    private System.Windows.Forms.MenuItem _menuApril;
    private System.Windows.Forms.MenuItem _menuMay;
    private System.Windows.Forms.MenuItem _menuJune;
    private System.Windows.Forms.MenuItem _menuJuly;
    private System.Windows.Forms.MenuItem _menuAugust;
    private System.Windows.Forms.MenuItem _menuSeptember;
    private System.Windows.Forms.MenuItem _menuOctober;
    private System.Windows.Forms.MenuItem _menuNovember;
    private System.Windows.Forms.MenuItem _menuDecember;
    private System.Windows.Forms.ImageList _icons;
    private System.Windows.Forms.ContextMenu _menuDate;
    private System.Windows.Forms.MenuItem _menuHoliday;
    private System.Windows.Forms.CheckBox _chkMonthNavigationButtons;
    private System.Windows.Forms.CheckBox _chkYearNavigationButtons;
    private System.Windows.Forms.CheckBox _chkDayOfWeekHeader;
    private System.Windows.Forms.Panel _pnlMonth;
    private System.Windows.Forms.CheckBox _chkWeekNumbers;
    private System.Windows.Forms.TrackBar _monthMainTrack;
    private System.Windows.Forms.Label _lbMonthMain;
    private System.Windows.Forms.TrackBar _monthSubTrack;
    private System.Windows.Forms.Label _lbMonthSub;
    private System.Windows.Forms.Label _lbMonthWeek;
    private System.Windows.Forms.TrackBar _monthWeekTrack;
    private System.Windows.Forms.CheckBox _chkMonthShadow;
    private System.Windows.Forms.MenuItem _menuBirthday;
    private System.Windows.Forms.TrackBar _numberOfMonthsTrack;
    private System.Windows.Forms.Label _lbNumberOfMonths;
    private System.Windows.Forms.CheckBox _chkYearNavigation;
    private System.Windows.Forms.TrackBar _monthsPerRowTrack;
    private System.Windows.Forms.Label _lbMonthsPerRow;
    private System.Windows.Forms.Label _lbYearRows;
    private System.Windows.Forms.TrackBar _yearRowsTrack;
    private System.Windows.Forms.Panel _pnlYear;
    private System.Windows.Forms.Panel _pnlWeek;
    private System.Windows.Forms.CheckBox _chkWeekHeaderShadow;
    private System.Windows.Forms.TrackBar _visibleDaysTrack;
    private System.Windows.Forms.Label _lbVisibleDays;
    private System.Windows.Forms.TrackBar _weekHeaderSizeTrack;
    private System.Windows.Forms.Label _lbHeaderSize;
    private System.Windows.Forms.Label _lbNumberOfDays;
    private System.Windows.Forms.TrackBar _numberOfDaysTrack;
    private System.Windows.Forms.CheckBox _chkCalendarHeaderShadow;
    private System.Windows.Forms.TrackBar _calendarHeaderSizeTrack;
    private System.Windows.Forms.Label _lbCalendarHeaderSize;
    private System.Windows.Forms.CheckBox _chkGroupWeekends;
    private System.Windows.Forms.TrackBar _visibleRowsTrack;
    private System.Windows.Forms.Label _lbVisibleRows;
    private System.Windows.Forms.Label _lbTotalDays;
    private System.Windows.Forms.TrackBar _totalDaysTrack;
    private System.Windows.Forms.Panel _pnlCalendar;
    private System.Windows.Forms.CheckBox _chkTimePeriodHeader;
    private System.Windows.Forms.TrackBar _subHeaderSizeTrack;
    private System.Windows.Forms.Label _lbSubHeaderSize;
    private System.Windows.Forms.CheckBox _chkDayOfWeekHeader2;
    private System.Windows.Forms.TrackBar _timelineSizeTrack;
    private System.Windows.Forms.Label _lbTimelineSize;
    private System.Windows.Forms.CheckBox _chkTimetableHeaderShadow;
    private System.Windows.Forms.TrackBar _timetableHeaderSizeTrack;
    private System.Windows.Forms.Label _lbTimetableHeaderSize;
    private System.Windows.Forms.Label _lbTimeSegment;
    private System.Windows.Forms.TrackBar _timeSegmentTrack;
    private System.Windows.Forms.CheckBox _chkShowSecondTimeZone;
    private System.Windows.Forms.TrackBar _timetableSubHeaderSize;
    private System.Windows.Forms.Label _lbTimetableSubheaderSize;
    private System.Windows.Forms.Label _lbSegmentHeight;
    private System.Windows.Forms.TrackBar _segmentHeightTrack;
    private System.Windows.Forms.Panel _pnlTimetable;
    private System.Windows.Forms.CheckBox _chkShowCurrentTime;
    private System.Windows.Forms.Panel _pnlMonthAppearance;
    private System.Windows.Forms.Button _btnButtons;
    private System.Windows.Forms.Button _btnSetDateRange;
    private System.Windows.Forms.Button _btnHeaderEmbellishments;
    private System.Windows.Forms.Button _btnClear;
    private System.Windows.Forms.Button _btnAddFormatting;
    private System.Windows.Forms.CheckBox _chkTimetableNavigationButtons;
    private System.Windows.Forms.Button _btnAddEmbelishments1;
    private System.Windows.Forms.Button _btnClearEmbelishments;
    private System.Windows.Forms.Button _btnAddEmbelishments2;
    private System.Windows.Forms.Panel _pnlTimeline;
    private System.Windows.Forms.Panel _pnlEvents;
    private System.Windows.Forms.Button _btnAddEvents;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// While one of these flags is true, the matching ItemCheck handler ignores check changes. This
    /// keeps checks made by code while a list is rebuilt from being echoed back into
    /// TimetableSettings. Each flag is set only around a single SetItemChecked call.
    /// </summary>
    private bool _manualContactCheck;
    private bool _manualLocationCheck;
    private bool _manualTaskCheck;
    /// <summary>
    /// Indexed by a tree node's integer tag to get the text shown in the description box. It is
    /// built in the constructor before any node is selected.
    /// </summary>
    private InfoHolder _info;
    /// <summary>
    /// Date of the last right-click on a day during step 10. The Holiday and Birthday menu handlers
    /// read it after the context menu closes.
    /// </summary>
    private DateTime _clickedDate;
    /// <summary>
    /// Day styles applied to dates marked from the date context menu, rebuilt each time step 10 is
    /// entered. A DateStyle whose Style.Image is the same object as _holidayStyle.Image counts as a
    /// holiday.
    /// </summary>
    private Style _holidayStyle;
    private Style _birthdayStyle;
    /// <summary>
    /// Set by the header embellishments button and cleared by Clear all. _calendar_Draw draws
    /// header separators only while this is true and step 20 is selected.
    /// </summary>
    private bool _embelishMonthHeader;
    /// <summary>
    /// Button border color and brushes saved from before the custom button style was applied. A
    /// non-null _buttonFillBrush marks that a saved set exists; _btnClear_Click restores the set
    /// and then nulls it.
    /// </summary>
    private Color _buttonFrameColor;
    private MindFusion.Drawing.Brush _buttonFillBrush;
    private MindFusion.Drawing.Brush _buttonOverBrush;
    private MindFusion.Drawing.Brush _buttonDownBrush;
    /// <summary>
    /// The four date styles added by the formatting button. A non-null _style1 means all four are
    /// currently in DayStyles.
    /// </summary>
    private DateStyle _style1;
    private DateStyle _style2;
    private DateStyle _style3;
    private DateStyle _style4;
    /// <summary>
    /// Bit set of timeline decorations for step 422: bit 1 adds edge lines to date and time cells,
    /// and bit 2 frames each time cell. Example: pressing both add buttons gives 3, and Clear sets
    /// it back to 0.
    /// </summary>
    private int _embelishTimeline;
    /// <summary>
    /// Item styles assigned to the sample appointments that the Add events button creates.
    /// </summary>
    private Style _taskStyle;
    private Style _eventStyle;
    private Style _freeStyle;

    /// <summary>
    /// Builds the form, loads the step descriptions, sets timetable and week-range dates relative
    /// to today, fills the steps tree and prepares styles and panels. One ordering rule matters:
    /// _info must exist before _stepsView.SelectedNode is set, because that selection runs
    /// _stepsView_AfterSelect, which reads _info and syncs every panel.
    /// </summary>
    public MainForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Every list's ItemCheck handler starts out live.
      _manualContactCheck = false;
      _manualLocationCheck = false;
      _manualTaskCheck = false;

      // Info.xml is looked up in the executable's folder, not in the working directory.
      string basePath = Path.GetDirectoryName(Application.ExecutablePath);
      string infoPath = Path.Combine(basePath, "Info.xml");
      _info = new InfoHolder(infoPath);

      // Set up initial timetable.
      _calendar.TimetableSettings.Dates.Clear();
      // Five consecutive dates starting today become the timetable columns. _btnSetDateRange_Click
      // and _btnAddEvents_Click both index this collection, so it must not be left empty.
      for (int i = 0; i < 5; i++)
      {
        _calendar.TimetableSettings.Dates.Add(DateTime.Today.AddDays(i));
      }

      // Four of the five dates are shown at once.
      _calendar.TimetableSettings.VisibleColumns = 4;
      _calendar.DisplayDate = DateTime.Today;
      // The week range spans today to 60 days later, which _stepsView_AfterSelect turns into 60 on
      // the total-days slider.
      _calendar.WeekRangeSettings.StartDate = DateTime.Today;
      _calendar.WeekRangeSettings.EndDate = DateTime.Today.AddDays(60);
      // Offset used for the second timeline when the Show second timeline checkbox is on.
      _calendar.TimetableSettings.SecondTimeZoneOffset = 2;

      // Reminder events from the schedule are routed to OnItemReminder.
      _calendar.Schedule.ItemReminderTriggered += new ItemEventHandler(OnItemReminder);

      // Fill steps tree view.
      TreeNode itemMonth = null, itemDay = null, itemWeek = null;
      TreeNode itemTimetable = null;
      TreeNode itemCustomDraw;
      // Node tags encode the step: the hundreds digit picks the view (0 month, 1 month range, 2
      // day range, 3 week range, 4 timetable) and the rest picks a sub-step.
      // _stepsView_AfterSelect, _calendar_Draw and the click handlers all switch on these numbers,
      // so tags must stay unique. The two integers are image indexes into _images, and 5 is the
      // sub-step icon.
      itemMonth = new TreeNode("Single month", 0, 0);
      itemMonth.Tag = 0;
      // Kept so the first top-level node can be selected once the tree is built.
      TreeNode firstItem = itemMonth;

      // Sub-step 10 enables the date and month-header click menus; sub-step 20 shows the
      // appearance buttons and turns on header drawing.
      TreeNode subItemResponse = new TreeNode("Responding to user actions", 5, 5);
      subItemResponse.Tag = 10;
      itemMonth.Nodes.Add(subItemResponse);
      subItemResponse = new TreeNode("Customizing the appearance", 5, 5);
      subItemResponse.Tag = 20;
      itemMonth.Nodes.Add(subItemResponse);

      _stepsView.Nodes.Add(itemMonth);
      itemMonth = new TreeNode("Month range", 1, 1);
      itemMonth.Tag = 100;
      _stepsView.Nodes.Add(itemMonth);

      itemDay = new TreeNode("Day range", 2, 2);
      itemDay.Tag = 200;
      // Tags 210 and 220 set DayRangeSettings.Orientation when selected.
      TreeNode subItemAppearanceWeek = new TreeNode("Horizontal view", 5, 5);
      subItemAppearanceWeek.Tag = 210;
      itemDay.Nodes.Add(subItemAppearanceWeek);
      subItemAppearanceWeek = new TreeNode("Vertical view", 5, 5);
      subItemAppearanceWeek.Tag = 220;
      itemDay.Nodes.Add(subItemAppearanceWeek);
      _stepsView.Nodes.Add(itemDay);

      itemWeek = new TreeNode("Week range", 3, 3);
      itemWeek.Tag = 300;
      // Tags 310 and 320 set WeekRangeSettings.ViewStyle when selected.
      TreeNode subItemAppearanceCalendar = new TreeNode("Multiple week view", 5, 5);
      subItemAppearanceCalendar.Tag = 310;
      itemWeek.Nodes.Add(subItemAppearanceCalendar);
      subItemAppearanceCalendar = new TreeNode("Single week view", 5, 5);
      subItemAppearanceCalendar.Tag = 320;
      itemWeek.Nodes.Add(subItemAppearanceCalendar);
      _stepsView.Nodes.Add(itemWeek);

      itemTimetable = new TreeNode("Timetable", 4, 4);
      itemTimetable.Tag = 400;
      // Timetable sub-steps are 430 Events, 410 Grouping, and 420 custom drawing with children 421
      // and 422. Each of them has its own panel or its own branch in _calendar_Draw.
      TreeNode subItemEvents = new TreeNode("Events", 5, 5);
      subItemEvents.Tag = 430;
      itemTimetable.Nodes.Add(subItemEvents);
      TreeNode subItemGrouping = new TreeNode("Grouping", 5, 5);
      subItemGrouping.Tag = 410;
      itemTimetable.Nodes.Add(subItemGrouping);
      itemCustomDraw = new TreeNode("Custom drawing", 5, 5);
      itemCustomDraw.Tag = 420;
      TreeNode subItemCustomDraw = new TreeNode("Coloring cells", 5, 5);
      subItemCustomDraw.Tag = 421;
      itemCustomDraw.Nodes.Add(subItemCustomDraw);
      subItemCustomDraw = new TreeNode("Embellishing the timeline", 5, 5);
      subItemCustomDraw.Tag = 422;
      itemCustomDraw.Nodes.Add(subItemCustomDraw);
      itemTimetable.Nodes.Add(itemCustomDraw);
      _stepsView.Nodes.Add(itemTimetable);
      
      // Setting SelectedNode raises AfterSelect with tag 0, which switches to the month view and
      // shows _pnlMonth.
      _stepsView.SelectedNode = firstItem;
      _stepsView.Focus();

      // Set the theme.
      _calendar.Theme = ThemeType.Windows2003;

      // Preserve original heights in two-runtime calendar demo.
      _calendar.BeginInit();
      // These header sizes are set inside one BeginInit/EndInit pair, after the theme has been
      // changed.
      _calendar.MonthSettings.SubHeaderHeight = 20;
      _calendar.MonthSettings.WeekNumbersHeaderWidth = 20;
      _calendar.EndInit();

      // Event styles
      _taskStyle = new Style();
      // The three styles share gray text and a vertical gradient from white; only the hue differs
      // between them.
      _taskStyle.TextColor = Color.FromArgb(255, 128, 128, 128);
      _taskStyle.BorderColorLight = Color.DarkOrchid;
      _taskStyle.BorderColorDark = Color.DarkOrchid;
      _taskStyle.LineColor = Color.DarkOrchid;
      _taskStyle.FillColor = Color.MediumOrchid;
      _taskStyle.Brush = new MindFusion.Drawing.LinearGradientBrush((Color.White), Color.Plum, 90f);
      _taskStyle.HeaderTextColor = Color.DarkViolet;

      _eventStyle = new Style();
      _eventStyle.TextColor = Color.FromArgb(255, 128, 128, 128);
      _eventStyle.BorderColorLight = Color.Goldenrod;
      _eventStyle.BorderColorDark = Color.Goldenrod;
      _eventStyle.LineColor = Color.Goldenrod;
      _eventStyle.FillColor = Color.FromArgb(250, 200, 100);
      _eventStyle.Brush = new MindFusion.Drawing.LinearGradientBrush((Color.White), Color.PaleGoldenrod, 90f);
      _eventStyle.HeaderTextColor = Color.DarkGoldenrod;
      
      _freeStyle = new Style();
      _freeStyle.TextColor = Color.FromArgb(255, 128, 128, 128);
      _freeStyle.BorderColorLight = Color.LimeGreen;
      _freeStyle.BorderColorDark = Color.LimeGreen;
      _freeStyle.LineColor = Color.LimeGreen;
      _freeStyle.FillColor = Color.PaleGreen;
      _freeStyle.Brush = new MindFusion.Drawing.LinearGradientBrush((Color.White), Color.LightGreen, 90f);
      _freeStyle.HeaderTextColor = Color.DarkGreen;

      // All option panels fill _pnlBottom and overlap one another. Each is shown for a different
      // tag in _stepsView_AfterSelect, so at most one is visible.
      _pnlMonth.Dock = DockStyle.Fill;
      _pnlMonthAppearance.Dock = DockStyle.Fill;
      _pnlYear.Dock = DockStyle.Fill;
      _pnlWeek.Dock = DockStyle.Fill;
      _pnlCalendar.Dock = DockStyle.Fill;
      _pnlTimetable.Dock = DockStyle.Fill;
      _pnlEvents.Dock = DockStyle.Fill;

      // Grouping
      _cbGroupBy.SelectedIndex = (int)GroupType.None;
      _pnlGrouping.Dock = DockStyle.Fill;

      // Timeline embellishments
      _pnlTimeline.Dock = DockStyle.Fill;

      // Check trial version
      bool trialVersion = true;
      // The calendar assembly next to the executable is inspected for its configuration attribute.
      string calendarNetPath = Path.GetDirectoryName(Application.ExecutablePath);
      calendarNetPath = Path.Combine(calendarNetPath, "Calendar.NET.dll");
      // Any failure to load or read the assembly leaves trialVersion true, so the purchase button
      // stays visible.
      try
      {
        Assembly assem = Assembly.LoadFile(calendarNetPath);
        object[] attributes = assem.GetCustomAttributes(false);
        foreach (object att in attributes)
        {
          // Only the first AssemblyConfigurationAttribute is examined; the break ends the loop
          // whether or not it matched.
          if (att is AssemblyConfigurationAttribute)
          {
            AssemblyConfigurationAttribute c = att as AssemblyConfigurationAttribute;
            if (c.Configuration == "Retail version")
              trialVersion = false;
            break;
          }
        }
      }
      catch
      {
      }
      // With the purchase button hidden, the description box is widened to almost the full client
      // width.
      if (!trialVersion)
      {
        _purchaseBtnBig.Visible = false;
        _description.Width = ClientRectangle.Width - 4;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Designer components such as the image lists are released only on an explicit dispose; the
      // base class then cleans up the form itself.
      if (disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
      this._vSplitter2 = new System.Windows.Forms.Splitter();
      this._descriptionPanel = new System.Windows.Forms.Panel();
      this._description = new System.Windows.Forms.TextBox();
      this._purchaseBtnBig = new System.Windows.Forms.Button();
      this._hSplitter = new System.Windows.Forms.Splitter();
      this._pnlBottom = new System.Windows.Forms.Panel();
      this._pnlTimetable = new System.Windows.Forms.Panel();
      this._btnSetDateRange = new System.Windows.Forms.Button();
      this._timelineSizeTrack = new System.Windows.Forms.TrackBar();
      this._lbTimelineSize = new System.Windows.Forms.Label();
      this._chkTimetableHeaderShadow = new System.Windows.Forms.CheckBox();
      this._timetableHeaderSizeTrack = new System.Windows.Forms.TrackBar();
      this._lbTimetableHeaderSize = new System.Windows.Forms.Label();
      this._lbTimeSegment = new System.Windows.Forms.Label();
      this._timeSegmentTrack = new System.Windows.Forms.TrackBar();
      this._chkShowSecondTimeZone = new System.Windows.Forms.CheckBox();
      this._timetableSubHeaderSize = new System.Windows.Forms.TrackBar();
      this._lbTimetableSubheaderSize = new System.Windows.Forms.Label();
      this._lbSegmentHeight = new System.Windows.Forms.Label();
      this._segmentHeightTrack = new System.Windows.Forms.TrackBar();
      this._chkShowCurrentTime = new System.Windows.Forms.CheckBox();
      this._chkTimetableNavigationButtons = new System.Windows.Forms.CheckBox();
      this._pnlGrouping = new System.Windows.Forms.Panel();
      this._cbGroupBy = new System.Windows.Forms.ComboBox();
      this._lbGroupBy = new System.Windows.Forms.Label();
      this._pnlMonthAppearance = new System.Windows.Forms.Panel();
      this._btnButtons = new System.Windows.Forms.Button();
      this._btnHeaderEmbellishments = new System.Windows.Forms.Button();
      this._btnClear = new System.Windows.Forms.Button();
      this._btnAddFormatting = new System.Windows.Forms.Button();
      this._pnlMonth = new System.Windows.Forms.Panel();
      this._monthMainTrack = new System.Windows.Forms.TrackBar();
      this._lbMonthMain = new System.Windows.Forms.Label();
      this._chkMonthNavigationButtons = new System.Windows.Forms.CheckBox();
      this._chkYearNavigationButtons = new System.Windows.Forms.CheckBox();
      this._chkDayOfWeekHeader = new System.Windows.Forms.CheckBox();
      this._chkWeekNumbers = new System.Windows.Forms.CheckBox();
      this._monthSubTrack = new System.Windows.Forms.TrackBar();
      this._lbMonthSub = new System.Windows.Forms.Label();
      this._lbMonthWeek = new System.Windows.Forms.Label();
      this._monthWeekTrack = new System.Windows.Forms.TrackBar();
      this._chkMonthShadow = new System.Windows.Forms.CheckBox();
      this._pnlWeek = new System.Windows.Forms.Panel();
      this._visibleDaysTrack = new System.Windows.Forms.TrackBar();
      this._lbVisibleDays = new System.Windows.Forms.Label();
      this._chkWeekHeaderShadow = new System.Windows.Forms.CheckBox();
      this._weekHeaderSizeTrack = new System.Windows.Forms.TrackBar();
      this._lbHeaderSize = new System.Windows.Forms.Label();
      this._lbNumberOfDays = new System.Windows.Forms.Label();
      this._numberOfDaysTrack = new System.Windows.Forms.TrackBar();
      this._pnlCalendar = new System.Windows.Forms.Panel();
      this._visibleRowsTrack = new System.Windows.Forms.TrackBar();
      this._lbVisibleRows = new System.Windows.Forms.Label();
      this._chkCalendarHeaderShadow = new System.Windows.Forms.CheckBox();
      this._calendarHeaderSizeTrack = new System.Windows.Forms.TrackBar();
      this._lbCalendarHeaderSize = new System.Windows.Forms.Label();
      this._lbTotalDays = new System.Windows.Forms.Label();
      this._totalDaysTrack = new System.Windows.Forms.TrackBar();
      this._chkGroupWeekends = new System.Windows.Forms.CheckBox();
      this._chkTimePeriodHeader = new System.Windows.Forms.CheckBox();
      this._subHeaderSizeTrack = new System.Windows.Forms.TrackBar();
      this._lbSubHeaderSize = new System.Windows.Forms.Label();
      this._chkDayOfWeekHeader2 = new System.Windows.Forms.CheckBox();
      this._pnlYear = new System.Windows.Forms.Panel();
      this._numberOfMonthsTrack = new System.Windows.Forms.TrackBar();
      this._lbNumberOfMonths = new System.Windows.Forms.Label();
      this._chkYearNavigation = new System.Windows.Forms.CheckBox();
      this._monthsPerRowTrack = new System.Windows.Forms.TrackBar();
      this._lbMonthsPerRow = new System.Windows.Forms.Label();
      this._lbYearRows = new System.Windows.Forms.Label();
      this._yearRowsTrack = new System.Windows.Forms.TrackBar();
      this._pnlTimeline = new System.Windows.Forms.Panel();
      this._btnAddEmbelishments1 = new System.Windows.Forms.Button();
      this._btnClearEmbelishments = new System.Windows.Forms.Button();
      this._btnAddEmbelishments2 = new System.Windows.Forms.Button();
      this._pnlEvents = new System.Windows.Forms.Panel();
      this._btnAddEvents = new System.Windows.Forms.Button();
      this._vSplitter1 = new System.Windows.Forms.Splitter();
      this._mainMenu = new System.Windows.Forms.MainMenu();
      this._menuFile = new System.Windows.Forms.MenuItem();
      this._menuClear = new System.Windows.Forms.MenuItem();
      this._menuLoad = new System.Windows.Forms.MenuItem();
      this._menuSave = new System.Windows.Forms.MenuItem();
      this._menuSep1 = new System.Windows.Forms.MenuItem();
      this._menuExport = new System.Windows.Forms.MenuItem();
      this._menuExportVisible = new System.Windows.Forms.MenuItem();
      this._menuSep2 = new System.Windows.Forms.MenuItem();
      this._menuPrintPreview = new System.Windows.Forms.MenuItem();
      this._menuPrint = new System.Windows.Forms.MenuItem();
      this._menuSep3 = new System.Windows.Forms.MenuItem();
      this._menuExit = new System.Windows.Forms.MenuItem();
      this._menuSchedule = new System.Windows.Forms.MenuItem();
      this._menuContacts = new System.Windows.Forms.MenuItem();
      this._menuLocations = new System.Windows.Forms.MenuItem();
      this._menuTasks = new System.Windows.Forms.MenuItem();
      this._menuAppointments = new System.Windows.Forms.MenuItem();
      this._menuView = new System.Windows.Forms.MenuItem();
      this._menuDaily = new System.Windows.Forms.MenuItem();
      this._menuWeekly = new System.Windows.Forms.MenuItem();
      this._menuMonthly = new System.Windows.Forms.MenuItem();
      this._menuYearly = new System.Windows.Forms.MenuItem();
      this._menuCalendar = new System.Windows.Forms.MenuItem();
      this._menuTheme = new System.Windows.Forms.MenuItem();
      this._menuStandard = new System.Windows.Forms.MenuItem();
      this._menuWindows2003 = new System.Windows.Forms.MenuItem();
      this._menuHelp = new System.Windows.Forms.MenuItem();
      this._menuAbout = new System.Windows.Forms.MenuItem();
      this._mainPanel = new System.Windows.Forms.Panel();
      this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
      this._icons = new System.Windows.Forms.ImageList(this.components);
      this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this._exportImageFileDialog = new System.Windows.Forms.SaveFileDialog();
      this._pnlLeft = new System.Windows.Forms.Panel();
      this._stepsView = new System.Windows.Forms.TreeView();
      this._images = new System.Windows.Forms.ImageList(this.components);
      this._tabReferences = new System.Windows.Forms.TabControl();
      this._pageContacts = new System.Windows.Forms.TabPage();
      this._listContacts = new System.Windows.Forms.CheckedListBox();
      this._pageLocations = new System.Windows.Forms.TabPage();
      this._listLocations = new System.Windows.Forms.CheckedListBox();
      this._pageTasks = new System.Windows.Forms.TabPage();
      this._listTasks = new System.Windows.Forms.CheckedListBox();
      this._menuMonth = new System.Windows.Forms.ContextMenu();
      this._menuJanuary = new System.Windows.Forms.MenuItem();
      this._menuFebruary = new System.Windows.Forms.MenuItem();
      this._menuMarch = new System.Windows.Forms.MenuItem();
      this._menuApril = new System.Windows.Forms.MenuItem();
      this._menuMay = new System.Windows.Forms.MenuItem();
      this._menuJune = new System.Windows.Forms.MenuItem();
      this._menuJuly = new System.Windows.Forms.MenuItem();
      this._menuAugust = new System.Windows.Forms.MenuItem();
      this._menuSeptember = new System.Windows.Forms.MenuItem();
      this._menuOctober = new System.Windows.Forms.MenuItem();
      this._menuNovember = new System.Windows.Forms.MenuItem();
      this._menuDecember = new System.Windows.Forms.MenuItem();
      this._menuDate = new System.Windows.Forms.ContextMenu();
      this._menuHoliday = new System.Windows.Forms.MenuItem();
      this._menuBirthday = new System.Windows.Forms.MenuItem();
      this._descriptionPanel.SuspendLayout();
      this._pnlBottom.SuspendLayout();
      this._pnlTimetable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._timelineSizeTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._timetableHeaderSizeTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._timeSegmentTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._timetableSubHeaderSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._segmentHeightTrack)).BeginInit();
      this._pnlGrouping.SuspendLayout();
      this._pnlMonthAppearance.SuspendLayout();
      this._pnlMonth.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._monthMainTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._monthSubTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._monthWeekTrack)).BeginInit();
      this._pnlWeek.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._visibleDaysTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._weekHeaderSizeTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._numberOfDaysTrack)).BeginInit();
      this._pnlCalendar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._visibleRowsTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._calendarHeaderSizeTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._totalDaysTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._subHeaderSizeTrack)).BeginInit();
      this._pnlYear.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._numberOfMonthsTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._monthsPerRowTrack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._yearRowsTrack)).BeginInit();
      this._pnlTimeline.SuspendLayout();
      this._pnlEvents.SuspendLayout();
      this._mainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
      this._pnlLeft.SuspendLayout();
      this._tabReferences.SuspendLayout();
      this._pageContacts.SuspendLayout();
      this._pageLocations.SuspendLayout();
      this._pageTasks.SuspendLayout();
      this.SuspendLayout();
      // 
      // _vSplitter2
      // 
      this._vSplitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._vSplitter2.Location = new System.Drawing.Point(204, 418);
      this._vSplitter2.MinExtra = 0;
      this._vSplitter2.MinSize = 0;
      this._vSplitter2.Name = "_vSplitter2";
      this._vSplitter2.Size = new System.Drawing.Size(572, 4);
      this._vSplitter2.TabIndex = 19;
      this._vSplitter2.TabStop = false;
      // 
      // _descriptionPanel
      // 
      this._descriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this._descriptionPanel.Controls.Add(this._description);
      this._descriptionPanel.Controls.Add(this._purchaseBtnBig);
      this._descriptionPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this._descriptionPanel.Location = new System.Drawing.Point(0, 0);
      this._descriptionPanel.Name = "_descriptionPanel";
      this._descriptionPanel.Size = new System.Drawing.Size(776, 76);
      this._descriptionPanel.TabIndex = 12;
      // 
      // _description
      // 
      this._description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this._description.BackColor = System.Drawing.SystemColors.Info;
      this._description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this._description.Location = new System.Drawing.Point(0, 0);
      this._description.Multiline = true;
      this._description.Name = "_description";
      this._description.ReadOnly = true;
      this._description.Size = new System.Drawing.Size(694, 72);
      this._description.TabIndex = 4;
      this._description.Text = "";
      // 
      // _purchaseBtnBig
      // 
      this._purchaseBtnBig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._purchaseBtnBig.BackColor = System.Drawing.Color.PaleGreen;
      this._purchaseBtnBig.Location = new System.Drawing.Point(698, 4);
      this._purchaseBtnBig.Name = "_purchaseBtnBig";
      this._purchaseBtnBig.Size = new System.Drawing.Size(72, 64);
      this._purchaseBtnBig.TabIndex = 2;
      this._purchaseBtnBig.Text = "&Purchase...";
      this._purchaseBtnBig.Click += new System.EventHandler(this._purchaseBtnBig_Click);
      // 
      // _hSplitter
      // 
      this._hSplitter.Location = new System.Drawing.Point(200, 80);
      this._hSplitter.MinExtra = 0;
      this._hSplitter.MinSize = 0;
      this._hSplitter.Name = "_hSplitter";
      this._hSplitter.Size = new System.Drawing.Size(4, 422);
      this._hSplitter.TabIndex = 17;
      this._hSplitter.TabStop = false;
      // 
      // _pnlBottom
      // 
      this._pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this._pnlBottom.Controls.Add(this._pnlTimetable);
      this._pnlBottom.Controls.Add(this._pnlGrouping);
      this._pnlBottom.Controls.Add(this._pnlMonthAppearance);
      this._pnlBottom.Controls.Add(this._pnlMonth);
      this._pnlBottom.Controls.Add(this._pnlWeek);
      this._pnlBottom.Controls.Add(this._pnlCalendar);
      this._pnlBottom.Controls.Add(this._pnlYear);
      this._pnlBottom.Controls.Add(this._pnlTimeline);
      this._pnlBottom.Controls.Add(this._pnlEvents);
      this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._pnlBottom.Location = new System.Drawing.Point(204, 422);
      this._pnlBottom.Name = "_pnlBottom";
      this._pnlBottom.Size = new System.Drawing.Size(572, 80);
      this._pnlBottom.TabIndex = 18;
      this._pnlBottom.SizeChanged += new System.EventHandler(this._pnlBottom_SizeChanged);
      // 
      // _pnlTimetable
      // 
      this._pnlTimetable.Controls.Add(this._btnSetDateRange);
      this._pnlTimetable.Controls.Add(this._timelineSizeTrack);
      this._pnlTimetable.Controls.Add(this._lbTimelineSize);
      this._pnlTimetable.Controls.Add(this._chkTimetableHeaderShadow);
      this._pnlTimetable.Controls.Add(this._timetableHeaderSizeTrack);
      this._pnlTimetable.Controls.Add(this._lbTimetableHeaderSize);
      this._pnlTimetable.Controls.Add(this._lbTimeSegment);
      this._pnlTimetable.Controls.Add(this._timeSegmentTrack);
      this._pnlTimetable.Controls.Add(this._chkShowSecondTimeZone);
      this._pnlTimetable.Controls.Add(this._timetableSubHeaderSize);
      this._pnlTimetable.Controls.Add(this._lbTimetableSubheaderSize);
      this._pnlTimetable.Controls.Add(this._lbSegmentHeight);
      this._pnlTimetable.Controls.Add(this._segmentHeightTrack);
      this._pnlTimetable.Controls.Add(this._chkShowCurrentTime);
      this._pnlTimetable.Controls.Add(this._chkTimetableNavigationButtons);
      this._pnlTimetable.Location = new System.Drawing.Point(200, 0);
      this._pnlTimetable.Name = "_pnlTimetable";
      this._pnlTimetable.Size = new System.Drawing.Size(32, 80);
      this._pnlTimetable.TabIndex = 2;
      // 
      // _btnSetDateRange
      // 
      this._btnSetDateRange.BackColor = System.Drawing.SystemColors.Control;
      this._btnSetDateRange.Location = new System.Drawing.Point(600, 8);
      this._btnSetDateRange.Name = "_btnSetDateRange";
      this._btnSetDateRange.Size = new System.Drawing.Size(64, 64);
      this._btnSetDateRange.TabIndex = 4;
      this._btnSetDateRange.Text = "Set Date Range";
      this._btnSetDateRange.Click += new System.EventHandler(this._btnSetDateRange_Click);
      // 
      // _timelineSizeTrack
      // 
      this._timelineSizeTrack.AutoSize = false;
      this._timelineSizeTrack.Location = new System.Drawing.Point(296, 8);
      this._timelineSizeTrack.Maximum = 100;
      this._timelineSizeTrack.Minimum = 1;
      this._timelineSizeTrack.Name = "_timelineSizeTrack";
      this._timelineSizeTrack.Size = new System.Drawing.Size(88, 16);
      this._timelineSizeTrack.TabIndex = 2;
      this._timelineSizeTrack.TickFrequency = 10;
      this._timelineSizeTrack.Value = 1;
      this._timelineSizeTrack.Scroll += new System.EventHandler(this._timelineSizeTrack_Scroll);
      // 
      // _lbTimelineSize
      // 
      this._lbTimelineSize.Location = new System.Drawing.Point(200, 8);
      this._lbTimelineSize.Name = "_lbTimelineSize";
      this._lbTimelineSize.Size = new System.Drawing.Size(104, 16);
      this._lbTimelineSize.TabIndex = 1;
      this._lbTimelineSize.Text = "Timeline size:";
      // 
      // _chkTimetableHeaderShadow
      // 
      this._chkTimetableHeaderShadow.Location = new System.Drawing.Point(8, 56);
      this._chkTimetableHeaderShadow.Name = "_chkTimetableHeaderShadow";
      this._chkTimetableHeaderShadow.Size = new System.Drawing.Size(120, 16);
      this._chkTimetableHeaderShadow.TabIndex = 0;
      this._chkTimetableHeaderShadow.Text = "Header shadow";
      this._chkTimetableHeaderShadow.CheckedChanged += new System.EventHandler(this._chkTimetableHeaderShadow_CheckedChanged);
      // 
      // _timetableHeaderSizeTrack
      // 
      this._timetableHeaderSizeTrack.AutoSize = false;
      this._timetableHeaderSizeTrack.Location = new System.Drawing.Point(104, 8);
      this._timetableHeaderSizeTrack.Maximum = 50;
      this._timetableHeaderSizeTrack.Name = "_timetableHeaderSizeTrack";
      this._timetableHeaderSizeTrack.Size = new System.Drawing.Size(88, 16);
      this._timetableHeaderSizeTrack.TabIndex = 2;
      this._timetableHeaderSizeTrack.TickFrequency = 5;
      this._timetableHeaderSizeTrack.Value = 1;
      this._timetableHeaderSizeTrack.Scroll += new System.EventHandler(this._timetableHeaderSizeTrack_Scroll);
      // 
      // _lbTimetableHeaderSize
      // 
      this._lbTimetableHeaderSize.Location = new System.Drawing.Point(8, 8);
      this._lbTimetableHeaderSize.Name = "_lbTimetableHeaderSize";
      this._lbTimetableHeaderSize.Size = new System.Drawing.Size(104, 16);
      this._lbTimetableHeaderSize.TabIndex = 1;
      this._lbTimetableHeaderSize.Text = "Header size:";
      // 
      // _lbTimeSegment
      // 
      this._lbTimeSegment.Location = new System.Drawing.Point(400, 8);
      this._lbTimeSegment.Name = "_lbTimeSegment";
      this._lbTimeSegment.Size = new System.Drawing.Size(104, 16);
      this._lbTimeSegment.TabIndex = 1;
      this._lbTimeSegment.Text = "Time segment:";
      // 
      // _timeSegmentTrack
      // 
      this._timeSegmentTrack.AutoSize = false;
      this._timeSegmentTrack.Location = new System.Drawing.Point(496, 8);
      this._timeSegmentTrack.Maximum = 60;
      this._timeSegmentTrack.Minimum = 1;
      this._timeSegmentTrack.Name = "_timeSegmentTrack";
      this._timeSegmentTrack.Size = new System.Drawing.Size(88, 16);
      this._timeSegmentTrack.TabIndex = 2;
      this._timeSegmentTrack.TickFrequency = 10;
      this._timeSegmentTrack.Value = 1;
      this._timeSegmentTrack.Scroll += new System.EventHandler(this._timeSegmentTrack_Scroll);
      // 
      // _chkShowSecondTimeZone
      // 
      this._chkShowSecondTimeZone.Location = new System.Drawing.Point(200, 32);
      this._chkShowSecondTimeZone.Name = "_chkShowSecondTimeZone";
      this._chkShowSecondTimeZone.Size = new System.Drawing.Size(152, 16);
      this._chkShowSecondTimeZone.TabIndex = 0;
      this._chkShowSecondTimeZone.Text = "Show second timeline";
      this._chkShowSecondTimeZone.CheckedChanged += new System.EventHandler(this._chkShowSecondTimeZone_CheckedChanged);
      // 
      // _timetableSubHeaderSize
      // 
      this._timetableSubHeaderSize.AutoSize = false;
      this._timetableSubHeaderSize.Location = new System.Drawing.Point(104, 32);
      this._timetableSubHeaderSize.Maximum = 50;
      this._timetableSubHeaderSize.Name = "_timetableSubHeaderSize";
      this._timetableSubHeaderSize.Size = new System.Drawing.Size(88, 16);
      this._timetableSubHeaderSize.TabIndex = 2;
      this._timetableSubHeaderSize.TickFrequency = 5;
      this._timetableSubHeaderSize.Value = 1;
      this._timetableSubHeaderSize.Scroll += new System.EventHandler(this._timetableSubHeaderSize_Scroll);
      // 
      // _lbTimetableSubheaderSize
      // 
      this._lbTimetableSubheaderSize.Location = new System.Drawing.Point(8, 32);
      this._lbTimetableSubheaderSize.Name = "_lbTimetableSubheaderSize";
      this._lbTimetableSubheaderSize.Size = new System.Drawing.Size(104, 16);
      this._lbTimetableSubheaderSize.TabIndex = 1;
      this._lbTimetableSubheaderSize.Text = "Sub-header size:";
      // 
      // _lbSegmentHeight
      // 
      this._lbSegmentHeight.Location = new System.Drawing.Point(400, 32);
      this._lbSegmentHeight.Name = "_lbSegmentHeight";
      this._lbSegmentHeight.Size = new System.Drawing.Size(104, 16);
      this._lbSegmentHeight.TabIndex = 1;
      this._lbSegmentHeight.Text = "Segment height:";
      // 
      // _segmentHeightTrack
      // 
      this._segmentHeightTrack.AutoSize = false;
      this._segmentHeightTrack.Location = new System.Drawing.Point(496, 32);
      this._segmentHeightTrack.Maximum = 80;
      this._segmentHeightTrack.Minimum = 10;
      this._segmentHeightTrack.Name = "_segmentHeightTrack";
      this._segmentHeightTrack.Size = new System.Drawing.Size(88, 16);
      this._segmentHeightTrack.TabIndex = 2;
      this._segmentHeightTrack.TickFrequency = 5;
      this._segmentHeightTrack.Value = 10;
      this._segmentHeightTrack.Scroll += new System.EventHandler(this._segmentHeightTrack_Scroll);
      // 
      // _chkShowCurrentTime
      // 
      this._chkShowCurrentTime.Location = new System.Drawing.Point(200, 56);
      this._chkShowCurrentTime.Name = "_chkShowCurrentTime";
      this._chkShowCurrentTime.Size = new System.Drawing.Size(152, 16);
      this._chkShowCurrentTime.TabIndex = 0;
      this._chkShowCurrentTime.Text = "Show current time";
      this._chkShowCurrentTime.CheckedChanged += new System.EventHandler(this._chkShowCurrentTime_CheckedChanged);
      // 
      // _chkTimetableNavigationButtons
      // 
      this._chkTimetableNavigationButtons.Location = new System.Drawing.Point(400, 56);
      this._chkTimetableNavigationButtons.Name = "_chkTimetableNavigationButtons";
      this._chkTimetableNavigationButtons.Size = new System.Drawing.Size(152, 16);
      this._chkTimetableNavigationButtons.TabIndex = 0;
      this._chkTimetableNavigationButtons.Text = "Show navigation buttons";
      this._chkTimetableNavigationButtons.CheckedChanged += new System.EventHandler(this._chkTimetableNavigationButtons_CheckedChanged);
      // 
      // _pnlGrouping
      // 
      this._pnlGrouping.Controls.Add(this._cbGroupBy);
      this._pnlGrouping.Controls.Add(this._lbGroupBy);
      this._pnlGrouping.Location = new System.Drawing.Point(40, 0);
      this._pnlGrouping.Name = "_pnlGrouping";
      this._pnlGrouping.Size = new System.Drawing.Size(32, 80);
      this._pnlGrouping.TabIndex = 0;
      // 
      // _cbGroupBy
      // 
      this._cbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._cbGroupBy.Items.AddRange(new object[] {
                                                  "No",
                                                  "Contact",
                                                  "Location",
                                                  "Task"});
      this._cbGroupBy.Location = new System.Drawing.Point(8, 24);
      this._cbGroupBy.Name = "_cbGroupBy";
      this._cbGroupBy.Size = new System.Drawing.Size(112, 21);
      this._cbGroupBy.TabIndex = 1;
      this._cbGroupBy.SelectedIndexChanged += new System.EventHandler(this._cbGroupBy_SelectedIndexChanged);
      // 
      // _lbGroupBy
      // 
      this._lbGroupBy.Location = new System.Drawing.Point(8, 8);
      this._lbGroupBy.Name = "_lbGroupBy";
      this._lbGroupBy.Size = new System.Drawing.Size(112, 16);
      this._lbGroupBy.TabIndex = 0;
      this._lbGroupBy.Text = "Group by:";
      // 
      // _pnlMonthAppearance
      // 
      this._pnlMonthAppearance.Controls.Add(this._btnButtons);
      this._pnlMonthAppearance.Controls.Add(this._btnHeaderEmbellishments);
      this._pnlMonthAppearance.Controls.Add(this._btnClear);
      this._pnlMonthAppearance.Controls.Add(this._btnAddFormatting);
      this._pnlMonthAppearance.Location = new System.Drawing.Point(240, 0);
      this._pnlMonthAppearance.Name = "_pnlMonthAppearance";
      this._pnlMonthAppearance.Size = new System.Drawing.Size(32, 80);
      this._pnlMonthAppearance.TabIndex = 3;
      // 
      // _btnButtons
      // 
      this._btnButtons.Location = new System.Drawing.Point(8, 8);
      this._btnButtons.Name = "_btnButtons";
      this._btnButtons.Size = new System.Drawing.Size(64, 64);
      this._btnButtons.TabIndex = 0;
      this._btnButtons.Text = "Change button style";
      this._btnButtons.Click += new System.EventHandler(this._btnButtons_Click);
      // 
      // _btnHeaderEmbellishments
      // 
      this._btnHeaderEmbellishments.Location = new System.Drawing.Point(80, 8);
      this._btnHeaderEmbellishments.Name = "_btnHeaderEmbellishments";
      this._btnHeaderEmbellishments.Size = new System.Drawing.Size(64, 64);
      this._btnHeaderEmbellishments.TabIndex = 0;
      this._btnHeaderEmbellishments.Text = "Add header embelishments";
      this._btnHeaderEmbellishments.Click += new System.EventHandler(this._btnHeaderEmbellishments_Click);
      // 
      // _btnClear
      // 
      this._btnClear.Location = new System.Drawing.Point(224, 8);
      this._btnClear.Name = "_btnClear";
      this._btnClear.Size = new System.Drawing.Size(64, 64);
      this._btnClear.TabIndex = 0;
      this._btnClear.Text = "Clear all";
      this._btnClear.Click += new System.EventHandler(this._btnClear_Click);
      // 
      // _btnAddFormatting
      // 
      this._btnAddFormatting.Location = new System.Drawing.Point(152, 8);
      this._btnAddFormatting.Name = "_btnAddFormatting";
      this._btnAddFormatting.Size = new System.Drawing.Size(64, 64);
      this._btnAddFormatting.TabIndex = 0;
      this._btnAddFormatting.Text = "Add formatting to some dates";
      this._btnAddFormatting.Click += new System.EventHandler(this._btnAddFormatting_Click);
      // 
      // _pnlMonth
      // 
      this._pnlMonth.Controls.Add(this._monthMainTrack);
      this._pnlMonth.Controls.Add(this._lbMonthMain);
      this._pnlMonth.Controls.Add(this._chkMonthNavigationButtons);
      this._pnlMonth.Controls.Add(this._chkYearNavigationButtons);
      this._pnlMonth.Controls.Add(this._chkDayOfWeekHeader);
      this._pnlMonth.Controls.Add(this._chkWeekNumbers);
      this._pnlMonth.Controls.Add(this._monthSubTrack);
      this._pnlMonth.Controls.Add(this._lbMonthSub);
      this._pnlMonth.Controls.Add(this._lbMonthWeek);
      this._pnlMonth.Controls.Add(this._monthWeekTrack);
      this._pnlMonth.Controls.Add(this._chkMonthShadow);
      this._pnlMonth.Location = new System.Drawing.Point(0, 0);
      this._pnlMonth.Name = "_pnlMonth";
      this._pnlMonth.Size = new System.Drawing.Size(32, 80);
      this._pnlMonth.TabIndex = 0;
      // 
      // _monthMainTrack
      // 
      this._monthMainTrack.AutoSize = false;
      this._monthMainTrack.Location = new System.Drawing.Point(400, 8);
      this._monthMainTrack.Maximum = 50;
      this._monthMainTrack.Name = "_monthMainTrack";
      this._monthMainTrack.Size = new System.Drawing.Size(88, 16);
      this._monthMainTrack.TabIndex = 2;
      this._monthMainTrack.TickFrequency = 5;
      this._monthMainTrack.Scroll += new System.EventHandler(this._monthMainTrack_Scroll);
      // 
      // _lbMonthMain
      // 
      this._lbMonthMain.Location = new System.Drawing.Point(328, 8);
      this._lbMonthMain.Name = "_lbMonthMain";
      this._lbMonthMain.Size = new System.Drawing.Size(72, 16);
      this._lbMonthMain.TabIndex = 1;
      this._lbMonthMain.Text = "Main header:";
      // 
      // _chkMonthNavigationButtons
      // 
      this._chkMonthNavigationButtons.Location = new System.Drawing.Point(8, 8);
      this._chkMonthNavigationButtons.Name = "_chkMonthNavigationButtons";
      this._chkMonthNavigationButtons.Size = new System.Drawing.Size(152, 16);
      this._chkMonthNavigationButtons.TabIndex = 0;
      this._chkMonthNavigationButtons.Text = "Month navigation buttons";
      this._chkMonthNavigationButtons.CheckedChanged += new System.EventHandler(this._chkMonthNavigationButtons_CheckedChanged);
      // 
      // _chkYearNavigationButtons
      // 
      this._chkYearNavigationButtons.Location = new System.Drawing.Point(8, 32);
      this._chkYearNavigationButtons.Name = "_chkYearNavigationButtons";
      this._chkYearNavigationButtons.Size = new System.Drawing.Size(152, 16);
      this._chkYearNavigationButtons.TabIndex = 0;
      this._chkYearNavigationButtons.Text = "Year navigation buttons";
      this._chkYearNavigationButtons.CheckedChanged += new System.EventHandler(this._chkYearNavigationButtons_CheckedChanged);
      // 
      // _chkDayOfWeekHeader
      // 
      this._chkDayOfWeekHeader.Location = new System.Drawing.Point(168, 8);
      this._chkDayOfWeekHeader.Name = "_chkDayOfWeekHeader";
      this._chkDayOfWeekHeader.Size = new System.Drawing.Size(152, 16);
      this._chkDayOfWeekHeader.TabIndex = 0;
      this._chkDayOfWeekHeader.Text = "Day of week header";
      this._chkDayOfWeekHeader.CheckedChanged += new System.EventHandler(this._chkDayOfWeekHeader_CheckedChanged);
      // 
      // _chkWeekNumbers
      // 
      this._chkWeekNumbers.Location = new System.Drawing.Point(168, 32);
      this._chkWeekNumbers.Name = "_chkWeekNumbers";
      this._chkWeekNumbers.Size = new System.Drawing.Size(152, 16);
      this._chkWeekNumbers.TabIndex = 0;
      this._chkWeekNumbers.Text = "Week numbers header";
      this._chkWeekNumbers.CheckedChanged += new System.EventHandler(this._chkWeekNumbers_CheckedChanged);
      // 
      // _monthSubTrack
      // 
      this._monthSubTrack.AutoSize = false;
      this._monthSubTrack.Location = new System.Drawing.Point(400, 32);
      this._monthSubTrack.Maximum = 50;
      this._monthSubTrack.Name = "_monthSubTrack";
      this._monthSubTrack.Size = new System.Drawing.Size(88, 16);
      this._monthSubTrack.TabIndex = 2;
      this._monthSubTrack.TickFrequency = 5;
      this._monthSubTrack.Scroll += new System.EventHandler(this._monthSubTrack_Scroll);
      // 
      // _lbMonthSub
      // 
      this._lbMonthSub.Location = new System.Drawing.Point(328, 32);
      this._lbMonthSub.Name = "_lbMonthSub";
      this._lbMonthSub.Size = new System.Drawing.Size(72, 16);
      this._lbMonthSub.TabIndex = 1;
      this._lbMonthSub.Text = "Sub header:";
      // 
      // _lbMonthWeek
      // 
      this._lbMonthWeek.Location = new System.Drawing.Point(328, 56);
      this._lbMonthWeek.Name = "_lbMonthWeek";
      this._lbMonthWeek.Size = new System.Drawing.Size(80, 16);
      this._lbMonthWeek.TabIndex = 1;
      this._lbMonthWeek.Text = "Week header:";
      // 
      // _monthWeekTrack
      // 
      this._monthWeekTrack.AutoSize = false;
      this._monthWeekTrack.Location = new System.Drawing.Point(400, 56);
      this._monthWeekTrack.Maximum = 50;
      this._monthWeekTrack.Name = "_monthWeekTrack";
      this._monthWeekTrack.Size = new System.Drawing.Size(88, 16);
      this._monthWeekTrack.TabIndex = 2;
      this._monthWeekTrack.TickFrequency = 5;
      this._monthWeekTrack.Scroll += new System.EventHandler(this._monthWeekTrack_Scroll);
      // 
      // _chkMonthShadow
      // 
      this._chkMonthShadow.Location = new System.Drawing.Point(168, 56);
      this._chkMonthShadow.Name = "_chkMonthShadow";
      this._chkMonthShadow.Size = new System.Drawing.Size(152, 16);
      this._chkMonthShadow.TabIndex = 0;
      this._chkMonthShadow.Text = "Header shadow";
      this._chkMonthShadow.CheckedChanged += new System.EventHandler(this._chkMonthShadow_CheckedChanged);
      // 
      // _pnlWeek
      // 
      this._pnlWeek.Controls.Add(this._visibleDaysTrack);
      this._pnlWeek.Controls.Add(this._lbVisibleDays);
      this._pnlWeek.Controls.Add(this._chkWeekHeaderShadow);
      this._pnlWeek.Controls.Add(this._weekHeaderSizeTrack);
      this._pnlWeek.Controls.Add(this._lbHeaderSize);
      this._pnlWeek.Controls.Add(this._lbNumberOfDays);
      this._pnlWeek.Controls.Add(this._numberOfDaysTrack);
      this._pnlWeek.Location = new System.Drawing.Point(120, -1);
      this._pnlWeek.Name = "_pnlWeek";
      this._pnlWeek.Size = new System.Drawing.Size(32, 80);
      this._pnlWeek.TabIndex = 1;
      // 
      // _visibleDaysTrack
      // 
      this._visibleDaysTrack.AutoSize = false;
      this._visibleDaysTrack.Location = new System.Drawing.Point(232, 56);
      this._visibleDaysTrack.Maximum = 24;
      this._visibleDaysTrack.Minimum = 1;
      this._visibleDaysTrack.Name = "_visibleDaysTrack";
      this._visibleDaysTrack.Size = new System.Drawing.Size(88, 16);
      this._visibleDaysTrack.TabIndex = 2;
      this._visibleDaysTrack.TickFrequency = 4;
      this._visibleDaysTrack.Value = 1;
      this._visibleDaysTrack.Scroll += new System.EventHandler(this._visibleDaysTrack_Scroll);
      // 
      // _lbVisibleDays
      // 
      this._lbVisibleDays.Location = new System.Drawing.Point(136, 56);
      this._lbVisibleDays.Name = "_lbVisibleDays";
      this._lbVisibleDays.Size = new System.Drawing.Size(104, 16);
      this._lbVisibleDays.TabIndex = 1;
      this._lbVisibleDays.Text = "Visible days:";
      // 
      // _chkWeekHeaderShadow
      // 
      this._chkWeekHeaderShadow.Location = new System.Drawing.Point(8, 8);
      this._chkWeekHeaderShadow.Name = "_chkWeekHeaderShadow";
      this._chkWeekHeaderShadow.Size = new System.Drawing.Size(120, 16);
      this._chkWeekHeaderShadow.TabIndex = 0;
      this._chkWeekHeaderShadow.Text = "Header shadow";
      this._chkWeekHeaderShadow.CheckedChanged += new System.EventHandler(this._chkWeekHeaderShadow_CheckedChanged);
      // 
      // _weekHeaderSizeTrack
      // 
      this._weekHeaderSizeTrack.AutoSize = false;
      this._weekHeaderSizeTrack.Location = new System.Drawing.Point(232, 8);
      this._weekHeaderSizeTrack.Maximum = 100;
      this._weekHeaderSizeTrack.Name = "_weekHeaderSizeTrack";
      this._weekHeaderSizeTrack.Size = new System.Drawing.Size(88, 16);
      this._weekHeaderSizeTrack.TabIndex = 2;
      this._weekHeaderSizeTrack.TickFrequency = 10;
      this._weekHeaderSizeTrack.Value = 1;
      this._weekHeaderSizeTrack.Scroll += new System.EventHandler(this._weekHeaderSizeTrack_Scroll);
      // 
      // _lbHeaderSize
      // 
      this._lbHeaderSize.Location = new System.Drawing.Point(136, 8);
      this._lbHeaderSize.Name = "_lbHeaderSize";
      this._lbHeaderSize.Size = new System.Drawing.Size(104, 16);
      this._lbHeaderSize.TabIndex = 1;
      this._lbHeaderSize.Text = "Header size:";
      // 
      // _lbNumberOfDays
      // 
      this._lbNumberOfDays.Location = new System.Drawing.Point(136, 32);
      this._lbNumberOfDays.Name = "_lbNumberOfDays";
      this._lbNumberOfDays.Size = new System.Drawing.Size(104, 16);
      this._lbNumberOfDays.TabIndex = 1;
      this._lbNumberOfDays.Text = "Total days:";
      // 
      // _numberOfDaysTrack
      // 
      this._numberOfDaysTrack.AutoSize = false;
      this._numberOfDaysTrack.Location = new System.Drawing.Point(232, 32);
      this._numberOfDaysTrack.Maximum = 100;
      this._numberOfDaysTrack.Minimum = 1;
      this._numberOfDaysTrack.Name = "_numberOfDaysTrack";
      this._numberOfDaysTrack.Size = new System.Drawing.Size(88, 16);
      this._numberOfDaysTrack.TabIndex = 2;
      this._numberOfDaysTrack.TickFrequency = 10;
      this._numberOfDaysTrack.Value = 1;
      this._numberOfDaysTrack.Scroll += new System.EventHandler(this._numberOfDaysTrack_Scroll);
      // 
      // _pnlCalendar
      // 
      this._pnlCalendar.Controls.Add(this._visibleRowsTrack);
      this._pnlCalendar.Controls.Add(this._lbVisibleRows);
      this._pnlCalendar.Controls.Add(this._chkCalendarHeaderShadow);
      this._pnlCalendar.Controls.Add(this._calendarHeaderSizeTrack);
      this._pnlCalendar.Controls.Add(this._lbCalendarHeaderSize);
      this._pnlCalendar.Controls.Add(this._lbTotalDays);
      this._pnlCalendar.Controls.Add(this._totalDaysTrack);
      this._pnlCalendar.Controls.Add(this._chkGroupWeekends);
      this._pnlCalendar.Controls.Add(this._chkTimePeriodHeader);
      this._pnlCalendar.Controls.Add(this._subHeaderSizeTrack);
      this._pnlCalendar.Controls.Add(this._lbSubHeaderSize);
      this._pnlCalendar.Controls.Add(this._chkDayOfWeekHeader2);
      this._pnlCalendar.Location = new System.Drawing.Point(160, 0);
      this._pnlCalendar.Name = "_pnlCalendar";
      this._pnlCalendar.Size = new System.Drawing.Size(32, 80);
      this._pnlCalendar.TabIndex = 2;
      // 
      // _visibleRowsTrack
      // 
      this._visibleRowsTrack.AutoSize = false;
      this._visibleRowsTrack.Location = new System.Drawing.Point(424, 32);
      this._visibleRowsTrack.Minimum = 1;
      this._visibleRowsTrack.Name = "_visibleRowsTrack";
      this._visibleRowsTrack.Size = new System.Drawing.Size(88, 16);
      this._visibleRowsTrack.TabIndex = 2;
      this._visibleRowsTrack.Value = 1;
      this._visibleRowsTrack.Scroll += new System.EventHandler(this._visibleRowsTrack_Scroll);
      // 
      // _lbVisibleRows
      // 
      this._lbVisibleRows.Location = new System.Drawing.Point(328, 32);
      this._lbVisibleRows.Name = "_lbVisibleRows";
      this._lbVisibleRows.Size = new System.Drawing.Size(104, 16);
      this._lbVisibleRows.TabIndex = 1;
      this._lbVisibleRows.Text = "Visible rows:";
      // 
      // _chkCalendarHeaderShadow
      // 
      this._chkCalendarHeaderShadow.Location = new System.Drawing.Point(8, 56);
      this._chkCalendarHeaderShadow.Name = "_chkCalendarHeaderShadow";
      this._chkCalendarHeaderShadow.Size = new System.Drawing.Size(120, 16);
      this._chkCalendarHeaderShadow.TabIndex = 0;
      this._chkCalendarHeaderShadow.Text = "Header shadow";
      this._chkCalendarHeaderShadow.CheckedChanged += new System.EventHandler(this._chkCalendarHeaderShadow_CheckedChanged);
      // 
      // _calendarHeaderSizeTrack
      // 
      this._calendarHeaderSizeTrack.AutoSize = false;
      this._calendarHeaderSizeTrack.Location = new System.Drawing.Point(232, 8);
      this._calendarHeaderSizeTrack.Maximum = 100;
      this._calendarHeaderSizeTrack.Name = "_calendarHeaderSizeTrack";
      this._calendarHeaderSizeTrack.Size = new System.Drawing.Size(88, 16);
      this._calendarHeaderSizeTrack.TabIndex = 2;
      this._calendarHeaderSizeTrack.TickFrequency = 10;
      this._calendarHeaderSizeTrack.Value = 1;
      this._calendarHeaderSizeTrack.Scroll += new System.EventHandler(this._calendarHeaderSizeTrack_Scroll);
      // 
      // _lbCalendarHeaderSize
      // 
      this._lbCalendarHeaderSize.Location = new System.Drawing.Point(136, 8);
      this._lbCalendarHeaderSize.Name = "_lbCalendarHeaderSize";
      this._lbCalendarHeaderSize.Size = new System.Drawing.Size(104, 16);
      this._lbCalendarHeaderSize.TabIndex = 1;
      this._lbCalendarHeaderSize.Text = "Header size:";
      // 
      // _lbTotalDays
      // 
      this._lbTotalDays.Location = new System.Drawing.Point(328, 8);
      this._lbTotalDays.Name = "_lbTotalDays";
      this._lbTotalDays.Size = new System.Drawing.Size(104, 16);
      this._lbTotalDays.TabIndex = 1;
      this._lbTotalDays.Text = "Total days:";
      // 
      // _totalDaysTrack
      // 
      this._totalDaysTrack.AutoSize = false;
      this._totalDaysTrack.Location = new System.Drawing.Point(424, 8);
      this._totalDaysTrack.Maximum = 200;
      this._totalDaysTrack.Minimum = 1;
      this._totalDaysTrack.Name = "_totalDaysTrack";
      this._totalDaysTrack.Size = new System.Drawing.Size(88, 16);
      this._totalDaysTrack.TabIndex = 2;
      this._totalDaysTrack.TickFrequency = 20;
      this._totalDaysTrack.Value = 1;
      this._totalDaysTrack.Scroll += new System.EventHandler(this._totalDaysTrack_Scroll);
      // 
      // _chkGroupWeekends
      // 
      this._chkGroupWeekends.Location = new System.Drawing.Point(328, 56);
      this._chkGroupWeekends.Name = "_chkGroupWeekends";
      this._chkGroupWeekends.Size = new System.Drawing.Size(120, 16);
      this._chkGroupWeekends.TabIndex = 0;
      this._chkGroupWeekends.Text = "Group weekends";
      this._chkGroupWeekends.CheckedChanged += new System.EventHandler(this._chkGroupWeekends_CheckedChanged);
      // 
      // _chkTimePeriodHeader
      // 
      this._chkTimePeriodHeader.Location = new System.Drawing.Point(8, 8);
      this._chkTimePeriodHeader.Name = "_chkTimePeriodHeader";
      this._chkTimePeriodHeader.Size = new System.Drawing.Size(128, 16);
      this._chkTimePeriodHeader.TabIndex = 0;
      this._chkTimePeriodHeader.Text = "Time period header";
      this._chkTimePeriodHeader.CheckedChanged += new System.EventHandler(this._chkTimePeriodHeader_CheckedChanged);
      // 
      // _subHeaderSizeTrack
      // 
      this._subHeaderSizeTrack.AutoSize = false;
      this._subHeaderSizeTrack.Location = new System.Drawing.Point(232, 32);
      this._subHeaderSizeTrack.Maximum = 100;
      this._subHeaderSizeTrack.Name = "_subHeaderSizeTrack";
      this._subHeaderSizeTrack.Size = new System.Drawing.Size(88, 16);
      this._subHeaderSizeTrack.TabIndex = 2;
      this._subHeaderSizeTrack.TickFrequency = 10;
      this._subHeaderSizeTrack.Value = 1;
      this._subHeaderSizeTrack.Scroll += new System.EventHandler(this._subHeaderSizeTrack_Scroll);
      // 
      // _lbSubHeaderSize
      // 
      this._lbSubHeaderSize.Location = new System.Drawing.Point(136, 32);
      this._lbSubHeaderSize.Name = "_lbSubHeaderSize";
      this._lbSubHeaderSize.Size = new System.Drawing.Size(104, 16);
      this._lbSubHeaderSize.TabIndex = 1;
      this._lbSubHeaderSize.Text = "Sub-header size:";
      // 
      // _chkDayOfWeekHeader2
      // 
      this._chkDayOfWeekHeader2.Location = new System.Drawing.Point(8, 32);
      this._chkDayOfWeekHeader2.Name = "_chkDayOfWeekHeader2";
      this._chkDayOfWeekHeader2.Size = new System.Drawing.Size(128, 16);
      this._chkDayOfWeekHeader2.TabIndex = 0;
      this._chkDayOfWeekHeader2.Text = "Day of week header";
      this._chkDayOfWeekHeader2.CheckedChanged += new System.EventHandler(this._chkDayOfWeekHeader2_CheckedChanged);
      // 
      // _pnlYear
      // 
      this._pnlYear.Controls.Add(this._numberOfMonthsTrack);
      this._pnlYear.Controls.Add(this._lbNumberOfMonths);
      this._pnlYear.Controls.Add(this._chkYearNavigation);
      this._pnlYear.Controls.Add(this._monthsPerRowTrack);
      this._pnlYear.Controls.Add(this._lbMonthsPerRow);
      this._pnlYear.Controls.Add(this._lbYearRows);
      this._pnlYear.Controls.Add(this._yearRowsTrack);
      this._pnlYear.Location = new System.Drawing.Point(80, 0);
      this._pnlYear.Name = "_pnlYear";
      this._pnlYear.Size = new System.Drawing.Size(32, 80);
      this._pnlYear.TabIndex = 0;
      // 
      // _numberOfMonthsTrack
      // 
      this._numberOfMonthsTrack.AutoSize = false;
      this._numberOfMonthsTrack.Location = new System.Drawing.Point(256, 8);
      this._numberOfMonthsTrack.Maximum = 24;
      this._numberOfMonthsTrack.Minimum = 1;
      this._numberOfMonthsTrack.Name = "_numberOfMonthsTrack";
      this._numberOfMonthsTrack.Size = new System.Drawing.Size(88, 16);
      this._numberOfMonthsTrack.TabIndex = 2;
      this._numberOfMonthsTrack.TickFrequency = 4;
      this._numberOfMonthsTrack.Value = 1;
      this._numberOfMonthsTrack.Scroll += new System.EventHandler(this._numberOfMonthsTrack_Scroll);
      // 
      // _lbNumberOfMonths
      // 
      this._lbNumberOfMonths.Location = new System.Drawing.Point(160, 8);
      this._lbNumberOfMonths.Name = "_lbNumberOfMonths";
      this._lbNumberOfMonths.Size = new System.Drawing.Size(104, 16);
      this._lbNumberOfMonths.TabIndex = 1;
      this._lbNumberOfMonths.Text = "Number of months:";
      // 
      // _chkYearNavigation
      // 
      this._chkYearNavigation.Location = new System.Drawing.Point(8, 8);
      this._chkYearNavigation.Name = "_chkYearNavigation";
      this._chkYearNavigation.Size = new System.Drawing.Size(152, 16);
      this._chkYearNavigation.TabIndex = 0;
      this._chkYearNavigation.Text = "Navigation buttons";
      this._chkYearNavigation.CheckedChanged += new System.EventHandler(this._chkYearNavigation_CheckedChanged);
      // 
      // _monthsPerRowTrack
      // 
      this._monthsPerRowTrack.AutoSize = false;
      this._monthsPerRowTrack.Location = new System.Drawing.Point(256, 32);
      this._monthsPerRowTrack.Maximum = 6;
      this._monthsPerRowTrack.Minimum = 1;
      this._monthsPerRowTrack.Name = "_monthsPerRowTrack";
      this._monthsPerRowTrack.Size = new System.Drawing.Size(88, 16);
      this._monthsPerRowTrack.TabIndex = 2;
      this._monthsPerRowTrack.Value = 1;
      this._monthsPerRowTrack.Scroll += new System.EventHandler(this._monthsPerRowTrack_Scroll);
      // 
      // _lbMonthsPerRow
      // 
      this._lbMonthsPerRow.Location = new System.Drawing.Point(160, 32);
      this._lbMonthsPerRow.Name = "_lbMonthsPerRow";
      this._lbMonthsPerRow.Size = new System.Drawing.Size(104, 16);
      this._lbMonthsPerRow.TabIndex = 1;
      this._lbMonthsPerRow.Text = "Months per row:";
      // 
      // _lbYearRows
      // 
      this._lbYearRows.Location = new System.Drawing.Point(160, 56);
      this._lbYearRows.Name = "_lbYearRows";
      this._lbYearRows.Size = new System.Drawing.Size(104, 16);
      this._lbYearRows.TabIndex = 1;
      this._lbYearRows.Text = "Rows:";
      // 
      // _yearRowsTrack
      // 
      this._yearRowsTrack.AutoSize = false;
      this._yearRowsTrack.Location = new System.Drawing.Point(256, 56);
      this._yearRowsTrack.Maximum = 6;
      this._yearRowsTrack.Minimum = 1;
      this._yearRowsTrack.Name = "_yearRowsTrack";
      this._yearRowsTrack.Size = new System.Drawing.Size(88, 16);
      this._yearRowsTrack.TabIndex = 2;
      this._yearRowsTrack.Value = 1;
      this._yearRowsTrack.Scroll += new System.EventHandler(this._yearRowsTrack_Scroll);
      // 
      // _pnlTimeline
      // 
      this._pnlTimeline.Controls.Add(this._btnAddEmbelishments1);
      this._pnlTimeline.Controls.Add(this._btnClearEmbelishments);
      this._pnlTimeline.Controls.Add(this._btnAddEmbelishments2);
      this._pnlTimeline.Location = new System.Drawing.Point(280, 0);
      this._pnlTimeline.Name = "_pnlTimeline";
      this._pnlTimeline.Size = new System.Drawing.Size(32, 80);
      this._pnlTimeline.TabIndex = 3;
      // 
      // _btnAddEmbelishments1
      // 
      this._btnAddEmbelishments1.Location = new System.Drawing.Point(8, 8);
      this._btnAddEmbelishments1.Name = "_btnAddEmbelishments1";
      this._btnAddEmbelishments1.Size = new System.Drawing.Size(64, 64);
      this._btnAddEmbelishments1.TabIndex = 0;
      this._btnAddEmbelishments1.Text = "Add embelishments #1";
      this._btnAddEmbelishments1.Click += new System.EventHandler(this._btnAddEmbelishments1_Click);
      // 
      // _btnClearEmbelishments
      // 
      this._btnClearEmbelishments.Location = new System.Drawing.Point(152, 8);
      this._btnClearEmbelishments.Name = "_btnClearEmbelishments";
      this._btnClearEmbelishments.Size = new System.Drawing.Size(64, 64);
      this._btnClearEmbelishments.TabIndex = 0;
      this._btnClearEmbelishments.Text = "Clear all embelishments";
      this._btnClearEmbelishments.Click += new System.EventHandler(this._btnClearEmbelishments_Click);
      // 
      // _btnAddEmbelishments2
      // 
      this._btnAddEmbelishments2.Location = new System.Drawing.Point(80, 8);
      this._btnAddEmbelishments2.Name = "_btnAddEmbelishments2";
      this._btnAddEmbelishments2.Size = new System.Drawing.Size(64, 64);
      this._btnAddEmbelishments2.TabIndex = 0;
      this._btnAddEmbelishments2.Text = "Add embelishments #2";
      this._btnAddEmbelishments2.Click += new System.EventHandler(this._btnAddEmbelishments2_Click);
      // 
      // _pnlEvents
      // 
      this._pnlEvents.Controls.Add(this._btnAddEvents);
      this._pnlEvents.Location = new System.Drawing.Point(320, 0);
      this._pnlEvents.Name = "_pnlEvents";
      this._pnlEvents.Size = new System.Drawing.Size(32, 80);
      this._pnlEvents.TabIndex = 3;
      // 
      // _btnAddEvents
      // 
      this._btnAddEvents.Location = new System.Drawing.Point(8, 8);
      this._btnAddEvents.Name = "_btnAddEvents";
      this._btnAddEvents.Size = new System.Drawing.Size(64, 64);
      this._btnAddEvents.TabIndex = 0;
      this._btnAddEvents.Text = "Add events";
      this._btnAddEvents.Click += new System.EventHandler(this._btnAddEvents_Click);
      // 
      // _vSplitter1
      // 
      this._vSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
      this._vSplitter1.Location = new System.Drawing.Point(0, 76);
      this._vSplitter1.MinExtra = 0;
      this._vSplitter1.MinSize = 0;
      this._vSplitter1.Name = "_vSplitter1";
      this._vSplitter1.Size = new System.Drawing.Size(776, 4);
      this._vSplitter1.TabIndex = 20;
      this._vSplitter1.TabStop = false;
      // 
      // _mainMenu
      // 
      this._mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this._menuFile,
                                                                                  this._menuSchedule,
                                                                                  this._menuView,
                                                                                  this._menuTheme,
                                                                                  this._menuHelp});
      // 
      // _menuFile
      // 
      this._menuFile.Index = 0;
      this._menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this._menuClear,
                                                                              this._menuLoad,
                                                                              this._menuSave,
                                                                              this._menuSep1,
                                                                              this._menuExport,
                                                                              this._menuExportVisible,
                                                                              this._menuSep2,
                                                                              this._menuPrintPreview,
                                                                              this._menuPrint,
                                                                              this._menuSep3,
                                                                              this._menuExit});
      this._menuFile.Text = "&File";
      // 
      // _menuClear
      // 
      this._menuClear.Index = 0;
      this._menuClear.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
      this._menuClear.Text = "&Clear Schedule";
      this._menuClear.Click += new System.EventHandler(this._menuClear_Click);
      // 
      // _menuLoad
      // 
      this._menuLoad.Index = 1;
      this._menuLoad.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
      this._menuLoad.Text = "&Load Schedule...";
      this._menuLoad.Click += new System.EventHandler(this._menuLoad_Click);
      // 
      // _menuSave
      // 
      this._menuSave.Index = 2;
      this._menuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
      this._menuSave.Text = "&Save Schedule...";
      this._menuSave.Click += new System.EventHandler(this._menuSave_Click);
      // 
      // _menuSep1
      // 
      this._menuSep1.Index = 3;
      this._menuSep1.Text = "-";
      // 
      // _menuExport
      // 
      this._menuExport.Index = 4;
      this._menuExport.Text = "Export...";
      this._menuExport.Click += new System.EventHandler(this._menuExport_Click);
      // 
      // _menuExportVisible
      // 
      this._menuExportVisible.Index = 5;
      this._menuExportVisible.Text = "Export Visible...";
      this._menuExportVisible.Click += new System.EventHandler(this._menuExportVisible_Click);
      // 
      // _menuSep2
      // 
      this._menuSep2.Index = 6;
      this._menuSep2.Text = "-";
      // 
      // _menuPrintPreview
      // 
      this._menuPrintPreview.Index = 7;
      this._menuPrintPreview.Text = "Print Pre&view...";
      this._menuPrintPreview.Click += new System.EventHandler(this._menuPrintPreview_Click);
      // 
      // _menuPrint
      // 
      this._menuPrint.Index = 8;
      this._menuPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
      this._menuPrint.Text = "&Print";
      this._menuPrint.Click += new System.EventHandler(this._menuPrint_Click);
      // 
      // _menuSep3
      // 
      this._menuSep3.Index = 9;
      this._menuSep3.Text = "-";
      // 
      // _menuExit
      // 
      this._menuExit.Index = 10;
      this._menuExit.Text = "E&xit";
      this._menuExit.Click += new System.EventHandler(this._menuExit_Click);
      // 
      // _menuSchedule
      // 
      this._menuSchedule.Index = 1;
      this._menuSchedule.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this._menuContacts,
                                                                                   this._menuLocations,
                                                                                   this._menuTasks,
                                                                                   this._menuAppointments});
      this._menuSchedule.Text = "&Schedule";
      // 
      // _menuContacts
      // 
      this._menuContacts.Index = 0;
      this._menuContacts.Text = "&Contacts...";
      this._menuContacts.Click += new System.EventHandler(this._menuContacts_Click);
      // 
      // _menuLocations
      // 
      this._menuLocations.Index = 1;
      this._menuLocations.Text = "&Locations...";
      this._menuLocations.Click += new System.EventHandler(this._menuLocations_Click);
      // 
      // _menuTasks
      // 
      this._menuTasks.Index = 2;
      this._menuTasks.Text = "&Tasks...";
      this._menuTasks.Click += new System.EventHandler(this._menuTasks_Click);
      // 
      // _menuAppointments
      // 
      this._menuAppointments.Index = 3;
      this._menuAppointments.Text = "&Appointments...";
      this._menuAppointments.Click += new System.EventHandler(this._menuAppointments_Click);
      // 
      // _menuView
      // 
      this._menuView.Index = 2;
      this._menuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this._menuDaily,
                                                                              this._menuWeekly,
                                                                              this._menuMonthly,
                                                                              this._menuYearly,
                                                                              this._menuCalendar});
      this._menuView.Text = "&View";
      // 
      // _menuDaily
      // 
      this._menuDaily.Index = 0;
      this._menuDaily.Text = "&Daily";
      this._menuDaily.Click += new System.EventHandler(this._menuDaily_Click);
      // 
      // _menuWeekly
      // 
      this._menuWeekly.Index = 1;
      this._menuWeekly.Text = "&Weekly";
      this._menuWeekly.Click += new System.EventHandler(this._menuWeekly_Click);
      // 
      // _menuMonthly
      // 
      this._menuMonthly.Index = 2;
      this._menuMonthly.Text = "&Monthly";
      this._menuMonthly.Click += new System.EventHandler(this._menuMonthly_Click);
      // 
      // _menuYearly
      // 
      this._menuYearly.Index = 3;
      this._menuYearly.Text = "&Yearly";
      this._menuYearly.Click += new System.EventHandler(this._menuYearly_Click);
      // 
      // _menuCalendar
      // 
      this._menuCalendar.Index = 4;
      this._menuCalendar.Text = "&Calendar";
      this._menuCalendar.Click += new System.EventHandler(this._menuCalendar_Click);
      // 
      // _menuTheme
      // 
      this._menuTheme.Index = 3;
      this._menuTheme.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                               this._menuStandard,
                                                                               this._menuWindows2003});
      this._menuTheme.Text = "&Theme";
      this._menuTheme.Popup += new System.EventHandler(this._menuTheme_Popup);
      // 
      // _menuStandard
      // 
      this._menuStandard.Index = 0;
      this._menuStandard.Text = "&Standard";
      this._menuStandard.Click += new System.EventHandler(this._menuStandard_Click);
      // 
      // _menuWindows2003
      // 
      this._menuWindows2003.Index = 1;
      this._menuWindows2003.Text = "&Windows2003";
      this._menuWindows2003.Click += new System.EventHandler(this._menuWindows2003_Click);
      // 
      // _menuHelp
      // 
      this._menuHelp.Index = 4;
      this._menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this._menuAbout});
      this._menuHelp.Text = "&Help";
      // 
      // _menuAbout
      // 
      this._menuAbout.Index = 0;
      this._menuAbout.Text = "&About...";
      this._menuAbout.Click += new System.EventHandler(this._menuAbout_Click);
      // 
      // _mainPanel
      // 
      this._mainPanel.Controls.Add(this._calendar);
      this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._mainPanel.Location = new System.Drawing.Point(204, 80);
      this._mainPanel.Name = "_mainPanel";
      this._mainPanel.Size = new System.Drawing.Size(572, 338);
      this._mainPanel.TabIndex = 22;
      // 
      // _calendar
      // 
      this._calendar.Cursor = null;
      this._calendar.CustomDraw = CustomDrawElements.All;
      this._calendar.DateTimeFormat = null;
      this._calendar.DisplayDate = new System.DateTime(2005, 6, 30, 10, 58, 27, 679);
      this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
      this._calendar.ImageList = this._icons;
      this._calendar.Location = new System.Drawing.Point(0, 0);
      this._calendar.MonthSettings.PaddingDaysStyle = new MindFusion.Scheduling.WinForms.Style("1||GrayText|TopLeft|ControlLight|ControlDark|0|Black|White|||GrayText|ControlLight" +
        "|ControlDark|0|MiddleCenter|||-1|None|255|");
      this._calendar.Name = "_calendar";
      this._calendar.Size = new System.Drawing.Size(572, 338);
      this._calendar.TabIndex = 23;
      this._calendar.TimetableSettings.CellStyle = new MindFusion.Scheduling.WinForms.Style("1||Black|TopLeft|Black|Black|1|Black|White|||Black|Black|Black|0|MiddleCenter|||" +
        "-1|None|255|");
      this._calendar.TimetableSettings.MinuteFormat = MindFusion.Scheduling.WinForms.MinuteFormat.Seconds;
      this._calendar.WeekRangeSettings.EndDate = new System.DateTime(2005, 7, 30, 10, 58, 27, 709);
      this._calendar.WeekRangeSettings.StartDate = new System.DateTime(2005, 6, 30, 10, 58, 27, 709);
      this._calendar.ItemClick += new MindFusion.Scheduling.WinForms.ItemMouseEventHandler(this._calendar_ItemClick);
      this._calendar.Draw += new MindFusion.Scheduling.WinForms.CustomDraw(this._calendar_Draw);
      this._calendar.DateClick += new MindFusion.Scheduling.WinForms.DateEventHandler(this._calendar_DateClick);
      this._calendar.MonthHeaderClick += new MindFusion.Scheduling.WinForms.DateEventHandler(this._calendar_MonthHeaderClick);
      this._calendar.RecurringItemDeleting += new MindFusion.Scheduling.RecurringItemConfirmEventHandler(this._calendar_RecurringItemDeleting);
      // 
      // _icons
      // 
      this._icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      this._icons.ImageSize = new System.Drawing.Size(24, 24);
      this._icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_icons.ImageStream")));
      this._icons.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // _openFileDialog
      // 
      this._openFileDialog.DefaultExt = "sch";
      this._openFileDialog.Filter = "Calendar.NET Schedule files (*.sch)|*.sch|All files|*.*||";
      this._openFileDialog.Title = "Open Schedule";
      // 
      // _saveFileDialog
      // 
      this._saveFileDialog.DefaultExt = "sch";
      this._saveFileDialog.Filter = "Calendar.NET Schedule files (*.sch)|*.sch|All files|*.*||";
      this._saveFileDialog.Title = "Save Schedule";
      // 
      // _exportImageFileDialog
      // 
      this._exportImageFileDialog.DefaultExt = "bmp";
      this._exportImageFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|All files|*.*||";
      this._exportImageFileDialog.Title = "Export As Image";
      // 
      // _pnlLeft
      // 
      this._pnlLeft.Controls.Add(this._stepsView);
      this._pnlLeft.Controls.Add(this._tabReferences);
      this._pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this._pnlLeft.Location = new System.Drawing.Point(0, 80);
      this._pnlLeft.Name = "_pnlLeft";
      this._pnlLeft.Size = new System.Drawing.Size(200, 422);
      this._pnlLeft.TabIndex = 23;
      // 
      // _stepsView
      // 
      this._stepsView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this._stepsView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._stepsView.HideSelection = false;
      this._stepsView.ImageList = this._images;
      this._stepsView.ItemHeight = 18;
      this._stepsView.Location = new System.Drawing.Point(0, 0);
      this._stepsView.Name = "_stepsView";
      this._stepsView.Scrollable = false;
      this._stepsView.Size = new System.Drawing.Size(200, 278);
      this._stepsView.TabIndex = 22;
      this._stepsView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._stepsView_AfterSelect);
      // 
      // _images
      // 
      this._images.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      this._images.ImageSize = new System.Drawing.Size(16, 16);
      this._images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_images.ImageStream")));
      this._images.TransparentColor = System.Drawing.Color.White;
      // 
      // _tabReferences
      // 
      this._tabReferences.Controls.Add(this._pageContacts);
      this._tabReferences.Controls.Add(this._pageLocations);
      this._tabReferences.Controls.Add(this._pageTasks);
      this._tabReferences.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._tabReferences.Location = new System.Drawing.Point(0, 278);
      this._tabReferences.Name = "_tabReferences";
      this._tabReferences.SelectedIndex = 0;
      this._tabReferences.Size = new System.Drawing.Size(200, 144);
      this._tabReferences.TabIndex = 24;
      // 
      // _pageContacts
      // 
      this._pageContacts.Controls.Add(this._listContacts);
      this._pageContacts.Location = new System.Drawing.Point(4, 22);
      this._pageContacts.Name = "_pageContacts";
      this._pageContacts.Size = new System.Drawing.Size(192, 118);
      this._pageContacts.TabIndex = 0;
      this._pageContacts.Text = "Contacts";
      // 
      // _listContacts
      // 
      this._listContacts.Dock = System.Windows.Forms.DockStyle.Fill;
      this._listContacts.IntegralHeight = false;
      this._listContacts.Location = new System.Drawing.Point(0, 0);
      this._listContacts.Name = "_listContacts";
      this._listContacts.Size = new System.Drawing.Size(192, 118);
      this._listContacts.TabIndex = 23;
      this._listContacts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._listContacts_ItemCheck);
      // 
      // _pageLocations
      // 
      this._pageLocations.Controls.Add(this._listLocations);
      this._pageLocations.Location = new System.Drawing.Point(4, 22);
      this._pageLocations.Name = "_pageLocations";
      this._pageLocations.Size = new System.Drawing.Size(192, 118);
      this._pageLocations.TabIndex = 1;
      this._pageLocations.Text = "Locations";
      // 
      // _listLocations
      // 
      this._listLocations.Dock = System.Windows.Forms.DockStyle.Fill;
      this._listLocations.IntegralHeight = false;
      this._listLocations.Location = new System.Drawing.Point(0, 0);
      this._listLocations.Name = "_listLocations";
      this._listLocations.Size = new System.Drawing.Size(192, 118);
      this._listLocations.TabIndex = 24;
      this._listLocations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._listLocations_ItemCheck);
      // 
      // _pageTasks
      // 
      this._pageTasks.Controls.Add(this._listTasks);
      this._pageTasks.Location = new System.Drawing.Point(4, 22);
      this._pageTasks.Name = "_pageTasks";
      this._pageTasks.Size = new System.Drawing.Size(192, 118);
      this._pageTasks.TabIndex = 2;
      this._pageTasks.Text = "Tasks";
      // 
      // _listTasks
      // 
      this._listTasks.Dock = System.Windows.Forms.DockStyle.Fill;
      this._listTasks.IntegralHeight = false;
      this._listTasks.Location = new System.Drawing.Point(0, 0);
      this._listTasks.Name = "_listTasks";
      this._listTasks.Size = new System.Drawing.Size(192, 118);
      this._listTasks.TabIndex = 24;
      this._listTasks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._listTasks_ItemCheck);
      // 
      // _menuMonth
      // 
      this._menuMonth.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                               this._menuJanuary,
                                                                               this._menuFebruary,
                                                                               this._menuMarch,
                                                                               this._menuApril,
                                                                               this._menuMay,
                                                                               this._menuJune,
                                                                               this._menuJuly,
                                                                               this._menuAugust,
                                                                               this._menuSeptember,
                                                                               this._menuOctober,
                                                                               this._menuNovember,
                                                                               this._menuDecember});
      // 
      // _menuJanuary
      // 
      this._menuJanuary.Index = 0;
      this._menuJanuary.Text = "January";
      this._menuJanuary.Click += new System.EventHandler(this._menuJanuary_Click);
      // 
      // _menuFebruary
      // 
      this._menuFebruary.Index = 1;
      this._menuFebruary.Text = "February";
      this._menuFebruary.Click += new System.EventHandler(this._menuFebruary_Click);
      // 
      // _menuMarch
      // 
      this._menuMarch.Index = 2;
      this._menuMarch.Text = "March";
      this._menuMarch.Click += new System.EventHandler(this._menuMarch_Click);
      // 
      // _menuApril
      // 
      this._menuApril.Index = 3;
      this._menuApril.Text = "April";
      this._menuApril.Click += new System.EventHandler(this._menuApril_Click);
      // 
      // _menuMay
      // 
      this._menuMay.Index = 4;
      this._menuMay.Text = "May";
      this._menuMay.Click += new System.EventHandler(this._menuMay_Click);
      // 
      // _menuJune
      // 
      this._menuJune.Index = 5;
      this._menuJune.Text = "June";
      this._menuJune.Click += new System.EventHandler(this._menuJune_Click);
      // 
      // _menuJuly
      // 
      this._menuJuly.Index = 6;
      this._menuJuly.Text = "July";
      this._menuJuly.Click += new System.EventHandler(this._menuJuly_Click);
      // 
      // _menuAugust
      // 
      this._menuAugust.Index = 7;
      this._menuAugust.Text = "August";
      this._menuAugust.Click += new System.EventHandler(this._menuAugust_Click);
      // 
      // _menuSeptember
      // 
      this._menuSeptember.Index = 8;
      this._menuSeptember.Text = "September";
      this._menuSeptember.Click += new System.EventHandler(this._menuSeptember_Click);
      // 
      // _menuOctober
      // 
      this._menuOctober.Index = 9;
      this._menuOctober.Text = "October";
      this._menuOctober.Click += new System.EventHandler(this._menuOctober_Click);
      // 
      // _menuNovember
      // 
      this._menuNovember.Index = 10;
      this._menuNovember.Text = "November";
      this._menuNovember.Click += new System.EventHandler(this._menuNovember_Click);
      // 
      // _menuDecember
      // 
      this._menuDecember.Index = 11;
      this._menuDecember.Text = "December";
      this._menuDecember.Click += new System.EventHandler(this._menuDecember_Click);
      // 
      // _menuDate
      // 
      this._menuDate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this._menuHoliday,
                                                                              this._menuBirthday});
      // 
      // _menuHoliday
      // 
      this._menuHoliday.Index = 0;
      this._menuHoliday.Text = "Holiday";
      this._menuHoliday.Click += new System.EventHandler(this._menuHoliday_Click);
      // 
      // _menuBirthday
      // 
      this._menuBirthday.Index = 1;
      this._menuBirthday.Text = "Birthday";
      this._menuBirthday.Click += new System.EventHandler(this._menuBirthday_Click);
      // 
      // MainForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(776, 502);
      this.Controls.Add(this._mainPanel);
      this.Controls.Add(this._vSplitter2);
      this.Controls.Add(this._pnlBottom);
      this.Controls.Add(this._hSplitter);
      this.Controls.Add(this._pnlLeft);
      this.Controls.Add(this._vSplitter1);
      this.Controls.Add(this._descriptionPanel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Menu = this._mainMenu;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "MindFusion\'s Calendar Demo";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this._descriptionPanel.ResumeLayout(false);
      this._pnlBottom.ResumeLayout(false);
      this._pnlTimetable.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._timelineSizeTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._timetableHeaderSizeTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._timeSegmentTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._timetableSubHeaderSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._segmentHeightTrack)).EndInit();
      this._pnlGrouping.ResumeLayout(false);
      this._pnlMonthAppearance.ResumeLayout(false);
      this._pnlMonth.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._monthMainTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._monthSubTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._monthWeekTrack)).EndInit();
      this._pnlWeek.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._visibleDaysTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._weekHeaderSizeTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._numberOfDaysTrack)).EndInit();
      this._pnlCalendar.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._visibleRowsTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._calendarHeaderSizeTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._totalDaysTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._subHeaderSizeTrack)).EndInit();
      this._pnlYear.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._numberOfMonthsTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._monthsPerRowTrack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._yearRowsTrack)).EndInit();
      this._pnlTimeline.ResumeLayout(false);
      this._pnlEvents.ResumeLayout(false);
      this._mainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
      this._pnlLeft.ResumeLayout(false);
      this._tabReferences.ResumeLayout(false);
      this._pageContacts.ResumeLayout(false);
      this._pageLocations.ResumeLayout(false);
      this._pageTasks.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Visual styles must be enabled before any control is created, which is why this comes
      // before new MainForm().
      Application.EnableVisualStyles();
      Application.DoEvents();
      Application.Run(new MainForm());
    }

    #region Layout

    /// <summary>
    /// Keeps the bottom options strip at most 80 pixels tall, the height its panels are laid out
    /// for, even if the splitter drags it taller.
    /// </summary>
    private void _pnlBottom_SizeChanged(object sender, System.EventArgs e)
    {
      if (_pnlBottom.Height > 80)
        _pnlBottom.Height = 80;
    }

    #endregion

    #region Schedule Menu

    /// <summary>
    /// Clears only the schedule's items. Contacts, locations, tasks and the lists on the left are
    /// left unchanged.
    /// </summary>
    private void _menuClear_Click(object sender, System.EventArgs e)
    {
      _calendar.Schedule.Items.Clear();
    }

    /// <summary>
    /// Loads a native schedule file and rebuilds the three checked lists in the order of the
    /// schedule's collections. The ItemCheck handlers map a list index straight to the same index
    /// in Schedule.Contacts, Locations or Tasks, so this order must match. Nothing is checked after
    /// a load.
    /// </summary>
    private void _menuLoad_Click(object sender, System.EventArgs e)
    {
      if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        _calendar.Schedule.LoadFrom(_openFileDialog.FileName, ContentType.Native);

        // Contacts are listed as "LastName, FirstName".
        _listContacts.Items.Clear();
        foreach (Contact contact in _calendar.Schedule.Contacts)
          _listContacts.Items.Add(string.Format("{0}, {1}", contact.LastName, contact.FirstName));

        _listLocations.Items.Clear();
        foreach (Location location in _calendar.Schedule.Locations)
          _listLocations.Items.Add(location.Name);

        _listTasks.Items.Clear();
        foreach (Task task in _calendar.Schedule.Tasks)
          _listTasks.Items.Add(task.Subject);

        // Repaints so the loaded items appear.
        _calendar.Invalidate();
      }
    }

    private void _menuSave_Click(object sender, System.EventArgs e)
    {
      if (_saveFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        _calendar.Schedule.SaveTo(_saveFileDialog.FileName, ContentType.Native);
      }
    }

    /// <summary>
    /// Exports the calendar as a bitmap. Passing false here and true in the Export Visible handler
    /// is the only difference between the two menu items.
    /// </summary>
    private void _menuExport_Click(object sender, System.EventArgs e)
    {
      if (_exportImageFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        Bitmap exportBmp = _calendar.CreateImage(false);
        exportBmp.Save(_exportImageFileDialog.FileName);
        // The bitmap is released as soon as it has been written.
        exportBmp.Dispose();
      }
    }

    private void _menuExportVisible_Click(object sender, System.EventArgs e)
    {
      if (_exportImageFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        Bitmap exportBmp = _calendar.CreateImage(true);
        exportBmp.Save(_exportImageFileDialog.FileName);
        exportBmp.Dispose();
      }
    }

    private void _menuPrintPreview_Click(object sender, System.EventArgs e)
    {
      _calendar.PrintPreview();
    }

    private void _menuPrint_Click(object sender, System.EventArgs e)
    {
      _calendar.Print();
    }

    private void _menuExit_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    #endregion

    #region Add Items

    /// <summary>
    /// After the contacts editor closes, drops from TimetableSettings.Contacts any contact that is
    /// no longer in the schedule. It then rebuilds the list and re-checks the contacts the
    /// timetable still uses.
    /// </summary>
    private void _menuContacts_Click(object sender, System.EventArgs e)
    {
      ContactsDialog cd = new ContactsDialog(_calendar);
      cd.ShowDialog();
      cd.Dispose();

      _calendar.BeginInit();
      // i advances only when nothing is removed, because RemoveAt shifts the next contact into
      // slot i. Example: with [A, B, C] and B deleted, A is kept (i becomes 1), B is removed, and
      // C moves to index 1 and is tested at i = 1.
      for (int i = 0; i < _calendar.TimetableSettings.Contacts.Count; )
      {
        Contact contact = _calendar.TimetableSettings.Contacts[i];
        if (!_calendar.Schedule.Contacts.Contains(contact))
          _calendar.TimetableSettings.Contacts.RemoveAt(i);
        else
          i++;
      }

      _listContacts.Items.Clear();
      foreach (Contact contact in _calendar.Schedule.Contacts)
      {
        // The returned index is used for SetItemChecked, and the list order follows
        // Schedule.Contacts.
        int index = _listContacts.Items.Add(string.Format("{0}, {1}", contact.LastName, contact.FirstName));
        // Suppresses _listContacts_ItemCheck so that checking the item here does not add the
        // contact to TimetableSettings a second time.
        this._manualContactCheck = true;
        if (_calendar.TimetableSettings.Contacts.Contains(contact.Id))
          _listContacts.SetItemChecked(index, true);
        this._manualContactCheck = false;
      }
      // Closes the BeginInit opened before the cleanup loop.
      _calendar.EndInit();
    }

    /// <summary>
    /// Same sequence as the contacts handler, applied to locations.
    /// </summary>
    private void _menuLocations_Click(object sender, System.EventArgs e)
    {
      LocationsDialog ld = new LocationsDialog(_calendar);
      ld.ShowDialog();

      _calendar.BeginInit();
      for (int i = 0; i < _calendar.TimetableSettings.Locations.Count; )
      {
        Location location = _calendar.TimetableSettings.Locations[i];
        if (!_calendar.Schedule.Locations.Contains(location))
          _calendar.TimetableSettings.Locations.RemoveAt(i);
        else
          i++;
      }

      _listLocations.Items.Clear();
      foreach (Location location in _calendar.Schedule.Locations)
      {
        int index = _listLocations.Items.Add(location.Name);
        this._manualLocationCheck = true;
        if (_calendar.TimetableSettings.Locations.Contains(location.Id))
          _listLocations.SetItemChecked(index, true);
        this._manualLocationCheck = false;
      }
      _calendar.EndInit();
    }

    /// <summary>
    /// Same sequence as the contacts handler, applied to tasks, which are listed by Subject.
    /// </summary>
    private void _menuTasks_Click(object sender, System.EventArgs e)
    {
      TasksDialog td = new TasksDialog(_calendar);
      td.ShowDialog();

      _calendar.BeginInit();
      for (int i = 0; i < _calendar.TimetableSettings.Tasks.Count; )
      {
        Task task = _calendar.TimetableSettings.Tasks[i];
        if (!_calendar.Schedule.Tasks.Contains(task))
          _calendar.TimetableSettings.Tasks.RemoveAt(i);
        else
          i++;
      }

      _listTasks.Items.Clear();
      foreach (Task task in _calendar.Schedule.Tasks)
      {
        int index = _listTasks.Items.Add(task.Subject);
        this._manualTaskCheck = true;
        if (_calendar.TimetableSettings.Tasks.Contains(task.Id))
          _listTasks.SetItemChecked(index, true);
        this._manualTaskCheck = false;
      }
      _calendar.EndInit();
    }

    /// <summary>
    /// Opens the appointment editor modally, passing it the calendar.
    /// </summary>
    private void _menuAppointments_Click(object sender, System.EventArgs e)
    {
      AppointmentsDialog appd = new AppointmentsDialog(_calendar);
      appd.ShowDialog();
    }

    #endregion

    #region View Menu

    /// <summary>
    /// The View menu sets CurrentView directly and leaves the selected step and the visible panel
    /// unchanged.
    /// </summary>
    private void _menuDaily_Click(object sender, System.EventArgs e)
    {
      _calendar.CurrentView = CalendarView.Day;
    }

    private void _menuWeekly_Click(object sender, System.EventArgs e)
    {
      _calendar.CurrentView = CalendarView.Week;
    }

    private void _menuMonthly_Click(object sender, System.EventArgs e)
    {
      _calendar.CurrentView = CalendarView.Month;
    }

    private void _menuYearly_Click(object sender, System.EventArgs e)
    {
      _calendar.CurrentView = CalendarView.Year;
    }

    private void _menuCalendar_Click(object sender, System.EventArgs e)
    {
      _calendar.CurrentView = CalendarView.Calendar;
    }

    #endregion

    #region Theme Menu

    /// <summary>
    /// _menuTheme_Popup reflects whichever theme is current, so check marks follow this change.
    /// </summary>
    private void _menuStandard_Click(object sender, System.EventArgs e)
    {
      _calendar.Theme = ThemeType.Standard;
    }

    private void _menuWindows2003_Click(object sender, System.EventArgs e)
    {
      _calendar.Theme = ThemeType.Windows2003;
    }

    #endregion

    #region Help Menu

    private void _menuAbout_Click(object sender, System.EventArgs e)
    {
      // The default About dialog box will display wrong version number, only in the shipping
      // "Both runtimes" binaries. We need to use the one in the Calendar.NET assembly.
      Assembly assem = Assembly.GetAssembly(typeof(Calendar));
      // Scans every type of the calendar assembly. For each type named AboutForm it invokes the
      // parameterless constructor and shows the form modally; if no type has that name, nothing is
      // shown.
      Type[] exported = assem.GetTypes();
      foreach (Type t in exported)
      {
        if (t.Name == "AboutForm")
        {
          ConstructorInfo cInfo = t.GetConstructor(Type.EmptyTypes);
          Form about = cInfo.Invoke(null) as Form;
          about.ShowDialog(this);
        }
      }
    }

    #endregion

    /// <summary>
    /// Check marks are refreshed each time the Theme menu opens, so they follow theme changes made
    /// from anywhere.
    /// </summary>
    private void _menuTheme_Popup(object sender, System.EventArgs e)
    {
      _menuStandard.Checked = (this._calendar.Theme == ThemeType.Standard);
      _menuWindows2003.Checked = (this._calendar.Theme == ThemeType.Windows2003);
    }

    /// <summary>
    /// Keeps TimetableSettings.Contacts in step with the user's checks. ItemCheck fires before the
    /// check state changes, so e.NewValue is the state being applied. The item index doubles as the
    /// index in Schedule.Contacts, and an Indeterminate value changes nothing.
    /// </summary>
    private void _listContacts_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
    {
      if (_manualContactCheck)
        return;

      Contact contact = _calendar.Schedule.Contacts[e.Index];
      if (e.NewValue == CheckState.Checked)
        _calendar.TimetableSettings.Contacts.Add(contact);
      else if (e.NewValue == CheckState.Unchecked)
        _calendar.TimetableSettings.Contacts.Remove(contact);
    }

    /// <summary>
    /// Location counterpart of _listContacts_ItemCheck, using the same index mapping and
    /// suppression flag.
    /// </summary>
    private void _listLocations_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
    {
      if (_manualLocationCheck)
        return;

      Location location = _calendar.Schedule.Locations[e.Index];
      if (e.NewValue == CheckState.Checked)
        _calendar.TimetableSettings.Locations.Add(location);
      else if (e.NewValue == CheckState.Unchecked)
        _calendar.TimetableSettings.Locations.Remove(location);
    }

    /// <summary>
    /// Task counterpart of _listContacts_ItemCheck, using the same index mapping and suppression
    /// flag.
    /// </summary>
    private void _listTasks_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
    {
      if (_manualTaskCheck)
        return;

      Task task = _calendar.Schedule.Tasks[e.Index];
      if (e.NewValue == CheckState.Checked)
        _calendar.TimetableSettings.Tasks.Add(task);
      else if (e.NewValue == CheckState.Unchecked)
        _calendar.TimetableSettings.Tasks.Remove(task);
    }

    /// <summary>
    /// Applies a selected step: shows its description, switches CurrentView from the tag's hundreds
    /// digit, shows the one matching panel, and copies the calendar's current settings into every
    /// panel's controls, hidden or not. Example: tag 422 gives 422 / 100 = 4, the Day view, and
    /// only _pnlTimeline is visible.
    /// </summary>
    private void _stepsView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      _description.Text = _info[(int)e.Node.Tag];
      // Every tag is a boxed int set in the constructor, so this unboxing cast holds for every
      // node.
      int tag = (int)e.Node.Tag;
      _calendar.BeginInit();

      // Integer division means tags 0, 10 and 20 all give 0.
      if ((tag / 100) == 0)
      {
        _calendar.CurrentView = CalendarView.Month;
        if (tag == 10)
        {
          // The holiday and birthday styles are cloned from the current day style each time the
          // step is entered, so they follow the active theme. They keep the images of the first
          // visit, by which the marks made on any visit are recognised. The date click menu
          // relies on these being set before it is used.
          Image holidayImage = _holidayStyle != null ? _holidayStyle.Image : Resource.GetObject("Image40") as Image;
          _holidayStyle = _calendar.DaySettings.Style.Clone() as Style;
          _holidayStyle.BorderWidth = 1;
          _holidayStyle.Image = holidayImage;
          _holidayStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.MiddleRight;

          Image birthdayImage = _birthdayStyle != null ? _birthdayStyle.Image : Resource.GetObject("Image12") as Image;
          _birthdayStyle = _calendar.DaySettings.Style.Clone() as Style;
          _birthdayStyle.BorderWidth = 1;
          _birthdayStyle.Image = birthdayImage;
          _birthdayStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.MiddleRight;
        }
      }
      if ((tag / 100) == 1)
        _calendar.CurrentView = CalendarView.Year;
      if ((tag / 100) == 2)
      {
        _calendar.CurrentView = CalendarView.Week;
        if (tag == 210)
          _calendar.DayRangeSettings.Orientation = Orientation.Horizontal;
        else if (tag == 220)
          _calendar.DayRangeSettings.Orientation = Orientation.Vertical;
      }
      if ((tag / 100) == 3)
      {
        _calendar.CurrentView = CalendarView.Calendar;
        if (tag == 310)
          _calendar.WeekRangeSettings.ViewStyle = WeekRangeViewStyle.Calendar;
        else if (tag == 320)
          _calendar.WeekRangeSettings.ViewStyle = WeekRangeViewStyle.Timeline;
      }
      if ((tag / 100) == 4)
        _calendar.CurrentView = CalendarView.Day;

      // _pnlMonth shows only for the top-level "Single month" node (tag 0), not for its sub-steps.
      _pnlMonth.Visible = (tag == 0);
      MonthSettings ms = _calendar.MonthSettings;
      // Assigning Checked raises CheckedChanged when the value differs. Those handlers write the
      // same value back inside their own BeginInit/EndInit, so syncing the controls does not
      // change the calendar.
      _chkMonthNavigationButtons.Checked = (ms.HeaderStyle & MonthHeaderStyles.NavigationButtons) > 0;
      _chkYearNavigationButtons.Checked = (ms.HeaderStyle & MonthHeaderStyles.YearNavigation) > 0;
      _chkDayOfWeekHeader.Checked = ms.ShowDayOfWeek;
      _chkWeekNumbers.Checked = (ms.WeekHeaderStyle != MonthWeekHeaderStyle.None);
      _chkMonthShadow.Checked = (ms.HeaderShadowStyle != ShadowStyle.None);
      // TrackBar.Value throws if the value falls outside Minimum..Maximum, so these settings must
      // stay within the slider ranges (0 to 50 for the three month sliders).
      _monthMainTrack.Value = ms.MainHeaderHeight;
      _monthSubTrack.Value = ms.SubHeaderHeight;
      _monthWeekTrack.Value = ms.WeekNumbersHeaderWidth;

      _pnlMonthAppearance.Visible = tag == 20;

      _pnlYear.Visible = (tag == 100);
      MonthRangeSettings yrs = _calendar.MonthRangeSettings;
      _chkYearNavigation.Checked = (yrs.HeaderStyle & MonthRangeHeaderStyles.NavigationButtons) > 0;
      // Slider ranges here are 1 to 24 months, 1 to 6 per row, and 1 to 6 rows.
      _numberOfMonthsTrack.Value = yrs.NumberOfMonths;
      _monthsPerRowTrack.Value = yrs.MonthsPerRow;
      _yearRowsTrack.Value = yrs.Rows;

      _pnlWeek.Visible = (tag == 200);
      DayRangeSettings dr = _calendar.DayRangeSettings;
      // Checked only for Interior; any other shadow style shows as unchecked.
      _chkWeekHeaderShadow.Checked = (dr.HeaderShadowStyle == ShadowStyle.Interior);
      // Slider ranges here are header size 0 to 100, total days 1 to 100, and visible days 1 to
      // 24.
      _weekHeaderSizeTrack.Value = dr.HeaderSize;
      _numberOfDaysTrack.Value = dr.NumberOfDays;
      _visibleDaysTrack.Value = dr.VisibleDays;

      _pnlCalendar.Visible = (tag == 300);
      WeekRangeSettings wr = _calendar.WeekRangeSettings;
      _chkTimePeriodHeader.Checked = (wr.HeaderStyle == WeekRangeHeaderStyle.TimePeriod);
      _chkDayOfWeekHeader2.Checked = wr.ShowDayOfWeek;
      _chkCalendarHeaderShadow.Checked = (wr.HeaderShadowStyle == ShadowStyle.Interior);
      _chkGroupWeekends.Checked = wr.GroupWeekends;
      _calendarHeaderSizeTrack.Value = wr.TimePeriodHeaderHeight;
      _subHeaderSizeTrack.Value = wr.DayNamesHeaderHeight;
      // The range length in whole days, truncated; it is 60 right after startup and must lie
      // between 1 and 200 for this slider.
      _totalDaysTrack.Value = (int)(wr.EndDate - wr.StartDate).TotalDays;
      // Visible rows run from 1 to 10, 10 being the TrackBar's default Maximum.
      _visibleRowsTrack.Value = wr.VisibleRows;

      _pnlTimetable.Visible = (tag == 400);
      TimetableSettings ts = _calendar.TimetableSettings;
      // Timetable slider ranges are 0 to 50 for headers, 1 to 100 for the timeline, 1 to 60
      // minutes per cell, and 10 to 80 for cell height.
      _timetableHeaderSizeTrack.Value = ts.MainHeaderHeight;
      _timetableSubHeaderSize.Value = ts.SubHeaderHeight;
      _chkTimetableHeaderShadow.Checked = (ts.HeaderShadowStyle == ShadowStyle.Interior);
      _timelineSizeTrack.Value = ts.TimelineWidth;
      _chkShowSecondTimeZone.Checked = ts.ShowSecondTimeZone;
      _chkShowCurrentTime.Checked = ts.ShowCurrentTime;
      _chkTimetableNavigationButtons.Checked = ts.ShowNavigationButtons;
      _timeSegmentTrack.Value = ts.MinutesPerCell;
      _segmentHeightTrack.Value = ts.CellHeight;

      _pnlEvents.Visible = (tag == 430);
      // On the Events step the calendar scrolls to vertical position 12 while keeping its
      // horizontal position.
      if (_pnlEvents.Visible)
        _calendar.ScrollPosition = new Point(_calendar.ScrollPosition.X, 12);

      _pnlGrouping.Visible = (tag == 410);
      // Mirrors the current grouping; a changed index raises _cbGroupBy_SelectedIndexChanged.
      _cbGroupBy.SelectedIndex = (int)_calendar.TimetableSettings.GroupType;

      _pnlTimeline.Visible = (tag == 422);

      _calendar.EndInit();
    }

    /// <summary>
    /// Applies the chosen grouping. The combo index is cast straight to GroupType, so the item
    /// order No, Contact, Location, Task must match that enum's values. Grouping by a resource is
    /// refused when the schedule has none of it, and only warned about when none is checked in the
    /// list.
    /// </summary>
    private void _cbGroupBy_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      GroupType type = (GroupType)_cbGroupBy.SelectedIndex;
      _calendar.BeginInit();
      switch (type)
      {
        case GroupType.None:
          _calendar.TimetableSettings.GroupType = GroupType.None;
          break;

        case GroupType.Contact:
          if (_calendar.Schedule.Contacts.Count == 0)
          {
            MessageBox.Show(this, "There are no contacts defined in the current schedule. "
              + "To define contacts, select Schedule -> Contacts from the menu.", "Group By Contact",
              MessageBoxButtons.OK, MessageBoxIcon.Information);
            // EndInit before each early return keeps the BeginInit at the top balanced.
            _calendar.EndInit();
            return;
          }

          // Counts checked list entries; _listContacts_ItemCheck mirrors the same set in
          // TimetableSettings.Contacts.
          int selected = 0;
          for (int i = 0; i < _listContacts.Items.Count; i++)
            if (_listContacts.GetItemChecked(i))
              selected++;
          if (selected == 0)
            MessageBox.Show(this, "There are contacts in the current schedule, "
              + "but none of them is selected for grouping. To select a contact, check it in the contact list "
              + "in the bottom left side of the demo window.", "Group By Contact",
              MessageBoxButtons.OK, MessageBoxIcon.Information);

          // Reached even when nothing is checked; the message above is informational only.
          _calendar.TimetableSettings.GroupType = GroupType.Contact;
          break;

        case GroupType.Location:
          if (_calendar.Schedule.Locations.Count == 0)
          {
            MessageBox.Show(this, "There are no locations defined in the current schedule. "
              + "To define locations, select Schedule -> Locations from the menu.", "Group By Location",
              MessageBoxButtons.OK, MessageBoxIcon.Information);
            _calendar.EndInit();
            return;
          }

          // selected is reused from the Contact case. A local declared in one switch section is in
          // scope for the whole switch block, so later sections can assign it.
          selected = 0;
          for (int i = 0; i < _listLocations.Items.Count; i++)
            if (_listLocations.GetItemChecked(i))
              selected++;
          if (selected == 0)
            MessageBox.Show(this, "There are locations in the current schedule, "
              + "but none of them is selected for grouping. To select a location, check it in the location list "
              + "in the bottom left side of the demo window.", "Group By Location",
              MessageBoxButtons.OK, MessageBoxIcon.Information);

          _calendar.TimetableSettings.GroupType = GroupType.Location;
          break;

        case GroupType.Task:
          if (_calendar.Schedule.Tasks.Count == 0)
          {
            MessageBox.Show(this, "There are no tasks defined in the current schedule. "
              + "To define tasks, select Schedule -> Tasks from the menu.", "Group By Task",
              MessageBoxButtons.OK, MessageBoxIcon.Information);
            _calendar.EndInit();
            return;
          }

          selected = 0;
          for (int i = 0; i < _listTasks.Items.Count; i++)
            if (_listTasks.GetItemChecked(i))
              selected++;
          if (selected == 0)
            MessageBox.Show(this, "There are tasks in the current schedule, "
              + "but none of them is selected for grouping. To select a task, check it in the task list "
              + "in the bottom left side of the demo window.", "Group By Task",
              MessageBoxButtons.OK, MessageBoxIcon.Information);

          _calendar.TimetableSettings.GroupType = GroupType.Task;
          break;
      }
      _calendar.EndInit();
    }

    /// <summary>
    /// Offers the timetable's first and last dates as the current range and, on OK, replaces the
    /// dates with every day from StartDate to EndDate. The do-while adds StartDate even when
    /// EndDate is earlier, and a Monday-to-Wednesday range gives three columns. Reading dates[0]
    /// requires a non-empty collection.
    /// </summary>
    private void _btnSetDateRange_Click(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      DateRangeDialog dlg = new DateRangeDialog();
      DateCollection dates = _calendar.TimetableSettings.Dates;
      dlg.SetRange( dates[0], dates[dates.Count - 1] );
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        dates.Clear();
        DateTime time = dlg.StartDate;
        do
        {
        	dates.Add(time);
        	time = time.AddDays(1);
        }
        while (time <= dlg.EndDate);
      }
      _calendar.EndInit();
    }

    /// <summary>
    /// Opens the Holiday/Birthday menu on a right click, but only while step 10 is selected.
    /// </summary>
    private void _calendar_DateClick(object sender, DateEventArgs e)
    {
      int tag = (int)_stepsView.SelectedNode.Tag;
      switch (tag)
      {
        case 10:
        {
          if (e.Button == MouseButtons.Right)
          {
            // The menu is placed at the mouse position, converted to calendar client coordinates.
            Point pos = _calendar.PointToClient(Control.MousePosition);
            _clickedDate = e.Date;

            bool holiday = false;
            bool birthday = false;
            // Only the first DayStyle starting on the clicked date is examined. Any style there
            // that does not carry the holiday image checks Birthday.
            foreach (DateStyle ds in _calendar.DayStyles)
            {
              if (ds.From == e.Date)
              {
                // Compares with the holiday style's own image: each resource lookup gives a new
                // Image instance, so only the one stored in the holiday style matches.
                if (ds.Style.Image == _holidayStyle.Image)
                  holiday = true;
                else
                  birthday = true;
                break;
              }
            }
            _menuHoliday.Checked = holiday;
            _menuBirthday.Checked = birthday;
            _menuDate.Show(_calendar, pos);
          }
          break;
        }
      }
    }

    /// <summary>
    /// On a left click on the month header during step 10, shows the month menu with the displayed
    /// month checked.
    /// </summary>
    private void _calendar_MonthHeaderClick(object sender, DateEventArgs e)
    {
      int tag = (int)_stepsView.SelectedNode.Tag;
      switch (tag)
      {
        case 10:
        {
          if (e.Button == MouseButtons.Left)
          {
            Rectangle bounds = e.Bounds;

            // All twelve items are cleared first, so only one stays checked.
            _menuJanuary.Checked = false;
            _menuFebruary.Checked = false;
            _menuMarch.Checked = false;
            _menuApril.Checked = false;
            _menuMay.Checked = false;
            _menuJune.Checked = false;
            _menuJuly.Checked = false;
            _menuAugust.Checked = false;
            _menuSeptember.Checked = false;
            _menuOctober.Checked = false;
            _menuNovember.Checked = false;
            _menuDecember.Checked = false;

            DateTime date = _calendar.DisplayDate;
            switch (date.Month)
            {
              case 1: _menuJanuary.Checked = true; break;
              case 2: _menuFebruary.Checked = true; break;
              case 3: _menuMarch.Checked = true; break;
              case 4: _menuApril.Checked = true; break;
              case 5: _menuMay.Checked = true; break;
              case 6: _menuJune.Checked = true; break;
              case 7: _menuJuly.Checked = true; break;
              case 8: _menuAugust.Checked = true; break;
              case 9: _menuSeptember.Checked = true; break;
              case 10: _menuOctober.Checked = true; break;
              case 11: _menuNovember.Checked = true; break;
              case 12: _menuDecember.Checked = true; break;
            }
            // The menu is anchored at the horizontal middle of the header's top edge. Example:
            // bounds X 100 and width 200 give x = 200.
            _menuMonth.Show( _calendar, new Point( bounds.X + bounds.Width / 2, bounds.Y ) );
          }
          break;
        }
      }
    }

    private void _calendar_RecurringItemDeleting(object sender, RecurringItemConfirmEventArgs e)
    {
      // Answers every recurring-item delete prompt by setting ConfirmOccurrence, without asking
      // the user.
      e.ConfirmOccurrence = true;
    }

    /// <summary>
    /// Each month item keeps the displayed year and jumps to the first day of that month.
    /// </summary>
    private void _menuJanuary_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 1, 1 );
    }

    private void _menuFebruary_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 2, 1 );
    }

    private void _menuMarch_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 3, 1 );
    }

    private void _menuApril_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 4, 1 );
    }

    private void _menuMay_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 5, 1 );
    }

    private void _menuJune_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 6, 1 );
    }

    private void _menuJuly_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 7, 1 );
    }

    private void _menuAugust_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 8, 1 );
    }

    private void _menuSeptember_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 9, 1 );
    }

    private void _menuOctober_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 10, 1 );
    }

    private void _menuNovember_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 11, 1 );
    }

    private void _menuDecember_Click(object sender, System.EventArgs e)
    {
      this._calendar.DisplayDate = new System.DateTime( _calendar.DisplayDate.Year, 12, 1 );
    }

    /// <summary>
    /// Toggles the holiday mark on _clickedDate. Whatever style starts on that date is removed. If
    /// it was the holiday style, the toggle ends there; otherwise (nothing there, or a birthday) a
    /// one-day holiday style is added, so Holiday replaces a birthday.
    /// </summary>
    private void _menuHoliday_Click(object sender, System.EventArgs e)
    {
      bool found = false;
      foreach (DateStyle ds in _calendar.DayStyles)
      {
        if (ds.From == _clickedDate)
        {
          if (ds.Style.Image == _holidayStyle.Image)
            found = true;
          _calendar.DayStyles.Remove( ds );
          // Leaves the foreach right after Remove, so the enumeration does not continue over the
          // changed collection.
          break;
        }
      }

      if (!found)
      {
        DateStyle ds = new DateStyle();
        ds.From = _clickedDate;
        ds.To = _clickedDate;
        // Every holiday date shares the one _holidayStyle object.
        ds.Style = _holidayStyle;
        _calendar.DayStyles.Add(ds);
      }
      
      // Repaints to show or hide the mark.
      _calendar.Invalidate();
    }

    /// <summary>
    /// Birthday counterpart of _menuHoliday_Click, comparing against _birthdayStyle.Image instead.
    /// </summary>
    private void _menuBirthday_Click(object sender, System.EventArgs e)
    {
      bool found = false;
      foreach (DateStyle ds in _calendar.DayStyles)
      {
        if (ds.From == _clickedDate)
        {
          if (ds.Style.Image == _birthdayStyle.Image)
            found = true;
          _calendar.DayStyles.Remove( ds );
          break;
        }
      }

      if (!found)
      {
        DateStyle ds = new DateStyle();
        ds.From = _clickedDate;
        ds.To = _clickedDate;
        ds.Style = _birthdayStyle;
        _calendar.DayStyles.Add(ds);
      }

      _calendar.Invalidate();
    }

    #region Single month view

    /// <summary>
    /// Turns the navigation-buttons flag on or off without touching other HeaderStyle flags: |=
    /// sets the bit, and &amp;= ~ clears only that bit.
    /// </summary>
    private void _chkMonthNavigationButtons_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkMonthNavigationButtons.Checked)
        _calendar.MonthSettings.HeaderStyle |= MonthHeaderStyles.NavigationButtons;
      else
        _calendar.MonthSettings.HeaderStyle &= ~MonthHeaderStyles.NavigationButtons;
      _calendar.EndInit();
    }

    private void _chkYearNavigationButtons_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkYearNavigationButtons.Checked)
        _calendar.MonthSettings.HeaderStyle |= MonthHeaderStyles.YearNavigation;
      else
        _calendar.MonthSettings.HeaderStyle &= ~MonthHeaderStyles.YearNavigation;
      _calendar.EndInit();
    }

    private void _chkDayOfWeekHeader_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthSettings.ShowDayOfWeek = _chkDayOfWeekHeader.Checked;
      _calendar.EndInit();
    }

    /// <summary>
    /// The checkbox maps to Show or None; _stepsView_AfterSelect treats any value except None as
    /// checked.
    /// </summary>
    private void _chkWeekNumbers_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkWeekNumbers.Checked)
        _calendar.MonthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.Show;
      else
        _calendar.MonthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.None;
      _calendar.EndInit();
    }

    /// <summary>
    /// Checked means Interior and unchecked means None; AfterSelect treats any value except None as
    /// checked.
    /// </summary>
    private void _chkMonthShadow_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkMonthShadow.Checked)
        _calendar.MonthSettings.HeaderShadowStyle = ShadowStyle.Interior;
      else
        _calendar.MonthSettings.HeaderShadowStyle = MindFusion.Scheduling.ShadowStyle.None;
      _calendar.EndInit();
    }

    /// <summary>
    /// Each month slider writes its value straight to the matching header height or width.
    /// </summary>
    private void _monthMainTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthSettings.MainHeaderHeight = _monthMainTrack.Value;
      _calendar.EndInit();
    }

    private void _monthSubTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthSettings.SubHeaderHeight = _monthSubTrack.Value;
      _calendar.EndInit();
    }

    private void _monthWeekTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthSettings.WeekNumbersHeaderWidth = _monthWeekTrack.Value;
      _calendar.EndInit();
    }

    #endregion

    #region Month range view

    /// <summary>
    /// Same flag toggling as the month header checkboxes, applied to MonthRangeSettings.
    /// </summary>
    private void _chkYearNavigation_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkYearNavigation.Checked)
        _calendar.MonthRangeSettings.HeaderStyle |= MonthRangeHeaderStyles.NavigationButtons;
      else
        _calendar.MonthRangeSettings.HeaderStyle &= ~MonthRangeHeaderStyles.NavigationButtons;
      _calendar.EndInit();
    }

    /// <summary>
    /// The month-range sliders set the number of months, months per row and rows, each on its own.
    /// </summary>
    private void _numberOfMonthsTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthRangeSettings.NumberOfMonths = _numberOfMonthsTrack.Value;
      _calendar.EndInit();
    }

    private void _monthsPerRowTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthRangeSettings.MonthsPerRow = _monthsPerRowTrack.Value;
      _calendar.EndInit();
    }

    private void _yearRowsTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.MonthRangeSettings.Rows = _yearRowsTrack.Value;
      _calendar.EndInit();
    }

    #endregion

    #region Day/week range view

    private void _chkWeekHeaderShadow_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkWeekHeaderShadow.Checked)
        _calendar.DayRangeSettings.HeaderShadowStyle = ShadowStyle.Interior;
      else
        _calendar.DayRangeSettings.HeaderShadowStyle = ShadowStyle.None;
      _calendar.EndInit();
    }

    private void _weekHeaderSizeTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.DayRangeSettings.HeaderSize = _weekHeaderSizeTrack.Value;
      _calendar.EndInit();
    }

    /// <summary>
    /// Keeps VisibleDays no greater than NumberOfDays: lowering the total below the visible count
    /// first lowers VisibleDays and its slider. Example: with 7 visible, dragging the total to 5
    /// sets both to 5.
    /// </summary>
    private void _numberOfDaysTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_numberOfDaysTrack.Value < _calendar.DayRangeSettings.VisibleDays)
      {
        _calendar.DayRangeSettings.VisibleDays = _numberOfDaysTrack.Value;
        // Setting Value from code does not raise Scroll, so the other handler is not run again.
        _visibleDaysTrack.Value = _numberOfDaysTrack.Value;
      }
      _calendar.DayRangeSettings.NumberOfDays = _numberOfDaysTrack.Value;
      _calendar.EndInit();
    }

    /// <summary>
    /// Mirror of the rule above: raising visible days above the total also raises NumberOfDays and
    /// its slider. Example: with a total of 3, dragging visible to 6 sets both to 6.
    /// </summary>
    private void _visibleDaysTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_visibleDaysTrack.Value > _calendar.DayRangeSettings.NumberOfDays)
      {
        _calendar.DayRangeSettings.NumberOfDays = _visibleDaysTrack.Value;
        _numberOfDaysTrack.Value = _visibleDaysTrack.Value;
      }
      _calendar.DayRangeSettings.VisibleDays = _visibleDaysTrack.Value;
      _calendar.EndInit();
    }

    #endregion

    #region Week range view

    /// <summary>
    /// Checked selects the TimePeriod header style and unchecked selects None, matching the
    /// equality test in AfterSelect.
    /// </summary>
    private void _chkTimePeriodHeader_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkTimePeriodHeader.Checked)
        _calendar.WeekRangeSettings.HeaderStyle = WeekRangeHeaderStyle.TimePeriod;
      else
        _calendar.WeekRangeSettings.HeaderStyle = WeekRangeHeaderStyle.None;
      _calendar.EndInit();
    }

    private void _chkCalendarHeaderShadow_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkCalendarHeaderShadow.Checked)
        _calendar.WeekRangeSettings.HeaderShadowStyle = ShadowStyle.Interior;
      else
        _calendar.WeekRangeSettings.HeaderShadowStyle = ShadowStyle.None;
      _calendar.EndInit();
    }

    private void _chkDayOfWeekHeader2_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.WeekRangeSettings.ShowDayOfWeek = _chkDayOfWeekHeader2.Checked;
      _calendar.EndInit();
    }

    private void _chkGroupWeekends_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.WeekRangeSettings.GroupWeekends = _chkGroupWeekends.Checked;
      _calendar.EndInit();
    }

    private void _calendarHeaderSizeTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.WeekRangeSettings.TimePeriodHeaderHeight = _calendarHeaderSizeTrack.Value;
      _calendar.EndInit();
    }

    private void _subHeaderSizeTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.WeekRangeSettings.DayNamesHeaderHeight = _subHeaderSizeTrack.Value;
      _calendar.EndInit();
    }

    /// <summary>
    /// Total days keeps StartDate and moves EndDate. Example: start today with value 30 puts the
    /// end 30 days later, and AfterSelect later reads back 30.
    /// </summary>
    private void _totalDaysTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.WeekRangeSettings.EndDate = _calendar.WeekRangeSettings.StartDate.AddDays(_totalDaysTrack.Value);
      _calendar.EndInit();
    }

    private void _visibleRowsTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.WeekRangeSettings.VisibleRows = _visibleRowsTrack.Value;
      _calendar.EndInit();
    }

    #endregion

    #region Timetable view

    private void _timetableHeaderSizeTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.MainHeaderHeight = _timetableHeaderSizeTrack.Value;
      _calendar.EndInit();
    }

    private void _timetableSubHeaderSize_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.SubHeaderHeight = _timetableSubHeaderSize.Value;
      _calendar.EndInit();
    }

    private void _chkTimetableHeaderShadow_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      if (_chkTimetableHeaderShadow.Checked)
        _calendar.TimetableSettings.HeaderShadowStyle = ShadowStyle.Interior;
      else
        _calendar.TimetableSettings.HeaderShadowStyle = ShadowStyle.None;
      _calendar.EndInit();
    }

    private void _timelineSizeTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.TimelineWidth = _timelineSizeTrack.Value;
      _calendar.EndInit();
    }

    private void _chkShowSecondTimeZone_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.ShowSecondTimeZone = _chkShowSecondTimeZone.Checked;
      _calendar.EndInit();
    }

    /// <summary>
    /// After the flag changes, EnsureVisible scrolls so the current time is in view.
    /// </summary>
    private void _chkShowCurrentTime_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.ShowCurrentTime = _chkShowCurrentTime.Checked;
      _calendar.EnsureVisible( DateTime.Now );
      _calendar.EndInit();
    }

    private void _chkTimetableNavigationButtons_CheckedChanged(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.ShowNavigationButtons = _chkTimetableNavigationButtons.Checked;
      _calendar.EndInit();
    }

    /// <summary>
    /// Minutes per cell (1 to 60) and cell height (10 to 80 pixels) are bounded by the slider
    /// ranges.
    /// </summary>
    private void _timeSegmentTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.MinutesPerCell = _timeSegmentTrack.Value;
      _calendar.EndInit();
    }

    private void _segmentHeightTrack_Scroll(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      _calendar.TimetableSettings.CellHeight = _segmentHeightTrack.Value;
      _calendar.EndInit();
    }

    #endregion

    #region Custom drawing

    /// <summary>
    /// Paints extra decoration chosen by the selected step's tag: 20 header separators, 420 images
    /// and highlighted cells, 421 work-hour fill, 422 timeline bevels. It changes no fields; it
    /// only reads the flags set by the buttons.
    /// </summary>
    private void _calendar_Draw(object sender, CustomDrawArgs e)
    {
      int tag = (int)_stepsView.SelectedNode.Tag;

      if (tag == 20)
      {
        // Both pens are created for every element on this step and disposed at the end of the
        // block.
        Pen drkPen = new Pen(Color.LightSlateGray);
        Pen ltePen = new Pen(Color.White);

        switch (e.Element)
        {
          case CustomDrawElements.WeekHeader:
            if (_embelishMonthHeader)
            {
              // The dark right edge is skipped for index 6 and the light left edge for index 0, so
              // the outer sides of the row get no line.
              if (e.Index != 6)
                e.Graphics.DrawLine(drkPen, e.Bounds.Right - 1, e.Bounds.Top + 2, e.Bounds.Right - 1, e.Bounds.Bottom - 4);
              if (e.Index != 0)
                e.Graphics.DrawLine(ltePen, e.Bounds.Left, e.Bounds.Top + 3, e.Bounds.Left, e.Bounds.Bottom - 3);
            }
            break;

          case CustomDrawElements.DayHeader:
            if (_embelishMonthHeader)
            {
              // Day headers follow the same scheme: no dark bottom line at index 5 and no light
              // top line at index 0.
              if (e.Index != 5)
                e.Graphics.DrawLine(drkPen, e.Bounds.Left + 2, e.Bounds.Bottom - 1, e.Bounds.Right - 4, e.Bounds.Bottom - 1);
              if (e.Index != 0)
                e.Graphics.DrawLine(ltePen, e.Bounds.Left + 3, e.Bounds.Top, e.Bounds.Right - 3, e.Bounds.Top);
            }
            break;
        }

        ltePen.Dispose();
        drkPen.Dispose();
      }

      if (tag == 420)
      {
        switch (e.Element)
        {
          case CustomDrawElements.Cell:
            // Cells 0 to 49 get the resource image named "Image" + (index + 1): index 0 gives
            // Image1 and index 49 gives Image50.
            if (e.Index < 50)
            {
              Rectangle bounds = e.Bounds;
              string name = "Image" + (e.Index + 1).ToString();
              System.Drawing.Image bm = Resource.GetObject(name) as System.Drawing.Image;
              // The image is centered vertically, 2 pixels from the left. Example: bounds Y 100,
              // height 24 and a 16-pixel image give y = 100 + 12 - 8 = 104.
              e.Graphics.DrawImage(bm, bounds.X + 2, bounds.Y + bounds.Height / 2 - bm.Height / 2);
            }
            break;

          case CustomDrawElements.TimetableCell:
            // && binds tighter than ||, so this tests two ranges on today's column: StartMinute >=
            // 200 with EndMinute < 300, or StartMinute >= 400 with EndMinute < 540. Example: a
            // cell from 210 to 240 is highlighted; one from 290 to 300 is not.
            if (e.Date == DateTime.Today && e.StartMinute >= 200 && e.EndMinute < 300 ||
              e.Date == DateTime.Today && e.StartMinute >= 400 && e.EndMinute < 540)
            {
              Rectangle bounds = e.Bounds;
              // The fill starts one pixel in from each edge, and the border is drawn one pixel
              // further in.
              bounds.Inflate(-1, -1);
              Brush brush = new SolidBrush(Color.FromArgb(255, 245, 210));
              e.Graphics.FillRectangle(brush, bounds);
              brush.Dispose();
              bounds.Inflate(-1, -1);
              // DrawRectangle covers Width + 1 by Height + 1 pixels, so one is subtracted to keep
              // the border inside the bounds.
              bounds.Width -= 1;
              bounds.Height -= 1;
              Pen darkPen = new Pen(Color.Goldenrod);
              e.Graphics.DrawRectangle(darkPen, bounds);
              darkPen.Dispose();

              System.Drawing.Image bm = Resource.GetObject("Image13") as System.Drawing.Image;
              e.Graphics.DrawImage(bm, bounds.X + 2, bounds.Y + bounds.Height / 2 - bm.Height / 2);
            }
            break;

          case CustomDrawElements.TimetableColumnHeader:
            // Only tomorrow's column header gets the hatch and frame.
            if (e.Date == DateTime.Today.AddDays(1))
            {
              Rectangle bounds = e.Bounds;

              Brush hatch = new System.Drawing.Drawing2D.HatchBrush(
                System.Drawing.Drawing2D.HatchStyle.Weave, Color.SteelBlue, Color.LightSteelBlue);
              e.Graphics.FillRectangle(hatch, bounds);
              hatch.Dispose();

              Pen darkPen = new Pen(Color.SteelBlue);
              bounds.Width -= 1;
              bounds.Height -= 1;
              e.Graphics.DrawRectangle(darkPen, bounds);
              darkPen.Dispose();
            }
            break;
        }
      }

      if (tag == 421)
      {
        switch (e.Element)
        {
          case CustomDrawElements.TimetableCell:
            // Weekend cells are left to the default drawing.
            if (e.Date.DayOfWeek != DayOfWeek.Saturday && e.Date.DayOfWeek != DayOfWeek.Sunday)
            {
              // Rebuilds the cell's start time (StartMinute / 60 hours, StartMinute % 60 minutes)
              // to test it against the selection. Example: StartMinute 510 gives 8:30.
              DateTime date = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day,
                e.StartMinute / 60, e.StartMinute % 60, 0);
              bool selected = _calendar.Selection.Contains(date);

              // A cell overlaps working hours when it starts before the end hour and ends after
              // the start hour. Example: with hours 8 to 17, a cell from 450 to 480 ends exactly
              // at 480 and is not filled, while 480 to 510 is.
              if (e.StartMinute < _calendar.TimetableSettings.WorkTimeEndHour * 60 &&
                e.EndMinute > _calendar.TimetableSettings.WorkTimeStartHour * 60)
              {
                Brush brush = null;
                if (selected)
                  brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Goldenrod, Color.Yellow);
                else
                  brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Yellow, Color.White);

                Rectangle bounds = e.Bounds;
                bounds.Inflate(-1, -1);
                e.Graphics.FillRectangle(brush, bounds);
                brush.Dispose();
              }
            }
            break;
        }
      }

      if (tag == 422)
      {
        switch( e.Element )
        {
          case CustomDrawElements.TimelineDateCell:
            // With bit 1 set, a date cell gets lines only on its right half. Example: width 41
            // moves X by 20 and leaves width 21.
            if ((_embelishTimeline & 1) > 0)
            {
              Pen drkPen = new Pen(Color.LightSlateGray);
              Pen ltePen = new Pen(Color.White);

              Rectangle bounds = e.Bounds;
              bounds.X += bounds.Width / 2;
              bounds.Width -= bounds.Width / 2;

              e.Graphics.DrawLine(ltePen, bounds.Left, bounds.Top, bounds.Right - 3, bounds.Top);
              e.Graphics.DrawLine(drkPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);

              ltePen.Dispose();
              drkPen.Dispose();
            }
            break;

          case CustomDrawElements.TimelineTimeCell:
            if ((_embelishTimeline & 1) > 0)
            {
              Pen drkPen = new Pen(Color.LightSlateGray);
              Pen ltePen = new Pen(Color.White);

              Rectangle bounds = e.Bounds;
              e.Graphics.DrawLine(ltePen, bounds.Left + 3, bounds.Top, bounds.Right - 3, bounds.Top);
              e.Graphics.DrawLine(drkPen, bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);

              ltePen.Dispose();
              drkPen.Dispose();
            }

            // (flags & 2) > 1 is true exactly when bit 2 is set, since the masked value is either
            // 0 or 2.
            if ((_embelishTimeline & 2) > 1)
            {
              Pen drkPen = new Pen(Color.LightSlateGray);
              Pen ltePen = new Pen(Color.White);

              Rectangle bounds = e.Bounds;
              // Shrunk by one so the Right and Bottom lines stay inside the cell. Light top-left
              // and dark bottom-right lines give a raised frame.
              bounds.Width -= 1;
              bounds.Height -= 1;

              e.Graphics.DrawLine(ltePen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
              e.Graphics.DrawLine(ltePen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
              e.Graphics.DrawLine(drkPen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
              e.Graphics.DrawLine(drkPen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);

              ltePen.Dispose();
              drkPen.Dispose();
            }
            break;
        }
      }
    }

    #endregion

    /// <summary>
    /// Replaces the calendar's button border and three fill brushes with violet gradients, and
    /// refuses while ControlAppearance is System. The originals are saved only the first time, so
    /// repeated clicks keep the true originals for _btnClear_Click to restore.
    /// </summary>
    private void _btnButtons_Click(object sender, System.EventArgs e)
    {
      if (_calendar.ControlAppearance == ControlAppearance.System)
      {
        MessageBox.Show(this, "You cannot change the appearance of the system controls. To toggle to the " +
          "custom controls, change the theme to Windows2003.", "Change Button Style", MessageBoxButtons.OK);
        return;
      }

      ControlStyle cs = _calendar.ControlStyle;

      // Set up different brushes.
      _calendar.BeginInit();

      // The backgrounds
      MindFusion.Drawing.LinearGradientBrush normalBrush = new MindFusion.Drawing.LinearGradientBrush(Color.Empty, Color.Empty);
      // A vertical three-stop blend at positions 0, 0.5 and 1; the over and down brushes follow
      // the same pattern with other colors.
      normalBrush.Angle = 90;
      normalBrush.InterpolationColor = new System.Drawing.Drawing2D.ColorBlend(3);
      normalBrush.InterpolationColor.Positions = new float[]{0, 0.5f, 1};
      normalBrush.InterpolationColor.Colors = new Color[]{Color.White, Color.MediumOrchid, Color.Violet};

      MindFusion.Drawing.LinearGradientBrush overBrush = new MindFusion.Drawing.LinearGradientBrush(Color.Empty, Color.Empty);
      overBrush.Angle = 90;
      overBrush.InterpolationColor = new System.Drawing.Drawing2D.ColorBlend(3);
      overBrush.InterpolationColor.Positions = new float[]{0, 0.5f, 1};
      overBrush.InterpolationColor.Colors = new Color[]{Color.White, Color.Violet, Color.LightPink};

      MindFusion.Drawing.LinearGradientBrush downBrush = new MindFusion.Drawing.LinearGradientBrush(Color.Empty, Color.Empty);
      downBrush.Angle = 90;
      downBrush.InterpolationColor = new System.Drawing.Drawing2D.ColorBlend(3);
      downBrush.InterpolationColor.Positions = new float[]{0, 0.5f, 1};
      downBrush.InterpolationColor.Colors = new Color[]{Color.MediumOrchid, Color.MediumOrchid, Color.Violet};

      // Change them.
      if (_buttonFillBrush == null)
      {
        // Saved only while no saved set exists.
        _buttonFrameColor = cs.ButtonBorderColor;
        _buttonFillBrush = cs.ButtonFillBrush;
        _buttonOverBrush = cs.ButtonFillBrushOver;
        _buttonDownBrush = cs.ButtonFillBrushDown;
      }
      cs.ButtonBorderColor = Color.DarkViolet;
      cs.ButtonFillBrush = normalBrush;
      cs.ButtonFillBrushOver = overBrush;
      cs.ButtonFillBrushDown = downBrush;
      _calendar.EndInit();
    }

    /// <summary>
    /// Only sets the flag; _calendar_Draw draws the lines while step 20 is selected.
    /// </summary>
    private void _btnHeaderEmbellishments_Click(object sender, System.EventArgs e)
    {
      _embelishMonthHeader = true;
      _calendar.Invalidate();
    }

    /// <summary>
    /// Adds four sample date styles to the displayed month, once: days 1 to 4 bordered, 10 to 14
    /// hatched, 19 to 20 with an image, and 21 to 23 with a large red header font. Later clicks do
    /// nothing until Clear all removes them. The dates are fixed from DisplayDate at the time of
    /// the click.
    /// </summary>
    private void _btnAddFormatting_Click(object sender, System.EventArgs e)
    {
      if (_style1 == null)
      {
        _style1 = new DateStyle();
        // Each style starts from a clone of the current day style and changes only a few
        // properties.
        _style1.Style = _calendar.DaySettings.Style.Clone() as Style;
        _style1.Style.BorderWidth = 1;
        _style1.Style.Brush = new MindFusion.Drawing.HatchBrush(
          System.Drawing.Drawing2D.HatchStyle.SmallCheckerBoard, Color.PowderBlue, Color.LightSteelBlue);
        _style1.From = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 10);
        _style1.To = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 14);

        _style2 = new DateStyle();
        _style2.Style = _calendar.DaySettings.Style.Clone() as Style;
        _style2.Style.HeaderFont = new Font("Times New Roman", 24f, FontStyle.Italic);
        _style2.Style.HeaderTextColor = Color.Red;
        _style2.From = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 21);
        _style2.To = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 23);

        _style3 = new DateStyle();
        _style3.Style = _calendar.DaySettings.Style.Clone() as Style;
        _style3.Style.Image = Resource.GetObject("Image33") as System.Drawing.Image;
        _style3.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.MiddleLeft;
        _style3.From = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 19);
        _style3.To = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 20);

        _style4 = new DateStyle();
        _style4.Style = _calendar.DaySettings.Style.Clone() as Style;
        _style4.Style.BorderWidth = 2;
        _style4.Style.BorderColorLight = Color.Gainsboro;
        _style4.Style.BorderColorDark = Color.LightSlateGray;
        _style4.From = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 1);
        _style4.To = new System.DateTime(_calendar.DisplayDate.Year, _calendar.DisplayDate.Month, 4);

        _calendar.DayStyles.Add(_style1);
        _calendar.DayStyles.Add(_style2);
        _calendar.DayStyles.Add(_style3);
        _calendar.DayStyles.Add(_style4);

        _calendar.Invalidate();
      }
    }

    /// <summary>
    /// Undoes the appearance step: restores the saved button style if there is one, removes the
    /// four date styles if they were added, and turns header lines off. Holiday and birthday marks
    /// stay.
    /// </summary>
    private void _btnClear_Click(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();

      if (_buttonFillBrush != null)
      {
        ControlStyle cs = _calendar.ControlStyle;
        cs.ButtonBorderColor = _buttonFrameColor;
        cs.ButtonFillBrush = _buttonFillBrush;
        cs.ButtonFillBrushOver = _buttonOverBrush;
        cs.ButtonFillBrushDown = _buttonDownBrush;
        // Clearing the saved values lets the next _btnButtons_Click save fresh originals.
        _buttonFrameColor = Color.Empty;
        _buttonFillBrush = null;
        _buttonOverBrush = null;
        _buttonDownBrush = null;
      }

      if (_style1 != null)
      {
        _calendar.DayStyles.Remove(_style1);
        _calendar.DayStyles.Remove(_style2);
        _calendar.DayStyles.Remove(_style3);
        _calendar.DayStyles.Remove(_style4);
        _style1 = null;
        _style2 = null;
        _style3 = null;
        _style4 = null;
      }

      _embelishMonthHeader = false;
      _calendar.EndInit();
    }

    /// <summary>
    /// OR-ing keeps any bit already set by the other button.
    /// </summary>
    private void _btnAddEmbelishments1_Click(object sender, System.EventArgs e)
    {
      _embelishTimeline |= 1;
      _calendar.Invalidate();
    }

    private void _btnAddEmbelishments2_Click(object sender, System.EventArgs e)
    {
      _embelishTimeline |= 2;
      _calendar.Invalidate();
    }

    private void _btnClearEmbelishments_Click(object sender, System.EventArgs e)
    {
      _embelishTimeline = 0;
      _calendar.Invalidate();
    }

    /// <summary>
    /// A left double-click first ends any drag, then opens the appointment editor modally on the
    /// clicked item and repaints after it closes.
    /// </summary>
    private void _calendar_ItemClick(object sender, ItemMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left && e.Clicks == 2)
      {
        _calendar.ResetDrag();
        AppointmentForm af = new AppointmentForm(_calendar.Schedule);
        af.SetAppointment(e.Item as Appointment);
        af.ShowDialog(this);
        af.Dispose();
        _calendar.Invalidate();
      }
    }

    /// <summary>
    /// Adds nine sample appointments on dates taken from the timetable's date collection and gives
    /// each one of the three item styles. rnd.Next() is never negative, so % Count yields an index
    /// from 0 to Count - 1; with an empty collection the modulo throws. Example: Count 5 and Next()
    /// = 17 give index 2.
    /// </summary>
    private void _btnAddEvents_Click(object sender, System.EventArgs e)
    {
      _calendar.BeginInit();
      DateCollection dates = _calendar.TimetableSettings.Dates;
      Appointment app = null;
      Recurrence recur = null;
      System.DateTime date = System.DateTime.Today;
      // Seeded from the current millisecond, so placements differ between clicks.
      System.Random rnd = new Random( System.DateTime.Now.Millisecond );

      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 8, 30, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 10, 30, 0 );
      app.HeaderText = "Meet George";
      app.DescriptionText = "This is the seventh time I promise George. This time I should go.";
      // The style is mapped to the appointment before the appointment joins the schedule.
      _calendar.ItemStyles[app] = this._eventStyle;
      _calendar.Schedule.Items.Add(app);

      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 13, 15, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 14, 0, 0 );
      app.HeaderText = "Visit the dentist";
      app.DescriptionText = "This reminder is rather pointless, since my tooth is a reminder on its own.";
      _calendar.ItemStyles[app] = this._eventStyle;
      _calendar.Schedule.Items.Add(app);

      // The daily recurring item starts on the first timetable date.
      date = dates[0];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 12, 0, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 13, 30, 0 );
      app.HeaderText = "Lunch with Laura";
      app.DescriptionText = "Never to forget the appointment with the boss.";
      recur = new Recurrence();
      // It repeats every day from 12:00 to 13:30, the same times as the first occurrence.
      recur.Pattern = RecurrencePattern.RecursDaily;
      recur.DailyRecurrence = DailyRecurrence.EveryDay;
      recur.StartDate = date;
      recur.RecurrenceEnd = RecurrenceEnd.EndAfterNumberOfRecurrences;
      recur.StartHour = 12;
      recur.StartMinute = 0;
      recur.EndHour = 13;
      recur.EndMinute = 30;
      app.Recurrence = recur;
      _calendar.ItemStyles[app] = this._eventStyle;
      _calendar.Schedule.Items.Add(app);

      // All day
      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.AllDayEvent = true;
      // An all-day item uses the bare date for both start and end.
      app.StartTime = app.EndTime = date;
      app.HeaderText = "William's birthday";
      _calendar.ItemStyles[app] = this._freeStyle;
      _calendar.Schedule.Items.Add(app);

      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 10, 0, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 16, 0, 0 );
      app.HeaderText = "Have fun!";
      app.DescriptionText = "Working hard, but sometimes we need to rest.";
      _calendar.ItemStyles[app] = this._freeStyle;
      _calendar.Schedule.Items.Add(app);

      // Tasks
      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 18, 20, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 18, 35, 0 );
      app.HeaderText = "Prepare the dinner!";
      app.DescriptionText = "Yeah!";
      _calendar.ItemStyles[app] = this._taskStyle;
      _calendar.Schedule.Items.Add(app);

      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 17, 00, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 17, 45, 0 );
      app.HeaderText = "Get the children from the kindergarten!";
      app.DescriptionText = "Yeah!";
      _calendar.ItemStyles[app] = this._taskStyle;
      _calendar.Schedule.Items.Add(app);

      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 17, 30, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 21, 0, 0 );
      app.HeaderText = "Arrange the house payments!";
      app.DescriptionText = "Yeah!";
      _calendar.ItemStyles[app] = this._taskStyle;
      _calendar.Schedule.Items.Add(app);

      date = dates[rnd.Next() % dates.Count];
      app = new Appointment();
      app.StartTime = new DateTime( date.Year, date.Month, date.Day, 7, 30, 0 );
      app.EndTime = new DateTime(  date.Year, date.Month, date.Day, 8, 20, 0 );
      app.HeaderText = "Drive kids to school!";
      app.DescriptionText = "Yeah!";
      _calendar.ItemStyles[app] = this._taskStyle;
      _calendar.Schedule.Items.Add(app);

      _calendar.EndInit();
    }

    private void OnItemReminder(object sender, ItemEventArgs e)
    {
    }

    /// <summary>
    /// Opens Purchase.htm from the executable's folder through Process.Start, which passes it to
    /// the program registered for that file type.
    /// </summary>
    private void _purchaseBtnBig_Click(object sender, System.EventArgs e)
    {
      string basePath = Path.GetDirectoryName(Application.ExecutablePath);
      string path = Path.Combine(basePath, "Purchase.htm");
      Process.Start(path);
    }
  }
}
