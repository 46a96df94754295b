/*
 * Takes exams and practices from start to finish against the backing database, starting from the
 * main window's lists or from sheets made directly with the CreatePaperEX procedure. Answers are
 * entered by ticking the CK boxes and calling the Next handler. Forms and message boxes that open
 * during a run are handled by callbacks built with Answering, which store exceptions in a list
 * that each test asserts empty after the run. Results are read back from UserScore and UserAnswer
 * through Score and Answers and compared as short slash- and pipe-joined strings. Other tests make
 * the database refuse writes, expire an account or seed unusual rows, and check what the forms
 * show and save then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class ExamTests
    {
        /// <summary>
        /// True when any row has exactly text at subitem index sub. Column 6 holds paper IDs in the
        /// exam and practice lists; column 1 holds names in the record list.
        /// </summary>
        private static bool Lists(ListView list, int sub, string text)
        {
            return list.Items.Cast<ListViewItem>().Any(li => li.SubItems[sub].Text == text);
        }

        private static void Select(ListView list, string paperId)
        {
            // Leaves only the rows whose column 6 equals paperId selected and deselects all
            // others. If nothing matches, nothing is selected.
            foreach (ListViewItem li in list.Items) li.Selected = li.SubItems[6].Text == paperId;
        }

        private static void Tick(Form form, string box)
        {
            // Each character names a box: "AC" checks CKA and then CKC. Boxes are only set and
            // never cleared, so earlier ticks remain, and an empty string ticks nothing.
            foreach (char c in box) Ui.Field<CheckBoxX>(form, "CK" + c).Checked = true;
        }

        /// <summary>Checks the given boxes and presses Next (下一题 / 提交答卷).</summary>
        private static void Answer(Form form, string boxes)
        {
            Tick(form, boxes);
            Ui.Call(form, "BtnNext_Click");
        }

        /// <summary>ExamState/TotalMark/PassState of an answer sheet.</summary>
        private static string Score(string scoreId)
        {
            var t = BackEnd.Query("select ExamState, TotalMark, PassState from UserScore where UserScoreID=" + scoreId);
            // Uses the first row only; an unknown ID throws on Rows[0]. TotalMark goes through
            // double.Parse, so a stored 75.00 prints as 75, as in "1/75/1".
            return t.Rows[0][0] + "/" + double.Parse(t.Rows[0][1].ToString()) + "/" + t.Rows[0][2];
        }

        private static string Answers(string scoreId)
        {
            var t = BackEnd.Query("select UserAnswer, UserScore from UserAnswer where UserScoreID=" + scoreId + " order by TestOrder");
            // One "answer:mark" per question in TestOrder, joined with "|". An unanswered question
            // gives ":0", so seven questions with only the first right read
            // "A:25|:0|:0|:0|:0|:0|:0".
            return string.Join("|", t.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + double.Parse(r[1].ToString())));
        }

        /// <summary>What FrmSubmit shows when it opens after the last question; closes it as its button does.</summary>
        private static string Submitted(Form submit)
        {
            // Reads the paper name, the score and the pass labels before the button handler closes
            // the form.
            string shown = Ui.Field<LabelX>(submit, "LBPaper").Text + "/" + Ui.Field<LabelX>(submit, "LBTotalMark").Text + "/" + Ui.Field<LabelX>(submit, "LBPassState").Text;
            Ui.Call(submit, "buttonX1_Click");
            return shown;
        }

        /// <summary>
        /// Runs the steps on a dialog as it opens. A failure inside would be swallowed by the message loop and
        /// leave the dialog open, so it is kept for the test and the dialog closed (answering its question).
        /// </summary>
        private static Dialogs Answering(List<Exception> errors, Action<Dialogs, Form> steps)
        {
            var dialogs = new Dialogs();
            dialogs.OnForm = form =>
            {
                // On a normal return the steps handle closing themselves. Only the catch path
                // closes, and it checks IsDisposed because the steps may already have closed the
                // form before throwing.
                try { steps(dialogs, form); }
                catch (Exception ex)
                {
                    errors.Add(ex);
                    dialogs.Answer = DialogResult.OK;
                    if (!form.IsDisposed) form.Close();
                }
            };
            return dialogs;
        }

        [Fact]
        public void ExamIsTakenFromItsListMarkedAndRecorded()
        {
            // Each test makes its own account, so sheets left by other tests don't affect the
            // lists or the marks.
            string login = Accounts.New("e");
            var errors = new List<Exception>();
            var seen = new List<string>();
            string submitted = null, scoreId = null;
            bool examListedAfter = true, recordListed = false;
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(login);
                ListViewEx exams = Ui.Field<ListViewEx>(main, "listViewEx");
                Assert.True(Lists(exams, 6, "1"));
                Select(exams, "1");
                using (Answering(errors, (dialogs, form) =>
                    {
                        // FrmSubmit is the form shown after the last question; any other form
                        // reaching this callback is the exam form.
                        if (form is FrmSubmit) { submitted = Submitted(form); return; }
                        var tabs = Ui.Field<DevComponents.DotNetBar.TabControl>(form, "tabControl1");
                        Func<string> style = () => tabs.SelectedTabIndex == 0 ? ":" + Ui.Field<CheckBoxX>(form, "CKA").CheckBoxStyle : "";
                        var timer1 = Ui.Field<Timer>(form, "timer1");
                        var vlc = Ui.Field<VlcPlayer>(form, "vlc_player_");
                        // question 1 plays its audio first; the answer time runs only after it ends
                        for (int i = 0; i < 40 && !vlc.IsPlaying(); i++) Ui.Pump(100);
                        seen.Add("playing:" + vlc.IsPlaying() + ",timer:" + timer1.Enabled);
                        for (int i = 0; i < 150 && !timer1.Enabled; i++) Ui.Pump(100);
                        seen.Add("played:" + !vlc.IsPlaying() + ",timer:" + timer1.Enabled);
                        // The newest UserScoreID of this fresh account is the sheet the
                        // double-click just created.
                        scoreId = BackEnd.Scalar("select max(UserScoreID) from UserScore where UserID=" + Accounts.Id(login));
                        // Four choice questions, then three non-choice items left empty. "DB"
                        // ticks D and then B. The tab and box style are recorded before each
                        // answer.
                        foreach (string boxes in new[] { "A", "AB", "DB", "AB", "", "", "" })
                        {
                            seen.Add(tabs.SelectedTabIndex + style());
                            Answer(form, boxes);
                        }
                    }))
                {
                    Ui.Call(main, "listViewEx_DoubleClick");
                }
                // The record list is read before the main window is closed, so it must already
                // show the finished exam.
                recordListed = Lists(Ui.Field<ListViewEx>(main, "listViewEx2"), 1, "乐理基础测验");
                main.Close();
                main = Accounts.OpenMain(login);   // the lists load as the main window opens
                examListedAfter = Lists(Ui.Field<ListViewEx>(main, "listViewEx"), 6, "1");
                main.Close();
            });
            Assert.Empty(errors);
            Assert.Equal("playing:True,timer:False", seen[0]);
            Assert.Equal("played:True,timer:True", seen[1]);
            // four choice questions (27 radio, 28 check boxes), then singing, beat and drag in their tabs
            Assert.Equal(new[] { "0:RadioButton", "0:CheckBox", "0:RadioButton", "0:CheckBox", "1", "2", "3" }, seen.Skip(2));
            // radio buttons: D then B leaves B; multiple AB against AC is wrong
            Assert.Equal("A:25|AB:0|B:25|AB:25|:0|:0|:0", Answers(scoreId));
            // Marks 25 + 0 + 25 + 25 = 75, ExamState 1, and PassState 1 because the exam counts as
            // passed.
            Assert.Equal("1/75/1", Score(scoreId));
            Assert.Equal("乐理基础测验/您的得分：75分/恭喜您，本次考试通过！", submitted);
            // After the window is reopened, paper 1 is gone from the exam list once it has been
            // taken.
            Assert.False(examListedAfter);
            Assert.True(recordListed);
        }

        [Fact]
        public void PracticeChecksAnswersExplainsRedoesAndSubmits()
        {
            string login = Accounts.New("e");
            var errors = new List<Exception>();
            string submitted = null, scoreId = null, parse = null;
            bool redoCleared = false, parsePlayed = false, practiceListedAfter = false;
            string topRecord = null;
            var messages = new List<string>();
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(login);
                ListViewEx practices = Ui.Field<ListViewEx>(main, "listViewEx1");
                Assert.True(Lists(practices, 6, "2"));
                Ui.Field<SuperTabControl>(main, "superTabControl1").SelectedTabIndex = 1;   // the practice tab, as a user clicks it
                Ui.Pump(200);
                Select(practices, "2");
                // Three kinds of form reach this callback: FrmSubmit at the end, FrmParse from the
                // explanation button, and the practice form itself.
                using (Dialogs all = Answering(errors, (dialogs, form) =>
                    {
                        if (form is FrmSubmit) { submitted = Submitted(form); return; }
                        if (form is FrmParse)
                        {
                            // Up to 4 s for the explanation audio. Then the text and the image
                            // location are recorded and the explanation form is closed with
                            // buttonX3.
                            for (int i = 0; i < 40 && !Ui.Field<VlcPlayer>(form, "vlc_player_").IsPlaying(); i++) Ui.Pump(100);
                            parsePlayed = Ui.Field<VlcPlayer>(form, "vlc_player_").IsPlaying();
                            parse = Ui.Field<TextBoxX>(form, "textBoxX1").Text + "|" + Ui.Field<PictureBox>(form, "pictureBox1").ImageLocation;
                            Ui.Call(form, "buttonX3_Click");
                            return;
                        }
                        // This branch runs once, when the practice form opens, so the newest sheet
                        // of the account is this practice.
                        scoreId = BackEnd.Scalar("select max(UserScoreID) from UserScore where UserID=" + Accounts.Id(login));
                        Ui.Call(form, "BtnJX_Click");          // explanation of question 1
                        Tick(form, "B");
                        Ui.Call(form, "buttonX1_Click");       // redo: the choice is cleared
                        redoCleared = !Ui.Field<CheckBoxX>(form, "CKB").Checked;
                        Answer(form, "A");                      // right: no hint
                        // Messages are counted before the wrong answer, so only the hint it
                        // produces is collected.
                        int before = dialogs.Messages.Count;
                        Answer(form, "A");                      // AC partly: wrong, the right answer is shown
                        Ui.Pump(300);
                        messages.AddRange(dialogs.Messages.Skip(before));
                        Answer(form, "D");
                        Answer(form, "AC");
                    }))
                {
                    Ui.Call(main, "listViewEx1_DoubleClick");
                    // The total message count goes first; the test expects exactly one message in
                    // the whole run, the hint.
                    messages.Insert(0, all.Messages.Count.ToString());
                    Assert.True(scoreId != null, string.Join(";", all.Messages) + ";" + string.Join(";", errors));
                }
                // Unlike the exam, the practice is still listed after it has been submitted.
                practiceListedAfter = Lists(practices, 6, "2");
                ListViewEx records = Ui.Field<ListViewEx>(main, "listViewEx2");
                // The columns are name, mark and pass text of the newest record, e.g.
                // "乐理基础练习/75分/通过".
                topRecord = records.Items[0].SubItems[1].Text + "/" + records.Items[0].SubItems[4].Text + "/" + records.Items[0].SubItems[5].Text;
                main.Close();
            });
            Assert.Empty(errors);
            Assert.Equal("高音谱号的中心圈在第二线，确定该线为g1，因此称为G谱号。|" + Pubvaraint.ServerHttp + "//../upfile/img/p5.png", parse);
            Assert.True(parsePlayed);
            Assert.True(redoCleared);
            Assert.Equal("1", messages[0]);
            Assert.Contains("正确答案是【AC】", messages[1]);
            // Q1 A right, Q2 A against AC wrong, Q3 D right, Q4 AC right: 25 + 0 + 25 + 25 = 75.
            Assert.Equal("A:25|A:0|D:25|AC:25", Answers(scoreId));
            Assert.Equal("1/75/1", Score(scoreId));
            Assert.Equal("乐理基础练习/您的得分：75分/恭喜您，本次考试通过！", submitted);
            Assert.True(practiceListedAfter);
            Assert.Equal("乐理基础练习/75分/通过", topRecord);
        }

        /// <summary>
        /// Marking of one choice question in the exam form (paper 1) and the practice form (paper 2):
        /// question 1 is single choice A, question 2 multiple choice AC, both worth 25.
        /// </summary>
        [Theory]
        [InlineData(true, 1, "A", false, "A", 25)]      // single right
        [InlineData(true, 2, "AC", false, "AC", 25)]    // multiple right
        [InlineData(true, 2, "A", false, "A", 0)]       // multiple partly right = wrong
        [InlineData(true, 1, "", false, "", 0)]         // nothing chosen
        [InlineData(true, 1, "A", true, "A", 25)]       // time-out saves the choice and moves on
        [InlineData(false, 1, "A", false, "A", 25)]
        [InlineData(false, 2, "AC", false, "AC", 25)]
        [InlineData(false, 2, "A", false, "A", 0)]
        [InlineData(false, 1, "", false, "", 0)]
        [InlineData(false, 1, "A", true, "A", 25)]
        public void MarkingRules(bool exam, int question, string boxes, bool timeOut, string saved, int mark)
        {
            string login = Accounts.New("e");
            string paper = exam ? "1" : "2";
            int next = 0;
            // The trailing argument 1 is added only for the exam paper. The procedure returns the
            // new UserScoreID as text.
            string scoreId = BackEnd.Scalar("CreatePaperEX " + Accounts.Id(login) + "," + paper + ",0,'114.114.114.114'" + (exam ? ",1" : ""));
            Ui.Run(() =>
            {
                Accounts.LogIn(login);
                // FrmExamEX takes paper and sheet; FrmExam takes paper, sheet and two more
                // arguments, here 2 and 0.
                Form form = exam ? (Form)new FrmExamEX(int.Parse(paper), int.Parse(scoreId)) : new FrmExam(int.Parse(paper), int.Parse(scoreId), 2, 0);
                form.Show();
                using (var dialogs = new Dialogs { Answer = DialogResult.OK })
                {
                    // Question 2 is reached by answering question 1 with its right answer first.
                    if (question == 2) Answer(form, "A");
                    Tick(form, boxes);
                    if (timeOut)
                    {
                        // The time is set to one second before the limit, so the single
                        // timer1_Tick is expected to hit the limit, save the ticked boxes and move
                        // on as Next does.
                        Ui.SetField(form, "NowAnserTime", Ui.Field<int>(form, "AnserTime") - 1);
                        Ui.Call(form, "timer1_Tick");
                    }
                    else
                    {
                        Ui.Call(form, "BtnNext_Click");
                    }
                    Ui.Pump(200);
                    next = Ui.Field<int>(form, "CerQuestionNO");
                    form.Close();
                }
            });
            // Both paths must leave the form on the following question.
            Assert.Equal(question + 1, next);
            // Single fails if the question has no row or more than one.
            string row = BackEnd.Query("select UserAnswer, UserScore from UserAnswer where UserScoreID=" + scoreId + " and TestOrder=" + question).Rows.Cast<System.Data.DataRow>()
                .Select(r => r[0] + ":" + double.Parse(r[1].ToString())).Single();
            Assert.Equal(saved + ":" + mark, row);
        }

        /// <summary>The exam's singing, beat and drag items score the mark the sheet gives them (seeded 0, here 10); the beat item once all its beats are tapped.</summary>
        [Fact]
        public void SingingBeatAndDragItemsScoreTheirMark()
        {
            string login = Accounts.New("e");
            string scoreId = BackEnd.Scalar("CreatePaperEX " + Accounts.Id(login) + ",1,0,'114.114.114.114',1");
            // Items 5 to 7 (singing, beat, drag) get TestMark 10 instead of the seeded 0.
            BackEnd.Execute("update UserAnswer set TestMark=10 where UserScoreID=" + scoreId + " and TestOrder>4");
            Ui.Run(() =>
            {
                Accounts.LogIn(login);
                var form = new FrmExamEX(1, int.Parse(scoreId));
                form.Show();
                using (new Dialogs())
                {
                    for (int i = 0; i < 5; i++) Ui.Call(form, "BtnNext_Click");     // four choice questions left empty, the singing item
                    // BeatNum is read on each pass, and Space is pressed and released that many
                    // times, so every beat of the item is tapped.
                    for (int i = 0; i < Ui.Field<int>(form, "BeatNum"); i++)
                    {
                        Ui.Call(form, "FrmExamEX_KeyDown", form, new KeyEventArgs(Keys.Space));
                        Ui.Call(form, "FrmExamEX_KeyUp", form, new KeyEventArgs(Keys.Space));
                    }
                    Ui.Call(form, "BtnNext_Click");
                    Ui.Call(form, "BtnNext_Click");     // the drag item hands the sheet in
                    Ui.Pump(200);
                }
            });
            // Four empty choice answers score 0, and each of the last three items scores its 10.
            Assert.Equal(":0|:0|:0|:0|:10|:10|:10", Answers(scoreId));
        }

        /// <summary>A practice row that holds no choice question (RubricID NULL, shown as -1) clears the screen and Next passes it.</summary>
        [Fact]
        public void PracticeNextPassesARowWithoutAQuestion()
        {
            string login = Accounts.New("e");
            string scoreId = BackEnd.Scalar("CreatePaperEX " + Accounts.Id(login) + ",2,0,'114.114.114.114'");
            // Question 2 of the practice loses its RubricID.
            BackEnd.Execute("update UserAnswer set RubricID=NULL where UserScoreID=" + scoreId + " and TestOrder=2");
            string title = null;
            int next = 0;
            Ui.Run(() =>
            {
                Accounts.LogIn(login);
                var form = new FrmExam(2, int.Parse(scoreId), 2, 0);
                form.Show();
                using (new Dialogs { Answer = DialogResult.OK })
                {
                    // Answering question 1 moves to the row without a question, whose title has to
                    // be empty.
                    Answer(form, "A");
                    title = Ui.Field<LabelX>(form, "LBTitle").Text;
                    // Next on that row moves on to question 3.
                    Ui.Call(form, "BtnNext_Click");
                    next = Ui.Field<int>(form, "CerQuestionNO");
                    form.Close();
                }
            });
            Assert.Equal("", title);
            Assert.Equal(3, next);
        }

        /// <summary>Closing a practice early while the server takes no writes: the failure is shown and the practice stays open, to be closed and saved later.</summary>
        [Fact]
        public void ClosingEarlyStaysOpenWhenTheSaveFails()
        {
            string login = Accounts.New("e");
            string scoreId = BackEnd.Scalar("CreatePaperEX " + Accounts.Id(login) + ",2,0,'114.114.114.114'");
            bool stayedOpen = false;
            string message = null;
            Ui.Run(() =>
            {
                Accounts.LogIn(login);
                var form = new FrmExam(2, int.Parse(scoreId), 2, 0);
                form.Show();
                using (var dialogs = new Dialogs { Answer = DialogResult.OK })
                {
                    // The database now refuses writes, so the save on close fails. The finally
                    // block turns writes back on even if Close throws, so later steps and tests
                    // can write again.
                    BackEnd.Execute("PRAGMA query_only = 1");
                    try
                    {
                        form.Close();
                        Ui.Pump(200);
                    }
                    finally
                    {
                        BackEnd.Execute("PRAGMA query_only = 0");
                    }
                    message = dialogs.Last;
                    // Still open means neither disposed nor hidden. That second Close runs with
                    // writes back on.
                    stayedOpen = !form.IsDisposed && form.Visible;
                    if (stayedOpen) form.Close();
                }
            });
            Assert.Equal("提交试卷保存失败！", message);
            Assert.True(stayedOpen);
            // ExamState 1 afterwards shows that the later close did save the sheet.
            Assert.Equal("1", BackEnd.Scalar("select ExamState from UserScore where UserScoreID=" + scoreId));
        }

        [Fact]
        public void ClosingAnExamEarlyAsksAndSaves()
        {
            string login = Accounts.New("e");
            var errors = new List<Exception>();
            string scoreId = null;
            bool stayedOpen = false, examListedAfter = true;
            string record = null;
            var messages = new List<string>();
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(login);
                ListViewEx exams = Ui.Field<ListViewEx>(main, "listViewEx");
                Select(exams, "1");
                using (Dialogs all = Answering(errors, (dialogs, form) =>
                    {
                        scoreId = BackEnd.Scalar("select max(UserScoreID) from UserScore where UserID=" + Accounts.Id(login));
                        Answer(form, "A");
                        // Cancel declines the close confirmation, so the form stays open and
                        // ExamState stays 0. The second Close with OK then submits.
                        dialogs.Answer = DialogResult.Cancel;
                        form.Close();
                        Ui.Pump(200);
                        stayedOpen = form.Visible && BackEnd.Scalar("select ExamState from UserScore where UserScoreID=" + scoreId) == "0";
                        dialogs.Answer = DialogResult.OK;
                        form.Close();
                    }))
                {
                    Ui.Call(main, "listViewEx_DoubleClick");
                    messages.AddRange(all.Messages);
                }
                ListViewEx records = Ui.Field<ListViewEx>(main, "listViewEx2");
                record = records.Items[0].SubItems[1].Text + "/" + records.Items[0].SubItems[4].Text + "/" + records.Items[0].SubItems[5].Text;
                main.Close();
                main = Accounts.OpenMain(login);
                examListedAfter = Lists(Ui.Field<ListViewEx>(main, "listViewEx"), 6, "1");
                main.Close();
            });
            Assert.Empty(errors);
            // The unfinished-sheet confirmation appears once for each Close.
            Assert.Equal(2, messages.Count(m => m.Contains("试卷还未做完提交")));
            Assert.True(stayedOpen);
            // Only question 1 scored 25, too little to pass, so PassState is 0. The record reads
            // "25分/未通过".
            Assert.Equal("1/25/0", Score(scoreId));
            Assert.False(examListedAfter);
            Assert.Equal("乐理基础测验/25分/未通过", record);
        }

        /// <summary>CreatePaperEX answers 0 (paper 1, taken once, finished meanwhile elsewhere) or -1 (a paper without questions).</summary>
        [Theory]
        [InlineData(0, "您已经参加了此试卷的练习！")]
        [InlineData(-1, "生成答卷意外错误，请稍候再试！")]
        public void CreatePaperRefusals(int answer, string expected)
        {
            string login = Accounts.New("e");
            string paper = "1";
            if (answer == -1)
            {
                // A paper with TestCount 0 and no questions, assigned to this account through
                // PaperUser, so that CreatePaperEX returns -1 for it.
                BackEnd.Execute("insert into PaperInfo (PaperName, PaperType, ProduceWay, ShowModal, ExamTime, StartTime, EndTime, TestCount, PaperMark, PassMark, ExamAccount, RepeatExam, SeeResult)"
                    + " values ('空试卷" + login + "', 1, 1, 2, 30, DATEADD(day, -1, GETDATE()), DATEADD(year, 1, GETDATE()), 0, 100, 60, 2, 1, 1)");
                paper = BackEnd.Scalar("select PaperID from PaperInfo where PaperName='空试卷" + login + "'");
                BackEnd.Execute("insert into PaperUser (PaperID, UserType, UserID) values (" + paper + ", 0, " + Accounts.Id(login) + ")");
            }
            string message = null;
            int sheets = -1;
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(login);
                ListViewEx exams = Ui.Field<ListViewEx>(main, "listViewEx");
                Select(exams, paper);
                if (answer == 0)
                {
                    // The sheet is made and marked finished after the main window has loaded its
                    // list. The paper stays listed, but the double-click gets 0 from the
                    // procedure.
                    string id = BackEnd.Scalar("CreatePaperEX " + Accounts.Id(login) + ",1,0,'114.114.114.114',1");
                    BackEnd.Execute("update UserScore set ExamState=1 where UserScoreID=" + id);
                }
                using (var dialogs = new Dialogs())
                {
                    Ui.Call(main, "listViewEx_DoubleClick");
                    message = dialogs.Last;
                }
                // In both cases no exam form may be left open.
                sheets = Application.OpenForms.OfType<FrmExamEX>().Count();
                main.Close();
            });
            Assert.Equal(expected, message);
            Assert.Equal(0, sheets);
        }

        /// <summary>An account that expires after login: the practice double-click says so, closes the main window and makes no answer sheet.</summary>
        [Fact]
        public void ExpiredAccountStartsNoPractice()
        {
            string login = Accounts.New("e");
            string message = null;
            bool closed = false;
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(login);
                Ui.Field<SuperTabControl>(main, "superTabControl1").SelectedTabIndex = 1;
                Ui.Pump(200);
                Select(Ui.Field<ListViewEx>(main, "listViewEx1"), "2");
                // Expiry is set after the main window has opened, so the login works and only the
                // double-click sees the expired account.
                BackEnd.Execute("update UserInfo set AfterDay=DATEADD(day, -1, GETDATE()) where LoginID='" + login + "'");
                using (var dialogs = new Dialogs())
                {
                    Ui.Call(main, "listViewEx1_DoubleClick");
                    message = dialogs.Last;
                }
                closed = main.IsDisposed;
            });
            Assert.Contains("已过期或未购买", message);
            Assert.True(closed);
            // The refusal must happen before any answer sheet is created for the account.
            Assert.Equal("0", BackEnd.Scalar("select count(*) from UserScore where UserID=" + Accounts.Id(login)));
        }
    }
}
