/*
 * Shows the calendar schedule's tasks by subject in a list and keeps that list in step with the
 * schedule. Each list item holds its Task in Tag. Add and Remove toolbar buttons change both the
 * schedule and the list. Double-clicking an item edits its task through a TaskForm.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	/// <summary>
	/// Dialog for creating and editing tasks.
	/// </summary>
	public class TasksDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView _list;
		private System.Windows.Forms.ToolBar _toolbar;
		private System.Windows.Forms.ToolBarButton _btnAdd;
		private System.Windows.Forms.ToolBarButton _btnRemove;
		private System.Windows.Forms.ColumnHeader _column;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Calendar _calendar;


		public TasksDialog( Calendar calendar)
		{
			InitializeComponent();
			_calendar = calendar;

			ListViewItem li;
			// Storing each Task in the item's Tag lets the add, remove and edit handlers map a row
			// back to its schedule task.
			foreach (MindFusion.Scheduling.Task task in _calendar.Schedule.Tasks)
			{
				li = new ListViewItem( task.Subject );
				li.Tag = task;
				_list.Items.Add( li );
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TasksDialog));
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
            this._list.View = System.Windows.Forms.View.List;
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
            this._btnAdd.ToolTipText = "Add New Task";
            // 
            // _btnRemove
            // 
            this._btnRemove.Text = "Remove";
            this._btnRemove.ToolTipText = "Remove Task";
            // 
            // TasksDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 373);
            this.Controls.Add(this._list);
            this.Controls.Add(this._toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TasksDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tasks";
            this.ResumeLayout(false);

        }
		#endregion

		private void _toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) 
		{
			if (e.Button == this._btnAdd) 
			{
				TaskForm tf = new TaskForm( _calendar.Schedule );
				// The new task goes into the schedule and the list only on OK; on any other result
				// it is dropped, and the form is disposed either way.
				if (tf.ShowDialog(this) == DialogResult.OK)
				{
					_calendar.Schedule.Tasks.Add( tf.Task );
					ListViewItem li = new ListViewItem( tf.Task.Subject );
					li.Tag = tf.Task;
					_list.Items.Add( li );
				}
				tf.Dispose();
			} 
			else if (e.Button == this._btnRemove) 
			{
				// Removing an item also drops it from SelectedItems, so the loop always takes
				// index 0. With two selected items it runs twice.
				while ( _list.SelectedItems.Count > 0 )
				{
					// The schedule removal must come first, because the next line takes this item
					// out of SelectedItems[0].
					_calendar.Schedule.Tasks.Remove( _list.SelectedItems[0].Tag as MindFusion.Scheduling.Task );
					_list.Items.Remove( _list.SelectedItems[0] );
				}
			
			}
		}

		private void _list_DoubleClick(object sender, System.EventArgs e)
		{
			if ( _list.SelectedItems.Count == 0 )
				return;

			MindFusion.Scheduling.Task task = (_list.SelectedItems[0].Tag as MindFusion.Scheduling.Task);

			TaskForm tf = new TaskForm(_calendar.Schedule);
			tf.SetTask( task );
			if ( tf.ShowDialog( this ) == DialogResult.OK )
			{
				// Only the row text is refreshed, since the list shows nothing but the subject.
				_list.SelectedItems[0].Text = task.Subject;
			}
			tf.Dispose();
		}
	}
}
