using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HRP.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HRP.Tests
{
	/// <summary>
	/// Makes tagged mp3 folders and opens Form1 as Program does, with the settings at their defaults.
	/// </summary>
	public abstract class Harness : IDisposable
	{
		protected readonly string root = Path.Combine(Path.GetTempPath(), "hrp-tests-" + Guid.NewGuid().ToString("N"));

		protected Harness()
		{
			// Mono's Reset restores the defaults only once the values are loaded, as reading one does.
			GC.KeepAlive(Settings.Default.volume);
			Settings.Default.Reset();
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				form.Dispose();
			}
			if (Directory.Exists(root))
			{
				Directory.Delete(root, true);
			}
		}

		/// <summary>
		/// A folder under the test root holding silent mp3 files of the given seconds, one a title
		/// with its POPM rating byte (0 for none).
		/// </summary>
		protected string Folder(string name, double seconds, params (string title, byte rating)[] files)
		{
			string folder = Path.Combine(root, name);
			Directory.CreateDirectory(folder);
			foreach ((string title, byte rating) in files)
			{
				string path = Path.Combine(folder, title + ".mp3");
				// MPEG-1 layer III frames of 128 kbit/s at 44.1 kHz: 417 bytes each, 16000 bytes a second.
				byte[] frame = new byte[417];
				frame[0] = 0xFF;
				frame[1] = 0xFB;
				frame[2] = 0x90;
				using (FileStream stream = File.Create(path))
				{
					for (int i = 0; i < seconds * 16000 / 417; i++)
					{
						stream.Write(frame, 0, frame.Length);
					}
				}
				using (TagLib.File file = TagLib.File.Create(path))
				{
					file.Tag.Title = title;
					if (rating > 0)
					{
						TagLib.Id3v2.PopularimeterFrame.Get((TagLib.Id3v2.Tag)file.GetTag(TagLib.TagTypes.Id3v2, true), "HRP.Tests", true).Rating = rating;
					}
					file.Save();
				}
			}
			return folder;
		}

		protected static Form1 Start(params string[] folders)
		{
			StringCollection saved = new StringCollection();
			saved.AddRange(folders);
			Settings.Default.folders = saved;
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		protected static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		protected static void Choose(Form1 form, int index)
		{
			Get<ListBox>(form, "folderListControl").SelectedIndex = index;
		}

		protected static string Status(Form1 form)
		{
			return Get<ToolStripStatusLabel>(form, "status").Text;
		}

		protected static WMPLib.WindowsMediaPlayer Player(Form1 form)
		{
			return Get<WMPLib.WindowsMediaPlayer>(form, "player");
		}

		protected static void Click(Form1 form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}
	}
}
