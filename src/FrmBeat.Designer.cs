namespace VIP音基
{
    partial class FrmBeat
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBeat));
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BtnRedo = new DevComponents.DotNetBar.ButtonX();
            this.CKNext = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.BtnNext = new DevComponents.DotNetBar.ButtonX();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.LBMark = new DevComponents.DotNetBar.LabelX();
            this.LBTime = new DevComponents.DotNetBar.LabelX();
            this.LBJD = new DevComponents.DotNetBar.LabelX();
            this.LBPaper = new DevComponents.DotNetBar.LabelX();
            this.LBTitle = new DevComponents.DotNetBar.LabelX();
            this.imgQuestion = new System.Windows.Forms.PictureBox();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.pictureBoxWaveform = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.LBBeatErrorCount = new DevComponents.DotNetBar.LabelX();
            this.LBBeatRightCount = new DevComponents.DotNetBar.LabelX();
            this.LBBeatCount = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelTimeAxis = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWaveform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer3
            // 
            this.timer3.Interval = 10;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BtnRedo
            // 
            this.BtnRedo.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnRedo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BtnRedo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("BtnRedo.Image")));
            this.BtnRedo.Location = new System.Drawing.Point(647, 9);
            this.BtnRedo.Name = "BtnRedo";
            this.BtnRedo.Size = new System.Drawing.Size(114, 44);
            this.BtnRedo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.BtnRedo.TabIndex = 10;
            this.BtnRedo.Text = "重做本题";
            this.BtnRedo.Click += new System.EventHandler(this.BtnRedo_Click);
            // 
            // CKNext
            // 
            this.CKNext.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKNext.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKNext.CheckBoxImageChecked")));
            this.CKNext.Checked = true;
            this.CKNext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CKNext.CheckValue = "Y";
            this.CKNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKNext.Location = new System.Drawing.Point(17, 9);
            this.CKNext.Name = "CKNext";
            this.CKNext.Size = new System.Drawing.Size(189, 39);
            this.CKNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.CKNext.TabIndex = 8;
            this.CKNext.Text = "到时自动跳转下一题";
            this.CKNext.Visible = false;
            // 
            // BtnNext
            // 
            this.BtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.BtnNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.Location = new System.Drawing.Point(852, 9);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(114, 44);
            this.BtnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.BtnNext.TabIndex = 4;
            this.BtnNext.Text = "下一题";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.panelEx3.Controls.Add(this.progressBarX1);
            this.panelEx3.Controls.Add(this.LBMark);
            this.panelEx3.Controls.Add(this.LBTime);
            this.panelEx3.Controls.Add(this.LBJD);
            this.panelEx3.Controls.Add(this.LBPaper);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(984, 67);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 4;
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(162)))), ((int)(((byte)(225)))));
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBarX1.ForeColor = System.Drawing.Color.DimGray;
            this.progressBarX1.Location = new System.Drawing.Point(257, 30);
            this.progressBarX1.Maximum = 1000;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(558, 27);
            this.progressBarX1.TabIndex = 7;
            this.progressBarX1.Text = "5秒";
            this.progressBarX1.TextVisible = true;
            // 
            // LBMark
            // 
            this.LBMark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBMark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBMark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBMark.Location = new System.Drawing.Point(821, 34);
            this.LBMark.Name = "LBMark";
            this.LBMark.Size = new System.Drawing.Size(151, 23);
            this.LBMark.TabIndex = 6;
            this.LBMark.Text = "本题分数：";
            // 
            // LBTime
            // 
            this.LBTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBTime.Location = new System.Drawing.Point(175, 34);
            this.LBTime.Name = "LBTime";
            this.LBTime.Size = new System.Drawing.Size(92, 23);
            this.LBTime.TabIndex = 5;
            this.LBTime.Text = "答题时间：";
            // 
            // LBJD
            // 
            this.LBJD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBJD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBJD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBJD.Location = new System.Drawing.Point(12, 34);
            this.LBJD.Name = "LBJD";
            this.LBJD.Size = new System.Drawing.Size(161, 23);
            this.LBJD.TabIndex = 4;
            this.LBJD.Text = "当前进度：";
            // 
            // LBPaper
            // 
            this.LBPaper.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBPaper.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBPaper.Location = new System.Drawing.Point(3, 3);
            this.LBPaper.Name = "LBPaper";
            this.LBPaper.Size = new System.Drawing.Size(981, 28);
            this.LBPaper.TabIndex = 3;
            this.LBPaper.Text = "题干标题";
            this.LBPaper.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // LBTitle
            // 
            this.LBTitle.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTitle.ForeColor = System.Drawing.Color.Black;
            this.LBTitle.Location = new System.Drawing.Point(17, 5);
            this.LBTitle.Name = "LBTitle";
            this.LBTitle.Size = new System.Drawing.Size(950, 45);
            this.LBTitle.TabIndex = 7;
            this.LBTitle.Text = "标题";
            this.LBTitle.WordWrap = true;
            // 
            // imgQuestion
            // 
            this.imgQuestion.BackColor = System.Drawing.Color.White;
            this.imgQuestion.Location = new System.Drawing.Point(4, 40);
            this.imgQuestion.Name = "imgQuestion";
            this.imgQuestion.Size = new System.Drawing.Size(977, 262);
            this.imgQuestion.TabIndex = 14;
            this.imgQuestion.TabStop = false;
            this.imgQuestion.WaitOnLoad = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panelEx4);
            this.tabControlPanel1.Controls.Add(this.panelTimeAxis);
            this.tabControlPanel1.Controls.Add(this.labelX4);
            this.tabControlPanel1.Controls.Add(this.pictureBox3);
            this.tabControlPanel1.Controls.Add(this.pictureBox1);
            this.tabControlPanel1.Controls.Add(this.pictureBox2);
            this.tabControlPanel1.Controls.Add(this.LBBeatErrorCount);
            this.tabControlPanel1.Controls.Add(this.LBBeatRightCount);
            this.tabControlPanel1.Controls.Add(this.LBBeatCount);
            this.tabControlPanel1.Controls.Add(this.labelX3);
            this.tabControlPanel1.Controls.Add(this.labelX2);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.imgQuestion);
            this.tabControlPanel1.Controls.Add(this.LBTitle);
            this.tabControlPanel1.Controls.Add(this.pictureBox4);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(984, 517);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.tabControlPanel1.Text = " ";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(4, 411);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(611, 23);
            this.labelX4.TabIndex = 31;
            this.labelX4.Text = "温馨提示：显示音频波形图是为了方便考生练习，正式考试不显示波形图。";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.panelEx4.Controls.Add(this.pictureBoxWaveform);
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Location = new System.Drawing.Point(5, 308);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(976, 68);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 30;
            // 
            // pictureBoxWaveform
            // 
            this.pictureBoxWaveform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxWaveform.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxWaveform.Name = "pictureBoxWaveform";
            this.pictureBoxWaveform.Size = new System.Drawing.Size(976, 68);
            this.pictureBoxWaveform.TabIndex = 0;
            this.pictureBoxWaveform.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(897, 407);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(75, 72);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 28;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(793, 407);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(793, 407);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(75, 72);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 27;
            this.pictureBox2.TabStop = false;
            // 
            // LBBeatErrorCount
            // 
            this.LBBeatErrorCount.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBBeatErrorCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBBeatErrorCount.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBBeatErrorCount.ForeColor = System.Drawing.Color.Red;
            this.LBBeatErrorCount.Location = new System.Drawing.Point(821, 512);
            this.LBBeatErrorCount.Name = "LBBeatErrorCount";
            this.LBBeatErrorCount.Size = new System.Drawing.Size(89, 30);
            this.LBBeatErrorCount.TabIndex = 20;
            this.LBBeatErrorCount.Text = "0";
            this.LBBeatErrorCount.Visible = false;
            this.LBBeatErrorCount.WordWrap = true;
            // 
            // LBBeatRightCount
            // 
            this.LBBeatRightCount.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBBeatRightCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBBeatRightCount.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBBeatRightCount.ForeColor = System.Drawing.Color.Green;
            this.LBBeatRightCount.Location = new System.Drawing.Point(863, 483);
            this.LBBeatRightCount.Name = "LBBeatRightCount";
            this.LBBeatRightCount.Size = new System.Drawing.Size(89, 30);
            this.LBBeatRightCount.TabIndex = 19;
            this.LBBeatRightCount.Text = "0";
            this.LBBeatRightCount.WordWrap = true;
            // 
            // LBBeatCount
            // 
            this.LBBeatCount.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.LBBeatCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBBeatCount.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBBeatCount.ForeColor = System.Drawing.Color.Black;
            this.LBBeatCount.Location = new System.Drawing.Point(280, 512);
            this.LBBeatCount.Name = "LBBeatCount";
            this.LBBeatCount.Size = new System.Drawing.Size(89, 30);
            this.LBBeatCount.TabIndex = 18;
            this.LBBeatCount.Text = "0/0";
            this.LBBeatCount.Visible = false;
            this.LBBeatCount.WordWrap = true;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Location = new System.Drawing.Point(749, 512);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(89, 30);
            this.labelX3.TabIndex = 17;
            this.labelX3.Text = "错误数：";
            this.labelX3.Visible = false;
            this.labelX3.WordWrap = true;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(793, 483);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(89, 30);
            this.labelX2.TabIndex = 16;
            this.labelX2.Text = "正确数：";
            this.labelX2.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(185, 512);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(89, 30);
            this.labelX1.TabIndex = 15;
            this.labelX1.Text = "敲击进度：";
            this.labelX1.Visible = false;
            this.labelX1.WordWrap = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(897, 407);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(75, 72);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 29;
            this.pictureBox4.TabStop = false;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "试题";
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(0, 67);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 543);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005;
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.TabsVisible = false;
            this.tabControl1.Text = "tabControl1";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.panelEx1.Controls.Add(this.tabControl1);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(984, 670);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.panelEx2.Controls.Add(this.BtnRedo);
            this.panelEx2.Controls.Add(this.CKNext);
            this.panelEx2.Controls.Add(this.BtnNext);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 610);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(984, 60);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // panelTimeAxis
            // 
            this.panelTimeAxis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelTimeAxis.CanvasColor = System.Drawing.Color.Black;
            this.panelTimeAxis.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.panelTimeAxis.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelTimeAxis.Location = new System.Drawing.Point(5, 376);
            this.panelTimeAxis.Name = "panelTimeAxis";
            this.panelTimeAxis.Size = new System.Drawing.Size(976, 29);
            this.panelTimeAxis.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTimeAxis.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelTimeAxis.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelTimeAxis.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.panelTimeAxis.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTimeAxis.Style.GradientAngle = 90;
            this.panelTimeAxis.TabIndex = 33;
            // 
            // FrmBeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 670);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBeat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "敲击单位拍";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBeat_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBeat_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmBeat_KeyUp);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWaveform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonX BtnRedo;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKNext;
        private DevComponents.DotNetBar.ButtonX BtnNext;
        private System.Windows.Forms.Timer timer2;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX LBMark;
        private DevComponents.DotNetBar.LabelX LBTime;
        private DevComponents.DotNetBar.LabelX LBJD;
        private DevComponents.DotNetBar.LabelX LBPaper;
        private DevComponents.DotNetBar.LabelX LBTitle;
        private System.Windows.Forms.PictureBox imgQuestion;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX LBBeatErrorCount;
        private DevComponents.DotNetBar.LabelX LBBeatRightCount;
        private DevComponents.DotNetBar.LabelX LBBeatCount;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private System.Windows.Forms.PictureBox pictureBoxWaveform;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.PanelEx panelTimeAxis;
    }
}
