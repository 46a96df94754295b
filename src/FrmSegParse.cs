/*
 * Shows an answer image loaded from a URL exactly as passed, with a close button. A null or empty
 * URL replaces the heading with a no-image notice and leaves the picture blank. Unlike FrmParse,
 * no server prefix is added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace VIP音基
{
	/// <summary>
	/// 划小节线、节拍排序题的答案图片
	/// </summary>
	public class FrmSegParse : OfficeForm
	{
		private IContainer components;

		private PanelEx panelEx1;

		private LabelX labelX1;

		private PictureBox pictureBox1;

		private ButtonX buttonX1;

		public FrmSegParse(string AnserImgUrl)
		{
			this.InitializeComponent();
			this.EnableGlass = false;
			if (string.IsNullOrEmpty(AnserImgUrl))
			{
				this.labelX1.Text = "本题暂无答案图片。";
				return;
			}
			this.pictureBox1.ImageLocation = AnserImgUrl;
		}

		private void buttonX1_Click(object sender, EventArgs e)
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
			this.pictureBox1 = new PictureBox();
			this.buttonX1 = new ButtonX();
			this.panelEx1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.pictureBox1);
			this.panelEx1.Controls.Add(this.buttonX1);
			this.panelEx1.DisabledBackColor = Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(800, 420);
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
			this.labelX1.Size = new Size(776, 24);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "正确答案：";
			this.pictureBox1.BackColor = Color.White;
			this.pictureBox1.Location = new Point(12, 38);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(776, 316);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(681, 366);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(107, 40);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 2;
			this.buttonX1.Text = "关闭(&C)";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(800, 420);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmSegParse";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "答案解析";
			this.panelEx1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
