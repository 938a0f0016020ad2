using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Samples.Tests
{
	/// <summary>Reaches the forms' private fields and handlers, as the designer's wiring does.</summary>
	static class Form
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Get<T>(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any);
				if (f != null) return (T)f.GetValue(target);
			}
			throw new MissingFieldException(target.GetType().Name, name);
		}

		public static void Set(object target, string name, object value)
		{
			target.GetType().GetField(name, Any).SetValue(target, value);
		}

		public static object Call(object target, string name, params object[] args)
		{
			try
			{
				return target.GetType().GetMethod(name, Any).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public static void Click(object target, string handler)
		{
			Call(target, handler, null, EventArgs.Empty);
		}

		public static void Toolbar(object target, string button)
		{
			Call(target, "_toolbar_ButtonClick", target, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(target, button)));
		}

		/// <summary>
		/// The programs read their files beside Application.ExecutablePath, which under the test
		/// host is the host's own folder: the file is put there for the test and removed after.
		/// </summary>
		public static string BesideHost(string file)
		{
			return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), file);
		}

		/// <summary>
		/// Runs an action that opens modal dialogs, answering each new one in turn from a timer
		/// that ticks inside the dialog's own message loop. An answer that opens a dialog itself
		/// calls Modal again.
		/// </summary>
		public static void Modal(Action action, params Action<System.Windows.Forms.Form>[] answers)
		{
			int next = 0;
			HashSet<System.Windows.Forms.Form> seen = new HashSet<System.Windows.Forms.Form>();
			foreach (System.Windows.Forms.Form f in Application.OpenForms)
				seen.Add(f);
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					System.Windows.Forms.Form dialog = null;
					foreach (System.Windows.Forms.Form f in Application.OpenForms)
						if (f.Visible && !seen.Contains(f))
							dialog = f;
					if (dialog == null || next >= answers.Length)
						return;
					seen.Add(dialog);
					answers[next++](dialog);
				};
				timer.Start();
				action();
			}
			if (next != answers.Length)
				throw new InvalidOperationException(string.Format("{0} of {1} dialogs opened", next, answers.Length));
		}

		/// <summary>Presses the dialog's button whose text holds the word, as a user does.</summary>
		public static void Press(Control dialog, string word)
		{
			Stack<Control> controls = new Stack<Control>();
			controls.Push(dialog);
			while (controls.Count > 0)
			{
				Control c = controls.Pop();
				if (c is Button && c.Text.Replace("&", "").Contains(word))
				{
					((Button)c).PerformClick();
					return;
				}
				foreach (Control child in c.Controls)
					controls.Push(child);
			}
			throw new ArgumentException("no button " + word);
		}

		/// <summary>The items that the calendar draws, each once, with every row and column of its view laid out.</summary>
		public static List<Item> Shown(Calendar calendar)
		{
			using (Bitmap image = new Bitmap(1000, 2000))
			using (Graphics g = Graphics.FromImage(image))
				Call(calendar, "Render", g, new Rectangle(0, 0, 1000, 2000), true);
			List<Item> items = new List<Item>();
			foreach (object part in Get<IList>(calendar, "_itemParts"))
			{
				Item item = Get<Item>(part, "Item");
				if (!items.Contains(item))
					items.Add(item);
			}
			return items;
		}

		/// <summary>Types into a calendar as a user does: a key opens the in-place box, Enter closes it.</summary>
		public static void Type(Control calendar, string text)
		{
			Call(calendar, "OnKeyPress", new KeyPressEventArgs(text[0]));
			TextBox box = Get<TextBox>(calendar, "_editBox");
			box.Text = text;
			Call(calendar, "EditBoxKeyDown", box, new KeyEventArgs(Keys.Enter));
		}
	}
}
