/*
 * Drives the main window's lesson, courseware and lesson-purchase flows end to end against the
 * back end. Each test first copies a seed account with CopyAccount, so any rows it writes or flags
 * it changes belong to that test alone. The test's steps run inside InMain, which opens Frmmain
 * for the login and disposes it afterwards. Values seen inside the callbacks are kept in locals
 * and asserted once InMain has returned. Buy builds on InMain: it checks the trial state of the
 * lesson list, opens FrmBuyLesson through BtnLessonBuy_Click, lets a callback drive that form, and
 * then runs a check on the main window.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class CoursewareTests
    {
        /// <summary>A new account made as a copy of a seed account (its flags included), so tests change only their own rows.</summary>
        private static string CopyAccount(string seedLogin)
        {
            // The "N" format is 32 hex digits without hyphens, so the login is "cw" plus eight of
            // them (e.g. "cw3f2a9b10"), which makes a new LoginID on each call.
            string login = "cw" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BackEnd.Start();
            // Copies each listed column, including MP3Flag, AudioTeachFlag, OpenLessonFlag and
            // LessonFlag, from the seed row. If seedLogin matches no row, nothing is inserted and
            // the returned login has no account.
            BackEnd.Execute("insert into UserInfo(LoginID,UserName,UserPwd,UserSex,ForWardDay,AfterDay,DeptID,Telephone,UserType,UserState,CreateUserID,MP3Flag,RegTelno,AudioTeachFlag,OpenLessonFlag,LessonFlag) "
                + "select '" + login + "',UserName,UserPwd,UserSex,ForWardDay,AfterDay,DeptID,Telephone,UserType,UserState,CreateUserID,MP3Flag,RegTelno,AudioTeachFlag,OpenLessonFlag,LessonFlag from UserInfo where LoginID='" + seedLogin + "'");
            return login;
        }

        /// <summary>Logs in through FrmLogin, then opens the main window as Program.Main does and runs the test on it.</summary>
        private static void InMain(string login, Action<Frmmain> test)
        {
            Ui.Run(() =>
            {
                // The finally block disposes the window even when an assertion inside test throws,
                // so a failed test leaves no main window behind.
                var main = Accounts.OpenMain(login);
                try
                {
                    Ui.Pump(500);
                    test(main);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>Brings the tabs holding the control to the front, as the user clicks them.</summary>
        private static void ShowTab(Control control)
        {
            // Walks from the control up through its parents and selects the tab of every tab panel
            // it passes, innermost first, so tabs nested in other tabs are all brought forward.
            // Each cast assumes the panel's parent is the matching tab control type.
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c is TabControlPanel)
                {
                    ((DevComponents.DotNetBar.TabControl)c.Parent).SelectedTab = ((TabControlPanel)c).TabItem;
                }
                else if (c is SuperTabControlPanel)
                {
                    ((SuperTabControl)c.Parent).SelectedTab = ((SuperTabControlPanel)c).TabItem;
                }
            }
            Ui.Pump(200);
        }

        private static ListViewItem SelectRow(ListView list, int column, string value)
        {
            // First throws when no row holds value in that column, which fails the test. Only the
            // first matching row is selected, and rows selected earlier stay selected.
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.SubItems[column].Text == value);
            item.Selected = true;
            return item;
        }

        private static long PlayTime(object vlcPlayer)
        {
            // Reads the private player_ field of the VlcPlayer. It then invokes
            // libvlc_media_player_get_time on the VIP音基.LibVlc type through reflection, with a
            // null target because the method is called as static, and unboxes the result as a
            // long.
            object player = Ui.Field<object>(vlcPlayer, "player_");
            return (long)typeof(VlcPlayer).Assembly.GetType("VIP音基.LibVlc").GetMethod("libvlc_media_player_get_time").Invoke(null, new object[] { player });
        }

        /// <summary>
        /// Each case pairs a lesson list with the StudyType expected in UserLesson, the list where
        /// the study record must appear, and the courseware names expected in FrmCware, separated
        /// by '|'.
        /// </summary>
        [Theory]
        [InlineData("listViewEx7", 1, "listViewEx13", "音名与唱名（讲解）|音名与唱名（练习）")]
        [InlineData("listViewEx9", 2, "listViewEx10", "音名体系课")]
        public void LessonOpensPlaysItsCwareAndTheStudyIsRecorded(string lessonList, int studyType, string recordList, string cwareNames)
        {
            string login = CopyAccount("student1");
            string userId = Accounts.Id(login);
            string[] shown = null;
            string label = null, openRows = null;
            bool playing = false;
            long played = 0;
            DialogResult cwareResult = DialogResult.None;
            InMain(login, main =>
            {
                var lessons = Ui.Field<ListViewEx>(main, lessonList);
                ShowTab(lessons);
                Assert.False(Ui.Field<ButtonX>(main, "BtnLessonBuy").Visible);
                // Column 4 holds the lesson ids. The copied student1 account must see lessons 1
                // and 2, with the buy button hidden.
                Assert.Equal(new[] { "1", "2" }, lessons.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray());
                SelectRow(lessons, 4, "1");
                using (var dialogs = new Dialogs(f =>
                {
                    // The double-click must open FrmCware; any other form type fails the test at
                    // this point.
                    var cware = Assert.IsType<FrmCware>(f);
                    var items = Ui.Field<ListViewEx>(cware, "listViewEx1");
                    shown = items.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    // While the courseware is open, exactly one UserLesson row for lesson 1 with
                    // this StudyType must exist with CloseTime still null.
                    openRows = BackEnd.Scalar("select count(*) from UserLesson where UserID=" + userId + " and LessonID=1 and StudyType=" + studyType + " and CloseTime is null");
                    items.Items[0].Selected = true;
                    Ui.Call(cware, "listViewEx1_DoubleClick");
                    object vlc = Ui.Field<object>(cware, "vlc_player_");
                    var sw = Stopwatch.StartNew();
                    // Waits up to 15000 ms for the reported play time to pass 0 before reading the
                    // playing state. If it never does, the assertion after InMain reports the last
                    // time read.
                    while (sw.ElapsedMilliseconds < 15000 && PlayTime(vlc) <= 0)
                    {
                        Ui.Pump(100);
                    }
                    playing = ((VlcPlayer)vlc).IsPlaying();
                    played = PlayTime(vlc);
                    label = Ui.Field<LabelX>(cware, "labelX1").Text;
                    // The DialogResult left after buttonX3_Click is kept so the test can require
                    // it not to be OK.
                    Ui.Call(cware, "buttonX3_Click");
                    cwareResult = cware.DialogResult;
                }))
                {
                    Ui.Call(main, lessonList + "_DoubleClick");
                    // Opening and closing the lesson must raise no message boxes.
                    Assert.Empty(dialogs.Messages);
                }
                var records = Ui.Field<ListViewEx>(main, recordList);
                // Once the dialog is closed, the record list must hold exactly one row for the
                // first lesson, and its column 3 must be filled in.
                Assert.Equal(1, records.Items.Count);
                Assert.Equal("第一课 音名与唱名", records.Items[0].SubItems[2].Text);
                Assert.NotEqual("", records.Items[0].SubItems[3].Text);
            });
            Assert.Equal(cwareNames.Split('|'), shown);
            Assert.Equal("1", openRows);
            Assert.True(playing && played > 0, "courseware not playing: " + played);
            Assert.Equal("当前课件：" + shown[0], label);
            Assert.NotEqual(DialogResult.OK, cwareResult);
            // The single UserLesson row must now have a CloseTime, so closing the courseware ended
            // the study that opening it started.
            DataTable rows = BackEnd.Query("select LessonID,StudyType,OpenTime,CloseTime from UserLesson where UserID=" + userId);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(studyType.ToString(), rows.Rows[0]["StudyType"].ToString());
            Assert.NotEqual(DBNull.Value, rows.Rows[0]["CloseTime"]);
        }

        /// <summary>Runs BtnLessonBuy for a new trial-only account; inBuy drives the FrmBuyLesson it opens.</summary>
        private static void Buy(string login, Action<FrmBuyLesson, Dialogs> inBuy, Action<Frmmain> after)
        {
            InMain(login, main =>
            {
                ShowTab(Ui.Field<ListViewEx>(main, "listViewEx7"));
                Assert.True(Ui.Field<ButtonX>(main, "BtnLessonBuy").Visible);
                // A trial-only account must see the buy button and the lesson ids 1 and 3.
                Assert.Equal(new[] { "1", "3" }, Ui.Field<ListViewEx>(main, "listViewEx7").Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray());
                // dialogs is declared before the using so that the lambda can capture it. The
                // lambda reads it only when the purchase form opens, which happens after the
                // assignment.
                Dialogs dialogs = null;
                using (dialogs = new Dialogs(f => inBuy(Assert.IsType<FrmBuyLesson>(f), dialogs)))
                {
                    Ui.Call(main, "BtnLessonBuy_Click");
                }
                after(main);
            });
        }

        [Fact]
        public void TrialAccountsPurchaseStaysUnpaid()
        {
            string login = CopyAccount("student2");
            string userId = Accounts.Id(login);
            string[] subjects = null;
            string ordered = null, queried = null;
            DialogResult result = DialogResult.None;
            Buy(login, (buy, dialogs) =>
            {
                var list = Ui.Field<ListViewEx>(buy, "listViewEx1");
                // Each subject is column 1 plus column 2 with ".00" removed. For example, "视唱练耳"
                // and "398.00" become "视唱练耳 398".
                subjects = list.Items.Cast<ListViewItem>().Select(i => (i.SubItems[1].Text + " " + i.SubItems[2].Text).Replace(".00", "")).ToArray();
                SelectRow(list, 1, "视唱练耳");
                // buttonX1_Click places the order and buttonX2_Click queries it. With nothing
                // paid, both must show the unpaid message.
                Ui.Call(buy, "buttonX1_Click");
                Ui.Pump(200);
                ordered = dialogs.Last;
                Ui.Call(buy, "buttonX2_Click");
                Ui.Pump(200);
                queried = dialogs.Last;
                result = buy.DialogResult;
                Ui.Call(buy, "buttonX3_Click");
            }, main =>
            {
                // An unpaid order changes nothing on the main window: the button stays visible and
                // the lesson list keeps two rows.
                Assert.True(Ui.Field<ButtonX>(main, "BtnLessonBuy").Visible);
                Assert.Equal(2, Ui.Field<ListViewEx>(main, "listViewEx7").Items.Count);
            });
            Assert.Equal(new[] { "基本乐理 298元", "视唱练耳 398元" }, subjects);
            Assert.Contains("尚未支付", ordered);
            Assert.Contains("尚未支付", queried);
            Assert.NotEqual(DialogResult.OK, result);
            DataTable orders = BackEnd.Query("select OrderType,ItemID,Amount,PayState from UserOrder where UserID=" + userId);
            Assert.Equal(1, orders.Rows.Count);
            // The one order row, joined with '|' and with ".00" stripped, must read OrderType 2,
            // ItemID 2, Amount 398 and PayState 0.
            Assert.Equal("2|2|398|0", string.Join("|", orders.Rows[0].ItemArray.Select(v => v.ToString().Replace(".00", ""))));
            Assert.Equal("0", BackEnd.Scalar("select LessonFlag from UserInfo where UserID=" + userId));
            // The in-memory Pubvaraint.LessonFlag must stay "0", the same as the database column.
            Assert.Equal("0", Pubvaraint.LessonFlag);
        }

        [Fact]
        public void PaidOrderOpensTheSubjectAndRefreshesTheLessons()
        {
            string login = CopyAccount("student2");
            string userId = Accounts.Id(login);
            string paid = null;
            DialogResult result = DialogResult.None;
            Buy(login, (buy, dialogs) =>
            {
                SelectRow(Ui.Field<ListViewEx>(buy, "listViewEx1"), 1, "视唱练耳");
                Ui.Call(buy, "buttonX1_Click");
                Ui.Pump(200);
                // Marks the order paid directly in the database between placing it and querying
                // it, so buttonX2_Click finds a paid order.
                BackEnd.Execute("update UserOrder set PayState=1,PayTime=GETDATE() where UserID=" + userId + " and OrderType=2");
                Ui.Call(buy, "buttonX2_Click");
                Ui.Pump(200);
                paid = dialogs.Last;
                result = buy.DialogResult;
            }, main =>
            {
                // After payment the button is hidden and the lesson list is reloaded with lessons
                // 3 and 4.
                Assert.False(Ui.Field<ButtonX>(main, "BtnLessonBuy").Visible);
                Assert.Equal(new[] { "3", "4" }, Ui.Field<ListViewEx>(main, "listViewEx7").Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray());
            });
            Assert.Contains("已开通", paid);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("2", Pubvaraint.LessonFlag);
            // The database must show LessonFlag 2 and OpenLessonFlag 1, matching the in-memory
            // flag checked above.
            Assert.Equal("2|1", string.Join("|", BackEnd.Query("select LessonFlag,OpenLessonFlag from UserInfo where UserID=" + userId).Rows[0].ItemArray));
        }

        [Theory]
        [InlineData("buttonX1_Click", "请选择需要购买的课程")]
        [InlineData("buttonX2_Click", "请先选择课程并下单")]
        public void BuyingNeedsAChosenSubjectAndAnOrder(string button, string expected)
        {
            string login = CopyAccount("student2");
            string userId = Accounts.Id(login);
            string message = null;
            DialogResult result = DialogResult.None;
            Buy(login, (buy, dialogs) =>
            {
                // Pressing either button with no subject chosen and no order placed must show its
                // message and must not set DialogResult to OK.
                Ui.Call(buy, button);
                Ui.Pump(200);
                message = dialogs.Last;
                result = buy.DialogResult;
                Ui.Call(buy, "buttonX3_Click");
            }, main => { });
            Assert.Contains(expected, message);
            Assert.NotEqual(DialogResult.OK, result);
            // Neither refusal may leave a UserOrder row behind.
            Assert.Equal("0", BackEnd.Scalar("select count(*) from UserOrder where UserID=" + userId));
        }
    }
}
