// Stand-in for the calendar library's schedule (the real library is not in this repository):
// the schedule, its items, contacts, locations and tasks, and its native (binary) and XML files,
// written from how the samples and the stock forms use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling
{
	public enum ContentType { Xml, Native }
	public enum RecurrenceState { NotRecurring, NotOccurrence = NotRecurring, Master, Occurrence, Exception }
	public enum ReminderType { Sound, Audio = Sound }
	public enum TaskStatus { NotStarted, InProgress, Completed, Waiting, Deferred }
	public enum TaskPriority { Low, Normal, High }
	public enum ShadowStyle { None, Soft, Interior }

	/// <summary>Gives an item's serialization the schedule whose contacts and locations it refers to.</summary>
	public class SerializationContext
	{
		public SerializationContext(Schedule schedule) { Schedule = schedule; }
		public Schedule Schedule { get; private set; }
	}

	/// <summary>A list that raises Changed when it is altered; Contains also takes an Id.</summary>
	public class ScheduleList<T> : IEnumerable<T> where T : class
	{
		readonly List<T> _list = new List<T>();
		public event EventHandler Changed;

		public int Count { get { return _list.Count; } }
		public T this[int index] { get { return _list[index]; } }
		public void Add(T value) { _list.Add(value); OnChanged(); }
		public void Remove(T value) { if (_list.Remove(value)) OnChanged(); }
		public void RemoveAt(int index) { Remove(_list[index]); }
		public void Clear() { _list.Clear(); OnChanged(); }
		public bool Contains(T value) { return _list.Contains(value); }
		public int IndexOf(T value) { return _list.IndexOf(value); }
		public bool Contains(string id) { return Find(id) != null; }
		internal T Find(string id) { return _list.Find(x => IdOf(x) == id); }
		public IEnumerator<T> GetEnumerator() { return _list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		static string IdOf(T x)
		{
			Item item = x as Item;
			Resource resource = x as Resource;
			return item != null ? item.Id : resource != null ? resource.Id : null;
		}
	}

	public class ItemCollection : ScheduleList<Item> { }
	public class ContactCollection : ScheduleList<Contact> { }
	public class LocationCollection : ScheduleList<Location> { }
	public class TaskCollection : ScheduleList<Task> { }

	/// <summary>What contacts, locations and tasks share: an Id that items refer to them by.</summary>
	public abstract class Resource
	{
		public string Id { get; set; } = Guid.NewGuid().ToString();
		internal abstract string[] Fields { get; set; }
	}

	public class Contact : Resource
	{
		public string FirstName { get; set; } = "";
		public string LastName { get; set; } = "";
		public string Address { get; set; } = "";
		public string Email { get; set; } = "";
		public string Phone { get; set; } = "";
		internal override string[] Fields
		{
			get { return new[] { FirstName, LastName, Address, Email, Phone }; }
			set { FirstName = value[0]; LastName = value[1]; Address = value[2]; Email = value[3]; Phone = value[4]; }
		}
	}

	public class Location : Resource
	{
		public string Name { get; set; } = "";
		public string Country { get; set; } = "";
		public string State { get; set; } = "";
		public string City { get; set; } = "";
		public string Address { get; set; } = "";
		internal override string[] Fields
		{
			get { return new[] { Name, Country, State, City, Address }; }
			set { Name = value[0]; Country = value[1]; State = value[2]; City = value[3]; Address = value[4]; }
		}
	}

	public class Reminder
	{
		public ReminderType Type { get; set; } = ReminderType.Sound;
		public TimeSpan TimeInterval { get; set; } = TimeSpan.FromMinutes(15);
		public DateTime Time { get; set; } = DateTime.Today;

		internal static string Encode(Reminder r)
		{
			return r == null ? "" : string.Join(" ", (int)r.Type, r.TimeInterval.Ticks, r.Time.Ticks);
		}

		internal static Reminder Decode(string text)
		{
			if (text.Length == 0) return null;
			string[] v = text.Split(' ');
			return new Reminder { Type = (ReminderType)int.Parse(v[0]), TimeInterval = new TimeSpan(long.Parse(v[1])), Time = new DateTime(long.Parse(v[2])) };
		}
	}

	public class Task : Resource
	{
		public string Subject { get; set; } = "";
		public string Details { get; set; } = "";
		public DateTime StartDate { get; set; } = DateTime.Today;
		public DateTime DueDate { get; set; } = DateTime.Today;
		public TaskStatus Status { get; set; }
		public TaskPriority Priority { get; set; } = TaskPriority.Normal;
		public float Progress { get; set; }
		public Reminder Reminder { get; set; }
		internal override string[] Fields
		{
			get { return new[] { Subject, Details, XmlConvert.ToString(StartDate, XmlDateTimeSerializationMode.RoundtripKind), XmlConvert.ToString(DueDate, XmlDateTimeSerializationMode.RoundtripKind), ((int)Status).ToString(), ((int)Priority).ToString(), XmlConvert.ToString(Progress), Reminder.Encode(Reminder) }; }
			set
			{
				Subject = value[0]; Details = value[1];
				StartDate = XmlConvert.ToDateTime(value[2], XmlDateTimeSerializationMode.RoundtripKind);
				DueDate = XmlConvert.ToDateTime(value[3], XmlDateTimeSerializationMode.RoundtripKind);
				Status = (TaskStatus)int.Parse(value[4]); Priority = (TaskPriority)int.Parse(value[5]);
				Progress = XmlConvert.ToSingle(value[6]);
				Reminder = Reminder.Decode(value[7]);
			}
		}
	}

	/// <summary>A schedule item; a subclass writes its own fields first and then calls the base.</summary>
	public abstract class Item
	{
		internal Recurrence _recurrence;
		internal Item _master;
		internal DateTime _occurrenceDate;

		public string Id { get; set; } = Guid.NewGuid().ToString();
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public string HeaderText { get; set; } = "";
		public string Subject { get { return HeaderText; } set { HeaderText = value; } }
		public string DescriptionText { get; set; } = "";
		public bool AllDayEvent { get; set; }
		public Location Location { get; set; }
		public ContactCollection Contacts { get; private set; } = new ContactCollection();
		public Reminder Reminder { get; set; }
		public RecurrenceState RecurrenceState { get; internal set; }

		/// <summary>The item's recurrence; an occurrence gives (and sets) its series' one.</summary>
		public Recurrence Recurrence
		{
			get { return _master != null ? _master.Recurrence : _recurrence; }
			set
			{
				if (_master != null) { _master.Recurrence = value; return; }
				_recurrence = value;
				RecurrenceState = value == null ? RecurrenceState.NotRecurring : RecurrenceState.Master;
				if (value != null) value.Master = this;
			}
		}

		static readonly string[] _names = { "id", "subject", "description", "start", "end", "allDay", "location", "contacts", "reminder", "recurrence" };

		/// <summary>The item's own data as text, in the order of _names: the binary and the XML files share it.</summary>
		string[] GetValues()
		{
			List<string> contacts = new List<string>();
			foreach (Contact c in Contacts)
				contacts.Add(c.Id);
			return new[] { Id, HeaderText ?? "", DescriptionText ?? "", Ticks(StartTime), Ticks(EndTime), AllDayEvent.ToString(),
				Location == null ? "" : Location.Id, string.Join(" ", contacts),
				Reminder.Encode(Reminder),
				_recurrence == null ? "" : _recurrence.Encode() };
		}

		void SetValues(string[] v, SerializationContext context)
		{
			Schedule schedule = context == null ? null : context.Schedule;
			Id = v[0];
			HeaderText = v[1];
			DescriptionText = v[2];
			StartTime = new DateTime(long.Parse(v[3]));
			EndTime = new DateTime(long.Parse(v[4]));
			AllDayEvent = bool.Parse(v[5]);
			Location = schedule == null ? null : schedule.Locations.Find(v[6]);
			Contacts.Clear();
			foreach (string id in v[7].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Contact c = schedule == null ? null : schedule.Contacts.Find(id);
				if (c != null)
					Contacts.Add(c);
			}
			Reminder = Reminder.Decode(v[8]);
			Recurrence = v[9].Length > 0 ? Recurrence.Decode(v[9], this) : null;
		}

		static string Ticks(DateTime t) { return t.Ticks.ToString(); }

		public virtual void SaveTo(BinaryWriter writer, SerializationContext context)
		{
			foreach (string v in GetValues())
				writer.Write(v);
		}

		public virtual void LoadFrom(BinaryReader reader, SerializationContext context)
		{
			string[] v = new string[_names.Length];
			for (int i = 0; i < v.Length; i++)
				v[i] = reader.ReadString();
			SetValues(v, context);
		}

		public virtual void SaveTo(XmlWriter writer, SerializationContext context)
		{
			string[] v = GetValues();
			for (int i = 0; i < v.Length; i++)
				writer.WriteElementString(_names[i], v[i]);
		}

		public virtual void LoadFrom(XmlReader reader, SerializationContext context)
		{
			string[] v = new string[_names.Length];
			for (int i = 0; i < v.Length; i++)
				v[i] = reader.ReadElementString(_names[i]);
			SetValues(v, context);
		}
	}

	public class Appointment : Item { }

	/// <summary>Holds the items, contacts, locations and tasks, and saves and loads them.</summary>
	public class Schedule
	{
		static readonly Dictionary<string, Type> _classes = new Dictionary<string, Type> { { "appointment", typeof(Appointment) } };

		public Schedule()
		{
			Items = new ItemCollection();
			Contacts = new ContactCollection();
			Locations = new LocationCollection();
			Tasks = new TaskCollection();
			Items.Changed += (s, e) => OnChanged();
		}

		public ItemCollection Items { get; private set; }
		public ContactCollection Contacts { get; private set; }
		public LocationCollection Locations { get; private set; }
		public TaskCollection Tasks { get; private set; }

		/// <summary>
		/// Nothing in this stub raises this event, so reminders never fire here, unlike the
		/// library's Schedule, which raises it when an item's reminder comes due.
		/// </summary>
		public event ItemEventHandler ItemReminderTriggered;
		/// <summary>Raised when the items change, so that every view of this schedule repaints.</summary>
		internal event EventHandler Changed;
		internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		/// <summary>Makes items of the given class load back as that class, under the given element name.</summary>
		public static void RegisterItemClass(Type itemClass, string elementName, int version)
		{
			_classes[elementName] = itemClass;
		}

		static string ElementName(Item item)
		{
			foreach (KeyValuePair<string, Type> p in _classes)
				if (p.Value == item.GetType())
					return p.Key;
			return "appointment";
		}

		public void SaveTo(string path, ContentType type)
		{
			SerializationContext context = new SerializationContext(this);
			if (type == ContentType.Native)
			{
				using (BinaryWriter w = new BinaryWriter(File.Create(path)))
				{
					w.Write("schedule");
					foreach (IEnumerable<Resource> list in new IEnumerable<Resource>[] { Contacts, Locations, Tasks })
					{
						w.Write(list.Count());
						foreach (Resource r in list)
						{
							w.Write(r.Id);
							foreach (string f in r.Fields) w.Write(f ?? "");
						}
					}
					w.Write(Items.Count);
					foreach (Item item in Items)
					{
						w.Write(ElementName(item));
						item.SaveTo(w, context);
					}
				}
				return;
			}
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
			using (XmlWriter w = XmlWriter.Create(path, settings))
			{
				w.WriteStartElement("schedule");
				WriteResources(w, "contacts", "contact", Contacts);
				WriteResources(w, "locations", "location", Locations);
				WriteResources(w, "tasks", "task", Tasks);
				w.WriteStartElement("items");
				foreach (Item item in Items)
				{
					w.WriteStartElement(ElementName(item));
					item.SaveTo(w, context);
					w.WriteEndElement();
				}
				w.WriteEndElement();
				w.WriteEndElement();
			}
		}

		static void WriteResources(XmlWriter w, string name, string element, IEnumerable list)
		{
			w.WriteStartElement(name);
			foreach (Resource r in list)
			{
				w.WriteStartElement(element);
				w.WriteAttributeString("id", r.Id);
				foreach (string f in r.Fields)
					w.WriteElementString("field", f ?? "");
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}

		public void LoadFrom(string path, ContentType type)
		{
			Items.Clear();
			Contacts.Clear();
			Locations.Clear();
			Tasks.Clear();
			SerializationContext context = new SerializationContext(this);
			if (type == ContentType.Native)
			{
				using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
				{
					if (r.ReadString() != "schedule")
						throw new InvalidDataException("Not a schedule file.");
					for (int kind = 0; kind < 3; kind++)
					{
						for (int n = r.ReadInt32(); n > 0; n--)
						{
							Resource res = AddResource(kind);
							res.Id = r.ReadString();
							string[] fields = new string[res.Fields.Length];
							for (int i = 0; i < fields.Length; i++) fields[i] = r.ReadString();
							res.Fields = fields;
						}
					}
					for (int n = r.ReadInt32(); n > 0; n--)
					{
						Item item = CreateItem(r.ReadString());
						item.LoadFrom(r, context);
						Items.Add(item);
					}
				}
				return;
			}
			XmlReaderSettings settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
			using (XmlReader r = XmlReader.Create(path, settings))
			{
				r.ReadStartElement("schedule");
				for (int kind = 0; kind < 3; kind++)
				{
					bool empty = r.IsEmptyElement;
					r.ReadStartElement();
					if (empty) continue;
					while (r.NodeType == XmlNodeType.Element)
					{
						Resource res = AddResource(kind);
						res.Id = r.GetAttribute("id");
						r.ReadStartElement();
						string[] fields = new string[res.Fields.Length];
						for (int i = 0; i < fields.Length; i++) fields[i] = r.ReadElementString("field");
						res.Fields = fields;
						r.ReadEndElement();
					}
					r.ReadEndElement();
				}
				bool noItems = r.IsEmptyElement;
				r.ReadStartElement("items");
				if (!noItems)
				{
					while (r.NodeType == XmlNodeType.Element)
					{
						Item item = CreateItem(r.LocalName);
						r.ReadStartElement();
						item.LoadFrom(r, context);
						r.ReadEndElement();
						Items.Add(item);
					}
					r.ReadEndElement();
				}
			}
		}

		/// <summary>Adds a new contact (kind 0), location (1) or task (2), in the order the files keep them.</summary>
		Resource AddResource(int kind)
		{
			if (kind == 0) { Contact c = new Contact(); Contacts.Add(c); return c; }
			if (kind == 1) { Location l = new Location(); Locations.Add(l); return l; }
			Task t = new Task();
			Tasks.Add(t);
			return t;
		}

		static Item CreateItem(string elementName)
		{
			Type type;
			if (!_classes.TryGetValue(elementName, out type))
				type = typeof(Appointment);
			return (Item)Activator.CreateInstance(type);
		}

		/// <summary>The items to show between two times: plain items, and the occurrences of recurring ones.</summary>
		internal List<Item> GetItems(DateTime from, DateTime to)
		{
			List<Item> result = new List<Item>();
			foreach (Item item in Items)
			{
				if (item._recurrence != null)
					result.AddRange(item._recurrence.GetOccurrences(from, to));
				else if (item.StartTime < to && (item.EndTime > from || item.StartTime >= from))
					result.Add(item);
			}
			result.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
			return result;
		}
	}
}
