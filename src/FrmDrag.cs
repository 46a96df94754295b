/*
 * A timed practice window that loads up to ten random SegLine questions and shows them one at a
 * time. The constructor picks rows into dsMain by the user's MP3Flag, and GetCerQuestion clears
 * the form with ClearInfo, then fills the labels, stem image, audio URL and draggable pieces from
 * row RecordNo-1. Three timers run in a chain: timer2 starts the audio (or skips it), timer3 waits
 * for playback to end, and timer1 counts down the answer time and can call BtnNext_Click. The ten
 * PicSeg boxes share MyMouseDown and MyMouseMove for dragging, and CerQuestionNO tracks which row
 * is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using VIPyinji;
using System.Net.NetworkInformation;

namespace VIP音基
{
    public partial class FrmDrag : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="PaperName">本套试卷试卷名称</param>
        /// <param name="QuestionType">试题试题</param>
        public FrmDrag(string PaperName, int QuestionType)
        {
            InitializeComponent();
            this.EnableGlass = false;
            // The player must exist before GetCerQuestion runs below, because that call starts
            // timer2, whose tick uses vlc_player_.
            vlc_player_ = new VlcPlayer();
            this.LBPaper.Text = PaperName;
            string sql = "";
            string MusType = "";
            VIPYINJI.DA.SqlServerDataBase DBdal = new VIPYINJI.DA.SqlServerDataBase();
            System.Data.DataSet dss;
            // ISNULL turns a missing flag into 0, so a user row with no flag takes the same path
            // as MP3Flag 0.
            dss = DBdal.Select("SELECT ISNULL(MP3Flag,0) AS MP3Flag   FROM UserInfo WHERE UserID=" + Pubvaraint.UserID, null, null, null);
            // If no user row comes back, indexing Rows[0] throws and MusType falls back to "0".
            try
            {
                MusType = dss.Tables[0].Rows[0]["MP3Flag"].ToString();
            }
            catch
            {
                MusType = "0";
            }
            // "0" limits rows to SegFlag=0, "-1" adds no extra filter, and any other value is used
            // as the SegType. For example, MP3Flag 3 gives SegType=3. TOP 10 with NewID() gives at
            // most ten rows in random order.
            if (MusType == "0")
            {
                sql = "SELECT TOP 10 * FROM SegLine WHERE SegFlag=0 and SegQuesType=" + QuestionType.ToString() + " order By NewID()";
            }
            else if (MusType == "-1")
            {
                sql = "SELECT TOP 10 * FROM SegLine WHERE  SegQuesType=" + QuestionType.ToString() + "order By NewID()";
            }
            else
            {
                sql = "SELECT TOP 10 * FROM SegLine WHERE SegType=" + MusType + "and SegQuesType=" + QuestionType.ToString() + " order By NewID()";
            }
            // dsMain holds the whole session's questions; every RecordNo below is a 1-based index
            // into Tables[0].Rows.
            dsMain = DBdal.Select(sql, null, null, null);
            // With no rows, GetCerQuestion only clears the form and returns false, so no timer
            // starts.
            this.GetCerQuestion(1);
        }

        /// <summary>
        /// Returns its argument unchanged; only the stem image URL passes through it.
        /// </summary>
        private string WaterImg(string ImgUrl)
        {
            return ImgUrl;
        }
        private const int MinWidth = 10;
        private const int MinHeight = 10;
        /// <summary>
        /// p is the grab point inside the control at mouse-down, in the control's own coordinates.
        /// </summary>
        private System.Drawing.Point p;
        private void MyMouseDown(object sender, MouseEventArgs e)
        {
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
        }
        private System.Drawing.Point p1;
        /// <summary>
        /// e.X and e.Y are relative to the control, which itself moves, so shifting by e.X - p.X
        /// keeps the grabbed spot under the cursor. For example, grabbed at (4,20) and the mouse
        /// now at (9,18): the box moves 5 right and 2 up. Each PicSeg box uses this handler, and
        /// sender tells which one moves.
        /// </summary>
        private void MyMouseMove(object sender, MouseEventArgs e)
        {
            Control c = (Control)sender;
            if (e.Button == MouseButtons.Left)
            {
                c.Left = c.Left + e.X - p.X;
                c.Top = c.Top + e.Y - p.Y;
                // Keeps a dragged box at least 10 by 10 pixels.
                if (c.Width < MinWidth)
                {
                    c.Width = MinWidth;
                }
                if (c.Height < MinHeight)
                {
                    c.Height = MinHeight;
                }
            }

        }

        /// <summary>
        /// CerQuestionNO is the 1-based row shown, AnserTime the seconds allowed, and NowAnserTime
        /// the seconds counted by timer1.
        /// </summary>
        private int CerQuestionNO;
        private int AnserTime = 60;
        private string AnserImgUrl;
        private int NowAnserTime;

        /// <summary>
        /// 清空页面信息
        /// </summary>
        /// <returns>True成功,False失败</returns>
        private bool ClearInfo()
        {
            // Stopping all three timers first keeps a pending tick from playing audio or advancing
            // while the form is reset.
            timer3.Enabled = false;
            timer2.Enabled = false;
            timer1.Enabled = false;
            NowAnserTime = 0;
            //播放类和显示类进行重置
            this.imgQuestion.Image = null;
            this.LBTitle.Text = "";
            this.LBJD.Text = "";
            this.LBMark.Text = "";
            this.CerMp3Url = "";
            this.LBSegAnswer1.Visible = false; this.LBSegAnswer2.Visible = false; this.LBSegAnswer3.Visible = false; this.LBSegAnswer4.Visible = false; this.LBSegAnswer5.Visible = false;
            this.LBSegAnswer6.Visible = false; this.LBSegAnswer7.Visible = false; this.LBSegAnswer8.Visible = false; this.LBSegAnswer9.Visible = false; this.LBSegAnswer10.Visible = false;
            this.PicSeg1.Visible = false; this.PicSeg2.Visible = false; this.PicSeg3.Visible = false; this.PicSeg4.Visible = false; this.PicSeg5.Visible = false;
            this.PicSeg6.Visible = false; this.PicSeg7.Visible = false; this.PicSeg8.Visible = false; this.PicSeg9.Visible = false; this.PicSeg10.Visible = false;

            this.PicSeg1.Image = null; this.PicSeg2.Image = null; this.PicSeg3.Image = null; this.PicSeg4.Image = null; this.PicSeg5.Image = null;
            this.PicSeg6.Image = null; this.PicSeg7.Image = null; this.PicSeg8.Image = null; this.PicSeg9.Image = null; this.PicSeg10.Image = null;

            // Puts every box back on the designer grid of two rows of five: columns 35, 235, 435,
            // 635 and 835, rows at 385 and 450. This undoes drags, so redoing a question starts
            // from the same layout.
            this.PicSeg1.Left = 35; this.PicSeg2.Left = 235; this.PicSeg3.Left = 435; this.PicSeg4.Left = 635; this.PicSeg5.Left = 835;
            this.PicSeg6.Left = 35; this.PicSeg7.Left = 235; this.PicSeg8.Left = 435; this.PicSeg9.Left = 635; this.PicSeg10.Left = 835;

            this.PicSeg1.Top = 385; this.PicSeg2.Top = 385; this.PicSeg3.Top = 385; this.PicSeg4.Top =385;  this.PicSeg5.Top = 385;
            this.PicSeg6.Top = 450; this.PicSeg7.Top = 450; this.PicSeg8.Top = 450; this.PicSeg9.Top = 450; this.PicSeg10.Top = 450;
            //参数进行重置
            this.AnserImgUrl= "";
            this.BTNJX.Visible = false;
            return true;
        }

     
        /// <summary>
        /// 获取一道试题
        /// </summary>
        /// <param name="RecordNo">题号</param>
        private bool GetCerQuestion(int RecordNo)
        {
            // ClearInfo runs even when dsMain is null or empty, so the form is blank and the
            // timers are off in those cases.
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
            //获得题目规定时间
            try
            {
                // Replaces the field's initial 60 on every call; a missing or non-integer
                // AnserTime gives 50.
                AnserTime = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["AnserTime"].ToString());
            }
            catch
            {
                AnserTime = 50;
            }
            #endregion
            #region
            //设置进度条的范围和步数
            this.progressBarX1.Text = "音频播放完成后(" + AnserTime.ToString() + ")秒内完成答题";
            // Maximum and Value both start at AnserTime, so the bar starts full and timer1 counts
            // it down.
            this.progressBarX1.Maximum = AnserTime;
            this.progressBarX1.Value = AnserTime;
            this.LBJD.Text = "当前进度：" + RecordNo.ToString() + "/" + dsMain.Tables[0].Rows.Count.ToString();
            this.LBMark.Text = "试题分数：" + dsMain.Tables[0].Rows[RecordNo - 1]["TestMark"].ToString();
            #endregion
            #region
            //显示题干图片,并确定位置,设置基准题上位置
            if (dsMain.Tables[0].Rows[RecordNo - 1]["SegImg"].ToString() != "")
            {
                this.imgQuestion.SizeMode = PictureBoxSizeMode.CenterImage;
                // The designer sets WaitOnLoad to true, so the image is loaded before the size
                // check below reads imgQuestion.Image. An image larger than the 950x335 box is
                // zoomed; a smaller one stays centered.
                this.imgQuestion.ImageLocation = WaterImg(Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegImg"].ToString());
            
                 if (imgQuestion.Image.Width > imgQuestion.Width || imgQuestion.Image.Height > imgQuestion.Height)
                {
                    imgQuestion.SizeMode = PictureBoxSizeMode.Zoom;
                }

            }
            #endregion
            #region
            //获得题干音频地址,让播放类先加载
            if (dsMain.Tables[0].Rows[RecordNo - 1]["SegTitleMp3"].ToString() != "")
            {
                // If CerMp3Url stays empty, timer2 skips playback and starts the answer countdown
                // directly.
                this.CerMp3Url = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegTitleMp3"].ToString();
            }
            #endregion
            #region
            //解析答案图片地址,有则解析按钮可见可点
            if (dsMain.Tables[0].Rows[RecordNo - 1]["SegRigtImg"].ToString() != "")
            {
                // The analysis button appears only when an answer image exists, because ClearInfo
                // hid it.
                this.AnserImgUrl = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegRigtImg"].ToString();
                this.BTNJX.Visible = true;
            }
            #endregion
            //本题所属题
            this.CerSegID = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["SegID"].ToString());
            // For example, RecordNo 2, SegID 57 and title "X" display as "2,(57)X".
            this.LBTitle.Text = RecordNo.ToString() + ",(" + dsMain.Tables[0].Rows[RecordNo - 1]["SegID"].ToString() + ")" + dsMain.Tables[0].Rows[RecordNo - 1]["SegTitle"].ToString();
            #region
            //确定情景题还是补白题
            int IQuestionType;
            int IAnaserNum;
            try
            {
                // An unreadable question type is treated as type 1.
                IQuestionType = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["SegQuesType"].ToString());
               
            }
            catch
            {
                IQuestionType = 1;
            }
            #endregion
            #region
            //创建本题元素1-10
            try
            {
                // An unreadable SegNum gives 0, so a type 1 question then shows no pieces.
                IAnaserNum = int.Parse(dsMain.Tables[0].Rows[RecordNo - 1]["SegNum"].ToString());
            }
            catch
            {
                IAnaserNum = 0;
            }
            //情景题
            if (IQuestionType == 1)
            {
                // The thresholds build on each other: SegNum 3 shows pieces 1 to 3. Values above
                // 10 show all ten, and 0 or less show none.
                if (IAnaserNum >= 1)
                {
                    this.LBSegAnswer1.Visible = true;
                    this.PicSeg1.Visible = true;
                }
                if (IAnaserNum >= 2)
                {
                    this.LBSegAnswer2.Visible = true;
                    this.PicSeg2.Visible = true;
                }
                if (IAnaserNum >= 3)
                {
                    this.LBSegAnswer3.Visible = true;
                    this.PicSeg3.Visible = true;
                }
                if (IAnaserNum >= 4)
                {
                    this.LBSegAnswer4.Visible = true;
                    this.PicSeg4.Visible = true;
                }
                if (IAnaserNum  >= 5)
                {
                    this.LBSegAnswer5.Visible = true;
                    this.PicSeg5.Visible = true;
                }
                if (IAnaserNum >= 6)
                {
                    this.LBSegAnswer6.Visible = true;
                    this.PicSeg6.Visible = true;
                }
                if (IAnaserNum >= 7)
                {
                    this.LBSegAnswer7.Visible = true;
                    this.PicSeg7.Visible = true;
                }
                if (IAnaserNum >= 8)
                {
                    this.LBSegAnswer8.Visible = true;
                    this.PicSeg8.Visible = true;
                }
                if (IAnaserNum >= 9)
                {
                    this.LBSegAnswer9.Visible = true;
                    this.PicSeg9.Visible = true;
                }
                if (IAnaserNum >= 10)
                {
                    this.LBSegAnswer10.Visible = true;
                    this.PicSeg10.Visible = true;
                }
            }
            //补白题题
            if (IQuestionType == 2)
            {
                // For type 2, each of pieces 1 to 5 is shown only when its own SegImg column is
                // non-empty. For example, SegImg1 and SegImg3 show pieces 1 and 3. Pieces 6 to 10
                // stay hidden, and AutoSize lets each box grow to its image.
                this.imgQuestion.SizeMode = PictureBoxSizeMode.AutoSize;

                if (dsMain.Tables[0].Rows[RecordNo - 1]["SegImg1"].ToString() != "")
                {
                    this.LBSegAnswer1.Visible = true;
                    this.PicSeg1.ImageLocation= Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegImg1"].ToString() ;
                    this.PicSeg1.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.PicSeg1.Visible = true;
                }
                if (dsMain.Tables[0].Rows[RecordNo - 1]["SegImg2"].ToString() != "")
                {
                    this.LBSegAnswer2.Visible = true;
                    this.PicSeg2.ImageLocation = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegImg2"].ToString() ;
                    this.PicSeg2.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.PicSeg2.Visible = true;
                }
                if (dsMain.Tables[0].Rows[RecordNo - 1]["SegImg3"].ToString() != "")
                {
                    this.LBSegAnswer3.Visible = true;
                    this.PicSeg3.ImageLocation = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegImg3"].ToString() ;
                    this.PicSeg3.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.PicSeg3.Visible = true;
                }
                if (dsMain.Tables[0].Rows[RecordNo - 1]["SegImg4"].ToString() != "")
                {
                    this.LBSegAnswer4.Visible = true;
                    this.PicSeg4.ImageLocation = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegImg4"].ToString() ;
                    this.PicSeg4.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.PicSeg4.Visible = true;
                }
                if (dsMain.Tables[0].Rows[RecordNo - 1]["SegImg5"].ToString() != "")
                {
                    this.LBSegAnswer5.Visible = true;
                    this.PicSeg5.ImageLocation = Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[RecordNo - 1]["SegImg5"].ToString();
                    this.PicSeg5.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.PicSeg5.Visible = true;
                }
            }
            #endregion
            // CerQuestionNO is set only after a load succeeds, so Next and Redo work from the last
            // loaded row.
            this.CerQuestionNO = RecordNo;
            // Starts the timer chain; the first tick comes after the 1000 ms interval.
            timer2.Enabled = true;
            return true;
        }
      

        private string CerMp3Url;
        private int CerSegID;

        private void timer2_Tick(object sender, EventArgs e)
        {
            if (CerMp3Url != "")
            {
                // "../" is stripped from the URL, and the player draws into panelEx2's handle.
                // Control then passes to timer3.
                vlc_player_.playUrl(CerMp3Url.Replace("../", ""), this.panelEx2.Handle);
                timer2.Enabled = false;
                timer3.Enabled = true;
            }
            else
            {//无音频，直接开始答题计时
                timer1.Enabled = true;
                timer2.Enabled = false;
            }
        }

        private DataSet dsMain;
        private VlcPlayer vlc_player_;

        /// <summary>
        /// Checks the player once a second and hands over to timer1 once it is no longer playing.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            //音频播放完成后开始答题计时
            if (!vlc_player_.IsPlaying())
            {
                timer3.Enabled = false;
                timer1.Enabled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: AnserTime 50, after 10 ticks the bar shows "40秒" with value 40. The timer
            // stops when the two values are equal, at 0.
            NowAnserTime++;
            this.progressBarX1.Text = (AnserTime - NowAnserTime).ToString() + "秒";
            this.progressBarX1.Value = AnserTime - NowAnserTime;
            //如果答题时间到了,催促选择并自动跳到下一题
            if (NowAnserTime == AnserTime)
            {
                timer1.Enabled = false;
                // The designer sets CKNext to checked and hidden, so time running out moves to the
                // next question unless code unchecks it.
                if (CKNext.Checked)
                {
                    // Null EventArgs is fine here because BtnNext_Click does not read its
                    // arguments.
                    this.BtnNext_Click(this.BtnNext, null);
                }
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {

            // Timers and audio stop before the next question is chosen, so nothing from the old
            // question keeps running.
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
            vlc_player_.Stop();
            //根据报数的值提示交卷，并在交卷后返回上级菜单
            if (CerQuestionNO == dsMain.Tables[0].Rows.Count)
            {
                this.Close();
                return;
            }
            // With 10 rows, a click on question 9 relabels the button to close and loads 10, and
            // the next click closes the form.
            if (CerQuestionNO + 1 == dsMain.Tables[0].Rows.Count)
            {
                this.BtnNext.Text = "关闭（&C）";
            }
            this.GetCerQuestion(CerQuestionNO + 1);
        }

        private void BtnRedo_Click(object sender, EventArgs e)
        {
            vlc_player_.Stop();
            // Reloads the same row: ClearInfo resets the piece positions and timers, and the audio
            // replays through timer2.
            this.GetCerQuestion(CerQuestionNO);
        }

        private void FrmDrag_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops playback so audio does not keep going after the window closes.
            vlc_player_.Stop();
        }

        private void BTNJX_Click(object sender, EventArgs e)
        {
            // Shows the answer image in a modal window and disposes it once it is closed.
            FrmSegParse parfrm = new FrmSegParse(AnserImgUrl);
            parfrm.ShowDialog();
            parfrm.Dispose();
        }
    }
}
