/*
 * Runs one timed exam sitting in a form. The paper row supplies the name, question count and pass
 * mark. Each question is then read by its order number from the user's answer view, shown as up to
 * eight lettered options with optional images, and its answer is written back when the user moves
 * on. For each question, timer2 plays the title audio and then the question audio, while timer4
 * polls the player every second until it stops; only when both clips have played or are absent
 * does timer1 start the per-second countdown. After the last question, or when the user confirms
 * an early close, the stored per-question scores are summed, compared with the pass mark and
 * written to the score row.
 */
using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIPyinji;

namespace VIP音基

{
    public partial class FrmExam : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Keys for the paper row and the user's score row; every select and update in this form
        /// filters on one or both of them.
        /// </summary>
        int iPaperID = 0;
        int iScoreID = 0;
        /// <summary>
        /// Exam mode from the caller: mode 1 hides the hint, auto-advance, parse and redo controls
        /// and leaves parse data empty, while mode 2 enables the wrong-answer message in
        /// BtnNext_Click.
        /// </summary>
        int iExamTypeID;
        int iOTFlag;
        /// <summary>
        /// Order number of the question on screen; GetQuestion sets it only after a row has been
        /// found, and it is the key used when saving the answer.
        /// </summary>
        int CerQuestionNO = 0;
        /// <summary>
        /// Total question count from the paper's TestCount; it stays 0 if the paper row is not
        /// found, so every GetQuestion call then fails its range check.
        /// </summary>
        int QuetionNum = 0;
        string CerMp3Url;
        string CerMp3UrlEX;
        /// <summary>
        /// Standard answer compared verbatim with the built user answer, e.g. "AC" for a checkbox
        /// question whose correct options are A and C.
        /// </summary>
        string CerAnswer;
        string CerTestParse;
        string CerTestParseMp3;
        string CerTestParseImg;
        /// <summary>
        /// Points for the current question, kept as text because it is spliced directly into the
        /// update statement as the score.
        /// </summary>
        string CerMark;
        int CerRubricID;
        /// <summary>
        /// Seconds allowed for the current question; GetQuestion replaces this initial value with
        /// the row's AnserTime, or with 20 when that column is empty.
        /// </summary>
        int AnserTime = 60;
        /// <summary>
        /// Seconds elapsed in the countdown; timer1 advances it and ClearInfo resets it to 0.
        /// </summary>
        int NowAnserTime = 0;
        /// <summary>
        /// Question type of the current row. 28 switches the options to checkboxes and 27 to radio
        /// buttons, and BtnNext_Click builds the answer differently for each; any other value
        /// yields an empty answer.
        /// </summary>
        int TestTypeID = -1;
        int PassMark = 0;
        /// <summary>
        /// Set once the score row has been saved from BtnNext_Click, so that FrmExam_FormClosing
        /// skips its confirm-and-save step.
        /// </summary>
        bool PutFlag = false;

        /// <summary>
        /// True once the title clip (1) or the question clip (2) has been started or found absent;
        /// timer2 starts the countdown only when both are true.
        /// </summary>
        bool PlayMp3_1 = false;
        bool PlayMp3_2 = false;
        /// <summary>
        /// One player shared by every question; Stop is called before moving on, on redo and on
        /// closing.
        /// </summary>
        VlcPlayer vlc_player_;
        /// <summary>
        /// Order matters here: GetPaperInfo must fill QuetionNum before GetQuestion(1) checks the
        /// requested number against it, and the player must exist before GetQuestion enables
        /// timer2.
        /// </summary>
        public FrmExam(int PaperID, int ScoreID,int ExamTypeID,int OTFlag)
        {
            InitializeComponent();
            this.EnableGlass = false;
            vlc_player_ = new VlcPlayer();
            iPaperID = PaperID;
            iScoreID = ScoreID;
            iExamTypeID = ExamTypeID;
            iOTFlag = OTFlag;
            CerQuestionNO = 0;
            // Mode 1 forces auto-advance on and the hint off, then hides both toggles so the user
            // cannot change them.
            if (ExamTypeID == 1)
            {
                CKAnser.Checked = false;
                CKNext.Checked = true;
                CKAnser.Visible = false;
                CKNext.Visible = false;
                BTNJX.Visible = false;
                BtnRedo.Visible = false;
            }
            GetPaperInfo();
            GetQuestion(1);
        }
        /// <summary>
        /// Fills the paper name, question count and pass mark only when exactly one paper row
        /// matches; with no row or several rows it leaves those fields untouched and returns false.
        /// </summary>
        private bool GetPaperInfo()
        {
            VIPYINJI.DA.SqlServerDataBase Db = new VIPYINJI.DA.SqlServerDataBase();
            System.Data.DataSet DS = Db.Select("select * from PaperInfo where PaperID=" + iPaperID.ToString(), null);
            if (DS.Tables[0].Rows.Count == 1)
            {
                LBPaper.Text = DS.Tables[0].Rows[0]["PaperName"].ToString();
                QuetionNum = int.Parse(DS.Tables[0].Rows[0]["TestCount"].ToString());
                PassMark = int.Parse(DS.Tables[0].Rows[0]["PassMark"].ToString());
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Resets the screen and per-question state before a question loads. All four timers are
        /// stopped first, so a pending tick from the previous question cannot advance, play audio
        /// or auto-submit against the new one. The play flags are cleared so that timer2 starts the
        /// audio sequence from the title clip again. Always returns true.
        /// </summary>
        private bool ClearInfo()
        {
            timer3.Enabled = false;
            timer2.Enabled = false;
            timer1.Enabled = false;
            timer4.Enabled = false;
            this.CKA.Checked = false;
            this.CKB.Checked = false;
            this.CKC.Checked = false;
            this.CKD.Checked = false;
            this.CKE.Checked = false;
            this.CKF.Checked = false;
            this.CKG.Checked = false;
            this.CKH.Checked = false;
            this.CKA.Visible = false;
            this.CKB.Visible = false;
            this.CKC.Visible = false;
            this.CKD.Visible = false;
            this.CKE.Visible = false;
            this.CKF.Visible = false;
            this.CKG.Visible = false;
            this.CKH.Visible = false;
            this.ImgA.Image = null;
            this.ImgB.Image = null;
            this.ImgC.Image = null;
            this.ImgD.Image = null;
            this.ImgA.Visible = false;
            this.ImgB.Visible = false;
            this.ImgC.Visible = false;
            this.ImgD.Visible = false;
            imgQuestion.Image = null;
            imgQuestion.Visible = false;
            LBTitle.Text = "";
            LBJD.Text = "";
            LBMark.Text = "";
            CerMp3Url = "";
            CerMp3UrlEX = "";
            CerAnswer = "";
            CerTestParse = "";
            CerTestParseMp3 = "";
            CerTestParseImg = "";
            this.BTNJX.Visible = false;
            NowAnserTime = 0;
            PlayMp3_1 = false;
            PlayMp3_2 = false;
            return true;
        }
        /// <summary>
        /// Returns the URL unchanged; every image location set in GetQuestion passes through it.
        /// </summary>
        private string WaterImg(string ImgUrl)
        {
            return ImgUrl;
        }
        /// <summary>
        /// Loads question QuestionNO for this score row and rebuilds the screen from its single
        /// row. It returns false with a warning when the number exceeds QuetionNum or when the
        /// query yields no data set or no row, and it returns false silently when more than one row
        /// matches. In each failing case CerQuestionNO keeps its previous value.
        /// </summary>
        private bool GetQuestion(int QuestionNO)
        {
            if (QuestionNO > QuetionNum)
            {
                MessageBox.Show("获取试题错误,未找到该题号！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            VIPYINJI.DA.SqlServerDataBase Db = new VIPYINJI.DA.SqlServerDataBase();
            System.Data.DataSet DS = Db.Select("select * from VUserAnswer where UserScoreID=" + iScoreID.ToString() + " and TestOrder=" + QuestionNO.ToString(), null);
            if (DS == null)
            {
                MessageBox.Show("获取试题错误！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (DS.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("获取试题错误,未找到对应试题，系统自动转到下一题", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (DS.Tables[0].Rows.Count == 1)
            {
                // A RubricID of -1 goes to the else branch below, which only clears the screen;
                // any other value is shown as a choice question.
                if (DS.Tables[0].Rows[0]["RubricID"].ToString() != "-1")
                {
                    ClearInfo();
                    this.CerRubricID = int.Parse(DS.Tables[0].Rows[0]["RubricID"].ToString());
                    this.TestTypeID = int.Parse(DS.Tables[0].Rows[0]["TestTypeID"].ToString());
                    // The title is the number, then the rubric ID in parentheses, then the text;
                    // e.g. question 3 with rubric 57 gives "3,(57)" followed by the title.
                    LBTitle.Text = QuestionNO.ToString() + ",(" + DS.Tables[0].Rows[0]["RubricID"].ToString() + ")" + DS.Tables[0].Rows[0]["QuestionTitle"].ToString();
                    //判断是不是多选
                    if (this.TestTypeID == 28)
                    {
                        // The style is set on every load because ClearInfo does not reset it, so
                        // each 27 or 28 question restyles all eight boxes.
                        this.CKA.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKE.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKF.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKG.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                        this.CKH.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                    }
                    else if (this.TestTypeID == 27)
                    {
                        this.CKA.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKE.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKF.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKG.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                        this.CKH.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                    }
                    // Shows the first OptionNum boxes in letter order, e.g. 3 shows A to C; a
                    // value outside 1 to 8 leaves every box hidden by ClearInfo.
                    switch (int.Parse(DS.Tables[0].Rows[0]["OptionNum"].ToString()))
                    {
                        case 1:
                            this.CKA.Visible = true;
                            break;
                        case 2:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            break;
                        case 3:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            this.CKC.Visible = true;
                            break;
                        case 4:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            this.CKC.Visible = true;
                            this.CKD.Visible = true;
                            break;
                        case 5:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            this.CKC.Visible = true;
                            this.CKD.Visible = true;
                            this.CKE.Visible = true;
                            break;
                        case 6:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            this.CKC.Visible = true;
                            this.CKD.Visible = true;
                            this.CKE.Visible = true;
                            this.CKF.Visible = true;
                            break;
                        case 7:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            this.CKC.Visible = true;
                            this.CKD.Visible = true;
                            this.CKE.Visible = true;
                            this.CKF.Visible = true;
                            this.CKG.Visible = true;
                            break;
                        case 8:
                            this.CKA.Visible = true;
                            this.CKB.Visible = true;
                            this.CKC.Visible = true;
                            this.CKD.Visible = true;
                            this.CKE.Visible = true;
                            this.CKF.Visible = true;
                            this.CKG.Visible = true;
                            this.CKH.Visible = true;
                            break;
                    }
                    imgQuestion.Visible = false;
                    if (DS.Tables[0].Rows[0]["QuestionJpgUrl"].ToString() != "")
                    {
                        imgQuestion.SizeMode = PictureBoxSizeMode.CenterImage;
                        // InitializeComponent sets WaitOnLoad on this box, so the image loads
                        // synchronously here and Image is available on the next line for the size
                        // check.
                        imgQuestion.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + DS.Tables[0].Rows[0]["QuestionJpgUrl"].ToString());
                        // An image larger than the 950x172 box in either dimension is switched
                        // from centred to Zoom so it scales down to fit; e.g. a 1200x150 image is
                        // zoomed because its width is too large.
                        if (imgQuestion.Image.Width > imgQuestion.Width || imgQuestion.Image.Height > imgQuestion.Height)
                        {
                            imgQuestion.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        // With a question image and at most four options, the options form a
                        // two-by-two grid of 400x135 images below the question image, with each
                        // checkbox to the left of its image.
                        if (int.Parse(DS.Tables[0].Rows[0]["OptionNum"].ToString()) <= 4)
                        {
                            this.imgQuestion.Visible = true;
                            this.CKA.Left = 20;
                            this.CKA.Top = 218;
                            this.ImgA.Left = 70;
                            this.ImgA.Top = 218;
                            this.ImgA.Width = 400;
                            this.ImgA.Height = 135;
                            this.CKB.Left = 500;
                            this.CKB.Top = 218;
                            this.ImgB.Left = 560;
                            this.ImgB.Top = 218;
                            this.ImgB.Width = 400;
                            this.ImgB.Height = 135;
                            this.CKC.Left = 20;
                            this.CKC.Top = 371;
                            this.ImgC.Left = 70;
                            this.ImgC.Top = 371;
                            this.ImgC.Width = 400;
                            this.ImgC.Height = 135;
                            this.CKD.Left = 500;
                            this.CKD.Top = 371;
                            this.ImgD.Left = 560;
                            this.ImgD.Top = 371;
                            this.ImgD.Width = 400;
                            this.ImgD.Height = 135;
                        }
                    }
                    else
                    {
                        // Without a question image, options A to D form a column of 800x110 images
                        // near the top, and the E to H checkboxes sit at x 500 level with them.
                        this.imgQuestion.Visible = false;
                        this.CKA.Left = 20;
                        this.CKA.Top = 85;
                        this.ImgA.Left = 70;
                        this.ImgA.Top = 55;
                        this.ImgA.Width = 800;
                        this.ImgA.Height = 110;
                        this.CKB.Left = 20;
                        this.CKB.Top = 195;
                        this.ImgB.Left = 70;
                        this.ImgB.Top = 165;
                        this.ImgB.Width = 800;
                        this.ImgB.Height = 110;
                        this.CKC.Left = 20;
                        this.CKC.Top = 305;
                        this.ImgC.Left = 70;
                        this.ImgC.Top = 275;
                        this.ImgC.Width = 800;
                        this.ImgC.Height = 110;
                        this.CKD.Left = 20;
                        this.CKD.Top = 415;
                        this.ImgD.Left = 70;
                        this.ImgD.Top = 385;
                        this.ImgD.Width = 800;
                        this.ImgD.Height = 110;
                        this.CKE.Left = 500;
                        this.CKE.Top = 85;
                        this.CKF.Left = 500;
                        this.CKF.Top = 195;
                        this.CKG.Left = 500;
                        this.CKG.Top = 305;
                        this.CKH.Left = 500;
                        this.CKH.Top = 415;
                    }
                    // Option text equal to its own letter counts as no text, so the box shows "A."
                    // rather than "A.A"; the same rule applies to B through H below.
                    if (DS.Tables[0].Rows[0]["Question_A"].ToString() != "A")
                    {
                        CKA.Text = "A." + DS.Tables[0].Rows[0]["Question_A"].ToString();
                    }
                    else
                    {
                        CKA.Text = "A.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_B"].ToString() != "B")
                    {
                        CKB.Text = "B." + DS.Tables[0].Rows[0]["Question_B"].ToString();
                    }
                    else
                    {
                        CKB.Text = "B.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_C"].ToString() != "C")
                    {
                        CKC.Text = "C." + DS.Tables[0].Rows[0]["Question_C"].ToString();
                    }
                    else
                    {
                        CKC.Text = "C.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_D"].ToString() != "D")
                    {
                        CKD.Text = "D." + DS.Tables[0].Rows[0]["Question_D"].ToString();
                    }
                    else
                    {
                        CKD.Text = "D.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_E"].ToString() != "E")
                    {
                        CKE.Text = "E." + DS.Tables[0].Rows[0]["Question_E"].ToString();
                    }
                    else
                    {
                        CKE.Text = "E.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_F"].ToString() != "F")
                    {
                        CKF.Text = "F." + DS.Tables[0].Rows[0]["Question_F"].ToString();
                    }
                    else
                    {
                        CKF.Text = "F.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_G"].ToString() != "G")
                    {
                        CKG.Text = "G." + DS.Tables[0].Rows[0]["Question_G"].ToString();
                    }
                    else
                    {
                        CKG.Text = "G.";
                    }
                    if (DS.Tables[0].Rows[0]["Question_H"].ToString() != "H")
                    {
                        CKH.Text = "H." + DS.Tables[0].Rows[0]["Question_H"].ToString();
                    }
                    else
                    {
                        CKH.Text = "H.";
                    }
                    
                    // Only A to D have picture boxes. Each is shown only when its URL column is
                    // non-empty, and ClearInfo has already hidden and emptied all four.
                    if (DS.Tables[0].Rows[0]["QuestionJpgUrl_A"].ToString() != "")
                    {
                        ImgA.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + DS.Tables[0].Rows[0]["QuestionJpgUrl_A"].ToString());
                        ImgA.SizeMode = PictureBoxSizeMode.Zoom;
                        ImgA.Visible = true;
                    }

                    if (DS.Tables[0].Rows[0]["QuestionJpgUrl_B"].ToString() != "")
                    {
                        ImgB.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp +"//" + DS.Tables[0].Rows[0]["QuestionJpgUrl_B"].ToString());
                        ImgB.SizeMode = PictureBoxSizeMode.Zoom;
                        ImgB.Visible = true;
                    }
                    if (DS.Tables[0].Rows[0]["QuestionJpgUrl_C"].ToString() != "")
                    {
                        ImgC.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + DS.Tables[0].Rows[0]["QuestionJpgUrl_C"].ToString());
                        ImgC.SizeMode = PictureBoxSizeMode.Zoom;
                        ImgC.Visible = true;
                    }
                    if (DS.Tables[0].Rows[0]["QuestionJpgUrl_D"].ToString() != "")
                    {
                        ImgD.ImageLocation = WaterImg(VIPyinji.Pubvaraint.ServerHttp + "//" + DS.Tables[0].Rows[0]["QuestionJpgUrl_D"].ToString());
                        ImgD.SizeMode = PictureBoxSizeMode.Zoom;
                        ImgD.Visible = true;
                    }
                    // The current number changes only now, after the row has been fully applied to
                    // the screen.
                    CerQuestionNO = QuestionNO;
                    LBJD.Text = "当前进度：" + CerQuestionNO.ToString() + "/" + QuetionNum.ToString();
                    LBMark.Text = "试题分数：" + DS.Tables[0].Rows[0]["TestMark1"].ToString() + "分";
                    this.CerMark = DS.Tables[0].Rows[0]["TestMark1"].ToString();
                    CerAnswer = DS.Tables[0].Rows[0]["StandardAnswer"].ToString();
                    // An audio URL stays empty when its column is empty, and timer2 treats an
                    // empty URL as already played.
                    if (DS.Tables[0].Rows[0]["TitleMp3"].ToString() != "")
                    {
                        CerMp3Url = VIPyinji.Pubvaraint.ServerHttp + "//" + DS.Tables[0].Rows[0]["TitleMp3"].ToString();
                    }
                    if (DS.Tables[0].Rows[0]["QuestionMp3"].ToString() != "")
                    {
                        CerMp3UrlEX = VIPyinji.Pubvaraint.ServerHttp + "//" + DS.Tables[0].Rows[0]["QuestionMp3"].ToString();
                    }
                    // The parse data and parse button are filled only when at least one parse
                    // column has content and the mode is not 1.
                    if (DS.Tables[0].Rows[0]["TestParse"].ToString() != "" || DS.Tables[0].Rows[0]["ParseMP3"].ToString() != "" || DS.Tables[0].Rows[0]["ParseImg"].ToString() != "")
                    {
                        if (iExamTypeID != 1)
                        {
                            this.CerTestParse = DS.Tables[0].Rows[0]["TestParse"].ToString();
                            this.CerTestParseMp3 = DS.Tables[0].Rows[0]["ParseMP3"].ToString();
                            this.CerTestParseImg = DS.Tables[0].Rows[0]["ParseImg"].ToString();
                            this.BTNJX.Visible = true;
                        }
                       
                    }
                    // An empty AnserTime falls back to 20 seconds; a non-numeric value makes
                    // int.Parse throw.
                    if (DS.Tables[0].Rows[0]["AnserTime"].ToString() != "")
                    {
                        AnserTime = int.Parse(DS.Tables[0].Rows[0]["AnserTime"].ToString());
                    }
                    else
                    {
                        AnserTime = 20;
                    }
                    // The bar starts full and timer1 counts it down; the text notes that timing
                    // begins once the audio has finished.
                    progressBarX1.Maximum = AnserTime;
                    progressBarX1.Minimum = 0;
                    progressBarX1.Value = AnserTime;
                    progressBarX1.Text = AnserTime.ToString() + "秒(音响播放完成开始计时)";
                    progressBarX1.Visible = true;
                    // timer2 drives the audio and then starts the countdown; its first tick comes
                    // one second from now.
                    timer2.Enabled = true;
                   
                }
                else
                {//非选择题不显示，清空上一题并记下题号，下一题才能继续
                    // No timer is started on this branch, so the screen waits for the Next button.
                    ClearInfo();
                    CerQuestionNO = QuestionNO;
                }
                // Returns true both for a displayed choice question and for the cleared non-choice
                // case.
                return true;
            }
            return false;
        }
        private void BtnPlay_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the current answer and then either loads the next question or submits the paper
        /// after the last one; timer1 also calls this when time runs out with auto-advance on.
        /// Timers and audio stop first, so nothing fires while message boxes or the next load are
        /// running.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            string UserAnswer = "";
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;
            timer4.Enabled = false;
            this.vlc_player_.Stop();
            // Checkbox type: checked letters are appended in A to H order, so A and C checked give
            // "AC", and nothing checked gives an empty answer.
            if (this.TestTypeID == 28)
            {
                if (this.CKA.Checked)
                {
                    UserAnswer = "A";
                }
                if (this.CKB.Checked)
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

                if (this.CKC.Checked)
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
                if (this.CKD.Checked)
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
                if (this.CKE.Checked)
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
                if (this.CKF.Checked)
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
                if (this.CKG.Checked)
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
                if (this.CKH.Checked)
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
            else if (this.TestTypeID == 27)
            {
                // Radio type: each later letter overwrites earlier ones, so if B and D were both
                // checked the answer would be "D".
                if (this.CKA.Checked)
                {
                    UserAnswer = "A";
                }
                if (this.CKB.Checked)
                {
                    UserAnswer = "B";
                }

                if (this.CKC.Checked)
                {
                    UserAnswer = "C";
                }
                if (this.CKD.Checked)
                {
                    UserAnswer = "D";
                }
                if (this.CKE.Checked)
                {
                    UserAnswer = "E";
                }
                if (this.CKF.Checked)
                {
                    UserAnswer = "F";
                }
                if (this.CKG.Checked)
                {
                    UserAnswer = "G";
                }
                if (this.CKH.Checked)
                {
                    UserAnswer = "H";
                }
            }
            // In mode 2 with the hint box checked, a wrong answer shows the standard answer and
            // the parse text before saving.
            if (this.iExamTypeID == 2 && CKAnser.Checked == true&& UserAnswer != CerAnswer)
            {
                MessageBox.Show("您这题做错了，正确答案是【"+CerAnswer+"】,请记住了！\r\n"+CerTestParse, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Scoring is all or nothing on exact string equality: a matching answer earns CerMark,
            // and anything else, including "A" against "AC", earns 0.
            string TestMark = "0";
            if (UserAnswer == CerAnswer)
            {
                TestMark = CerMark;
            }
            VIPYINJI.DA.SqlServerDataBase Db = new VIPYINJI.DA.SqlServerDataBase();
            // The update also filters on RubricID, so only the row for the loaded rubric changes;
            // a failed save is reported but the flow continues.
            if (Db.Update("update UserAnswer set UserAnswer='" + UserAnswer + "',UserScore=" + TestMark + " where UserScoreID=" + iScoreID.ToString() + " and TestOrder=" + CerQuestionNO.ToString() + " and RubricID=" + CerRubricID.ToString(), null) == false)
            {
                MessageBox.Show("当前试题结果保存失败！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (CerQuestionNO == QuetionNum)
            {
                //存储成绩
                float UserScore = 0.00f;
                int PassState = 0;
                //获取分数
                System.Data.DataSet DS = Db.Select("select sum(UserScore) as UserScore from UserAnswer where UserScoreID=" + iScoreID.ToString(), null);
                // A NULL sum, as with no answer rows, turns into an empty string via ToString;
                // float.Parse then throws, and the catch leaves the score at 0.
                if (DS != null)
                {
                    try
                    {
                        UserScore = float.Parse(DS.Tables[0].Rows[0]["UserScore"].ToString());
                    }
                    catch
                    {

                    };
                    // The paper passes when the sum reaches the pass mark; e.g. with PassMark 60,
                    // a sum of 60 passes and 59.5 does not.
                    if (UserScore >= PassMark)
                    {
                        PassState = 1;
                    }
                }
                //保存成绩
                if (Db.Update("update UserScore set ExamState=1,EndTime=getdate(),JudgeState=1,JudgeUserID=2 ,ImpScore=" + UserScore.ToString() + ",SubScore=0,PassState=" + PassState.ToString() + ",TotalMark=" + UserScore.ToString() + " where UserScoreID=" + iScoreID.ToString() + " and PaperID=" + iPaperID.ToString() + " and UserID=" + Pubvaraint.UserID, null) == false)
                {
                    MessageBox.Show("提交试卷保存失败！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // On failure the form stays open with PutFlag still false, so a later close
                    // will prompt and attempt the save again.
                    return;
                }
                // Set before the result dialog and Close so that FrmExam_FormClosing neither
                // prompts nor saves a second time.
                PutFlag = true;
                FrmSubmit newFrmSubmit = new FrmSubmit(iScoreID, iPaperID, LBPaper.Text);
                newFrmSubmit.ShowDialog();
                newFrmSubmit.Dispose();
                this.Close();
            }
            else
            {
                // Relabels the button before the last question loads; e.g. with 10 questions this
                // happens when moving from 9 to 10.
                if (CerQuestionNO + 1 == QuetionNum)
                {
                    BtnNext.Text = "提交答卷";
                }
                // If the load fails, CerQuestionNO is unchanged, so the next press tries the same
                // number again.
                GetQuestion(CerQuestionNO + 1);
            }
        }

        /// <summary>
        /// Opens the parse dialog modally with the text, image and audio that GetQuestion stored,
        /// then disposes it.
        /// </summary>
        private void BtnJX_Click(object sender, EventArgs e)
        {
            FrmParse newFrmParse = new FrmParse(CerTestParse, CerTestParseImg, CerTestParseMp3);
            newFrmParse.ShowDialog();
            newFrmParse.Dispose();
        }

        /// <summary>
        /// Countdown tick, once per second: with AnserTime 20, after 5 ticks the bar shows "15秒"
        /// with value 15. At zero the timer stops, and if auto-advance is checked the answer is
        /// submitted through the Next handler; otherwise the question stays open with no time left.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            NowAnserTime++;
            progressBarX1.Text = (this.AnserTime - NowAnserTime).ToString() + "秒";
            progressBarX1.Value = this.AnserTime - NowAnserTime;
            if (NowAnserTime == AnserTime)
            {
                timer1.Enabled = false;
                if (CKNext.Checked)
                {
                    this.BtnNext_Click(BtnNext, null);
                }
            }
        }

        /// <summary>
        /// Closing before submission asks for confirmation. OK runs the same total-and-save as the
        /// last question in BtnNext_Click, and Cancel keeps the form open; once PutFlag is set, the
        /// form closes without asking.
        /// </summary>
        private void FrmExam_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PutFlag == false)
            {
                DialogResult dr = MessageBox.Show("试卷还未做完提交，您确认提交关闭？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    //存储成绩
                    VIPYINJI.DA.SqlServerDataBase Db = new VIPYINJI.DA.SqlServerDataBase();
                    float UserScore = 0.00f;
                    int PassState = 0;
                    //获取分数
                    System.Data.DataSet DS = Db.Select("select sum(UserScore) as UserScore from UserAnswer where UserScoreID=" + iScoreID.ToString(), null);
                    if (DS != null)
                    {
                        try
                        {
                            UserScore = float.Parse(DS.Tables[0].Rows[0]["UserScore"].ToString());
                        }
                        catch
                        {

                        };
                        if (UserScore >= PassMark)
                        {
                            PassState = 1;
                        }
                    }
                    //保存成绩
                    if (Db.Update("update UserScore set ExamState=1,EndTime=getdate(),JudgeState=1,JudgeUserID=2 ,ImpScore=" + UserScore.ToString() + ",SubScore=0,PassState=" + PassState.ToString() + ",TotalMark=" + UserScore.ToString() + " where UserScoreID=" + iScoreID.ToString() + " and PaperID=" + iPaperID.ToString() + " and UserID=" + Pubvaraint.UserID, null) == false)
                    {
                        MessageBox.Show("提交试卷保存失败！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;//保存失败不关闭，可再次提交
                        return;
                    }
                    e.Cancel = false;
                    this.DialogResult = DialogResult.OK;
                    
                }
                else
                {
                    e.Cancel = true;
                    this.DialogResult = DialogResult.OK;
                }
            }
            // Reached on every path except a failed save, so the audio stops even when closing is
            // cancelled.
            vlc_player_.Stop();
        }

        private void FrmExam_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Audio sequencer. An empty URL counts as played, and a pending title clip is started
        /// before a pending question clip; starting either one hands over to timer4 and turns this
        /// timer off. When both flags are true it starts timer1 and stops itself. With both URLs
        /// set, the sequence is: play title, wait, play question, wait, then count down.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (CerMp3Url == "")
            {
                PlayMp3_1 = true;
            }
            if (CerMp3UrlEX == "")
            {
                PlayMp3_2 = true;
            }
            if (this.PlayMp3_1 == true && this.PlayMp3_2 == true)
            {
                this.timer1.Enabled = true;
                this.timer2.Enabled = false;
                return;
            }
            else if (this.CerMp3Url != "" && this.PlayMp3_1 == false)
            {
                vlc_player_.playUrl(CerMp3Url, this.panelEx2.Handle);
                PlayMp3_1 = true;
                this.timer4.Enabled = true;
                this.timer3.Enabled = true;
                this.timer2.Enabled = false;
                return;
            }
            else if (this.CerMp3UrlEX != "" && this.PlayMp3_2 == false)
            {
                vlc_player_.playUrl(CerMp3UrlEX, this.panelEx2.Handle);
                PlayMp3_2 = true;
                this.timer4.Enabled = true;
                this.timer3.Enabled = true;
                this.timer2.Enabled = false;
                return;
            }    
        
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Redo stops any audio and reloads the current question, which clears the checked options
        /// and restarts the audio and the countdown; nothing is saved for the abandoned attempt.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (vlc_player_.IsPlaying())
            {
                vlc_player_.Stop();
            }
            this.GetQuestion(CerQuestionNO);
        }

        /// <summary>
        /// Polls the player each second while a clip plays; once it reports not playing, control
        /// returns to timer2 for the next clip or the countdown.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            if (!this.vlc_player_.IsPlaying())
            {
                this.timer2.Enabled = true;
                this.timer3.Enabled = false;
                this.timer4.Enabled = false;
            }
        }

        /// <summary>
        /// Clicking option image A checks box A, and the B, C and D handlers below do the same for
        /// their letters, so an option can be picked by its picture.
        /// </summary>
        private void ImgA_Click(object sender, EventArgs e)
        {
            this.CKA.Checked = true;
        }

        private void ImgB_Click(object sender, EventArgs e)
        {
            this.CKB.Checked = true;
        }

        private void ImgC_Click(object sender, EventArgs e)
        {
            this.CKC.Checked = true;
        }

        private void ImgD_Click(object sender, EventArgs e)
        {
            this.CKD.Checked = true;
        }
    }
}
