/*
 * Drives Form1 end to end through its private fields, which Harness reads by reflection. Each test
 * writes tagged silent mp3 folders and starts the form with them as the saved folder list. It
 * picks a folder by setting the list's selected index, presses buttons with PerformClick, then
 * checks labels, the status text and the stub player's state and URL. The tests run one at a time
 * because they share Settings.Default and the open forms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HRP.Properties;
using Xunit;

namespace HRP.Tests
{
	public class Form1Tests : Harness
	{
		[Fact]
		public void FirstStartShowsVersionVolumeAndTheMusicFolder()
		{
			using (Form1 form = Start())
			{
				Assert.Equal("HRP ver. 1.00", form.Text);
				// The default volume of 25 shows as 50, since the label shows twice the stored
				// volume. With no saved folders, the list falls back to the Music folder's name,
				// or stays empty if that folder doesn't exist.
				Assert.Equal("50", Get<Label>(form, "vols").Text);
				string music = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
				string[] expected = Directory.Exists(music) ? new[] { new DirectoryInfo(music).Name } : new string[0];
				Assert.Equal(expected, Get<ListBox>(form, "folderListControl").Items.Cast<string>());
			}
		}

		[Fact]
		public void ClosingSavesWhatTheNextStartRestores()
		{
			string first = Folder("first", 5, ("First song", 255));
			string second = Folder("second", 5, ("Second song", 255));
			Form1 form = Start(first, second);
			Choose(form, 1);
			Get<TrackBar>(form, "vol").Value = 10;
			form.Location = new Point(200, 150);
			form.Close();
			// Reload drops the in-memory values and reads the stored ones, so the next form sees
			// only what closing saved.
			Settings.Default.Reload();
			// The form is built without Start so the saved folder list stays; the slider's 10
			// comes back as the label's 20.
			using (Form1 again = new Form1())
			{
				ListBox list = Get<ListBox>(again, "folderListControl");
				Assert.Equal(new[] { "first", "second" }, list.Items.Cast<string>());
				Assert.Equal(1, list.SelectedIndex);
				Assert.Equal("20", Get<Label>(again, "vols").Text);
				Assert.Equal(new Point(200, 150), again.Location);
			}
			// A place off every screen goes back to 100,100 on load.
			Settings.Default.MyLocation = new Point(-5000, -5000);
			using (Form1 offScreen = Start())
			{
				Assert.Equal(new Point(100, 100), offScreen.DesktopLocation);
			}
		}

		[Fact]
		public void NextTrackIsPickedByRatingWeight()
		{
			// An unrated weight of 0 leaves only the two 5-star files to pick from, so all ten
			// picks show 5 stars and the RATE5 weight of 1.
			Settings.Default.RATE0 = 0;
			Settings.Default.RATE5 = 1;
			string folder = Folder("weights", 5, ("Five star one", 255), ("Five star two", 255), ("Unrated song", 0));
			using (Form1 form = Start(folder))
			{
				Choose(form, 0);
				for (int i = 0; i < 10; i++)
				{
					Assert.Equal("5", Get<Label>(form, "estis").Text);
					Assert.Equal("1", Get<Label>(form, "rate").Text);
					Click(form, "nextb");
				}
			}
		}

		[Fact]
		public void ChoosingAFolderPlaysATaggedTrackAndAMissingFolderIsReported()
		{
			// The Shell32 stub maps rating byte 128 to 3 stars, so the weight shown is RATE3. Five
			// seconds of audio give the total time 0:05.
			string folder = Folder("one", 5, ("Tagged title", 128));
			string gone = Folder("gone", 5);
			using (Form1 form = Start(folder, gone))
			{
				Choose(form, 0);
				Assert.Equal("Tagged title", Get<Label>(form, "title").Text);
				Assert.Equal("3", Get<Label>(form, "estis").Text);
				Assert.Equal(Settings.Default.RATE3.ToString(), Get<Label>(form, "rate").Text);
				Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, Player(form).playState);
				Assert.Equal("0:05", Get<Label>(form, "all").Text);
				Directory.Delete(gone);
				Choose(form, 1);
				Assert.Equal("指定されたフォルダは見つかりませんでした。", Status(form));
			}
		}

		[Fact]
		public void PlayPauseAsksForAFolderUntilATrackIsLoaded()
		{
			using (Form1 form = Start(Folder("pause", 5, ("Paused song", 0))))
			{
				Click(form, "playb");
				Assert.Equal("フォルダを選択してください。", Status(form));
				Choose(form, 0);
				// Choosing a folder already starts playback, so the first press after it pauses
				// and the second resumes.
				Click(form, "playb");
				Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, Player(form).playState);
				Click(form, "playb");
				Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, Player(form).playState);
			}
		}

		[Fact]
		public void StopRewindsAndStopsThePlayer()
		{
			using (Form1 form = Start(Folder("stop", 5, ("Stopped song", 0))))
			{
				Choose(form, 0);
				Player(form).controls.currentPosition = 3;
				Click(form, "stopb");
				Assert.Equal(WMPLib.WMPPlayState.wmppsStopped, Player(form).playState);
				Assert.Equal(0, Get<TrackBar>(form, "seek").Value);
				Assert.False(Get<Timer>(form, "ptimer").Enabled);
			}
		}

		[Fact]
		public void NextPlaysAnotherTrack()
		{
			using (Form1 form = Start(Folder("next", 5, ("Song one", 0), ("Song two", 0))))
			{
				Choose(form, 0);
				string before = Player(form).URL;
				Click(form, "nextb");
				Assert.NotEqual(before, Player(form).URL);
				Assert.Equal(Path.GetFileNameWithoutExtension(Player(form).URL), Get<Label>(form, "title").Text);
			}
		}

		[Fact]
		public void VolumeSliderSetsTwiceItsValue()
		{
			using (Form1 form = Start())
			{
				TrackBar vol = Get<TrackBar>(form, "vol");
				vol.Value = 10;
				// Setting Value raises only ValueChanged, not Scroll, so OnScroll is called by
				// reflection. The handler sets the label and the player volume to twice the slider
				// value.
				typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vol, new object[] { EventArgs.Empty });
				Assert.Equal("20", Get<Label>(form, "vols").Text);
				Assert.Equal(20, Player(form).settings.volume);
			}
		}

		[Fact]
		public void SeekMovesThePlayerAndTheTickAdvancesAtTheEnd()
		{
			using (Form1 form = Start(Folder("end", 2, ("Short one", 0), ("Short two", 0))))
			{
				Choose(form, 0);
				string before = Player(form).URL;
				TrackBar seek = Get<TrackBar>(form, "seek");
				Assert.Equal(2, seek.Maximum);
				seek.Value = 1;
				// The seek takes effect on mouse up, so OnMouseUp is called directly; the 1.5
				// upper bound leaves room for the stub's clock to keep running.
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(seek, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
				Assert.InRange(Player(form).controls.currentPosition, 1, 1.5);
				DateTime limit = DateTime.Now.AddSeconds(5);
				// Pumping messages lets the form's timer fire. Once the stub's clock passes the
				// 2-second length, the player stops and the tick moves on, within the 5-second
				// limit.
				while (Player(form).URL == before && DateTime.Now < limit)
				{
					Application.DoEvents();
				}
				Assert.NotEqual(before, Player(form).URL);
			}
		}

		[Fact]
		public void ChangeRatingOpensExplorerOnThePlayingFileAndMovesOn()
		{
			using (Form1 form = Start(Folder("rate", 5, ("Rated one", 0), ("Rated two", 0))))
			{
				Click(form, "expopen");
				Assert.Equal("再生中のmp3またはm4aファイルがありません。", Status(form));
				Choose(form, 0);
				string before = Player(form).URL;
				Click(form, "expopen");
				Assert.Equal("", Status(form));
				Assert.NotEqual(before, Player(form).URL);
			}
		}
	}
}
