/*
 * Builds a scrolling column of station buttons, a label per area followed by its stations, from
 * SimulRadio.txt plus the user's stations, which all go under area 12. aryUrl, btnStation and each
 * button's Tag share one index, and giSA_First/giSA_Last hold each area's index range, so playback
 * can step by station or by area with wrap-around. Every play ends in play(int), which sets
 * giIndex and passes the URL and button text to the owner's simul_on, so Owner must be the main
 * form before anything plays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Muukebox
{
    public partial class Simul : Form
    {
        // 地域 (0 北海道 … 11 Rakuten.FM、12 その他 はユーザーの放送局)
        private string[] arySA = { "北海道", "東北", "信越", "関東", "東海", "北陸", "近畿", "中国", "四国", "九州", "沖縄", "Rakuten.FM", "その他" };
        // 放送局の一覧 (1行に 地域番号 TAB 放送局名 TAB URL)
        private string STATION_DATA = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulRadio.txt");

        // 放送局のURL
        public ArrayList aryUrl = new ArrayList();
        // 放送局のボタン
        public List<Button> btnStation = new List<Button>();
        // 地域ごとの最初と最後の放送局
        public int[] giSA_First = new int[13];
        /// <summary>
        /// An area with no stations gets Last = First − 1. For example, area 0 with 3 stations
        /// gives 0..2, and an empty area 1 after it gives First 3, Last 2.
        /// </summary>
        public int[] giSA_Last = new int[13];
        // ユーザーの放送局があるかどうか
        public bool gbUserData = false;
        // 再生中の放送局 (-1 はなし)
        private int giIndex = -1;
        // マウス座標
        private Point gMousePoint;

        public Simul()
        {
            InitializeComponent();

            ArrayList aryLine = new ArrayList(File.ReadAllLines(STATION_DATA, Encoding.UTF8));
            foreach (string line in UserData.ReadStations())
            {
                // User lines are name TAB URL; the "12\t" prefix turns them into the same
                // three-field form as SimulRadio.txt.
                aryLine.Add("12\t" + line);
                gbUserData = true;
            }

            // 地域ごとにラベルと放送局のボタンを並べる
            int y = 0;
            // All lines are scanned once per area, so stations are numbered area by area in file
            // order and each area's indices are contiguous.
            for (int area = 0; area < arySA.Length; area++)
            {
                giSA_First[area] = aryUrl.Count;
                Label lbl = new Label();
                lbl.Text = arySA[area];
                lbl.ForeColor = Color.Cyan;
                lbl.SetBounds(2, y, 180, 16);
                panel1.Controls.Add(lbl);
                y += 16;
                foreach (string line in aryLine)
                {
                    string[] s = line.Split(new char[] { '\t' });
                    // Lines without exactly three tab fields, or whose area is not written as a
                    // plain 0–12, get no button.
                    if (s.Length == 3 && s[0] == area.ToString())
                    {
                        Button btn = new Button();
                        btn.Text = s[1];
                        btn.Tag = aryUrl.Count;
                        btn.ForeColor = Color.White;
                        btn.BackColor = Color.DimGray;
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.SetBounds(2, y, 180, 24);
                        btn.Click += new EventHandler(this.btnStation_Click);
                        panel1.Controls.Add(btn);
                        y += 24;
                        btnStation.Add(btn);
                        aryUrl.Add(s[2]);
                    }
                }
                giSA_Last[area] = aryUrl.Count - 1;
            }
        }

        private void btnStation_Click(object sender, EventArgs e)
        {
            play((int)((Button)sender).Tag);
        }

        // 放送局を再生する
        public void play(int i)
        {
            giIndex = i;
            ((Muukebox)this.Owner).simul_on((string)aryUrl[i], btnStation[i].Text);
        }

        public void play(string s)
        {
            for (int i = 0; i < btnStation.Count; i++)
            {
                if (btnStation[i].Text == s)
                {
                    play(i);
                    return;
                }
            }
        }

        public void play_next()
        {
            // With 5 stations, 4 wraps to 0, and -1 (nothing played yet) gives 0. With no stations
            // at all, the modulo by zero throws.
            play((giIndex + 1) % aryUrl.Count);
        }

        public void play_prev()
        {
            // Adding Count keeps the result non-negative: with 5 stations, 0 gives (0+5−1)%5 = 4.
            play((giIndex + aryUrl.Count - 1) % aryUrl.Count);
        }

        // 放送局のある次の地域へ
        public void play_nextArea()
        {
            play_area(1);
        }

        public void play_prevArea()
        {
            // A step of 12 is −1 modulo 13, so the sum in play_area never goes negative.
            play_area(arySA.Length - 1);
        }

        private void play_area(int step)
        {
            int area = 0;
            // Finds the first area whose Last reaches giIndex; empty areas repeat the previous
            // Last and are passed over, and -1 stays at area 0. With ranges 0/2, 3/2, 3/5 and
            // giIndex 4, the loop stops at area 2.
            while (area < arySA.Length - 1 && giIndex > giSA_Last[area])
            {
                area++;
            }
            // Tries up to 13 areas, starting one step away. The 13th try is the current area, so
            // when it is the only non-empty area its first station plays again; with no stations
            // nothing plays.
            for (int i = 1; i <= arySA.Length; i++)
            {
                int a = (area + step * i) % arySA.Length;
                if (giSA_Last[a] >= giSA_First[a])
                {
                    play(giSA_First[a]);
                    return;
                }
            }
        }

        // 履歴に追加する (重複は削除して10件まで)
        public void SetSimulHist(int i)
        {
            ArrayList arySimulHist = ((Muukebox)this.Owner).arySimulHist;
            string s = btnStation[i].Text;
            // Removing every copy before inserting keeps each name once: replaying the 3rd entry
            // moves it to the top and leaves the count unchanged.
            while (arySimulHist.Contains(s))
            {
                arySimulHist.Remove(s);
            }
            arySimulHist.Insert(0, s);
            while (arySimulHist.Count > 10)
            {
                arySimulHist.RemoveAt(10);
            }
        }

        public void set_history()
        {
            if (giIndex != -1)
            {
                SetSimulHist(giIndex);
            }
        }

        public int get_index()
        {
            return giIndex;
        }

        public void set_index(int i)
        {
            giIndex = i;
        }

        // サイマルラジオを終了する
        public void stop()
        {
            ((Muukebox)this.Owner).simul_off();
            btnClose.Visible = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            stop();
            this.Visible = false;
        }

        // 放送局の画面でのキー操作はメインの画面と同じにする
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData is not used: the raw message goes to the owner's PreProcessMessage, and its
            // result decides whether the key counts as handled here.
            return this.Owner.PreProcessMessage(ref msg);
        }

        private void Simul_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.gMousePoint = new Point(e.X, e.Y);
            }
        }

        private void Simul_MouseMove(object sender, MouseEventArgs e)
        {
            if (((Muukebox)this.Owner).gbNoMove == false)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Moves the window by the cursor's offset from the press point. Because the
                    // window follows the cursor, the press point never needs updating; the owner's
                    // gbNoMove blocks this.
                    this.Left   += (e.X - this.gMousePoint.X);
                    this.Top    += (e.Y - this.gMousePoint.Y);
                }
            }
        }
    }
}
