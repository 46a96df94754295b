/*
 * Runs a singing-practice session over question rows from the Imitation table: the constructor
 * chooses the rows from the user's MP3Flag, and GetCerQuestion loads one row into the labels,
 * score image, reference-audio URLs and countdown length. After a load, timer2 fires once and
 * either plays the reference audio through mp or starts the countdown directly; timer4 polls
 * playback and starts the countdown (timer1) when it ends. Recording uses NAudio: OnDataAvailable
 * writes a WAV file and feeds audioData for the waveform, and OnRecordingStopped closes the WAV
 * and converts it to MP3 with lame.exe. Saving uploads both files, inserts a UserAudio row and,
 * for rows with a Wavurl, requests an evaluation and stores its scores. isRecording blocks
 * question navigation, and ChangeFlag keeps the combo box from reloading a question while one is
 * being loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar ;
using Microsoft.Win32;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using System.Web.Script.Serialization;
using NAudio.Wave;
using System.Collections.Generic;
using System.Linq;
namespace VIP音基
{
	public class FrmSCMC : DevComponents.DotNetBar.OfficeForm
	{
        /// <summary>
        /// Countdown length in seconds, reset from the row's Waittime on each load. If Waittime
        /// fails to parse, it becomes 15 when iScMcType is 1 and 5 when it is 2; for any other type
        /// it keeps the previous question's value.
        /// </summary>
        private int AnserTime = 60;   //作答时间
        private int iScMcType = 0;  // 0 视唱 1模唱
        /// <summary>
        /// Taken from the row's Mctype column, and 0 if that does not parse. When iScMcType is 1,
        /// the values 1, 2 and 9 show the 30-second hint.
        /// </summary>
        private int SCJB = 0;  //视唱题目难度标识  MCSCFlag标记为1的设置 0  1  2级
        /// <summary>
        /// 1-based row index of the question on screen; Next, Previous and Redo load this value
        /// plus one, minus one, or itself.
        /// </summary>
        private int CerQuestionNO = 0;
        /// <summary>
        /// Seconds elapsed in the current countdown; ClearInfo resets it and timer1_Tick counts it
        /// up to AnserTime.
        /// </summary>
        private int NowAnserTime = 0;
        /// <summary>
        /// Full reference-audio URL. When it is empty, timer2_Tick skips playback and starts the
        /// countdown at once.
        /// </summary>
        private string CerMp3Url = "";
        /// <summary>
        /// Set from Mp3url_2, but only used to decide whether BtnSF is shown; BtnSF itself replays
        /// CerMp3Url.
        /// </summary>
        private string CerMp3UrlEX = "";
        /// <summary>
        /// When this is non-empty, saving also requests an automatic evaluation of the recording.
        /// </summary>
        private string CerWavUrl = "";
        /// <summary>
        /// McID of the current row. It is stored with the saved recording and names the reference
        /// WAV sent for evaluation.
        /// </summary>
        private int CerMCID = 0;
        private DataSet dsMain = null;
        /// <summary>
        /// True from btnRecord_Click until OnRecordingStopped or ClearInfo. While it is true, the
        /// Next, Previous and Redo buttons refuse to change question.
        /// </summary>
        private bool isRecording = false;
        
        /// <summary>
        /// Copied from the row's RecordFlag column ("1" means true). When true, the end of the
        /// countdown also stops the microphone.
        /// </summary>
        private bool RecordFlag = false;
        /// <summary>
        /// False while GetCerQuestion runs, so setting comboBoxEx1.SelectedIndex there does not
        /// call GetCerQuestion again from the SelectedIndexChanged handler.
        /// </summary>
        private bool ChangeFlag = false;
        // 录音对象
        WaveInEvent waveIn;
        /// <summary>
        /// Non-null only between btnRecord_Click and OnRecordingStopped; OnDataAvailable drops any
        /// buffer that arrives while it is null.
        /// </summary>
        WaveFileWriter waveFile;
        /// <summary>
        /// These file names are relative, so they resolve against the process's current directory,
        /// which is also the directory ClearInfo deletes from.
        /// </summary>
        string waveFileName = "recordvoice.wav";
        string mp3FileName = "recordvoice.mp3";
        /// <summary>
        /// Normalized samples for the whole current recording. It is written on the recording
        /// callback and read in Paint, and both sides lock on the list itself.
        /// </summary>
        List<float> audioData;
        // 导入mci函数
        [DllImport("winmm.dll")]
        public static extern int mciSendString(
        string lpstrCommand,             // 指向以空值结尾的字符串的指针，该字符串指定 MCI 命令字符串。
        string lpstrReturnString,     // 用于收集返回信息的缓冲区的指针。如果没有必要，该参数可以为 NULL。
        int uReturnLength,		     // lpszReturnString 所指向的返回缓冲区的大小（以字符为单位）。如果 lpszReturnString 为 NULL，该参数将被忽略。
        int hwndCallback);          // 命令完成后接收通知消息的窗口的句柄。命令支持 MCI_NOTIFY 的标志，否则此参数被忽略。
        // 导入调用EXE函数
        [DllImport("kernel32.dll")]
        public static extern int WinExec(string exeName, int operType);
        private VIP音基.MUSIC.clsMCI mp;
        // 音频输出源
        private IWavePlayer waveOut = null;
        // 音频输入文件
        private AudioFileReader audioFileReader = null;

        /// <summary>
        /// Owns the designer-created timers and tab item; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX BtnRedo;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonX BtnNext;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.Timer timer3;
        private DevComponents.DotNetBar.LabelX LBMark;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.PictureBox imgQuestion;
        private DevComponents.DotNetBar.LabelX LBTitle;
        private DevComponents.DotNetBar.LabelX LBJD;
        private DevComponents.DotNetBar.LabelX LBPaper;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX BtnSF;
        private DevComponents.DotNetBar.ButtonX BtnPlayRecord;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX LBTime;
        private System.Windows.Forms.Timer timer4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.ButtonX BtnPre;
        private DevComponents.DotNetBar.ButtonX BtnSaveMP3;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKJP;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.ButtonX btnStopRecord;
        private DevComponents.DotNetBar.ButtonX btnRecord;

        /// <summary>
        /// Resets the form before a question is shown: it stops timer1 to timer3, zeroes the
        /// elapsed time, and blanks the image and labels. It then hides the reference, playback,
        /// save and hint controls, and deletes any earlier recording. File.Delete does not throw
        /// when the file is absent, so the first load also passes through here.
        /// </summary>
        private bool ClearInfo(){
        	

            this.timer3.Enabled = false;
            this.timer2.Enabled = false;
            this.timer1.Enabled = false;
            this.NowAnserTime = 0;
            this.imgQuestion.Image = null;            
            this.LBTitle.Text = "";
            this.LBJD.Text = "";
            this.LBMark.Text = "";
            this.CerMp3Url = "";
            this.CerMp3UrlEX = "";
	 	     	
            this.BtnSF.Visible = false;
            this.BtnSF.Enabled = false;
            
            this.BtnPlayRecord.Visible = false;
            this.BtnSaveMP3.Visible = false;
            this.isRecording = false;
            File.Delete(Environment.CurrentDirectory + "//recordvoice.wav");
            File.Delete(Environment.CurrentDirectory + "//recordvoice.mp3");
			// Cleared here and set again only at the end of GetCerQuestion, which keeps the combo
			// box selection from re-entering the load.
			this.ChangeFlag = false;
			this.labelX1.Visible =false;
            return true;
        }

     


        /// <summary>
        /// Returns the URL unchanged; every question image location passes through it.
        /// </summary>
        private string WaterImg(string ImgUrl) {
            return ImgUrl;
        }
        /// <summary>
        /// Loads row RecordNo (1-based) into the form and starts the timer2 sequence. It returns
        /// false, with the form already cleared, when there is no data set or it has no rows.
        /// Callers must keep RecordNo between 1 and the row count; the Next and Previous buttons
        /// are disabled at the two ends for that reason. Most columns are read by name, and McID
        /// must parse as an integer.
        /// </summary>
        private bool GetCerQuestion(int RecordNo) {
            this.ClearInfo();
            if (this.dsMain == null)
                return false;
            if (this.dsMain.Tables[0].Rows.Count == 0)
                return false;
            try {
                this.AnserTime = int.Parse(this.dsMain.Tables[0].Rows[RecordNo - 1]["Waittime"].ToString());
            }
            catch {
                // Fallback for a missing or non-numeric Waittime. For example, Waittime "abc" with
                // iScMcType 1 gives a 15-second countdown.
                if (this.iScMcType == 1)
                    this.AnserTime = 15;
                if (this.iScMcType == 2)
                    this.AnserTime = 5;
            }

            // Runs while ChangeFlag is false, so the combo box follows the current question
            // without triggering another load.
            this.comboBoxEx1.SelectedIndex = RecordNo - 1;
            // With 10 rows, RecordNo 10 disables Next and RecordNo 1 disables Previous; any row in
            // between enables both.
            if (RecordNo == this.dsMain.Tables[0].Rows.Count)
                this.BtnNext.Enabled = false;
            else
                this.BtnNext.Enabled = true;
            if (RecordNo == 1)
                this.BtnPre.Enabled = false;
            else
                this.BtnPre.Enabled = true;
            try {
                this.SCJB = int.Parse(this.dsMain.Tables[0].Rows[RecordNo - 1]["Mctype"].ToString());
            }
            catch {
                this.SCJB = 0;
            }
            // This text only lasts until the first timer1 tick, which replaces the bar text with
            // the remaining seconds.
            if (this.iScMcType == 1) {
                if (this.SCJB == 1 || this.SCJB == 2 || this.SCJB == 9) {
                    this.progressBarX1.Text = "请用30秒时间熟悉曲谱";
                    this.labelX1 .Visible = true;
                }
            }
            // The bar starts full and timer1_Tick lowers its value by one each second, down to 0.
            this.progressBarX1.Maximum = AnserTime;
            this.progressBarX1.Value = AnserTime;
            this.LBJD.Text = "当前进度：" + RecordNo.ToString() + "/" + dsMain.Tables[0].Rows.Count.ToString();
            this.LBMark.Text = "试题分数：" + dsMain.Tables[0].Rows[RecordNo - 1]["TestMark"].ToString();
            // The staff image loads from Imgurl only when CKJP is unchecked. Because imgQuestion
            // has WaitOnLoad set, the image is loaded synchronously and Image is ready for the
            // size check. Anything larger than the 950×393 box is zoomed to fit; smaller images
            // stay centered at their natural size.
            if (dsMain.Tables[0].Rows[RecordNo - 1]["Imgurl"].ToString() != "" && !this.CKJP.Checked) {
                this.imgQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                this.imgQuestion.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["Imgurl"].ToString());
                if (this.imgQuestion.Image.Width>this.imgQuestion .Width  || this.imgQuestion.Image.Height > this.imgQuestion.Height ) {
                    this.imgQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom  ;
                }
            }
            // CKJP is shown only for rows that have ImgurlEx; when it is checked, the image from
            // that column replaces the Imgurl one.
            if (dsMain.Tables[0].Rows[RecordNo - 1]["ImgurlEx"].ToString() != "") {
                this.CKJP.Visible = true;
                if (this.CKJP.Checked) {
                    this.imgQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                    this.imgQuestion.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["ImgurlEx"].ToString());
                    if (this.imgQuestion.Image.Width > this.imgQuestion.Width || this.imgQuestion.Image.Height > this.imgQuestion.Height)
                    {
                        this.imgQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    }
                }
            }

            if (dsMain.Tables[0].Rows[RecordNo - 1]["Mp3url"].ToString() != "") {
                this.CerMp3Url = VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["Mp3url"].ToString();
            }
            // BtnSF is only made visible here. ClearInfo disabled it, and timer4_Tick enables it
            // after the reference audio finishes.
            if (dsMain.Tables[0].Rows[RecordNo - 1]["Mp3url_2"].ToString() != "") {
                this.CerMp3UrlEX = VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["Mp3url_2"].ToString();
                if (this.CerMp3UrlEX != "") {
                    this.BtnSF.Visible = true;

                }

            }
            if (dsMain.Tables[0].Rows[RecordNo-1]["RecordFlag"].ToString() == "1"){
            	this.RecordFlag = true;
            }
            else {
                this.RecordFlag = false;
            }
            // Either way CerWavUrl ends up as the column's text; the branches only choose the save
            // button's caption.
            this.CerWavUrl = "";
            if (dsMain.Tables[0].Rows[RecordNo - 1]["Wavurl"].ToString() != "") {

                this.CerWavUrl = dsMain.Tables[0].Rows[RecordNo - 1]["Wavurl"].ToString();
                this.BtnSaveMP3.Text = "自动评价";
            }
            else
            {
                this.CerWavUrl = dsMain.Tables[0].Rows[RecordNo - 1]["Wavurl"].ToString();
                this.BtnSaveMP3.Text = "保存录音";
            }
            this.CerMCID = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["McID"].ToString());
            this.LBTitle .Text =  RecordNo.ToString() + ",(" + dsMain.Tables[0].Rows[RecordNo - 1]["McID"].ToString() + ")" + dsMain.Tables[0].Rows[RecordNo - 1]["QuestionTitle"].ToString();
            this.CerQuestionNO = RecordNo;
            // timer2 fires once. It starts playback and hands over to timer3, or without a reference
            // URL starts the answer countdown.
            this.timer2.Enabled = true;
            this.ChangeFlag = true;
            return true;
        }
		/// <summary>
		/// Loads the question set for this session and shows question 1. ScMcType 1 selects rows
		/// with MCSCFlag 2, and any other value selects MCSCFlag 1. The user's MP3Flag narrows this
		/// further: "0" (also used when the lookup fails or has no row) keeps McFlag=0 rows, "-1"
		/// keeps every row, and any other value must match McType.
		/// </summary>
		public FrmSCMC( string PaperName ,int ScMcType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			EnableGlass = false;
            mp = new VIP音基.MUSIC.clsMCI();
            this.LBPaper.Text = PaperName;
            iScMcType = ScMcType;
            string SearchCmd = "";
            string McType = "";
            int FlagMCSC = 1;
            if (ScMcType == 1)
                FlagMCSC = 2;
            VIPYINJI.DA.SqlServerDataBase SqlDa = new VIPYINJI.DA.SqlServerDataBase();
            // Quotes in the user ID are doubled by SqlText before they are placed in the query
            // text.
            DataSet DsUser = SqlDa.Select("SELECT ISNULL(MP3Flag,0) AS MP3Flag   FROM UserInfo WHERE UserID='" + SqlText(VIPyinji.Pubvaraint.UserID) + "'", null, null, null);
            try {
                McType = DsUser.Tables[0].Rows[0]["MP3Flag"].ToString();
            }
            catch {
                McType = "0";
            }
            if (McType == "0")
                SearchCmd = "SELECT * FROM Imitation WHERE McFlag=0 and MCSCFlag=" + FlagMCSC.ToString();
            else if(McType == "-1")
                SearchCmd = "SELECT  * FROM Imitation WHERE  MCSCFlag=" + FlagMCSC.ToString();
            else
           	    SearchCmd = "SELECT  * FROM Imitation WHERE McType='" + SqlText(McType) + "' and MCSCFlag="+FlagMCSC.ToString();
            dsMain  = SqlDa.Select(SearchCmd ,null, null, null);
            // Combo items use the same 1-based order as the rows, so selected index i maps to
            // GetCerQuestion(i + 1).
            for (int i = 0; i < this.dsMain.Tables[0].Rows.Count; i++)
            {
                this.comboBoxEx1.Items.Add((i + 1).ToString() + "," + dsMain.Tables[0].Rows[i]["McTitle"].ToString());
            }
            // 默认显示第一条记录
            this.GetCerQuestion(1);
            waveIn = new WaveInEvent();
            waveIn.DeviceNumber = 0; // 使用默认麦克风
            // This constructor gives 16-bit samples, so OnDataAvailable reads two bytes per
            // sample.
            waveIn.WaveFormat = new WaveFormat(44100, 1); // 44.1kHz, 单声道
            waveIn.DataAvailable += OnDataAvailable;
            waveIn.RecordingStopped += OnRecordingStopped;
            audioData = new List<float>();
            pictureBox1.Paint += DrawWaveform;
		}

        /// <summary>
        /// Handles each microphone buffer: the raw bytes go to the WAV file unchanged, and each
        /// 16-bit little-endian sample is scaled into [-1, 1) for the waveform. For example, -32768
        /// becomes -1.0 and 16384 becomes 0.5. audioData keeps growing until the recording stops.
        /// </summary>
        private void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            if (waveFile == null) return;

            // 写入 WAV 文件
            waveFile.Write(e.Buffer, 0, e.BytesRecorded);

            // 转换数据并保存到波形数据（录音线程，与绘制互斥）
            lock (audioData)
            for (int i = 0; i < e.BytesRecorded; i += 2)
            {
                short sample = BitConverter.ToInt16(e.Buffer, i);
                float normalizedSample = sample / 32768f; // 缩放到 [-1, 1]
                audioData.Add(normalizedSample);
            }
            pictureBox1.Invalidate(); // 触发重新绘制
        }

        /// <summary>
        /// Completes a recording, whether stopped by the stop button or by the end of the
        /// countdown. The writer is disposed first so the WAV file is complete and closed before
        /// lame.exe reads it. The conversion blocks until the encoder exits, and only then are
        /// playback and save re-enabled and the waveform cleared.
        /// </summary>
        private void OnRecordingStopped(object sender, StoppedEventArgs e)
        {
            waveFile.Dispose();
            waveFile = null;

            // 转换为 mp3
            ConvertWavToMp3(waveFileName, mp3FileName);

            isRecording = false;
            BtnPlayRecord.Enabled = true;

            BtnSaveMP3.Enabled = true;

            // 转换完成后清空波形
            ClearWaveform();
        }

        /// <summary>
        /// Runs lame.exe from the application folder with the quoted input and output names, for
        /// example "recordvoice.wav" "recordvoice.mp3". No working directory is set, so the
        /// relative names resolve against the current directory, where the WAV was written. A
        /// missing encoder raises FileNotFoundException to the caller.
        /// </summary>
        private void ConvertWavToMp3(string wavFileName, string mp3FileName)
        {
            // 使用 lame.exe 将 WAV 转换为 MP3
            string lamePath = System.IO.Path.Combine(Application.StartupPath, "lame.exe");
            if (!File.Exists(lamePath))
            {
                throw new FileNotFoundException("LAME encoder not found.", lamePath);
            }

            var processStartInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = lamePath,
                Arguments = string.Format("\"{0}\" \"{1}\"", wavFileName, mp3FileName),
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using (var process = new System.Diagnostics.Process { StartInfo = processStartInfo })
            {
                process.Start();
                process.WaitForExit();
            }
        }


        /// <summary>
        /// Fires once, one second after a question loads. With a reference URL, it plays it and
        /// hands over to timer4, which watches for the end; otherwise it starts the answer
        /// countdown immediately.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e) {
            if (this.CerMp3Url != "") {
                mp.FileName = this.CerMp3Url;
                mp.play();
                this.timer3.Enabled = true;
                this.timer4.Enabled = true;
                this.timer2.Enabled = false;
            }
            else {//无音频，直接开始答题计时
                this.timer1.Enabled = true;
                this.timer2.Enabled = false;
            }
        }

        private void timer3_Tick(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Counts down once per second. With AnserTime 15, the first tick shows "14秒" with value
        /// 14, and the fifteenth shows "0秒" with value 0, stops this timer and, when RecordFlag is
        /// set, stops recording.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            this.NowAnserTime++;
            this.progressBarX1.Text = (this.AnserTime - this.NowAnserTime).ToString()+"秒";
            this.progressBarX1.Value = this.AnserTime-this.NowAnserTime;
            if (this.NowAnserTime == this.AnserTime)
            {
                this.timer1.Enabled = false;
                if (this.RecordFlag) 
                    waveIn.StopRecording();         
            }
           
        }

        /// <summary>
        /// Stops both kinds of playback and all question timers before loading the next row, so
        /// nothing from the old question keeps running or ticking.
        /// </summary>
        private void BtnNext_Click(object sender, System.EventArgs e) {
            if (this.isRecording) {
                MessageBox.Show("系统正在录音，请录音完成后再重新开始！","VIP音基",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
                return;
            }
            StopPlayback();	    
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;
            this.timer3.Enabled = false;
            mp.StopT();
            this.GetCerQuestion(this.CerQuestionNO + 1);
        }

        /// <summary>
        /// Replays the reference audio on demand; it is enabled only after the automatic playback
        /// has finished.
        /// </summary>
        private void BtnSF_Click(object sender, System.EventArgs e) {
            mp.FileName  = this.CerMp3Url;
            mp.play();
        }

        /// <summary>
        /// Reloads the same row. Through ClearInfo this deletes the current recording and restarts
        /// the timer2 sequence.
        /// </summary>
        private void BtnRedo_Click(object sender, System.EventArgs e) {
        	

            if (this.isRecording) {
                MessageBox.Show("系统正在录音，请录音完成后再重新开始！","VIP音基",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
                return;
            }
            StopPlayback();
            mp.StopT();
            this.GetCerQuestion(this.CerQuestionNO);
        }

        private void btnStopRecord_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Plays back the WAV recording. Only one playback runs at a time, because waveOut stays
        /// non-null until the PlaybackStopped handler disposes both objects and clears the fields,
        /// which lets a later click start again.
        /// </summary>
        private void PlayRecording()
        {
            // 上一次回放未结束时不再开始新的回放
            if (File.Exists(waveFileName) && waveOut == null)
            {
                // 初始化音频输出
                waveOut = new WaveOutEvent();

                // 初始化音频文件读取器
                audioFileReader = new AudioFileReader(waveFileName);
                waveOut.Init(audioFileReader);

                // 开始播放
                waveOut.Play();

                // 播放结束后自动清理
                waveOut.PlaybackStopped += (s, a) =>
                {
                    waveOut.Dispose();
                    waveOut = null;
                    audioFileReader.Dispose();
                    audioFileReader = null;
                };
            }
        }

        /// <summary>
        /// Only requests a stop; the reader and output are released in the PlaybackStopped handler
        /// that PlayRecording attached.
        /// </summary>
        public void StopPlayback()
        {
            if (waveOut != null)
            {
                waveOut.Stop();
               
            }
        }

        private void BtnPlayRecord_Click(object sender, System.EventArgs e)
        {        
            PlayRecording();
        }

        private void FrmSCMC_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            StopPlayback();
            mp.StopT();
            // 停止录音并释放麦克风，录音文件随后在 OnRecordingStopped 中关闭
            waveIn.Dispose();
        }

        /// <summary>
        /// Reloads only when the user changes the selection; during GetCerQuestion, ChangeFlag is
        /// false and the event is ignored. The 0-based index maps to the 1-based row number.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ChangeFlag)
                this.GetCerQuestion(this.comboBoxEx1.SelectedIndex + 1);
        }

        /// <summary>
        /// Same sequence as Next but one row back; the button is disabled on row 1, which keeps the
        /// index from reaching 0.
        /// </summary>
        private void BtnPre_Click(object sender, System.EventArgs e)
        {
            if (this.isRecording) {
                MessageBox.Show("系统正在录音，请录音完成后再重新开始！","VIP音基",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
                return;
            }
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;
            this.timer3.Enabled = false;
            mp.StopT();
            StopPlayback();
            this.GetCerQuestion(this.CerQuestionNO - 1);
        }

        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Polls the reference playback at the timer's default 100 ms interval. Once the position
        /// comes within one unit of the duration, it starts the answer countdown, enables replay
        /// and stops itself and timer3.
        /// </summary>
        private void timer4_Tick(object sender, System.EventArgs e)
        {
            if (mp.CurrentPositionEx > (mp.DurationEx - 1))
            {
                this.timer1.Enabled = true;
                this.BtnSF.Enabled = true;
                this.timer3.Enabled = false;
                this.timer4.Enabled = false;

            }
        }

        /// <summary>
        /// 上传文件到服务器端
        /// </summary>
        /// <returns>服务器端返回的文件路径</returns>
        private string UploadAudioFile(string FilePath) {
            // Uploads one file and returns the server's UTF-8 response as the stored path, or an
            // empty string after showing a message on failure. The file is first copied into the
            // startup folder under a time-based name; for example, 14:05:09.123 with an .mp3
            // source gives "140509123.mp3". The WAV and MP3 copies differ by extension, so
            // back-to-back uploads do not collide. A failing copy is outside the try and
            // propagates.
            string Msg = "";       //用来储存返回信息
            string saFileName = System.Windows.Forms.Application.StartupPath + "\\" + System.DateTime.Now.ToString("HHmmssfff") + System.IO.Path.GetExtension(FilePath);
            System.IO.File.Copy(FilePath, saFileName);
            try {
                System.Net.WebClient MyWebClient = new System.Net.WebClient();

                byte[] responseArray = MyWebClient.UploadFile(VIPyinji.Pubvaraint.ServerHttp + "/UploadAudioEx.aspx", "POST", saFileName);

                Msg = System.Text.Encoding.GetEncoding("UTF-8").GetString(responseArray);
            }
            catch (Exception X) {
                MessageBox.Show("上传数据错误，请与管理员联系！" + X.Message, "数据上传", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.IO.File.Delete(saFileName);
                return "";
            }
            System.IO.File.Delete(saFileName);
            return Msg;
        }
        /// <summary>
        /// Disabled at once and re-enabled only by the next OnRecordingStopped, so a single
        /// recording is submitted once. The WAV is uploaded first and its server path stays empty
        /// if the file is missing or the upload fails. The database row is inserted only when the
        /// MP3 upload returns a path.
        /// </summary>
        private void BtnSaveMP3_Click(object sender, System.EventArgs e)
        {
            this.BtnSaveMP3.Enabled = false;

            string MP3FilePath = this.mp3FileName;
            string WAVFilePath = this.waveFileName;
            string WAVFilePathSvr = "";
            
            if (File.Exists  (WAVFilePath )){
            	WAVFilePathSvr = UploadAudioFile(WAVFilePath);
            }
            if (File.Exists(MP3FilePath)) {//文件存在
                string MP3FilePathSvr = UploadAudioFile(MP3FilePath);

                #region  上传文件
                if (MP3FilePathSvr != "") {
                    VIPYINJI.DA.SqlServerDataBase sqlda = new VIPYINJI.DA.SqlServerDataBase();
                    if (sqlda.Insert("insert into [UserAudio] ([UserID],[McID],[Mp3Path],[WavPath],[Source])" +
                        "values('" + SqlText(VIPyinji.Pubvaraint.UserID) + "','" + this.CerMCID.ToString() + "','" + SqlText(MP3FilePathSvr) + "','"+SqlText(WAVFilePathSvr)  +"','PCClient')", null))
                    {
                        // Only rows with a Wavurl are scored. The newest AudioID for this user is
                        // taken as the row just inserted. The reference is built from McID, for
                        // example ServerHttp + "\reference\37.wav" for McID 37.
                        if (this.CerWavUrl != "") {
                            DataSet DsID = sqlda.Select("select max(AudioID) as AudioID from UserAudio where UserID='" + SqlText(VIPyinji.Pubvaraint.UserID) + "'", null, null, null);
                            int AudioID = int.Parse(DsID.Tables[0].Rows[0]["AudioID"].ToString());
                            string Evres = this.SubmitEvaluation(VIPyinji.Pubvaraint.ServerHttp + "\\" + WAVFilePathSvr, VIPyinji.Pubvaraint.ServerHttp + "\\reference\\" + CerMCID.ToString() + ".wav");
                            try
                            {
                                // The response must be a JSON object of integers with all five
                                // score keys. A missing key, a malformed body or the empty string
                                // returned after a failed request raises an exception here, which
                                // is reported by the catch below and stores no scores.
                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                Dictionary<string, int> scoresDict = serializer.Deserialize<Dictionary<string, int>>(Evres);

                                StringBuilder result = new StringBuilder();
                                int expression = scoresDict["expression_score"];
                                int pitch = scoresDict["pitch_score"];
                                int tempo = scoresDict["tempo_score"];
                                int Timbre = scoresDict["timbre_score"];
                                int zonghe = scoresDict["overall_score"];

                                
                                // Writes the five scores, marks the row as scored and stamps the
                                // time with the server clock; the result dialog opens only if this
                                // update succeeds.
                                if (sqlda.Update("UPDATE UserAudio SET expression_score=" + expression.ToString() + ",pitch_score=" + pitch.ToString()+ 
                                                 ",tempo_score=" + tempo.ToString() + ",timbre_score=" + Timbre.ToString() + ",overall_score=" + zonghe.ToString()+
                                                 ",SignFlag=1,SignTime=Getdate() WHERE AudioID=" + AudioID.ToString(), null))
                                {
                                    var frmSubmitAduio = new FrmSubmitAduio(AudioID);
                                    frmSubmitAduio.ShowDialog();
                                    frmSubmitAduio.Dispose();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("获取评价结果时出错: " + ex.Message, "错误",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else {
                            MessageBox.Show("录音保存成功！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else {
                        MessageBox.Show("录音保存失败！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                                                        
                }
                else
                {// MP3 上传失败（返回空路径）时不插入空路径的记录，提示保存失败
                    MessageBox.Show("录音保存失败！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                #endregion
            }
        }
        // SQL 字符串值中的单引号转义
        private static string SqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Posts user_url and reference_url as form fields to the evaluation service and returns
        /// the UTF-8 body. After any error it shows a message and returns the empty string.
        /// </summary>
        private string SubmitEvaluation(string userUrl, string referenceUrl)
        {
            string resultJson = string.Empty;

            using (WebClient client = new WebClient())
            {
                NameValueCollection postData = new NameValueCollection();
                postData["user_url"] = userUrl;
                postData["reference_url"] = referenceUrl;

                try
                {
                    byte[] responseBytes = client.UploadValues(VIPyinji.Pubvaraint.EvServerHttp, postData);
                    resultJson = System.Text.Encoding.UTF8.GetString(responseBytes);
                }
                catch (WebException ex)
                {
                    MessageBox.Show("请求错误: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("意外错误: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return resultJson;
        }

        /// <summary>
        /// Switching notation reloads the whole question, which also resets the timers and deletes
        /// the current recording through ClearInfo.
        /// </summary>
        private void CKJP_CheckedChanged(object sender, System.EventArgs e)
        {
            this.GetCerQuestion(this.CerQuestionNO);
        }

        /// <summary>
        /// Draws the newest samples, at most 1000, as vertical lines from the center line across
        /// the full width. With the 410×38 box, centerY is 19, so a sample of 0.5 reaches y = 28.5,
        /// and sample 500 of 1000 sits at x = 205. With no samples it draws nothing.
        /// </summary>
        private void DrawWaveform(object sender, PaintEventArgs e)
        {
            if (audioData.Count == 0) return;

            var g = e.Graphics;
            g.Clear(Color.Black);
            var pen = Pens.Green;

            int centerY = pictureBox1.Height / 2;
            float scaleY = centerY; // 波形振幅的缩放因子

            // 动态绘制最近 1000 个样本点
            lock (audioData)
            {
                int displayLength = Math.Min(1000, audioData.Count);
                for (int i = 0; i < displayLength; i++)
                {
                    float x = (float)i / displayLength * pictureBox1.Width;
                    float y = audioData[audioData.Count - displayLength + i] * scaleY + centerY;
                    g.DrawLine(pen, x, centerY, x, y);
                }
            }
        }

        // 清空波形数据
        private void ClearWaveform()
        {
            lock (audioData)
                audioData.Clear();
            pictureBox1.Invalidate();
        }

      
        /// <summary>
        /// Creates the WAV writer before starting the microphone so the first buffers are written
        /// and not dropped. The playback and save buttons appear disabled until OnRecordingStopped
        /// finishes the file and the MP3. Clicks while already recording do nothing.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (!isRecording)
            {
                waveFile = new WaveFileWriter(waveFileName, waveIn.WaveFormat);
                waveIn.StartRecording();

                BtnPlayRecord.Visible = true;
                BtnPlayRecord.Enabled = false;

                BtnSaveMP3.Visible = true;
                BtnSaveMP3.Enabled = false;
                isRecording = true;
            }

        }

        /// <summary>
        /// Only requests the stop; file closing, conversion and re-enabling the buttons happen in
        /// OnRecordingStopped.
        /// </summary>
        private void btnStopRecord_Click_1(object sender, EventArgs e)
        {
            if (isRecording)
            {
                waveIn.StopRecording();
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
        /// Builds the designer layout and wires the handlers. timer1 to timer3 tick every 1000 ms,
        /// timer4 keeps its default interval, and imgQuestion waits for images to load, which
        /// GetCerQuestion's size check depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSCMC));
            this.BtnRedo = new DevComponents.DotNetBar.ButtonX();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BtnNext = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.CKJP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.BtnPre = new DevComponents.DotNetBar.ButtonX();
            this.BtnSF = new DevComponents.DotNetBar.ButtonX();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.LBMark = new DevComponents.DotNetBar.LabelX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.BtnSaveMP3 = new DevComponents.DotNetBar.ButtonX();
            this.BtnPlayRecord = new DevComponents.DotNetBar.ButtonX();
            this.imgQuestion = new System.Windows.Forms.PictureBox();
            this.LBTitle = new DevComponents.DotNetBar.LabelX();
            this.LBJD = new DevComponents.DotNetBar.LabelX();
            this.LBPaper = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.LBTime = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.btnRecord = new DevComponents.DotNetBar.ButtonX();
            this.btnStopRecord = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnRedo
            // 
            this.BtnRedo.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnRedo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnRedo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("BtnRedo.Image")));
            this.BtnRedo.Location = new System.Drawing.Point(303, 6);
            this.BtnRedo.Name = "BtnRedo";
            this.BtnRedo.Size = new System.Drawing.Size(119, 44);
            this.BtnRedo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BtnRedo.TabIndex = 10;
            this.BtnRedo.Text = "重做本题";
            this.BtnRedo.Click += new System.EventHandler(this.BtnRedo_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BtnNext
            // 
            this.BtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnNext.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.Location = new System.Drawing.Point(848, 6);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(119, 44);
            this.BtnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnNext.TabIndex = 4;
            this.BtnNext.Text = "下一题";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.CKJP);
            this.panelEx2.Controls.Add(this.comboBoxEx1);
            this.panelEx2.Controls.Add(this.BtnPre);
            this.panelEx2.Controls.Add(this.BtnSF);
            this.panelEx2.Controls.Add(this.BtnRedo);
            this.panelEx2.Controls.Add(this.BtnNext);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 602);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(984, 60);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // CKJP
            // 
            this.CKJP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKJP.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKJP.CheckBoxImageChecked")));
            this.CKJP.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKJP.Location = new System.Drawing.Point(17, 9);
            this.CKJP.Name = "CKJP";
            this.CKJP.Size = new System.Drawing.Size(107, 39);
            this.CKJP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKJP.TabIndex = 20;
            this.CKJP.Text = "使用简谱";
            this.CKJP.Visible = false;
            this.CKJP.CheckedChanged += new System.EventHandler(this.CKJP_CheckedChanged);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 17;
            this.comboBoxEx1.Location = new System.Drawing.Point(580, 18);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(262, 23);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx1.TabIndex = 14;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // BtnPre
            // 
            this.BtnPre.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnPre.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnPre.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPre.Image = ((System.Drawing.Image)(resources.GetObject("BtnPre.Image")));
            this.BtnPre.Location = new System.Drawing.Point(444, 6);
            this.BtnPre.Name = "BtnPre";
            this.BtnPre.Size = new System.Drawing.Size(119, 44);
            this.BtnPre.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnPre.TabIndex = 13;
            this.BtnPre.Text = "上一题";
            this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
            // 
            // BtnSF
            // 
            this.BtnSF.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnSF.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnSF.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSF.Image = ((System.Drawing.Image)(resources.GetObject("BtnSF.Image")));
            this.BtnSF.Location = new System.Drawing.Point(156, 6);
            this.BtnSF.Name = "BtnSF";
            this.BtnSF.Size = new System.Drawing.Size(119, 44);
            this.BtnSF.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BtnSF.TabIndex = 12;
            this.BtnSF.Text = "听示范唱";
            this.BtnSF.Click += new System.EventHandler(this.BtnSF_Click);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // LBMark
            // 
            this.LBMark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBMark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBMark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBMark.Location = new System.Drawing.Point(821, 34);
            this.LBMark.Name = "LBMark";
            this.LBMark.Size = new System.Drawing.Size(151, 23);
            this.LBMark.TabIndex = 6;
            this.LBMark.Text = "本题分数：";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "试题";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.btnStopRecord);
            this.tabControlPanel1.Controls.Add(this.btnRecord);
            this.tabControlPanel1.Controls.Add(this.pictureBox1);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.BtnSaveMP3);
            this.tabControlPanel1.Controls.Add(this.BtnPlayRecord);
            this.tabControlPanel1.Controls.Add(this.imgQuestion);
            this.tabControlPanel1.Controls.Add(this.LBTitle);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(984, 509);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(251, 250, 247);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.tabControlPanel1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(289, 473);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(410, 38);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(17, 450);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(955, 17);
            this.labelX1.TabIndex = 19;
            this.labelX1.Text = "温馨提示：中央音乐学院视唱考试有30秒熟悉曲谱时间，30秒后开始播放音乐。";
            this.labelX1.Visible = false;
            this.labelX1.WordWrap = true;
            // 
            // BtnSaveMP3
            // 
            this.BtnSaveMP3.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnSaveMP3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnSaveMP3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSaveMP3.Image = ((System.Drawing.Image)(resources.GetObject("BtnSaveMP3.Image")));
            this.BtnSaveMP3.Location = new System.Drawing.Point(848, 473);
            this.BtnSaveMP3.Name = "BtnSaveMP3";
            this.BtnSaveMP3.Size = new System.Drawing.Size(119, 44);
            this.BtnSaveMP3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BtnSaveMP3.TabIndex = 18;
            this.BtnSaveMP3.Text = "自动评分";
            this.BtnSaveMP3.Visible = false;
            this.BtnSaveMP3.Click += new System.EventHandler(this.BtnSaveMP3_Click);
            // 
            // BtnPlayRecord
            // 
            this.BtnPlayRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnPlayRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnPlayRecord.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPlayRecord.Image = ((System.Drawing.Image)(resources.GetObject("BtnPlayRecord.Image")));
            this.BtnPlayRecord.Location = new System.Drawing.Point(723, 473);
            this.BtnPlayRecord.Name = "BtnPlayRecord";
            this.BtnPlayRecord.Size = new System.Drawing.Size(119, 44);
            this.BtnPlayRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BtnPlayRecord.TabIndex = 17;
            this.BtnPlayRecord.Text = "回放录音";
            this.BtnPlayRecord.Click += new System.EventHandler(this.BtnPlayRecord_Click);
            // 
            // imgQuestion
            // 
            this.imgQuestion.BackColor = System.Drawing.Color.White;
            this.imgQuestion.Location = new System.Drawing.Point(17, 51);
            this.imgQuestion.Name = "imgQuestion";
            this.imgQuestion.Size = new System.Drawing.Size(950, 393);
            this.imgQuestion.TabIndex = 14;
            this.imgQuestion.TabStop = false;
            this.imgQuestion.WaitOnLoad = true;
            // 
            // LBTitle
            // 
            this.LBTitle.BackColor = System.Drawing.Color.Transparent;
            this.LBTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTitle.ForeColor = System.Drawing.Color.Black;
            this.LBTitle.Location = new System.Drawing.Point(17, 5);
            this.LBTitle.Name = "LBTitle";
            this.LBTitle.Size = new System.Drawing.Size(950, 45);
            this.LBTitle.TabIndex = 7;
            this.LBTitle.Text = "从耳机图标处听音乐，从话筒图标处开始，视唱处单位拍箭头标注区域的旋律。";
            this.LBTitle.WordWrap = true;
            // 
            // LBJD
            // 
            this.LBJD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBJD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBJD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBJD.Location = new System.Drawing.Point(12, 34);
            this.LBJD.Name = "LBJD";
            this.LBJD.Size = new System.Drawing.Size(161, 23);
            this.LBJD.TabIndex = 4;
            this.LBJD.Text = "当前进度：";
            // 
            // LBPaper
            // 
            this.LBPaper.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBPaper.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBPaper.Location = new System.Drawing.Point(3, 3);
            this.LBPaper.Name = "LBPaper";
            this.LBPaper.Size = new System.Drawing.Size(981, 28);
            this.LBPaper.TabIndex = 3;
            this.LBPaper.Text = "试卷名称";
            this.LBPaper.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(0, 67);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 535);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.TabsVisible = false;
            this.tabControl1.Text = "tabControl1";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.progressBarX1);
            this.panelEx3.Controls.Add(this.LBMark);
            this.panelEx3.Controls.Add(this.LBTime);
            this.panelEx3.Controls.Add(this.LBJD);
            this.panelEx3.Controls.Add(this.LBPaper);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(984, 67);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 4;
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBarX1.ForeColor = System.Drawing.Color.DimGray;
            this.progressBarX1.Location = new System.Drawing.Point(257, 30);
            this.progressBarX1.Maximum = 1000;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(558, 27);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.progressBarX1.TabIndex = 7;
            this.progressBarX1.Text = "5秒";
            this.progressBarX1.TextVisible = true;
            // 
            // LBTime
            // 
            this.LBTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBTime.Location = new System.Drawing.Point(175, 34);
            this.LBTime.Name = "LBTime";
            this.LBTime.Size = new System.Drawing.Size(92, 23);
            this.LBTime.TabIndex = 5;
            this.LBTime.Text = "答题时间：";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tabControl1);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(984, 662);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // btnRecord
            // 
            this.btnRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.btnRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRecord.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnRecord.Image")));
            this.btnRecord.Location = new System.Drawing.Point(17, 473);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(119, 44);
            this.btnRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRecord.TabIndex = 21;
            this.btnRecord.Text = "开始录音";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnStopRecord
            // 
            this.btnStopRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.btnStopRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStopRecord.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnStopRecord.Image")));
            this.btnStopRecord.Location = new System.Drawing.Point(148, 473);
            this.btnStopRecord.Name = "btnStopRecord";
            this.btnStopRecord.Size = new System.Drawing.Size(119, 44);
            this.btnStopRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStopRecord.TabIndex = 22;
            this.btnStopRecord.Text = "停止录音";
            this.btnStopRecord.Click += new System.EventHandler(this.btnStopRecord_Click_1);
            // 
            // FrmSCMC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSCMC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "视唱模唱";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSCMC_FormClosed);
            this.panelEx2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


	}
}
