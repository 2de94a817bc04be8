/*
 * A borderless slider window: the 0–100 track bar value is written straight to the owner's player
 * volume on every change, so Owner must be the main form before the value is first set. Keys and
 * dragging work as in the station window, and the owner's gbNoMove blocks moving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Muukebox
{
    public partial class volume : Form
    {
        public volume()
        {
            InitializeComponent();
        }

        // マウス座標
        private Point gMousePoint;

        // 音量をプレイヤーに反映する
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            ((Muukebox)this.Owner).axWindowsMediaPlayer1.settings.volume = trackBar1.Value;
        }

        // 音量の画面でのキー操作はメインの画面と同じにする
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData is ignored; the raw message is handed to the owner.
            return this.Owner.PreProcessMessage(ref msg);
        }

        private void volume_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.gMousePoint = new Point(e.X, e.Y);
            }
        }

        private void volume_MouseMove(object sender, MouseEventArgs e)
        {
            if (((Muukebox)this.Owner).gbNoMove == false)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    this.Left   += (e.X - this.gMousePoint.X);
                    this.Top    += (e.Y - this.gMousePoint.Y);
                }
            }
        }
    }
}
