/*
 * Saves the CustomEvents sample's schedule as XML to a temporary file, clears it and loads it
 * back. Every item must return as a MyEvent with its CustomField, and the file must hold that
 * field as its own element. The finally block deletes the file even when an assertion fails.
 */
using System;
using System.IO;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using CustomEvents = MindFusion.Scheduling.WinForms.Samples.CustomEvents;

namespace Samples.Tests
{
	public class CustomEventsTests
	{
		[Fact]
		public void SavedScheduleOpensBackAsMyEventsWithTheirFields()
		{
			string path = Path.GetTempFileName();
			try
			{
				using (var form = new CustomEvents.MainForm())
				{
					Calendar calendar = Form.Get<Calendar>(form, "_schedule");
					calendar.Schedule.Items.Add(new CustomEvents.MyEvent { HeaderText = "Second", CustomField = "field two", StartTime = DateTime.Today.AddHours(13), EndTime = DateTime.Today.AddHours(14) });
					calendar.Schedule.SaveTo(path, ContentType.Xml);
					calendar.Schedule.Items.Clear();
					calendar.Schedule.LoadFrom(path, ContentType.Xml);

					// There are two items: the one the form starts with ("My Event", checked
					// below) and the one added here.
					Assert.Equal(2, calendar.Schedule.Items.Count);
					CustomEvents.MyEvent first = Assert.IsType<CustomEvents.MyEvent>(calendar.Schedule.Items[0]);
					CustomEvents.MyEvent second = Assert.IsType<CustomEvents.MyEvent>(calendar.Schedule.Items[1]);
					Assert.Equal("My Event", first.HeaderText);
					Assert.Equal("This is my event.\nCool, isn't it?", first.CustomField);
					Assert.Equal("field two", second.CustomField);
					Assert.Equal(DateTime.Today.AddHours(13), second.StartTime);
				}
				// This runs after the form is disposed and reads the raw file, so it checks the
				// written XML rather than what LoadFrom rebuilt.
				Assert.Contains("<customField>field two</customField>", File.ReadAllText(path));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
