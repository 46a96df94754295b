/*
 * Shows one recording from the VUserAudio view and, in mode 2, lets a teacher grade it. The
 * constructor stores the audio ID and mode, switches the controls between read-only viewing and
 * editing, and then calls GetAudio to fill labels and text boxes from the row. Play streams the
 * MP3 URL through VlcPlayer into panelEx2's window handle, and closing the form stops playback.
 * Save writes the chosen level, comment and optional feedback back to UserAudio, then closes with
 * DialogResult OK. Controls are built in code by small factory helpers that give labels, buttons
 * and text boxes a common look.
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
	/// 录音查看与批改：1 学生查看自己的录音、得分与老师批改；2 老师批改学生录音并反馈
	/// </summary>
	public class FrmAudio : OfficeForm
	{
		/// <summary>
		/// The order of these levels matters. Each one's index is also its combo box index. On
		/// save, indexes 0 and 1 map to SignFlag 2 and index 2 maps to SignFlag 3. The stored
		/// SignLevel text is matched against this array to reselect a saved grade.
		/// </summary>
		private static readonly string[] SignLevels = new string[]
		{
			"优秀",
			"良好",
			"待提高"
		};

		private int iAudioID;

		/// <summary>
		/// 2 means teacher grading mode; any other value shows the form read-only.
		/// </summary>
		private int iMode;

		/// <summary>
		/// Stays empty until GetAudio finds a non-empty Mp3Path; the play button is enabled only
		/// when it is set.
		/// </summary>
		private string Mp3Url = "";

		private VlcPlayer vlc_player_;

		private IContainer components;

		private PanelEx panelEx1;

		private LabelX LBTitle;

		private LabelX LBInfo;

		private LabelX LBScore;

		private PanelEx panelEx2;

		private ButtonX BtnPlay;

		private ButtonX BtnStop;

		private Line line1;

		private LabelX labelX1;

		private LabelX LBLevel;

		private ComboBoxEx comboBoxEx1;

		private LabelX LBSign;

		private LabelX labelX2;

		private TextBoxX textBoxX1;

		private LabelX labelX3;

		private TextBoxX textBoxX2;

		private ButtonX BtnSave;

		private ButtonX BtnClose;

		public FrmAudio(int AudioID, int Mode)
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			this.iAudioID = AudioID;
			this.iMode = Mode;
			this.vlc_player_ = new VlcPlayer();
			// The items must be added before GetAudio runs, so that it can set SelectedIndex from
			// the stored level.
			this.comboBoxEx1.Items.AddRange(FrmAudio.SignLevels);
			// Mode 2 shows the combo box and Save and makes both text boxes editable. Other modes
			// show the level as a plain label instead.
			bool flag = this.iMode == 2;
			this.comboBoxEx1.Visible = flag;
			this.LBLevel.Visible = !flag;
			this.BtnSave.Visible = flag;
			this.textBoxX1.ReadOnly = !flag;
			this.textBoxX2.ReadOnly = !flag;
			this.Text = flag ? "批改录音" : "我的录音";
			// Because this is called from the constructor, the query runs before the form is
			// shown, and any failure message appears at that time.
			this.GetAudio();
		}

		private void GetAudio()
		{
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			DataSet dataSet = sqlServerDataBase.Select("select * from VUserAudio where AudioID=@AudioID", new SqlParameter[]
			{
				new SqlParameter("@AudioID", this.iAudioID)
			});
			// A missing row and a failed query are handled alike: the warning is shown and Play
			// and Save are disabled, but the form still opens.
			if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
			{
				MessageBox.Show("获取录音信息失败！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.BtnPlay.Enabled = false;
				this.BtnSave.Enabled = false;
				return;
			}
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			this.LBTitle.Text = "【" + dataRow["MCSCName"].ToString() + "】" + dataRow["McTitle"].ToString();
			this.LBInfo.Text = "学生：" + dataRow["LoginID"].ToString() + "　　提交时间：" + dataRow["SubmitTime"].ToString();
			if (dataRow["Mp3Path"].ToString() != "")
			{
				// The URL is ServerHttp, then two slashes, then Mp3Path, with neither part
				// trimmed.
				this.Mp3Url = Pubvaraint.ServerHttp + "//" + dataRow["Mp3Path"].ToString();
			}
			this.BtnPlay.Enabled = this.Mp3Url != "";
			// An empty overall_score, which includes a database null since DBNull converts to an
			// empty string, means no assessment yet. The detailed scores are shown only together
			// with it.
			if (dataRow["overall_score"].ToString() != "")
			{
				this.LBScore.Text = "综合得分：" + dataRow["overall_score"].ToString() + "　音准：" + dataRow["pitch_score"].ToString() + "　节奏：" + dataRow["tempo_score"].ToString() + "　音色：" + dataRow["timbre_score"].ToString() + "　表现力：" + dataRow["expression_score"].ToString();
			}
			else
			{
				this.LBScore.Text = "暂无评测得分";
			}
			this.LBLevel.Text = dataRow["SignLevel"].ToString() == "" ? "未批改" : dataRow["SignLevel"].ToString();
			// IndexOf returns -1 for an empty or unknown level. That leaves the combo box
			// unselected, so Save will ask for a choice.
			int num = Array.IndexOf<string>(FrmAudio.SignLevels, dataRow["SignLevel"].ToString());
			if (num >= 0)
			{
				this.comboBoxEx1.SelectedIndex = num;
			}
			this.LBSign.Text = "批改老师：" + dataRow["SignName"].ToString() + "　批改时间：" + dataRow["SignTime"].ToString() + "　反馈：" + dataRow["FBackName"].ToString() + " " + dataRow["FBackTime"].ToString();
			this.textBoxX1.Text = dataRow["SignContent"].ToString();
			this.textBoxX2.Text = dataRow["FBackContent"].ToString();
		}

		private void BtnPlay_Click(object sender, EventArgs e)
		{
			// The player gets panelEx2's window handle as its output surface; each click passes
			// the URL to playUrl again.
			this.vlc_player_.playUrl(this.Mp3Url, this.panelEx2.Handle);
		}

		private void BtnStop_Click(object sender, EventArgs e)
		{
			this.vlc_player_.Stop();
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			// -1 means nothing is selected. This must be checked before SignLevels is indexed
			// below.
			if (this.comboBoxEx1.SelectedIndex < 0)
			{
				MessageBox.Show("请选择评定等级！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.comboBoxEx1.Focus();
				return;
			}
			string text = this.textBoxX2.Text.Trim();
			// The SQL depends on whether feedback text was entered. With feedback, the four FBack
			// columns are set and stamped with server time. Without it, they are reset to 0 and
			// NULL, which clears any earlier feedback.
			string strSql = "update UserAudio set SignFlag=@SignFlag,SignName=@SignName,SignLevel=@SignLevel,SignContent=@SignContent,SignTime=GETDATE()," + ((text != "") ? "FBackFlag=1,FBackName=@FBackName,FBackContent=@FBackContent,FBackTime=GETDATE()" : "FBackFlag=0,FBackName=NULL,FBackContent=NULL,FBackTime=NULL") + " where AudioID=@AudioID";
			// Example: the second level (index 1) gives SignFlag 2, and the third (index 2) gives
			// 3. The current user name fills both SignName and FBackName.
			SqlParameter[] array = new SqlParameter[]
			{
				new SqlParameter("@SignFlag", this.comboBoxEx1.SelectedIndex < 2 ? 2 : 3),
				new SqlParameter("@SignName", Pubvaraint.UserName),
				new SqlParameter("@SignLevel", FrmAudio.SignLevels[this.comboBoxEx1.SelectedIndex]),
				new SqlParameter("@SignContent", this.textBoxX1.Text.Trim()),
				new SqlParameter("@FBackName", Pubvaraint.UserName),
				new SqlParameter("@FBackContent", text),
				new SqlParameter("@AudioID", this.iAudioID)
			};
			// Without feedback the statement has no @FBackName or @FBackContent, so those two
			// parameters are dropped. Only entries 0–3 and @AudioID are kept.
			if (text == "")
			{
				array = new SqlParameter[]
				{
					array[0],
					array[1],
					array[2],
					array[3],
					array[6]
				};
			}
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			if (!sqlServerDataBase.Update(strSql, array))
			{
				MessageBox.Show("批改保存失败！" + sqlServerDataBase.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The form closes with OK only after the update succeeds; on failure it stays open
			// with the edits intact.
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void FrmAudio_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stops playback however the form is closed (the Close button, Save or the window's
			// close box), so audio does not outlive the form.
			this.vlc_player_.Stop();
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
		/// Every label gets the same 10.5-point regular font; LBTitle replaces it afterwards with a
		/// bold 12-point one.
		/// </summary>
		private static LabelX NewLabel(string name, int x, int y, int w, int h, string text)
		{
			LabelX labelX = new LabelX();
			labelX.BackgroundStyle.CornerType = eCornerType.Square;
			labelX.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			labelX.Location = new Point(x, y);
			labelX.Name = name;
			labelX.Size = new Size(w, h);
			labelX.Text = text;
			return labelX;
		}

		/// <summary>
		/// Buttons get a fixed 107×36 size and the given handler is attached to Click when they are
		/// created.
		/// </summary>
		private static ButtonX NewButton(string name, int x, int y, string text, EventHandler click)
		{
			ButtonX buttonX = new ButtonX();
			buttonX.AccessibleRole = AccessibleRole.PushButton;
			buttonX.ColorTable = eButtonColor.OrangeWithBackground;
			buttonX.Location = new Point(x, y);
			buttonX.Name = name;
			buttonX.Size = new Size(107, 36);
			buttonX.Style = eDotNetBarStyle.StyleManagerControlled;
			buttonX.Text = text;
			buttonX.Click += click;
			return buttonX;
		}

		/// <summary>
		/// Text boxes are multiline with a vertical scroll bar and a fixed 500×70 size; only their
		/// position varies.
		/// </summary>
		private static TextBoxX NewTextBox(string name, int x, int y)
		{
			TextBoxX textBoxX = new TextBoxX();
			textBoxX.BackColor = Color.White;
			textBoxX.Border.Class = "TextBoxBorder";
			textBoxX.Border.CornerType = eCornerType.Square;
			textBoxX.DisabledBackColor = Color.White;
			textBoxX.ForeColor = Color.Black;
			textBoxX.Location = new Point(x, y);
			textBoxX.Multiline = true;
			textBoxX.Name = name;
			textBoxX.PreventEnterBeep = true;
			textBoxX.ScrollBars = ScrollBars.Vertical;
			textBoxX.Size = new Size(500, 70);
			return textBoxX;
		}

		/// <summary>
		/// The helpers create and position most controls first. panelEx1 then adds them all, and
		/// the later lines set the remaining panel, line and combo box properties and attach
		/// FormClosed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelEx1 = new PanelEx();
			this.LBTitle = FrmAudio.NewLabel("LBTitle", 12, 8, 596, 26, "");
			this.LBTitle.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.LBInfo = FrmAudio.NewLabel("LBInfo", 12, 38, 596, 23, "");
			this.panelEx2 = new PanelEx();
			this.BtnPlay = FrmAudio.NewButton("BtnPlay", 60, 68, "播放录音(&P)", new EventHandler(this.BtnPlay_Click));
			this.BtnStop = FrmAudio.NewButton("BtnStop", 176, 68, "停止(&T)", new EventHandler(this.BtnStop_Click));
			this.LBScore = FrmAudio.NewLabel("LBScore", 12, 112, 596, 23, "");
			this.LBScore.ForeColor = Color.FromArgb(192, 0, 0);
			this.line1 = new Line();
			this.labelX1 = FrmAudio.NewLabel("labelX1", 12, 156, 90, 23, "评定等级：");
			this.LBLevel = FrmAudio.NewLabel("LBLevel", 106, 156, 150, 23, "");
			this.comboBoxEx1 = new ComboBoxEx();
			this.LBSign = FrmAudio.NewLabel("LBSign", 12, 186, 596, 23, "");
			this.labelX2 = FrmAudio.NewLabel("labelX2", 12, 216, 90, 23, "批改评语：");
			this.textBoxX1 = FrmAudio.NewTextBox("textBoxX1", 106, 216);
			this.labelX3 = FrmAudio.NewLabel("labelX3", 12, 296, 90, 23, "反馈意见：");
			this.textBoxX2 = FrmAudio.NewTextBox("textBoxX2", 106, 296);
			this.BtnSave = FrmAudio.NewButton("BtnSave", 382, 380, "保存(&S)", new EventHandler(this.BtnSave_Click));
			this.BtnClose = FrmAudio.NewButton("BtnClose", 499, 380, "关闭(&C)", new EventHandler(this.BtnClose_Click));
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.LBTitle);
			this.panelEx1.Controls.Add(this.LBInfo);
			this.panelEx1.Controls.Add(this.panelEx2);
			this.panelEx1.Controls.Add(this.BtnPlay);
			this.panelEx1.Controls.Add(this.BtnStop);
			this.panelEx1.Controls.Add(this.LBScore);
			this.panelEx1.Controls.Add(this.line1);
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.LBLevel);
			this.panelEx1.Controls.Add(this.comboBoxEx1);
			this.panelEx1.Controls.Add(this.LBSign);
			this.panelEx1.Controls.Add(this.labelX2);
			this.panelEx1.Controls.Add(this.textBoxX1);
			this.panelEx1.Controls.Add(this.labelX3);
			this.panelEx1.Controls.Add(this.textBoxX2);
			this.panelEx1.Controls.Add(this.BtnSave);
			this.panelEx1.Controls.Add(this.BtnClose);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(620, 428);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.panelEx2.CanvasColor = SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx2.DisabledBackColor = Color.Empty;
			this.panelEx2.Location = new Point(12, 68);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new Size(36, 36);
			this.panelEx2.Style.Alignment = StringAlignment.Center;
			this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.line1.ForeColor = SystemColors.ActiveCaption;
			this.line1.Location = new Point(12, 140);
			this.line1.Name = "line1";
			this.line1.Size = new Size(596, 10);
			this.line1.Text = "line1";
			this.comboBoxEx1.DisplayMember = "Text";
			this.comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEx1.FormattingEnabled = true;
			this.comboBoxEx1.ItemHeight = 17;
			this.comboBoxEx1.Location = new Point(106, 154);
			this.comboBoxEx1.Name = "comboBoxEx1";
			this.comboBoxEx1.Size = new Size(150, 23);
			this.comboBoxEx1.Style = eDotNetBarStyle.StyleManagerControlled;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(620, 428);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmAudio";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "录音";
			this.FormClosed += new FormClosedEventHandler(this.FrmAudio_FormClosed);
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
