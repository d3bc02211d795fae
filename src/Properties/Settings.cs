/*
 * Holds the program's settings on top of ApplicationSettingsBase: each property reads or writes
 * its value by name through the base indexer and casts it to the property's type. Default is the
 * single shared instance, so a change made in one place, such as SettingDialog, is what every
 * other reader sees next. User-scoped values change only in memory until Save() is called, and
 * VERSION, which is application-scoped, has no setter.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;

namespace HRP.Properties
{
	/// <summary>
	/// The program's settings; the user-scoped ones persist between runs through Save().
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that access to its values is serialized across
		/// threads.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("1.00")]
		public string VERSION
		{
			get { return (string)this["VERSION"]; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("25")]
		public int volume
		{
			get { return (int)this["volume"]; }
			set { this["volume"] = value; }
		}

		/// <summary>
		/// The default is the XML of an empty string array, so on a first run folders comes back as
		/// an empty collection, not null.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
		public StringCollection folders
		{
			get { return (StringCollection)this["folders"]; }
			set { this["folders"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("-1")]
		public int nowFolder
		{
			get { return (int)this["nowFolder"]; }
			set { this["nowFolder"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool doTimespanDropout
		{
			get { return (bool)this["doTimespanDropout"]; }
			set { this["doTimespanDropout"] = value; }
		}

		/// <summary>
		/// RATE0 to RATE5 default to 1 to 6, following the dialog's labels: a 5-star file weighs 6
		/// against 1 for an unrated one.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("1")]
		public int RATE0
		{
			get { return (int)this["RATE0"]; }
			set { this["RATE0"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("2")]
		public int RATE1
		{
			get { return (int)this["RATE1"]; }
			set { this["RATE1"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("3")]
		public int RATE2
		{
			get { return (int)this["RATE2"]; }
			set { this["RATE2"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("4")]
		public int RATE3
		{
			get { return (int)this["RATE3"]; }
			set { this["RATE3"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("5")]
		public int RATE4
		{
			get { return (int)this["RATE4"]; }
			set { this["RATE4"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("6")]
		public int RATE5
		{
			get { return (int)this["RATE5"]; }
			set { this["RATE5"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0, 0")]
		public Point MyLocation
		{
			get { return (Point)this["MyLocation"]; }
			set { this["MyLocation"] = value; }
		}
	}
}
