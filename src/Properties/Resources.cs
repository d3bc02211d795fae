/*
 * Gives typed access to four bitmaps embedded under the resource base name
 * HRP.Properties.Resources. Each getter looks its image up by name in the one shared
 * ResourceManager on every call and casts the result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace HRP.Properties
{
	/// <summary>
	/// The images of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		private static readonly ResourceManager resourceManager = new ResourceManager("HRP.Properties.Resources", typeof(Resources).Assembly);

		internal static Bitmap play
		{
			get { return (Bitmap)resourceManager.GetObject("play"); }
		}

		internal static Bitmap brk
		{
			get { return (Bitmap)resourceManager.GetObject("brk"); }
		}

		internal static Bitmap setting24
		{
			get { return (Bitmap)resourceManager.GetObject("setting24"); }
		}

		internal static Bitmap nextplus
		{
			get { return (Bitmap)resourceManager.GetObject("nextplus"); }
		}
	}
}
