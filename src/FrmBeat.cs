/*
 * Runs a rhythm-tapping drill over up to ten random rows of the Beat table. GetCerQuestion loads
 * one row at a time: it resets the previous state, builds the list of expected hit times for the
 * row's BeatType, downloads the MP3 to a temp file, draws its waveform and adds one numbered label
 * per beat. timer2 then starts playback and timer3, which moves a red playhead across the
 * waveform; when playback ends, timer3 hands over to timer1, the per-second answer countdown. Key
 * presses are checked against the player's current position and recolour the labels, update the
 * counters and add blue or red lines to the waveform. KeyISUP makes sure each physical press is
 * judged only once.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VIP音基.MUSIC;
using VIPYINJI.DA;
using VIPyinji;
using DevComponents.DotNetBar;
using NAudio.Wave;
using System.Drawing;

namespace VIP音基
{
    public partial class FrmBeat : OfficeForm
    {
        #region 变量和方法
        /// <summary>
        /// Arrow keys are also answer keys for BeatType 3. KeyPreview is on, so FrmBeat_KeyDown
        /// receives them once they are not taken for focus movement.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyCode)
        {
            switch (keyCode)
            {
                case Keys.Right: case Keys.Left: case Keys.Down: case Keys.Up:
                    return false;//这样，键盘事件就可以被派发到了Control了                    
                default:
                    break;
            }
            return base.ProcessDialogKey(keyCode);
        }
        /// <summary>
        /// This is the 1-based row number of dsMain that is shown. It is set only after a load
        /// succeeds, and BtnNext compares it with the row count.
        /// </summary>
        private int CerQuestionNO=0;        //当前题号
        /// <summary>
        /// Overwritten for each question from the AnserTime column, falling back to 5 when that
        /// value does not parse, so the 60 only holds before the first load.
        /// </summary>
        private int AnserTime = 60;         //考试时限
        /// <summary>
        /// timer1 adds one each second and the countdown ends when this equals AnserTime. ClearInfo
        /// resets it to 0.
        /// </summary>
        private int NowAnserTime = 0;       //已使用答题时间

        /// <summary>
        /// Filled once by the constructor. Row RecordNo is read as Rows[RecordNo - 1].
        /// </summary>
        private DataSet dsMain;
        /// <summary>
        /// An empty string means the question has no audio, and timer2 then goes straight to the
        /// countdown.
        /// </summary>
        private string CerMp3Url;            //当前题目MP3地址
        private int CerMCID;                //当前题目朗读ID
        /// <summary>
        /// Sets the size of LNumber and the number of judged presses. ClearInfo also reads it to
        /// dispose the old labels, so it must keep the old count until that loop has run.
        /// </summary>
        private int BeatNum;                //单位拍总数
        private int ClikNum;                //当前题目敲击次数
        private float BeginTime;            //当前题目答题开始时间
        private float EndTime;              //当前题目答题结束时间
        /// <summary>
        /// Used only for BeatType 1: the gap between evenly spaced beats. For example, BeginTime
        /// 14, AudioLength 30 and BeatNum 8 give 2 s.
        /// </summary>
        private float IntervalTimeMian;     //两个敲击响应时间的间隔
        /// <summary>
        /// The half-width of the acceptance window around each expected time. A press at position p
        /// matches time t when p - IntervalTime &lt;= t &lt;= p + IntervalTime.
        /// </summary>
        private float IntervalTime;         //个性化响应区间
        private List<int> YsFlag = new List<int>();             //单独题目判断题记录列表
        private List<float> YsMinTime = new List<float>();       //判断题开始时间
        private List<float> YsMaxTime = new List<float>();       //判断题结束时间
        /// <summary>
        /// Expected times, in playback seconds, for the space bar. For BeatType 3 it holds only the
        /// rows whose ZYFlag is "1".
        /// </summary>
        private List<float> BeatTime = new List<float>();        //响应题敲击时间
        /// <summary>
        /// BeatType 3 rows whose ZYFlag is anything but "1". Arrow keys are matched against these
        /// times.
        /// </summary>
        private List<float> RBeatTime = new List<float>();        //压力题休止符响应时间
        /// <summary>
        /// One label per beat, added to tabControlPanel1 and numbered from 1. Keys turn the labels
        /// green or red, and ClearInfo disposes them.
        /// </summary>
        private Label[] LNumber;                    //显示当前响应拍按钮事件
        /// <summary>
        /// CurrentPositionEx of this player is the single clock used for judging presses, drawing
        /// the playhead and placing hit markers.
        /// </summary>
        private MUSIC.clsMCI mp;
        /// <summary>
        /// Taken from BeatJZFlag. It picks how expected times are built (1, 2 or 3) and how much
        /// lead-in the waveform skips: 14 s for types 1 and 2, 10 s for type 3, and none for other
        /// values.
        /// </summary>
        private int BeatType;
        private int CurBeatIndex = -1;
        private bool CurYSFlag = false;

        /// <summary>
        /// Holds the index of the last expected time a press matched in types 2 and 3. ClearInfo
        /// resets it to 0.
        /// </summary>
        private int BeginCkIndex = 0;       //当前应该点击的位置
        private DateTime BeatTimeBegin;     //根据该时间判断敲击节点
        /// <summary>
        /// True while no judged key is held down. KeyDown clears it after judging, so auto-repeat
        /// while a key is held adds no presses; KeyUp sets it again.
        /// </summary>
        private bool KeyISUP = true;

        /// <summary>
        /// Opened on the downloaded temp file. Its WaveFormat and TotalTime drive every
        /// time-to-pixel mapping, and it is disposed and set to null in ClearInfo.
        /// </summary>
        private AudioFileReader audioFileReader;
        /// <summary>
        /// The base waveform image. Hit markers are drawn onto it permanently, while the frames
        /// that are displayed are copies of it.
        /// </summary>
        private Bitmap waveformBitmap;
        private Bitmap cachedWaveformBitmap; // 用于缓存波形图，以确保音频暂停时波形不会消失

        /// <summary>
        /// Playback positions in seconds at the moment of judged presses. They are redrawn as blue
        /// (correct) and red (incorrect) lines.
        /// </summary>
        private List<float> correctHitTimes = new List<float>();
        private List<float> incorrectHitTimes = new List<float>();


        private void LoadAudioFileAsync(string url, string localFilePath)
        {
            // 下载音频文件到本地路径
            using (WebClient client = new WebClient())
            {
                client.DownloadFileTaskAsync(new Uri(url), localFilePath);
            }

            // 加载本地音频文件
            audioFileReader = new AudioFileReader(localFilePath);

            // 绘制压力图
            DrawWaveform(localFilePath);
        }

        private string WaterImg(string ImgUrl)
        {
            return ImgUrl;
        }

        #region 清空数据并初始化界面
        /// <summary>
        /// Stops all three timers first, so no tick runs while the state is half reset, then
        /// returns the form to an empty question. It always returns true.
        /// </summary>
        private bool ClearInfo()
        {
            this.timer3.Enabled = false;
            this.timer2.Enabled = false;
            this.timer1.Enabled = false;
            this.NowAnserTime = 0;
            imgQuestion.Image = null;
            LBTitle.Text = "";
            LBJD.Text = "";
            LBMark.Text = "";
            CerMp3Url = "";
            // BeatNum still holds the previous question's count here. The catch absorbs entries
            // that are already null or lie past the array, for example after an earlier load
            // returned before it rebuilt LNumber.
            for (int i = 0; i < BeatNum; i++)
            {
                try
                {
                    LNumber[i].Dispose();
                    LNumber[i] = null;
                }
                catch { }
            }
            BeatNum = 0;
            BeginTime = 0;
            EndTime = 0;
            IntervalTimeMian = 0;
            IntervalTime = 0;
            ClikNum = 0;
            LBBeatRightCount.Text = "0";
            LBBeatErrorCount.Text = "0";
            YsMinTime.Clear();
            YsMaxTime.Clear();
            BeatTime.Clear();
            RBeatTime.Clear();
            YsFlag.Clear();
            BeginCkIndex = 0;
            // Stops any audio still playing from the previous question.
            this.mp.StopT();

            this.pictureBox3.Visible = false;
            this.pictureBox4.Visible = false;
            LBBeatCount.Text = "0/0";

            // 在清除数据前缓存当前波形图
            cachedWaveformBitmap = waveformBitmap;
            // With no base bitmap, UpdateWaveformWithProgress and DrawPermanentHitMarkers return
            // early until DrawWaveform builds a new one.
            waveformBitmap = null; // 清空当前波形图引用

            // Releases the handle on the temp MP3, which the next load overwrites at the same
            // path.
            DisposeAudioFileReader();

            correctHitTimes.Clear();
            incorrectHitTimes.Clear();

            return true;
        }

        // Dispose Method for audioFileReader
        private void DisposeAudioFileReader()
        {
            // Setting the field to null after disposal lets DrawTimeAxisMarkers and
            // UpdateWaveformWithProgress detect that no audio is loaded.
            if (audioFileReader != null)
            {
                audioFileReader.Dispose();
                audioFileReader = null;
            }
        }
        #endregion

        #region 根据RecordNo读取当前题目信息
        /// <summary>
        /// Loads question RecordNo (1-based) into the form and schedules its playback. It returns
        /// false when there is no data, no rows, or a null BeatJZ result; the timers then stay
        /// stopped because ClearInfo ran first.
        /// </summary>
        private bool GetCerQuestion(int RecordNo)
        {
            ClearInfo();
            if (dsMain == null)
            {
                return false;
            }
            if (dsMain.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            #region
            try
            {
                // A missing or non-numeric AnserTime gives a 5-second answer window.
                AnserTime = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["AnserTime"].ToString());
            }
            catch
            {
                AnserTime = 5;
            }
            // The bar starts full at AnserTime and counts down once per timer1 tick.
            progressBarX1.Text = "音频播放完成后(" + AnserTime.ToString() + ")秒内完成答题";
            progressBarX1.Maximum = AnserTime;
            progressBarX1.Value = AnserTime;
            LBJD.Text = "当前进度：" + RecordNo.ToString() + "/" + dsMain.Tables[0].Rows.Count.ToString();         
            LBMark.Text = "试题分数：" + dsMain.Tables[0].Rows[RecordNo - 1]["TestMark"].ToString();
            // An empty BeatImg leaves imgQuestion blank, since ClearInfo already set its Image to
            // null.
            if (dsMain.Tables[0].Rows[RecordNo - 1]["BeatImg"].ToString() != "")
            {
                imgQuestion.SizeMode = PictureBoxSizeMode.CenterImage;

                // WaitOnLoad is set on imgQuestion, so setting ImageLocation loads the image
                // synchronously and Image can be measured on the next line.
                imgQuestion.ImageLocation = WaterImg(Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["BeatImg"].ToString());
                // Only an image larger than the 977×262 box is scaled down. For example, a
                // 1200×300 image switches to Zoom, while a 600×200 image stays centred at full
                // size.
                if (imgQuestion.Image.Width > imgQuestion.Width || imgQuestion.Image.Height > imgQuestion.Height)
                {
                    imgQuestion.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
            BeatType = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeatJZFlag"].ToString());
            if (dsMain.Tables[0].Rows[RecordNo - 1]["BeatMP3"].ToString() != "")
            {
                // This URL is the one timer2 gives to the player after removing "../". The
                // download below builds its own URL without the "//" separator and with ".."
                // removed.
                CerMp3Url = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["BeatMP3"].ToString();

                // MP3文件的URL
                string mp3Url = Pubvaraint.ServerHttp + dsMain.Tables[0].Rows[RecordNo - 1]["BeatMP3"].ToString().Replace("..","");

                // 临时文件路径（设备上）
                string localFilePath = Path.Combine(Path.GetTempPath(), "tmp_audio.mp3");

                // 下载音频文件到临时文件
                DownloadAudioFile(mp3Url, localFilePath);

                // 加载临时文件进行波形分析
                audioFileReader = new AudioFileReader(localFilePath);

                // DrawWaveform opens its own reader on the same file, separate from
                // audioFileReader.
                DrawWaveform(localFilePath);
            }
            // The row key used to look up the BeatJZ times for BeatType 2 and 3.
            CerMCID = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeatID"].ToString());
            LBTitle.Text = RecordNo.ToString() + ",(" + dsMain.Tables[0].Rows[RecordNo - 1]["BeatID"].ToString() + ")" + dsMain.Tables[0].Rows[RecordNo - 1]["QuestionTitle"].ToString();
            
            // BeatType 1 spaces the beats evenly from BeginTime to AudioLength. With 14, 30 and 8
            // beats, the expected times are 14, 16, …, 28.
            if (BeatType == 1)
            {
                BeatNum = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeatNum"].ToString());
                BeginTime = float.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeginTime"].ToString());
                EndTime = float.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["AudioLength"].ToString());
                IntervalTimeMian = (EndTime - BeginTime) / BeatNum;
                // Without BeatWCTime the tolerance is half the gap (1 s in the example), so
                // neighbouring acceptance windows just touch.
                if (dsMain.Tables[0].Rows[RecordNo - 1]["BeatWCTime"].ToString() == "")
                {
                    IntervalTime = (EndTime - BeginTime) / (BeatNum * 2);
                }
                else
                {
                    IntervalTime = float.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeatWCTime"].ToString());
                }
                for (int i = 0; i < BeatNum; i++)
                {
                    BeatTime.Add(BeginTime + i * IntervalTimeMian);
                }
            
                LBBeatCount.Text = "0/" + BeatNum.ToString();
            }
            else if (BeatType == 2)
            {
                // BeatType 2 takes both the tolerance and the expected times from the data. The
                // times are the JZTiime values of the BeatJZ rows in JZIndex order.
                IntervalTime = float.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeatWCTime"].ToString());
                SqlServerDataBase sqlserver = new SqlServerDataBase();
                DataSet dstmp = sqlserver.Select("SELECT * FROM BeatJZ WHERE BeatID=" + CerMCID.ToString() + " order by JZIndex", null, null, null);
                if (dstmp == null)
                {
                    return false;
                }
                
                // Each BeatJZ row becomes one expected hit and one label.
                BeatNum = dstmp.Tables[0].Rows.Count;
                for (int i = 0; i < dstmp.Tables[0].Rows.Count; i++)
                {
                    BeatTime.Add(float.Parse(dstmp.Tables[0].Rows[i]["JZTiime"].ToString()));
                }
                LBBeatCount.Text = "0/" + BeatNum.ToString();
            }
            else if (BeatType == 3)
            {
                // For BeatType 3, pictureBox3 and pictureBox4 are shown. KeyDown hides pictureBox3
                // while an arrow key is held.
                this.pictureBox3.Visible = true;
                this.pictureBox4.Visible = true;
                IntervalTime = float.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["BeatWCTime"].ToString());
                SqlServerDataBase sqlserver = new SqlServerDataBase();
                DataSet dstmp = sqlserver.Select("SELECT * FROM BeatJZ WHERE BeatID=" + CerMCID.ToString() + " order by JZIndex", null, null, null);
                if (dstmp == null)
                {
                    return false;
                }

                BeatNum = dstmp.Tables[0].Rows.Count;
                for (int i = 0; i < dstmp.Tables[0].Rows.Count; i++)
                {
                    // ZYFlag "1" rows are space-bar beats and every other row is an arrow-key
                    // rest. BeatNum counts both kinds, so one press counter and one label row
                    // cover the whole sequence.
                    if (dstmp.Tables[0].Rows[i]["ZYFlag"].ToString() != "1") 
                    {
                        RBeatTime.Add(float.Parse(dstmp.Tables[0].Rows[i]["JZTiime"].ToString()));
                    }
                    else
                    {
                        BeatTime.Add(float.Parse(dstmp.Tables[0].Rows[i]["JZTiime"].ToString()));
                    }
                }
                LBBeatCount.Text = "0/" + BeatNum.ToString();
            }

            LBBeatRightCount.Text = "0";
            LBBeatErrorCount.Text = "0";
            // The labels are rebuilt to match the new BeatNum.
            LNumber = new Label[BeatNum];
            for (int i = 0; i < BeatNum; i++)
            {
                LNumber[i] = new Label();
                LNumber[i].Text = (i + 1).ToString();
                LNumber[i].Font = new System.Drawing.Font("宋体", 16f, FontStyle.Bold);
                LNumber[i].BackColor = Color.Transparent;
                // The first 20 labels sit in a row at y=475, and later ones restart from x=20 at
                // y=500. For example, index 22 goes to x=90.
                if (i < 20)
                {
                    LNumber[i].Location = new Point(20 + (i * 35), 475);
                }
                else
                {
                    LNumber[i].Location = new Point((i - 20) * 35 + 20, 500);
                }
                tabControlPanel1.Controls.Add(LNumber[i]);
                // Brought to the front so the labels draw above the image and pictures added
                // earlier to the panel.
                LNumber[i].BringToFront();
            }
            #endregion
            // Only set after the load succeeds; BtnNext and BtnRedo use it.
            CerQuestionNO = RecordNo;

            // timer2 fires once after its 1 s interval. It starts playback and the 10 ms progress
            // timer (without audio, the answer countdown), then turns itself off.
            this.timer2.Enabled = true;

            // 初始化时间轴面板
            // 设置 panelTimeAxis 的大小和位置
            panelTimeAxis.Width = pictureBoxWaveform.Width;
            // DrawTimeAxisMarkers replaces this black with light grey when audio is loaded.
            // Without audio it returns early, and the axis stays black and empty.
            panelTimeAxis.Height = 20;
            panelTimeAxis.BackColor = Color.Black;
            panelTimeAxis.Controls.Clear(); // 每次加载新题目时清空
            DrawTimeAxisMarkers();

            return true;
        }
        #endregion

        #region 下载MP3音频文件
        /// <summary>
        /// A synchronous download that blocks the UI thread until done and overwrites filePath. Any
        /// failure is thrown to the caller.
        /// </summary>
        private void DownloadAudioFile(string url, string filePath)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, filePath);
            }
        }
        #endregion

        #region 压力图处理
        /// <summary>
        /// Renders the audio as a black bitmap of vertical green lines, one per interleaved sample,
        /// after skipping the lead-in. With 44100 Hz stereo and BeatType 1, skipSample is 14 ×
        /// 44100 × 2 = 1,234,800.
        /// </summary>
        private void DrawWaveform(string filePath)
        {
            using (AudioFileReader reader = new AudioFileReader(filePath))
            {
                int bytesPerSample = reader.WaveFormat.BitsPerSample / 8;
                int sampleRate = reader.WaveFormat.SampleRate;
                int skipSample = 0;
                if (this.BeatType == 1 || this.BeatType == 2)
                {
                    skipSample = 14 * sampleRate * reader.WaveFormat.Channels;
                }
                else if(this.BeatType == 3)
                {
                    skipSample = 10 * sampleRate * reader.WaveFormat.Channels;
                }
                // AudioFileReader delivers float samples, so Length divided by bytes per sample
                // gives the count of interleaved samples for all channels.
                int numSamples = (int)(reader.Length / bytesPerSample);
                float[] samples = new float[numSamples];
                reader.Read(samples, 0, numSamples);  // 读取完整的音频数据
                waveformBitmap = new Bitmap(pictureBoxWaveform.Width, pictureBoxWaveform.Height);
                using (Graphics g = Graphics.FromImage(waveformBitmap))
                {
                    g.Clear(Color.Black); // 背景颜色
                    Pen pen = new Pen(Color.LightGreen);  // 压力图波形的颜色
                    int middle = pictureBoxWaveform.Height / 2;
                    float scaleFactor = 1.1f;  // 稍微放大振幅
                    // When the audio is shorter than the skipped lead-in, the loop does not run
                    // and the bitmap stays plain black.
                    for (int i = skipSample; i < samples.Length; i++)
                    {
                        // The samples that remain after the lead-in are spread over the full
                        // width, so the start of the drawing is at the end of the lead-in, not at
                        // time 0.
                        int x = (int)((float)(i - skipSample) / (samples.Length - skipSample) * pictureBoxWaveform.Width);
                        // With a 68-px box the middle line is 34, and an amplitude of 1.0 reaches
                        // about 37 px from it. The 1.1 factor can push peaks past the edge, where
                        // they are clipped.
                        int y = middle + (int)(samples[i] * middle * scaleFactor);
                        g.DrawLine(pen, x, middle, x, y);  // 绘制压力图，从中间线开始
                    }
                }
                pictureBoxWaveform.Image = waveformBitmap;
            }
        }
        
        /// <summary>
        /// Called every 10 ms by timer3. It copies the base bitmap and draws the red playhead at
        /// the player position, using the same lead-in mapping as DrawWaveform. When playback
        /// reaches the end, it moves the form from listening to answering.
        /// </summary>
        private void UpdateWaveformWithProgress()
        {
            if (waveformBitmap == null || audioFileReader == null) return;

            Bitmap tempBitmap = new Bitmap(waveformBitmap);
            using (Graphics g = Graphics.FromImage(tempBitmap))
            {
                double currentTime = mp.CurrentPositionEx; //获取当前播放时间

                // 跳过开头部分
                int sampleRate = audioFileReader.WaveFormat.SampleRate;
                int skipSample = 0;
                if (this.BeatType == 1 || this.BeatType == 2)
                {
                    skipSample = 14 * sampleRate * audioFileReader.WaveFormat.Channels;
                }
                else if (this.BeatType == 3)
                {
                    skipSample = 10 * sampleRate * audioFileReader.WaveFormat.Channels;
                }
                // Converts the skipped interleaved samples back to seconds (14, 10 or 0).
                double skipTime = (double)skipSample / (sampleRate * audioFileReader.WaveFormat.Channels);
                double totalTime = audioFileReader.TotalTime.TotalSeconds;

                // The end of playback is detected when the player's position reaches the reader's
                // TotalTime. timer3 stops and the answer countdown begins.
                if (currentTime >= totalTime)
                {
                    // 播放结束，停止绘制
                    timer3.Enabled = false;
                    timer1.Enabled = true;//开始答题计时
                    // 恢复显示纯压力图，不绘制红色红线
                    ShowWaveformFrame(tempBitmap);
                    return;
                }

                // Example: total 30 s, skip 14 s, position 22 s and width 976 give (8/16) × 976 =
                // 488. Positions inside the lead-in give a negative x, which is off the image.
                int currentX = (int)((currentTime - skipTime) / (totalTime - skipTime) * pictureBoxWaveform.Width);

                // 根据当前播放时间绘制红线
                Pen pen = new Pen(Color.Red, 2); // 可以调整红线颜色和宽度
                g.DrawLine(pen, currentX, 0, currentX, pictureBoxWaveform.Height);
                pen.Dispose();

                // 绘制敲击事件位置
                DrawPermanentHitMarkers();
            }

            // This copy replaces the frame that DrawPermanentHitMarkers has just shown. Markers
            // drawn onto the base before the copy was made still appear in it.
            ShowWaveformFrame(tempBitmap);
        }

        // 显示新的一帧并释放上一帧，原压力图仍在用
        private void ShowWaveformFrame(Image frame)
        {
            // Each displayed frame is a copy, so the previous one can be disposed. The base
            // waveformBitmap is kept because markers are still drawn onto it.
            Image oldImage = pictureBoxWaveform.Image;
            pictureBoxWaveform.Image = frame;
            if (oldImage != null && oldImage != waveformBitmap) oldImage.Dispose();
        }
        #endregion
        #endregion

        #region 窗体加载及事件响应
        /// <summary>
        /// Chooses the question set from the user's MP3Flag and loads the first question. "0"
        /// selects Beat rows with BeatFlag=0, "-1" selects all rows, and any other value selects
        /// rows whose BeatType equals it. In every case TOP 10 with NewID() gives up to ten rows in
        /// random order.
        /// </summary>
        public FrmBeat(string PaperName)
        {
            InitializeComponent();
            this.EnableGlass = false;
            LBPaper.Text = PaperName;

            //读取题目
            string sql = "";
            string MP3Flag = "";
            SqlServerDataBase SqlServer = new SqlServerDataBase();
            DataSet dstmp = SqlServer.Select("SELECT ISNULL(MP3Flag,0) AS MP3Flag   FROM UserInfo WHERE UserID=" + Pubvaraint.UserID, null, null, null);
            try
            {
                // A missing row or a null data set falls back to "0". ISNULL in the query already
                // maps a NULL flag to 0.
                MP3Flag = dstmp.Tables[0].Rows[0]["MP3Flag"].ToString();
            }
            catch
            {
                MP3Flag = "0";
            }
            if (MP3Flag == "0")
            {
                sql = "SELECT TOP 10 * FROM Beat WHERE BeatFlag=0 order By NewID()";
            }
            else if (MP3Flag == "-1")
            {
                sql = "SELECT TOP 10 * FROM Beat  order By NewID()";
            }
            else
            {
                int beatTypeFlag;
                // A non-numeric flag leaves beatTypeFlag at 0.
                int.TryParse(MP3Flag, out beatTypeFlag);
                sql = "SELECT TOP 10 * FROM Beat WHERE BeatType=" + beatTypeFlag.ToString() + " order By NewID()";
            }
            dsMain = SqlServer.Select(sql, null, null, null);
            // Must exist before GetCerQuestion, because ClearInfo calls mp.StopT.
            mp = new MUSIC.clsMCI();//播放问题        
            GetCerQuestion(1);
        }
        #region 跳题
        /// <summary>
        /// Stops both timers and audio, then either closes the form or loads the next row. With 10
        /// rows: on row 9 the button is relabelled and row 10 loads; on row 10 the next click
        /// closes the form, and FormClosed then runs ClearInfo.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;
            this.timer3.Enabled = false;
            this.mp.StopT();
            if (CerQuestionNO == dsMain.Tables[0].Rows.Count)
            {
                
                this.Close();
                return;
            }
            if (CerQuestionNO + 1 == dsMain.Tables[0].Rows.Count)
            {
                // The &C makes Alt+C trigger the button.
                BtnNext.Text = "关闭（&C）";
            }

            // 加载下一题
            GetCerQuestion(CerQuestionNO + 1);
        }
        
        private void timer2_Tick(object sender, EventArgs e)
        {
            // A one-shot step, one interval after a load, that starts playback from the beginning.
            // timer3 then follows the playhead until the end of the audio.
            if (CerMp3Url != "")
            {
                this.mp.StopT();
                this.mp.FileName = CerMp3Url.Replace("../", "");
                this.mp.play();
                this.timer3.Enabled = true;
                this.timer2.Enabled = false;
                return;
               
            }
            //无音频，直接开始答题计时
            this.timer1.Enabled = true;
            this.timer2.Enabled = false;
        }
        #endregion
        #region 按键事件
        /// <summary>
        /// Judges one press against the current play position. Any exception is swallowed, so a
        /// failed press leaves the counters as they were at that point.
        /// </summary>
        private void FrmBeat_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Auto-repeat KeyDown events while space is held are consumed here without
                    // counting as presses.
                    if (!KeyISUP)
                    {
                        e.Handled = true;
                        return;
                    }
                    pictureBox1.Visible = false;
                    CurYSFlag = false;
                    CurBeatIndex = -1;
                    bool PDFlag = false;
                    // Captured once, so the marker for this press uses the same moment however
                    // long the judging takes.
                    float CurPlayTime = mp.CurrentPositionEx;
                    // BeatType 1 compares each press only with the beat of the same order: press n
                    // with beat n.
                    if (BeatType == 1)
                    {
                        
                        ClikNum++;
                        // Presses after the last beat raise ClikNum but are neither judged nor
                        // drawn.
                        if (ClikNum > BeatNum)
                        {
                            return;
                        }
                        LBBeatCount.Text = ClikNum.ToString() + "/" + BeatNum.ToString();
                        
                        // Runs once, for i = ClikNum - 1. Example: beats at 14, 16, 18 with
                        // tolerance 1; a third press at 18.6 s accepts 18 because it lies in
                        // [17.6, 19.6], but a press at 19.2 s is red.
                        for (int i = ClikNum - 1; i < ClikNum; i++)
                        {
                            float TempTime = BeginTime + i * IntervalTimeMian;
                            if (TempTime >= mp.CurrentPositionEx - IntervalTime && TempTime <= mp.CurrentPositionEx + IntervalTime)
                            {
                                PDFlag = true;
                                try
                                {
                                    // A label that is already green adds no second correct count.
                                    if (LNumber[i].ForeColor != Color.Green)
                                    {
                                        LNumber[i].ForeColor = Color.Green;
                                        LBBeatRightCount.Text = (int.Parse(LBBeatRightCount.Text) + 1).ToString();
                                    }
                                    break;
                                }
                                catch{
                                
                                }
                            }
                        }
                        if (!PDFlag)
                        {
                            LNumber[ClikNum - 1].ForeColor = Color.Red;
                            LBBeatErrorCount.Text = (int.Parse(LBBeatErrorCount.Text) + 1).ToString();
                        }
                        e.Handled = true;
                    }
                    else if (BeatType == 2)
                    {

                        // BeatType 2 accepts a press that falls near any expected time, taking the
                        // first match in list order, not only the next beat.
                        ClikNum++;
                        if (ClikNum > BeatNum)
                        {
                            return;
                        }
                        LBBeatCount.Text = ClikNum.ToString() + "/" + BeatNum.ToString();
                        float CurTime = mp.CurrentPositionEx;
                        for (int i = 0; i < BeatNum; i++)
                        {
                            float TempTime = BeatTime[i];
                            if (TempTime >= mp.CurrentPositionEx - IntervalTime && TempTime <= mp.CurrentPositionEx + IntervalTime)
                            {
                                BeginCkIndex = i;
                                PDFlag = true;
                                try
                                {
                                    if (LNumber[i].ForeColor != Color.Green)
                                    {
                                        LNumber[i].ForeColor = Color.Green;
                                        LBBeatRightCount.Text = (int.Parse(LBBeatRightCount.Text) + 1).ToString();
                                    }
                                }
                                catch
                                {
                                }
                                correctHitTimes.Add(CurTime); 
                                DrawPermanentHitMarkers();

                                break;
                            }
                        }
                        // A miss in BeatType 2 has no beat index, so only the error count and a
                        // red marker change and no label turns red.
                        if (!PDFlag)
                        {
                            LBBeatErrorCount.Text = (int.Parse(LBBeatErrorCount.Text) + 1).ToString();
                            incorrectHitTimes.Add(CurTime);
                            DrawPermanentHitMarkers();
                        }
                        e.Handled = true;
                    }
                    else if (BeatType == 3)
                    {
                        // In BeatType 3 the space bar is matched against note times. The label
                        // coloured is the one for the press order, not the index of the matched
                        // time.
                        ClikNum++;
                        if (ClikNum > BeatNum)
                        {
                            return;
                        }
                        LBBeatCount.Text = ClikNum.ToString() + "/" + BeatNum.ToString();
                        float CurTime = mp.CurrentPositionEx;
                        for (int i = 0; i < BeatTime.Count; i++)
                        {
                            float TempTime = BeatTime[i];
                            if (TempTime >= mp.CurrentPositionEx - IntervalTime && TempTime <= mp.CurrentPositionEx + IntervalTime)
                            {
                                BeginCkIndex = i;
                                PDFlag = true;

                                break;
                            }
                        }
                        if (!PDFlag)
                        {
                            LNumber[ClikNum - 1].ForeColor = Color.Red;
                            LBBeatErrorCount.Text = (int.Parse(LBBeatErrorCount.Text) + 1).ToString();
                        }
                        else
                        {
                            LNumber[ClikNum - 1].ForeColor = Color.Green;
                            LBBeatRightCount.Text = (int.Parse(LBBeatRightCount.Text) + 1).ToString();                          
                        }
                        e.Handled = true;
                    }

                    // Blocks repeat events until FrmBeat_KeyUp sees the space bar released.
                    KeyISUP = false;
                    // 如果判断结果为正确，则将该时间点记录为 correctHitTimes
                    if (PDFlag)
                    {
                        correctHitTimes.Add(CurPlayTime);
                    }
                    // 如果判断结果为错误，则将该时间点记录为 incorrectHitTimes
                    else
                    {
                        incorrectHitTimes.Add(CurPlayTime);
                    }
                    DrawPermanentHitMarkers();
                }                 

                // Arrow keys are answers only in BeatType 3, where they are matched against rest
                // times. They share ClikNum and the labels with the space bar.
                if (BeatType == 3)
                {
                    if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode ==Keys.Up || e.KeyCode == Keys.Down)
                    {
                        // 按住方向键时KeyDown会重复触发，和空格一样松开前只判一次
                        if (!KeyISUP)
                        {
                            e.Handled = true;
                            return;
                        }
                        bool PDFlag = false;
                        // Hidden while an arrow key is held; FrmBeat_KeyUp shows it again.
                        pictureBox3.Visible = false;
                        ClikNum++;
                        if (ClikNum > BeatNum)
                        {
                            return;
                        }
                        LBBeatCount.Text = ClikNum.ToString() + "/" + BeatNum.ToString();
                        float CurTime = mp.CurrentPositionEx;
                        for (int i = 0; i < RBeatTime.Count; i++)
                        {
                            float TempTime = RBeatTime[i];
                            if (TempTime >= mp.CurrentPositionEx - IntervalTime && TempTime <= mp.CurrentPositionEx + IntervalTime)
                            {
                                PDFlag = true;

                                break;
                            }
                        }
                        if (!PDFlag)
                        {
                            LNumber[ClikNum - 1].ForeColor = Color.Red;
                            LBBeatErrorCount.Text = (int.Parse(LBBeatErrorCount.Text) + 1).ToString();
                        }
                        else
                        {
                            LNumber[ClikNum - 1].ForeColor = Color.Green;
                            LBBeatRightCount.Text = (int.Parse(LBBeatRightCount.Text) + 1).ToString();
                        }
                        e.Handled = true;
                        // 如果判断结果为正确，则将该时间点记录为 correctHitTimes
                        if (PDFlag)
                        {
                            correctHitTimes.Add(CurTime);
                        }
                        // 如果判断结果为错误，则将该时间点记录为 incorrectHitTimes
                        else
                        {
                            incorrectHitTimes.Add(CurTime);
                        }
                        DrawPermanentHitMarkers();
                        KeyISUP = false;
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Redraws every recorded hit onto the base bitmap, using the same lead-in mapping as the
        /// playhead, then shows a copy. Example: a hit at 18.6 s with skip 14, total 30 and width
        /// 976 draws at x=280.
        /// </summary>
        private void DrawPermanentHitMarkers()
        {
            // Without a waveform, for example after ClearInfo, hits stay recorded but nothing is
            // drawn.
            if (waveformBitmap == null) return;

            using (Graphics g = Graphics.FromImage(waveformBitmap))
            {
                Pen correctPen = new Pen(Color.Blue, 2);
                Pen incorrectPen = new Pen(Color.Red, 2);

                //跳过开头部分
                int sampleRate = audioFileReader.WaveFormat.SampleRate;
                int skipSample = 0;
                if (this.BeatType == 1 || this.BeatType == 2)
                {
                    skipSample = 14 * sampleRate * audioFileReader.WaveFormat.Channels;
                }
                else if (this.BeatType == 3)
                {
                    skipSample = 10 * sampleRate * audioFileReader.WaveFormat.Channels;
                }
                double skipTime = (double)skipSample / (sampleRate * audioFileReader.WaveFormat.Channels);
                double totalTime = audioFileReader.TotalTime.TotalSeconds;

                foreach (var time in correctHitTimes)
                {
                    int startX = (int)((time- skipTime) / (totalTime- skipTime) * pictureBoxWaveform.Width);
                    g.DrawLine(correctPen, startX, 0, startX, pictureBoxWaveform.Height); // 从顶部绘制到底部
                }

                foreach (var time in incorrectHitTimes)
                {
                    int startX = (int)((time - skipTime) / (totalTime - skipTime) * pictureBoxWaveform.Width);
                    g.DrawLine(incorrectPen, startX, 0, startX, pictureBoxWaveform.Height); // 从顶部绘制到底部
                    

                }
                correctPen.Dispose();
                incorrectPen.Dispose();
            }

            // Showing a copy lets ShowWaveformFrame dispose displayed frames without touching the
            // base.
            ShowWaveformFrame(new Bitmap(waveformBitmap)); // 刷新显示
        }

        #endregion
        #region 定时器
        /// <summary>
        /// The designer sets a 10 ms interval, so each tick copies the full waveform bitmap once.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            UpdateWaveformWithProgress();
        }
        #endregion
        #region  处理倒计时
        /// <summary>
        /// Counts down once per second, starting after the audio has finished. With AnserTime 5,
        /// the fifth tick sets the bar to 0 and stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            NowAnserTime++;
            progressBarX1.Text = (AnserTime - NowAnserTime).ToString() + "秒";
            progressBarX1.Value = AnserTime - NowAnserTime;
            if (NowAnserTime == AnserTime)
            {
                this.timer1.Enabled = false;
                // CKNext is hidden but checked in the designer, so when time runs out the form
                // moves to the next question or closes.
                if (this.CKNext.Checked)
                {
                    BtnNext_Click(BtnNext, null);
                }
            }
            
        }
        #endregion
        #region 关闭窗体事件
        /// <summary>
        /// ClearInfo stops the timers and disposes the labels and the audio reader before the form
        /// goes away.
        /// </summary>
        private void FrmBeat_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClearInfo();
            this.mp.StopT();
        }
        #endregion
        #region 重做按钮
        /// <summary>
        /// Reloads the same row, which downloads and redraws it again and clears the counts and
        /// recorded hits. GetCerQuestion itself runs ClearInfo and redraws the axis, so the calls
        /// around it leave the same final state.
        /// </summary>
        private void BtnRedo_Click(object sender, EventArgs e)
        {
            mp.StopT();
            ClearInfo();
            panelTimeAxis.Controls.Clear();
            GetCerQuestion(CerQuestionNO);

            // 重新绘制时间轴
            DrawTimeAxisMarkers();
        }
        #endregion
        #region 对按键事件的处理
        /// <summary>
        /// Releasing the space bar re-arms judging and refreshes the markers. Releasing an arrow
        /// key re-arms judging only for BeatType 3.
        /// </summary>
        private void FrmBeat_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    pictureBox1.Visible = true;
                    e.Handled = true;
                    KeyISUP = true;
                    DrawPermanentHitMarkers();

                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (BeatType == 3)
                    {
                        pictureBox3.Visible = true;
                        e.Handled = true;
                        KeyISUP = true;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
        /// <summary>
        /// Places one 5-px-wide coloured PictureBox on the axis for each expected time: green for
        /// beats and blue for rests. panelTimeAxis has the waveform's width, so the markers line up
        /// with the lines drawn above. Example: a beat at 14 s with a 14 s lead-in sits at x=0.
        /// </summary>
        private void DrawTimeAxisMarkers()
        {
            if (panelTimeAxis == null || audioFileReader == null) return;

            // 清除之前的绘制内容
            panelTimeAxis.Controls.Clear();
            // 跳过开头部分
            int sampleRate = audioFileReader.WaveFormat.SampleRate;
            int skipSample = 0;
            panelTimeAxis.BackColor = Color.LightGray;
            if (BeatType == 1 || BeatType == 2)
            {
                skipSample = 14 * sampleRate * audioFileReader.WaveFormat.Channels;
            }
            else if (BeatType == 3)
            {
                skipSample = 10 * sampleRate * audioFileReader.WaveFormat.Channels;
            }
            double skipTime = (double)skipSample / (sampleRate * audioFileReader.WaveFormat.Channels);
            double totalTime = audioFileReader.TotalTime.TotalSeconds;

            // 绘制敲击拍的时间刻度
            foreach (var time in BeatTime)
            {
                // Times inside the skipped lead-in map to a negative x and fall outside the panel.
                int startX = (int)((time - skipTime) / (totalTime - skipTime) * panelTimeAxis.Width);

                // 绘制绿色的垂直线来表示每个时间刻度
                PictureBox marker = new PictureBox();
                marker.BackColor = Color.Green;
                marker.Width = 5;
                marker.Height = panelTimeAxis.Height;
                marker.Location = new Point(startX, 0);
                panelTimeAxis.Controls.Add(marker);
            }

            // 绘制休止符的时间刻度
            foreach (var time in RBeatTime)
            {
                int startX = (int)((time - skipTime) / (totalTime - skipTime) * panelTimeAxis.Width);

                // 绘制蓝色的垂直线来表示每个休止符的时间刻度
                PictureBox marker = new PictureBox();
                marker.BackColor = Color.Blue;
                marker.Width = 5;
                marker.Height = panelTimeAxis.Height;
                marker.Location = new Point(startX, 0);
                panelTimeAxis.Controls.Add(marker);
            }

            


        }














    }

}
#endregion
