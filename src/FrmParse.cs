/*
 * Shows a question's explanation: read-only text, an optional zoomed image and optional audio. The
 * constructor turns the stored paths into full URLs through MediaUrl and disables Play and Stop
 * when there is no audio. The audio starts on its own once the form is shown, renders into the
 * small panelEx2, and stops when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIPyinji;

namespace VIP音基
{
	/// <summary>
	/// 试题解析：解析文字、解析图片，并播放解析音频
	/// </summary>
	public class FrmParse : OfficeForm
	{
		/// <summary>
		/// An empty string means no audio; both the button enabling and FrmParse_Shown test for it.
		/// </summary>
		private string ParseMp3Url;

		private VlcPlayer vlc_player_;

		private IContainer components;

		private PanelEx panelEx1;

		private LabelX labelX1;

		private TextBoxX textBoxX1;

		private PictureBox pictureBox1;

		private PanelEx panelEx2;

		private ButtonX buttonX1;

		private ButtonX buttonX2;

		private ButtonX buttonX3;

		public FrmParse(string ParseText, string ParseImg, string ParseMp3)
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			this.vlc_player_ = new VlcPlayer();
			this.textBoxX1.Text = ParseText;
			if (!string.IsNullOrEmpty(ParseImg))
			{
				this.pictureBox1.ImageLocation = FrmParse.MediaUrl(ParseImg);
			}
			this.ParseMp3Url = string.IsNullOrEmpty(ParseMp3) ? "" : FrmParse.MediaUrl(ParseMp3);
			this.buttonX1.Enabled = this.ParseMp3Url != "";
			this.buttonX2.Enabled = this.ParseMp3Url != "";
		}

		/// <summary>
		/// 数据库中的媒体路径（如 ../upfile/...）拼上服务器地址，已是完整地址的原样返回
		/// </summary>
		private static string MediaUrl(string path)
		{
			// For example, "../upfile/a.mp3" becomes Pubvaraint.ServerHttp + "//../upfile/a.mp3",
			// while any value containing "://" is returned unchanged.
			if (path.Contains("://"))
			{
				return path;
			}
			return Pubvaraint.ServerHttp + "//" + path;
		}

		/// <summary>
		/// Autoplay waits for Shown, so it starts only after the window is displayed.
		/// </summary>
		private void FrmParse_Shown(object sender, EventArgs e)
		{
			if (this.ParseMp3Url != "")
			{
				this.vlc_player_.playUrl(this.ParseMp3Url, this.panelEx2.Handle);
			}
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			this.vlc_player_.playUrl(this.ParseMp3Url, this.panelEx2.Handle);
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			this.vlc_player_.Stop();
		}

		private void buttonX3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void FrmParse_FormClosed(object sender, FormClosedEventArgs e)
		{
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

		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelEx1 = new PanelEx();
			this.labelX1 = new LabelX();
			this.textBoxX1 = new TextBoxX();
			this.pictureBox1 = new PictureBox();
			this.panelEx2 = new PanelEx();
			this.buttonX1 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.buttonX3 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.textBoxX1);
			this.panelEx1.Controls.Add(this.pictureBox1);
			this.panelEx1.Controls.Add(this.panelEx2);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.Controls.Add(this.buttonX2);
			this.panelEx1.Controls.Add(this.buttonX3);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(700, 520);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.labelX1.Location = new Point(12, 8);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(200, 24);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "试题解析：";
			this.textBoxX1.BackColor = Color.White;
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Border.CornerType = eCornerType.Square;
			this.textBoxX1.DisabledBackColor = Color.White;
			this.textBoxX1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.textBoxX1.ForeColor = Color.Black;
			this.textBoxX1.Location = new Point(12, 36);
			this.textBoxX1.Multiline = true;
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.ReadOnly = true;
			this.textBoxX1.ScrollBars = ScrollBars.Vertical;
			this.textBoxX1.Size = new Size(676, 120);
			this.textBoxX1.TabIndex = 1;
			this.textBoxX1.TabStop = false;
			this.pictureBox1.BackColor = Color.White;
			this.pictureBox1.Location = new Point(12, 164);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(676, 290);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			this.panelEx2.CanvasColor = SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx2.DisabledBackColor = Color.Empty;
			this.panelEx2.Location = new Point(12, 466);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new Size(40, 40);
			this.panelEx2.Style.Alignment = StringAlignment.Center;
			this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 3;
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(70, 466);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 4;
			this.buttonX1.Text = "播放解析(&P)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX2.Location = new Point(190, 466);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(107, 40);
			this.buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX2.TabIndex = 5;
			this.buttonX2.Text = "停止(&S)";
			this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
			this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX3.Location = new Point(581, 466);
			this.buttonX3.Name = "buttonX3";
			this.buttonX3.Size = new Size(107, 40);
			this.buttonX3.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX3.TabIndex = 6;
			this.buttonX3.Text = "关闭(&C)";
			this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(700, 520);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmParse";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "试题解析";
			this.Shown += new EventHandler(this.FrmParse_Shown);
			this.FormClosed += new FormClosedEventHandler(this.FrmParse_FormClosed);
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
