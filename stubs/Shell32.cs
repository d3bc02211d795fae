// Stand-in for the Windows Shell's file details (Shell32), which these machines lack: it answers the
// title and rating columns from the file's own tags, read with TagLibSharp.
using System;
using System.Linq;

namespace Shell32
{
	public class Shell
	{
		public Folder NameSpace(string folder)
		{
			return new Folder(folder);
		}
	}

	public class FolderItem
	{
		internal FolderItem(string path)
		{
			Path = path;
		}

		public string Path { get; }
	}

	public class Folder
	{
		private static readonly string[] Headers = { "タイトル", "評価" };
		private readonly string folder;

		internal Folder(string folder)
		{
			this.folder = folder;
		}

		public FolderItem ParseName(string fileName)
		{
			return new FolderItem(System.IO.Path.Combine(folder, fileName));
		}

		/// <summary>
		/// With "" as the item, the column's header; with a FolderItem, that file's value, or "" when
		/// the file can't be read as audio.
		/// </summary>
		public string GetDetailsOf(object item, int column)
		{
			FolderItem file = item as FolderItem;
			if (file == null)
			{
				return column < Headers.Length ? Headers[column] : "";
			}
			try
			{
				using (TagLib.File tags = TagLib.File.Create(file.Path))
				{
					return column == 0 ? tags.Tag.Title ?? "" : Rating(tags);
				}
			}
			catch (Exception)
			{
				return "";
			}
		}

		// The star count from the ID3v2 POPM rating byte, as the first character of the text.
		private static string Rating(TagLib.File tags)
		{
			TagLib.Id3v2.Tag id3 = (TagLib.Id3v2.Tag)tags.GetTag(TagLib.TagTypes.Id3v2);
			TagLib.Id3v2.PopularimeterFrame popm = id3 == null ? null : id3.GetFrames<TagLib.Id3v2.PopularimeterFrame>().FirstOrDefault();
			if (popm == null || popm.Rating == 0)
			{
				return "評価なし";
			}
			int stars = popm.Rating < 64 ? 1 : popm.Rating < 128 ? 2 : popm.Rating < 196 ? 3 : popm.Rating < 255 ? 4 : 5;
			return stars + " つ星";
		}
	}
}
