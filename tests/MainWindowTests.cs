/*
 * Tests the main window by logging in through Accounts.OpenMain and handing the shown Frmmain to
 * each test body. The window is closed afterwards even if an assertion fails. Helpers reach
 * private controls by field name through Ui.Field and compare list columns with SQL results from
 * BackEnd. Browser records the URLs the program asks to open, and TakeOpened drains that record.
 * Playback tests poll the VLC player's state, and its media length through reflection, while
 * pumping messages so timers and end-of-track handling can run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class MainWindowTests
    {
        /// <summary>Logs in through FrmLogin as the program does, then builds and shows Frmmain.</summary>
        private static void WithMain(string login, Action<Frmmain> body)
        {
            Ui.Run(() =>
            {
                var main = Accounts.OpenMain(login);
                try
                {
                    // Lets messages queued while the window loads run before the body asserts on
                    // list contents.
                    Ui.Pump(100);
                    body(main);
                }
                finally
                {
                    // The same handler StopStopsPlayback uses to halt playback and disable timer1
                    // runs before Close, so no track or timer carries over into the next test,
                    // even after a failed assertion.
                    Ui.Call(main, "buttonX2_Click_2");
                    main.Close();
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Returns the text of sub-item col for every row in display order; a row with fewer
        /// sub-items makes SubItems[col] throw.
        /// </summary>
        private static List<string> Column(Frmmain f, string list, int col)
        {
            return Ui.Field<ListViewEx>(f, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[col].Text).ToList();
        }

        /// <summary>
        /// Takes only the first column of each row as text; a DBNull becomes an empty string.
        /// </summary>
        private static List<string> Rows(string sql)
        {
            return BackEnd.Query(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }

        /// <summary>Brings a tab forward as a user would (rows of a list on a hidden tab cannot be selected).</summary>
        private static void ShowTab(Frmmain f, int main, string inner, int index)
        {
            // The outer page is chosen first because the inner SuperTabControl sits on it.
            Ui.Field<DevComponents.DotNetBar.TabControl>(f, "TabMain").SelectedTabIndex = main;
            Ui.Field<SuperTabControl>(f, inner).SelectedTabIndex = index;
            Ui.Pump(100);
        }

        private static void Select(Frmmain f, string list, int col, string value)
        {
            // First throws if no row holds the value, which fails the test at the point of
            // selection rather than later.
            ListViewItem item = Ui.Field<ListViewEx>(f, list).Items.Cast<ListViewItem>().First(i => i.SubItems[col].Text == value);
            item.Selected = true;
        }

        /// <summary>The URLs opened so far, waiting up to 10 s for the expected number (at least 0.5 s).</summary>
        private static string[] TakeOpened(int expected = 0)
        {
            // Calling this with no argument before an action discards earlier URLs, so the next
            // call sees only what that action opened. The loop always runs at least 0.5 s and
            // gives up at 10 s. For example, with expected 1 and a URL arriving at 200 ms, it
            // still collects until 500 ms, so any extra opens are also returned and caught by the
            // equality checks.
            Browser.Install();
            var opened = new List<string>();
            var sw = Stopwatch.StartNew();
            while ((opened.Count < expected || sw.ElapsedMilliseconds < 500) && sw.ElapsedMilliseconds < 10000)
            {
                Ui.Pump(100);
                opened.AddRange(Browser.Opened());
            }
            return opened.ToArray();
        }

        private static string Fetch(string url)
        {
            // UTF-8 is set so Chinese text in the served page compares correctly in
            // Assert.Contains.
            using (var wc = new WebClient { Encoding = Encoding.UTF8 }) return wc.DownloadString(url);
        }

        private static bool WaitUntil(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) Ui.Pump(100);
            // done is checked once more after the loop, so the result reflects the final state
            // even when the time ran out.
            return done();
        }

        private static bool Playing(Frmmain f) { return Ui.Field<VlcPlayer>(f, "vlc_player_").IsPlaying(); }

        /// <summary>
        /// Calls the libvlc length function through reflection on the internal LibVlc type, passing
        /// the player handle held in player_. The tests wait for a value above 0 before treating
        /// the media as loaded.
        /// </summary>
        private static long LengthMs(Frmmain f)
        {
            VlcPlayer vlc = Ui.Field<VlcPlayer>(f, "vlc_player_");
            IntPtr player = Ui.Field<IntPtr>(vlc, "player_");
            MethodInfo m = typeof(VlcPlayer).Assembly.GetType("VIP音基.LibVlc").GetMethod("libvlc_media_player_get_length");
            return (long)m.Invoke(null, new object[] { player });
        }

        [Fact]
        public void StudentSeesSeedRowsInEveryList()
        {
            WithMain("student1", f =>
            {
                Assert.Contains("student1", ((LabelItem)Ui.Field<LabelItem>(f, "LBUser")).Text);
                // The test paper is listed only while user 3 has not finished it, so the
                // expectation follows the database instead of assuming the seed state.
                bool examDone = BackEnd.Scalar("select count(*) from UserScore where UserID=3 and PaperID=1 and ExamState=1") != "0";
                Assert.Equal(!examDone, Column(f, "listViewEx", 1).Contains("乐理基础测验"));
                Assert.Equal(new[] { "乐理基础练习", "视唱专项练习", "模唱专项练习", "小节线拖拽专项练习", "敲击节拍题专项练习", "节拍排序拖拽专项练习" }, Column(f, "listViewEx1", 1));
                // Single fails if the record with ID 1 in column 6 is missing or shown twice.
                ListViewItem record = Ui.Field<ListViewEx>(f, "listViewEx2").Items.Cast<ListViewItem>().Single(i => i.SubItems[6].Text == "1");
                Assert.Equal(new[] { "乐理基础练习", "75分", "通过" }, new[] { record.SubItems[1].Text, record.SubItems[4].Text, record.SubItems[5].Text });
                Assert.Equal(new[] { "音基一班练习安排", "视唱练耳学习方法分享", "音基考级报名通知" }, Column(f, "listViewEx3", 1));
                Assert.Equal(new[] { "http://127.0.0.1:18080/upfile/news/3.html", "3" }, new[] { Column(f, "listViewEx3", 5)[0], Column(f, "listViewEx3", 6)[0] });
                // Column 9 holds the recording ID; both seed recordings must be present, and rows
                // added by other tests are allowed.
                Assert.Subset(new HashSet<string>(Column(f, "listViewEx6", 9)), new HashSet<string> { "1", "2" });
                ListViewItem marked = Ui.Field<ListViewEx>(f, "listViewEx6").Items.Cast<ListViewItem>().Single(i => i.SubItems[9].Text == "2");
                Assert.Equal(new[] { "视唱", "teacher1", "良好" }, new[] { marked.SubItems[2].Text, marked.SubItems[4].Text, marked.SubItems[6].Text });
                Assert.Equal(new[] { "听力一：C大调音阶", "听力二：音程听辨", "听力三：和弦听辨" }, Column(f, "listViewEx8", 1));
                // A student must not see the marking tab, while the teacher test expects the
                // opposite.
                Assert.False(Ui.Field<SuperTabItem>(f, "AudioSignTab").Visible);
                Assert.True(Ui.Field<TabItem>(f, "tabItem2").Visible);
            });
        }

        [Fact]
        public void TeacherSeesRecordingsToMarkAndOwnLists()
        {
            WithMain("teacher1", f =>
            {
                Assert.True(Ui.Field<SuperTabItem>(f, "AudioSignTab").Visible);
                // In the teacher's list the recording ID is in column 10 rather than column 9.
                ListViewItem toMark = Ui.Field<ListViewEx>(f, "listViewEx5").Items.Cast<ListViewItem>().Single(i => i.SubItems[10].Text == "1");
                Assert.Equal(new[] { "student1", "视唱二：G大调四小节", "视唱" }, new[] { toMark.SubItems[1].Text, toMark.SubItems[2].Text, toMark.SubItems[3].Text });
                Assert.Contains("2", Column(f, "listViewEx5", 10));
                Assert.Equal(new[] { "视唱练耳学习方法分享", "音基考级报名通知" }, Column(f, "listViewEx3", 1));
                // Compared as ordered lists, so the window must show the teacher's visible results
                // newest first, the same order as the query.
                Assert.Equal(Rows("select UserScoreID from UserScore a join PaperInfo b on a.PaperID=b.PaperID where a.UserID=1 and a.ExamState=1 and b.SeeResult=1 order by UserScoreID desc"), Column(f, "listViewEx2", 6));
                Assert.Equal(3, Column(f, "listViewEx8", 1).Count);
                Assert.Contains("乐理基础练习", Column(f, "listViewEx1", 1));
            });
        }

        /// <summary>The filter combos, chosen by their text, narrow the lists to the rows the database holds for that state.</summary>
        [Theory]
        [InlineData("student1", "buttonX1", "comboBoxEx1", "未批改", "SignFlag=0", "1", "2")]
        [InlineData("student1", "buttonX1", "comboBoxEx2", "已反馈", "FBackFlag=1", "2", "1")]
        [InlineData("student1", "buttonX1", "comboBoxEx3", "模唱", "MCSCFlag=1", null, "1")]
        [InlineData("teacher1", "buttonX4", "comboBoxEx6", "优秀/良好", "SignFlag=2", "2", "1")]
        [InlineData("teacher1", "buttonX4", "comboBoxEx5", "未反馈", "FBackFlag=0", "1", "2")]
        [InlineData("teacher1", "buttonX4", "comboBoxEx4", "视唱", "MCSCFlag=2", "1", null)]
        public void FilterButtonsNarrowRecordingLists(string login, string button, string combo, string choice, string condition, string seedIn, string seedOut)
        {
            // Students filter their own recordings (UserID 3, ID in column 9) and teachers filter
            // those assigned to them for marking (SignUserID 1, ID in column 10).
            bool student = login == "student1";
            string list = student ? "listViewEx6" : "listViewEx5";
            int idCol = student ? 9 : 10;
            string owner = student ? "UserID=3" : "SignUserID=1";
            WithMain(login, f =>
            {
                ComboBoxEx box = Ui.Field<ComboBoxEx>(f, combo);
                // The combo item is found by its text; IndexOf gives -1 when absent, and the next
                // assertion also rejects index 0, the unfiltered choice.
                box.SelectedIndex = box.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(choice);
                Assert.True(box.SelectedIndex > 0, choice);
                Ui.Call(f, button + "_Click");
                List<string> shown = Column(f, list, idCol);
                // Both sides are sorted numerically because only membership matters here, not
                // display order. For example, the teacher's choice with MCSCFlag=2 must show
                // exactly the AudioIDs the view returns for that condition.
                Assert.Equal(Rows("select AudioID from VUserAudio where " + owner + " and " + condition + " order by AudioID").OrderBy(x => int.Parse(x)), shown.OrderBy(x => int.Parse(x)));
                if (seedIn != null) Assert.Contains(seedIn, shown);
                if (seedOut != null) Assert.DoesNotContain(seedOut, shown);
                // Going back to index 0 and clicking again must bring both seed rows back, so a
                // filter does not stick.
                box.SelectedIndex = 0;
                Ui.Call(f, button + "_Click");
                Assert.Subset(new HashSet<string>(Column(f, list, idCol)), new HashSet<string> { "1", "2" });
            });
        }

        [Fact]
        public void NewsRowOpensItsPage()
        {
            WithMain("student1", f =>
            {
                TakeOpened();
                ShowTab(f, 3, "superTabControl4", 0);
                // Column 6 holds the news ID, so this picks the news item with ID 1.
                Select(f, "listViewEx3", 6, "1");
                Ui.Call(f, "listViewEx3_DoubleClick");
                string[] opened = TakeOpened(1);
                Assert.Equal(new[] { "http://127.0.0.1:18080/upfile/news/1.html" }, opened);
                // Fetching the opened page checks that the URL leads to the matching notice, not
                // just that some URL was opened.
                Assert.Contains("音基考级报名通知", Fetch(opened[0]));
            });
        }

        [Fact]
        public void TestRecordOpensAnswerSheetWithSessionCode()
        {
            WithMain("student1", f =>
            {
                TakeOpened();
                ShowTab(f, 0, "superTabControl1", 2);
                Select(f, "listViewEx2", 6, "1");
                Ui.Call(f, "listViewEx2_DoubleClick");
                string[] opened = TakeOpened(1);
                Assert.Single(opened);
                // Opening the answer sheet writes a ten-digit session code, and the URL must end
                // with that same code.
                string code = BackEnd.Scalar("select SessionCode from UserSession where UserID='student1'");
                Assert.Matches("^[0-9]{10}$", code);
                Assert.StartsWith("http://127.0.0.1:18080/PersonInfo/ShowAnswer.aspx?UserID=3&LoginID=student1&UserScoreID=1&", opened[0]);
                Assert.EndsWith("&SessionCode=" + code, opened[0]);
                string page = Fetch(opened[0]);
                Assert.Contains("答卷：乐理基础练习", page);
                Assert.Contains("答题详情", page);
            });
        }

        [Fact]
        public void TrialDepartmentIsRefusedTheAnswerSheet()
        {
            // The trial user and its finished score are created only when absent, so reruns
            // against the same database do not insert duplicates.
            if (BackEnd.Scalar("select count(*) from UserInfo where LoginID='trial_h5'") == "0")
            {
                BackEnd.Execute("INSERT INTO UserInfo (LoginID, UserName, UserPwd, UserSex, ForWardDay, AfterDay, DeptID, Telephone, UserType, UserState, CreateUserID, MP3Flag, RegTelno, AudioTeachFlag, OpenLessonFlag, LessonFlag) "
                    + "VALUES ('trial_h5', '试用同学', '123456', '男', GETDATE(), DATEADD(year, 1, GETDATE()), 11, '13800000055', 1, 1, 2, 0, '13800000055', 0, 0, 0)");
                string id = BackEnd.Scalar("select UserID from UserInfo where LoginID='trial_h5'");
                BackEnd.Execute("INSERT INTO UserScore (UserID, PaperID, StartTime, EndTime, ExamState, JudgeState, JudgeUserID, ImpScore, SubScore, TotalMark, PassState, LoginIP, RemTime) "
                    + "VALUES (" + id + ", 2, GETDATE(), GETDATE(), 1, 1, 2, 50, 0, 50, 0, '114.114.114.114', 1800)");
            }
            WithMain("trial_h5", f =>
            {
                TakeOpened();
                Assert.Equal("11", Pubvaraint.DeptID);
                ShowTab(f, 0, "superTabControl1", 2);
                using (var dialogs = new Dialogs())
                {
                    // Row 0 is the trial user's only answer record, the one inserted above.
                    Ui.Field<ListViewEx>(f, "listViewEx2").Items[0].Selected = true;
                    Ui.Call(f, "listViewEx2_DoubleClick");
                    Assert.Contains("试用帐号不能查看错题回顾", dialogs.Last);
                }
                Assert.Empty(TakeOpened());
                // ISNULL maps a missing code to an empty string, so this checks that no session
                // code was written for the refused request.
                Assert.Equal("", BackEnd.Scalar("select ISNULL(SessionCode,'') from UserSession where UserID='trial_h5'"));
            });
        }

        [Fact]
        public void ContactLinksOpenTheirPages()
        {
            WithMain("student1", f =>
            {
                TakeOpened();
                // OnClick is protected on Control, so it is invoked through reflection to raise
                // each label's Click as a user click would.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                onClick.Invoke(Ui.Field<Label>(f, "label7"), new object[] { EventArgs.Empty });
                onClick.Invoke(Ui.Field<Label>(f, "label8"), new object[] { EventArgs.Empty });
                // Each link starts its own xdg-open, so they may finish in either order.
                Assert.Equal(new[] { "http://wpa.qq.com/msgrd?v=3&uin=10000001&site=qq&menu=yes", "http://wpa.qq.com/msgrd?v=3&uin=10000002&site=qq&menu=yes" }, TakeOpened(2).OrderBy(u => u));
            });
        }

        [Fact]
        public void DoubleClickPlaysListeningRow()
        {
            WithMain("student1", f =>
            {
                Ui.Field<SuperTabControl>(f, "superTabControl1").SelectedTabIndex = 4;
                ListViewEx list = Ui.Field<ListViewEx>(f, "listViewEx8");
                list.Items[1].Selected = true;
                Ui.Call(f, "listViewEx8_DoubleClick");
                // Double-clicking marks the row as checked besides starting it.
                Assert.True(list.Items[1].Checked);
                Assert.Equal("当前播放曲目:听力二：音程听辨", Ui.Field<LabelX>(f, "labelX18").Text);
                // Length is read only after playback starts because it stays at 0 or below until
                // the media is loaded.
                Assert.True(WaitUntil(() => Playing(f) && LengthMs(f) > 0, 5000), "playback did not start");
                // A range rather than an exact value, because the reported length of the listening
                // track can vary slightly.
                Assert.InRange(LengthMs(f), 3500, 6500);
                Assert.True(WaitUntil(() => !Playing(f), 10000), "playback did not end");
            });
        }

        [Fact]
        public void SelectAllChecksEveryRow()
        {
            WithMain("student1", f =>
            {
                ListViewEx list = Ui.Field<ListViewEx>(f, "listViewEx8");
                CheckBoxX all = Ui.Field<CheckBoxX>(f, "checkBoxX2");
                // Changing Checked runs the box's handler, which sets every row to match it.
                all.Checked = true;
                Assert.True(list.Items.Cast<ListViewItem>().All(i => i.Checked));
                all.Checked = false;
                Assert.True(list.Items.Cast<ListViewItem>().All(i => !i.Checked));
            });
        }

        [Fact]
        public void PlayAsksForACheckedRowFirst()
        {
            WithMain("student1", f =>
            {
                using (var dialogs = new Dialogs())
                {
                    Ui.Call(f, "buttonX5_Click");
                    Assert.Equal("您好，请选择需要播放的曲目！", dialogs.Last);
                }
                Assert.False(Playing(f));
                // An index of -1 means no row was started.
                Assert.Equal(-1, Ui.Field<int>(f, "CurPlayIndex"));
            });
        }

        /// <summary>Play goes through the checked rows in order as each one ends; with loop on it starts again at the first.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PlayGoesThroughCheckedRowsInOrder(bool loop)
        {
            WithMain("student1", f =>
            {
                Ui.Field<SuperTabControl>(f, "superTabControl1").SelectedTabIndex = 4;
                ListViewEx list = Ui.Field<ListViewEx>(f, "listViewEx8");
                // Rows 0 and 2 are checked and row 1 is not, so the expected order skips row 1.
                list.Items[0].Checked = true;
                list.Items[2].Checked = true;
                Ui.Field<CheckBoxX>(f, "checkBoxX1").Checked = loop;
                Ui.Call(f, "buttonX5_Click");
                var order = new List<int> { Ui.Field<int>(f, "CurPlayIndex") };
                Assert.Equal("当前播放曲目:听力一：C大调音阶", Ui.Field<LabelX>(f, "labelX18").Text);
                Func<int> index = () => Ui.Field<int>(f, "CurPlayIndex");
                // CurPlayIndex changes only when a track ends, so each wait of up to 12 s covers
                // one track.
                Assert.True(WaitUntil(() => index() != order.Last(), 12000), "did not move on");
                order.Add(index());
                Assert.Equal("当前播放曲目:听力三：和弦听辨", Ui.Field<LabelX>(f, "labelX18").Text);
                Assert.True(WaitUntil(() => Playing(f), 3000));
                if (loop)
                {
                    Assert.True(WaitUntil(() => index() != order.Last(), 12000), "loop did not restart");
                    order.Add(index());
                    Assert.True(WaitUntil(() => Playing(f), 3000));
                    // With loop on, playback wraps from the last checked row back to the first: 0,
                    // 2, 0.
                    Assert.Equal(new[] { 0, 2, 0 }, order);
                }
                else
                {
                    // Without loop, the end of the last checked row stops both the player and
                    // timer1.
                    Assert.True(WaitUntil(() => !Playing(f) && !Ui.Field<System.Windows.Forms.Timer>(f, "timer1").Enabled, 12000));
                    // The extra pump confirms nothing restarts afterwards and the index stays on
                    // the last row played.
                    Ui.Pump(1500);
                    Assert.Equal(new[] { 0, 2 }, order);
                    Assert.Equal(2, index());
                    Assert.False(Playing(f));
                }
            });
        }

        [Fact]
        public void StopStopsPlayback()
        {
            WithMain("student1", f =>
            {
                // Checking the select-all box checks every row, so play has tracks to start from
                // row 0.
                Ui.Field<CheckBoxX>(f, "checkBoxX2").Checked = true;
                Ui.Call(f, "buttonX5_Click");
                Assert.True(WaitUntil(() => Playing(f), 3000));
                Ui.Call(f, "buttonX2_Click_2");
                Assert.False(Playing(f));
                // timer1 must be disabled as well, or it could move on to the next row later.
                Assert.False(Ui.Field<System.Windows.Forms.Timer>(f, "timer1").Enabled);
                // After two more seconds the index is still 0, showing nothing advanced once
                // stopped.
                Ui.Pump(2000);
                Assert.Equal(0, Ui.Field<int>(f, "CurPlayIndex"));
                Assert.False(Playing(f));
            });
        }
    }
}
