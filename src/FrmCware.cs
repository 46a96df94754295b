/*
 * Lists the courseware of one lesson and study type, plays the selected item into a panel, and
 * records when the user opened and closed the window in UserLesson. On load, rows from Cware fill
 * the list, with each relative media path kept in a zero-width third column, and a UserLesson row
 * is inserted whose id is then read back. The Play button and a double-click both go through
 * PlayCware, which stops the player before starting the new URL. On closing, playback stops and,
 * if an id was captured, CloseTime is stamped and the id reset.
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
	/// 课件学习：列出课程的课件并播放，打开期间记录学习记录
	/// </summary>
	public class FrmCware : OfficeForm
	{
		/// <summary>
		/// Filters both the Cware query and the UserLesson row written on load.
		/// </summary>
		private int LessonID;

		private int StudyType;

		/// <summary>
		/// Zero means no UserLesson row is known, so FrmCware_FormClosing skips the CloseTime
		/// update.
		/// </summary>
		private int UserLessonID;

		/// <summary>
		/// One player per form, shared by PlayCware, the Stop button and FrmCware_FormClosing.
		/// </summary>
		private VlcPlayer vlc_player_;

		private IContainer components;

		private PanelEx panelEx1;

		private ListViewEx listViewEx1;

		private Panel panplayer;

		private LabelX labelX1;

		private ButtonX buttonX1;

		private ButtonX buttonX2;

		private ButtonX buttonX3;

		public FrmCware(int lessonId, int studyType)
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			this.LessonID = lessonId;
			this.StudyType = studyType;
			this.UserLessonID = 0;
			this.vlc_player_ = new VlcPlayer();
		}

		private void FrmCware_Load(object sender, EventArgs e)
		{
			SqlServerDataBase sqlServerDataBase = new SqlServerDataBase();
			// Ordering by CwareOrder then CwareID keeps ties in a fixed order; CwareID itself is
			// not stored in the list.
			DataSet dataSet = sqlServerDataBase.Select("select CwareID,CwareName,CwareUrl from Cware where LessonID=@LessonID and StudyType=@StudyType order by CwareOrder,CwareID", new SqlParameter[]
			{
				new SqlParameter("@LessonID", this.LessonID),
				new SqlParameter("@StudyType", this.StudyType)
			});
			if (dataSet != null)
			{
				this.listViewEx1.BeginUpdate();
				// Only the first table is read, and the first column shows the 1-based row
				// position, so the third row shows 3 whatever its CwareID.
				for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
				{
					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Text = (i + 1).ToString();
					listViewItem.SubItems.Add(dataSet.Tables[0].Rows[i]["CwareName"].ToString());
					// PlayCware reads this hidden path back as SubItems[2].
					listViewItem.SubItems.Add(dataSet.Tables[0].Rows[i]["CwareUrl"].ToString());
					this.listViewEx1.Items.Add(listViewItem);
				}
				this.listViewEx1.EndUpdate();
			}
			// Expects FrmLogin to have set Pubvaraint.UserID to a numeric string; int.Parse throws
			// otherwise.
			int userId = int.Parse(Pubvaraint.UserID);
			if (sqlServerDataBase.Insert("insert into UserLesson(UserID,LessonID,StudyType,OpenTime) values(@UserID,@LessonID,@StudyType,GETDATE())", new SqlParameter[]
			{
				new SqlParameter("@UserID", userId),
				new SqlParameter("@LessonID", this.LessonID),
				new SqlParameter("@StudyType", this.StudyType)
			}))
			{
				// The new row's id is taken as the largest UserLessonID for this user.
				DataSet dataSet2 = sqlServerDataBase.Select("select max(UserLessonID) as UserLessonID from UserLesson where UserID=@UserID", new SqlParameter[]
				{
					new SqlParameter("@UserID", userId)
				});
				// A null result, no row or a DBNull maximum leaves UserLessonID at 0.
				if (dataSet2 != null && dataSet2.Tables[0].Rows.Count > 0 && dataSet2.Tables[0].Rows[0]["UserLessonID"] != DBNull.Value)
				{
					this.UserLessonID = int.Parse(dataSet2.Tables[0].Rows[0]["UserLessonID"].ToString());
				}
			}
		}

		private void PlayCware()
		{
			if (this.listViewEx1.SelectedItems.Count == 0)
			{
				MessageBox.Show("您好，请选择需要播放的课件！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// MultiSelect is off, so index 0 is the only selected item.
			ListViewItem listViewItem = this.listViewEx1.SelectedItems[0];
			this.labelX1.Text = "当前课件：" + listViewItem.SubItems[1].Text;
			this.vlc_player_.Stop();
			this.vlc_player_.playUrl(Pubvaraint.ServerHttp + "//" + listViewItem.SubItems[2].Text, this.panplayer.Handle);
		}

		private void listViewEx1_DoubleClick(object sender, EventArgs e)
		{
			// Returns quietly, so a double-click on empty space shows no warning while the Play
			// button does.
			if (this.listViewEx1.SelectedItems.Count == 0)
			{
				return;
			}
			this.PlayCware();
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			this.PlayCware();
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			this.vlc_player_.Stop();
			this.labelX1.Text = "当前课件：";
		}

		private void buttonX3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void FrmCware_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.vlc_player_.Stop();
			if (this.UserLessonID > 0)
			{
				new SqlServerDataBase().Update("update UserLesson set CloseTime=GETDATE() where UserLessonID=@UserLessonID", new SqlParameter[]
				{
					new SqlParameter("@UserLessonID", this.UserLessonID)
				});
				// Resetting to 0 keeps a second closing pass from stamping CloseTime again.
				this.UserLessonID = 0;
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
			this.panelEx1 = new PanelEx();
			this.listViewEx1 = new ListViewEx();
			this.panplayer = new Panel();
			this.labelX1 = new LabelX();
			this.buttonX1 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.buttonX3 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.listViewEx1);
			this.panelEx1.Controls.Add(this.panplayer);
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.Controls.Add(this.buttonX2);
			this.panelEx1.Controls.Add(this.buttonX3);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(800, 500);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.listViewEx1.Columns.Add("序号", 50);
			this.listViewEx1.Columns.Add("课件名称", 200);
			this.listViewEx1.Columns.Add("课件地址", 0);
			this.listViewEx1.FullRowSelect = true;
			this.listViewEx1.HideSelection = false;
			this.listViewEx1.Location = new Point(12, 12);
			this.listViewEx1.MultiSelect = false;
			this.listViewEx1.Name = "listViewEx1";
			this.listViewEx1.Size = new Size(260, 420);
			this.listViewEx1.TabIndex = 0;
			this.listViewEx1.View = View.Details;
			this.listViewEx1.DoubleClick += new EventHandler(this.listViewEx1_DoubleClick);
			this.panplayer.BackColor = Color.Black;
			this.panplayer.Location = new Point(282, 12);
			this.panplayer.Name = "panplayer";
			this.panplayer.Size = new Size(506, 420);
			this.panplayer.TabIndex = 1;
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.Location = new Point(12, 447);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(420, 40);
			this.labelX1.TabIndex = 2;
			this.labelX1.Text = "当前课件：";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(440, 447);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.TabIndex = 3;
			this.buttonX1.Text = "播放(&P)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX2.Location = new Point(560, 447);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(107, 40);
			this.buttonX2.TabIndex = 4;
			this.buttonX2.Text = "停止(&S)";
			this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
			this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX3.Location = new Point(681, 447);
			this.buttonX3.Name = "buttonX3";
			this.buttonX3.Size = new Size(107, 40);
			this.buttonX3.TabIndex = 5;
			this.buttonX3.Text = "关闭(&C)";
			this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(800, 500);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmCware";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "课件学习";
			base.Load += new EventHandler(this.FrmCware_Load);
			base.FormClosing += new FormClosingEventHandler(this.FrmCware_FormClosing);
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
