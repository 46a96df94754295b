/*
 * Lets the signed-in user join a class by typing a teacher's login ID. The join button looks that
 * login up in UserInfo, then finds a class the teacher administers (a ClassUser row with
 * AdminFlag=1), then inserts a ClassUser row for the current user with AdminFlag 0. Each step
 * stops with a warning when it gets zero rows, or when it gets a null data set, which is read as a
 * query error. Success sets DialogResult to OK so the caller can tell that a join happened.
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
	/// <summary>
	/// 学生录入老师的帐号，加入该老师的班级
	/// </summary>
	public class FrmAddClass : OfficeForm
	{
		private IContainer components;

		private PanelEx panelEx1;

		private LabelX labelX1;

		private TextBoxX textBoxX1;

		private ButtonX buttonX1;

		private ButtonX buttonX2;

		public FrmAddClass()
		{
			this.InitializeComponent();
			this.EnableGlass = false;
		}

		/// <summary>
		/// Runs three database steps in order, each using the previous step's result. One
		/// SqlServerDataBase instance is reused, so each failure message reads ErrorMessage from
		/// the instance that ran the failed call.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			string loginId = this.textBoxX1.Text.Trim();
			// The input is trimmed, so an entry of only spaces counts as empty and never reaches
			// the database.
			if (loginId == "")
			{
				MessageBox.Show("请输入老师的登录帐号！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.textBoxX1.Focus();
				return;
			}
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			DataSet dataSet = sqlServerDataBase.Select("select UserID from UserInfo where LoginID=@LoginID", new SqlParameter[]
			{
				new SqlParameter("@LoginID", loginId)
			});
			if (dataSet == null)
			{
				MessageBox.Show("您好，查询老师帐号错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				MessageBox.Show("您好，该老师帐号不存在，请重新输入！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.textBoxX1.Focus();
				return;
			}
			// Only the first matching row is used; UserID is read as text and parsed back to int.
			int teacherId = int.Parse(dataSet.Tables[0].Rows[0]["UserID"].ToString());
			DataSet dataSet2 = sqlServerDataBase.Select("select ClassID from ClassUser where UserID=@UserID and AdminFlag=1", new SqlParameter[]
			{
				new SqlParameter("@UserID", teacherId)
			});
			if (dataSet2 == null)
			{
				MessageBox.Show("您好，查询班级错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (dataSet2.Tables[0].Rows.Count == 0)
			{
				MessageBox.Show("您好，该老师还没有创建班级，不能加入！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.textBoxX1.Focus();
				return;
			}
			// If the teacher administers several classes, only the first row returned is joined.
			// The query has no ORDER BY, so the database decides which row comes first.
			int classId = int.Parse(dataSet2.Tables[0].Rows[0]["ClassID"].ToString());
			// The new row is for the current user from Pubvaraint.UserID, not for the teacher.
			// AdminFlag 0 marks an ordinary member, and CreateTime comes from the server clock.
			if (sqlServerDataBase.Insert("insert into ClassUser(ClassID,UserID,AdminFlag,CreateTime) values(@ClassID,@UserID,0,GETDATE())", new SqlParameter[]
			{
				new SqlParameter("@ClassID", classId),
				new SqlParameter("@UserID", int.Parse(Pubvaraint.UserID))
			}))
			{
				MessageBox.Show("您好，您已经成功加入该老师的班级！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// On a form shown with ShowDialog, setting DialogResult closes it and returns OK.
				// The failure path below leaves the dialog open for another try.
				base.DialogResult = DialogResult.OK;
				return;
			}
			MessageBox.Show("您好，加入班级错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void buttonX2_Click(object sender, EventArgs e)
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

		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelEx1 = new PanelEx();
			this.labelX1 = new LabelX();
			this.textBoxX1 = new TextBoxX();
			this.buttonX1 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.textBoxX1);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.Controls.Add(this.buttonX2);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(328, 120);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.Location = new Point(12, 20);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(75, 23);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "老师帐号：";
			this.textBoxX1.BackColor = Color.White;
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Border.CornerType = eCornerType.Square;
			this.textBoxX1.DisabledBackColor = Color.White;
			this.textBoxX1.ForeColor = Color.Black;
			this.textBoxX1.Location = new Point(88, 20);
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.PreventEnterBeep = true;
			this.textBoxX1.Size = new Size(214, 21);
			this.textBoxX1.TabIndex = 1;
			this.textBoxX1.WatermarkText = "请输入老师的登录帐号";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(12, 65);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.TabIndex = 2;
			this.buttonX1.Text = "加入班级(&J)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX2.Location = new Point(211, 65);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(107, 40);
			this.buttonX2.TabIndex = 3;
			this.buttonX2.Text = "取消(&C)";
			this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(328, 120);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmAddClass";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "加入班级";
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
