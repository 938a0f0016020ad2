using System.Windows.Forms;
using Xunit;
using Browser = MindFusion.Scheduling.WinForms.Samples.SampleBrowser;

namespace Samples.Tests
{
	public class BrowserTests
	{
		[Fact]
		public void ListsNineSamplesEachWithItsThumbnail()
		{
			using (var form = new Browser.MainForm())
			{
				ListBox list = Form.Get<ListBox>(form, "_list");
				ImageList images = Form.Get<ImageList>(form, "_imageList");
				Assert.Equal(9, list.Items.Count);
				foreach (Browser.ListEntry entry in list.Items)
				{
					Assert.Equal(new System.Drawing.Size(120, 90), images.Images[entry.ImageIndex].Size);
					Assert.EndsWith(".exe", entry.ProgramFile);
				}
			}
		}
	}
}
