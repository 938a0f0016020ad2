using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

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
	}
}
