using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CustomEvents
{
	/// <summary>
	/// This class represents a custom calendar event. It adds 
	/// an additional data field and overrides all serialization
	/// methods in order to store the field.  
	/// <seealso cref = "MindFusion.Scheduling.Appointment"/>
	/// </summary>
	public class MyEvent : Appointment
	{
		/// <summary>
		/// Loaded events get this value replaced by the saved one, so only new events keep the
		/// creation time.
		/// </summary>
		public MyEvent() : base()
		{
			// initialize the custom field with current time
			_customField = DateTime.Now.ToString("hh:mm tt");
		}

		/// <summary>
		/// Save object to a binary file.
		/// </summary>
		/// <param name="writer">The binary writer.</param>
		/// <param name="context">The current serialization context.</param>
		public override void SaveTo(BinaryWriter writer,
			SerializationContext context)
		{
			// store the custom data field first
			writer.Write(_customField);

			// then let base class store default content
			base.SaveTo(writer, context);
		}

		/// <summary>
		/// Load object from a binary file.
		/// </summary>
		/// <param name="reader">The binary reader.</param>
		/// <param name="context">The current serialization context.</param>
		public override void LoadFrom(BinaryReader reader,
			SerializationContext context)
		{
			// restore the custom data field first
			_customField = reader.ReadString();

			// then let base class restore default content
			base.LoadFrom(reader, context);
		}

		/// <summary>
		/// Save object to an XML file.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="context">The current serialization context.</param>
		public override void SaveTo(XmlWriter writer,
			SerializationContext context)
		{
			// store the custom data field first
			writer.WriteElementString("customField", _customField);

			// then let base class store default content
			base.SaveTo(writer, context);
		}

		/// <summary>
		/// Load object from an XML file.
		/// </summary>
		/// <param name="reader">The XML reader.</param>
		/// <param name="context">The current serialization context.</param>
		public override void LoadFrom(XmlReader reader,
			SerializationContext context)
		{
			// restore the custom data field first
			_customField = reader.ReadElementString("customField");

			// then let base class restore default content
			base.LoadFrom(reader, context);
		}
		
		/// <summary>
		/// The name "customField" and the field-first order form the file format. The save and load
		/// methods must change together, or files written earlier will no longer read back.
		/// </summary>
		public string CustomField
		{
			get { return _customField; }
			set { _customField = value; }
		}
		/// <summary>
		/// The binary and XML writers both need a value here. A null assigned through CustomField
		/// is not guarded against before saving.
		/// </summary>
		private string _customField;
	}
}
