/*
 * Builds the sample browser window: a list of sample entries and two floating buttons that run a
 * sample's executable or open its solution file. The constructor fills the owner-drawn list with
 * ListEntry items whose paths are built from the executable's folder. Each item is painted
 * off-screen in _list_DrawItem and then copied to the list. The two buttons live on the form, not
 * in the list. UpdateButtons places them over the selected item after selection, mouse-up, end of
 * scroll or resize, and HideButtons removes them while the mouse is down or the list scrolls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace MindFusion.Scheduling.WinForms.Samples.SampleBrowser
{
	public class MainForm : System.Windows.Forms.Form
	{
		private MindFusion.Scheduling.WinForms.Samples.SampleBrowser.SamplesListBox _list;
		private System.Windows.Forms.Button _launchButton;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.Button _openButton;
		private System.ComponentModel.IContainer components;

		public MainForm()
		{
			InitializeComponent();

			string dir = Path.GetDirectoryName( Application.ExecutablePath );
			// Both paths are format templates. For example, "Clipboard" gives
			// dir\Samples\C#\Clipboard\Clipboard.sln, while programPath ignores argument {0} and
			// gives dir\Clipboard.exe.
			string projPath = Path.Combine( dir, @"Samples\C#\{0}\{1}.sln" );
			string programPath = Path.Combine( dir, @"{1}.exe" );

			// The last argument is an index into _imageList and selects the thumbnail drawn for
			// the entry. Entries keep the order in which they are added here.
			_list.Items.Add( new ListEntry(
				"Calendar.NET Demo",
				"This is a Planner.NET demonstration application that shows many of the component's features.",
				string.Format(programPath, "Demo", "Demo"),
				string.Format(projPath, "Demo", "Demo"),
				2 ) );
            _list.Items.Add( new ListEntry(
				"Clipboard",
				"This sample demonstrates how to implement clipboard operations with the Planner.NET control.",
				string.Format(programPath, "Clipboard", "Clipboard"),
				string.Format(projPath, "Clipboard", "Clipboard"),
				0 ) );
			_list.Items.Add( new ListEntry( 
				"Custom Events", 
				"This sample derives a new class from Appointment in order to create custom schedule events.",
				string.Format(programPath, "CustomEvents", "CustomEvents"),
				string.Format(projPath, "CustomEvents", "CustomEvents"),
				1 ) );
			_list.Items.Add( new ListEntry( 
				"Drag & Drop",
				"It is easy to implement drag & drop operations using Planner.NET as shown in this example.",
				string.Format(programPath, "DragDrop", "DragDrop"),
				string.Format(projPath, "DragDrop", "DragDrop"),
				3 ) );
			_list.Items.Add( new ListEntry( 
				"MDI",
				"This sample shows how to assign one Schedule instance to more than one Calendar views, thus realizing an MDI user interface.",
				string.Format(programPath, "MDI", "MDI"),
				string.Format(projPath, "MDI", "MDI"),
				4 ) );
			_list.Items.Add(new ListEntry(
				"Minimal Application",
				"A sample program that shows everything needed to embed Planner.NET in an application.",
				string.Format(programPath, "MinApp", "MinApp"),
				string.Format(projPath, "MinApp", "MinApp"),
				5 ) );
			_list.Items.Add(new ListEntry(
				"StockForms",
				"There are several stock dialogs coming with Planner.NET. This sample demonstrates how to use them to quickly implement MS Outlook-like event editing.",
				string.Format(programPath, "StockForms", "StockForms"),
				string.Format(projPath, "StockForms", "StockForms"),
				6 ) );
			_list.Items.Add(new ListEntry(
				"Recurrence",
				"The Recurrence is used to define the repetition pattern of schedule items, such as appointments and events. This program utilizes recurring items in different situations.",
				string.Format(programPath, "Recurrence", "Recurrence"),
				string.Format(projPath, "Recurrence", "Recurrence"),
				7 ) );
			_list.Items.Add( new ListEntry( 
				"Synchronization",
				"This sample demonstrates how to synchronize the contents of two independent Calendar controls through the use of events.",
				string.Format(programPath, "Sync", "Sync"),
				string.Format(projPath, "Sync", "Sync"),
				8 ) );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing )
			{
				// components holds the ImageList created in InitializeComponent.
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
			this._list = new MindFusion.Scheduling.WinForms.Samples.SampleBrowser.SamplesListBox();
			this._launchButton = new System.Windows.Forms.Button();
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this._openButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _list
			// 
			this._list.BackColor = System.Drawing.Color.Lavender;
			this._list.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._list.Dock = System.Windows.Forms.DockStyle.Fill;
			this._list.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._list.IntegralHeight = false;
			this._list.ItemHeight = 100;
			this._list.Location = new System.Drawing.Point(0, 0);
			this._list.Name = "_list";
			this._list.Size = new System.Drawing.Size(464, 462);
			this._list.TabIndex = 0;
			this._list.EndScroll += new System.EventHandler(this._list_EndScroll);
			this._list.MouseDown += new System.Windows.Forms.MouseEventHandler(this._list_MouseDown);
			this._list.DoubleClick += new System.EventHandler(this._list_DoubleClick);
			this._list.SelectedIndexChanged += new System.EventHandler(this._list_SelectedIndexChanged);
			this._list.Scroll += new System.EventHandler(this._list_Scroll);
			this._list.MouseUp += new System.Windows.Forms.MouseEventHandler(this._list_MouseUp);
			this._list.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._list_DrawItem);
			// 
			// _launchButton
			// 
			this._launchButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this._launchButton.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold);
			this._launchButton.Location = new System.Drawing.Point(336, 224);
			this._launchButton.Name = "_launchButton";
			this._launchButton.Size = new System.Drawing.Size(56, 24);
			this._launchButton.TabIndex = 1;
			this._launchButton.Text = "Run...";
			this._launchButton.Visible = false;
			this._launchButton.Click += new System.EventHandler(this._launchButton_Click);
			// 
			// _imageList
			// 
			this._imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this._imageList.ImageSize = new System.Drawing.Size(120, 90);
			this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _openButton
			// 
			this._openButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this._openButton.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold);
			this._openButton.Location = new System.Drawing.Point(336, 184);
			this._openButton.Name = "_openButton";
			this._openButton.Size = new System.Drawing.Size(56, 40);
			this._openButton.TabIndex = 1;
			this._openButton.Text = "Open Project...";
			this._openButton.Visible = false;
			this._openButton.Click += new System.EventHandler(this._openButton_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(464, 462);
			this.Controls.Add(this._openButton);
			this.Controls.Add(this._launchButton);
			this.Controls.Add(this._list);
			this.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(320, 0);
			this.Name = "MainForm";
			this.Text = "Calendar.NET Sample Browser";
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Visual styles must be enabled before any control is created, so this runs before
			// MainForm is constructed.
			Application.EnableVisualStyles();

			Application.DoEvents();
			Application.Run( new MainForm() );
		}
		#region list box callbacks

		private void _list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void _list_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// List is sometimes drawn in client area of length 0.
			// That would result in ArgumentException being thrown
			// upon bitmap creation.
			if ( e.Bounds.Width == 0 || e.Bounds.Height == 0 )
				return;

			// Opacity = 192 was experimented to be appropriate for drawing text
			// on both dark and light background colors. Working on a bitmap is
			// the easy way out for mixing colors.
			Bitmap virtualImage = new Bitmap( e.Bounds.Width, e.Bounds.Height, e.Graphics );
			// Everything is drawn on this bitmap first and copied to the screen in one step at the
			// end.
			Graphics g = Graphics.FromImage( virtualImage );

			Pen outlinePen = new Pen( Color.SteelBlue );
			// After the offset below, an item at (0, 200) becomes (0, 0), which matches the
			// bitmap's own origin.
			Rectangle bounds = e.Bounds;

			// The graphics origin doesn't start at upper left corner
			// of the bitmap but at offset determined by the Bounds of the item.
			bounds.Offset( -bounds.X, -bounds.Y );

			// Selected is a flag bit, so it is tested with a mask rather than compared for
			// equality.
			if ( (e.State & DrawItemState.Selected) > 0 )
			{
				// At 90 degrees the gradient runs from top to bottom, from LightSteelBlue to
				// PaleGoldenrod.
				Brush selBrush = new System.Drawing.Drawing2D.LinearGradientBrush( bounds, Color.LightSteelBlue, Color.PaleGoldenrod, 90.0f );
				g.FillRectangle( selBrush, bounds );
				selBrush.Dispose();
			}
			else
			{
				Brush backBrush = new SolidBrush( _list.BackColor );
				g.FillRectangle( backBrush, bounds );
				backBrush.Dispose();
			}

			ListEntry entry = _list.Items[ e.Index ] as ListEntry;

			// 1. Draw thumbnail from ImageList.
			Image thumbnail = _imageList.Images[ entry.ImageIndex ];
			Rectangle r = bounds;
			// This centers the thumbnail vertically. With ItemHeight 100 and 120x90 images, Y
			// moves down by 50 - 45 = 5.
			r.Y += r.Height/2 - thumbnail.Height/2;
			r.X += 4;
			r.Width = thumbnail.Width;
			r.Height = thumbnail.Height;

			g.DrawImage( thumbnail, r.X, r.Y );

			// 2. Draw title.
			r = bounds;
			// The title starts 8 pixels past the thumbnail: 120 + 8 = 128.
			r.X += thumbnail.Width + 8;
			r.Width -= thumbnail.Width + 8;
			r.Y += 4;
			r.Height -= 4;
			
			Font font = new Font( "Verdana", 8.0F, FontStyle.Bold );
			g.DrawString( 
				entry.Title,
				font,
				Brushes.Black,
				r.X, r.Y );
			
			// The text block moves below the title by the bold font's line height plus 4 pixels.
			r.Y += (int)font.GetHeight( g ) + 4;
			r.Height -= (int)font.GetHeight( g ) + 4;
			font.Dispose();

			// 3. Draw accompanying text.
			if ( (e.State & DrawItemState.Selected) > 0 )
			{
				// The selected item has the buttons over its right edge, so the text loses 56 + 8
				// = 64 pixels of width and wraps before reaching them.
				r.Width -= _launchButton.Width + 8;
			}

			font = new Font( "Verdana", 7.5F );
			// Drawing into a rectangle wraps the text and clips it to r.
			g.DrawString( entry.Text, font, Brushes.DimGray, r );
			font.Dispose();

			// Draw focus rectangle.
			if ( (e.State & DrawItemState.Selected) > 0 )
			{
				r = bounds;
				// Shrinking by one pixel keeps the right and bottom edges of the outline inside
				// the bitmap.
				r.Width -= 1;
				r.Height -= 1;
				g.DrawRectangle( outlinePen, r );
			}

			// Draw the bitmap on the graphics buffer.
			e.Graphics.DrawImage( virtualImage, e.Bounds.X, e.Bounds.Y );
			// The pen, the bitmap graphics and the bitmap are created on every paint, so they are
			// all released here.
			outlinePen.Dispose();
			g.Dispose();
			virtualImage.Dispose();
		}

		// The list doesn't get SelectedIndexChanged notifications
		// if clicking the item that is already selected.
		private void _list_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// To removing focus from the "run" buttons.
			_list.Focus();
			HideButtons();
		}

		/// <summary>
		/// This shows the buttons again after MouseDown hid them. It moves them even when the
		/// clicked item was already selected.
		/// </summary>
		private void _list_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UpdateButtons();
		}

		private void _list_Scroll(object sender, System.EventArgs e)
		{
			// Hiding the buttons during a scroll keeps them from staying where the item used to
			// be. EndScroll puts them back.
			HideButtons();
		}

		private void _list_EndScroll(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void _list_DoubleClick(object sender, System.EventArgs e)
		{
			// The launch handler reads only the current selection, so a null sender is fine here.
			_launchButton_Click( null, EventArgs.Empty );
		}

		#endregion

		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			UpdateButtons();
			// The list fills the form, so item width follows the form width. A full repaint
			// redraws the wrapped text and the outline at the new size.
			_list.Invalidate();
		}

		private void HideButtons()
		{
			_launchButton.Hide();
			_openButton.Hide();
		}

		private void UpdateButtons()
		{
			// A SelectedIndex of -1 means nothing is selected, so both buttons are hidden and not
			// placed.
			if ( _list.SelectedIndex == -1 )
			{
				_launchButton.Visible = false;
				_openButton.Visible = false;
				return;
			}

			Rectangle selBounds = _list.GetItemRectangle( _list.SelectedIndex );
			// The item rectangle is in list coordinates. The buttons are children of the form, so
			// the rectangle is converted to form client coordinates through screen coordinates.
			selBounds = RectangleToClient( _list.RectangleToScreen( selBounds ) );

			// The Run button sits 4 pixels inside the item's bottom-right corner. Open Project
			// sits 4 pixels above it, at launchY - 40 - 4.
			Point launchTopLeft = new Point(
				selBounds.Right - _launchButton.Width - 4,
				selBounds.Bottom - _launchButton.Height - 4 );
			_launchButton.Location = launchTopLeft;
			_launchButton.Visible = true;

			Point openTopLeft = new Point(
				launchTopLeft.X,
				launchTopLeft.Y - _openButton.Height - 4 );
			_openButton.Location = openTopLeft;
			_openButton.Visible = true;

			ListEntry entry = _list.Items[ _list.SelectedIndex ] as ListEntry;
			// Each button is enabled only when its entry has a non-empty path.
			_launchButton.Enabled = entry.ProgramFile.Length > 0;
			_openButton.Enabled = entry.ProjectFile.Length > 0;

			// Focus goes back to the list, so the keyboard keeps moving the selection.
			_list.Focus();
		}

		private void _openButton_Click(object sender, System.EventArgs e)
		{
			if ( _list.SelectedIndex == -1 )
				return;

			ListEntry entry = _list.Items[ _list.SelectedIndex ] as ListEntry;
			// The selection is checked again on click, because double-click can call the launch
			// handler directly without going through the buttons.
			if ( entry.ProjectFile.Length == 0 )
				return;

			// Process.Start receives the .sln path, and the shell decides which program opens it.
			System.Diagnostics.Process.Start( entry.ProjectFile );
		}

		private void _launchButton_Click(object sender, System.EventArgs e)
		{
			if ( _list.SelectedIndex == -1 )
				return;

			ListEntry entry = _list.Items[ _list.SelectedIndex ] as ListEntry;
			if ( entry.ProgramFile.Length == 0 )
				return;

			System.Diagnostics.Process.Start( entry.ProgramFile );
		}
	}
}
