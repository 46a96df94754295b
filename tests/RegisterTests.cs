/*
 * Drives registration and ordering: the full flow runs from the login form through the
 * registration and order dialogs. The Dialogs.OnForm callback acts inside each modal form while
 * the caller's ShowDialog is waiting. The SMS code is read from the outbox file in
 * BackEnd.DataDir. Exceptions raised inside a dialog are kept and asserted after Ui.Run, and the
 * database is checked afterwards for the new user, the order and unchanged counts on refusals.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class RegisterTests
    {
        private static int serial_;

        private static string Unique()
        {
            // Builds eight digits: seven from the current microseconds modulo ten million, plus
            // the last digit of a per-run counter. For example, 1234567 with serial 1 gives
            // "12345671", so "138" plus this makes an eleven-digit phone number.
            return (DateTime.Now.Ticks / 10 % 10000000).ToString("D7") + (++serial_ % 10);
        }

        /// <summary>The code the stand-in's SMS service last wrote to its outbox for this phone.</summary>
        private static string SmsCode(string phone)
        {
            // Uses the most recent outbox line for this phone; Last throws if no code was sent to
            // it.
            string line = File.ReadAllLines(Path.Combine(BackEnd.DataDir, "sms-outbox.txt")).Last(l => l.StartsWith(phone + "\t"));
            // Matches RegCode whether or not its quotes are backslash-escaped, and captures the
            // digits; with no match the result is an empty string.
            return Regex.Match(line, "RegCode\\\\?\"\\s*:\\s*\\\\?\"(\\d+)").Groups[1].Value;
        }

        /// <summary>Runs a dialog's part of a test; any failure closes the dialog so the caller's ShowDialog returns.</summary>
        private static void InDialog(Form f, Action body, Action<Exception> fail)
        {
            // Exceptions go to fail instead of escaping the modal callback, and the finally block
            // closes the dialog so ShowDialog can return.
            try { body(); }
            catch (Exception ex) { fail(ex); }
            finally { if (f.Visible) f.Close(); }
        }

        /// <summary>
        /// The phone must be entered before the send-code click, because the code is then read from
        /// the outbox for that phone; rightCode false types "x" instead.
        /// </summary>
        private static void Fill(Form reg, string login, string phone, string password, string confirm, bool rightCode)
        {
            Ui.Field<TextBoxX>(reg, "textBoxX1").Text = login;
            Ui.Field<TextBoxX>(reg, "textBoxX4").Text = phone;
            Ui.Call(reg, "buttonX1_Click");
            Ui.Field<TextBoxX>(reg, "textBoxX5").Text = rightCode ? SmsCode(phone) : "x";
            Ui.Field<TextBoxX>(reg, "textBoxX2").Text = password;
            Ui.Field<TextBoxX>(reg, "textBoxX3").Text = confirm;
        }

        [Fact]
        public void NewAccountRegistersWithSmsCodeOrdersAndIsRefusedAtLoginAsUnpaid()
        {
            string login = "reg" + Unique(), phone = "138" + Unique();
            string sentMessage = null, orderMessage = null, loginMessage = null, filledLogin = null, filledPassword = null;
            int levels = 0;
            Exception error = null;
            Ui.Run(() =>
            {
                using (var form = new FrmLogin())
                using (var dialogs = new Dialogs())
                {
                    // OnForm handles every modal form opened during the flow, branching on its
                    // type; error keeps only the first failure.
                    dialogs.OnForm = f => InDialog(f, () =>
                    {
                        if (f is FrmUserReg)
                        {
                            Fill(f, login, phone, "pw2468", "pw2468", true);
                            // Captured right after the send-code click, before submitting adds
                            // further messages.
                            sentMessage = dialogs.Last;
                            Ui.Call(f, "buttonX2_Click");
                        }
                        else if (f is FrmUserOrder)
                        {
                            var list = Ui.Field<ListViewEx>(f, "listViewEx1");
                            levels = list.Items.Count;
                            // The level is chosen by name, so its position in the list does not
                            // matter.
                            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "标准会员").Selected = true;
                            Ui.Call(f, "buttonX1_Click");
                            orderMessage = dialogs.Last;
                            Ui.Call(f, "buttonX3_Click");
                        }
                    }, ex => error = error ?? ex);
                    form.Show();
                    Ui.Call(form, "BtnReg_Click");
                    // After registration returns, the login form must already hold the new
                    // credentials.
                    filledLogin = Ui.Field<TextBoxX>(form, "TxtLoginID").Text;
                    filledPassword = Ui.Field<TextBoxX>(form, "TxtPassword").Text;
                    // Logging in with the new unpaid account is expected to be refused.
                    Ui.Call(form, "BtnLogin_Click");
                    Ui.Pump(300);
                    loginMessage = dialogs.Last;
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            });
            // Checked first, so a failure inside a dialog is reported instead of the later
            // assertions it would cause.
            Assert.Null(error);
            Assert.Contains("验证码发送成功", sentMessage);
            var user = BackEnd.Query("select UserID,UserPwd,RegTelno,DeptID,UserState from UserInfo where LoginID='" + login + "'");
            Assert.Equal(1, user.Rows.Count);
            Assert.Equal("pw2468", user.Rows[0]["UserPwd"].ToString());
            Assert.Equal(phone, user.Rows[0]["RegTelno"].ToString());
            Assert.Equal("11", user.Rows[0]["DeptID"].ToString());
            Assert.Equal("0", user.Rows[0]["UserState"].ToString());
            Assert.Equal(login, filledLogin);
            Assert.Equal("pw2468", filledPassword);
            Assert.Equal(3, levels);
            Assert.Contains("等待支付", orderMessage);
            var order = BackEnd.Query("select OrderType,ItemID,Amount,PayState from UserOrder where UserID=" + user.Rows[0]["UserID"]);
            Assert.Equal(1, order.Rows.Count);
            // Amount is compared without ".00", so a stored 198.00 reads as "198".
            Assert.Equal(new[] { "1", "2", "198", "0" }, order.Rows[0].ItemArray.Select(v => v.ToString().Replace(".00", "")).ToArray());
            Assert.Contains("已过期或未购买", loginMessage);
        }

        [Fact]
        public void PaidOrderIsReportedWhenQueried()
        {
            BackEnd.Start();
            string login = "pay" + Unique();
            BackEnd.Execute("insert into UserInfo(LoginID,UserName,UserPwd,DeptID,UserType,UserState) values('" + login + "','" + login + "(客户端)','123456',11,0,0)");
            string userId = BackEnd.Scalar("select UserID from UserInfo where LoginID='" + login + "'");
            string unpaid = null, paid = null;
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                // Set before the order form is created so the order is written for the new user,
                // as the final ItemID query relies on.
                Pubvaraint.UserID = userId;
                using (var form = new FrmUserOrder())
                using (var dialogs = new Dialogs())
                {
                    form.Show();
                    Ui.Field<ListViewEx>(form, "listViewEx1").Items[2].Selected = true;
                    Ui.Call(form, "buttonX1_Click");
                    Ui.Pump(200);
                    unpaid = dialogs.Last;
                    // The order is marked paid directly in the database between the two clicks, so
                    // the query click must report it as paid and close with OK.
                    BackEnd.Execute("update UserOrder set PayState=1,PayTime=GETDATE() where UserID=" + userId);
                    Ui.Call(form, "buttonX2_Click");
                    Ui.Pump(200);
                    paid = dialogs.Last;
                    result = form.DialogResult;
                }
            });
            Assert.Contains("等待支付", unpaid);
            Assert.Contains("已支付", paid);
            Assert.Equal(DialogResult.OK, result);
            // Row index 2 of the level list is expected to be stored as ItemID 3.
            Assert.Equal("3", BackEnd.Scalar("select ItemID from UserOrder where UserID=" + userId));
        }

        [Theory]
        [InlineData("buttonX1_Click", "请选择需要购买的级别")]
        [InlineData("buttonX2_Click", "请先选择级别并下单")]
        public void OrderRefusesWithoutChoiceOrOrder(string button, string expected)
        {
            BackEnd.Start();
            // The order count before and after shows a refused click inserts nothing.
            string orders = BackEnd.Scalar("select count(*) from UserOrder"), message = null;
            Ui.Run(() =>
            {
                Pubvaraint.UserID = "1";
                using (var form = new FrmUserOrder())
                using (var dialogs = new Dialogs())
                {
                    form.Show();
                    Ui.Call(form, button);
                    Ui.Pump(200);
                    message = dialogs.Last;
                }
            });
            Assert.Contains(expected, message);
            Assert.Equal(orders, BackEnd.Scalar("select count(*) from UserOrder"));
        }

        [Theory]
        [InlineData("student1", "13900000001", "pw", "pw", true, "已经被使用")]
        [InlineData("", "13900000002", "pw", "pw", true, "登录用户名不能为空")]
        [InlineData(null, "13900000003", "", "", true, "密码不能为空")]
        [InlineData(null, "13900000004", "pw", "pw9", true, "密码输入不一致")]
        [InlineData(null, "13900000005", "pw", "pw", false, "验证码错误")]
        [InlineData(null, "1390000", "pw", "pw", false, "手机号码不合法")]
        public void RegistrationRefusals(string login, string phone, string password, string confirm, bool rightCode, string expected)
        {
            BackEnd.Start();
            // A null login is replaced by a fresh unique name, so only the intended field causes
            // the refusal.
            login = login ?? "bad" + Unique();
            string users = BackEnd.Scalar("select count(*) from UserInfo");
            string messages = null;
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                using (var form = new FrmUserReg())
                using (var dialogs = new Dialogs())
                {
                    form.Show();
                    Fill(form, login, phone, password, confirm, rightCode);
                    Ui.Call(form, "buttonX2_Click");
                    Ui.Pump(200);
                    // All messages are joined because the refusal may not be the last message
                    // shown.
                    messages = string.Join("|", dialogs.Messages);
                    result = form.DialogResult;
                }
            });
            Assert.Contains(expected, messages);
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal(users, BackEnd.Scalar("select count(*) from UserInfo"));
        }
    }
}
