/*
 * Runs end-to-end tests of the Muukebox player form, one per job. Each test starts the form and
 * drives it through menus, buttons, keys, dialogs and handlers such as OpenPlayFile and
 * muukebox_DragDrop. It then checks the player control, the title label, the playlist and history
 * lists, and the saved settings. Three local helpers build the input: Mp3 creates empty named
 * files, Asx writes a UTF-16 playlist inside an asx root, and Open hands files to OpenPlayFile and
 * starts playback. Several tests close the form and start it again, or run a second process, to
 * check what survives between runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Muukebox.Tests
{
    // JOBS.md の仕事ごとに一つ
    public class JobTests : Fixture
    {
        /// <summary>
        /// Creates each file empty under the test directory and returns the full paths in argument
        /// order, so the form only sees names and extensions. A name may include subfolders, but
        /// those folders must already exist, as in Job06.
        /// </summary>
        string[] Mp3(params string[] names)
        {
            return names.Select(n => { string p = Path.Combine(H.Dir, n); File.WriteAllText(p, ""); return p; }).ToArray();
        }

        /// <summary>
        /// Passes the whole array as a single argument to OpenPlayFile, then starts the player
        /// control. Later steps rely on the pause button becoming visible as the sign that playback
        /// has begun.
        /// </summary>
        void Open(params string[] files)
        {
            H.Call(f, "OpenPlayFile", new object[] { files });
            f.axWindowsMediaPlayer1.Ctlcontrols.play();
            Assert.True(H.Until(() => f.btnPause.Visible));
        }

        string Asx(string name, string body)
        {
            string p = Path.Combine(H.Dir, name);
            // The caller's body supplies the title, entry and ref elements, so each test decides
            // exactly which refs and titles the list holds. Only the version 3.0 root wrapper is
            // added here.
            File.WriteAllText(p, "<asx version = \"3.0\" >\n" + body + "</asx>\n", Encoding.Unicode);
            return p;
        }

        [Fact]
        public void Job01_Start_OnNewMachine_TwiceWithoutError()
        {
            // The first start must show the built-in station list, including the first entry under
            // the 北海道 menu. The second start must show the form after the first one was closed.
            f = H.Start();
            Assert.Equal("Muukebox Ver.1.00", f.lblTitle.Text);
            Assert.Equal("サンプルFM北海道", H.Menu(f, "北海道ToolStripMenuItem").DropDownItems[0].Text);
            f.Close();
            f = H.Start();
            Assert.True(f.Visible);
        }

        [Fact]
        public void Job02_SecondStart_ClosesFirst_WhichSaves()
        {
            f = H.Start();
            Open(Mp3("a.mp3", "b.mp3"));
            // Starting another copy while this form plays is expected to close this form. The
            // saved AutoPlay of 1 shows that the closing form recorded that it was playing.
            System.Diagnostics.Process p = H.Mono("Muukebox.exe");
            Assert.True(H.Until(() => f.IsDisposed, 20000));
            Assert.Equal("1", H.Saved()["AutoPlay"]);
            H.CloseOther();
            Assert.True(p.WaitForExit(10000));
        }

        [Fact]
        public void Job03_OpenFiles_FromDialog()
        {
            f = H.Start();
            string[] files = Mp3("b.mp3", "a.mp3", "c.mp3");
            // The files are picked in the order b, a, c, yet the expected title puts a.mp3 at
            // position 1 of 3. The list must therefore not keep the pick order.
            H.OnDialog(d => H.Pick(d, files));
            H.Key(f, Keys.F8);
            Assert.True(H.Playing(f));
            Assert.True(H.Until(() => f.lblTitle.Text == "a.mp3  [1/3]"));
        }

        [Fact]
        public void Job04_OpenPlaylist_AsxOnly_EntitiesUndone()
        {
            f = H.Start();
            // The body has four parts: a list title, an entry with an escaped title and href, a
            // loose title with a loose ref, and an entry without a title. The expected titles R&B
            // <1>, Two and w.mp3 show three rules. Entities are undone, a loose title names the
            // loose ref, and a missing title falls back to the file name.
            string asx = Asx("list.asx", "<title>List</title>\n<entry><title>R&amp;B &lt;1&gt;</title>\n<ref href = \"x&amp;y.mp3\" />\n</entry>\n<title>Two</title>\n<ref href = \"z.mp3\" />\n<entry><ref href = \"w.mp3\" />\n</entry>\n");
            int filters = 0;
            // Counts the items of the file-type box whose text starts with ASX. Exactly one is
            // expected, so the open dialog offers only the asx filter.
            H.OnDialog(d => { filters = d.Controls.OfType<ComboBox>().First(c => c.Text.StartsWith("ASX")).Items.Count; H.Pick(d, asx); });
            H.Menu(f, "open_ToolStripMenuItem").PerformClick();
            Assert.True(H.Playing(f));
            Assert.Equal(1, filters);
            Assert.Equal(new object[] { "R&B <1>", "Two", "w.mp3" }, f.aryTitle.ToArray());
            Assert.Equal("x&y.mp3", H.Get<ArrayList>(f, "aryFile")[0]);
            // The playlist takes the file name without its extension, so list.asx becomes list.
            Assert.Equal("list", f.axWindowsMediaPlayer1.currentPlaylist.name);
        }

        [Fact]
        public void Job05_FileOnCommandLine_OpensAndPlays()
        {
            // The asx path goes to a separate process as a command-line argument. After that
            // process ends, its saved PlayFile, AutoPlay and PlayHist.dat must all refer to this
            // file.
            string asx = Asx("cmd.asx", "<title>T</title>\n<ref href = \"t.mp3\" />\n");
            System.Diagnostics.Process p = H.Mono("Muukebox.exe", asx);
            H.CloseOther();
            Assert.True(p.WaitForExit(10000));
            Assert.Equal(asx, H.Saved()["PlayFile"]);
            Assert.Equal("1", H.Saved()["AutoPlay"]);
            Assert.Contains(asx, File.ReadAllText(Path.Combine(H.Data, "PlayHist.dat")));
        }

        [Fact]
        public void Job06_DragDrop_FolderAddsAllFilesBelow()
        {
            f = H.Start();
            // Builds sub/x.wav, sub/deeper/y.mp3, sub/note.txt and top.mp3. Dropping the sub
            // folder together with top.mp3 must give three entries, so files from the nested
            // folder count and the txt file does not.
            string sub = Directory.CreateDirectory(Path.Combine(H.Dir, "sub", "deeper")).FullName;
            H.Wav("sub/x.wav", 5000);
            Mp3("sub/deeper/y.mp3", "sub/note.txt", "top.mp3");
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(H.Dir, "sub"), Path.Combine(H.Dir, "top.mp3") });
            H.Call(f, "muukebox_DragDrop", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.True(H.Playing(f));
            Assert.Equal(3, f.axWindowsMediaPlayer1.currentPlaylist.count);
            // Dropping an empty folder must leave the current three-entry playlist as it is rather
            // than clear it.
            data = new DataObject(DataFormats.FileDrop, new[] { Directory.CreateDirectory(Path.Combine(H.Dir, "empty")).FullName });
            H.Call(f, "muukebox_DragDrop", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(3, f.axWindowsMediaPlayer1.currentPlaylist.count);
        }

        [Fact]
        public void Job07_Transport_ButtonsKeysTray()
        {
            f = H.Start();
            Open(Mp3("a.mp3", "b.mp3", "c.mp3"));
            Assert.True(H.Until(() => f.btnPause.Visible && !f.btnPlay.Visible));
            f.btnPause.PerformClick();
            Assert.True(H.Until(() => f.btnPlay.Visible && !f.btnPause.Visible));
            // While paused, a left click on the tray icon must switch back to playing.
            H.Call(f, "notifyIcon1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(H.Playing(f));
            H.Key(f, Keys.Space);
            Assert.True(H.Until(() => f.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPaused));
            f.btnPlay.PerformClick();
            // Right moves from the first entry to b.mp3 at 2 of 3.
            H.Key(f, Keys.Right);
            Assert.True(H.Until(() => f.lblTitle.Text == "b.mp3  [2/3]"));
            // From entry 2, the first Prev goes to entry 1 and the second wraps to the last entry,
            // c.mp3 at 3 of 3.
            f.btnPrev.PerformClick();
            f.btnPrev.PerformClick();
            Assert.True(H.Until(() => f.lblTitle.Text == "c.mp3  [3/3]"));
            H.Get<Button>(f, "btnStop").PerformClick();
            Assert.True(H.Until(() => f.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped && f.btnPlay.Visible));
        }

        [Fact]
        public void Job08_ContextMenu_JumpToEntry()
        {
            f = H.Start();
            Open(Mp3("a.mp3", "b.mp3", "c.mp3"));
            ContextMenuStrip menu = H.Get<ContextMenuStrip>(f, "contextMenuStrip1");
            // Opening the menu builds items keyed by the playlist index as a string, and checks
            // the item for the current entry.
            H.Call(f, "contextMenuStrip1_Opening", menu, new CancelEventArgs());
            Assert.True(((ToolStripMenuItem)menu.Items["0"]).Checked);
            menu.Items["2"].PerformClick();
            Assert.True(H.Until(() => f.lblTitle.Text == "c.mp3  [3/3]"));
            // Reopening after the jump must move the check from item 0 to item 2, so the checks
            // are rebuilt on each opening.
            H.Call(f, "contextMenuStrip1_Opening", menu, new CancelEventArgs());
            Assert.True(((ToolStripMenuItem)menu.Items["2"]).Checked);
            Assert.False(((ToolStripMenuItem)menu.Items["0"]).Checked);
        }

        [Fact]
        public void Job09_SavePlaylist_TitlesEdited_OpensAgainTheSame()
        {
            f = H.Start();
            // The first name holds an ampersand and quotes, so saving must escape them and reading
            // the list back must restore them exactly.
            string[] files = Mp3("a&b 'x'.mp3", "b.mp3", "c.mp3");
            Open(files);
            // Opening the menu refreshes the save item, which must be enabled once a list is
            // loaded.
            H.Call(f, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            Assert.True(H.Menu(f, "save_ToolStripMenuItem").Enabled);
            string saved = Path.Combine(H.Dir, "saved.asx");
            // In the save dialog's grid, the second title is replaced with one holding angle
            // brackets and quotes. The nested file-dialog handler is registered before OK is
            // pressed, because pressing OK opens the file dialog that picks the target path.
            H.OnDialog(d =>
            {
                H.Grid(d).Rows[1].Cells[0].Value = "New <\"Title\">";
                H.OnDialog(s => H.Pick(s, saved));
                H.DialogButton(d, DialogResult.OK).PerformClick();
            });
            H.Menu(f, "save_ToolStripMenuItem").PerformClick();
            // After saving, the current playlist takes the saved file's name.
            Assert.Equal("saved", f.axWindowsMediaPlayer1.currentPlaylist.name);
            Open(saved);
            // The untouched titles keep their file names and only the edited one changes, while
            // the file paths come back in the original order.
            Assert.Equal(new object[] { "a&b 'x'.mp3", "New <\"Title\">", "c.mp3" }, f.aryTitle.ToArray());
            Assert.Equal(files, H.Get<ArrayList>(f, "aryFile").ToArray());
        }

        [Fact]
        public void Job10_Volume_WindowKeysSavedAndRestored()
        {
            f = H.Start();
            volume vol = H.Get<volume>(f, "Vol");
            H.Get<Button>(f, "btnVolume").PerformClick();
            Assert.True(vol.Visible);
            // Setting the track bar changes the player volume directly, with no extra step.
            vol.trackBar1.Value = 30;
            Assert.Equal(30, f.axWindowsMediaPlayer1.settings.volume);
            H.Key(f, Keys.Escape);
            Assert.False(vol.Visible);
            // After Escape hides the volume window, Up on the main form must bring it back.
            Assert.True(H.Key(f, Keys.Up));
            Assert.True(vol.Visible);
            // Starting from 30, the keys Up, Up and Down give 32, so each key press moves the
            // volume by one.
            H.KeyOn(vol.trackBar1, Keys.Up);
            H.KeyOn(vol.trackBar1, Keys.Up);
            H.KeyOn(vol.trackBar1, Keys.Down);
            Assert.Equal(32, f.axWindowsMediaPlayer1.settings.volume);
            H.KeyOn(vol.trackBar1, Keys.Escape);
            Assert.False(vol.Visible);
            f.Close();
            // The restarted form must come back with volume 32, so the volume is saved when the
            // form closes.
            f = H.Start();
            Assert.Equal(32, f.axWindowsMediaPlayer1.settings.volume);
        }

        [Fact]
        public void Job11_Settings_SavedAndRestored()
        {
            f = H.Start();
            // Toggles five settings once each, from their defaults.
            foreach (string m in new[] { "noMove_ToolStripMenuItem", "TopMost_ToolStripMenuItem", "dispVolume_ToolStripMenuItem", "endless_ToolStripMenuItem", "AllFileHist_ToolStripMenuItem" })
                H.Menu(f, m).PerformClick();
            Assert.Equal(Cursors.NoMove2D, f.Cursor);
            volume vol = H.Get<volume>(f, "Vol");
            H.Get<Button>(f, "btnVolume").PerformClick();
            // With dispVolume toggled, the volume window is right-aligned with the form: its left
            // edge equals the form's left plus width minus its own width.
            Assert.Equal(f.Left + f.Width - vol.Width, vol.Left);
            f.Close();
            f = H.Start();
            H.Call(f, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            // After the restart, noMove reads unchecked and autoFit reads checked, yet the volume
            // window keeps the NoMove2D cursor. TopMost, endless and the all-file history stay on,
            // and dispVolume reads off.
            Assert.False(H.Menu(f, "noMove_ToolStripMenuItem").Checked);
            Assert.True(H.Menu(f, "autoFit_ToolStripMenuItem").Checked);
            Assert.True(f.TopMost && H.Menu(f, "TopMost_ToolStripMenuItem").Checked);
            Assert.False(H.Menu(f, "dispVolume_ToolStripMenuItem").Checked);
            Assert.True(H.Menu(f, "endless_ToolStripMenuItem").Checked);
            Assert.True(H.Menu(f, "AllFileHist_ToolStripMenuItem").Checked);
            Assert.Equal(Cursors.NoMove2D, H.Get<volume>(f, "Vol").Cursor);
        }

        [Fact]
        public void Job12_Endless_StartsAgainAfterTheList()
        {
            f = H.Start();
            // Endless mode is switched on before two short wav files are opened. After the player
            // reports stopped, it must be playing again from index 0.
            H.Menu(f, "endless_ToolStripMenuItem").PerformClick();
            Open(H.Wav("a.wav", 200), H.Wav("b.wav", 200));
            Assert.True(H.Until(() => f.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped));
            Assert.True(H.Playing(f));
            Assert.Equal(0, f.GetListIndex());
        }

        [Fact]
        public void Job13_PlayHistory_TenNewestFirst_ReopenedAndKept()
        {
            f = H.Start();
            // Twelve playlists, l0 to l11, each refer to one mp3. They are dropped in order,
            // followed by l5 again and then a plain mp3.
            DataObject[] drops = Enumerable.Range(0, 12).Select(i => new DataObject(DataFormats.FileDrop, new[] { Asx("l" + i + ".asx", "<ref href = \"" + i + ".mp3\" />\n") })).ToArray();
            foreach (DataObject d in drops.Concat(new[] { drops[5], new DataObject(DataFormats.FileDrop, Mp3("not.mp3")) }))
                H.Call(f, "muukebox_DragDrop", f, new DragEventArgs(d, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            ArrayList hist = H.Get<ArrayList>(f, "aryPlayHist");
            // The history holds ten items, newest first. l5 moves to the front instead of
            // appearing twice, l11 and l10 follow, and the plain mp3 is not recorded.
            Assert.Equal(10, hist.Count);
            Assert.Equal(new[] { "l5", "l11", "l10" }, hist.Cast<string>().Take(3).Select(Path.GetFileNameWithoutExtension));
            f.Close();
            f = H.Start();
            ContextMenuStrip menu = H.Get<ContextMenuStrip>(f, "contextMenuStrip1");
            H.Call(f, "contextMenuStrip1_Opening", menu, new CancelEventArgs());
            // After the restart, choosing l10 from the history menu reopens that list and plays
            // 10.mp3. l10 must then be at the front of the history.
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "l10").PerformClick();
            Assert.True(H.Playing(f));
            Assert.Equal("10.mp3", H.Get<ArrayList>(f, "aryFile")[0]);
            Assert.Equal("l10", Path.GetFileNameWithoutExtension((string)H.Get<ArrayList>(f, "aryPlayHist")[0]));
        }

        [Fact]
        public void Job14_Radio_WindowKeysMenusHistoryAndClose()
        {
            f = H.Start();
            // Moves to the second entry of a two-entry list before opening the radio, so the end
            // of the test can check that closing the radio returns to index 1.
            Open(Asx("r.asx", "<ref href = \"a.mp3\" />\n<ref href = \"b.mp3\" />\n"));
            H.Key(f, Keys.Right);
            H.Key(f, Keys.F9);
            Assert.True(f.SR.Visible);
            f.SR.btnStation[3].PerformClick();
            Assert.True(H.Playing(f));
            Assert.Equal("http://kanto.radio.example/stream", f.axWindowsMediaPlayer1.URL);
            // The title shows the area name and the station name joined by a full-width space.
            Assert.True(H.Until(() => f.lblTitle.Text == "関東　サンプルFM関東"));
            H.KeyOn(f.SR.btnStation[3], Keys.Right);
            Assert.Equal(4, f.SR.get_index());
            // Starting at index 4, the keys Left, Right, Return and Prior must end at index 3.
            H.KeyOn(f.SR.btnStation[3], Keys.Left);
            H.KeyOn(f.SR.btnStation[3], Keys.Right);
            H.KeyOn(f.SR.btnStation[3], Keys.Return);
            H.KeyOn(f.SR.btnStation[3], Keys.Prior);
            Assert.Equal(3, f.SR.get_index());
            Assert.Equal(13, H.Get<ContextMenuStrip>(f, "contextMenuStrip2").Items.Count);
            H.Menu(f, "北海道ToolStripMenuItem").DropDownItems[0].PerformClick();
            Assert.Equal(0, f.SR.get_index());
            // The history lists the Hokkaido station just chosen first, followed by the Tokai
            // station.
            Assert.Equal(new object[] { "北海道　サンプルFM北海道", "東海　サンプルFM東海" }, f.arySimulHist.ToArray());
            ContextMenuStrip menu = H.Get<ContextMenuStrip>(f, "contextMenuStrip1");
            H.Call(f, "contextMenuStrip1_Opening", menu, new CancelEventArgs());
            // Choosing a station name from the main menu's history moves the radio back to that
            // station's index.
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "東海　サンプルFM東海").PerformClick();
            Assert.Equal(4, f.SR.get_index());
            H.KeyOn(f.SR.btnStation[3], Keys.Space);
            Assert.True(H.Until(() => f.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped));
            // Closing the radio hides its window, clears gbSimul, and leaves the playlist index at
            // the 1 chosen before F9.
            f.SR.btnClose.PerformClick();
            Assert.False(f.SR.Visible || f.gbSimul);
            Assert.Equal(1, f.GetListIndex());
        }

        [Fact]
        public void Job14_Radio_PlayingAtExit_PlaysAgainAtStart()
        {
            f = H.Start();
            // Playing station 5 and then closing must save @SIMUL as the play file, with index 5
            // and AutoPlay 1.
            f.SR.play(5);
            Assert.True(H.Playing(f));
            f.Close();
            var saved = H.RunOther();
            Assert.Equal(new[] { "@SIMUL", "5", "1" }, new[] { saved["PlayFile"], saved["PlayIndex"], saved["AutoPlay"] });
        }

        [Fact]
        public void Job15_AddStations_RestartShowsThemUnderOther()
        {
            f = H.Start();
            H.OnDialog(d =>
            {
                DataGridView grid = H.Grid(d);
                // Adds one named station and one row without a URL. The Yes answer to the
                // follow-up prompt is expected to end this form, which the later IsDisposed check
                // confirms.
                grid.Rows.Add("追加局", "http://added.example/live");
                grid.Rows.Add("URLなし", "");
                H.OnDialog(m => H.DialogButton(m, DialogResult.Yes).PerformClick());
                H.DialogButton(d, DialogResult.OK).PerformClick();
            });
            H.Menu(f, "userDataToolStripMenuItem").PerformClick();
            Assert.True(H.Until(() => f.IsDisposed, 20000));
            H.CloseOther();
            // Appends a line with a tab and a URL but no name. After the restart, the area at
            // index 12 must still hold exactly one station, so the row without a URL and the line
            // without a name are both left out.
            File.AppendAllText(Path.Combine(H.Data, "UserData.dat"), "\n\thttp://noname.example/live");
            f = H.Start();
            Assert.True(f.SR.gbUserData && H.Menu(f, "拡張ToolStripMenuItem").Enabled);
            Assert.Equal(f.SR.giSA_First[12] + 1, f.SR.giSA_Last[12]);
            Assert.Single(H.Menu(f, "拡張ToolStripMenuItem").DropDownItems);
            Assert.Equal("追加局", f.SR.btnStation[f.SR.giSA_First[12]].Text);
            H.Menu(f, "拡張ToolStripMenuItem").DropDownItems[0].PerformClick();
            Assert.Equal("http://added.example/live", f.axWindowsMediaPlayer1.URL);
            // Playing the added station records its name at the front of the station history.
            Assert.Equal("追加局", f.arySimulHist[0]);
            f.Close();
            // With the user station file deleted after closing, the next run is expected to save
            // AutoPlay as 0.
            File.Delete(Path.Combine(H.Data, "UserData.dat"));
            Assert.Equal("0", H.RunOther()["AutoPlay"]);
        }

        [Fact]
        public void Job16_Help_ShipsBesideTheProgram()
        {
            // The help file next to the test binaries must mention every listed key name.
            string help = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Muukebox.txt"));
            foreach (string key in new[] { "F1", "F8", "F9", "F10", "Space", "PageUp", "Return", "Escape" })
                Assert.Contains(key, help);
        }

        [Fact]
        public void Job17_Exit_NextStartRestoresAll()
        {
            f = H.Start();
            Open(Mp3("a.mp3", "b.mp3", "c.mp3"));
            // Sets up a state to check after exit: entry 2 (index 1), volume 30, endless on, and
            // the window at 100, 120.
            f.btnNext.PerformClick();
            H.Get<volume>(f, "Vol").trackBar1.Value = 30;
            H.Menu(f, "endless_ToolStripMenuItem").PerformClick();
            f.Left = 100;
            f.Top = 120;
            H.Get<Button>(f, "btnExit").PerformClick();
            Assert.True(H.Until(() => f.IsDisposed));
            var saved = H.RunOther();
            // The next run must save these same values, plus AutoPlay 1, because the list was
            // playing at exit.
            Assert.Equal(new[] { "100", "120", "30", "1", "1", "1" }, new[] { "Left", "Top", "Volume", "Endless", "PlayIndex", "AutoPlay" }.Select(k => saved[k]));
        }
    }
}
