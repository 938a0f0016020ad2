/*
 * Form listing the calendar schedule's locations, with toolbar buttons to add and remove them and
 * a double-click to edit one. Each list item's Tag holds its Location, tying the row to the object
 * in Schedule.Locations. Every change is applied to the collection and the list together, so the
 * two stay aligned. Adding and editing go through LocationDialog, and nothing changes unless it
 * returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	public class LocationsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView _list;
		private System.Windows.Forms.ToolBar _toolbar;
		private System.Windows.Forms.ToolBarButton _btnAdd;
		private System.Windows.Forms.ToolBarButton _btnRemove;
		private System.Windows.Forms.ColumnHeader _column;

		/// <summary>
		/// Its Schedule.Locations is changed directly by the handlers, so edits take effect at once
		/// and closing this form does not undo them.
		/// </summary>
		private Calendar _calendar;
		private System.ComponentModel.Container components = null;

		public LocationsDialog(Calendar calendar)
		{
			InitializeComponent();
			_calendar = calendar;

			// Fill the locations list
			foreach (Location loc in _calendar.Schedule.Locations)
			{
				// Runs after InitializeComponent, which creates _list.
				ListViewItem item = new ListViewItem(loc.Name);
				item.Tag = loc;
				_list.Items.Add(item);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocationsDialog));
			this._list = new System.Windows.Forms.ListView();
			this._column = new System.Windows.Forms.ColumnHeader();
			this._toolbar = new System.Windows.Forms.ToolBar();
			this._btnAdd = new System.Windows.Forms.ToolBarButton();
			this._btnRemove = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// _list
			// 
			this._list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					this._column});
			this._list.Dock = System.Windows.Forms.DockStyle.Fill;
			this._list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this._list.Location = new System.Drawing.Point(0, 42);
			this._list.Name = "_list";
			this._list.Size = new System.Drawing.Size(456, 331);
			this._list.TabIndex = 0;
			this._list.View = System.Windows.Forms.View.Details;
			this._list.DoubleClick += new System.EventHandler(this._list_DoubleClick);
			// 
			// _column
			// 
			this._column.Width = 432;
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
			this._btnAdd.ToolTipText = "Add New Location";
			// 
			// _btnRemove
			// 
			this._btnRemove.Text = "Remove";
			this._btnRemove.ToolTipText = "Remove Location";
			// 
			// LocationsDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 373);
			this.Controls.Add(this._list);
			this.Controls.Add(this._toolbar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LocationsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Locations";
			this.ResumeLayout(false);

		}

		private void _toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == _btnAdd)
			{
				// Add a location
				LocationDialog dlg = new LocationDialog();
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Copies every field from the dialog, then adds the location to the schedule
					// before creating its row.
					Location loc = new Location();
					loc.Name = dlg.LocationName;
					loc.Country = dlg.Country;
					loc.State = dlg.State;
					loc.City = dlg.City;
					loc.Address = dlg.Address;

					_calendar.Schedule.Locations.Add(loc);

					ListViewItem item = new ListViewItem(loc.Name);
					item.Tag = loc;
					_list.Items.Add(item);
				}
			}
			else if (e.Button == _btnRemove)
			{
				// Remove the selected locations
				while (_list.SelectedItems.Count > 0)
				{
					// Index 0 is always used because removing an item also drops it from
					// SelectedItems, so the loop ends once the selection is empty; the schedule
					// entry is removed first, through the Tag, while the item is still available.
					_calendar.Schedule.Locations.Remove(_list.SelectedItems[0].Tag as Location);
					_list.Items.Remove(_list.SelectedItems[0]);
				}
			}
		}

		private void _list_DoubleClick(object sender, System.EventArgs e)
		{
			if (_list.SelectedItems.Count == 0)
				return;

			// With several items selected, only the first is edited.
			Location loc = _list.SelectedItems[0].Tag as Location;

			// Show location properties
			LocationDialog dlg = new LocationDialog();
			dlg.LocationName = loc.Name;
			dlg.Country = loc.Country;
			dlg.State = loc.State;
			dlg.City = loc.City;
			dlg.Address = loc.Address;

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Update returned values
				loc.Name = dlg.LocationName;
				loc.Country = dlg.Country;
				loc.State = dlg.State;
				loc.City = dlg.City;
				loc.Address = dlg.Address;

				ListViewItem item = _list.SelectedItems[0];
				// Only the name appears in the list, so the row's text is the only part that needs
				// refreshing.
				item.Text = loc.Name;
			}
		}
	}
}
