using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MyACDSeeShared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyACDSee.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would, with its settings kept in the registry.
	/// </summary>
	public static class UI
	{
		/// <summary>
		/// Settings as SDK.CheckRegistryKeys writes them, in English, with no startup folder.
		/// </summary>
		public static MainForm OpenMainForm()
		{
			SDK.SetRegistryString("MyACDSeeVersion", "");
			SDK.CheckRegistryKeys();
			SDK.SetRegistryString("GEN_HomeFolderMode", "3");
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private class NotYet : Exception
		{
		}

		/// <summary>
		/// Within a step: runs the step again at the next tick until ready.
		/// </summary>
		public static void WaitFor(bool ready)
		{
			if (!ready)
				throw new NotYet();
		}

		/// <summary>
		/// Calls open, which shows a modal window, and runs each step on the window on top, one
		/// timer tick apart; the last step is expected to close it.
		/// </summary>
		public static void Modal(Action open, params Action<Form>[] steps)
		{
			Exception failure = null;
			int next = 0, ticks = 0;
			Timer timer = new Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms[Application.OpenForms.Count - 1];
				try
				{
					steps[next](top);
					next++;
				}
				catch (NotYet)
				{
					if (++ticks > 100)
					{
						failure = new TimeoutException("Step " + next + " timed out on " + top.Name);
						next = steps.Length;
						top.Close();
					}
				}
				catch (Exception e)
				{
					failure = e;
					next = steps.Length;
					top.Close();
				}
				if (next == steps.Length)
					timer.Stop();
			};
			timer.Start();
			try
			{
				open();
			}
			finally
			{
				timer.Dispose();
			}
			if (failure != null)
				throw failure;
		}

		/// <summary>
		/// A step that reads a message box's text and closes it.
		/// </summary>
		public static Action<Form> Message(Action<string> read)
		{
			return delegate(Form box)
			{
				// Mono's message box draws its text, held in a field of its own.
				string text = "";
				foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					if (field.FieldType == typeof(string))
						text += field.GetValue(box);
				read(text);
				box.Close();
			};
		}

		public static void Click(Form form, string menu, string item)
		{
			foreach (Control control in form.Controls)
			{
				MenuStrip bar = control as MenuStrip;
				if (bar == null)
					continue;
				foreach (ToolStripItem top in bar.Items)
					if (top.Text == menu)
						foreach (ToolStripItem entry in ((ToolStripMenuItem)top).DropDownItems)
							if (entry.Text == item)
							{
								entry.PerformClick();
								return;
							}
			}
			throw new ArgumentException(menu + " > " + item + " is not in the menu");
		}

		public static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>
		/// A new folder holding a picture of the given size for each name, and a text file.
		/// </summary>
		public static string Pictures(params string[] names)
		{
			string folder = Path.Combine(Path.GetTempPath(), "myacdsee-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");
			for (int i = 0; i < names.Length; i++)
			{
				using (Bitmap picture = new Bitmap(120 + 60 * i, 90 + 30 * i))
				{
					using (Graphics g = Graphics.FromImage(picture))
						g.Clear(Color.FromArgb(40 * i, 100, 200));
					picture.Save(Path.Combine(folder, names[i]), names[i].EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
				}
			}
			return folder;
		}
	}
}
