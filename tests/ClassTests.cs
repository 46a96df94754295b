/*
 * Exercises the class features of the main window from the UI side. Every test first makes its
 * accounts in the back end with Accounts.New or Accounts.NewClass, and some also add papers
 * through FinishedPaper. It then opens Frmmain for one account inside Ui.Run and presses buttons
 * by calling their click handlers, while Dialogs fills in or records the dialogs these raise.
 * Results are checked on both sides: button visibility, list rows and Pubvaraint values in the
 * window, and class, ClassUser and UserScore rows queried through BackEnd. The answer-sheet tests
 * also watch the URLs that Browser records.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class ClassTests
    {
        /// <summary>A paid account of the test's own, so that no test depends on another's leftovers.</summary>
        /// <summary>A paper the student has finished (CreatePaperEX, then marked finished), started daysAgo days ago.</summary>
        private static string FinishedPaper(string student, int daysAgo, int examState = 1)
        {
            // The paper comes from CreatePaperEX for the student's user id, and its row is then
            // patched directly. StartTime and EndTime both move daysAgo days back, and ExamState
            // takes examState. This way one call can place a paper outside a date range: with
            // daysAgo 2, a range ending 3 days ago misses it. It can also make an unfinished paper
            // (examState 0) that the score query must skip. PassState=1 is why the score list
            // shows 通过.
            string id = BackEnd.Scalar("CreatePaperEX " + Accounts.Id(student) + ",2,0,'127.0.0.1'");
            BackEnd.Execute("update UserScore set ExamState=" + examState + ", StartTime=DATEADD(day, -" + daysAgo + ", GETDATE()), EndTime=DATEADD(day, -" + daysAgo
                + ", GETDATE()), TotalMark=80, PassState=1 where UserScoreID=" + id);
            return id;
        }

        /// <summary>Answers FrmAddClass / FrmAddClassUser: types the name and presses the first button.</summary>
        private static Dialogs Answering(string name)
        {
            // Fills textBoxX1 and presses buttonX1 of the dialog Dialogs hands over. When the
            // click leaves DialogResult other than OK, as on a refusal, the form is closed here so
            // that the dialog still ends.
            return new Dialogs(form =>
            {
                Ui.Field<TextBoxX>(form, "textBoxX1").Text = name;
                Ui.Call(form, "buttonX1_Click");
                if (form.DialogResult != DialogResult.OK) form.Close();
            });
        }

        private static bool Shown(Frmmain main, string button)
        {
            Control c = Ui.Field<Control>(main, button);
            // Reads the private field is_visible by reflection instead of Control.Visible, because
            // Visible also reports false while a parent, such as a tab that is not selected, is
            // not shown. If the runtime's Control has no such field, GetField returns null and the
            // test fails with an exception.
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        }

        private static string Column(ListView list, int sub)
        {
            var sb = new StringBuilder();
            // Appends '|' after every item, so two rows "a" and "b" give "a|b|" and an empty list
            // gives "". Comparing with "x|" therefore asserts exactly one row.
            foreach (ListViewItem li in list.Items) sb.Append(li.SubItems[sub].Text).Append('|');
            return sb.ToString();
        }

        /// <summary>Goes to the tab 我的班级 and there to 班级成员 (0) or 班级成绩 (1), as a user clicks them.</summary>
        private static void Open(Frmmain main, int inner)
        {
            // The outer tab is selected before the inner one, then Ui.Pump(200) is called so that
            // what the selection sets off can run before the caller goes on.
            Ui.Field<DevComponents.DotNetBar.TabControl>(main, "TabMain").SelectedTabIndex = 2;
            Ui.Field<DevComponents.DotNetBar.SuperTabControl>(main, "superTabControl3").SelectedTabIndex = inner;
            Ui.Pump(200);
        }

        private static void Select(ListView list, int sub, string text)
        {
            // Assigning Selected on every item clears the earlier selection, so only rows whose
            // column matches stay selected. When no row matches, none is selected.
            foreach (ListViewItem li in list.Items) li.Selected = li.SubItems[sub].Text == text;
        }

        [Fact]
        public void TeacherCreatesClass()
        {
            string teacher = Accounts.New("t");
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(teacher);
                // Before the class exists, the teacher sees create and join but not add-user or
                // exit. After creation these checks are reversed.
                Assert.True(Shown(main, "BtnCreateClass") && Shown(main, "BtnInClass"));
                Assert.False(Shown(main, "BtnAddUser") || Shown(main, "BtnExitClass"));
                using (var dialogs = new Dialogs())
                {
                    Ui.Call(main, "BtnCreateClass_Click");
                    Assert.Contains("创建班级成功", dialogs.Last);
                }
                // Creating a class must leave the teacher in ClassUser with AdminFlag 1 and must
                // also set Pubvaraint.ClassID and ClassTeachFlag in the running client.
                string classId = BackEnd.Scalar("select ClassID from class where AdminUserID=" + Accounts.Id(teacher));
                Assert.Equal("1", BackEnd.Scalar("select AdminFlag from ClassUser where ClassID=" + classId + " and UserID=" + Accounts.Id(teacher)));
                Assert.Equal(classId, Pubvaraint.ClassID);
                Assert.Equal("1", Pubvaraint.ClassTeachFlag);
                Assert.True(Shown(main, "BtnAddUser") && Shown(main, "BtnDelUser"));
                Assert.False(Shown(main, "BtnCreateClass") || Shown(main, "BtnInClass"));
                // Exactly one member row whose column 1 reads 老师, namely the teacher.
                Assert.Equal("老师|", Column(Ui.Field<ListViewEx>(main, "listViewEx4"), 1));
                main.Close();
            });
        }

        [Fact]
        public void TeacherAddsStudentByNameAndRemovesIt()
        {
            string student;
            string teacher = Accounts.NewClass(out student);
            // NewClass puts the student in the class, so that row is deleted first to let
            // BtnAddUser add the student again.
            BackEnd.Execute("delete from ClassUser where UserID=" + Accounts.Id(student));
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(teacher);
                var members = Ui.Field<ListViewEx>(main, "listViewEx4");
                using (var dialogs = Answering(student))
                {
                    Ui.Call(main, "BtnAddUser_Click");
                    Assert.Contains("成功加入班级", dialogs.Last);
                }
                // The added student's row carries AdminFlag 0 and the client's current ClassID,
                // and the list grows to two rows: teacher and student.
                Assert.Equal(Pubvaraint.ClassID, BackEnd.Scalar("select ClassID from ClassUser where AdminFlag=0 and UserID=" + Accounts.Id(student)));
                Assert.Contains(student + "|", Column(members, 2));
                Assert.Equal(2, members.Items.Count);

                Open(main, 0);
                using (var dialogs = new Dialogs())
                {
                    // The teacher is selected first to check the refusal, then the student. The
                    // outcome must be that only the student's ClassUser row goes.
                    Select(members, 2, teacher);
                    Ui.Call(main, "BtnDelUser_Click");
                    Assert.Contains("老师不能删除", dialogs.Last);
                    Select(members, 2, student);
                    Ui.Call(main, "BtnDelUser_Click");
                    Assert.Contains("成功删除", dialogs.Last);
                }
                Assert.Null(BackEnd.Scalar("select ClassID from ClassUser where UserID=" + Accounts.Id(student)));
                Assert.NotNull(BackEnd.Scalar("select ClassID from ClassUser where UserID=" + Accounts.Id(teacher)));
                Assert.Equal(teacher + "|", Column(members, 2));
                // Deleting a member must not change the client's current class.
                Assert.Equal(BackEnd.Scalar("select ClassID from class where AdminUserID=" + Accounts.Id(teacher)), Pubvaraint.ClassID);
                main.Close();
            });
        }

        [Fact]
        public void StudentJoinsByTeacherNameAndLeaves()
        {
            string other;
            // The second account NewClass returns is not used here. A separate new student joins
            // by the teacher's name.
            string teacher = Accounts.NewClass(out other);
            string student = Accounts.New("s");
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(student);
                Assert.True(Shown(main, "BtnInClass"));
                Assert.False(Shown(main, "BtnExitClass"));
                using (var dialogs = Answering(teacher))
                {
                    Ui.Call(main, "BtnInClass_Click");
                    Assert.Contains("成功加入该老师的班级", dialogs.Last);
                }
                string classId = BackEnd.Scalar("select ClassID from class where AdminUserID=" + Accounts.Id(teacher));
                Assert.Equal("0", BackEnd.Scalar("select AdminFlag from ClassUser where ClassID=" + classId + " and UserID=" + Accounts.Id(student)));
                Assert.Equal(classId, Pubvaraint.ClassID);
                Assert.True(Shown(main, "BtnExitClass"));
                Assert.False(Shown(main, "BtnInClass") || Shown(main, "BtnAddUser"));
                Assert.Contains(student + "|", Column(Ui.Field<ListViewEx>(main, "listViewEx4"), 2));

                using (var dialogs = new Dialogs())
                {
                    Ui.Call(main, "BtnExitClass_Click");
                    Assert.Contains("退出了该班级", dialogs.Last);
                }
                Assert.Null(BackEnd.Scalar("select ClassID from ClassUser where UserID=" + Accounts.Id(student)));
                // After leaving, Pubvaraint.ClassID is "-1", the member list is empty, and the
                // join button is back.
                Assert.Equal("-1", Pubvaraint.ClassID);
                Assert.True(Shown(main, "BtnInClass"));
                Assert.False(Shown(main, "BtnExitClass"));
                Assert.Equal(0, Ui.Field<ListViewEx>(main, "listViewEx4").Items.Count);
                main.Close();
            });
        }

        /// <summary>A member whose class row is gone (a deleted class) still gets the main window.</summary>
        [Fact]
        public void MemberOfDeletedClassOpensMainWindow()
        {
            string student;
            string teacher = Accounts.NewClass(out student);
            // Only the class row is deleted, so the student's ClassUser row still points at a
            // class that no longer exists. The main window must still open and offer the exit
            // button.
            BackEnd.Execute("delete from class where AdminUserID=" + Accounts.Id(teacher));
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(student);
                Assert.True(Shown(main, "BtnExitClass"));
                main.Close();
            });
        }

        [Fact]
        public void TeacherSeesClassScoreAndOpensAnswerSheet()
        {
            string student;
            string teacher = Accounts.NewClass(out student);
            string scoreId = FinishedPaper(student, 0);
            Browser.Install();
            // The result of this call is dropped. The later Assert.Single expects exactly one URL,
            // the one opened by the double-click.
            Browser.Opened();
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(teacher);
                var scores = Ui.Field<ListViewEx>(main, "listViewEx14");
                // buttonX3 runs the class score query for the name in TxtUser. The row's columns
                // are then read by index: 1 login, 2 paper name, 6 pass state, 7 UserScoreID.
                Ui.Field<TextBoxX>(main, "TxtUser").Text = student;
                Ui.Call(main, "buttonX3_Click");
                Assert.Equal(1, scores.Items.Count);
                ListViewItem row = scores.Items[0];
                Assert.Equal(student, row.SubItems[1].Text);
                Assert.Equal(BackEnd.Scalar("select PaperName from PaperInfo where PaperID=2"), row.SubItems[2].Text);
                Assert.Equal("通过", row.SubItems[6].Text);
                Assert.Equal(scoreId, row.SubItems[7].Text);
                Open(main, 1);
                row.Selected = true;
                Ui.Call(main, "listViewEx14_DoubleClick");
                main.Close();
            });
            string[] opened = new string[0];
            var sw = Stopwatch.StartNew();
            // The browser open is polled every 100 ms for up to 10 seconds, so a URL that is
            // recorded after Ui.Run returns is still caught.
            while (opened.Length == 0 && sw.ElapsedMilliseconds < 10000) { System.Threading.Thread.Sleep(100); opened = Browser.Opened(); }
            string url = Assert.Single(opened);
            Assert.Contains("UserScoreID=" + scoreId, url);
            // The page text checked here, a 答题详情 heading, is produced by WebServer.ShowAnswer.
            // That page answers 403 unless the URL's LoginID and SessionCode match a UserSession
            // row, and WebClient throws on 403, so the content checks also prove the session check
            // passed.
            string page = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url);
            Assert.Contains(student, page);
            Assert.Contains("答题详情", page);
        }

        /// <summary>The class score query lists only finished papers of the class's members that match the name and dates.</summary>
        [Theory]
        [InlineData("match", 1)]
        [InlineData("other name", 0)]
        [InlineData("range ending today", 1)]
        [InlineData("range before the paper", 0)]
        [InlineData("unfinished", 0)]
        [InlineData("not in the class", 0)]
        public void ClassScoreQueryRules(string kind, int expected)
        {
            string student;
            string teacher = Accounts.NewClass(out student);
            // For the two range cases the paper is 2 days old. "range ending today" searches from
            // 3 days ago to now and finds it. "range before the paper" searches from 6 to 3 days
            // ago and misses it. For "unfinished", ExamState is 0.
            FinishedPaper(student, kind.StartsWith("range") ? 2 : 0, kind == "unfinished" ? 0 : 1);
            if (kind == "not in the class")
            {
                BackEnd.Execute("delete from ClassUser where UserID=" + Accounts.Id(student));
            }
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(teacher);
                // Dropping the first character of the name means a match is expected on part of
                // the login. The "zz" prefix gives a name that no account has.
                Ui.Field<TextBoxX>(main, "TxtUser").Text = kind == "other name" ? "zz" + student : student.Substring(1);
                if (kind.StartsWith("range"))
                {
                    Ui.Field<Control>(main, "dtBegin").Text = DateTime.Now.AddDays(kind == "range ending today" ? -3 : -6).ToString();
                    Ui.Field<Control>(main, "dtEnd").Text = DateTime.Now.AddDays(kind == "range ending today" ? 0 : -3).ToString();
                }
                Ui.Call(main, "buttonX3_Click");
                Assert.Equal(expected, Ui.Field<ListViewEx>(main, "listViewEx14").Items.Count);
                main.Close();
            });
        }

        /// <summary>Joining by the teacher's name is refused for an empty name, an unknown account and a teacher without a class.</summary>
        [Theory]
        [InlineData("", "请输入老师的登录帐号")]
        [InlineData("nosuchteacher", "该老师帐号不存在")]
        [InlineData("{no class}", "还没有创建班级")]
        public void JoinRefusals(string name, string expected)
        {
            string student = Accounts.New("s");
            // The placeholder is replaced by a fresh teacher account that has not created a class.
            if (name == "{no class}") name = Accounts.New("t");
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(student);
                using (var dialogs = Answering(name))
                {
                    Ui.Call(main, "BtnInClass_Click");
                    Assert.Contains(expected, dialogs.Last);
                }
                Assert.True(Shown(main, "BtnInClass"));
                main.Close();
            });
            // No refusal may leave the student with a ClassUser row.
            Assert.Null(BackEnd.Scalar("select ClassID from ClassUser where UserID=" + Accounts.Id(student)));
        }

        /// <summary>Adding a student is refused for an empty name, an unknown account and a student already in a class.</summary>
        [Theory]
        [InlineData("", "请输入学生的登录帐号")]
        [InlineData("nosuchstudent", "该学生帐号不存在")]
        [InlineData("student1", "已经加入了班级")]
        public void AddStudentRefusals(string name, string expected)
        {
            string student;
            string teacher = Accounts.NewClass(out student);
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(teacher);
                using (var dialogs = Answering(name))
                {
                    Ui.Call(main, "BtnAddUser_Click");
                    Assert.Contains(expected, dialogs.Last);
                }
                // Each refusal must leave the class with its two members, both in the list and in
                // ClassUser.
                Assert.Equal(2, Ui.Field<ListViewEx>(main, "listViewEx4").Items.Count);
                main.Close();
            });
            Assert.Equal("2", BackEnd.Scalar("select count(*) from ClassUser where ClassID=" + BackEnd.Scalar("select ClassID from class where AdminUserID=" + Accounts.Id(teacher))));
            // The account named student1 is expected to keep its place as user 3 in class 1, which
            // is the class whose membership triggers the 已经加入了班级 refusal.
            Assert.Equal("1", BackEnd.Scalar("select ClassID from ClassUser where UserID=3"));
        }

        [Fact]
        public void StudentIsRefusedTheAnswerSheet()
        {
            string student;
            Accounts.NewClass(out student);
            FinishedPaper(student, 0);
            Browser.Install();
            Browser.Opened();
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(student);
                var scores = Ui.Field<ListViewEx>(main, "listViewEx14");
                // A student's own finished paper is listed, but opening its answer sheet is
                // refused with a dialog.
                Assert.Equal(1, scores.Items.Count);
                Open(main, 1);
                scores.Items[0].Selected = true;
                using (var dialogs = new Dialogs())
                {
                    Ui.Call(main, "listViewEx14_DoubleClick");
                    Assert.Contains("非老师用户不能查看答卷", dialogs.Last);
                }
                main.Close();
            });
            // The one-second wait gives a browser open that might come late the time to be
            // recorded before the list is checked for emptiness.
            System.Threading.Thread.Sleep(1000);
            Assert.Empty(Browser.Opened());
        }
    }
}
