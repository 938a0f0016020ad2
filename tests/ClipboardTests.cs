/*
 * Drives the Clipboard sample's main form by naming its fields and menu handlers: it sets an
 * appointment as the clicked item, copies it, and pastes it at a clicked date. The checks show
 * that the pasted item keeps its type, header and length, moves to the clicked time and gets its
 * own Id.
 */
using System;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using ClipboardSample = MindFusion.Scheduling.WinForms.Samples.Clipboard;

namespace Samples.Tests
{
	public class ClipboardTests
	{
		[Fact]
		public void CopyThenPasteAddsACopyAtTheClickedCellWithItsLengthAndANewId()
		{
			using (var form = new ClipboardSample.MainForm())
			{
				Calendar calendar = Form.Get<Calendar>(form, "_schedule");
				Appointment original = new Appointment { HeaderText = "Dentist", StartTime = DateTime.Today.AddHours(9), EndTime = DateTime.Today.AddHours(10.5) };
				calendar.Schedule.Items.Add(original);

				Form.Set(form, "_clickedItem", original);
				Form.Click(form, "_menuCopy_Click");
				// Paste's Enabled state is checked only after the cell menu's Popup handler has
				// run, which follows the copy.
				Form.Click(form, "_menuCell_Popup");
				Assert.True(Form.Get<MenuItem>(form, "_menuPaste").Enabled);

				Form.Set(form, "_clickedDate", DateTime.Today.AddHours(14));
				Form.Click(form, "_menuPaste_Click");

				Assert.Equal(2, calendar.Schedule.Items.Count);
				Item copy = calendar.Schedule.Items[1];
				Assert.IsType<Appointment>(copy);
				Assert.Equal("Dentist", copy.HeaderText);
				Assert.Equal(DateTime.Today.AddHours(14), copy.StartTime);
				// 9:00 to 10:30 is 1.5 hours, so the copy pasted at 14:00 must end at 15:30.
				Assert.Equal(DateTime.Today.AddHours(15.5), copy.EndTime);
				Assert.NotEqual(original.Id, copy.Id);
			}
		}
	}
}
