/*
 * Verifies that scrolling the left calendar of the sync sample moves the year calendar to its new
 * first date and extends the highlight to its last.
 */
using System;
using MindFusion.Scheduling.WinForms;
using Xunit;
using Sync = MindFusion.Scheduling.WinForms.Samples.Sync;

namespace Samples.Tests
{
	public class SyncTests
	{
		[Fact]
		public void ScrollingTheLeftViewMovesTheYearView()
		{
			using (var form = new Sync.MainForm())
			{
				Calendar left = Form.Get<Calendar>(form, "_calendar");
				Calendar year = Form.Get<Calendar>(form, "_year");
				DateTime before = left.GetFirstVisibleDate();
				// Without a real scroll, the equality checks below could pass with no syncing at
				// all.
				left.ScrollPosition = new System.Drawing.Point(0, 3);
				Assert.NotEqual(before, left.GetFirstVisibleDate());
				Assert.Equal(left.GetFirstVisibleDate(), year.DisplayDate);
				DateStyle highlight = Form.Get<DateStyle>(form, "_yearFormat");
				Assert.Equal(left.GetLastVisibleDate(), highlight.To);
			}
		}
	}
}
