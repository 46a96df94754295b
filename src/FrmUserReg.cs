/*
 * A registration dialog that creates a user account once a mobile number is confirmed by a
 * text-message code. The constructor makes one six-digit code per form instance. The send button
 * checks the number, asks a web service to text the code, then locks the number field and starts a
 * one-second countdown timer. The register button re-checks the name, passwords and code, inserts
 * a row built by string concatenation, reads the new user back into shared static fields, and
 * opens an order dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIPYINJI.DA;
using VIPyinji;

namespace VIP音基
{
	public class FrmUserReg : OfficeForm
	{
		/// <summary>
		/// The six-digit code sent by SMS and later compared with the typed code; it stays the same
		/// for the life of the form, so a resend carries the same code.
		/// </summary>
		private string RandomValue1;

		/// <summary>
		/// The number the code was actually sent to; this value, not the current text box, is
		/// written into RegTelno.
		/// </summary>
		private string RegTelNo;

		/// <summary>
		/// Ticks counted since the code was sent, one per second given the timer's 1000 ms
		/// interval.
		/// </summary>
		private int WTime;

		private IContainer components;

		private PanelEx panelEx1;

		private Line line2;

		private TextBoxX textBoxX3;

		private TextBoxX textBoxX2;

		private TextBoxX textBoxX1;

		private LabelX labelX4;

		private LabelX labelX3;

		private LabelX labelX2;

		private Line line1;

		private ButtonX buttonX3;

		private ButtonX buttonX2;

		private ButtonX buttonX1;

		private TextBoxX textBoxX5;

		private LabelX labelX6;

		private TextBoxX textBoxX4;

		private LabelX labelX5;

		private LabelX labelX10;

		private LabelX labelX9;

		private LabelX labelX8;

		private LabelX labelX7;

		private LabelX labelX17;

		private LabelX labelX1;

		private Timer timer1;

		public FrmUserReg()
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			this.RandomValue1 = FrmUserReg.GenerateRandom(6);
			this.WTime = 0;
		}

		private void buttonX3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Each digit takes four fresh random bytes read as a UInt32, reduced mod 10; for example a
		/// value of 1234567 yields '7'. Length 0 returns an empty string, and the builder's
		/// capacity of 10 only presizes it.
		/// </summary>
		public static string GenerateRandom(int Length)
		{
			char[] constant = new char[]
			{
				'0',
				'1',
				'2',
				'3',
				'4',
				'5',
				'6',
				'7',
				'8',
				'9'
			};
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(10);
			byte[] buffer = new byte[4];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				for (int i = 0; i < Length; i++)
				{
					random.GetBytes(buffer);
					stringBuilder.Append(constant[BitConverter.ToUInt32(buffer, 0) % 10]);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Doubles each apostrophe so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. Null passes through, and concatenating null adds nothing.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Gives early feedback on a taken login name when focus leaves the box; empty input is
		/// skipped, and a clash sends focus back to the box.
		/// </summary>
		private void textBoxX1_Leave(object sender, EventArgs e)
		{
			if (this.textBoxX1.Text == "")
			{
				return;
			}
			DataSet dataSet = new SqlServerDataBase().Select("select * from userInfo where LoginID='" + FrmUserReg.SqlText(this.textBoxX1.Text.Trim()) + "'", null, null, null);
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				MessageBox.Show("该用户名已经被使用，请重新输入用户名！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX1.Focus();
			}
		}

		/// <summary>
		/// Accepts exactly 11 digits starting 13 to 19, e.g. 13812345678; 12345678901 or a 10-digit
		/// number fails.
		/// </summary>
		public static bool ValidateMobile(string mobile)
		{
			return !string.IsNullOrEmpty(mobile) && System.Text.RegularExpressions.Regex.IsMatch(mobile, "^(13|14|15|16|18|19|17)\\d{9}$");
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			if (!FrmUserReg.ValidateMobile(this.textBoxX4.Text))
			{
				MessageBox.Show("您输入的手机号码不合法，请您输入手机号码！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX4.Focus();
				return;
			}
			WXWebservice.WXWebservice smsService = new WXWebservice.WXWebservice();
			string sendResult = smsService.SendOTSMSMsg(10, "{\"RegCode\":\"" + this.RandomValue1 + "\"}", this.textBoxX4.Text, "VIP音基", "SMS_33570329");
			// A reply beginning with "0^" counts as sent; any other reply only shows the failure
			// message and leaves the fields unlocked.
			if (sendResult.StartsWith("0^"))
			{
				MessageBox.Show("验证码发送成功，请短信输入验证码！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.textBoxX4.Enabled = false;
				this.buttonX1.Enabled = false;
				this.timer1.Enabled = true;
				this.RegTelNo = this.textBoxX4.Text;
				return;
			}
			MessageBox.Show("验证码发送失败，请输入正常的手机号！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			this.WTime++;
			// The label counts down from 59; the reset below overwrites the brief negative value
			// on the last tick.
			this.buttonX1.Text = "获取验证码" + (60 - this.WTime).ToString() + "S";
			// After 61 ticks the number box and send button unlock again.
			if (this.WTime > 60)
			{
				this.timer1.Enabled = false;
				this.WTime = 0;
				this.textBoxX4.Enabled = true;
				this.buttonX1.Enabled = true;
				this.buttonX1.Text = "获取验证码";
			}
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			// The duplicate-name query runs before the empty-name check, so an empty name is
			// looked up first.
			DataSet dataSet = sqlServerDataBase.Select("select * from userInfo where LoginID='" + FrmUserReg.SqlText(this.textBoxX1.Text.Trim()) + "'", null, null, null);
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				MessageBox.Show("该用户名已经被使用，请重新输入用户名！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX1.Focus();
				return;
			}
			if (this.textBoxX1.Text == "")
			{
				MessageBox.Show("登录用户名不能为空，请您输入登录用户名！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX1.Focus();
				return;
			}
			if (this.textBoxX3.Text == "")
			{
				MessageBox.Show("密码不能为空，请您输入密码！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX3.Focus();
				return;
			}
			// textBoxX3 sits beside the confirm-password label and textBoxX2 beside the password
			// label; the stored UserPwd is textBoxX3, equal to textBoxX2 once this check passes.
			if (this.textBoxX3.Text != this.textBoxX2.Text)
			{
				MessageBox.Show("密码输入不一致，请重新输入！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX3.Focus();
				return;
			}
			if (this.textBoxX5.Text != this.RandomValue1)
			{
				MessageBox.Show("手机短信验证码错误，请重新输入！", " 用户注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.textBoxX5.Focus();
				return;
			}
			string strSql = "Insert into UserInfo(LoginID,UserName,UserPwd,UserSex,Birthday,ForWardDay,AfterDay,DeptID,JobID,Telephone,CertType,CertNum,LoginIP,LoginNum,UserType,UserState,JudgeUser,JudgeTestType,RoleMenu,CreateUserID,CreateDate,Mp3Flag,RegTelno) Values ('"
				+ FrmUserReg.SqlText(this.textBoxX1.Text.Trim()) + "','"
				+ FrmUserReg.SqlText(this.textBoxX1.Text.Trim()) + "(客户端)','"
				+ FrmUserReg.SqlText(this.textBoxX3.Text)
				+ "','','','','','11','30','','','0','','','0','0','0','0','0','2',getdate(),'0','"
				+ FrmUserReg.SqlText(this.RegTelNo) + "')";
			// If the insert fails, nothing is shown and the form stays open.
			if (sqlServerDataBase.Insert(strSql, null))
			{
				Pubvaraint.RegUserName = this.textBoxX1.Text;
				Pubvaraint.RegUserPwd = this.textBoxX2.Text;
				// Reads the new row back from VuserInfo by name and password; UseFlag_EX is 1 when
				// UserState is 1 and AfterDay is later than now or null.
				DataSet userDataSet = sqlServerDataBase.Select("select *,CASE WHEN ([AfterDay]>GETDATE() AND UserState=1) OR ([AfterDay] IS NULL AND UserState=1) THEN 1 ELSE 0 END AS UseFlag_EX from VuserInfo where LoginID='" + FrmUserReg.SqlText(this.textBoxX1.Text.Trim()) + "' and UserPwd='" + FrmUserReg.SqlText(this.textBoxX2.Text) + "'", null, null, null);
				// Only exactly one matching row counts as success; setting DialogResult to OK or
				// No also closes the modal form.
				if (userDataSet.Tables[0].Rows.Count == 1)
				{
					Pubvaraint.UserID = userDataSet.Tables[0].Rows[0]["UserID"].ToString();
					Pubvaraint.UserName = userDataSet.Tables[0].Rows[0]["LoginID"].ToString();
					Pubvaraint.UserTitle = userDataSet.Tables[0].Rows[0]["UserName"].ToString();
					Pubvaraint.UserPassword = userDataSet.Tables[0].Rows[0]["UserPwd"].ToString();
					FrmUserOrder frmUserOrder = new FrmUserOrder();
					frmUserOrder.ShowDialog();
					frmUserOrder.Dispose();
					base.DialogResult = DialogResult.OK;
					return;
				}
				base.DialogResult = DialogResult.No;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUserReg));
			this.panelEx1 = new PanelEx();
			this.labelX10 = new LabelX();
			this.labelX9 = new LabelX();
			this.labelX8 = new LabelX();
			this.labelX7 = new LabelX();
			this.labelX17 = new LabelX();
			this.buttonX1 = new ButtonX();
			this.textBoxX5 = new TextBoxX();
			this.labelX6 = new LabelX();
			this.textBoxX4 = new TextBoxX();
			this.labelX5 = new LabelX();
			this.buttonX3 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.line2 = new Line();
			this.textBoxX3 = new TextBoxX();
			this.textBoxX2 = new TextBoxX();
			this.textBoxX1 = new TextBoxX();
			this.labelX4 = new LabelX();
			this.labelX3 = new LabelX();
			this.labelX2 = new LabelX();
			this.line1 = new Line();
			this.labelX1 = new LabelX();
			this.timer1 = new Timer(this.components);
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.labelX10);
			this.panelEx1.Controls.Add(this.labelX9);
			this.panelEx1.Controls.Add(this.labelX8);
			this.panelEx1.Controls.Add(this.labelX7);
			this.panelEx1.Controls.Add(this.labelX17);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.Controls.Add(this.textBoxX5);
			this.panelEx1.Controls.Add(this.labelX6);
			this.panelEx1.Controls.Add(this.textBoxX4);
			this.panelEx1.Controls.Add(this.labelX5);
			this.panelEx1.Controls.Add(this.buttonX3);
			this.panelEx1.Controls.Add(this.buttonX2);
			this.panelEx1.Controls.Add(this.line2);
			this.panelEx1.Controls.Add(this.textBoxX3);
			this.panelEx1.Controls.Add(this.textBoxX2);
			this.panelEx1.Controls.Add(this.textBoxX1);
			this.panelEx1.Controls.Add(this.labelX4);
			this.panelEx1.Controls.Add(this.labelX3);
			this.panelEx1.Controls.Add(this.labelX2);
			this.panelEx1.Controls.Add(this.line1);
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(328, 315);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.labelX10.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX10.ForeColor = Color.Red;
			this.labelX10.Location = new Point(306, 223);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new Size(10, 23);
			this.labelX10.TabIndex = 60;
			this.labelX10.Text = "*";
			this.labelX9.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX9.ForeColor = Color.Red;
			this.labelX9.Location = new Point(306, 181);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new Size(10, 23);
			this.labelX9.TabIndex = 59;
			this.labelX9.Text = "*";
			this.labelX8.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX8.ForeColor = Color.Red;
			this.labelX8.Location = new Point(306, 143);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new Size(10, 23);
			this.labelX8.TabIndex = 58;
			this.labelX8.Text = "*";
			this.labelX7.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX7.ForeColor = Color.Red;
			this.labelX7.Location = new Point(306, 103);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new Size(10, 23);
			this.labelX7.TabIndex = 57;
			this.labelX7.Text = "*";
			this.labelX17.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX17.ForeColor = Color.Red;
			this.labelX17.Location = new Point(306, 63);
			this.labelX17.Name = "labelX17";
			this.labelX17.Size = new Size(10, 23);
			this.labelX17.TabIndex = 56;
			this.labelX17.Text = "*";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(213, 103);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(88, 23);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 55;
			this.buttonX1.Text = "获取验证码";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.textBoxX5.BackColor = Color.White;
			this.textBoxX5.Border.Class = "TextBoxBorder";
			this.textBoxX5.Border.CornerType = eCornerType.Square;
			this.textBoxX5.DisabledBackColor = Color.White;
			this.textBoxX5.ForeColor = Color.Black;
			this.textBoxX5.Location = new Point(88, 143);
			this.textBoxX5.Name = "textBoxX5";
			this.textBoxX5.PreventEnterBeep = true;
			this.textBoxX5.Size = new Size(214, 21);
			this.textBoxX5.TabIndex = 54;
			this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX6.Location = new Point(12, 143);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new Size(75, 23);
			this.labelX6.TabIndex = 53;
			this.labelX6.Text = "验证码：";
			this.textBoxX4.BackColor = Color.White;
			this.textBoxX4.Border.Class = "TextBoxBorder";
			this.textBoxX4.Border.CornerType = eCornerType.Square;
			this.textBoxX4.DisabledBackColor = Color.White;
			this.textBoxX4.ForeColor = Color.Black;
			this.textBoxX4.Location = new Point(88, 103);
			this.textBoxX4.Name = "textBoxX4";
			this.textBoxX4.PreventEnterBeep = true;
			this.textBoxX4.Size = new Size(119, 21);
			this.textBoxX4.TabIndex = 52;
			this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX5.Location = new Point(12, 103);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new Size(75, 23);
			this.labelX5.TabIndex = 51;
			this.labelX5.Text = "手机号：";
			this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX3.Location = new Point(211, 268);
			this.buttonX3.Name = "buttonX3";
			this.buttonX3.Size = new Size(107, 40);
			this.buttonX3.TabIndex = 50;
			this.buttonX3.Text = "取消(&C)";
			this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX2.Location = new Point(12, 268);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(107, 40);
			this.buttonX2.TabIndex = 49;
			this.buttonX2.Text = "注册(&R)";
			this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
			this.line2.ForeColor = SystemColors.ActiveCaption;
			this.line2.Location = new Point(12, 252);
			this.line2.Name = "line2";
			this.line2.Size = new Size(307, 10);
			this.line2.TabIndex = 12;
			this.line2.Text = "line2";
			this.textBoxX3.BackColor = Color.White;
			this.textBoxX3.Border.Class = "TextBoxBorder";
			this.textBoxX3.Border.CornerType = eCornerType.Square;
			this.textBoxX3.DisabledBackColor = Color.White;
			this.textBoxX3.ForeColor = Color.Black;
			this.textBoxX3.Location = new Point(88, 223);
			this.textBoxX3.Name = "textBoxX3";
			this.textBoxX3.PasswordChar = '*';
			this.textBoxX3.PreventEnterBeep = true;
			this.textBoxX3.Size = new Size(214, 21);
			this.textBoxX3.TabIndex = 9;
			this.textBoxX2.BackColor = Color.White;
			this.textBoxX2.Border.Class = "TextBoxBorder";
			this.textBoxX2.Border.CornerType = eCornerType.Square;
			this.textBoxX2.DisabledBackColor = Color.White;
			this.textBoxX2.ForeColor = Color.Black;
			this.textBoxX2.Location = new Point(88, 183);
			this.textBoxX2.Name = "textBoxX2";
			this.textBoxX2.PasswordChar = '*';
			this.textBoxX2.PreventEnterBeep = true;
			this.textBoxX2.Size = new Size(214, 21);
			this.textBoxX2.TabIndex = 8;
			this.textBoxX1.BackColor = Color.White;
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Border.CornerType = eCornerType.Square;
			this.textBoxX1.DisabledBackColor = Color.White;
			this.textBoxX1.ForeColor = Color.Black;
			this.textBoxX1.Location = new Point(88, 63);
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.PreventEnterBeep = true;
			this.textBoxX1.Size = new Size(214, 21);
			this.textBoxX1.TabIndex = 7;
			this.textBoxX1.WatermarkText = "手机号、姓名、字母、数字均可";
			this.textBoxX1.Leave += new EventHandler(this.textBoxX1_Leave);
			this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX4.Location = new Point(12, 223);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new Size(75, 23);
			this.labelX4.TabIndex = 4;
			this.labelX4.Text = "确认密码：";
			this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX3.Location = new Point(12, 183);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new Size(75, 23);
			this.labelX3.TabIndex = 3;
			this.labelX3.Text = "密码：";
			this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX2.Location = new Point(12, 63);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new Size(75, 23);
			this.labelX2.TabIndex = 2;
			this.labelX2.Text = "帐号名：";
			this.line1.ForeColor = SystemColors.ActiveCaption;
			this.line1.Location = new Point(12, 49);
			this.line1.Name = "line1";
			this.line1.Size = new Size(312, 10);
			this.line1.TabIndex = 1;
			this.line1.Text = "line1";
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.ForeColor = Color.FromArgb(192, 0, 0);
			this.labelX1.Location = new Point(12, 6);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(312, 51);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "温馨提示：一个帐号只可以购买一个级别，如需购买多个，请注册多个帐号。";
			this.labelX1.WordWrap = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(328, 315);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmUserReg";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "用户注册";
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
