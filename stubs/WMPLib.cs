// Stand-in for Windows Media Player (WMPLib), which these machines lack: it plays no sound but keeps
// a playback clock over the media's own duration, read with TagLibSharp.
using System;
using System.Diagnostics;

namespace WMPLib
{
	/// <summary>
	/// Only four states, numbered 0 to 3 as in WMP; the real enum also has states such as
	/// wmppsMediaEnded, which this stub never reports.
	/// </summary>
	public enum WMPPlayState
	{
		wmppsUndefined,
		wmppsStopped,
		wmppsPaused,
		wmppsPlaying
	}

	public class WindowsMediaPlayer
	{
		public WMPSettings settings { get; } = new WMPSettings();
		public WMPControls controls { get; } = new WMPControls();
		public WMPMedia currentMedia { get; private set; }

		public WMPPlayState playState
		{
			get
			{
				// Once the clock passes the end the media has finished, as a real player stops then.
				if (controls.state == WMPPlayState.wmppsPlaying && controls.currentPosition >= currentMedia.duration)
				{
					// A finished track goes straight to stopped here, where the real player first
					// reports wmppsMediaEnded.
					controls.stop();
				}
				return controls.state;
			}
		}

		public string URL
		{
			get { return currentMedia == null ? "" : currentMedia.sourceURL; }
			set
			{
				currentMedia = new WMPMedia(value);
				controls.media = currentMedia;
				controls.currentPosition = 0;
				controls.play();
			}
		}
	}

	public class WindowsMediaPlayerClass : WindowsMediaPlayer
	{
	}

	public class WMPSettings
	{
		public int volume { get; set; }
	}

	public class WMPMedia
	{
		public WMPMedia(string url)
		{
			sourceURL = url;
			try
			{
				using (TagLib.File file = TagLib.File.Create(url))
				{
					duration = file.Properties.Duration.TotalSeconds;
				}
			}
			catch (Exception)
			{
				duration = 0;
			}
		}

		public string sourceURL { get; }
		public double duration { get; }
		public string durationString { get { return WMPControls.FormatTime(duration); } }
	}

	public class WMPControls
	{
		private readonly Stopwatch clock = new Stopwatch();
		private double startPosition;
		internal WMPMedia media;
		internal WMPPlayState state = WMPPlayState.wmppsUndefined;

		public double currentPosition
		{
			get { return startPosition + clock.Elapsed.TotalSeconds; }
			set
			{
				startPosition = value;
				if (clock.IsRunning)
				{
					clock.Restart();
				}
				else
				{
					clock.Reset();
				}
			}
		}

		public string currentPositionString { get { return FormatTime(currentPosition); } }

		public void play()
		{
			if (media != null)
			{
				clock.Start();
				state = WMPPlayState.wmppsPlaying;
			}
		}

		public void pause()
		{
			startPosition = currentPosition;
			clock.Reset();
			state = WMPPlayState.wmppsPaused;
		}

		public void stop()
		{
			startPosition = 0;
			clock.Reset();
			state = WMPPlayState.wmppsStopped;
		}

		internal static string FormatTime(double seconds)
		{
			int whole = (int)seconds;
			return (whole / 60) + ":" + (whole % 60).ToString("00");
		}
	}
}
