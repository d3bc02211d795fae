/*
 * Plays randomly chosen mp3 and m4a files from registered folders through the Windows Media Player
 * COM object, weighting each pick by the file's Explorer rating. Selecting a folder scans it
 * recursively, finds which Shell detail columns hold rating and title, fills playList and calls
 * playNext. playNext takes an index from decideNextIndex, and playmp3 starts playback and shows
 * the title and rating. A 250 ms timer drives the seek bar and advances when playback stops.
 * Folders, the selected folder and the volume are restored from settings in the constructor and
 * saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HRP
{
	/// <summary>
	/// Main player window.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// Shell column holding the rating, found again on each folder selection; -1 turns off
		/// rating-weighted choice and the rating display.
		/// </summary>
		private int detailRateIdx;
		/// <summary>
		/// Shell column holding the title; -1 makes playmp3 show the file name instead.
		/// </summary>
		private int detailTitleIdx;
		private System.ComponentModel.IContainer components;
		private ListBox folderListControl;
		private Button fadd;
		private Label title;
		private TrackBar vol;
		private Label vols;
		private TrackBar seek;
		private Label now;
		private Label all;
		private Button stopb;
		private Button nextb;
		private Label label5;
		private Label label8;
		private Button playb;
		private FolderBrowserDialog fdia;
		private Button fdel;
		private Label label3;
		private Label estis;
		private Label rate;
		private StatusStrip statusStrip1;
		private Button expopen;
		private Timer ptimer;
		private ToolStripStatusLabel status;
		private Label versionlabel;
		private Label bitrateLabel;
		private Button btSetting;
		private WMPLib.WindowsMediaPlayer player = new WMPLib.WindowsMediaPlayerClass();
		/// <summary>
		/// Candidate paths for the current folder; entries are removed while playing when the file
		/// is missing or its rating text is empty.
		/// </summary>
		private StringCollection playList = new StringCollection();
		/// <summary>
		/// Full folder paths, kept index-aligned with folderListControl.Items, which show only each
		/// folder's last name segment.
		/// </summary>
		private StringCollection folderList = new StringCollection();
		/// <summary>
		/// True while playing; playb_Click uses it to choose between pause and play.
		/// </summary>
		private bool playflag = false;
		/// <summary>
		/// Last URL started, so playNext can avoid playing the same file twice in a row.
		/// </summary>
		private string prevUrl = "";
		private List<string> pathList = new List<string>();
		private HRP.Properties.Settings settings = HRP.Properties.Settings.Default;
		/// <summary>
		/// Last selection handled by fl_SelectedIndexChanged; deleteFolder resets it to -1 so the
		/// next selection is never skipped as unchanged.
		/// </summary>
		private int folderListPrevIdx = -1;

		public Form1()
		{
			InitializeComponent();
			string versionText = "HRP ver. " + settings.VERSION;
			this.Text = versionText;
			versionlabel.Text = versionText;
			vol.Value = settings.volume;
			// The slider runs 0..50 and the player 0..100, so the value is doubled: 25 gives 50.
			int volume = vol.Value * 2;
			player.settings.volume = volume;
			vols.Text = volume.ToString();
			try
			{
				fdia.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
				// With no saved folders, the Music folder is registered and the saved selection is
				// not restored.
				if (settings.folders.Count == 0)
				{
					addFolder(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
					return;
				}
				for (int i = 0; i < settings.folders.Count; i++)
				{
					addFolder(settings.folders[i]);
				}
				// A saved index of -1 means nothing was selected; the saved folder is found again by
				// its path, since folders that no longer exist were skipped.
				if (settings.nowFolder >= 0)
				{
					// If the saved folder was skipped, IndexOf gives -1 and clears the selection;
					// setting a real index fires fl_SelectedIndexChanged, which starts playback.
					folderListControl.SelectedIndex = folderList.IndexOf(settings.folders[settings.nowFolder]);
				}
			}
			catch
			{
				status.Text = "問題が発生したため、初期化しました。";
			}
		}

		private static Shell32.Shell CreateShell()
		{
			return new Shell32.Shell();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// The location is bound to the MyLocation setting; if it lies off every working area,
			// the window is moved back on screen.
			if (!Screen.GetWorkingArea(this).IntersectsWith(this.Bounds))
			{
				DesktopLocation = new Point(100, 100);
			}
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// folders is saved from folderList, so this index lines up with it on the next start.
			settings.nowFolder = folderListControl.SelectedIndex;
			settings.folders = folderList;
			settings.volume = vol.Value;
			settings.Save();
		}

		private void fadd_Click(object sender, EventArgs e)
		{
			if (fdia.ShowDialog() == DialogResult.OK)
			{
				addFolder(fdia.SelectedPath);
			}
		}

		private void fdel_Click(object sender, EventArgs e)
		{
			if (folderListControl.SelectedItem == null)
			{
				return;
			}
			deleteFolder(folderListControl.SelectedIndex);
		}

		private void fl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (folderListControl.SelectedIndex == folderListPrevIdx)
			{
				return;
			}
			folderListPrevIdx = folderListControl.SelectedIndex;
			status.Text = "";
			if (folderListControl.SelectedIndex < 0)
			{
				return;
			}
			// A registered folder can disappear after registration.
			if (!Directory.Exists(folderList[folderListControl.SelectedIndex]))
			{
				status.Text = "指定されたフォルダは見つかりませんでした。";
				return;
			}
			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			pathList.Clear();
			string folder = folderList[folderListControl.SelectedIndex];
			try
			{
				// An UnauthorizedAccessException from any subfolder aborts the whole scan and is
				// caught below.
				addFiles(pathList, folder, "*.mp3");
				addFiles(pathList, folder, "*.m4a");
			}
			catch (UnauthorizedAccessException ex)
			{
				if (MessageBox.Show(this, "プレイリストの作成に失敗しました。\n" + ex.Message + "\n\nこのフォルダをリストから削除しますか？", "エラー", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					deleteFolder(folderListControl.SelectedIndex);
				}
				return;
			}
			if (pathList == null || pathList.Count == 0)
			{
				if (MessageBox.Show(this, "指定されたフォルダ以下にはmp3またはm4aファイルがありませんでした。\n\n\nこのフォルダをリストから削除しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					deleteFolder(folderListControl.SelectedIndex);
				}
				return;
			}
			// Column indexes come from the first file's folder only and are reused for every file.
			string firstDirectory = Path.GetDirectoryName(pathList[0]);
			Shell32.Folder shellFolder = CreateShell().NameSpace(firstDirectory);
			detailRateIdx = GetDetailIdx(shellFolder, "評価");
			detailTitleIdx = GetDetailIdx(shellFolder, "タイトル");
			// playList is replaced only after a successful scan, so a failed selection keeps the
			// previous list.
			playList.Clear();
			for (int i = 0; i < pathList.Count; i++)
			{
				playList.Add(pathList[i]);
			}
			Cursor.Current = previousCursor;
			playNext();
		}

		private void addFiles(List<string> listToAdd, string folder, string condition)
		{
			listToAdd.AddRange(Directory.GetFiles(folder, condition, SearchOption.AllDirectories));
		}

		private void addFolder(string f)
		{
			// Paths that do not exist are ignored; both lists are added to together to stay
			// aligned.
			if (Directory.Exists(f))
			{
				folderList.Add(f);
				string name = new DirectoryInfo(f).Name;
				folderListControl.Items.Add(name);
			}
		}

		private void deleteFolder(int idx)
		{
			folderList.RemoveAt(idx);
			folderListControl.Items.RemoveAt(idx);
			folderListPrevIdx = -1;
		}

		private int GetDetailIdx(Shell32.Folder folder, string name)
		{
			// Passing an empty item makes GetDetailsOf return column header names, so columns
			// 0..999 are searched for an exact header match.
			for (int i = 0; i < 1000; i++)
			{
				if (folder.GetDetailsOf("", i) == name)
				{
					return i;
				}
			}
			// The warning is shown, but -1 is still returned and callers treat it as "no column".
			MessageBox.Show("「" + name + "」タグのインデックスが見つかりません。\nこれは動作に影響を及ぼす場合があります。");
			return -1;
		}

		private void vol_Scroll(object sender, EventArgs e)
		{
			int volume = vol.Value * 2;
			vols.Text = volume.ToString();
			player.settings.volume = volume;
			status.Text = "";
		}

		private void stopb_Click(object sender, EventArgs e)
		{
			player.controls.stop();
			ptimer.Stop();
			playflag = false;
			playb.Image = HRP.Properties.Resources.play;
			status.Text = "";
			// The timer is stopped first, so nothing moves the thumb away from the start.
			seek.Value = seek.Minimum;
		}

		private void playb_Click(object sender, EventArgs e)
		{
			if (playflag)
			{
				player.controls.pause();
				ptimer.Stop();
				playflag = false;
				playb.Image = HRP.Properties.Resources.play;
				status.Text = "";
				return;
			}
			// With media loaded, play resumes it; without media, the user is asked to pick a
			// folder.
			if (player.currentMedia != null)
			{
				player.controls.play();
				ptimer.Start();
				playflag = true;
				playb.Image = HRP.Properties.Resources.brk;
				status.Text = "";
				return;
			}
			status.Text = "フォルダを選択してください。";
		}

		private void nextb_Click(object sender, EventArgs e)
		{
			playNext();
		}

		private void expopen_Click(object sender, EventArgs e)
		{
			if (player.currentMedia == null)
			{
				status.Text = "再生中のmp3またはm4aファイルがありません。";
				return;
			}
			// Explorer opens with the current file selected, and another track starts.
			Process.Start("EXPLORER.EXE", "/select,\"" + player.currentMedia.sourceURL + "\"");
			status.Text = "";
			playNext();
		}

		private void seek_MouseDown(object sender, MouseEventArgs e)
		{
			// Stopping the timer keeps ticks from moving the thumb while it is dragged.
			ptimer.Stop();
		}

		private void seek_MouseUp(object sender, MouseEventArgs e)
		{
			if (player.currentMedia != null)
			{
				ptimer.Start();
				// The seek value is in seconds, because doTicked sets Maximum to the duration in
				// seconds.
				player.controls.currentPosition = seek.Value;
			}
			status.Text = "";
		}

		private void btSetting_Click(object sender, EventArgs e)
		{
			SettingDialog dialog = new SettingDialog();
			dialog.ShowDialog(this);
		}

		private void fadd_MouseHover(object sender, EventArgs e)
		{
			status.Text = "再生するフォルダ（親）を選択します。";
		}

		private void fadd_MouseLeave(object sender, EventArgs e)
		{
			status.Text = "";
		}

		private void fdel_MouseHover(object sender, EventArgs e)
		{
			status.Text = "選択されているフォルダを一覧から削除します。";
		}

		private void fdel_MouseLeave(object sender, EventArgs e)
		{
			status.Text = "";
		}

		private void expopen_MouseHover(object sender, EventArgs e)
		{
			status.Text = "エクスプローラを起動します。プロパティ画面から評価を変更できます。";
		}

		private void expopen_MouseLeave(object sender, EventArgs e)
		{
			status.Text = "";
		}

		private void btSetting_MouseHover(object sender, EventArgs e)
		{
			status.Text = "設定画面を開きます。";
		}

		private void btSetting_MouseLeave(object sender, EventArgs e)
		{
			status.Text = "";
		}

		private int decideNextIndex()
		{
			Random random = new Random();
			int index = -1;
			while (true)
			{
				// Checked on every pass, because the loop can remove entries.
				if (playList.Count == 0)
				{
					return -1;
				}
				index = random.Next(playList.Count);
				if (settings.doTimespanDropout)
				{
					DateTime created = File.GetCreationTime(playList[index]);
					TimeSpan age = DateTime.Now - created;
					// A file is kept when random.Next(200) is at most 200/(days+1)+1, with integer
					// division. At 0 days the threshold is 201, so it is always kept; at 1 day it
					// is 101, a 102/200 chance; at 200 days or more it is 1, a 2/200 chance.
					if (200 / (age.Days + 1) + 1 < random.Next(200))
					{
						continue;
					}
				}
				if (detailRateIdx < 0)
				{
					status.Text = "ID3タグが見つからないため、評価による選曲ができません。";
					return index;
				}
				string directory = Path.GetDirectoryName(playList[index]);
				string fileName = Path.GetFileName(playList[index]);
				Shell32.Folder shellFolder = CreateShell().NameSpace(directory);
				Shell32.FolderItem item = shellFolder.ParseName(fileName);
				string rating = shellFolder.GetDetailsOf(item, detailRateIdx);
				// Files with an empty rating are dropped for the rest of this folder's session.
				if (rating.Equals(string.Empty))
				{
					playList.RemoveAt(index);
					continue;
				}
				int maxRate = Utilities.Max<int>(new int[] { settings.RATE0, settings.RATE1, settings.RATE2, settings.RATE3, settings.RATE4, settings.RATE5 });
				int rateValue;
				// Only the first character is read; anything other than '1'..'5' uses the RATE0
				// weight.
				switch (rating[0])
				{
					case '1':
						rateValue = settings.RATE1;
						break;
					case '2':
						rateValue = settings.RATE2;
						break;
					case '3':
						rateValue = settings.RATE3;
						break;
					case '4':
						rateValue = settings.RATE4;
						break;
					case '5':
						rateValue = settings.RATE5;
						break;
					default:
						rateValue = settings.RATE0;
						break;
				}
				// When returnTrueProbability rejects the pick, the loop draws again.
				if (Utilities.returnTrueProbability(rateValue, maxRate))
				{
					return index;
				}
			}
		}

		private void playNext()
		{
			int index = decideNextIndex();
			if (index < 0)
			{
				status.Text = "mp3またはm4aファイルが見つかりませんでした。";
				return;
			}
			string url = playList[index];
			// A repeat is redrawn. With a single entry, prevUrl is cleared so that file can play
			// again.
			if (url == prevUrl)
			{
				if (playList.Count == 1)
				{
					prevUrl = "";
					playNext();
					return;
				}
				System.Threading.Thread.Sleep(10);
				playNext();
				return;
			}
			if (File.Exists(url))
			{
				playmp3(url);
				return;
			}
			// Missing files are removed and another is drawn, until a file plays or the list is
			// empty.
			playList.RemoveAt(index);
			playNext();
		}

		private void ptimer_Tick(object sender, EventArgs e)
		{
			doTicked();
		}

		private void doTicked()
		{
			seek.Maximum = (int)player.currentMedia.duration;
			all.Text = player.currentMedia.durationString;
			// A TrackBar throws if Value exceeds Maximum, so the position is copied only while it
			// is below the duration.
			if ((int)player.controls.currentPosition < seek.Maximum)
			{
				seek.Value = (int)player.controls.currentPosition;
				now.Text = player.controls.currentPositionString;
			}
			// The end of a track leaves the player stopped, which starts the next one; stopb_Click
			// stops the timer, so a manual stop is not followed.
			if (player.playState == WMPLib.WMPPlayState.wmppsStopped)
			{
				playNext();
			}
		}

		private void playmp3(string url)
		{
			player.URL = url;
			prevUrl = url;
			ptimer.Start();
			// Ticks once immediately, so the time labels refresh without waiting 250 ms.
			doTicked();
			playflag = true;
			playb.Image = HRP.Properties.Resources.brk;
			status.Text = "";
			string directory = Path.GetDirectoryName(url);
			string fileName = Path.GetFileName(url);
			Shell32.Folder shellFolder = CreateShell().NameSpace(directory);
			Shell32.FolderItem item = shellFolder.ParseName(fileName);
			string titleText;
			if (detailTitleIdx < 0)
			{
				titleText = Path.GetFileNameWithoutExtension(url);
			}
			else
			{
				string detailTitle = shellFolder.GetDetailsOf(item, detailTitleIdx);
				// Titles shorter than four characters, or starting with the four characters shown,
				// fall back to the file name; the length test also keeps Substring(0, 4) in range.
				if (detailTitle.Length <= 3 || detailTitle.Substring(0, 4) == "トラック")
				{
					titleText = Path.GetFileNameWithoutExtension(url);
				}
				else
				{
					titleText = detailTitle;
				}
			}
			title.Text = titleText;
			this.Text = titleText + " - HRP";
			if (detailRateIdx >= 0)
			{
				// Shows the rating digit and its weight, then returns; any other first character
				// falls through to the no-rating text and RATE0.
				switch (shellFolder.GetDetailsOf(item, detailRateIdx)[0])
				{
					case '1':
						estis.Text = "1";
						rate.Text = settings.RATE1.ToString();
						return;
					case '2':
						estis.Text = "2";
						rate.Text = settings.RATE2.ToString();
						return;
					case '3':
						estis.Text = "3";
						rate.Text = settings.RATE3.ToString();
						return;
					case '4':
						estis.Text = "4";
						rate.Text = settings.RATE4.ToString();
						return;
					case '5':
						estis.Text = "5";
						rate.Text = settings.RATE5.ToString();
						return;
				}
				estis.Text = "なし";
				rate.Text = settings.RATE0.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires every event handler; the window Location is bound to the
		/// MyLocation setting and updated as it changes, and Form1_FormClosing saves it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			folderListControl = new ListBox();
			fadd = new Button();
			title = new Label();
			vol = new TrackBar();
			vols = new Label();
			seek = new TrackBar();
			now = new Label();
			all = new Label();
			label5 = new Label();
			label8 = new Label();
			fdia = new FolderBrowserDialog();
			fdel = new Button();
			label3 = new Label();
			estis = new Label();
			rate = new Label();
			statusStrip1 = new StatusStrip();
			status = new ToolStripStatusLabel();
			ptimer = new Timer(components);
			versionlabel = new Label();
			bitrateLabel = new Label();
			btSetting = new Button();
			expopen = new Button();
			playb = new Button();
			nextb = new Button();
			stopb = new Button();
			((System.ComponentModel.ISupportInitialize)vol).BeginInit();
			((System.ComponentModel.ISupportInitialize)seek).BeginInit();
			statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// folderListControl
			// 
			folderListControl.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			folderListControl.FormattingEnabled = true;
			folderListControl.ItemHeight = 18;
			folderListControl.Location = new Point(12, 12);
			folderListControl.Name = "folderListControl";
			folderListControl.RightToLeft = RightToLeft.No;
			folderListControl.Size = new Size(120, 148);
			folderListControl.TabIndex = 1;
			folderListControl.SelectedIndexChanged += new EventHandler(fl_SelectedIndexChanged);
			// 
			// fadd
			// 
			fadd.Location = new Point(12, 166);
			fadd.Name = "fadd";
			fadd.Size = new Size(75, 23);
			fadd.TabIndex = 10;
			fadd.Text = "フォルダ登録";
			fadd.UseVisualStyleBackColor = true;
			fadd.Click += new EventHandler(fadd_Click);
			fadd.MouseLeave += new EventHandler(fadd_MouseLeave);
			fadd.MouseHover += new EventHandler(fadd_MouseHover);
			// 
			// title
			// 
			title.AutoSize = true;
			title.Font = new Font("メイリオ", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			title.Location = new Point(138, 12);
			title.MaximumSize = new Size(240, 24);
			title.Name = "title";
			title.Size = new Size(17, 24);
			title.TabIndex = 2;
			title.Text = "-";
			// 
			// vol
			// 
			vol.Location = new Point(386, 12);
			vol.Maximum = 50;
			vol.Name = "vol";
			vol.Orientation = Orientation.Vertical;
			vol.Size = new Size(45, 165);
			vol.TabIndex = 90;
			vol.TickStyle = TickStyle.Both;
			vol.Value = 25;
			vol.Scroll += new EventHandler(vol_Scroll);
			// 
			// vols
			// 
			vols.AutoSize = true;
			vols.Location = new Point(398, 171);
			vols.Name = "vols";
			vols.RightToLeft = RightToLeft.No;
			vols.Size = new Size(17, 12);
			vols.TabIndex = 5;
			vols.Text = "50";
			// 
			// seek
			// 
			seek.BackColor = SystemColors.Control;
			seek.Cursor = Cursors.Default;
			seek.Location = new Point(138, 82);
			seek.Maximum = 255;
			seek.Name = "seek";
			seek.Size = new Size(243, 45);
			seek.TabIndex = 40;
			seek.TickStyle = TickStyle.None;
			seek.MouseDown += new MouseEventHandler(seek_MouseDown);
			seek.MouseUp += new MouseEventHandler(seek_MouseUp);
			// 
			// now
			// 
			now.AutoSize = true;
			now.Location = new Point(292, 103);
			now.Name = "now";
			now.Size = new Size(31, 12);
			now.TabIndex = 7;
			now.Text = "--:--";
			// 
			// all
			// 
			all.AutoSize = true;
			all.Location = new Point(346, 103);
			all.Name = "all";
			all.Size = new Size(31, 12);
			all.TabIndex = 8;
			all.Text = "--:--";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(329, 103);
			label5.Name = "label5";
			label5.Size = new Size(11, 12);
			label5.TabIndex = 13;
			label5.Text = "/";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(140, 46);
			label8.Name = "label8";
			label8.Size = new Size(35, 12);
			label8.TabIndex = 16;
			label8.Text = "評価：";
			// 
			// fdia
			// 
			fdia.Description = "プレイリスト作成に使用する親フォルダを選択してください。";
			fdia.ShowNewFolderButton = false;
			// 
			// fdel
			// 
			fdel.Location = new Point(93, 166);
			fdel.Name = "fdel";
			fdel.Size = new Size(39, 23);
			fdel.TabIndex = 20;
			fdel.Text = "削除";
			fdel.UseVisualStyleBackColor = true;
			fdel.Click += new EventHandler(fdel_Click);
			fdel.MouseLeave += new EventHandler(fdel_MouseLeave);
			fdel.MouseHover += new EventHandler(fdel_MouseHover);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(140, 60);
			label3.Name = "label3";
			label3.Size = new Size(59, 12);
			label3.TabIndex = 23;
			label3.Text = "再生比率：";
			// 
			// estis
			// 
			estis.AutoSize = true;
			estis.Location = new Point(203, 46);
			estis.Name = "estis";
			estis.Size = new Size(11, 12);
			estis.TabIndex = 24;
			estis.Text = "-";
			// 
			// rate
			// 
			rate.AutoSize = true;
			rate.Location = new Point(203, 60);
			rate.Name = "rate";
			rate.Size = new Size(11, 12);
			rate.TabIndex = 25;
			rate.Text = "-";
			// 
			// statusStrip1
			// 
			statusStrip1.Items.AddRange(new ToolStripItem[] { status });
			statusStrip1.Location = new Point(0, 196);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new Size(443, 23);
			statusStrip1.SizingGrip = false;
			statusStrip1.TabIndex = 29;
			statusStrip1.Text = "statusStrip1";
			// 
			// status
			// 
			status.Name = "status";
			status.Size = new Size(428, 18);
			status.Spring = true;
			status.Text = "フォルダを選択してください。";
			status.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// ptimer
			// 
			ptimer.Interval = 250;
			ptimer.Tick += new EventHandler(ptimer_Tick);
			// 
			// versionlabel
			// 
			versionlabel.AutoSize = true;
			versionlabel.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			versionlabel.Location = new Point(372, 0);
			versionlabel.Name = "versionlabel";
			versionlabel.Size = new Size(71, 11);
			versionlabel.TabIndex = 92;
			versionlabel.Text = "HRP Ver. 1.00";
			// 
			// bitrateLabel
			// 
			bitrateLabel.AutoSize = true;
			bitrateLabel.Location = new Point(323, 171);
			bitrateLabel.Name = "bitrateLabel";
			bitrateLabel.Size = new Size(0, 12);
			bitrateLabel.TabIndex = 93;
			// 
			// btSetting
			// 
			btSetting.Image = HRP.Properties.Resources.setting24;
			btSetting.Location = new Point(345, 40);
			btSetting.Name = "btSetting";
			btSetting.Size = new Size(32, 32);
			btSetting.TabIndex = 94;
			btSetting.UseVisualStyleBackColor = true;
			btSetting.Click += new EventHandler(btSetting_Click);
			btSetting.MouseLeave += new EventHandler(btSetting_MouseLeave);
			btSetting.MouseHover += new EventHandler(btSetting_MouseHover);
			// 
			// expopen
			// 
			expopen.Image = HRP.Properties.Resources.nextplus;
			expopen.ImageAlign = ContentAlignment.MiddleLeft;
			expopen.Location = new Point(249, 45);
			expopen.Name = "expopen";
			expopen.Size = new Size(91, 23);
			expopen.TabIndex = 30;
			expopen.Text = "\u3000\u3000評価を変更";
			expopen.UseVisualStyleBackColor = true;
			expopen.Click += new EventHandler(expopen_Click);
			expopen.MouseLeave += new EventHandler(expopen_MouseLeave);
			expopen.MouseHover += new EventHandler(expopen_MouseHover);
			// 
			// playb
			// 
			playb.Font = new Font("MS UI Gothic", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			playb.Image = (Image)resources.GetObject("playb.Image");
			playb.Location = new Point(186, 114);
			playb.Name = "playb";
			playb.Size = new Size(75, 75);
			playb.TabIndex = 60;
			playb.UseVisualStyleBackColor = true;
			playb.Click += new EventHandler(playb_Click);
			// 
			// nextb
			// 
			nextb.Image = (Image)resources.GetObject("nextb.Image");
			nextb.Location = new Point(267, 133);
			nextb.Name = "nextb";
			nextb.Size = new Size(38, 38);
			nextb.TabIndex = 70;
			nextb.UseVisualStyleBackColor = true;
			nextb.Click += new EventHandler(nextb_Click);
			// 
			// stopb
			// 
			stopb.Image = (Image)resources.GetObject("stopb.Image");
			stopb.Location = new Point(142, 133);
			stopb.Name = "stopb";
			stopb.Size = new Size(38, 38);
			stopb.TabIndex = 50;
			stopb.UseVisualStyleBackColor = true;
			stopb.Click += new EventHandler(stopb_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(443, 219);
			this.Controls.Add(btSetting);
			this.Controls.Add(bitrateLabel);
			this.Controls.Add(versionlabel);
			this.Controls.Add(expopen);
			this.Controls.Add(statusStrip1);
			this.Controls.Add(rate);
			this.Controls.Add(estis);
			this.Controls.Add(label3);
			this.Controls.Add(fdel);
			this.Controls.Add(playb);
			this.Controls.Add(label8);
			this.Controls.Add(label5);
			this.Controls.Add(nextb);
			this.Controls.Add(stopb);
			this.Controls.Add(all);
			this.Controls.Add(now);
			this.Controls.Add(seek);
			this.Controls.Add(vols);
			this.Controls.Add(vol);
			this.Controls.Add(title);
			this.Controls.Add(fadd);
			this.Controls.Add(folderListControl);
			this.DataBindings.Add(new Binding("Location", HRP.Properties.Settings.Default, "MyLocation", true, DataSourceUpdateMode.OnPropertyChanged));
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Location = HRP.Properties.Settings.Default.MyLocation;
			MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "HRP";
			FormClosing += new FormClosingEventHandler(Form1_FormClosing);
			Load += new EventHandler(Form1_Load);
			((System.ComponentModel.ISupportInitialize)vol).EndInit();
			((System.ComponentModel.ISupportInitialize)seek).EndInit();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
