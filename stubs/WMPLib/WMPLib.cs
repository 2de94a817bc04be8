// スタブ: Windows Media Player の ActiveX コントロール (WMPLib / AxWMPLib) の代わり。
// 音は出さないが、プレイリストと再生状態は本物と同じように動く。
// .wav はヘッダーの長さだけ「再生」して終わり、それ以外 (mp3, wma, ストリーム) は停止まで再生を続ける。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3,
        wmppsScanForward = 4, wmppsScanReverse = 5, wmppsBuffering = 6, wmppsWaiting = 7,
        wmppsMediaEnded = 8, wmppsTransitioning = 9, wmppsReady = 10, wmppsReconnecting = 11
    }

    public interface IWMPMedia
    {
        bool get_isIdentical(IWMPMedia pIWMPMedia);
    }

    public interface IWMPPlaylist
    {
        string name { get; set; }
        int count { get; }
        IWMPMedia this[int lIndex] { get; }
        void clear();
        void appendItem(IWMPMedia pIWMPMedia);
    }

    internal class Media : IWMPMedia
    {
        public string url;

        public bool get_isIdentical(IWMPMedia pIWMPMedia)
        {
            return ReferenceEquals(this, pIWMPMedia);
        }

        // .wav のヘッダーから再生時間 (ミリ秒) を求める。それ以外は 0 (停止まで続く)
        public int Length()
        {
            try
            {
                using (BinaryReader br = new BinaryReader(File.OpenRead(url)))
                {
                    if (new string(br.ReadChars(4)) != "RIFF") return 0;
                    br.ReadBytes(8);
                    int byteRate = 0;
                    while (br.BaseStream.Position + 8 <= br.BaseStream.Length)
                    {
                        string id = new string(br.ReadChars(4));
                        int size = br.ReadInt32();
                        if (id == "data" && byteRate > 0) return (int)Math.Max(1, size * 1000L / byteRate);
                        byte[] chunk = br.ReadBytes(size + (size & 1));
                        if (id == "fmt " && chunk.Length >= 12) byteRate = BitConverter.ToInt32(chunk, 8);
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }

    public class Playlist : IWMPPlaylist
    {
        internal List<IWMPMedia> items = new List<IWMPMedia>();
        // 現在の曲の位置 (-1 はなし)
        internal int current = -1;

        public string name { get; set; }
        public int count { get { return items.Count; } }
        public IWMPMedia this[int lIndex] { get { return items[lIndex]; } }

        public void clear()
        {
            items.Clear();
            current = -1;
        }

        public void appendItem(IWMPMedia pIWMPMedia)
        {
            items.Add(pIWMPMedia);
            if (current == -1) current = 0;
        }
    }

    public class Settings
    {
        public int volume = 50;
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private Playlist list = new Playlist();
        private Timer timer = new Timer();

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            settings = new Settings();
            timer.Tick += delegate { timer.Stop(); Ended(); };
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxHost.State OcxState { get; set; }
        public PlayerControls Ctlcontrols { get; private set; }
        public Settings settings { get; private set; }
        public WMPPlayState playState { get; private set; }
        public IWMPPlaylist currentPlaylist { get { return list; } }
        public IWMPMedia currentMedia { get { return list.current == -1 ? null : list.items[list.current]; } }

        public string URL
        {
            get { return currentMedia == null ? "" : ((Media)currentMedia).url; }
            set
            {
                Ctlcontrols.stop();
                list.clear();
                list.appendItem(newMedia(value));
            }
        }

        public IWMPMedia newMedia(string url)
        {
            Media m = new Media();
            m.url = url;
            return m;
        }

        protected override void Dispose(bool disposing)
        {
            timer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit are empty and OcxState is only stored, unlike AxHost, whose
        /// EndInit lets the ActiveX control be created and given the OcxState set in the designer.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        // 状態を変え、呼び出しが戻ってから UI スレッドでイベントを通知する (本物と同じ)
        private void SetState(WMPPlayState state)
        {
            playState = state;
            if (!IsHandleCreated) CreateHandle();
            BeginInvoke(new MethodInvoker(delegate
            {
                if (PlayStateChange != null) PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
            }));
        }

        // 現在の曲を頭から再生する
        private void Start()
        {
            timer.Stop();
            SetState(WMPPlayState.wmppsPlaying);
            int length = ((Media)currentMedia).Length();
            if (length > 0)
            {
                timer.Interval = length;
                timer.Start();
            }
        }

        private void Ended()
        {
            SetState(WMPPlayState.wmppsMediaEnded);
            if (list.current < list.count - 1)
            {
                list.current++;
                Start();
            }
            else
            {
                list.current = 0;
                SetState(WMPPlayState.wmppsStopped);
            }
        }

        public class PlayerControls
        {
            private AxWindowsMediaPlayer p;

            internal PlayerControls(AxWindowsMediaPlayer player)
            {
                p = player;
            }

            public void play()
            {
                if (p.list.count > 0 && p.playState != WMPPlayState.wmppsPlaying) p.Start();
            }

            public void pause()
            {
                if (p.playState != WMPPlayState.wmppsPlaying) return;
                p.timer.Stop();
                p.SetState(WMPPlayState.wmppsPaused);
            }

            public void stop()
            {
                p.timer.Stop();
                if (p.playState != WMPPlayState.wmppsStopped && p.playState != WMPPlayState.wmppsUndefined) p.SetState(WMPPlayState.wmppsStopped);
            }

            public void next()
            {
                Move(1);
            }

            public void previous()
            {
                Move(-1);
            }

            // 前後の曲へ (端では反対側へ回る)。再生中なら続けて再生する
            private void Move(int step)
            {
                if (p.list.count == 0) return;
                p.list.current = (p.list.current + step + p.list.count) % p.list.count;
                if (p.playState == WMPPlayState.wmppsPlaying) p.Start();
            }
        }
    }
}
