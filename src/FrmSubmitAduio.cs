/*
 * Loads one row of VUserAudio by AudioID and shows its bracketed category and title above five
 * labelled score bars. The constructor builds the controls first and then calls ShowScore, which
 * fills the bars in place. ScoreColumns, ScoreNames, LBScore and PBScore are matched by index.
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
	/// 录音评测结果：题目与五项得分（综合、音准、节奏、音色、表现力）
	/// </summary>
	public class FrmSubmitAduio : OfficeForm
	{
		/// <summary>
		/// Entry i is read into PBScore[i] and labelled by ScoreNames[i]. Both control arrays are
		/// sized 5 in InitializeComponent, so a new column needs those sizes changed too.
		/// </summary>
		private static readonly string[] ScoreColumns = new string[]
		{
			"overall_score",
			"pitch_score",
			"tempo_score",
			"timbre_score",
			"expression_score"
		};

		private static readonly string[] ScoreNames = new string[]
		{
			"综合得分：",
			"音准：",
			"节奏：",
			"音色：",
			"表现力："
		};

		private IContainer components;

		private PanelEx panelEx1;

		private LabelX LBTitle;

		private LabelX[] LBScore;

		private ProgressBarX[] PBScore;

		private Line line1;

		private ButtonX buttonX1;

		public FrmSubmitAduio(int AudioID)
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			// ShowScore must run after InitializeComponent because it writes into LBTitle and
			// PBScore.
			this.ShowScore(AudioID);
		}

		private void ShowScore(int AudioID)
		{
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			DataSet dataSet = sqlServerDataBase.Select("select * from VUserAudio where AudioID=@AudioID", new SqlParameter[]
			{
				new SqlParameter("@AudioID", AudioID)
			});
			// A null result (query failed) or no matching row shows the warning and leaves every
			// bar at its designer default.
			if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
			{
				MessageBox.Show("获取评测结果失败！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			this.LBTitle.Text = "【" + dataRow["MCSCName"].ToString() + "】" + dataRow["McTitle"].ToString();
			for (int i = 0; i < FrmSubmitAduio.ScoreColumns.Length; i++)
			{
				int score;
				// DBNull turns into an empty string, and a value such as "85.5" is not an int, so
				// both fall to the 未评测 branch.
				if (int.TryParse(dataRow[FrmSubmitAduio.ScoreColumns[i]].ToString(), out score))
				{
					// The bar is clamped to 0–100 but the text is not. For example, 120 fills the
					// bar and shows "120分", and -5 shows an empty bar with "-5分".
					this.PBScore[i].Value = Math.Max(0, Math.Min(100, score));
					this.PBScore[i].Text = score.ToString() + "分";
				}
				else
				{
					this.PBScore[i].Value = 0;
					this.PBScore[i].Text = "未评测";
				}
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
			this.LBTitle = new LabelX();
			this.LBScore = new LabelX[5];
			this.PBScore = new ProgressBarX[5];
			this.line1 = new Line();
			this.buttonX1 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.LBTitle);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(420, 320);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.LBTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.LBTitle.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.LBTitle.Location = new Point(12, 10);
			this.LBTitle.Name = "LBTitle";
			this.LBTitle.Size = new Size(396, 40);
			this.LBTitle.TabIndex = 0;
			this.LBTitle.TextAlignment = StringAlignment.Center;
			this.LBTitle.WordWrap = true;
			for (int i = 0; i < 5; i++)
			{
				this.LBScore[i] = new LabelX();
				this.LBScore[i].BackgroundStyle.CornerType = eCornerType.Square;
				this.LBScore[i].Font = new Font("宋体", 12f, i == 0 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, 134);
				this.LBScore[i].Location = new Point(20, 62 + i * 38);
				this.LBScore[i].Name = "LBScore" + i.ToString();
				this.LBScore[i].Size = new Size(100, 27);
				this.LBScore[i].TabIndex = 1 + i * 2;
				this.LBScore[i].Text = FrmSubmitAduio.ScoreNames[i];
				this.PBScore[i] = new ProgressBarX();
				this.PBScore[i].BackgroundStyle.CornerType = eCornerType.Square;
				this.PBScore[i].Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
				this.PBScore[i].ForeColor = Color.DimGray;
				this.PBScore[i].Location = new Point(124, 62 + i * 38);
				this.PBScore[i].Maximum = 100;
				this.PBScore[i].Name = "PBScore" + i.ToString();
				this.PBScore[i].Size = new Size(270, 27);
				this.PBScore[i].TabIndex = 2 + i * 2;
				this.PBScore[i].TextVisible = true;
				this.panelEx1.Controls.Add(this.LBScore[i]);
				this.panelEx1.Controls.Add(this.PBScore[i]);
			}
			this.LBScore[0].ForeColor = Color.FromArgb(192, 0, 0);
			this.line1.ForeColor = SystemColors.ActiveCaption;
			this.line1.Location = new Point(12, 252);
			this.line1.Name = "line1";
			this.line1.Size = new Size(396, 10);
			this.line1.TabIndex = 11;
			this.line1.Text = "line1";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(156, 268);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 12;
			this.buttonX1.Text = "确定(&O)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.panelEx1.Controls.Add(this.line1);
			this.panelEx1.Controls.Add(this.buttonX1);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(420, 320);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmSubmitAduio";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "录音评测结果";
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
