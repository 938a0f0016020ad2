using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Browser = MindFusion.Scheduling.WinForms.Samples.SampleBrowser;

namespace Samples.Tests
{
	public class BrowserTests
	{
		[Fact]
		public void EachSampleThatIsHereHasItsProgramAndSolutionWhereItsEntryPoints()
		{
			string[] held = { "Clipboard", "CustomEvents", "Demo", "MDI", "MinApp", "StockForms", "Sync" };
			using (var form = new Browser.MainForm())
			{
				ListBox list = Form.Get<ListBox>(form, "_list");
				Assert.Equal(9, list.Items.Count);
				int found = 0;
				// The entries point beside the running program, here the test host; the browser's own files are beside its assembly.
				string host = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
				string browser = Path.GetDirectoryName(new Uri(typeof(Browser.MainForm).Assembly.CodeBase).LocalPath);
				Func<string, string> besideBrowser = path =>
				{
					Assert.StartsWith(host, path);
					// Run and Open Project hand these paths on; Mono reads the backslashes as separators.
					return Path.Combine(browser, path.Substring(host.Length).Replace('\\', '/'));
				};
				foreach (Browser.ListEntry entry in list.Items)
				{
					string program = besideBrowser(entry.ProgramFile), solution = besideBrowser(entry.ProjectFile);
					if (Array.IndexOf(held, Path.GetFileNameWithoutExtension(program)) < 0)
						continue;
					found++;
					Assert.True(File.Exists(program), program);
					Assert.True(File.Exists(solution), solution);
				}
				Assert.Equal(held.Length, found);
			}
		}
	}
}
