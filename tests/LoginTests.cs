/*
 * Runs the login form on the UI thread through Ui.Run and types into its two text boxes by field
 * name. It then invokes the login click handler and pumps messages. It reads back the form's
 * DialogResult and the last message captured by Dialogs. A successful login is checked against the
 * shared Pubvaraint values and the UserSession table, and each refusal is checked by a fragment of
 * its message.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Results are copied into locals inside the lambda because C# does not let a lambda
        /// capture an out parameter; they are assigned to result only after Ui.Run returns.
        /// </summary>
        private static string LogIn(string login, string password, out DialogResult result)
        {
            DialogResult r = DialogResult.None;
            string message = null;
            Ui.Run(() =>
            {
                using (var form = new FrmLogin())
                using (var dialogs = new Dialogs())
                {
                    form.Show();
                    Ui.Field<TextBoxX>(form, "TxtLoginID").Text = login;
                    Ui.Field<TextBoxX>(form, "TxtPassword").Text = password;
                    Ui.Call(form, "BtnLogin_Click");
                    // Pumping lets work queued by the click handler run before DialogResult is
                    // read.
                    Ui.Pump(300);
                    r = form.DialogResult;
                    // Read before the using block disposes Dialogs, so the message from this login
                    // attempt is the one returned.
                    message = dialogs.Last;
                }
            });
            result = r;
            return message;
        }

        [Fact]
        public void StudentLogsInAndSessionIsRecorded()
        {
            DialogResult result;
            LogIn("student1", "123456", out result);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("student1", Pubvaraint.UserName);
            // The session ID held in memory must equal the one written for this user, so the login
            // both recorded and remembered the same session.
            Assert.Equal(Pubvaraint.LoginSession, BackEnd.Scalar("select SessionID from UserSession where UserID='student1'"));
            Assert.Equal("1", Pubvaraint.LessonFlag);
        }

        /// <summary>
        /// An unknown login gets the same refusal text as a wrong password, while an empty login
        /// gets the prompt to enter one.
        /// </summary>
        [Theory]
        [InlineData("student1", "wrong", "密码错误")]
        [InlineData("nobody", "123456", "密码错误")]
        [InlineData("", "123456", "请输入")]
        [InlineData("expired1", "123456", "已过期或未购买")]
        public void LoginRefusals(string login, string password, string expected)
        {
            DialogResult result;
            string message = LogIn(login, password, out result);
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains(expected, message);
        }
    }
}
