using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RSSFeed.Tests
{
	/// <summary>
	/// Works the program's windows as a user does: clicks, typing, and answers to the windows
	/// that open on top.
	/// </summary>
	internal static class Ui
	{
		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Clicks the button or menu item of that field name, or the button of that caption.</summary>
		public static void Click(Control form, string name)
		{
			FieldInfo field = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			MenuItem menu = field == null ? null : field.GetValue(form) as MenuItem;
			if (menu != null)
			{
				menu.PerformClick();
				return;
			}
			Button button = All(form).OfType<Button>().First(b => b.Name == name || b.Text.Replace("&", "") == name);
			Assert.True(button.Visible && button.Enabled, name + " can't be clicked");
			// Focus moves to the button first, so the box typed in last hands its text on.
			button.Focus();
			button.PerformClick();
		}

		public static void Type(Control form, string name, string text)
		{
			Control box = Field<Control>(form, name);
			box.Focus();
			box.Text = text;
		}

		/// <summary>A right click on a tree node: the context menu fills on MouseDown, as in the program.</summary>
		public static void RightClick(TreeView tree, TreeNode node)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { e });
		}

		public static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child))
					yield return grandChild;
			}
		}

		/// <summary>
		/// Runs the action; each window that opens meanwhile gets the next answer, on its own thread.
		/// A window with no answer left is closed and fails the test, so nothing hangs. Returns what
		/// the windows said.
		/// </summary>
		public static List<string> Answering(Action action, params Action<Form>[] answers)
		{
			Queue<Action<Form>> left = new Queue<Action<Form>>(answers);
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			List<Form> known = new List<Form>(before);
			List<string> said = new List<string>();
			List<string> unexpected = new List<string>();
			DateTime deadline = DateTime.Now.AddSeconds(20);
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				if (DateTime.Now > deadline)
				{
					// Nothing happened for too long: the windows opened meanwhile are closed.
					deadline = DateTime.MaxValue;
					unexpected.Add("timed out");
					foreach (Form open in Application.OpenForms.Cast<Form>().Except(before).ToList())
						open.BeginInvoke((MethodInvoker)open.Close);
				}
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !known.Contains(f) && f.Visible);
				if (form == null)
					return;
				known.Add(form);
				deadline = DateTime.Now.AddSeconds(20);
				string text = form.GetType().Name == "MessageBoxForm" ? Field<string>(form, "msgbox_text") : form.Text;
				said.Add(text);
				Action<Form> answer = left.Count > 0 ? left.Dequeue() : null;
				if (answer == null)
					unexpected.Add(text);
				form.BeginInvoke((MethodInvoker)delegate
				{
					if (answer != null)
						answer(form);
					else
						form.Close();
				});
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			Assert.Empty(unexpected);
			Assert.Empty(left);
			return said;
		}

		public static Action<Form> Press(string button)
		{
			return delegate(Form form) { Click(form, button); };
		}

		/// <summary>Answers a file dialog with a full file name.</summary>
		public static Action<Form> File(string fileName)
		{
			return delegate(Form form)
			{
				All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				All(form).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
		}

		/// <summary>Pumps the window messages until the condition holds, for at most ten seconds.</summary>
		public static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(condition(), "timed out");
		}
	}
}
