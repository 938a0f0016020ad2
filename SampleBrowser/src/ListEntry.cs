namespace MindFusion.Scheduling.WinForms.Samples.SampleBrowser
{
	/// <summary>
	/// Immutable description of one sample: its title, its description text, the paths to run and
	/// open, and its thumbnail index.
	/// </summary>
	public class ListEntry
	{
		private string _title;
		private string _text;
		private string _programFile;
		private string _projectFile;
		private int _imageIndex;

		/// <summary>
		/// An empty string for programFile or projectFile disables the matching button. imageIndex
		/// must be a valid index in the browser's ImageList.
		/// </summary>
		public ListEntry(
			string title,
			string text,
			string programFile,
			string projectFile,
			int imageIndex )
		{
			_title = title;
			_text = text;
			_programFile = programFile;
			_projectFile = projectFile;
			_imageIndex = imageIndex;
		}

		/// <summary>
		/// Gets the Title property.
		/// </summary>
		public string Title
		{
			get { return _title; }
		}

		/// <summary>
		/// Gets the Text property.
		/// </summary>
		public string Text
		{
			get { return _text; }
		}
	
		/// <summary>
		/// Gets the ProgramFile property.
		/// </summary>
		public string ProgramFile
		{
			get { return _programFile; }
		}
	
		/// <summary>
		/// Gets the ProjectFile property.
		/// </summary>
		public string ProjectFile
		{
			get { return _projectFile; }
		}
	
		/// <summary>
		/// Gets the ImageIndex property.
		/// </summary>
		public int ImageIndex
		{
			get { return _imageIndex; }
		}
	}
}
