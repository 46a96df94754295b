/*
 * Shows the result of a submitted paper. The constructor stores the ids, shows the passed paper
 * name and calls ShowResult, which reads the total and pass marks from PaperInfo and the score and
 * pass state from UserScore. The database paper name is used only when the passed name is empty. A
 * missing PaperInfo row leaves the mark labels blank, while a missing score row shows a warning
 * and leaves the score and state labels empty. The OK button returns DialogResult.OK.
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

namespace VIP音基
{
	/// <summary>
	/// 交卷后显示本次试卷的成绩：试卷名称、总分、及格线、得分与是否通过
	/// </summary>
	public class FrmSubmit : OfficeForm
	{
		private int iScoreID;

		private int iPaperID;

		private IContainer components;

		private PanelEx panelEx1;

		private LabelX LBPaper;

		private LabelX LBPaperMark;

		private LabelX LBPassMark;

		private LabelX LBTotalMark;

		private LabelX LBPassState;

		private Line line1;

		private ButtonX buttonX1;

		public FrmSubmit(int ScoreID, int PaperID, string PaperName)
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			this.iScoreID = ScoreID;
			this.iPaperID = PaperID;
			this.LBPaper.Text = PaperName;
			// ShowResult runs in the constructor, so both queries and any warning box happen
			// before the form is displayed.
			this.ShowResult();
		}

		private void ShowResult()
		{
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			DataSet dataSet = sqlServerDataBase.Select("select PaperName,PaperMark,PassMark from PaperInfo where PaperID=@PaperID", new SqlParameter[]
			{
				new SqlParameter("@PaperID", this.iPaperID)
			});
			if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
			{
				if (this.LBPaper.Text == "")
				{
					this.LBPaper.Text = dataSet.Tables[0].Rows[0]["PaperName"].ToString();
				}
				this.LBPaperMark.Text = "试卷总分：" + dataSet.Tables[0].Rows[0]["PaperMark"].ToString() + "分";
				this.LBPassMark.Text = "及格分数：" + dataSet.Tables[0].Rows[0]["PassMark"].ToString() + "分";
			}
			DataSet dataSet2 = sqlServerDataBase.Select("select TotalMark,PassState from UserScore where UserScoreID=@UserScoreID", new SqlParameter[]
			{
				new SqlParameter("@UserScoreID", this.iScoreID)
			});
			if (dataSet2 == null || dataSet2.Tables[0].Rows.Count == 0)
			{
				MessageBox.Show("获取考试成绩失败！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			string text = dataSet2.Tables[0].Rows[0]["TotalMark"].ToString();
			float num;
			// Trims the score for display: "85.50" shows as 85.5 and "90.00" as 90, while text
			// that does not parse is shown unchanged.
			if (float.TryParse(text, out num))
			{
				text = num.ToString("0.#");
			}
			this.LBTotalMark.Text = "您的得分：" + text + "分";
			// Only the exact string "1" counts as a pass; any other value, including a null
			// column, is shown as a failure in red.
			if (dataSet2.Tables[0].Rows[0]["PassState"].ToString() == "1")
			{
				this.LBPassState.Text = "恭喜您，本次考试通过！";
				this.LBPassState.ForeColor = Color.Green;
			}
			else
			{
				this.LBPassState.Text = "很遗憾，本次考试未通过！";
				this.LBPassState.ForeColor = Color.Red;
			}
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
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
			this.LBPaper = new LabelX();
			this.LBPaperMark = new LabelX();
			this.LBPassMark = new LabelX();
			this.LBTotalMark = new LabelX();
			this.LBPassState = new LabelX();
			this.line1 = new Line();
			this.buttonX1 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.LBPaper);
			this.panelEx1.Controls.Add(this.LBPaperMark);
			this.panelEx1.Controls.Add(this.LBPassMark);
			this.panelEx1.Controls.Add(this.LBTotalMark);
			this.panelEx1.Controls.Add(this.LBPassState);
			this.panelEx1.Controls.Add(this.line1);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(380, 260);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.LBPaper.BackgroundStyle.CornerType = eCornerType.Square;
			this.LBPaper.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.LBPaper.Location = new Point(12, 12);
			this.LBPaper.Name = "LBPaper";
			this.LBPaper.Size = new Size(356, 40);
			this.LBPaper.TabIndex = 0;
			this.LBPaper.TextAlignment = StringAlignment.Center;
			this.LBPaper.WordWrap = true;
			this.LBPaperMark.BackgroundStyle.CornerType = eCornerType.Square;
			this.LBPaperMark.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.LBPaperMark.Location = new Point(40, 62);
			this.LBPaperMark.Name = "LBPaperMark";
			this.LBPaperMark.Size = new Size(300, 26);
			this.LBPaperMark.TabIndex = 1;
			this.LBPassMark.BackgroundStyle.CornerType = eCornerType.Square;
			this.LBPassMark.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.LBPassMark.Location = new Point(40, 92);
			this.LBPassMark.Name = "LBPassMark";
			this.LBPassMark.Size = new Size(300, 26);
			this.LBPassMark.TabIndex = 2;
			this.LBTotalMark.BackgroundStyle.CornerType = eCornerType.Square;
			this.LBTotalMark.Font = new Font("宋体", 14f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.LBTotalMark.ForeColor = Color.FromArgb(192, 0, 0);
			this.LBTotalMark.Location = new Point(40, 122);
			this.LBTotalMark.Name = "LBTotalMark";
			this.LBTotalMark.Size = new Size(300, 30);
			this.LBTotalMark.TabIndex = 3;
			this.LBPassState.BackgroundStyle.CornerType = eCornerType.Square;
			this.LBPassState.Font = new Font("宋体", 14f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.LBPassState.Location = new Point(40, 156);
			this.LBPassState.Name = "LBPassState";
			this.LBPassState.Size = new Size(300, 30);
			this.LBPassState.TabIndex = 4;
			this.line1.ForeColor = SystemColors.ActiveCaption;
			this.line1.Location = new Point(12, 192);
			this.line1.Name = "line1";
			this.line1.Size = new Size(356, 10);
			this.line1.TabIndex = 5;
			this.line1.Text = "line1";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(136, 208);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 6;
			this.buttonX1.Text = "确定(&O)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(380, 260);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmSubmit";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "考试成绩";
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
