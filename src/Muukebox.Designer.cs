namespace Muukebox
{
    partial class Muukebox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Muukebox));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnVolume = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.playListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.open_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.save_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.endless_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AllFileHist_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.config_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noMove_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoFit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TopMost_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dispVolume_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDummy = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSimul = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.北海道ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.東北ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.信越ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.関東ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.東海ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.北陸ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.近畿ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中国ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.四国ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.九州ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.沖縄ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.楽天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拡張ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStopSimul = new System.Windows.Forms.Button();
            this.btnPlaySimul = new System.Windows.Forms.Button();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(293, 83);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(265, 167);
            this.textBox1.TabIndex = 1;
            this.textBox1.Visible = false;
            // 
            // btnPlay
            // 
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
            this.btnPlay.Location = new System.Drawing.Point(6, 24);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(34, 21);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPause
            // 
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.Location = new System.Drawing.Point(6, 24);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(34, 21);
            this.btnPause.TabIndex = 3;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Location = new System.Drawing.Point(42, 24);
            this.btnStop.Margin = new System.Windows.Forms.Padding(0);
            this.btnStop.Name = "btnStop";
            this.btnStop.Padding = new System.Windows.Forms.Padding(3);
            this.btnStop.Size = new System.Drawing.Size(34, 21);
            this.btnStop.TabIndex = 4;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(114, 24);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(34, 21);
            this.btnNext.TabIndex = 6;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.Location = new System.Drawing.Point(78, 24);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(34, 21);
            this.btnPrev.TabIndex = 5;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Location = new System.Drawing.Point(158, 24);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Padding = new System.Windows.Forms.Padding(3);
            this.btnOpen.Size = new System.Drawing.Size(20, 21);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(206, 2);
            this.btnExit.Margin = new System.Windows.Forms.Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(3);
            this.btnExit.Size = new System.Drawing.Size(16, 16);
            this.btnExit.TabIndex = 10;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnVolume
            // 
            this.btnVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVolume.Image = ((System.Drawing.Image)(resources.GetObject("btnVolume.Image")));
            this.btnVolume.Location = new System.Drawing.Point(204, 24);
            this.btnVolume.Margin = new System.Windows.Forms.Padding(0);
            this.btnVolume.Name = "btnVolume";
            this.btnVolume.Padding = new System.Windows.Forms.Padding(3);
            this.btnVolume.Size = new System.Drawing.Size(17, 21);
            this.btnVolume.TabIndex = 9;
            this.btnVolume.UseVisualStyleBackColor = true;
            this.btnVolume.Click += new System.EventHandler(this.btnVolume_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Muukebox";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playListToolStripMenuItem,
            this.config_ToolStripMenuItem,
            this.exit_ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // playListToolStripMenuItem
            // 
            this.playListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.open_ToolStripMenuItem,
            this.save_ToolStripMenuItem,
            this.toolStripSeparator1,
            this.endless_ToolStripMenuItem,
            this.AllFileHist_ToolStripMenuItem});
            this.playListToolStripMenuItem.Name = "playListToolStripMenuItem";
            this.playListToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.playListToolStripMenuItem.Text = "プレイリスト";
            // 
            // open_ToolStripMenuItem
            // 
            this.open_ToolStripMenuItem.Name = "open_ToolStripMenuItem";
            this.open_ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.open_ToolStripMenuItem.Text = "開く";
            this.open_ToolStripMenuItem.Click += new System.EventHandler(this.open_ToolStripMenuItem_Click);
            // 
            // save_ToolStripMenuItem
            // 
            this.save_ToolStripMenuItem.Enabled = false;
            this.save_ToolStripMenuItem.Name = "save_ToolStripMenuItem";
            this.save_ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.save_ToolStripMenuItem.Text = "保存";
            this.save_ToolStripMenuItem.Click += new System.EventHandler(this.save_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // endless_ToolStripMenuItem
            // 
            this.endless_ToolStripMenuItem.Name = "endless_ToolStripMenuItem";
            this.endless_ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.endless_ToolStripMenuItem.Text = "エンドレス";
            this.endless_ToolStripMenuItem.Click += new System.EventHandler(this.endless_ToolStripMenuItem_Click);
            // 
            // AllFileHist_ToolStripMenuItem
            // 
            this.AllFileHist_ToolStripMenuItem.Name = "AllFileHist_ToolStripMenuItem";
            this.AllFileHist_ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.AllFileHist_ToolStripMenuItem.Text = "プレイリスト以外も履歴に残す";
            this.AllFileHist_ToolStripMenuItem.Click += new System.EventHandler(this.AllFileHist_ToolStripMenuItem_Click);
            // 
            // config_ToolStripMenuItem
            // 
            this.config_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noMove_ToolStripMenuItem,
            this.autoFit_ToolStripMenuItem,
            this.TopMost_ToolStripMenuItem,
            this.dispVolume_ToolStripMenuItem,
            this.userDataToolStripMenuItem});
            this.config_ToolStripMenuItem.Name = "config_ToolStripMenuItem";
            this.config_ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.config_ToolStripMenuItem.Text = "設定";
            // 
            // noMove_ToolStripMenuItem
            // 
            this.noMove_ToolStripMenuItem.Name = "noMove_ToolStripMenuItem";
            this.noMove_ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.noMove_ToolStripMenuItem.Text = "位置を固定";
            this.noMove_ToolStripMenuItem.Click += new System.EventHandler(this.NoMove_ToolStripMenuItem_Click);
            // 
            // autoFit_ToolStripMenuItem
            // 
            this.autoFit_ToolStripMenuItem.Name = "autoFit_ToolStripMenuItem";
            this.autoFit_ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.autoFit_ToolStripMenuItem.Text = "位置を自動設定";
            this.autoFit_ToolStripMenuItem.Click += new System.EventHandler(this.AutoFit_ToolStripMenuItem_Click);
            // 
            // TopMost_ToolStripMenuItem
            // 
            this.TopMost_ToolStripMenuItem.Name = "TopMost_ToolStripMenuItem";
            this.TopMost_ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.TopMost_ToolStripMenuItem.Text = "最前面に表示";
            this.TopMost_ToolStripMenuItem.Click += new System.EventHandler(this.TopMostToolStripMenuItem_Click);
            // 
            // dispVolume_ToolStripMenuItem
            // 
            this.dispVolume_ToolStripMenuItem.Name = "dispVolume_ToolStripMenuItem";
            this.dispVolume_ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dispVolume_ToolStripMenuItem.Text = "キー操作時の音量表示";
            this.dispVolume_ToolStripMenuItem.Click += new System.EventHandler(this.dispVolume_ToolStripMenuItem_Click);
            // 
            // userDataToolStripMenuItem
            // 
            this.userDataToolStripMenuItem.Name = "userDataToolStripMenuItem";
            this.userDataToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.userDataToolStripMenuItem.Text = "放送局を追加";
            this.userDataToolStripMenuItem.Click += new System.EventHandler(this.userDataToolStripMenuItem_Click);
            // 
            // exit_ToolStripMenuItem
            // 
            this.exit_ToolStripMenuItem.Name = "exit_ToolStripMenuItem";
            this.exit_ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.exit_ToolStripMenuItem.Text = "終了";
            this.exit_ToolStripMenuItem.Click += new System.EventHandler(this.Exit_ToolStripMenuItem_Click);
            // 
            // lblDummy
            // 
            this.lblDummy.AutoSize = true;
            this.lblDummy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDummy.Location = new System.Drawing.Point(204, 4);
            this.lblDummy.Name = "lblDummy";
            this.lblDummy.Size = new System.Drawing.Size(29, 12);
            this.lblDummy.TabIndex = 9;
            this.lblDummy.Text = "      ";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.Cyan;
            this.lblTitle.Location = new System.Drawing.Point(6, 5);
            this.lblTitle.MaximumSize = new System.Drawing.Size(200, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 12);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "label1";
            this.lblTitle.UseMnemonic = false;
            // 
            // btnSimul
            // 
            this.btnSimul.ContextMenuStrip = this.contextMenuStrip2;
            this.btnSimul.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSimul.Image = ((System.Drawing.Image)(resources.GetObject("btnSimul.Image")));
            this.btnSimul.Location = new System.Drawing.Point(180, 24);
            this.btnSimul.Margin = new System.Windows.Forms.Padding(0);
            this.btnSimul.Name = "btnSimul";
            this.btnSimul.Padding = new System.Windows.Forms.Padding(3);
            this.btnSimul.Size = new System.Drawing.Size(20, 21);
            this.btnSimul.TabIndex = 8;
            this.btnSimul.UseVisualStyleBackColor = true;
            this.btnSimul.Click += new System.EventHandler(this.btnSimul_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.北海道ToolStripMenuItem,
            this.東北ToolStripMenuItem,
            this.信越ToolStripMenuItem,
            this.関東ToolStripMenuItem,
            this.東海ToolStripMenuItem,
            this.北陸ToolStripMenuItem,
            this.近畿ToolStripMenuItem,
            this.中国ToolStripMenuItem,
            this.四国ToolStripMenuItem,
            this.九州ToolStripMenuItem,
            this.沖縄ToolStripMenuItem,
            this.楽天ToolStripMenuItem,
            this.拡張ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(111, 268);
            // 
            // 北海道ToolStripMenuItem
            // 
            this.北海道ToolStripMenuItem.Name = "北海道ToolStripMenuItem";
            this.北海道ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.北海道ToolStripMenuItem.Text = "北海道";
            // 
            // 東北ToolStripMenuItem
            // 
            this.東北ToolStripMenuItem.Name = "東北ToolStripMenuItem";
            this.東北ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.東北ToolStripMenuItem.Text = "東北";
            // 
            // 信越ToolStripMenuItem
            // 
            this.信越ToolStripMenuItem.Name = "信越ToolStripMenuItem";
            this.信越ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.信越ToolStripMenuItem.Text = "信越";
            // 
            // 関東ToolStripMenuItem
            // 
            this.関東ToolStripMenuItem.Name = "関東ToolStripMenuItem";
            this.関東ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.関東ToolStripMenuItem.Text = "関東";
            // 
            // 東海ToolStripMenuItem
            // 
            this.東海ToolStripMenuItem.Name = "東海ToolStripMenuItem";
            this.東海ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.東海ToolStripMenuItem.Text = "東海";
            // 
            // 北陸ToolStripMenuItem
            // 
            this.北陸ToolStripMenuItem.Name = "北陸ToolStripMenuItem";
            this.北陸ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.北陸ToolStripMenuItem.Text = "北陸";
            // 
            // 近畿ToolStripMenuItem
            // 
            this.近畿ToolStripMenuItem.Name = "近畿ToolStripMenuItem";
            this.近畿ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.近畿ToolStripMenuItem.Text = "近畿";
            // 
            // 中国ToolStripMenuItem
            // 
            this.中国ToolStripMenuItem.Name = "中国ToolStripMenuItem";
            this.中国ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.中国ToolStripMenuItem.Text = "中国";
            // 
            // 四国ToolStripMenuItem
            // 
            this.四国ToolStripMenuItem.Name = "四国ToolStripMenuItem";
            this.四国ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.四国ToolStripMenuItem.Text = "四国";
            // 
            // 九州ToolStripMenuItem
            // 
            this.九州ToolStripMenuItem.Name = "九州ToolStripMenuItem";
            this.九州ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.九州ToolStripMenuItem.Text = "九州";
            // 
            // 沖縄ToolStripMenuItem
            // 
            this.沖縄ToolStripMenuItem.Name = "沖縄ToolStripMenuItem";
            this.沖縄ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.沖縄ToolStripMenuItem.Text = "沖縄";
            // 
            // 楽天ToolStripMenuItem
            // 
            this.楽天ToolStripMenuItem.Name = "楽天ToolStripMenuItem";
            this.楽天ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.楽天ToolStripMenuItem.Text = "Rakuten.FM";
            // 
            // 拡張ToolStripMenuItem
            // 
            this.拡張ToolStripMenuItem.Name = "拡張ToolStripMenuItem";
            this.拡張ToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.拡張ToolStripMenuItem.Text = "その他";
            // 
            // btnStopSimul
            // 
            this.btnStopSimul.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopSimul.Image = ((System.Drawing.Image)(resources.GetObject("btnStopSimul.Image")));
            this.btnStopSimul.Location = new System.Drawing.Point(15, 24);
            this.btnStopSimul.Margin = new System.Windows.Forms.Padding(0);
            this.btnStopSimul.Name = "btnStopSimul";
            this.btnStopSimul.Padding = new System.Windows.Forms.Padding(3);
            this.btnStopSimul.Size = new System.Drawing.Size(51, 21);
            this.btnStopSimul.TabIndex = 1;
            this.btnStopSimul.UseVisualStyleBackColor = true;
            this.btnStopSimul.Visible = false;
            this.btnStopSimul.Click += new System.EventHandler(this.btnStopSimul_Click);
            // 
            // btnPlaySimul
            // 
            this.btnPlaySimul.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlaySimul.Image = ((System.Drawing.Image)(resources.GetObject("btnPlaySimul.Image")));
            this.btnPlaySimul.Location = new System.Drawing.Point(15, 24);
            this.btnPlaySimul.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlaySimul.Name = "btnPlaySimul";
            this.btnPlaySimul.Padding = new System.Windows.Forms.Padding(3);
            this.btnPlaySimul.Size = new System.Drawing.Size(50, 21);
            this.btnPlaySimul.TabIndex = 0;
            this.btnPlaySimul.UseVisualStyleBackColor = true;
            this.btnPlaySimul.Visible = false;
            this.btnPlaySimul.Click += new System.EventHandler(this.btnPlaySimul_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(-6, 95);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(293, 51);
            this.axWindowsMediaPlayer1.TabIndex = 0;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            // 
            // Muukebox
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(226, 50);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnVolume);
            this.Controls.Add(this.btnPlaySimul);
            this.Controls.Add(this.btnStopSimul);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnSimul);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.lblDummy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(226, 53);
            this.Name = "Muukebox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Muukebox";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.muukebox_FormClosing);
            this.Load += new System.EventHandler(this.muukebox_Load);
            this.Shown += new System.EventHandler(this.Muukebox_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.muukebox_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.muukebox_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Muukebox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Muukebox_MouseMove);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button btnPlay;
        public System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnPrev;
        public System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnVolume;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem open_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem save_ToolStripMenuItem;
        private System.Windows.Forms.Label lblDummy;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnSimul;
        private System.Windows.Forms.ToolStripMenuItem config_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noMove_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoFit_ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 北海道ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 東北ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 信越ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 関東ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 東海ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 北陸ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 近畿ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中国ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 四国ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 九州ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 沖縄ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 楽天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dispVolume_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endless_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem AllFileHist_ToolStripMenuItem;
        private System.Windows.Forms.Button btnStopSimul;
        private System.Windows.Forms.Button btnPlaySimul;
        private System.Windows.Forms.ToolStripMenuItem 拡張ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TopMost_ToolStripMenuItem;
    }
}
