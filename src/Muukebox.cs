/*
 * Runs a small borderless audio player around an embedded Windows Media Player control. It plays
 * local files or ASX playlists and hands off to a separate station window (SR) for simulcast
 * streams. Load restores window positions, flags, volume, and the last playlist and index from the
 * current user's registry, and reads the two history files; FormClosing writes them back through
 * My_SetReg. Files arrive from the command line, drag-drop, the open dialog or the history menu,
 * and all of them go through OpenPlayFile, which rebuilds the player's playlist together with the
 * parallel aryTitle and aryFile lists. Play-state events drive the buttons, title and tray icon,
 * while gbSimul decides whether keys and buttons act on the file playlist or on SR.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Linq;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using WMPLib;
using AxWMPLib;

namespace Muukebox
{
    public partial class Muukebox : Form
    {
        /// <summary>
        /// Only builds the designer controls; the child windows, registry state and histories are
        /// set up later in muukebox_Load.
        /// </summary>
        public Muukebox()
        {
            InitializeComponent();
        }

        //ファイル名などの情報を一時退避させる場所
        private string sMyRegKey = @"Software\CyteVex\Muukebox";

        private struct RESTART
        {
            /// <summary>
            /// Path that ReStart hands to OpenPlayFile; null skips reopening.
            /// </summary>
            public string playlist;
            /// <summary>
            /// Zero-based track index, which ReStart reaches by calling next() this many times; -1
            /// means GetListIndex found no matching item.
            /// </summary>
            public int    pos;
        }

        // 曲名を保持
        public System.Collections.ArrayList aryTitle = new System.Collections.ArrayList();
        // ファイル名を保持
        private System.Collections.ArrayList aryFile = new System.Collections.ArrayList();
        // サイマルラジオの履歴
        public System.Collections.ArrayList arySimulHist = new System.Collections.ArrayList();
        // 再生した履歴
        private System.Collections.ArrayList aryPlayHist = new System.Collections.ArrayList();
        // 一時ファイル
        private string TEMP_DATA = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"CyteVex\Muukebox\MyPlayList.asx");
        // タイトルバーに表示されるメッセージ
        public string gsTitle = "Muukebox";
        // 再生ファイル
        private string gsFile = "";
        // ツールチップ
        private ToolTip toolTipX = new ToolTip();
        /// <summary>
        /// Updated when a playlist is opened or a file track starts playing, so it names the file
        /// list to return to after simulcast mode ends.
        /// </summary>
        private RESTART gReStart ;
        // 動かないように設定
        public bool gbNoMove = true;
        // サイマルかどうか
        public bool gbSimul = false;
        // 自動Playかどうか
        public bool gbAutoPlay = false;
        // サイマルラジオの履歴
        private string SIMUL_HIST = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"CyteVex\Muukebox\SimulHist.dat");
        // 再生履歴
        private string PLAY_HIST = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"CyteVex\Muukebox\PlayHist.dat");
        // 前回の音量
        private string PLAY_VOL = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"CyteVex\Muukebox\PlayVol.dat");
        /// <summary>
        /// Resource manager for the form's own resources; the tray icons set in this file come from
        /// Properties.Resources instead.
        /// </summary>
        public System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Muukebox));

        /// <summary>
        /// One-shot timer started by ReStart and on media end; its handler either refreshes the
        /// title or replays, depending on gbRepeat.
        /// </summary>
        System.Timers.Timer startupTimer;
        
        /// <summary>
        /// Volume window; its trackBar1 holds the value that setVolume and the arrow keys change.
        /// </summary>
        volume Vol;
        /// <summary>
        /// Simulcast station window, created hidden in Load; its btnStation texts and area ranges
        /// are read to build the region menus.
        /// </summary>
        public Simul SR;

        // 引数の数
        private int giArgs;
        // マウス座標
        private Point gMousePoint;
        // ボリューム
        private int gValue;
        /// <summary>
        /// Upper bound for the Up arrow key; the Down key stops at 0.
        /// </summary>
        private const int VALUE_MAX = 100;
        /// <summary>
        /// Count of fixed items in contextMenuStrip1 (playlist, settings, exit). Anything above
        /// them was inserted by the Opening handler and is removed there first.
        /// </summary>
        private const int MENU_ITEM = 3;

        /// <summary>
        /// Number of station areas; areas 0 to 11 map to the fixed region menus and the rest go to
        /// 拡張ToolStripMenuItem in the switch in Load.
        /// </summary>
        private const int AREA = 13;

        // 位置を自動設定
        private bool gbAutoFit = true;
        // キー操作した"とき"に音量ツールの表示あり/なし
        private bool gbDispVolume = true;


        // エンドレスの有無
        private bool gbEndless = false;
        /// <summary>
        /// Set on media end when endless play is on, so the timer handler calls play() instead of
        /// refreshing the title; ReStart clears it.
        /// </summary>
        private bool gbRepeat = false;

        // プレイリスト以外でも再生履歴
        private bool gbAllFileHist = false;

        // 最前面に表示
        private bool gbTopMost = false;

        /// <summary>
        /// Order matters here: Vol and SR are created and shown before the registry positions are
        /// applied to them, before setVolume touches Vol.trackBar1, and before SR.aryUrl and SR's
        /// station buttons are read for the resume check and the region menus.
        /// </summary>
        private void muukebox_Load(object sender, EventArgs e)
        {
            // フォームタイトル
            string ProductName    = Application.ProductName;  //製品名
            string ProductVersion = Application.ProductVersion;  //バージョン情報
            string[] aryString = ProductVersion.Split(new char[] { '.' });
            gsTitle = ProductName + " Ver." + aryString[0] + "." + aryString[1] + aryString[2];
            notifyIcon1.Text  = gsTitle;
            lblTitle.Text     = gsTitle;
            axWindowsMediaPlayer1.currentPlaylist.name = gsTitle;

			// マウス
			lblTitle.MouseDown += this.Muukebox_MouseDown;
			// The title label covers part of the form, so it forwards its mouse events to the same
			// drag handlers; both events then carry label-relative coordinates, which keeps the
			// drag offset consistent.
			lblTitle.MouseMove += this.Muukebox_MouseMove;


            // ツールチップ
            toolTipX.SetToolTip(btnPlay,   "再生");
            toolTipX.SetToolTip(btnPause,  "一時停止");
            toolTipX.SetToolTip(btnStop,   "停止");
            toolTipX.SetToolTip(btnPrev,   "前へ");
            toolTipX.SetToolTip(btnNext,   "次へ");
            toolTipX.SetToolTip(btnOpen,   "ファイル選択");
            toolTipX.SetToolTip(btnSimul,  "サイマルラジオ");
            toolTipX.SetToolTip(btnVolume, "音量調整");
            toolTipX.SetToolTip(btnExit,   "終了");
            // Balloon style plus ShowAlways lets the tips appear even while the borderless form is
            // not the active window.
            toolTipX.IsBalloon  = true;
            toolTipX.ShowAlways = true;


            // 自動起動のタイマー
            startupTimer = new System.Timers.Timer();				// タイマーのインスタンスを生成する。
			startupTimer.Enabled = true;							// タイマーを有効にする
			// Enabling and then stopping leaves the timer ready but not counting; it counts only
			// after ReStart or the media-ended branch calls Start.
			startupTimer.Stop() ;									// いったん停止する
			startupTimer.AutoReset = false;							// 処理を一度実行したら、自動的に停止する
			startupTimer.Interval = 2000;							// タイマーの実行間隔
			// Elapsed goes to On_startupTimerEvent, which touches lblTitle and the player; the
			// SynchronizingObject set below raises it on the form's UI thread.
			startupTimer.Elapsed += new ElapsedEventHandler(On_startupTimerEvent);
			startupTimer.SynchronizingObject = this;				// 呼出先が、UIオブジェクトにアクセスするための設定

            // ボリューム画面
            Vol = new volume();
            // Owned windows stay above the main form and are minimized and closed along with it.
            Vol.Owner = this;

            // サイマルラジオ
            SR = new Simul();
            SR.Owner = this;

            // CreateSubKey opens the key or creates it on first run, so each GetValue below falls
            // back to its default argument for a missing value. The int casts expect DWORD values,
            // which SetValue stores for the int arguments in My_SetReg.
            RegistryKey objSubKey = Registry.CurrentUser.CreateSubKey(sMyRegKey);
            
            this.Left        =         (int)objSubKey.GetValue("Left", this.Left);          

            this.Top    =         (int)objSubKey.GetValue("Top", this.Top);      
            this.StartPosition = FormStartPosition.Manual;    // 読み込んだ位置のまま表示する
            // With no stored volume, the player control's current volume is the default.
            gValue               =         (int)objSubKey.GetValue("Volume", axWindowsMediaPlayer1.settings.volume);       
            
            gsFile       =      (string)objSubKey.GetValue("PlayFile", "");       
            // PlayIndex pairs with PlayFile and is used below only when PlayFile is non-empty.
            int iReStart = (int)objSubKey.GetValue("PlayIndex", 0);   
            
            // Flags are stored as 1 or 0; any other stored number reads as false.
            gbAutoPlay   = ((int)objSubKey.GetValue("AutoPlay", gbAutoPlay ? 1 : 0)      == 1 ? true : false);
            gbNoMove         = ((int)objSubKey.GetValue("NoMove", gbNoMove ? 1 : 0)          == 1 ? true : false);

            Vol.Left            =         (int)objSubKey.GetValue("Volume_Left", Vol.Left);   
            Vol.Top             =         (int)objSubKey.GetValue("Volume_Top", Vol.Top);    

            SR.Left             =         (int)objSubKey.GetValue("Simul_Left", SR.Left);    
            SR.Top              =         (int)objSubKey.GetValue("Simul_Top", SR.Top);     
            
            gbAutoFit        = ((int)objSubKey.GetValue("AutoFit", gbAutoFit ? 1 : 0)         == 1 ? true : false);
            gbDispVolume        = ((int)objSubKey.GetValue("DispVolume", gbDispVolume ? 1 : 0)         == 1 ? true : false);
            gbEndless        = ((int)objSubKey.GetValue("Endless", gbEndless ? 1 : 0)         == 1 ? true : false);
            gbAllFileHist    = ((int)objSubKey.GetValue("AllFileHist", gbAllFileHist ? 1 : 0)     == 1 ? true : false);
            gbTopMost        = ((int)objSubKey.GetValue("TopMost", gbTopMost ? 1 : 0)         == 1 ? true : false);
            TopMost = gbTopMost;
            objSubKey.Close();
            
            // 音量調整画面
            Vol.Show();
            // Showing the window and hiding it at once creates it and its controls, so trackBar1
            // can take the restored volume while the window stays out of sight.
            setVolume(gValue);
			Vol.Visible = false;

            // 空のサイマルラジオ画面を生成する
            SR.Show();
            // Same show-then-hide step for the station window, which stays hidden until btnSimul
            // shows it.
            SR.Visible = false;

            // 位置固定
            Modify_Cursor(gbNoMove);

            // カーソル操作中
            foreach (Control cnt in this.Controls)
            {
                // Each child control gets an explicit default arrow, so only the form's own
                // background shows the move cursor set by Modify_Cursor; an unset child cursor
                // would follow its parent.
                cnt.Cursor = Cursors.Default;
            }

            // データのフォルダー
            Directory.CreateDirectory(Path.GetDirectoryName(SIMUL_HIST));

            // サイマルラジオ
            // 再生履歴
            try
            {
                // Both history files are Shift_JIS text with one entry per '\n', the same layout
                // FormClosing writes. The simulcast list is taken as is, so an empty file adds one
                // empty string, which contextMenuStrip1_Opening skips.
                StreamReader objReader = new StreamReader(SIMUL_HIST, Encoding.GetEncoding("Shift_JIS"));
                string strLine = objReader.ReadToEnd();
                objReader.Close();

                string[] strArray = strLine.Split(new char[] { '\n' });
                arySimulHist.AddRange(strArray);

                // 再生履歴
                StreamReader objReader2 = new StreamReader(PLAY_HIST, Encoding.GetEncoding("Shift_JIS"));
                string strLine2 = objReader2.ReadToEnd();
                // The empty check keeps an empty play-history file from adding a blank entry.
                if (strLine2 != "")
                {
                    string[] strArray2 = strLine2.Split(new char[] { '\n' });
                    aryPlayHist.AddRange(strArray2);
                }
                objReader2.Close();
            } 
            catch (System.IO.FileNotFoundException)
		    {
                    // A missing file leaves the history not yet read empty; FormClosing creates
                    // the files.
                    ;
		    }

            // プレイリストの引数
            string[] args = System.Environment.GetCommandLineArgs();
            // args[0] is the program path, so a count above one means a file was passed on the
            // command line.
            giArgs = args.Length;
            
            // Single-slot array for OpenPlayFile; the placeholder is overwritten before use.
            String[] strArray1 = { "xxx" };

            // プレイリストの引数
            if (giArgs > 1)
            {
                strArray1[0] = args[1];
                OpenPlayFile(strArray1);
                axWindowsMediaPlayer1.Ctlcontrols.play();
                // Stopping the timer skips the delayed title refresh. In this case the
                // command-line file replaces the stored playlist, which is not reopened.
                startupTimer.Stop();

                // Only the first argument is used and recorded in the play history.
                SetPlayHist(args[1]);
            }

            // プレイリスト
            else if (gsFile != "" && gsFile != null)
            {
                // Restore path: the stored PlayFile is either "@SIMUL" or a playlist path.
                gReStart.playlist = gsFile;
                gReStart.pos = iReStart;
                if (gsFile == "@SIMUL")
                {
                    // A stored station index past the end of SR.aryUrl turns auto-play off, so
                    // Muukebox_Shown does not start that station.
                    if (SR.aryUrl.Count <= iReStart)
                    {
                        gbAutoPlay = false;
                    }
                }
                else
                {
                    // Reopens the stored file and steps to the stored index; play() is called only
                    // if AutoPlay was saved as 1.
                    ReStart();
                }
                if (gbAutoPlay)
                {
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                    startupTimer.Stop();
                }
            }

			// ボリュームを設定
			setVolume(gValue);

            // サイマルラジオの追加
            for (int area = 0; area < AREA; area++) //  地域分ループ
            {
                // Items are built per area from the station buttons between SR.giSA_First and
                // SR.giSA_Last, inclusive. A range of 5 to 9 gives five slots, and slots whose
                // button text is empty stay null.
                ToolStripMenuItem[] items = new ToolStripMenuItem[SR.giSA_Last[area] - SR.giSA_First[area] + 1];

                for (int j = SR.giSA_First[area]; j <= SR.giSA_Last[area]; j++)
                {
                    string sTitle = SR.btnStation[j].Text;
                    if (sTitle != "")
                    {
                        int index = j - SR.giSA_First[area];

                        items[index] = new ToolStripMenuItem();

                        // The name holds the absolute station index j (index plus the area's first
                        // index), which contextMenu_SimulOnly parses back and passes to SR.play.
                        items[index].Name = (index + SR.giSA_First[area]).ToString();

                        String[] aryTitlePart = sTitle.Split(new char[] { ',' });
                        int iZenkaku = aryTitlePart[0].IndexOf('　');
                        items[index].Text = aryTitlePart[0].Substring(iZenkaku + 1);
                        items[index].Click += new EventHandler(this.contextMenu_SimulOnly);
                    }

                }
                items = Array.FindAll(items, item => item != null);     // 題名の空いた枠は除く

                // Areas 0 to 11 go to the fixed region items in order; with AREA at 13, only area
                // 12 reaches the default branch.
                switch (area)
                {
                    case 0:
                        this.北海道ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 1:
                        this.東北ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 2:
                        this.信越ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 3:
                        this.関東ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 4:
                        this.東海ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 5:
                        this.北陸ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 6:
                        this.近畿ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 7:
                        this.中国ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 8:
                        this.四国ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 9:
                        this.九州ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 10:
                        this.沖縄ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    case 11:
                        this.楽天ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;
                    default:
                        this.拡張ToolStripMenuItem.DropDownItems.AddRange(items);
                        break;

                }
            }
            // The extra-stations menu is enabled only when SR reports user data.
            拡張ToolStripMenuItem.Enabled = SR.gbUserData;
        }

		/// <summary>
		/// Sets the volume only through Vol.trackBar1. TrackBar throws ArgumentOutOfRangeException
		/// for a value outside its Minimum to Maximum range, so a stored Volume must fit that
		/// range.
		/// </summary>
		public void setVolume(int vol)
		{
			Vol.trackBar1.Value = vol;
		}

		/// <summary>
		/// Runs after Load, once the form is on screen. A restored simulcast is started here: it
		/// switches to simulcast mode the same way simul_on does on first use, then plays the
		/// stored station index.
		/// </summary>
		private void Muukebox_Shown(object sender, EventArgs e)
        {
            lblDummy.Focus();
            if (gsFile == "@SIMUL" && gbAutoPlay)
            {
                SR.btnClose.Visible = true;
                btnPlay.Visible = true;
                btnPause.Visible = false;
                gbSimul = true;
                SR.play(gReStart.pos);
                SR.Focus();
            }
        }

        /// <summary>
        /// Reloads gReStart.playlist and seeks to gReStart.pos; it is called from Load and from
        /// simul_off and does not call play() itself. It also starts the one-shot timer with
        /// gbRepeat cleared, so about two seconds later the label shows the playlist name.
        /// </summary>
        public void ReStart()
        {
            String[] strArray = { gReStart.playlist };
            if (strArray[0] != null)
            {
                OpenPlayFile(strArray);
            }

            gbRepeat = false;
            startupTimer.Start() ;	// カウントを開始する。
            // Seeking works by stepping: for pos 3, next() runs three times, from the first item
            // to the fourth.
            for (int i = 0; i < gReStart.pos; i++)
            {
                axWindowsMediaPlayer1.Ctlcontrols.next();
            }

        }


        // マウスのドロップを許可する
        private void muukebox_DragDrop(object sender, DragEventArgs e)
        {
            // ドロップされたのがファイルかどうか調べる
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {



                System.Collections.ArrayList arrayFile = new System.Collections.ArrayList();
                // ドロップされたすべてのファイル名を取得する
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string filename in filenames)
                {
                    // Regular files are taken as dropped; any other path is treated as a folder,
                    // and every file under it, at any depth, is added. OpenPlayFile later drops
                    // names with extensions it does not play.
                    if (File.Exists(filename))
                    {
                        arrayFile.Add(filename);
                    }
                    else
                    {
                        string[] filenames2 = Directory.GetFiles(filename, "*", SearchOption.AllDirectories);
                        for (int i = 0; i < filenames2.Length; i++)
                        {
                            arrayFile.Add(filenames2[i]);
                        }
                    }

                }
                // The ArrayList is copied into a string array because OpenPlayFile sorts and walks
                // a string[].
                string[] filenames3 = new string[arrayFile.Count];
                for (int i = 0; i < arrayFile.Count; i++)
                {
                    filenames3[i] = (string)arrayFile[i];
                }
                if (filenames3.Length == 0) return;     // 空のフォルダーなら何もしない



                // Leaving simulcast mode: click SR's close button if its window is shown,
                // otherwise stop SR directly. Clearing gbSimul then makes keys and buttons act on
                // the file playlist again.
                if (gbSimul)
                {
                    if (SR.Visible)
                    {
                        SR.btnClose.PerformClick();
                    }
                    else
                    {
                        SR.stop();
                    }
                    gbSimul = false;
                }
                else
                {
                    // Outside simulcast mode, the simulcast play and stop buttons and the station
                    // window are just hidden.
                    btnPlaySimul.Visible = false;
                    btnStopSimul.Visible = false;
                    if (SR.Visible)
                    {
                        SR.Visible = false;
                    }
                }

                OpenPlayFile(filenames3);
                axWindowsMediaPlayer1.Ctlcontrols.play();
                // Only the first file is offered to the play history, and SetPlayHist keeps it
                // only for ASX paths unless all-file history is on.
                SetPlayHist(filenames3[0]);
            }
        }

        /// <summary>
        /// Every drag is accepted with the copy effect; DragDrop ignores data that is not a file
        /// drop.
        /// </summary>
        private void muukebox_DragEnter(object sender, DragEventArgs e)
        {
            // コピーできるデータ(ファイル)だったら、カーソルを変更する
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Replaces the player's playlist with the given files and rebuilds aryTitle and aryFile in
        /// step with it, so index i in both lists describes playlist item i; DispTitle,
        /// MakePlayList and the context menu rely on that. The input is sorted first, and only
        /// .asx, .wav, .wma, .mp3 and .m4a names, in any letter case, are used.
        /// </summary>
        private void OpenPlayFile(string[] Files)
        {
            // ダミーの曲
            axWindowsMediaPlayer1.URL = "dummy.wav";
            // プレイリストのクリアー
            axWindowsMediaPlayer1.currentPlaylist.clear();
            // Both lists are cleared together with the player playlist so their indexes stay
            // aligned.
            aryTitle.Clear();
            aryFile.Clear();

            // Array.Sort reorders the passed array in place with the default string comparison, so
            // both play order and the file left in gsFile depend on it.
            Array.Sort(Files);
            foreach (string strFile in Files)
            {
                string strFile2 = strFile.ToUpper();
                string sExtension = Path.GetExtension(strFile2);
                // The extension test runs on an upper-cased copy, while the original path is kept
                // for the player and the lists.
                if (sExtension == ".ASX" || sExtension == ".WAV" ||
                    sExtension == ".WMA" || sExtension == ".MP3" ||
                    sExtension == ".M4A")
                {
                    if (!strFile2.Contains(".ASX"))
                    {
                        axWindowsMediaPlayer1.currentPlaylist.appendItem(axWindowsMediaPlayer1.newMedia(strFile));

                        int index = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                        // A plain file's title is its name after the last directory separator,
                        // extension included.
                        aryTitle.Add(strFile.Substring(index + 1));
                        aryFile.Add(strFile);
                        // The name "MyPlayList" marks a list built from loose files. My_SetReg
                        // saves such a list to TEMP_DATA on close, and saving through the menu
                        // renames it.
                        axWindowsMediaPlayer1.currentPlaylist.name = "MyPlayList";
                    }

                    else
                    {
                        // An ASX file names the playlist after itself and sets the form tooltip to
                        // that name.
                        String filename = Path.GetFileNameWithoutExtension(strFile);
                        axWindowsMediaPlayer1.currentPlaylist.name = filename;
                        toolTipX.SetToolTip(this, filename);
                        StreamReader objReaderAsx;
                        
                        try
                        {
                            // プレイリストを読み込む処理
                            objReaderAsx = new StreamReader(strFile, System.Text.Encoding.Unicode);
                        }
                        catch (System.IO.FileNotFoundException)
                        {
                            // A missing playlist file ends the whole loop, so files after it in
                            // sort order are not loaded.
                            break;
                        }
						int index = 0;
						int index0;
						int index1;
						int refCount = 0;
						String sTitle = null;     // 次の<ref>の題名
						while (objReaderAsx.Peek() > -1)
						{
							String line = objReaderAsx.ReadLine();
							// The five XML entities are decoded on the raw line before the tag
							// search, undoing the escaping MakePlayList writes.
							String strline = line.Replace("&amp;","&");
							strline = strline.Replace("&apos;","'");
							strline = strline.Replace("&quot;",@"""");
							strline = strline.Replace("&lt;","<");
							strline = strline.Replace("&gt;",">");
					
							String url = null;
							// Tags are found on an upper-cased copy so that <Ref> and <REF> both
							// match, while text is cut from the decoded original at the same
							// offsets.
							String lineU = strline.ToUpper();
							// Anything after </ASX> is ignored.
							if (lineU.IndexOf("</ASX>") != -1) break;
							// プレイリスト全体の題名は曲の題名にしない
							if (lineU.IndexOf("<ENTRY") != -1) sTitle = null;

							// <title>
							index0 = lineU.IndexOf("<TITLE>");
							index1 = lineU.IndexOf("</TITLE>");
							if (index0 != -1 && index1 != -1)
							{
								// 7 is the length of "<TITLE>". For "<title>Song</title>" index0
								// is 0 and the title is characters 7 to 11. A title whose closing
								// tag is on a later line is skipped.
								String s1 = strline.Substring(index0+7, index1-(index0+7));
								// Each title is also appended to the hidden textBox1, which
								// OpenPlayFile does not clear.
								textBox1.Text = textBox1.Text + s1 + "\r\n";
                                sTitle = s1;
							}

							// <ref>
							index = lineU.IndexOf("<REF");
							if (index != -1)
							{
								String str = strline;
								String[] str1;

								str1 = str.Split(new char[] {'"'});
								// The URL is the text between the first pair of double quotes on
								// the line. For <ref href = "a.mp3" /> the split gives {"<ref href
								// = ", "a.mp3", " />"}, and str1[1] is a.mp3.
								url = str1[1];

								axWindowsMediaPlayer1.currentPlaylist.appendItem(axWindowsMediaPlayer1.newMedia(url));
                                aryTitle.Add(sTitle ?? url.Substring(url.LastIndexOfAny(new char[] { '/', '\\' }) + 1));     // 題名がなければファイル名
                                aryFile.Add(url); 
                                // Clearing the title makes each <title> apply only to the next
                                // <ref>.
                                sTitle = null;

								refCount++;
							}
						}
						objReaderAsx.Close();

                        if (refCount == 0)
                        {
                            // An ASX file with no <ref> lines is handed to the player as a URL of
                            // its own.
                            axWindowsMediaPlayer1.URL = strFile;
                        }


                    }
                    // Both fields end up holding the last accepted file in sorted order; for a
                    // single ASX file, that is the playlist path to restore next time.
                    gsFile = strFile;
                    gReStart.playlist = strFile;		// 次回のためにプレイリスト名を記憶
                    // The volume is reapplied through the trackbar after each accepted file.
                    setVolume(gValue);
                }
            }
        }

        /// <summary>
        /// Keeps the buttons, title and tray icon in line with the player state. In simulcast mode
        /// the btnPlaySimul/btnStopSimul pair replaces play, pause and stop. In file mode the
        /// Playing state records the current index in gReStart.pos, so a later close or simul_off
        /// resumes at the track that was playing.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            switch (e.newState)
            {
                case (int)WMPLib.WMPPlayState.wmppsStopped:
                    lblDummy.Focus();
                    if (gbSimul)
                    {
                        btnPlaySimul.Visible = true;
                        btnStopSimul.Visible = false;
                    }
                    else
                    {
                        btnPlay.Visible = true;
                        btnPause.Visible = false;
                    }
                    break;

                case (int)WMPLib.WMPPlayState.wmppsPlaying:
                    if (gbSimul)
                    {
                        btnPlaySimul.Visible = false;
                        btnStopSimul.Visible = true;
                        btnStop.Visible = false;
                        btnPlay.Visible = false;
                    }
                    else
                    {
                        gReStart.pos = GetListIndex();
                        btnPlaySimul.Visible = false;
                        btnStopSimul.Visible = false;
                        btnStop.Visible = true;
                        btnPause.Visible = true;
                        btnPlay.Visible = false;
                    }
                    // Passing the mode makes simulcast show the single station title and file mode
                    // show the title plus its position.
                    DispTitle(gbSimul);
                    lblDummy.Focus();
                    break;

                case (int)WMPLib.WMPPlayState.wmppsPaused:
                    btnPlay.Visible = true;
                    lblDummy.Focus();
                    btnPause.Visible = false;
                    break;

                // With endless on and not in simul mode, the one-shot timer calls play() again
                // about two seconds later.
                case (int)WMPLib.WMPPlayState.wmppsMediaEnded:
                    btnPlay.Visible = true;
                    btnPause.Visible = false;
                    lblDummy.Focus();
                    // On media end, gsTitle falls back to the playlist name; the label itself is
                    // updated later by DispTitle or by the timer.
                    gsTitle = axWindowsMediaPlayer1.currentPlaylist.name;
                    if (gbSimul == false && gbEndless)
                    {
                        gbRepeat = true;
                        startupTimer.Start();	// カウントを開始する。
                    }
                    break;
            }

            if (e.newState == (int)WMPLib.WMPPlayState.wmppsPaused ||
                (gbSimul && e.newState == (int)WMPLib.WMPPlayState.wmppsStopped))
            {
                // The tray shows the stop icon when paused or when a simulcast stops; every other
                // state, including a stopped file playlist, sets the play icon.
                notifyIcon1.Icon = global::Muukebox.Properties.Resources.StopIcon;
            }
            else
            {
                notifyIcon1.Icon = global::Muukebox.Properties.Resources.PlayIcon;
            }
        }

        // Pause
        private void btnPause_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.pause();
        }

        // Play
        private void btnPlay_Click(object sender, EventArgs e)
        {

            axWindowsMediaPlayer1.Ctlcontrols.play();

        }
        
        // Stop
        private void btnStop_Click(object sender, EventArgs e)
        {

            axWindowsMediaPlayer1.Ctlcontrols.stop();
            // The buttons are swapped here as well as in the Stopped branch of the state handler.
            btnPlay.Visible = true;
            btnPause.Visible = false;
        }

        // Next

        private void btnNext_Click(object sender, EventArgs e)
        {
            // In simulcast mode, Next moves SR to its next station and leaves the file playlist
            // untouched.
            if (gbSimul)
            {
                SR.play_next();
                return;
            }

            axWindowsMediaPlayer1.Ctlcontrols.next();
            
            // gReStart.pos is read back from the player instead of being incremented, so it
            // matches what GetListIndex finds.
            gReStart.pos = GetListIndex();
            
            DispTitle(gbSimul);
        }

        // Prev

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (gbSimul)
            {
                SR.play_prev();
                return;
            }
            else
            {
                axWindowsMediaPlayer1.Ctlcontrols.previous();
            }

            gReStart.pos = GetListIndex();

            // Passing false here equals passing gbSimul, since the simulcast case has already
            // returned.
            DispTitle(false);
        }

        /// <summary>
        /// Builds gsTitle and shows it on the label and both tooltips. With flag false it formats
        /// the current track and its position: pos 2 in a 5-item list titled "b.mp3" gives "b.mp3
        /// [3/5]", and pos -1 keeps the old gsTitle. With flag true it shows aryTitle[0], which in
        /// simulcast mode is the single entry set by simul_on.
        /// </summary>
        private void DispTitle(bool flag)
        {
            if (flag == false)
            {
                if (gReStart.pos != -1)
                {
                    // aryTitle is indexed with gReStart.pos, which depends on aryTitle following
                    // the player's playlist order.
                    gsTitle = String.Format("{0}  [{1}/{2}]",
                        aryTitle[gReStart.pos].ToString(),
                        gReStart.pos + 1,
                        axWindowsMediaPlayer1.currentPlaylist.count);
                }
            }
            else
            {
                if (aryTitle.Count > 0)
                {
                    gsTitle = aryTitle[0].ToString();
                }
            }
            toolTipX.SetToolTip(this, gsTitle);
            toolTipX.SetToolTip(lblTitle, gsTitle);

            lblTitle.Text = gsTitle;

        }

        // 何曲目か調べる
        public int GetListIndex()
        {
            // Linear search for the playlist item identical to currentMedia; the loop stops at the
            // first match, and -1 means no item matched.
            int iResult = -1;
            WMPLib.IWMPPlaylist pl = this.axWindowsMediaPlayer1.currentPlaylist;
            for (int i = 0; i < pl.count && iResult == -1; i++) 
            {
                if (axWindowsMediaPlayer1.currentMedia.get_isIdentical(pl[i]) == true)
                {
                    iResult = i;
                }
            }
            return iResult;
        }


        // 閉じる

        private void muukebox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Registry settings are saved first, then both histories are written back as
            // '\n'-joined Shift_JIS text, matching the split in Load.
            My_SetReg();		// 現在の設定を保存

            // サイマルラジオの履歴
            string sHist = "";
            // The separator goes only between entries, so no trailing '\n' is written for Load to
            // read back as an extra empty entry.
            for (int i = 0; i < arySimulHist.Count; i++)
            {
                if (i > 0)
                {
                    sHist += "\n";
                }
                sHist += arySimulHist[i].ToString();
            }
            System.IO.File.WriteAllText(SIMUL_HIST, sHist, Encoding.GetEncoding("Shift_JIS"));

            // 再生履歴
            sHist = "";
            for (int i = 0; i < aryPlayHist.Count; i++)
            {
                if (i > 0)
                {
                    sHist += "\n";
                }
                sHist += aryPlayHist[i].ToString();
            }
            System.IO.File.WriteAllText(PLAY_HIST, sHist, Encoding.GetEncoding("Shift_JIS"));

        }

        /// <summary>
        /// Writes window positions, option flags and the resume point under the current user's
        /// registry key.
        /// </summary>
        private void My_SetReg()
        {
            RegistryKey objSubKey = Registry.CurrentUser.CreateSubKey(sMyRegKey);
            objSubKey.SetValue("Left",          this.Left);
            objSubKey.SetValue("Top",           this.Top);
   
            if (gbSimul == true)    
            {
                // A simulcast is saved as the marker "@SIMUL" with SR's station index, which Load
                // checks against SR.aryUrl.
                objSubKey.SetValue("PlayFile",   "@SIMUL");
                objSubKey.SetValue("PlayIndex",  SR.get_index());
            }
            else
            {
                // The volume is saved only in file mode.
                objSubKey.SetValue("Volume",        axWindowsMediaPlayer1.settings.volume);

                // プレイリスト機能で作成したらプレイリストを残す
                if (axWindowsMediaPlayer1.currentPlaylist.name == "MyPlayList")
                {
                    objSubKey.SetValue("PlayFile",   TEMP_DATA);
                    objSubKey.SetValue("PlayIndex",  GetListIndex());
                    // A list built from loose files has no file of its own, so it is written to
                    // TEMP_DATA as ASX and that path is stored, letting ReStart reopen it like any
                    // saved playlist.
                    MakePlayList(TEMP_DATA);

                }
                else if (gReStart.playlist != "" && gReStart.playlist != null)
                {
                    // Otherwise the remembered playlist path and index are stored; when neither
                    // branch applies, PlayFile and PlayIndex keep their previous registry values.
                    objSubKey.SetValue("PlayFile",      gReStart.playlist);
                    objSubKey.SetValue("PlayIndex",     gReStart.pos);
                }
            }

            // AutoPlay is 1 when a file was playing (the pause button is shown) or a simulcast was
            // active, so the next start resumes playback.
            objSubKey.SetValue("AutoPlay",      (btnPause.Visible == true || gbSimul == true) ? 1 : 0);

            objSubKey.SetValue("NoMove",        (gbNoMove   ? 1 : 0));

            objSubKey.SetValue("Volume_Left",   Vol.Left);
            objSubKey.SetValue("Volume_Top",    Vol.Top);

            objSubKey.SetValue("Simul_Left",    SR.Left);
            objSubKey.SetValue("Simul_Top",     SR.Top);

            objSubKey.SetValue("AutoFit",       (gbAutoFit  ? 1 : 0));
            objSubKey.SetValue("DispVolume",    (gbDispVolume  ? 1 : 0));
            objSubKey.SetValue("Endless",       (gbEndless  ? 1 : 0));
            objSubKey.SetValue("AllFileHist",   (gbAllFileHist  ? 1 : 0));
            objSubKey.SetValue("TopMost",       (gbTopMost  ? 1 : 0));
            objSubKey.Close();
        }

        // キー操作
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Space toggles playback: in simulcast it switches between stopped and playing,
            // otherwise between playing and paused. In any other state the key falls through to
            // the base class.
            if (keyData == Keys.Space)
            {
                if (gbSimul)
                {
                    if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.stop();
                        return true;
                    }
                    else if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                        return true;
                    }
                }
                else
                {
                    if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.pause();
                        return true;
                    }
                    else if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPaused)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                        return true;
                    }
                }
            }

            // Up
            if (keyData == Keys.Up && Vol.trackBar1.Value < Muukebox.VALUE_MAX)
            {
                // The arrow keys step the volume by one within 0 to VALUE_MAX; at a bound the
                // condition fails and the key goes to the base class. When the volume window is
                // hidden and key display is on, it is placed and shown first.
                if (!Vol.Visible && gbDispVolume)
                {
                    SetVolumePos();
                    Vol.Visible = true;
                }
                Vol.trackBar1.Value += 1;
                return true;
            }

            // Down
            if (keyData == Keys.Down && Vol.trackBar1.Value > 0)
            {
                if (!Vol.Visible && gbDispVolume)
                {
                    SetVolumePos();
                    Vol.Visible = true;
                }

                Vol.trackBar1.Value -= 1;
                return true;
            }

            // Left
            if (keyData == Keys.Left)
            {
                // Left and Right reuse the button handlers, which choose between simulcast and
                // file mode.
                btnPrev.PerformClick();
                return true;
            }

            // Right
            if (keyData == Keys.Right)
            {
                btnNext.PerformClick();
                return true;
            }

            if (keyData == Keys.Prior)			// PageUp
            {
                // The page keys switch station area only in simulcast mode, but they are consumed
                // in both modes.
                if (gbSimul)
                {
                    SR.play_prevArea();
                }

                return true;
            }

            if (keyData == Keys.Next)			// PageDown
            {
                if (gbSimul)
                {
                    SR.play_nextArea();
                }

                return true;
            }
            if (keyData == Keys.Return)
            {
                // Enter asks SR to record the current station in its history in simulcast mode,
                // and is consumed either way.
                if (gbSimul){
                    SR.set_history();
                }
                return true;
            }
            if (keyData == Keys.F8)
            {
                // F8 and F9 click the open and simulcast buttons without returning, so the key
                // also reaches the base handler.
                btnOpen.PerformClick();
            }
            if (keyData == Keys.F9)
            {
                btnSimul.PerformClick();
            }
            if (keyData == Keys.F10)
            {
                btnSimul.Focus();
                // Shift+F10 is the standard context-menu key, so with btnSimul focused it opens
                // that button's region menu, contextMenuStrip2.
                SendKeys.Send("+{F10}");
                return true;
            }
            if (keyData == Keys.F1)
            {
                // Opens the text file through the shell's file association, resolved against the
                // working directory.
                System.Diagnostics.Process.Start("Muukebox.txt");
            }

            if (keyData == Keys.Escape)
            {
                // Escape hides the volume window and still continues to the base handler.
                Vol.Visible = false;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The open button offers all file types, unlike the menu's Open.
            Open(false);
            lblDummy.Focus();
        }

        /// <summary>
        /// Shows a multi-select open dialog, where bAsx limits the filter to .asx. On OK it leaves
        /// simulcast mode the same way DragDrop does, loads the files, starts playback and offers
        /// the first selected path to the play history.
        /// </summary>
        private void Open(bool bAsx)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (bAsx)
            {
                ofd.Filter = "ASXファイル(*.asx)|*.asx";
            }
            else
            {
                ofd.Filter = "ASXファイル(*.asx)|*.asx|すべてのファイル(*.*)|*.*";
            }
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (gbSimul)
                {
                    if (SR.Visible)
                    {
                        SR.btnClose.PerformClick();
                    }
                    else
                    {
                        SR.stop();
                    }
                    gbSimul = false;
                }
                else if (SR.Visible)
                {
                    SR.Visible = false;
                }
                // 再生リストの読み込み。
                OpenPlayFile(ofd.FileNames);
                axWindowsMediaPlayer1.Ctlcontrols.play();

                SetPlayHist(ofd.FileNames[0]);
            }
        }
        /// <summary>
        /// Application.Exit raises FormClosing, so settings and histories are still saved.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {

            // アプリケーションの終了
            Application.Exit();
        }

        /// <summary>
        /// Toggles the volume window, placing it next to the main form first when auto-fit applies.
        /// </summary>
        private void btnVolume_Click(object sender, EventArgs e)
        {
            if (Vol.Visible)
            {
                Vol.Visible = false;
            }
            else
            {
                SetVolumePos();
                Vol.Visible = true;
            }
            lblDummy.Focus();
        }

        /// <summary>
        /// Toggles the station window. When opening it from file mode, SR's index is reset to -1,
        /// the playlist is renamed, and the current track index is kept in gReStart.pos so
        /// simul_off can return to it.
        /// </summary>
        private void btnSimul_Click(object sender, EventArgs e)
        {
            if (SR.Visible)
            {
                SR.Visible = false;
            }
            else
            {
                if (!gbSimul)
                {
                    SR.set_index(-1);
                    axWindowsMediaPlayer1.currentPlaylist.name = "サイマルラジオ";
                    toolTipX.SetToolTip(this, "サイマルラジオ");
                    gReStart.pos = GetListIndex();
                }
                SetSimulPos();
                SR.Visible = true;
                SR.Focus();
            }
            DispTitle(gbSimul);
        }
        //位置を自動設定する
        private void SetVolumePos()
        {
            // Placement happens only when auto-fit is on and the form is movable; otherwise the
            // volume window keeps its stored position. Only the primary screen's width is checked:
            // with width 1920, Left 1700 and Width 226, the right edge 1926 is past it, so
            // Vol.Left becomes 1700. Otherwise the right edges line up. The window goes below the
            // form when there is no room above.
            if (gbAutoFit && gbNoMove == false)
            {
                System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                if (this.Left + this.Width > r.Width)
                {
                    Vol.Left = this.Left;
                }
                else
                {
                    Vol.Left = this.Left + this.Width - Vol.Width;
                }
                if (this.Top < Vol.Height)
                {
                    Vol.Top = this.Top + this.Height;
                }
                else
                {
                    Vol.Top = this.Top - Vol.Height;
                }
            }

        }

        //位置を自動設定する
        private void SetSimulPos()
        {
            // Same rule for the station window: it goes right of the form if it fits on the
            // primary screen, else left. Its bottom lines up with the form's bottom unless that
            // would put its top above 0, in which case the tops line up.
            if (gbAutoFit && gbNoMove == false)
            {
                System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                if (this.Left + this.Width + SR.Width > r.Width)
                {
                    SR.Left = this.Left - SR.Width;
                }
                else
                {
                    SR.Left = this.Left + this.Width;
                }
                if (this.Top + this.Height - SR.Height < 0)
                {
                    SR.Top = this.Top;
                }
                else
                {
                    SR.Top = this.Top + this.Height - SR.Height;
                }
            }

        }

        /// <summary>
        /// Exit from the context menu; FormClosing still saves state.
        /// </summary>
        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void open_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu's Open limits the dialog to ASX playlists.
            Open(true);
        }

        /// <summary>
        /// The file dialog appears only after the TitleEdit dialog ends with OK, and TitleEdit is
        /// disposed afterwards in either case.
        /// </summary>
        private void save_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TitleEdit objTitleEdit = new TitleEdit();

            DialogResult dr = objTitleEdit.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                // プレイリストを保存されるダイアログを開く
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = "プレイリストを保存";
                saveFileDialog1.Filter = "ASXファイル(*.asx)|*.asx";
                saveFileDialog1.OverwritePrompt = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    MakePlayList(saveFileDialog1.FileName);

                    // The saved path becomes the resume playlist. Renaming the playlist away from
                    // "MyPlayList" makes My_SetReg store this path instead of writing TEMP_DATA.
                    gReStart.playlist = saveFileDialog1.FileName;

                    string filename = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                    axWindowsMediaPlayer1.currentPlaylist.name = filename;
                    // DispTitle(true) shows the first track title.
                    DispTitle(true);
                }
            }
            objTitleEdit.Dispose();
        }

        /// <summary>
        /// Writes the current playlist as ASX 3.0 text in UTF-16, the encoding OpenPlayFile reads
        /// back. There is one entry per player item, holding its title and its path or URL from the
        /// parallel lists.
        /// </summary>
        private void MakePlayList(String filename)
        {
            WMPLib.IWMPPlaylist pl = this.axWindowsMediaPlayer1.currentPlaylist;
            String playlist;
            playlist = "<asx version = \"3.0\" >\n";

            for (int i = 0; i < pl.count; i++)
            {
                playlist += "\t<entry>\n";

                String str;
                str = aryTitle[i].ToString();
                // "&" is escaped first so the entities added by the later replacements are not
                // escaped again. "R&B <live>" becomes "R&amp;B &lt;live&gt;".
                str = str.Replace("&","&amp;");
                str = str.Replace("'","&apos;");
                str = str.Replace(@"""","&quot;");
                str = str.Replace("<","&lt;");
                str = str.Replace(">","&gt;");
                        
                playlist = playlist + "\t\t<title>" + str + "</title>\n";
                        
                str = aryFile[i].ToString();
                // The path is escaped the same way, so a double quote inside it becomes &quot; and
                // cannot end the href value early, which keeps OpenPlayFile's split on '"'
                // working.
                str = str.Replace("&","&amp;");
                str = str.Replace("'","&apos;");
                str = str.Replace(@"""","&quot;");
                str = str.Replace("<","&lt;");
                str = str.Replace(">","&gt;");
                playlist = playlist + "\t\t<ref href = \"" + str + "\" />\n";
                playlist +=	"\t</entry>\n";
            }
            playlist +=	"</asx>\n";
                       
            System.IO.File.WriteAllText(filename ?? "", playlist, Encoding.Unicode);
        }

        /// <summary>
        /// Runs once, about two seconds after Start, on the UI thread. Without a pending repeat it
        /// shows the playlist name in the label; with gbRepeat set it calls play() again.
        /// </summary>
        private void On_startupTimerEvent(object source, ElapsedEventArgs e)
        {
            if (!gbRepeat)
            {
                gsTitle = axWindowsMediaPlayer1.currentPlaylist.name;
                lblTitle.Text = gsTitle;
                return;
            }
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        /// <summary>
        /// A left click on the tray icon toggles playback the same way the Space key does.
        /// </summary>
        private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (gbSimul)
                {
                    if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.stop();
                    }
                    else if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                }
                else
                {
                    if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.pause();
                    }
                    else if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPaused)
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                }
            }
        }

        /// <summary>
        /// Remembers where in the control the left button went down; MouseMove uses that point as
        /// the anchor.
        /// </summary>
        private void Muukebox_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.gMousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// While the button is held, the form moves by the cursor's offset from that anchor, so the
        /// grabbed point stays under the cursor: grabbing at (10, 5) and moving to (14, 8) shifts
        /// the form 4 right and 3 down. Nothing moves while the position is fixed.
        /// </summary>
        private void Muukebox_MouseMove(object sender, MouseEventArgs e)
        {
            if (gbNoMove == false)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                        this.Left   += (e.X - this.gMousePoint.X);
                        this.Top    += (e.Y - this.gMousePoint.Y);
                }
            }
        }

        /// <summary>
        /// Plays one simulcast stream. The first call switches to simulcast mode; then the player
        /// playlist and aryTitle are replaced by the single URL and title, and playback starts.
        /// </summary>
        public void simul_on(string url, string title)
        {
            // 初ボタンから選んだときの対処
            if (gbSimul == false)
            {
                SR.btnClose.Visible = true;
                btnPlay.Visible = true;
                btnPause.Visible = false;
                gbSimul = true;
            }

            // ダミーの曲
            axWindowsMediaPlayer1.URL = "dummy.wav";
            // プレイリストのクリアー
            axWindowsMediaPlayer1.currentPlaylist.clear();
            aryTitle.Clear();

            // プレイリスト追加
            axWindowsMediaPlayer1.currentPlaylist.appendItem(axWindowsMediaPlayer1.newMedia(url));
            aryTitle.Add(title);

            axWindowsMediaPlayer1.Ctlcontrols.play();
        }


        /// <summary>
        /// Leaves simulcast mode: stops the stream, restores the file-mode buttons, clears gbSimul
        /// and auto-play, and reopens the stored playlist at gReStart.pos through ReStart.
        /// </summary>
        public void simul_off()
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            btnPlaySimul.Visible = false;
            btnStopSimul.Visible = false;
            btnPause.Visible = false;
            btnPlay.Visible = true;
            btnStop.Visible = true;
            gbSimul = false;

            // 自動再生は解除
            gbAutoPlay = false;

            ReStart();
        }

        /// <summary>
        /// Rebuilds the dynamic top part of the context menu each time it opens, and syncs the
        /// check marks with the option flags. Each block is inserted from index 0, so later blocks
        /// land above earlier ones: top to bottom, the menu shows playlist tracks, play history,
        /// simulcast history, then the fixed items.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // 直近の項目を削除する
            int iRes = contextMenuStrip1.Items.Count;
            if (iRes > MENU_ITEM) // 初期のメニュー項目
            {
                // Removing index 0 repeatedly strips everything above the fixed items: with 8
                // items, 5 are removed and the 3 fixed ones remain.
                for (int i = 0; i < iRes - MENU_ITEM; i++)
                {
                    contextMenuStrip1.Items.RemoveAt(0);
                }
            }

            // サイマルラジオの履歴
            if (arySimulHist.Count > 0)
            {
                int k = 0;
                for (int i = 0; i < arySimulHist.Count; i++)
                {
                    string s = arySimulHist[i].ToString();
                    if (s != "")
                    {
                        ToolStripMenuItem mi = new ToolStripMenuItem(s, null, contextMenu_Simul);
                        // The click handler works from the item text; empty history strings get no
                        // item.
                        mi.Name = i.ToString();
                        contextMenuStrip1.Items.Insert(i, mi);
                        k++;
                    }
                }

                ToolStripSeparator tss1 = new ToolStripSeparator();
                // k counts the items actually added, so the separator goes right after them.
                contextMenuStrip1.Items.Insert(k, tss1);
            }

            // 再生履歴
            if (aryPlayHist.Count > 0)
            {
                int k = 0;
                for (int i = 0; i < aryPlayHist.Count; i++)
                {
                    string s = System.IO.Path.GetFileName(aryPlayHist[i].ToString());
                    int j = s.LastIndexOf('.');
                    // The label is the file name without its extension; a name with no dot after
                    // its first character gets no item.
                    if (j > 0)
                    {
                        s = s.Substring(0, j);
                        ToolStripMenuItem mi = new ToolStripMenuItem(s, null, contextMenu_Play);
                        // The name is the index into aryPlayHist that contextMenu_Play reads back.
                        mi.Name = i.ToString();
                        contextMenuStrip1.Items.Insert(i, mi);
                        k++;
                    }
                }

                ToolStripSeparator tss1 = new ToolStripSeparator();
                contextMenuStrip1.Items.Insert(k, tss1);
            }

            // プレイリスト内容
            bool bSave = false;
            if (gbSimul == false)
            {
                IWMPPlaylist pl = this.axWindowsMediaPlayer1.currentPlaylist;
                if (pl.count > 1)
                {
                    for (int i = 0; i < pl.count; i++)
                    {
                        ToolStripMenuItem mi = new ToolStripMenuItem(aryTitle[i].ToString(), null, contextMenu_Item);
                        mi.Name = i.ToString();
                        // The track the player is currently on is checked.
                        if (i == GetListIndex())
                        {
                            mi.Checked = true;
                        }
                        else
                        {
                            mi.Checked = false;
                        }
                        contextMenuStrip1.Items.Insert(i, mi);
                    }
                    ToolStripSeparator tss = new ToolStripSeparator();
                    contextMenuStrip1.Items.Insert(pl.count, tss);
                }

                // Saving is offered only for a file playlist with more than one item.
                bSave = (pl.count > 1 ? true : false );
            }
            save_ToolStripMenuItem.Enabled = bSave;

            // 「位置を固定」の設定を反映
            noMove_ToolStripMenuItem.Checked = gbNoMove;

            // 「位置を自動設定」の設定を反映
            autoFit_ToolStripMenuItem.Enabled = !gbNoMove;
            if (autoFit_ToolStripMenuItem.Enabled == false)
            {
                // With the position fixed, auto-fit is both disabled and switched off, and it
                // stays off after unfixing until it is toggled again.
                gbAutoFit = false;
            }
            autoFit_ToolStripMenuItem.Checked = gbAutoFit;
            dispVolume_ToolStripMenuItem.Checked  = gbDispVolume;
            endless_ToolStripMenuItem.Checked     = gbEndless;
            AllFileHist_ToolStripMenuItem.Checked = gbAllFileHist;
            TopMost_ToolStripMenuItem.Checked     = gbTopMost;

        }

        // 再生履歴に追加する
        private void SetPlayHist(string s)
        {
            // Only ASX paths are recorded unless all-file history is on; LastIndexOf(...) > 0
            // requires ".ASX" somewhere after the first character of the upper-cased path.
            if (gbAllFileHist || s.ToUpper().LastIndexOf(".ASX") > 0)
            {
                aryPlayHist.Insert(0, s);
                bool bDefect = false;
                // The new path goes to the front, then later copies of it are removed. The scan
                // repeats until a pass removes nothing, so the path appears once, at index 0.
                do
                {
                    bDefect = false;
                    for (int i = 1; i < aryPlayHist.Count && aryPlayHist.Count > 0; i++)
                    {
                        if (aryPlayHist[0].ToString() == aryPlayHist[i].ToString())
                        {
                            aryPlayHist.RemoveAt(i);
                            bDefect = true;
                        }
                    }
                } while (bDefect);

                for (int i = 10; i < aryPlayHist.Count; i++)
                {
                    aryPlayHist.RemoveAt(i);
                }
            }

        }


        // プレイリスト内容
        private void contextMenu_Item(object sender, EventArgs e)
        {
            // The player is stopped, stepped with next() or previous() from the current index to
            // the one stored in the item name, then started again: going from 1 to 4 takes three
            // next() calls.
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            ToolStripItem tsi = (ToolStripItem)sender;
            string s = tsi.Name;

            int now = GetListIndex();
            int target = Int32.Parse(s);

            if (now < target)
            {
                for (int i = now; i < target; i++)
                {
                    axWindowsMediaPlayer1.Ctlcontrols.next();
                }
            }
            else 
            {
                for (int i = target; i < now; i++)
                {
                    axWindowsMediaPlayer1.Ctlcontrols.previous();
                }
            }
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        //再生履歴
        private void contextMenu_Play(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            string s = tsi.Name;

            // The item name indexes aryPlayHist. The rest mirrors Open: it leaves simulcast mode,
            // loads the file, plays it and moves it to the front of the history.
            string[] str = { aryPlayHist[Int32.Parse(s)].ToString() };
            if (gbSimul)
            {
                if (SR.Visible)
                {
                    SR.btnClose.PerformClick();
                }
                else
                {
                    SR.stop();
                }
                gbSimul = false;
            }
            else if (SR.Visible)
            {
                SR.Visible = false;
            }
            OpenPlayFile(str);
            axWindowsMediaPlayer1.Ctlcontrols.play();

            SetPlayHist(str[0]);
        }

        //サイマルラジオの履歴
        private void contextMenu_Simul(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            // ToolStripItem.ToString returns the item text, so SR.play receives the history string
            // as displayed.
            SR.play(tsi.ToString());
        }

        private void contextMenu_SimulOnly(object sender, EventArgs e)
        {
            // サイマルラジオの番組表から選んだ場合は他の画面を開かない
                ToolStripItem tsi = (ToolStripItem)sender;
                int i = Int32.Parse(tsi.Name);
                // The name is the absolute station index set in Load; the station is played and
                // recorded in SR's history without showing the station window.
                SR.play(i);
                SR.SetSimulHist(i);
        }

        private void NoMove_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbNoMove = !gbNoMove;
            // The cursor follows the flag on all three windows.
            Modify_Cursor(gbNoMove);
        }

        private void AutoFit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbAutoFit = !gbAutoFit;
        }

        private void dispVolume_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbDispVolume = !gbDispVolume;
        }

        // 位置固定
        private void Modify_Cursor(bool sw)
        {
            // A movable layout shows the NoMove2D cursor on the form, the station window and the
            // volume window; a fixed layout shows the default cursor.
            if (sw)
            {
                this.Cursor      = SR.Cursor  = Vol.Cursor     = Cursors.Default;
            }
            else
            {
                this.Cursor      = SR.Cursor  = Vol.Cursor     = Cursors.NoMove2D;
            }
        }

        private void endless_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbEndless = !gbEndless;
        }

        private void AllFileHist_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbAllFileHist = !gbAllFileHist;
        }

        private void TopMostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbTopMost = !gbTopMost;
            // The flag and the form's TopMost change together; Load applies the same stored flag
            // at startup.
            TopMost = gbTopMost;
        }
        private void btnStopSimul_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
        }

        private void btnPlaySimul_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        private void userDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserData objUserData = new UserData();
            if (objUserData.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show("設定は次回の起動から有効になります。\n今すぐMuukeboxを再起動しますか？", "Muukebox", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Starts ReStart.exe from the working directory; this form is not closed here.
                    System.Diagnostics.Process.Start("ReStart.exe");
                }
            }
        }




    }
}
