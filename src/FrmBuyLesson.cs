/*
 * Lets the current user buy one course from the Subject table and unlocks it once the order is
 * paid. On load, the list is filled with each subject, with SubjectID kept in a zero-width column.
 * Buy inserts a UserOrder row of OrderType 2 priced from Subject and reads back the user's highest
 * OrderID of that type. It stores that order ID with the subject and checks payment at once.
 * Nothing here sets PayState. The query button reruns CheckPay, which updates UserInfo and the
 * Pubvaraint session flags only when PayState is 1.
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
	/// 购买课程：选择课程生成订单（OrderType 2），支付由计费服务完成，已支付后开通课程
	/// </summary>
	public class FrmBuyLesson : OfficeForm
	{
		/// <summary>
		/// Stays 0 until an order is placed; buttonX2 uses that to refuse a payment check before
		/// any order exists.
		/// </summary>
		private int OrderID;

		/// <summary>
		/// Kept together with OrderID so CheckPay knows which course to open.
		/// </summary>
		private int OrderSubjectID;

		private IContainer components;

		private PanelEx panelEx1;

		private LabelX labelX1;

		private ListViewEx listViewEx1;

		private ButtonX buttonX1;

		private ButtonX buttonX2;

		private ButtonX buttonX3;

		public FrmBuyLesson()
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			this.OrderID = 0;
			this.OrderSubjectID = 0;
		}

		private void FrmBuyLesson_Load(object sender, EventArgs e)
		{
			// A failed query leaves the list empty and shows no message.
			DataSet dataSet = new SqlServerDataBase().Select("select SubjectID,SubjectName,Price from Subject order by SubjectID");
			if (dataSet == null)
			{
				return;
			}
			this.listViewEx1.BeginUpdate();
			for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
			{
				ListViewItem listViewItem = new ListViewItem();
				// Column 0 holds a 1-based row number, not the ID. The real SubjectID goes in
				// sub-item 3, whose column width is 0.
				listViewItem.Text = (i + 1).ToString();
				listViewItem.SubItems.Add(dataSet.Tables[0].Rows[i]["SubjectName"].ToString());
				listViewItem.SubItems.Add(dataSet.Tables[0].Rows[i]["Price"].ToString() + "元");
				listViewItem.SubItems.Add(dataSet.Tables[0].Rows[i]["SubjectID"].ToString());
				this.listViewEx1.Items.Add(listViewItem);
			}
			this.listViewEx1.EndUpdate();
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			if (this.listViewEx1.SelectedItems.Count == 0)
			{
				MessageBox.Show("您好，请选择需要购买的课程！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Reads the hidden SubjectID from sub-item 3 of the single selectable item.
			int subjectId = int.Parse(this.listViewEx1.SelectedItems[0].SubItems[3].Text);
			int userId = int.Parse(Pubvaraint.UserID);
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			// Amount is copied from Subject.Price inside the SQL, not taken from the displayed
			// price text.
			if (!sqlServerDataBase.Insert("insert into UserOrder(UserID,OrderType,ItemID,Amount,PayState,CreateTime) select @UserID,2,SubjectID,Price,0,GETDATE() from Subject where SubjectID=@SubjectID", new SqlParameter[]
			{
				new SqlParameter("@UserID", userId),
				new SqlParameter("@SubjectID", subjectId)
			}))
			{
				MessageBox.Show("您好，生成订单错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The new order is found as the user's largest OrderID of type 2. max over no rows
			// still returns one row holding DBNull, which the check below catches.
			DataSet dataSet = sqlServerDataBase.Select("select max(OrderID) as OrderID from UserOrder where UserID=@UserID and OrderType=2", new SqlParameter[]
			{
				new SqlParameter("@UserID", userId)
			});
			if (dataSet == null || dataSet.Tables[0].Rows.Count == 0 || dataSet.Tables[0].Rows[0]["OrderID"] == DBNull.Value)
			{
				MessageBox.Show("您好，读取订单错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.OrderID = int.Parse(dataSet.Tables[0].Rows[0]["OrderID"].ToString());
			this.OrderSubjectID = subjectId;
			// Payment is checked right away. If the order is already paid, the course opens now;
			// otherwise the user is told to pay and then use the query button.
			this.CheckPay();
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			if (this.OrderID == 0)
			{
				MessageBox.Show("您好，请先选择课程并下单！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.CheckPay();
		}

		/// <summary>
		/// 查询订单是否已支付，已支付则开通课程
		/// </summary>
		private void CheckPay()
		{
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			DataSet dataSet = sqlServerDataBase.Select("select PayState from UserOrder where OrderID=@OrderID", new SqlParameter[]
			{
				new SqlParameter("@OrderID", this.OrderID)
			});
			if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
			{
				MessageBox.Show("您好，查询订单错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// PayState is compared as text. Any value other than 1, including NULL, counts as
			// unpaid and leaves the order pending.
			if (dataSet.Tables[0].Rows[0]["PayState"].ToString() != "1")
			{
				MessageBox.Show("您好，订单已生成（订单号：" + this.OrderID.ToString() + "），但尚未支付，课程暂未开通。支付完成后请点击“查询支付”。", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// LessonFlag is set to the subject ID and OpenLessonFlag to 1. This single column
			// holds one opened course, so a later purchase overwrites it.
			if (!sqlServerDataBase.Update("update UserInfo set LessonFlag=@SubjectID,OpenLessonFlag=1 where UserID=@UserID", new SqlParameter[]
			{
				new SqlParameter("@SubjectID", this.OrderSubjectID),
				new SqlParameter("@UserID", int.Parse(Pubvaraint.UserID))
			}))
			{
				MessageBox.Show("您好，开通课程错误！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The session copies are changed only after the database update succeeds, which keeps
			// them in step with UserInfo.
			Pubvaraint.LessonFlag = this.OrderSubjectID.ToString();
			Pubvaraint.OpenLessonFlag = "1";
			MessageBox.Show("您好，订单已支付，课程已开通，现在可以学习了！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// DialogResult OK closes a modal form and tells the caller the course is open; the
			// unpaid path keeps the form open for a later check.
			base.DialogResult = DialogResult.OK;
		}

		private void buttonX3_Click(object sender, EventArgs e)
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
			this.listViewEx1 = new ListViewEx();
			this.buttonX1 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.buttonX3 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.listViewEx1);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.Controls.Add(this.buttonX2);
			this.panelEx1.Controls.Add(this.buttonX3);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(400, 330);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.ForeColor = Color.FromArgb(192, 0, 0);
			this.labelX1.Location = new Point(12, 6);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(376, 40);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "温馨提示：请选择需要购买的课程，下单并支付完成后即可学习该课程的全部课件。";
			this.labelX1.WordWrap = true;
			this.listViewEx1.Columns.Add("序号", 50);
			this.listViewEx1.Columns.Add("课程名称", 200);
			this.listViewEx1.Columns.Add("价格", 100);
			this.listViewEx1.Columns.Add("课程编号", 0);
			this.listViewEx1.FullRowSelect = true;
			this.listViewEx1.HideSelection = false;
			this.listViewEx1.Location = new Point(12, 50);
			this.listViewEx1.MultiSelect = false;
			this.listViewEx1.Name = "listViewEx1";
			this.listViewEx1.Size = new Size(376, 214);
			this.listViewEx1.TabIndex = 1;
			this.listViewEx1.View = View.Details;
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(12, 278);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.TabIndex = 2;
			this.buttonX1.Text = "购买(&B)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX2.Location = new Point(146, 278);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(107, 40);
			this.buttonX2.TabIndex = 3;
			this.buttonX2.Text = "查询支付(&Q)";
			this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
			this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX3.Location = new Point(281, 278);
			this.buttonX3.Name = "buttonX3";
			this.buttonX3.Size = new Size(107, 40);
			this.buttonX3.TabIndex = 4;
			this.buttonX3.Text = "取消(&C)";
			this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(400, 330);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmBuyLesson";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "购买课程";
			base.Load += new EventHandler(this.FrmBuyLesson_Load);
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
