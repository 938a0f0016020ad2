namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// A utility class for loading strings from an XML file.
	/// </summary>
	public class InfoHolder
	{
		private Hashtable _map;

		/// <summary>
		/// Initializes InfoHolder.
		/// </summary>
		/// <param name="infoFile">Path to the file containing the strings.</param>
		public InfoHolder(string infoFile)
		{
			_map = new Hashtable();
			FileStream fs = new FileStream(infoFile, FileMode.Open, FileAccess.Read);
			XmlTextReader r = new XmlTextReader(fs);
			// With no resolver, external entities or DTDs named in the file are not fetched.
			r.XmlResolver = null;
			r.MoveToContent();
			while (r.Read())
			{
				if (r.NodeType == XmlNodeType.EndElement)
					continue;
				string key = r.GetAttribute("key");
				// Assumes each element holds only text: this Read reaches the text, the next skips
				// the end tag.
				r.Read();
				string text = r.Value;
				r.Read();
				// A non-integer key throws; a repeated key keeps the last text.
				if (key != null)
					_map[XmlConvert.ToInt32(key)] = text;
			}
			r.Close();
			fs.Close();
		}

		/// <summary>
		/// Accesses a string by its key.
		/// </summary>
		public string this[int key]
		{
			get 
			{ 
				if (_map.Contains(key))
					return _map[key] as string;
				// Unknown keys give an empty string.
				return "";
			}
		}
	}
}
