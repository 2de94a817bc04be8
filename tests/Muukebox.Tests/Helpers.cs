/*
 * Gives the UI tests a clean start, message pumping on the test thread, reflective access to
 * private members, and control over modal dialogs and a second Muukebox process. Fresh wipes the
 * registry key, the app-data folder, Mono's dialog config and the temp folder Dir. Fixture calls
 * Fresh before each test; on Dispose it closes the form, waits until no window is titled Muukebox,
 * and fails on any UI exception caught here. Tests run one at a time because they share these
 * folders, the registry and window titles.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Muukebox.Tests
{
    // テストの道具: 新しい環境での起動、メッセージ処理、private メンバーの呼び出し
    static class H
    {
        /// <summary>
        /// The same folder as UserData.USER_DATA, so Fresh also removes the saved stations.
        /// </summary>
        public static string Data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyteVex", "Muukebox");
        /// <summary>
        /// Holds test media and child.log; Fresh leaves it empty.
        /// </summary>
        public static string Dir = Path.Combine(Path.GetTempPath(), "muukebox-files");

        // 一度も動かしていないマシンにする
        public static void Fresh()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\CyteVex\Muukebox", false);
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
            // Mono のファイル ダイアログが前の実行で保存したフォルダー (消えていると開く前にメッセージが出る)
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
        }

        // 画面の処理で起きた例外
        public static Exception Error;

        static H()
        {
            // Set once, before H is first used. Only the latest exception is kept, and Fixture
            // clears it for each test.
            Application.ThreadException += (s, e) => { Error = e.Exception; Console.WriteLine(e.Exception); };
        }

        public static Muukebox Start()
        {
            Muukebox f = new Muukebox();
            f.Show();
            // Lets messages queued by Show, such as posted calls, run before the test goes on.
            Pump(200);
            return f;
        }

        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                // DoEvents is what delivers posted calls, such as the player's state events, so
                // every wait must pump rather than only sleep.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static bool Until(Func<bool> cond, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // Checks once more after the loop, so a condition met right at the deadline still
            // counts.
            return cond();
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Looks the method up by name alone, so an overloaded one such as Simul.play throws
            // AmbiguousMatchException, and an unknown name ends in NullReferenceException.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static bool Key(Muukebox f, Keys k)
        {
            return (bool)Call(f, "ProcessCmdKey", new Message(), k);
        }

        // キーボードを持つ画面のコントロールに押されたキー (WM_KEYDOWN) を渡す
        public static void KeyOn(Control c, Keys k)
        {
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)k, IntPtr.Zero);
            c.PreProcessMessage(ref m);
        }

        public static ToolStripMenuItem Menu(Muukebox f, string name)
        {
            return Get<ToolStripMenuItem>(f, name);
        }

        public static bool Playing(Muukebox f)
        {
            return Until(() => f.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying);
        }

        // ファイルのダイアログでファイルを選ぶ
        public static void Pick(Form d, params string[] files)
        {
            // Relies on the Mono file dialog's layout: the plain drop-down ComboBox is the
            // file-name box, and only direct child controls are searched. Several files are
            // entered quoted and space-separated.
            ComboBox name = d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = string.Join(" ", files.Select(x => "\"" + x + "\""));
            d.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static Button DialogButton(Form d, DialogResult r)
        {
            // Searches all nested controls and accepts a button by its DialogResult or by text
            // equal to the enum name, such as "OK".
            return All(d).OfType<Button>().First(b => b.DialogResult == r || b.Text == r.ToString());
        }

        public static DataGridView Grid(Form d)
        {
            return All(d).OfType<DataGridView>().First();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        // 別のプロセスの Muukebox (README の起動と同じく、出力フォルダーから mono で)
        public static Process Mono(params string[] args)
        {
            // exec makes the shell become mono, so the returned Process is mono itself and
            // WaitForExit follows it. Output is appended to child.log, and args are joined without
            // quoting.
            ProcessStartInfo psi = new ProcessStartInfo("sh", "-c \"exec mono " + string.Join(" ", args) + " >> " + Dir + "/child.log 2>&1\"");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return Process.Start(psi);
        }

        // Program.Main と同じ FindWindow / PostMessage
        static IntPtr FindWindowW(string lpszClass, string lpszWindow)
        {
            return (IntPtr)typeof(Muukebox).Assembly.GetType("Muukebox.Program").GetMethod("FindWindow", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { lpszClass, lpszWindow });
        }

        static void PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            typeof(Muukebox).Assembly.GetType("Muukebox.Program").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { hWnd, msg, wParam, lParam });
        }

        public static bool Window(string title)
        {
            return FindWindowW(null, title) != IntPtr.Zero;
        }

        // 別のプロセスの Muukebox を閉じる
        public static void CloseOther()
        {
            Assert.True(Until(() => Window("Muukebox"), 15000));
            PostMessage(FindWindowW(null, "Muukebox"), 0x10, IntPtr.Zero, IntPtr.Zero);
            Assert.True(Until(() => !Window("Muukebox"), 15000));
        }

        // 保存された設定 (レジストリのファイル)
        public static System.Collections.Generic.Dictionary<string, string> Saved()
        {
            // Mono keeps the CurrentUser registry as XML under ~/.mono/registry. This maps each
            // saved value name to its text, or gives null when no value file exists.
            string values = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono/registry/CurrentUser/software/cytevex/muukebox/values.xml");
            return File.Exists(values) ? System.Xml.Linq.XDocument.Load(values).Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value) : null;
        }

        // 別のプロセスで起動し、前回の状態を読み込んだら閉じる。そのプロセスが保存した設定を返す
        public static System.Collections.Generic.Dictionary<string, string> RunOther()
        {
            // Waits for any earlier station window to go, because the child's station window is
            // the sign that it has started.
            Assert.True(Until(() => !Window("サイマルラジオ")));
            Process p = Mono("Muukebox.exe");
            Assert.True(Until(() => Window("サイマルラジオ"), 15000));
            // Deleting the key once the child is up means Saved afterwards sees only what the
            // child writes after this point.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\CyteVex\Muukebox", false);
            Pump(1500);
            CloseOther();
            Assert.True(p.WaitForExit(10000));
            return Saved();
        }

        // 指定の長さ (ミリ秒) の無音の .wav を作る
        public static string Wav(string name, int ms)
        {
            string path = Path.Combine(Dir, name);
            // Uses 8000 bytes per second: ms = 250 gives 2000 data bytes and a RIFF size of 2036,
            // and the stub's Length turns 2000 × 1000 / 8000 back into 250 ms.
            int size = 8000 * ms / 1000;
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + size); w.Write("WAVEfmt ".ToCharArray());
                // These are the fmt fields of the WAV format: chunk size 16, PCM, 1 channel, 8000
                // Hz, 8000 bytes per second (the value the stub reads at offset 8), block align 1
                // and 8 bits.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(size); w.Write(new byte[size]);
            }
            return path;
        }

        // 操作済みのダイアログ
        static System.Collections.Generic.List<Form> handled = new System.Collections.Generic.List<Form>();

        // 次に開くモーダルの画面 (ダイアログ) を操作する
        public static void OnDialog(Action<Form> act)
        {
            // Must be called before the code that opens the dialog, because ShowDialog blocks; the
            // timer still ticks inside the modal loop, every 100 ms.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible && !handled.Contains(f))
                    {
                        handled.Add(f);
                        // Forms go into handled, which is never cleared, so a dialog still open
                        // after its action is not handled twice. Stopping the timer before act
                        // lets act register the next OnDialog; if no dialog appears, the timer
                        // keeps polling.
                        t.Stop();
                        t.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            t.Start();
        }
    }

    // 各テストは一度も動かしていないマシンから始め、画面を閉じて終わる
    public class Fixture : IDisposable
    {
        protected Muukebox f;

        public Fixture()
        {
            H.Fresh();
            H.Error = null;
        }

        public void Dispose()
        {
            if (f != null && !f.IsDisposed) f.Close();
            Assert.True(H.Until(() => !H.Window("Muukebox")));
            Assert.Null(H.Error);
        }
    }
}
