/*
 * Runs a timed, one-question-at-a-time exam for one score record, with four question kinds:
 * choice, sing, beat-tapping and drag-marker. The constructor loads the paper header and every
 * answer row ordered by TestOrder, then shows question 1. GetQuestion resets the form through
 * ClearInfo, picks the kind from the first of RubricID, McID, BeatID and SegID that is not "-1",
 * fills the matching tab page and enables timer2. The timers hand off in a chain: timer2 starts
 * audio in vlc_player_, timer4 polls each second until playback stops, then timer1 counts the
 * answer seconds down and calls BtnNext_Click at zero. BtnNext_Click scores the current question,
 * writes it back, and then loads the next question or totals the score and closes; closing early
 * asks first and writes the same totals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIPYINJI.DA;

namespace VIP音基
{
    /// <summary>
    /// All state lives in instance fields shared by GetQuestion, the four timer handlers and the
    /// key and button handlers; WinForms timers tick on the UI thread, so these handlers never run
    /// at the same time.
    /// </summary>
    public class FrmExamEX : OfficeForm
    {
        /// <summary>
        /// Designer dispose pattern: when disposing is true it releases the components container,
        /// which owns the four timers and the tab items, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lower bounds that MyMouseMove applies to a dragged control's width and height.
        /// </summary>
        private const int MinWidth = 10;
        private const int MinHeight = 10;
        /// <summary>
        /// Set once in the constructor and spliced into the queries and the final update as the
        /// paper filter.
        /// </summary>
        private int iPaperID;//试卷ID
        private int iScoreID;//成绩ID
        /// <summary>
        /// One-based index of the question on screen; row QuestionNO - 1 of dsMain holds its data,
        /// and it is 0 until the first GetQuestion.
        /// </summary>
        private int CerQuestionNO;//当前正在回答得试题号
        /// <summary>
        /// Read from the paper's TestCount, not from the row count of dsMain; BtnNext_Click
        /// compares CerQuestionNO with it to detect the last question.
        /// </summary>
        private int QuetionNum;//总题数
        /// <summary>
        /// Full audio URL for the current question, or "" when there is none; timer2 treats "" as
        /// no audio.
        /// </summary>
        private string CerMp3Url;//当前题目的音频播放地址
        /// <summary>
        /// Second audio URL, used only by choice questions; it plays after CerMp3Url.
        /// </summary>
        private string CerMp3UrlEX;//框框部分的音频播放地址
        /// <summary>
        /// Set when the first clip is started (not when it ends) or when it is absent; once both
        /// flags are true, timer2 starts the answer countdown.
        /// </summary>
        private bool PlayMp3_1;//播放框架外音频完成
        private bool PlayMp3_2;//播放框架内音频完成
        /// <summary>
        /// UserAnswerID of the current row; BtnNext_Click uses it as the key of the update.
        /// </summary>
        private int CerAnswerID;//当前的回答记录ID
        /// <summary>
        /// Kept as a string because it is spliced straight into the update as the score; ClearInfo
        /// resets it to "0".
        /// </summary>
        private string CerMark;//本题的分数
        /// <summary>
        /// Answer seconds, counted only after audio ends; when the column is empty or does not
        /// parse, the defaults are 20 for choice, 15 for sing, 5 for beat and 50 for drag.
        /// </summary>
        private int AnserTime;//本题回答的时间(播放完音频后开始计算)
        /// <summary>
        /// ClearInfo sets it to -1, which matches none of the type branches in timer2 and timer4.
        /// </summary>
        private int CerQuestionType;//本题的题型，1选择题，2视唱题，3敲击题，4节拍题
        /// <summary>
        /// Incremented once per timer1 tick and compared with AnserTime; ClearInfo resets it to 0
        /// for each question.
        /// </summary>
        private int NowAnserTime;//当前已回答的时间
        /// <summary>
        /// Number of Space taps a beat question needs; both the tap cap and the scoring compare
        /// ClikNum with it.
        /// </summary>
        private int BeatNum;//敲击次数
        /// <summary>
        /// Set only in the choice branch; values other than 27 or 28 keep the previous check style,
        /// and BtnNext_Click then builds no answer, so UserAnswer stays "".
        /// </summary>
        private int TestTypeID = -1;//当前记录的题型，27:单选;28:多选
        /// <summary>
        /// Set to true just before the form closes after a successful final submit, so FormClosing
        /// skips its confirm-and-submit path.
        /// </summary>
        private bool PutFlag;//是否主动提交
        /// <summary>
        /// Compared with the float sum of row scores; a total equal to it counts as a pass.
        /// </summary>
        private int PassMark;//通过分数线
        /// <summary>
        /// Compared with the built answer as an exact string, so a multi-select standard answer
        /// must list its letters in A..H order, for example "ACD".
        /// </summary>
        private string CerAnswer;//当前的标准答案
        /// <summary>
        /// Taps counted in FrmExamEX_KeyDown; ClearInfo resets it to 0.
        /// </summary>
        private int ClikNum;//已敲击次数
        /// <summary>
        /// Table 0 holds one row per question in TestOrder order, so question N is row N - 1.
        /// </summary>
        private DataSet dsMain;//试题内容集合
        /// <summary>
        /// Point where the mouse was pressed, in the pressed control's own coordinates; MyMouseMove
        /// measures each drag step from it.
        /// </summary>
        private Point p = new Point();
        private Point p1 = new Point();
        private DevComponents.DotNetBar.ButtonX BtnNext;
        private IContainer components;
        private Timer timer3;
        /// <summary>
        /// One-second answer countdown; its tick submits the question when time runs out.
        /// </summary>
        private Timer timer1;
        private PanelEx panelEx2;
        /// <summary>
        /// One-second step that starts audio or, if there is none, the countdown.
        /// </summary>
        private Timer timer2;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX LBMark;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.PictureBox imgQuestion;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKD;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKC;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKB;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKA;
        private DevComponents.DotNetBar.LabelX LBTitle;
        private DevComponents.DotNetBar.LabelX LBTime;
        private DevComponents.DotNetBar.LabelX LBJD;
        private DevComponents.DotNetBar.LabelX LBPaper;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.PictureBox ImgSCMC;
        private DevComponents.DotNetBar.LabelX LBScmcTitle;
        private System.Windows.Forms.PictureBox ImgBeat;
        private DevComponents.DotNetBar.LabelX LBBeatTiltle;
        /// <summary>
        /// Draggable markers for drag questions; MyMouseDown and MyMouseMove are wired to all five,
        /// and ClearInfo moves them back to the start row.
        /// </summary>
        private System.Windows.Forms.PictureBox PicSeg5;
        private System.Windows.Forms.PictureBox PicSeg4;
        private System.Windows.Forms.PictureBox PicSeg3;
        private System.Windows.Forms.PictureBox PicSeg2;
        private System.Windows.Forms.PictureBox PicSeg1;
        private DevComponents.DotNetBar.LabelX LBSegAnswer5;
        private DevComponents.DotNetBar.LabelX LBSegAnswer4;
        private DevComponents.DotNetBar.LabelX LBSegAnswer3;
        private DevComponents.DotNetBar.LabelX LBSegAnswer2;
        private DevComponents.DotNetBar.LabelX LBSegAnswer1;
        private System.Windows.Forms.PictureBox PciSeg;
        private DevComponents.DotNetBar.LabelX LBSegTitle;
        private DevComponents.DotNetBar.LabelX LBBeatPro;
        /// <summary>
        /// One-second poll that waits for playback to stop before handing on to timer2 or timer1.
        /// </summary>
        private Timer timer4;
        private System.Windows.Forms.PictureBox ImgD;
        private System.Windows.Forms.PictureBox ImgC;
        private System.Windows.Forms.PictureBox ImgB;
        private System.Windows.Forms.PictureBox ImgA;
        /// <summary>
        /// pictureBox1 and pictureBox2 sit at the same spot; hiding pictureBox1 while Space is held
        /// shows pictureBox2, which gives each tap a visual response.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Created in the constructor; each playback draws into panelEx2's window handle.
        /// </summary>
        private VlcPlayer vlc_player_;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKH;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKG;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKF;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKE;

        /// <summary>
        /// 返回图片地址
        /// </summary>
        /// <param name="ImgUrl"></param>
        /// <returns></returns>
        private string WaterImg(string ImgUrl)
        {
            // Returns its input unchanged; every image URL the form loads passes through it, so it
            // is the one place that rewrites image addresses.
            return ImgUrl;
        }
        /// <summary>
        /// 获取考试信息
        /// </summary>
        private bool GetPaperInfo()
        {
            // Reads the paper header for this paper and score record and needs exactly one row; on
            // any other count it returns false and leaves the label, QuetionNum and PassMark
            // unchanged.
            VIPYINJI.DA.SqlServerDataBase SqlDB = new VIPYINJI.DA.SqlServerDataBase();
            DataSet ds = SqlDB.Select("select * from VUserScore where PaperID="+iPaperID.ToString()+" and UserScoreID="+iScoreID.ToString() , null, null, null);
            if (ds.Tables[0].Rows.Count == 1)
            {
                LBPaper.Text = ds.Tables[0].Rows[0]["PaperName"].ToString();
                // int.Parse throws if TestCount or PassMark is not plain integer text.
                QuetionNum = int.Parse(ds.Tables[0].Rows[0]["TestCount"].ToString());
                PassMark = int.Parse(ds.Tables[0].Rows[0]["PassMark"].ToString());
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取所有的试题
        /// </summary>
        /// <returns></returns>
        private bool GetAllQuestion()
        {
            VIPYINJI.DA.SqlServerDataBase SqlDB = new VIPYINJI.DA.SqlServerDataBase();
            // Ordering by TestOrder makes the row index match the question number; a non-null
            // result counts as success even with zero rows, which GetQuestion handles later.
            dsMain = SqlDB.Select("select * from VUserAnswer where  UserScoreID=" + iScoreID.ToString() + " order by TestOrder", null, null, null);
            if (dsMain != null)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 清除现有所有的选择
        /// </summary>
        private bool ClearInfo()
        {
            // Timers stop first so that a tick left over from the previous question cannot start
            // audio or the countdown against the new question's state.
            timer3.Enabled = false;
            timer2.Enabled = false;
            timer1.Enabled = false;
            timer4.Enabled = false;
            NowAnserTime = 0;
            CKA.Checked = false;
            CKB.Checked = false;
            CKC.Checked = false;
            CKD.Checked = false;
            CKE.Checked = false;
            CKF.Checked = false;
            CKG.Checked = false;
            CKH.Checked = false;
            CKA.Visible = false;
            CKB.Visible = false;
            CKC.Visible = false;
            CKD.Visible = false;
            CKE.Visible = false;
            CKF.Visible = false;
            CKG.Visible = false;
            CKH.Visible = false;
            ImgA.Image = null;
            ImgB.Image = null;
            ImgC.Image = null;
            ImgD.Image = null;
            ImgA.Visible = false;
            ImgB.Visible = false;
            ImgC.Visible = false;
            ImgD.Visible = false;
            imgQuestion.Image = null;//先隐藏
            imgQuestion.Visible = false;//先隐藏
            LBTitle.Text = "";
            LBJD.Text = "";
            LBMark.Text = "";
            LBScmcTitle.Text = "";
            ImgSCMC.Image = null;
            LBBeatTiltle.Text = "";
            ImgBeat.Image = null;
            LBBeatPro.Text = "";
            BeatNum = 0;
            ClikNum = 0;
            LBSegTitle.Text = "";
            LBSegAnswer1.Visible = false;
            LBSegAnswer2.Visible = false;
            LBSegAnswer3.Visible = false;
            LBSegAnswer4.Visible = false;
            LBSegAnswer5.Visible = false;
            PicSeg1.Visible = false;
            PicSeg2.Visible = false;
            PicSeg3.Visible = false;
            PicSeg4.Visible = false;
            PicSeg5.Visible = false;
            PicSeg1.Image = null;
            PicSeg2.Image = null;
            PicSeg3.Image = null;
            PicSeg4.Image = null;
            PicSeg5.Image = null;
            // Puts the five markers back on their start row, 200 px apart from left 35 and at top
            // 445, undoing any drag from the previous question.
            PicSeg1.Left = 35;
            PicSeg2.Left = 235;
            PicSeg3.Left = 435;
            PicSeg4.Left = 635;
            PicSeg5.Left = 835;
            PicSeg1.Top = 445;
            PicSeg2.Top = 445;
            PicSeg3.Top = 445;
            PicSeg4.Top = 445;
            PicSeg5.Top = 445;
            // Empty URLs mean no audio to timer2; the flags start false so each clip is played
            // once.
            CerMp3Url = "";
            CerMp3UrlEX = "";
            PlayMp3_1 = false;
            PlayMp3_2 = false;
            // With type -1, BtnNext_Click takes its non-choice branch and writes CerMark, which is
            // "0" here, so an unloaded question scores 0.
            CerQuestionType = -1;
            CerAnswer = "";
            CerMark = "0";
            return true;
        }
        
        /// <summary>
        /// 根据试题ID获取当前试题信息及答案
        /// </summary>
        private bool GetQuestion(int QuestionNO)
        {
            // QuestionNO is one-based; callers pass 1 or CerQuestionNO + 1, and the guards return
            // false when the data is missing or the number is past the last row.
            ClearInfo();
            if (dsMain == null)
                return false;
            if (dsMain.Tables[0].Rows.Count == 0)
                return false;
            if (QuestionNO > dsMain.Tables[0].Rows.Count)
                return false;
            // The row key is captured before the kind is known, so every question kind updates its
            // own answer row.
            CerAnswerID = int.Parse(dsMain.Tables[0].Rows[QuestionNO - 1]["UserAnswerID"].ToString());
            // The first id column that is not "-1" selects the kind; when all four are "-1" no
            // branch runs, the form stays cleared with type -1, and the method still returns true.
            if (dsMain.Tables[0].Rows[QuestionNO - 1]["RubricID"].ToString() != "-1")
            {//选择题
                ClearInfo();
                TestTypeID =int.Parse(dsMain.Tables[0].Rows[QuestionNO -1]["TestTypeID"].ToString());
                // Title format is number, id in brackets, then text; question 3 with RubricID 57
                // and title "X" shows "3,(57)X".
                LBTitle.Text = QuestionNO.ToString() + ",(" + dsMain.Tables[0].Rows[QuestionNO - 1]["RubricID"].ToString() + ")" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionTitle"].ToString();
                // 28 turns all eight boxes into check boxes for multi-select and 27 into radio
                // buttons for single choice.
                if (TestTypeID == 28)
                {//多选择
                    CKA.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKB.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKC.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKD.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKE.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKF.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKG.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    CKH.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                }
                else if (TestTypeID == 27)
                {//单选
                    CKA.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKB.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKC.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKD.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKE.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKF.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKG.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    CKH.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                }
                int OptionNum = int.Parse(dsMain.Tables[0].Rows[QuestionNO - 1]["OptionNum"].ToString());
                // Shows the first OptionNum boxes from A to H; values outside 1..8 leave them all
                // hidden, because ClearInfo hid them.
                switch (OptionNum)
                {
                    case 1:
                        CKA.Visible = true;
                        break;
                    case 2:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        break;
                    case 3:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        CKC.Visible = true;
                        break;
                    case 4:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        CKC.Visible = true;
                        CKD.Visible = true;
                        break;
                    case 5:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        CKC.Visible = true;
                        CKD.Visible = true;
                        CKE.Visible = true;
                        break;
                    case 6:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        CKC.Visible = true;
                        CKD.Visible = true;
                        CKE.Visible = true;
                        CKF.Visible = true;
                        break;
                    case 7:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        CKC.Visible = true;
                        CKD.Visible = true;
                        CKE.Visible = true;
                        CKF.Visible = true;
                        CKG.Visible = true;
                        break;
                    case 8:
                        CKA.Visible = true;
                        CKB.Visible = true;
                        CKC.Visible = true;
                        CKD.Visible = true;
                        CKE.Visible = true;
                        CKF.Visible = true;
                        CKG.Visible = true;
                        CKH.Visible = true;
                        break;
                    default:
                        break;
                }
                //判断是有否图片题干
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl"].ToString() != "")
                {
                    imgQuestion.SizeMode = PictureBoxSizeMode.CenterImage;
                    // The designer sets WaitOnLoad to true on this box, so the image loads before
                    // the next statement reads its size.
                    imgQuestion.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl"].ToString());//加载网络题干图片
                    // Zoom only when the image is larger than the box in either dimension; a
                    // 1200x150 image in the 950x172 box zooms, while a 600x100 image stays centred
                    // at its own size.
                    if (imgQuestion.Image.Width > imgQuestion.Width || imgQuestion.Image.Height > imgQuestion.Height)
                    {
                        imgQuestion.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    imgQuestion.Visible = true;//有图片题干的按此显示区域重新定位
                    CKA.Left = 20;
                    CKA.Top = 218;
                    ImgA.Left = 70;
                    ImgA.Top = 218;
                    ImgA.Width = 400;
                    ImgA.Height = 135;
                    CKB.Left = 500;
                    CKB.Top = 218;
                    ImgB.Left = 560;
                    ImgB.Top = 218;
                    ImgB.Width = 400;
                    ImgB.Height = 135;
                    CKC.Left = 20;
                    CKC.Top = 371;
                    ImgC.Left = 70;
                    ImgC.Top = 371;
                    ImgC.Width = 400;
                    ImgC.Height = 135;
                    CKD.Left = 500;
                    CKD.Top = 371;
                    ImgD.Left = 560;
                    ImgD.Top = 371;
                    ImgD.Width = 400;
                    ImgD.Height = 135;
                }
                else
                {
                    imgQuestion.Visible = false;//无图片题干的按此显示区域重新定位
                    CKA.Left = 20;
                    CKA.Top = 85;
                    ImgA.Left = 70;
                    ImgA.Top = 55;
                    ImgA.Width = 800;
                    ImgA.Height = 110;
                    CKB.Left = 20;
                    CKB.Top = 195;
                    ImgB.Left = 70;
                    ImgB.Top = 165;
                    ImgB.Width = 800;
                    ImgB.Height = 110;
                    CKC.Left = 20;
                    CKC.Top = 305;
                    ImgC.Left = 70;
                    ImgC.Top = 275;
                    ImgC.Width = 800;
                    ImgC.Height = 110;
                    CKD.Left = 20;
                    CKD.Top = 415;
                    ImgD.Left = 70;
                    ImgD.Top = 385;
                    ImgD.Width = 800;
                    ImgD.Height = 110;
                    CKE.Left = 500;
                    CKE.Top = 85;
                    CKF.Left = 500;
                    CKF.Top = 195;
                    CKG.Left = 500;
                    CKG.Top = 305;
                    CKH.Left = 500;
                    CKH.Top = 415;
                }
                //如果字母和选项内容相同，则不加载文字
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_A"].ToString() != "A")
                {
                    CKA.Text = "A." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_A"].ToString();
                }
                else
                {
                    CKA.Text = "A";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_B"].ToString() != "B")
                {
                    CKB.Text = "B." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_B"].ToString();
                }
                else
                {
                    CKB.Text = "B";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_C"].ToString() != "C")
                {
                    CKC.Text = "C." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_C"].ToString();
                }
                else
                {
                    CKC.Text = "C";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_D"].ToString() != "D")
                {
                    CKD.Text = "D." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_D"].ToString();
                }
                else
                {
                    CKD.Text = "D";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_E"].ToString() != "E")
                {
                    CKE.Text = "E." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_E"].ToString();
                }
                else
                {
                    CKE.Text = "E.";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_F"].ToString() != "F")
                {
                    CKF.Text = "F." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_F"].ToString();
                }
                else
                {
                    CKF.Text = "F.";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_G"].ToString() != "G")
                {
                    CKG.Text = "G." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_G"].ToString();
                }
                else
                {
                    CKG.Text = "G.";
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["Question_H"].ToString() != "H")
                {
                    CKH.Text = "H." + dsMain.Tables[0].Rows[QuestionNO - 1]["Question_H"].ToString();
                }
                else
                {
                    CKH.Text = "H.";
                }
                // Each option image is shown only when its URL column is non-empty; Zoom fits it
                // to the box sized above.
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_A"].ToString() != "")
                {
                    ImgA.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_A"].ToString());
                    ImgA.SizeMode = PictureBoxSizeMode.Zoom;
                    ImgA.Visible = true;
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_B"].ToString() != "")
                {
                    ImgB.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_B"].ToString());
                    ImgB.SizeMode = PictureBoxSizeMode.Zoom;
                    ImgB.Visible = true;
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_C"].ToString() != "")
                {
                    ImgC.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_C"].ToString());
                    ImgC.SizeMode = PictureBoxSizeMode.Zoom;
                    ImgC.Visible = true;
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_D"].ToString() != "")
                {
                    ImgD.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionJpgUrl_D"].ToString());
                    ImgD.SizeMode = PictureBoxSizeMode.Zoom;
                    ImgD.Visible = true;
                }
                CerQuestionNO = QuestionNO;
                // Progress uses the paper's question count, for example "当前进度：3/20".
                LBJD.Text = "当前进度：" + CerQuestionNO.ToString()+"/"+QuetionNum.ToString();
                LBMark.Text = "试题分数：" + dsMain.Tables[0].Rows[QuestionNO - 1]["TestMark1"].ToString()+"分";
                // For choice questions both the displayed and the written score come from the
                // row's TestMark1.
                CerMark = dsMain.Tables[0].Rows[QuestionNO - 1]["TestMark1"].ToString();
                CerAnswer = dsMain.Tables[0].Rows[QuestionNO - 1]["StandardAnswer"].ToString();
                // TitleMp3 plays first and QuestionMp3 second; timer2 and timer4 alternate to play
                // them in that order.
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["TitleMp3"].ToString() != "")
                {//播放框外的音频
                    CerMp3Url = VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["TitleMp3"].ToString();
                }
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionMp3"].ToString() != "")
                {//播放框内的音频
                    CerMp3UrlEX = VIPyinji.Pubvaraint.ServerHttp + "//" + dsMain.Tables[0].Rows[QuestionNO - 1]["QuestionMp3"].ToString();
                }
                //答题时间进度条
                if (dsMain.Tables[0].Rows[QuestionNO - 1]["AnserTime"].ToString() != "")
                {
                    AnserTime = int.Parse(dsMain.Tables[0].Rows[QuestionNO - 1]["AnserTime"].ToString());
                }
                else
                {
                    AnserTime = 20;
                }
                // The bar starts full at AnserTime and timer1 lowers it by one per second.
                progressBarX1.Maximum = AnserTime;
                progressBarX1.Minimum = 0;
                progressBarX1.Value = AnserTime;
                progressBarX1.Text = AnserTime.ToString() + "秒(音响播放完成开始计时)";
                progressBarX1.Visible = true;

                CerQuestionType = 1;
                //设置音符控件
                tabControl1.SelectedTabIndex = 0;
                // Audio handling starts on timer2's first tick, one second after the question is
                // shown.
                timer2.Enabled = true;
            }
            //视唱模唱题处理
            else if (dsMain.Tables[0].Rows[QuestionNO - 1]["McID"].ToString() != "-1")
            {
                VIPYINJI.DA.SqlServerDataBase SqlDB1 = new VIPYINJI.DA.SqlServerDataBase();
                DataSet ds1 = SqlDB1.Select("select * from Imitation where  McID="+dsMain.Tables[0].Rows[QuestionNO -1]["McID"].ToString(), null, null, null);
                // On a missing or ambiguous row it records the question number and returns with
                // type -1 and no timer running, so nothing counts down and pressing Next writes a
                // score of "0".
                if (ds1 == null)
                {
                    CerQuestionNO = QuestionNO;
                    return false;
                }
                if (ds1.Tables[0].Rows.Count != 1)
                {
                    CerQuestionNO = QuestionNO;
                    return false;
                }
                try
                {
                    // A Waittime that does not parse gives 15 seconds.
                    AnserTime =int.Parse( ds1.Tables[0].Rows[0]["Waittime"].ToString());
                }
                catch (Exception)
                {
                    AnserTime = 15;
                }
                progressBarX1.Text = "音频播放完成后(" + AnserTime.ToString() + ")秒内完成答题";
                progressBarX1.Maximum = AnserTime;
                progressBarX1.Value = AnserTime;
                LBJD.Text = "当前进度：" + QuestionNO .ToString()+ "/" + QuetionNum.ToString();
                // The label shows the linked row's TestMark, but the score written back is
                // TestMark1 from the answer row; the beat and drag branches do the same.
                LBMark.Text = "试题分数：" + ds1.Tables[0].Rows[0]["TestMark"].ToString();
                CerMark = dsMain.Tables[0].Rows[QuestionNO - 1]["TestMark1"].ToString();
                if (ds1.Tables[0].Rows[0]["Imgurl"].ToString() != "")
                {
                    ImgSCMC.SizeMode = PictureBoxSizeMode.CenterImage;
                    ImgSCMC.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["Imgurl"].ToString());
                    if (ImgSCMC.Image.Width > ImgSCMC.Width || ImgSCMC.Image.Height > ImgSCMC.Height)
                    {
                        ImgSCMC.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                 }
                if (ds1.Tables[0].Rows[0]["Mp3url"].ToString() != "")
                {
                    CerMp3Url = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["Mp3url"].ToString();
                }
                LBScmcTitle.Text = QuestionNO.ToString() + ",(" + ds1.Tables[0].Rows[0]["McID"].ToString() + ")" + ds1.Tables[0].Rows[0]["QuestionTitle"].ToString();
                CerQuestionNO = QuestionNO;
                // BtnNext_Click awards the full CerMark for this type without checking any input.
                CerQuestionType = 2;
                //设置视唱控件
                tabControl1.SelectedTabIndex = 1;
                timer2.Enabled = true;
            }
            //敲击节拍题
            else if (dsMain.Tables[0].Rows[QuestionNO - 1]["BeatID"].ToString() != "-1")
            {
                VIPYINJI.DA.SqlServerDataBase SqlDB1 = new VIPYINJI.DA.SqlServerDataBase();
                // Beat question: its content comes from the Beat row with this BeatID; the
                // missing-row handling matches the sing branch.
                DataSet ds1 = SqlDB1.Select("select * from Beat where  BeatID=" + dsMain.Tables[0].Rows[QuestionNO - 1]["BeatID"].ToString(), null, null, null);
                if (ds1 == null)
                {
                    CerQuestionNO = QuestionNO;
                    return false;
                }
                if (ds1.Tables[0].Rows.Count != 1)
                {
                    CerQuestionNO = QuestionNO;
                    return false;
                }
                try
                {
                    AnserTime = int.Parse(ds1.Tables[0].Rows[0]["AnserTime"].ToString());
                }
                catch (Exception)
                {
                    // An AnserTime that does not parse gives 5 seconds.
                    AnserTime = 5;
                }
                progressBarX1.Text = "音频播放完成后(" + AnserTime.ToString() + ")秒内完成答题";
                progressBarX1.Maximum = AnserTime;
                progressBarX1.Value = AnserTime;
                LBJD.Text = "当前进度：" + QuestionNO.ToString() + "/" + QuetionNum.ToString();
                LBMark.Text = "试题分数：" + ds1.Tables[0].Rows[0]["TestMark"].ToString();
                CerMark = dsMain.Tables[0].Rows[QuestionNO - 1]["TestMark1"].ToString();
                if (ds1.Tables[0].Rows[0]["BeatImg"].ToString() != "")
                {
                    ImgBeat.SizeMode = PictureBoxSizeMode.CenterImage;
                    ImgBeat.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["BeatImg"].ToString());
                    if (ImgBeat.Image.Width > ImgBeat.Width || ImgBeat.Image.Height > ImgBeat.Height)
                    {
                        ImgBeat.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                }
                if (ds1.Tables[0].Rows[0]["BeatMP3"].ToString() != "")
                {
                    CerMp3Url = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["BeatMP3"].ToString();
                }
                LBBeatTiltle.Text = QuestionNO.ToString() + ",(" + ds1.Tables[0].Rows[0]["BeatID"].ToString() + ")" + ds1.Tables[0].Rows[0]["QuestionTitle"].ToString();
                BeatNum =int.Parse( ds1.Tables[0].Rows[0]["BeatNum"].ToString());
                // Starts as "0/N" because ClearInfo has already reset ClikNum.
                LBBeatPro.Text = "已敲击次数：" + ClikNum.ToString() + "/" + BeatNum.ToString();
                CerQuestionNO = QuestionNO;
                CerQuestionType = 3;
                timer2.Enabled = true;

                tabControl1.SelectedTabIndex = 2;
            }
            //节拍拖拽题
            else if (dsMain.Tables[0].Rows[QuestionNO - 1]["SegID"].ToString() != "-1")
            {
                VIPYINJI.DA.SqlServerDataBase SqlDB1 = new VIPYINJI.DA.SqlServerDataBase();
                // Drag question: its content comes from the SegLine row with this SegID; the
                // missing-row handling matches the other branches.
                DataSet ds1 = SqlDB1.Select("select * from SegLine where  SegID=" + dsMain.Tables[0].Rows[QuestionNO - 1]["SegID"].ToString(), null, null, null);
                if (ds1 == null)
                {
                    CerQuestionNO = QuestionNO;
                    return false;
                }
                if (ds1.Tables[0].Rows.Count != 1)
                {
                    CerQuestionNO = QuestionNO;
                    return false;
                }
                try
                {
                    AnserTime = int.Parse(ds1.Tables[0].Rows[0]["AnserTime"].ToString());
                }
                catch (Exception)
                {
                    // An AnserTime that does not parse gives 50 seconds.
                    AnserTime = 50;
                }
                progressBarX1.Text = "音频播放完成后(" + AnserTime.ToString() + ")秒内完成答题";
                progressBarX1.Maximum = AnserTime;
                progressBarX1.Value = AnserTime;
                // Unlike the other branches, progress here divides by the number of loaded rows
                // rather than QuetionNum.
                LBJD.Text = "当前进度：" + QuestionNO.ToString() + "/" + dsMain.Tables[0].Rows.Count.ToString();
                LBMark.Text = "试题分数：" + ds1.Tables[0].Rows[0]["TestMark"].ToString();
                CerMark = dsMain.Tables[0].Rows[QuestionNO - 1]["TestMark1"].ToString();
                if (ds1.Tables[0].Rows[0]["SegImg"].ToString() != "")
                {
                    PciSeg.SizeMode = PictureBoxSizeMode.CenterImage;
                    PciSeg.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegImg"].ToString());
                    if (PciSeg.Image.Width > PciSeg.Width || PciSeg.Image.Height > PciSeg.Height)
                    {
                        PciSeg.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                }
                if (ds1.Tables[0].Rows[0]["SegTitleMp3"].ToString() != "")
                {
                    CerMp3Url = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegTitleMp3"].ToString();
                }
                LBSegTitle.Text = QuestionNO.ToString() + ",(" + ds1.Tables[0].Rows[0]["SegID"].ToString() + ")" + ds1.Tables[0].Rows[0]["SegTitle"].ToString();
                // Both values default when they do not parse: type 1 (text) and 0 markers.
                int SegQuesType; //1用于文本题，2用于图片题
                int SegNum; //拖拽等份
                try
                {
                    SegQuesType = int.Parse(ds1.Tables[0].Rows[0]["SegQuesType"].ToString());
                }
                catch (Exception)
                {
                    SegQuesType = 1;
                }
                try
                {
                    SegNum = int.Parse(ds1.Tables[0].Rows[0]["SegNum"].ToString());
                }
                catch (Exception)
                {
                    SegNum = 0;
                }
                // Text mode shows markers cumulatively: SegNum 3 shows markers 1 to 3, and any
                // value of 5 or more shows all five.
                if (SegQuesType == 1)
                {
                    if (SegNum >= 1)
                    {
                        LBSegAnswer1.Visible = true;
                        PicSeg1.Visible = true;
                    }
                    if (SegNum >= 2)
                    {
                        LBSegAnswer2.Visible = true;
                        PicSeg2.Visible = true;
                    }
                    if (SegNum >= 3)
                    {
                        LBSegAnswer3.Visible = true;
                        PicSeg3.Visible = true;
                    }
                    if (SegNum >= 4)
                    {
                        LBSegAnswer4.Visible = true;
                        PicSeg4.Visible = true;
                    }
                    if (SegNum >= 5)
                    {
                        LBSegAnswer5.Visible = true;
                        PicSeg5.Visible = true;
                    }
                }
                //图片拖拽处理
                if (SegQuesType == 2)
                {
                    imgQuestion.SizeMode = PictureBoxSizeMode.AutoSize;
                    if (ds1.Tables[0].Rows[0]["SegImg1"].ToString() != "")
                    {
                        LBSegAnswer1.Visible = true;
                        PicSeg1.Visible = true;
                        PicSeg1.ImageLocation = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegImg1"].ToString();
                        PicSeg1.SizeMode = PictureBoxSizeMode.AutoSize;
                    }
                    if (ds1.Tables[0].Rows[0]["SegImg2"].ToString() != "")
                    {
                        LBSegAnswer2.Visible = true;
                        PicSeg2.Visible = true;
                        PicSeg2.ImageLocation = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegImg2"].ToString();
                        PicSeg2.SizeMode = PictureBoxSizeMode.AutoSize;
                    }
                    if (ds1.Tables[0].Rows[0]["SegImg3"].ToString() != "")
                    {
                        LBSegAnswer3.Visible = true;
                        PicSeg3.Visible = true;
                        PicSeg3.ImageLocation = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegImg3"].ToString();
                        PicSeg3.SizeMode = PictureBoxSizeMode.AutoSize;
                    }
                    if (ds1.Tables[0].Rows[0]["SegImg4"].ToString() != "")
                    {
                        LBSegAnswer4.Visible = true;
                        PicSeg4.Visible = true;
                        PicSeg4.ImageLocation = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegImg4"].ToString();
                        PicSeg4.SizeMode = PictureBoxSizeMode.AutoSize;
                    }
                    if (ds1.Tables[0].Rows[0]["SegImg5"].ToString() != "")
                    {
                        LBSegAnswer5.Visible = true;
                        PicSeg5.Visible = true;
                        PicSeg5.ImageLocation = VIPyinji.Pubvaraint.ServerHttp + "//" + ds1.Tables[0].Rows[0]["SegImg5"].ToString();
                        PicSeg5.SizeMode = PictureBoxSizeMode.AutoSize;
                    }
                }
                CerQuestionNO = QuestionNO;
                CerQuestionType = 4;
                timer2.Enabled = true;
                tabControl1.SelectedTabIndex = 3;
            }
            // Also reached when no branch matched, so the position still advances and Next moves
            // on to the following row.
            CerQuestionNO = QuestionNO;
            return true;
        }
        /// <summary>
        /// 响应跳转
        /// </summary>
        public FrmExamEX(int PaperID, int ScoreID)
        {
            // InitializeComponent must run before any control is touched, and the player must
            // exist before GetQuestion enables timer2; GetPaperInfo runs first so QuetionNum is
            // known for the progress label.
            InitializeComponent();
            this.EnableGlass = false;
            vlc_player_ = new VlcPlayer();
            iPaperID = PaperID;
            iScoreID = ScoreID;
            CerQuestionNO = 0;
            GetPaperInfo();
            GetAllQuestion();
            GetQuestion(1);
        }
        /// <summary>
        /// 下一题按钮事件
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Stopping every timer and the player first keeps a pending timer1 tick from calling
            // this handler again during the save and keeps audio from running into the next
            // question.
            string UserAnswer = "";
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
            timer4.Enabled = false;
            vlc_player_.Stop();
            #region 计算得分
            // The score defaults to "0" and the answer to "", which is what non-choice questions
            // write.
            string UserMark = "0";
            if (CerQuestionType == 1)
            {//选择题
                // Letters are appended in A..H order whatever order they were clicked in; with A,
                // C and D checked the answer is "ACD".
                if (TestTypeID == 28)
                {//多选
                    if (CKA.Checked == true)
                    {
                        UserAnswer = "A";
                    }
                    if (CKB.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "B";
                        }
                        else
                        {
                            UserAnswer = "B";
                        }
                    }
                    if (CKC.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "C";
                        }
                        else
                        {
                            UserAnswer = "C";
                        }
                    }
                    if (CKD.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "D";
                        }
                        else
                        {
                            UserAnswer = "D";
                        }
                    }
                    if (CKE.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "E";
                        }
                        else
                        {
                            UserAnswer = "E";
                        }
                    }
                    if (CKF.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "F";
                        }
                        else
                        {
                            UserAnswer = "F";
                        }
                    }
                    if (CKG.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "G";
                        }
                        else
                        {
                            UserAnswer = "G";
                        }
                    }
                    if (CKH.Checked == true)
                    {
                        if (UserAnswer != "")
                        {
                            UserAnswer += "H";
                        }
                        else
                        {
                            UserAnswer = "H";
                        }
                    }
                }
                else if (TestTypeID ==27)//单选
                {
                    if (CKA.Checked == true)
                    {
                        UserAnswer = "A";
                    }
                    if (CKB.Checked == true)
                    {
                        UserAnswer = "B";
                    }
                    if (CKC.Checked == true)
                    {
                        UserAnswer = "C";
                    }
                    if (CKD.Checked == true)
                    {
                        UserAnswer = "D";
                    }
                    if (CKE.Checked == true)
                    {
                        UserAnswer = "E";
                    }
                    if (CKF.Checked == true)
                    {
                        UserAnswer = "F";
                    }
                    if (CKG.Checked == true)
                    {
                        UserAnswer = "G";
                    }
                    if (CKH.Checked == true)
                    {
                        UserAnswer = "H";
                    }
                }
                // Marking is all or nothing; a multi-select answer with one letter missing scores
                // 0, and no selection gives "", which matches only an empty standard answer.
                if (UserAnswer == CerAnswer)
                {
                    UserMark = CerMark;
                }
            }
            else if (CerQuestionType != 3 || ClikNum == BeatNum)
            {//敲击节拍题敲满次数才得分
                UserMark = CerMark;
            }
            #endregion
            //每一题的结果都要保存下来
            VIPYINJI.DA.SqlServerDataBase SqlDB = new VIPYINJI.DA.SqlServerDataBase();
            // A failed write shows a warning, but the flow still goes on to the next question or
            // the final submit.
            if (SqlDB.Update("update UserAnswer set UserAnswer='" + UserAnswer + "',UserScore=" + UserMark + " where  UserAnswerID=" + CerAnswerID.ToString(), null) == false)
            {
                MessageBox.Show("当前试题结果保存失败！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The last question is reached when the position equals the paper's question count.
            if (CerQuestionNO == QuetionNum)
            {//考试结束
                float UserScore = 0;//得分
                int PassState = 0;//是否通过
                // Sums the scores of every answer row for this record; a sum that does not parse,
                // such as an empty result, is caught and leaves the total at 0.
                DataSet ds1 = SqlDB.Select("select sum(UserScore) as UserScore from UserAnswer where UserScoreID="+iScoreID.ToString(), null, null, null);
                if (ds1 != null)
                {
                    try
                    {
                        UserScore = float.Parse(ds1.Tables[0].Rows[0]["UserScore"].ToString());
                    }
                    catch (Exception)
                    {
                        
                    }
                    // For example, a total of 60 with PassMark 60 gives PassState 1.
                    if (UserScore >= PassMark)
                    {
                        PassState = 1;
                    }
                }

                // Writes fixed completion values with the total; on failure it returns with the
                // form open and PutFlag still false, so closing will offer the submit again.
                if (SqlDB.Update("update UserScore set ExamState=1,EndTime=getdate(),JudgeState=1,JudgeUserID=2 ,ImpScore="+UserScore .ToString()+ ",SubScore=0,PassState="+PassState.ToString ()+ ",TotalMark="+UserScore.ToString ()+" where UserScoreID=" + iScoreID.ToString()+ " and PaperID="+iPaperID.ToString()+" and UserID="+VIPyinji.Pubvaraint.UserID , null) == false)
                {
                    MessageBox.Show("提交试卷保存失败！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Set before Close so FrmExamEX_FormClosing does not ask to submit a second time.
                PutFlag = true;
                // The result form gets the record id, the paper id and the paper name, is shown
                // modally and disposed, and then this form closes.
                FrmSubmit FrmSubmitMX = new FrmSubmit(iScoreID,iPaperID,LBPaper.Text);
                FrmSubmitMX.ShowDialog();
                FrmSubmitMX.Dispose();
                this.Close();
            }
            else
            {
                // Relabels the button before the last question loads; with 10 questions this
                // happens when moving from 9 to 10.
                if (CerQuestionNO + 1 == QuetionNum)
                {
                    BtnNext.Text = "提交答卷";
                }
                // GetQuestion's return value is ignored; a failed load still leaves CerQuestionNO
                // on the new number.
                GetQuestion(CerQuestionNO + 1);
            }
        }
        /// <summary>
        /// 延时跳转定时器
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Sing, beat and drag questions without audio go straight to the countdown.
            if (CerQuestionType > 1 && CerMp3Url == "")
            {//视唱、敲击、拖拽题无音频，直接开始答题计时
                timer1.Enabled = true;
                timer2.Enabled = false;
                return;
            }
            // For choice questions a missing clip counts as already played, and when both count as
            // played the countdown starts.
            if (CerQuestionType == 1)
            {
                if (CerMp3Url == "")
                {
                    PlayMp3_1 = true;
                }
                if (CerMp3UrlEX == "")
                {
                    PlayMp3_2 = true;
                }
                if (PlayMp3_1 == true && PlayMp3_2 == true)
                {
                    timer1.Enabled = true;
                    timer2.Enabled = false;
                    return;
                }
                if (CerMp3Url != "" && PlayMp3_1 == false)
                {
                    // Removes "../" from the URL before playback; the player draws into panelEx2's
                    // handle.
                    vlc_player_.playUrl (CerMp3Url.Replace("../", ""), panelEx2.Handle);

                    // Trace with both clips: a tick plays the title clip, timer4 sees it stop and
                    // re-enables timer2, the next tick plays the inner clip, timer4 fires again,
                    // and the tick after that finds both flags true and starts timer1.
                    PlayMp3_1 = true;
                    timer4.Enabled = true;//播放音频过程监测
                    timer3.Enabled = true;//播放时做的动作
                    timer2.Enabled = false;//停止等待音频播放
                    return;
                }
                if (CerMp3UrlEX != "" && PlayMp3_2 == false)
                {
                    vlc_player_.playUrl(CerMp3UrlEX.Replace("../", ""), panelEx2.Handle);

                    PlayMp3_2 = true;
                    timer4.Enabled = true;//播放音频过程监测
                    timer3.Enabled = true;//播放时做的动作
                    timer2.Enabled = false;//停止等待音频播放
                    return;
                }
            }
            else if (CerQuestionType == 2)
            {//视唱题，开始音频期间设置不走时间走音频时间后再走时间
                // Sing, beat and drag questions play a single clip; when it ends, timer4 starts
                // timer1 directly.
                if (CerMp3Url != "")
                {
                    vlc_player_.playUrl(CerMp3Url.Replace("../", ""), panelEx2.Handle);

                    timer3.Enabled = true;//播放时做的动作
                    timer2.Enabled = false;
                    timer4.Enabled = true;
                }
            }
            else if (CerQuestionType == 3)
            {//敲击节拍题，开始音频期间设置不走时间走音频时间后再走时间
                if (CerMp3Url != "")
                {
                    vlc_player_.playUrl(CerMp3Url.Replace("../", ""), panelEx2.Handle);
                    timer3.Enabled = true;//播放时做的动作
                    timer2.Enabled = false;
                    timer4.Enabled = true;
                }
            }
            else if (CerQuestionType == 4)
            {//节拍拖拽题，开始音频期间设置不走时间走音频时间后再走时间
                if (CerMp3Url != "")
                {
                    vlc_player_.playUrl(CerMp3Url.Replace("../", ""), panelEx2.Handle);
                    timer3.Enabled = true;//播放时做的动作
                    timer2.Enabled = false;
                    timer4.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 音频播放时的处理
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 回答时间进度条定时器
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick uses up one second; with AnserTime 20 the bar reaches 0 on the 20th tick
            // and the question is submitted.
            NowAnserTime++;
            progressBarX1.Text = (AnserTime - NowAnserTime).ToString() + "秒";
            progressBarX1.Value = AnserTime - NowAnserTime;
            // The equality test depends on NowAnserTime starting from the 0 set by ClearInfo.
            if (NowAnserTime == AnserTime)
            {//时间到了自动跳转
                timer1.Enabled = false;
                // BtnNext_Click reads neither sender nor e, so passing null is enough to reuse it
                // for the timeout.
                BtnNext_Click(BtnNext, null);
            }
        }
        /// <summary>
        /// 关闭事件处理
        /// </summary>
        private void FrmExamEX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the form once it has closed.
            this.Dispose();
        }

        private void FrmExamEX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs when the exam has not been submitted: OK totals and writes the record as
            // BtnNext_Click does, and Cancel keeps the form open.
            if (PutFlag == false)
            {
                DialogResult MessageResult = MessageBox.Show("试卷还未做完提交，您确认提交关闭？", "提示信息",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (MessageResult == DialogResult.OK)
                {
                    VIPYINJI.DA.SqlServerDataBase SqlDB = new VIPYINJI.DA.SqlServerDataBase();
                    float UserScore = 0;//得分
                    int PassState = 0;//是否通过
                    // Same totalling as the final step of BtnNext_Click: sum the row scores and
                    // treat a sum that does not parse as 0.
                    DataSet ds1 = SqlDB.Select("select sum(UserScore) as UserScore from UserAnswer where UserScoreID=" + iScoreID.ToString(), null, null, null);
                    if (ds1 != null)
                    {
                        try
                        {
                            UserScore = float.Parse(ds1.Tables[0].Rows[0]["UserScore"].ToString());
                        }
                        catch (Exception)
                        {
                        }
                        if (UserScore >= PassMark)
                        {
                            PassState = 1;
                        }
                    }
                    if (SqlDB.Update("update UserScore set ExamState=1,EndTime=getdate(),JudgeState=1,JudgeUserID=2 ,ImpScore=" + UserScore.ToString() + ",SubScore=0,PassState=" + PassState.ToString() + ",TotalMark=" + UserScore.ToString() + " where UserScoreID=" + iScoreID.ToString() + " and PaperID=" + iPaperID.ToString() + " and UserID=" + VIPyinji.Pubvaraint.UserID, null) == false)
                    {
                        MessageBox.Show("提交试卷保存失败！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Keeping the form open after a failed write lets the user close again and
                        // retry the submit.
                        e.Cancel = true;//保存失败不关闭，可再次提交
                        return;
                    }
                    e.Cancel = false;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // The user chose Cancel, so the close is cancelled and the exam stays on
                    // screen.
                    e.Cancel = true;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            // Runs on every closing attempt, including cancelled ones, so audio stops even when
            // the form stays open.
            vlc_player_.Stop();
        }
        /// <summary>
        /// 空格处理
        /// </summary>
        private void FrmExamEX_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form gets Space before the focused control; only beat
            // questions count taps.
            if (e.KeyCode == Keys.Space)
            {
                if (CerQuestionType == 3)
                {//敲击节拍
                    // Taps beyond BeatNum are ignored, which keeps ClikNum from passing the value
                    // scoring requires.
                    if (ClikNum == BeatNum)
                    {//达到敲击次数不能继续敲击
                        e.Handled = true;
                        return;
                    }
                    // pictureBox1 stays hidden until KeyUp, so pictureBox2 underneath shows while
                    // Space is held.
                    pictureBox1.Visible = false;
                    ClikNum++;
                    LBBeatPro.Text = "已敲击次数：" + ClikNum.ToString() + "/" + BeatNum.ToString();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 鼠标按下,记录当前位置(相对于父窗口的坐标)
        /// </summary>
        private void MyMouseDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the pressed control, not to its parent.
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
        }
        /// <summary>
        /// 鼠标移动，移动控件位置
        /// </summary>
        private void MyMouseMove(object sender, MouseEventArgs e)
        {
            // Only the left button drags.
            Control c = sender as Control;
            if (e.Button == MouseButtons.Left)
            {
                // The control moves with the pointer, so the offset from p is the step since the
                // last move; pressed at (4,20) with the pointer now at (10,22), the control shifts
                // 6 right and 2 down and the pointer is back at (4,20) inside it.
                c.Left = c.Left + e.X - p.X;
                c.Top = c.Top + e.Y - p.Y;
                // Width or height below 10 is raised to 10 after every move.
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
        /// 音频播放过程检测
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            // Once playback has stopped, choice questions go back to timer2 for the next clip or
            // the countdown, and the other types start timer1; in every case this poll then turns
            // itself off.
            if (vlc_player_.IsPlaying() == false)
            {
                if (CerQuestionType == 1)
                {
                    timer2.Enabled = true;//播放框框外的音频
                    timer3.Enabled = false;

                }
                if (CerQuestionType == 2)
                {
                    timer1.Enabled = true;//开始答题计时
                    timer3.Enabled = false;
                }
                if (CerQuestionType == 3)
                {
                    timer1.Enabled = true;//开始答题计时
                    timer3.Enabled = false;
                }
                if (CerQuestionType == 4)
                {
                    timer1.Enabled = true;//开始答题计时
                    timer3.Enabled = false;
                }
                timer4.Enabled = false;//停止音频播放检测
            }

        }

        /// <summary>
        /// Clicking an option's image checks its box; only A..D have images.
        /// </summary>
        private void ImgA_Click(object sender, EventArgs e)
        {
            CKA.Checked = true;
        }

        private void ImgB_Click(object sender, EventArgs e)
        {
            CKB.Checked = true;
        }

        private void ImgC_Click(object sender, EventArgs e)
        {
            CKC.Checked = true;
        }

        private void ImgD_Click(object sender, EventArgs e)
        {
            CKD.Checked = true;
        }
        /// <summary>
        /// 空格处理
        /// </summary>
        private void FrmExamEX_KeyUp(object sender, KeyEventArgs e)
        {
             // Shows pictureBox1 again when Space is released on a beat question, ending the tap
             // indicator started in KeyDown.
             if (e.KeyCode == Keys.Space)
            {
                if (CerQuestionType == 3)
                {//敲击节拍
                    e.Handled =true ;
                    pictureBox1.Visible = true;
                }
            }
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExamEX));
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BtnNext = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.LBMark = new DevComponents.DotNetBar.LabelX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.ImgD = new System.Windows.Forms.PictureBox();
            this.ImgC = new System.Windows.Forms.PictureBox();
            this.ImgB = new System.Windows.Forms.PictureBox();
            this.ImgA = new System.Windows.Forms.PictureBox();
            this.imgQuestion = new System.Windows.Forms.PictureBox();
            this.CKD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKB = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKA = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.LBTitle = new DevComponents.DotNetBar.LabelX();
            this.LBTime = new DevComponents.DotNetBar.LabelX();
            this.LBJD = new DevComponents.DotNetBar.LabelX();
            this.LBPaper = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.LBBeatPro = new DevComponents.DotNetBar.LabelX();
            this.ImgBeat = new System.Windows.Forms.PictureBox();
            this.LBBeatTiltle = new DevComponents.DotNetBar.LabelX();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.ImgSCMC = new System.Windows.Forms.PictureBox();
            this.LBScmcTitle = new DevComponents.DotNetBar.LabelX();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.PicSeg5 = new System.Windows.Forms.PictureBox();
            this.PicSeg4 = new System.Windows.Forms.PictureBox();
            this.PicSeg3 = new System.Windows.Forms.PictureBox();
            this.PicSeg2 = new System.Windows.Forms.PictureBox();
            this.PicSeg1 = new System.Windows.Forms.PictureBox();
            this.LBSegAnswer5 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer4 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer3 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer2 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer1 = new DevComponents.DotNetBar.LabelX();
            this.PciSeg = new System.Windows.Forms.PictureBox();
            this.LBSegTitle = new DevComponents.DotNetBar.LabelX();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.CKH = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKG = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKF = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKE = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBeat)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgSCMC)).BeginInit();
            this.tabControlPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PciSeg)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BtnNext
            // 
            this.BtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.BtnNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.Location = new System.Drawing.Point(852, 9);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(114, 44);
            this.BtnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnNext.TabIndex = 4;
            this.BtnNext.Text = "下一题";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(162)))), ((int)(((byte)(225)))));
            // 
            // 
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBarX1.ForeColor = System.Drawing.Color.DimGray;
            this.progressBarX1.Location = new System.Drawing.Point(257, 30);
            this.progressBarX1.Maximum = 1000;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(558, 27);
            this.progressBarX1.TabIndex = 7;
            this.progressBarX1.Text = "5秒";
            this.progressBarX1.TextVisible = true;
            // 
            // LBMark
            // 
            // 
            // 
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
            this.tabItem1.Text = "选择题";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.CKH);
            this.tabControlPanel1.Controls.Add(this.CKG);
            this.tabControlPanel1.Controls.Add(this.CKF);
            this.tabControlPanel1.Controls.Add(this.CKE);
            this.tabControlPanel1.Controls.Add(this.ImgD);
            this.tabControlPanel1.Controls.Add(this.ImgC);
            this.tabControlPanel1.Controls.Add(this.ImgB);
            this.tabControlPanel1.Controls.Add(this.ImgA);
            this.tabControlPanel1.Controls.Add(this.imgQuestion);
            this.tabControlPanel1.Controls.Add(this.CKD);
            this.tabControlPanel1.Controls.Add(this.CKC);
            this.tabControlPanel1.Controls.Add(this.CKB);
            this.tabControlPanel1.Controls.Add(this.CKA);
            this.tabControlPanel1.Controls.Add(this.LBTitle);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(984, 510);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // ImgD
            // 
            this.ImgD.BackColor = System.Drawing.Color.White;
            this.ImgD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgD.Location = new System.Drawing.Point(792, 455);
            this.ImgD.Name = "ImgD";
            this.ImgD.Size = new System.Drawing.Size(190, 50);
            this.ImgD.TabIndex = 22;
            this.ImgD.TabStop = false;
            this.ImgD.Click += new System.EventHandler(this.ImgD_Click);
            // 
            // ImgC
            // 
            this.ImgC.BackColor = System.Drawing.Color.White;
            this.ImgC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgC.Location = new System.Drawing.Point(547, 455);
            this.ImgC.Name = "ImgC";
            this.ImgC.Size = new System.Drawing.Size(190, 50);
            this.ImgC.TabIndex = 21;
            this.ImgC.TabStop = false;
            this.ImgC.Click += new System.EventHandler(this.ImgC_Click);
            // 
            // ImgB
            // 
            this.ImgB.BackColor = System.Drawing.Color.White;
            this.ImgB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgB.Location = new System.Drawing.Point(302, 455);
            this.ImgB.Name = "ImgB";
            this.ImgB.Size = new System.Drawing.Size(190, 50);
            this.ImgB.TabIndex = 20;
            this.ImgB.TabStop = false;
            this.ImgB.Click += new System.EventHandler(this.ImgB_Click);
            // 
            // ImgA
            // 
            this.ImgA.BackColor = System.Drawing.Color.White;
            this.ImgA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgA.Location = new System.Drawing.Point(57, 455);
            this.ImgA.Name = "ImgA";
            this.ImgA.Size = new System.Drawing.Size(190, 50);
            this.ImgA.TabIndex = 19;
            this.ImgA.TabStop = false;
            this.ImgA.Click += new System.EventHandler(this.ImgA_Click);
            // 
            // imgQuestion
            // 
            this.imgQuestion.BackColor = System.Drawing.Color.White;
            this.imgQuestion.Location = new System.Drawing.Point(17, 50);
            this.imgQuestion.Name = "imgQuestion";
            this.imgQuestion.Size = new System.Drawing.Size(950, 172);
            this.imgQuestion.TabIndex = 14;
            this.imgQuestion.TabStop = false;
            this.imgQuestion.WaitOnLoad = true;
            // 
            // CKD
            // 
            this.CKD.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKD.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKD.CheckBoxImageChecked")));
            this.CKD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKD.Location = new System.Drawing.Point(739, 455);
            this.CKD.Name = "CKD";
            this.CKD.Size = new System.Drawing.Size(228, 45);
            this.CKD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKD.TabIndex = 12;
            this.CKD.Text = "D";
            this.CKD.TextColor = System.Drawing.Color.Black;
            // 
            // CKC
            // 
            this.CKC.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKC.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKC.CheckBoxImageChecked")));
            this.CKC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKC.Location = new System.Drawing.Point(495, 455);
            this.CKC.Name = "CKC";
            this.CKC.Size = new System.Drawing.Size(228, 45);
            this.CKC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKC.TabIndex = 11;
            this.CKC.Text = "C";
            this.CKC.TextColor = System.Drawing.Color.Black;
            // 
            // CKB
            // 
            this.CKB.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKB.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKB.CheckBoxImageChecked")));
            this.CKB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKB.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKB.Location = new System.Drawing.Point(251, 455);
            this.CKB.Name = "CKB";
            this.CKB.Size = new System.Drawing.Size(228, 45);
            this.CKB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKB.TabIndex = 10;
            this.CKB.Text = "B";
            this.CKB.TextColor = System.Drawing.Color.Black;
            // 
            // CKA
            // 
            this.CKA.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKA.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKA.CheckBoxImageChecked")));
            this.CKA.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKA.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKA.Location = new System.Drawing.Point(7, 455);
            this.CKA.Name = "CKA";
            this.CKA.Size = new System.Drawing.Size(228, 45);
            this.CKA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKA.TabIndex = 9;
            this.CKA.Text = "A";
            this.CKA.TextColor = System.Drawing.Color.Black;
            // 
            // LBTitle
            // 
            this.LBTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTitle.ForeColor = System.Drawing.Color.Black;
            this.LBTitle.Location = new System.Drawing.Point(17, 5);
            this.LBTitle.Name = "LBTitle";
            this.LBTitle.Size = new System.Drawing.Size(950, 45);
            this.LBTitle.TabIndex = 7;
            this.LBTitle.Text = "标题";
            this.LBTitle.WordWrap = true;
            // 
            // LBTime
            // 
            // 
            // 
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
            // LBJD
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.LBPaper.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBPaper.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBPaper.Location = new System.Drawing.Point(3, 3);
            this.LBPaper.Name = "LBPaper";
            this.LBPaper.Size = new System.Drawing.Size(981, 28);
            this.LBPaper.TabIndex = 3;
            this.LBPaper.Text = "题干标题";
            this.LBPaper.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(0, 67);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 535);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.TabsVisible = false;
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.pictureBox1);
            this.tabControlPanel3.Controls.Add(this.pictureBox2);
            this.tabControlPanel3.Controls.Add(this.LBBeatPro);
            this.tabControlPanel3.Controls.Add(this.ImgBeat);
            this.tabControlPanel3.Controls.Add(this.LBBeatTiltle);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(984, 510);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(403, 417);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(103, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(403, 417);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(103, 90);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 25;
            this.pictureBox2.TabStop = false;
            // 
            // LBBeatPro
            // 
            this.LBBeatPro.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBBeatPro.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBBeatPro.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBBeatPro.Location = new System.Drawing.Point(732, 449);
            this.LBBeatPro.Name = "LBBeatPro";
            this.LBBeatPro.Size = new System.Drawing.Size(251, 60);
            this.LBBeatPro.TabIndex = 23;
            this.LBBeatPro.Text = "已敲击次数：0/0";
            this.LBBeatPro.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // ImgBeat
            // 
            this.ImgBeat.BackColor = System.Drawing.Color.White;
            this.ImgBeat.Location = new System.Drawing.Point(17, 50);
            this.ImgBeat.Name = "ImgBeat";
            this.ImgBeat.Size = new System.Drawing.Size(950, 364);
            this.ImgBeat.TabIndex = 22;
            this.ImgBeat.TabStop = false;
            this.ImgBeat.WaitOnLoad = true;
            // 
            // LBBeatTiltle
            // 
            this.LBBeatTiltle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBBeatTiltle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBBeatTiltle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBBeatTiltle.ForeColor = System.Drawing.Color.Black;
            this.LBBeatTiltle.Location = new System.Drawing.Point(17, -1);
            this.LBBeatTiltle.Name = "LBBeatTiltle";
            this.LBBeatTiltle.Size = new System.Drawing.Size(950, 45);
            this.LBBeatTiltle.TabIndex = 21;
            this.LBBeatTiltle.Text = "标题";
            this.LBBeatTiltle.WordWrap = true;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "敲击节拍题";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.ImgSCMC);
            this.tabControlPanel2.Controls.Add(this.LBScmcTitle);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(984, 510);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // ImgSCMC
            // 
            this.ImgSCMC.BackColor = System.Drawing.Color.White;
            this.ImgSCMC.Location = new System.Drawing.Point(17, 55);
            this.ImgSCMC.Name = "ImgSCMC";
            this.ImgSCMC.Size = new System.Drawing.Size(950, 448);
            this.ImgSCMC.TabIndex = 16;
            this.ImgSCMC.TabStop = false;
            this.ImgSCMC.WaitOnLoad = true;
            // 
            // LBScmcTitle
            // 
            this.LBScmcTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBScmcTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBScmcTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBScmcTitle.ForeColor = System.Drawing.Color.Black;
            this.LBScmcTitle.Location = new System.Drawing.Point(17, 4);
            this.LBScmcTitle.Name = "LBScmcTitle";
            this.LBScmcTitle.Size = new System.Drawing.Size(950, 45);
            this.LBScmcTitle.TabIndex = 15;
            this.LBScmcTitle.Text = "从耳机图标处听音乐，从话筒图标处开始，视唱处单位拍箭头标注区域的旋律。";
            this.LBScmcTitle.WordWrap = true;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "视唱/模唱题";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.PicSeg5);
            this.tabControlPanel4.Controls.Add(this.PicSeg4);
            this.tabControlPanel4.Controls.Add(this.PicSeg3);
            this.tabControlPanel4.Controls.Add(this.PicSeg2);
            this.tabControlPanel4.Controls.Add(this.PicSeg1);
            this.tabControlPanel4.Controls.Add(this.LBSegAnswer5);
            this.tabControlPanel4.Controls.Add(this.LBSegAnswer4);
            this.tabControlPanel4.Controls.Add(this.LBSegAnswer3);
            this.tabControlPanel4.Controls.Add(this.LBSegAnswer2);
            this.tabControlPanel4.Controls.Add(this.LBSegAnswer1);
            this.tabControlPanel4.Controls.Add(this.PciSeg);
            this.tabControlPanel4.Controls.Add(this.LBSegTitle);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(984, 510);
            // 
            // 
            // 
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // PicSeg5
            // 
            this.PicSeg5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg5.BackgroundImage")));
            this.PicSeg5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg5.Location = new System.Drawing.Point(841, 449);
            this.PicSeg5.Name = "PicSeg5";
            this.PicSeg5.Size = new System.Drawing.Size(8, 50);
            this.PicSeg5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicSeg5.TabIndex = 36;
            this.PicSeg5.TabStop = false;
            this.PicSeg5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg4
            // 
            this.PicSeg4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg4.BackgroundImage")));
            this.PicSeg4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg4.Location = new System.Drawing.Point(641, 449);
            this.PicSeg4.Name = "PicSeg4";
            this.PicSeg4.Size = new System.Drawing.Size(8, 50);
            this.PicSeg4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicSeg4.TabIndex = 35;
            this.PicSeg4.TabStop = false;
            this.PicSeg4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg3
            // 
            this.PicSeg3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg3.BackgroundImage")));
            this.PicSeg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg3.Location = new System.Drawing.Point(441, 449);
            this.PicSeg3.Name = "PicSeg3";
            this.PicSeg3.Size = new System.Drawing.Size(8, 50);
            this.PicSeg3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicSeg3.TabIndex = 34;
            this.PicSeg3.TabStop = false;
            this.PicSeg3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg2
            // 
            this.PicSeg2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg2.BackgroundImage")));
            this.PicSeg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg2.Location = new System.Drawing.Point(241, 449);
            this.PicSeg2.Name = "PicSeg2";
            this.PicSeg2.Size = new System.Drawing.Size(8, 50);
            this.PicSeg2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicSeg2.TabIndex = 33;
            this.PicSeg2.TabStop = false;
            this.PicSeg2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg1
            // 
            this.PicSeg1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg1.BackgroundImage")));
            this.PicSeg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg1.Location = new System.Drawing.Point(41, 449);
            this.PicSeg1.Name = "PicSeg1";
            this.PicSeg1.Size = new System.Drawing.Size(8, 50);
            this.PicSeg1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicSeg1.TabIndex = 32;
            this.PicSeg1.TabStop = false;
            this.PicSeg1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // LBSegAnswer5
            // 
            this.LBSegAnswer5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBSegAnswer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer5.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer5.Location = new System.Drawing.Point(811, 466);
            this.LBSegAnswer5.Name = "LBSegAnswer5";
            this.LBSegAnswer5.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer5.TabIndex = 31;
            this.LBSegAnswer5.Text = "5,";
            this.LBSegAnswer5.WordWrap = true;
            // 
            // LBSegAnswer4
            // 
            this.LBSegAnswer4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBSegAnswer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer4.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer4.Location = new System.Drawing.Point(611, 466);
            this.LBSegAnswer4.Name = "LBSegAnswer4";
            this.LBSegAnswer4.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer4.TabIndex = 30;
            this.LBSegAnswer4.Text = "4,";
            this.LBSegAnswer4.WordWrap = true;
            // 
            // LBSegAnswer3
            // 
            this.LBSegAnswer3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBSegAnswer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer3.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer3.Location = new System.Drawing.Point(411, 466);
            this.LBSegAnswer3.Name = "LBSegAnswer3";
            this.LBSegAnswer3.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer3.TabIndex = 29;
            this.LBSegAnswer3.Text = "3,";
            this.LBSegAnswer3.WordWrap = true;
            // 
            // LBSegAnswer2
            // 
            this.LBSegAnswer2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBSegAnswer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer2.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer2.Location = new System.Drawing.Point(211, 466);
            this.LBSegAnswer2.Name = "LBSegAnswer2";
            this.LBSegAnswer2.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer2.TabIndex = 28;
            this.LBSegAnswer2.Text = "2,";
            this.LBSegAnswer2.WordWrap = true;
            // 
            // LBSegAnswer1
            // 
            this.LBSegAnswer1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBSegAnswer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer1.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer1.Location = new System.Drawing.Point(11, 466);
            this.LBSegAnswer1.Name = "LBSegAnswer1";
            this.LBSegAnswer1.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer1.TabIndex = 27;
            this.LBSegAnswer1.Text = "1,";
            this.LBSegAnswer1.WordWrap = true;
            // 
            // PciSeg
            // 
            this.PciSeg.BackColor = System.Drawing.Color.White;
            this.PciSeg.Location = new System.Drawing.Point(23, 55);
            this.PciSeg.Name = "PciSeg";
            this.PciSeg.Size = new System.Drawing.Size(950, 385);
            this.PciSeg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PciSeg.TabIndex = 26;
            this.PciSeg.TabStop = false;
            this.PciSeg.WaitOnLoad = true;
            // 
            // LBSegTitle
            // 
            this.LBSegTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBSegTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegTitle.ForeColor = System.Drawing.Color.Black;
            this.LBSegTitle.Location = new System.Drawing.Point(23, 9);
            this.LBSegTitle.Name = "LBSegTitle";
            this.LBSegTitle.Size = new System.Drawing.Size(950, 45);
            this.LBSegTitle.TabIndex = 25;
            this.LBSegTitle.Text = "从耳机图标处听音乐，从话筒图标处开始，视唱处单位拍箭头标注区域的旋律。";
            this.LBSegTitle.WordWrap = true;
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "拖拽题";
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
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // CKH
            // 
            this.CKH.AutoSize = true;
            this.CKH.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKH.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKH.CheckBoxImageChecked")));
            this.CKH.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKH.Location = new System.Drawing.Point(916, 414);
            this.CKH.Name = "CKH";
            this.CKH.Size = new System.Drawing.Size(56, 26);
            this.CKH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKH.TabIndex = 26;
            this.CKH.Text = "H.";
            this.CKH.TextColor = System.Drawing.Color.Black;
            // 
            // CKG
            // 
            this.CKG.AutoSize = true;
            this.CKG.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKG.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKG.CheckBoxImageChecked")));
            this.CKG.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKG.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKG.Location = new System.Drawing.Point(854, 414);
            this.CKG.Name = "CKG";
            this.CKG.Size = new System.Drawing.Size(56, 26);
            this.CKG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKG.TabIndex = 25;
            this.CKG.Text = "G.";
            this.CKG.TextColor = System.Drawing.Color.Black;
            // 
            // CKF
            // 
            this.CKF.AutoSize = true;
            this.CKF.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKF.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKF.CheckBoxImageChecked")));
            this.CKF.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKF.Location = new System.Drawing.Point(792, 414);
            this.CKF.Name = "CKF";
            this.CKF.Size = new System.Drawing.Size(56, 26);
            this.CKF.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKF.TabIndex = 24;
            this.CKF.Text = "F.";
            this.CKF.TextColor = System.Drawing.Color.Black;
            // 
            // CKE
            // 
            this.CKE.AutoSize = true;
            this.CKE.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.CKE.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKE.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKE.CheckBoxImageChecked")));
            this.CKE.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKE.Location = new System.Drawing.Point(730, 414);
            this.CKE.Name = "CKE";
            this.CKE.Size = new System.Drawing.Size(56, 26);
            this.CKE.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKE.TabIndex = 23;
            this.CKE.Text = "E.";
            this.CKE.TextColor = System.Drawing.Color.Black;
            // 
            // FrmExamEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExamEX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VIP音基";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExamEX_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmExamEX_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmExamEX_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmExamEX_KeyUp);
            this.panelEx2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgBeat)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgSCMC)).EndInit();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PciSeg)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
