/*
 * Lists the contacts of the calendar's schedule as "Last, First" rows and lets the user add,
 * remove and edit them. Each row keeps its Contact in its Tag. The toolbar handler uses a
 * ContactDialog to build a new Contact and adds it to both the schedule's Contacts and the list,
 * or deletes the selected contacts from both. Double-clicking a row loads that contact into a
 * ContactDialog and, on OK, copies the five fields back and relabels the row.
 */
namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using MindFusion.Scheduling;

	/// <summary>
	/// Provides view and add/remove facilities for the contacts stored in a schedule.
	/// </summary>
	public class ContactsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView _list;
		private System.Windows.Forms.ToolBar _toolbar;
		private System.Windows.Forms.ToolBarButton _btnAdd;
		private System.Windows.Forms.ToolBarButton _btnRemove;

		/// <summary>
		/// The single headerless column, wide enough to hold the "Last, First" label.
		/// </summary>
		private System.Windows.Forms.ColumnHeader _column;

		private Calendar _calendar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes ContactsDialog.
		/// </summary>
		/// <param name="calendar">The calendar control to work with.</param>
		public ContactsDialog(Calendar calendar)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_calendar = calendar;
			// populate list view
			foreach (MindFusion.Scheduling.Contact contact in _calendar.Schedule.Contacts)
			{
				// Last name L and first name F give the label "L, F". Two empty names give ", ".
				// Adding and editing use the same format, so all labels stay alike.
				ListViewItem li = new ListViewItem(string.Format("{0}, {1}", contact.LastName, contact.FirstName));
				li.Tag = contact;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ContactsDialog));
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
			this._btnAdd.ToolTipText = "Add New Contact";
			// 
			// _btnRemove
			// 
			this._btnRemove.Text = "Remove";
			this._btnRemove.ToolTipText = "Remove Contact";
			// 
			// ContactsDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 373);
			this.Controls.Add(this._list);
			this.Controls.Add(this._toolbar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContactsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Contacts";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Add creates a Contact only when the dialog returns OK, so cancelling leaves the schedule
		/// untouched. Remove deletes every selected row from both the schedule and the list.
		/// </summary>
		private void _toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == _btnAdd)
			{
				ContactDialog dlg = new ContactDialog();
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					MindFusion.Scheduling.Contact contact = new MindFusion.Scheduling.Contact();
					contact.FirstName = dlg.FirstName;
					contact.LastName = dlg.LastName;
					contact.Address = dlg.Address;
					contact.Email = dlg.Email;
					contact.Phone = dlg.Phone;
					_calendar.Schedule.Contacts.Add(contact);
					ListViewItem li = new ListViewItem(string.Format("{0}, {1}", contact.LastName, contact.FirstName));
					li.Tag = contact;
					_list.Items.Add(li);
				}
				// The dialog is disposed after its values have been read, on both the OK and the
				// Cancel path.
				dlg.Dispose();
			}
			else if (e.Button == _btnRemove)
			{
				// Each removal shrinks SelectedItems, so index 0 always names the next selected
				// row. The schedule removal reads the Tag before the row is removed.
				while (_list.SelectedItems.Count > 0)
				{
					_calendar.Schedule.Contacts.Remove(_list.SelectedItems[0].Tag as MindFusion.Scheduling.Contact);
					_list.Items.Remove(_list.SelectedItems[0]);
				}
			}
		}

		/// <summary>
		/// Edits the first selected contact by copying its fields into a fresh ContactDialog.
		/// </summary>
		private void _list_DoubleClick(object sender, System.EventArgs e)
		{
			if (_list.SelectedItems.Count == 0)
				return;
			MindFusion.Scheduling.Contact contact = _list.SelectedItems[0].Tag as MindFusion.Scheduling.Contact;
			ContactDialog dlg = new ContactDialog();
			dlg.FirstName = contact.FirstName;
			dlg.LastName = contact.LastName;
			dlg.Address = contact.Address;
			dlg.Email = contact.Email;
			dlg.Phone = contact.Phone;

			// Fields are copied back only on OK, so Cancel leaves the contact and its row label
			// unchanged.
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				contact.FirstName = dlg.FirstName;
				contact.LastName = dlg.LastName;
				contact.Address = dlg.Address;
				contact.Email = dlg.Email;
				contact.Phone = dlg.Phone;
				// The row is relabelled with the same "Last, First" format so it matches rows
				// built in the constructor and by Add.
				ListViewItem li = _list.SelectedItems[0];
				li.Text = string.Format("{0}, {1}", contact.LastName, contact.FirstName);
			}
			dlg.Dispose();
		}
	}
}
