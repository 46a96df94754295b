/*
 * Login dialog that checks an account against VuserInfo, replaces that login's UserSession row
 * with a fresh GUID, copies the user's fields into Pubvaraint and returns DialogResult.OK to the
 * caller. Each check stops at its own message box, in order: empty input, query failure, unknown
 * account or wrong password, expired or inactive account, then session write failure. The register
 * button opens FrmUserReg and, on OK, prefills both boxes from Pubvaraint.RegUserName and
 * RegUserPwd.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIPYINJI.DA;
using VIPyinji;

namespace VIP音基
{
	public class FrmLogin : OfficeForm
	{
		private IContainer components;

		private PanelEx panelEx1;

		private LabelX labelX1;

		private LabelX labelX2;

		private TextBoxX TxtLoginID;

		private TextBoxX TxtPassword;

		private ButtonX BtnLogin;

		private ButtonX BtnReg;

		private ButtonX BtnCancel;

		public FrmLogin()
		{
			this.InitializeComponent();
			this.EnableGlass = false;
		}

		/// <summary>
		/// 验证账号、密码和有效期（与 SessionCheck 相同的 UseFlag_EX 规则），写入登录会话
		/// </summary>
		private void BtnLogin_Click(object sender, EventArgs e)
		{
			// The login name is trimmed but the password is compared untrimmed, so its spaces
			// count.
			string loginId = this.TxtLoginID.Text.Trim();
			if (loginId == "" || this.TxtPassword.Text == "")
			{
				MessageBox.Show("请输入帐号名和密码！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			// UseFlag_EX is 1 only when UserState is 1 and AfterDay is null or later than the
			// server time; for example, UserState 1 with AfterDay set to yesterday gives 0.
			DataSet dataSet = sqlServerDataBase.Select("select *,CASE WHEN ([AfterDay]>GETDATE() AND UserState=1) OR ([AfterDay] IS NULL AND UserState=1) THEN 1 ELSE 0 END AS UseFlag_EX from VuserInfo where LoginID=@LoginID", new SqlParameter[] { new SqlParameter("@LoginID", loginId) });
			if (dataSet == null)
			{
				MessageBox.Show("连接服务器错误，请稍候再试！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Only the first row is used, and an unknown account and a wrong password get the same
			// message.
			if (dataSet.Tables[0].Rows.Count == 0 || dataSet.Tables[0].Rows[0]["UserPwd"].ToString() != this.TxtPassword.Text)
			{
				MessageBox.Show("帐号名或密码错误，请重新输入！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.TxtPassword.Focus();
				return;
			}
			DataRow row = dataSet.Tables[0].Rows[0];
			if (row["UseFlag_EX"].ToString() != "1")
			{
				MessageBox.Show("您好，您的账号已过期或未购买，请购买后再登录！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The "N" format gives 32 hex digits with no hyphens.
			string sessionId = Guid.NewGuid().ToString("N");
			// The delete runs before the insert so each login keeps one session row; if the delete
			// fails, the insert is never tried. The UserSession.UserID column receives the login
			// name, not VuserInfo.UserID.
			if (!sqlServerDataBase.Delete("delete from UserSession where UserID=@LoginID", new SqlParameter[] { new SqlParameter("@LoginID", loginId) })
				|| !sqlServerDataBase.Insert("insert into UserSession(UserID,SessionID,LoginTime) values(@LoginID,@SessionID,GETDATE())", new SqlParameter[] { new SqlParameter("@LoginID", loginId), new SqlParameter("@SessionID", sessionId) }))
			{
				MessageBox.Show("写入登录信息错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Pubvaraint is written only after every check and the session write succeed, so a
			// failed attempt leaves earlier values untouched.
			Pubvaraint.UserID = row["UserID"].ToString();
			Pubvaraint.UserName = row["LoginID"].ToString();
			Pubvaraint.UserTitle = row["UserName"].ToString();
			Pubvaraint.UserPassword = row["UserPwd"].ToString();
			Pubvaraint.AfterDay = row["AfterDay"].ToString();
			Pubvaraint.UserType = row["LevelName"].ToString();
			Pubvaraint.DeptID = row["DeptID"].ToString();
			Pubvaraint.AudioTeachFlag = row["AudioTeachFlag"].ToString();
			Pubvaraint.OpenLessonFlag = row["OpenLessonFlag"].ToString();
			Pubvaraint.LessonFlag = row["LessonFlag"].ToString();
			Pubvaraint.LoginSession = sessionId;
			// Setting DialogResult closes the modal dialog and hands OK to the caller.
			base.DialogResult = DialogResult.OK;
		}

		private void BtnReg_Click(object sender, EventArgs e)
		{
			using (FrmUserReg frmUserReg = new FrmUserReg())
			{
				if (frmUserReg.ShowDialog() == DialogResult.OK)
				{
					this.TxtLoginID.Text = Pubvaraint.RegUserName;
					this.TxtPassword.Text = Pubvaraint.RegUserPwd;
				}
			}
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton is BtnLogin, so pressing Enter runs the same checks as clicking it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelEx1 = new PanelEx();
			this.labelX1 = new LabelX();
			this.labelX2 = new LabelX();
			this.TxtLoginID = new TextBoxX();
			this.TxtPassword = new TextBoxX();
			this.BtnLogin = new ButtonX();
			this.BtnReg = new ButtonX();
			this.BtnCancel = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.labelX2);
			this.panelEx1.Controls.Add(this.TxtLoginID);
			this.panelEx1.Controls.Add(this.TxtPassword);
			this.panelEx1.Controls.Add(this.BtnLogin);
			this.panelEx1.Controls.Add(this.BtnReg);
			this.panelEx1.Controls.Add(this.BtnCancel);
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Name = "panelEx1";
			this.labelX1.Location = new Point(20, 24);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(70, 23);
			this.labelX1.Text = "帐号名：";
			this.labelX2.Location = new Point(20, 64);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new Size(70, 23);
			this.labelX2.Text = "密码：";
			this.TxtLoginID.Location = new Point(90, 24);
			this.TxtLoginID.Name = "TxtLoginID";
			this.TxtLoginID.Size = new Size(190, 21);
			this.TxtLoginID.TabIndex = 0;
			this.TxtPassword.Location = new Point(90, 64);
			this.TxtPassword.Name = "TxtPassword";
			this.TxtPassword.PasswordChar = '*';
			this.TxtPassword.Size = new Size(190, 21);
			this.TxtPassword.TabIndex = 1;
			this.BtnLogin.ColorTable = eButtonColor.OrangeWithBackground;
			this.BtnLogin.Location = new Point(20, 110);
			this.BtnLogin.Name = "BtnLogin";
			this.BtnLogin.Size = new Size(80, 30);
			this.BtnLogin.TabIndex = 2;
			this.BtnLogin.Text = "登录(&L)";
			this.BtnLogin.Click += new EventHandler(this.BtnLogin_Click);
			this.BtnReg.ColorTable = eButtonColor.OrangeWithBackground;
			this.BtnReg.Location = new Point(110, 110);
			this.BtnReg.Name = "BtnReg";
			this.BtnReg.Size = new Size(80, 30);
			this.BtnReg.TabIndex = 3;
			this.BtnReg.Text = "注册(&R)";
			this.BtnReg.Click += new EventHandler(this.BtnReg_Click);
			this.BtnCancel.ColorTable = eButtonColor.OrangeWithBackground;
			this.BtnCancel.Location = new Point(200, 110);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new Size(80, 30);
			this.BtnCancel.TabIndex = 4;
			this.BtnCancel.Text = "退出(&X)";
			this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
			base.AcceptButton = this.BtnLogin;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(300, 160);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.Name = "FrmLogin";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "VIP音基 用户登录";
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
