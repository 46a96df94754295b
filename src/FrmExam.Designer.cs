namespace VIP音基
{
    partial class FrmExam
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExam));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.PanMain = new DevComponents.DotNetBar.TabControlPanel();
            this.ImgD = new System.Windows.Forms.PictureBox();
            this.ImgC = new System.Windows.Forms.PictureBox();
            this.ImgB = new System.Windows.Forms.PictureBox();
            this.ImgA = new System.Windows.Forms.PictureBox();
            this.imgQuestion = new System.Windows.Forms.PictureBox();
            this.CKD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKB = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKA = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.LBTitle = new DevComponents.DotNetBar.LabelX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.LBMark = new DevComponents.DotNetBar.LabelX();
            this.LBTime = new DevComponents.DotNetBar.LabelX();
            this.LBJD = new DevComponents.DotNetBar.LabelX();
            this.LBPaper = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.BtnRedo = new DevComponents.DotNetBar.ButtonX();
            this.BTNJX = new DevComponents.DotNetBar.ButtonX();
            this.CKNext = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKAnser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.BtnNext = new DevComponents.DotNetBar.ButtonX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.CKE = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKF = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKG = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.CKH = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.PanMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tabControl1);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(984, 662);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.PanMain);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(0, 67);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 535);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.TabsVisible = false;
            this.tabControl1.Text = "tabControl1";
            // 
            // PanMain
            // 
            this.PanMain.Controls.Add(this.CKH);
            this.PanMain.Controls.Add(this.CKG);
            this.PanMain.Controls.Add(this.CKF);
            this.PanMain.Controls.Add(this.CKE);
            this.PanMain.Controls.Add(this.ImgD);
            this.PanMain.Controls.Add(this.ImgC);
            this.PanMain.Controls.Add(this.ImgB);
            this.PanMain.Controls.Add(this.ImgA);
            this.PanMain.Controls.Add(this.imgQuestion);
            this.PanMain.Controls.Add(this.CKD);
            this.PanMain.Controls.Add(this.CKC);
            this.PanMain.Controls.Add(this.CKB);
            this.PanMain.Controls.Add(this.CKA);
            this.PanMain.Controls.Add(this.LBTitle);
            this.PanMain.DisabledBackColor = System.Drawing.Color.Empty;
            this.PanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanMain.Location = new System.Drawing.Point(0, 25);
            this.PanMain.Name = "PanMain";
            this.PanMain.Padding = new System.Windows.Forms.Padding(1);
            this.PanMain.Size = new System.Drawing.Size(984, 510);
            this.PanMain.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.PanMain.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.PanMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PanMain.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.PanMain.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.PanMain.Style.GradientAngle = 90;
            this.PanMain.TabIndex = 1;
            this.PanMain.TabItem = this.tabItem1;
            // 
            // ImgD
            // 
            this.ImgD.BackColor = System.Drawing.Color.White;
            this.ImgD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgD.Location = new System.Drawing.Point(560, 371);
            this.ImgD.Name = "ImgD";
            this.ImgD.Size = new System.Drawing.Size(399, 135);
            this.ImgD.TabIndex = 18;
            this.ImgD.TabStop = false;
            this.ImgD.Click += new System.EventHandler(this.ImgD_Click);
            // 
            // ImgC
            // 
            this.ImgC.BackColor = System.Drawing.Color.White;
            this.ImgC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgC.Location = new System.Drawing.Point(71, 371);
            this.ImgC.Name = "ImgC";
            this.ImgC.Size = new System.Drawing.Size(399, 135);
            this.ImgC.TabIndex = 17;
            this.ImgC.TabStop = false;
            this.ImgC.Click += new System.EventHandler(this.ImgC_Click);
            // 
            // ImgB
            // 
            this.ImgB.BackColor = System.Drawing.Color.White;
            this.ImgB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgB.Location = new System.Drawing.Point(560, 218);
            this.ImgB.Name = "ImgB";
            this.ImgB.Size = new System.Drawing.Size(399, 135);
            this.ImgB.TabIndex = 16;
            this.ImgB.TabStop = false;
            this.ImgB.Click += new System.EventHandler(this.ImgB_Click);
            // 
            // ImgA
            // 
            this.ImgA.BackColor = System.Drawing.Color.White;
            this.ImgA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgA.Location = new System.Drawing.Point(71, 218);
            this.ImgA.Name = "ImgA";
            this.ImgA.Size = new System.Drawing.Size(399, 135);
            this.ImgA.TabIndex = 15;
            this.ImgA.TabStop = false;
            this.ImgA.Click += new System.EventHandler(this.ImgA_Click);
            // 
            // imgQuestion
            // 
            this.imgQuestion.BackColor = System.Drawing.Color.White;
            this.imgQuestion.Location = new System.Drawing.Point(17, 40);
            this.imgQuestion.Name = "imgQuestion";
            this.imgQuestion.Size = new System.Drawing.Size(950, 172);
            this.imgQuestion.TabIndex = 14;
            this.imgQuestion.TabStop = false;
            this.imgQuestion.WaitOnLoad = true;
            // 
            // CKD
            // 
            this.CKD.AutoSize = true;
            this.CKD.BackColor = System.Drawing.Color.Transparent;
            this.CKD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKD.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKD.CheckBoxImageChecked")));
            this.CKD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKD.Location = new System.Drawing.Point(500, 372);
            this.CKD.Name = "CKD";
            this.CKD.Size = new System.Drawing.Size(56, 26);
            this.CKD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKD.TabIndex = 12;
            this.CKD.Text = "D.";
            this.CKD.TextColor = System.Drawing.Color.Black;
            // 
            // CKC
            // 
            this.CKC.AutoSize = true;
            this.CKC.BackColor = System.Drawing.Color.Transparent;
            this.CKC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKC.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKC.CheckBoxImageChecked")));
            this.CKC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKC.Location = new System.Drawing.Point(20, 372);
            this.CKC.Name = "CKC";
            this.CKC.Size = new System.Drawing.Size(56, 26);
            this.CKC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKC.TabIndex = 11;
            this.CKC.Text = "C.";
            this.CKC.TextColor = System.Drawing.Color.Black;
            // 
            // CKB
            // 
            this.CKB.AutoSize = true;
            this.CKB.BackColor = System.Drawing.Color.Transparent;
            this.CKB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKB.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKB.CheckBoxImageChecked")));
            this.CKB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKB.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKB.Location = new System.Drawing.Point(500, 218);
            this.CKB.Name = "CKB";
            this.CKB.Size = new System.Drawing.Size(56, 26);
            this.CKB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKB.TabIndex = 10;
            this.CKB.Text = "B.";
            this.CKB.TextColor = System.Drawing.Color.Black;
            // 
            // CKA
            // 
            this.CKA.AutoSize = true;
            this.CKA.BackColor = System.Drawing.Color.Transparent;
            this.CKA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKA.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKA.CheckBoxImageChecked")));
            this.CKA.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKA.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKA.Location = new System.Drawing.Point(20, 218);
            this.CKA.Name = "CKA";
            this.CKA.Size = new System.Drawing.Size(56, 26);
            this.CKA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKA.TabIndex = 9;
            this.CKA.Text = "A.";
            this.CKA.TextColor = System.Drawing.Color.Black;
            // 
            // LBTitle
            // 
            this.LBTitle.BackColor = System.Drawing.Color.Transparent;
            this.LBTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTitle.ForeColor = System.Drawing.Color.Black;
            this.LBTitle.Location = new System.Drawing.Point(17, 0);
            this.LBTitle.Name = "LBTitle";
            this.LBTitle.Size = new System.Drawing.Size(950, 37);
            this.LBTitle.TabIndex = 7;
            this.LBTitle.Text = "标题";
            this.LBTitle.WordWrap = true;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.PanMain;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "试题";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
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
            this.LBPaper.Size = new System.Drawing.Size(981, 21);
            this.LBPaper.TabIndex = 3;
            this.LBPaper.Text = "题干标题";
            this.LBPaper.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.BtnRedo);
            this.panelEx2.Controls.Add(this.BTNJX);
            this.panelEx2.Controls.Add(this.CKNext);
            this.panelEx2.Controls.Add(this.CKAnser);
            this.panelEx2.Controls.Add(this.BtnNext);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 602);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(984, 60);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // BtnRedo
            // 
            this.BtnRedo.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnRedo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnRedo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("BtnRedo.Image")));
            this.BtnRedo.Location = new System.Drawing.Point(532, 9);
            this.BtnRedo.Name = "BtnRedo";
            this.BtnRedo.Size = new System.Drawing.Size(114, 44);
            this.BtnRedo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BtnRedo.TabIndex = 10;
            this.BtnRedo.Text = "重做本题";
            this.BtnRedo.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // BTNJX
            // 
            this.BTNJX.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BTNJX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BTNJX.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTNJX.Image = ((System.Drawing.Image)(resources.GetObject("BTNJX.Image")));
            this.BTNJX.Location = new System.Drawing.Point(385, 9);
            this.BTNJX.Name = "BTNJX";
            this.BTNJX.Size = new System.Drawing.Size(114, 44);
            this.BTNJX.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.BTNJX.TabIndex = 9;
            this.BTNJX.Text = "试题解析";
            this.BTNJX.Click += new System.EventHandler(this.BtnJX_Click);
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
            this.CKNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKNext.TabIndex = 8;
            this.CKNext.Text = "到时自动跳转下一题";
            // 
            // CKAnser
            // 
            this.CKAnser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKAnser.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKAnser.CheckBoxImageChecked")));
            this.CKAnser.Checked = true;
            this.CKAnser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CKAnser.CheckValue = "Y";
            this.CKAnser.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKAnser.Location = new System.Drawing.Point(218, 9);
            this.CKAnser.Name = "CKAnser";
            this.CKAnser.Size = new System.Drawing.Size(153, 39);
            this.CKAnser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKAnser.TabIndex = 7;
            this.CKAnser.Text = "提示正确答案。";
            // 
            // BtnNext
            // 
            this.BtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.Location = new System.Drawing.Point(852, 9);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(114, 44);
            this.BtnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnNext.TabIndex = 4;
            this.BtnNext.Text = "下一题";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // CKE
            // 
            this.CKE.AutoSize = true;
            this.CKE.BackColor = System.Drawing.Color.Transparent;
            this.CKE.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKE.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKE.CheckBoxImageChecked")));
            this.CKE.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKE.Location = new System.Drawing.Point(560, 348);
            this.CKE.Name = "CKE";
            this.CKE.Size = new System.Drawing.Size(56, 26);
            this.CKE.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKE.TabIndex = 19;
            this.CKE.Text = "E.";
            this.CKE.TextColor = System.Drawing.Color.Black;
            // 
            // CKF
            // 
            this.CKF.AutoSize = true;
            this.CKF.BackColor = System.Drawing.Color.Transparent;
            this.CKF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKF.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKF.CheckBoxImageChecked")));
            this.CKF.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKF.Location = new System.Drawing.Point(622, 348);
            this.CKF.Name = "CKF";
            this.CKF.Size = new System.Drawing.Size(56, 26);
            this.CKF.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKF.TabIndex = 20;
            this.CKF.Text = "F.";
            this.CKF.TextColor = System.Drawing.Color.Black;
            // 
            // CKG
            // 
            this.CKG.AutoSize = true;
            this.CKG.BackColor = System.Drawing.Color.Transparent;
            this.CKG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKG.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKG.CheckBoxImageChecked")));
            this.CKG.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKG.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKG.Location = new System.Drawing.Point(684, 348);
            this.CKG.Name = "CKG";
            this.CKG.Size = new System.Drawing.Size(56, 26);
            this.CKG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKG.TabIndex = 21;
            this.CKG.Text = "G.";
            this.CKG.TextColor = System.Drawing.Color.Black;
            // 
            // CKH
            // 
            this.CKH.AutoSize = true;
            this.CKH.BackColor = System.Drawing.Color.Transparent;
            this.CKH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKH.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKH.CheckBoxImageChecked")));
            this.CKH.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.CKH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CKH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKH.Location = new System.Drawing.Point(746, 348);
            this.CKH.Name = "CKH";
            this.CKH.Size = new System.Drawing.Size(56, 26);
            this.CKH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKH.TabIndex = 22;
            this.CKH.Text = "H.";
            this.CKH.TextColor = System.Drawing.Color.Black;
            // 
            // FrmExam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VIP音基";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExam_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmExam_FormClosed);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.PanMain.ResumeLayout(false);
            this.PanMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.LabelX LBPaper;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX LBJD;
        private DevComponents.DotNetBar.ButtonX BtnNext;
        private DevComponents.DotNetBar.LabelX LBTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKAnser;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKNext;
        private DevComponents.DotNetBar.LabelX LBMark;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel PanMain;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKD;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKC;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKB;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKA;
        private DevComponents.DotNetBar.LabelX LBTitle;
        private System.Windows.Forms.PictureBox imgQuestion;
        private DevComponents.DotNetBar.ButtonX BTNJX;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private DevComponents.DotNetBar.ButtonX BtnRedo;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.PictureBox ImgD;
        private System.Windows.Forms.PictureBox ImgC;
        private System.Windows.Forms.PictureBox ImgB;
        private System.Windows.Forms.PictureBox ImgA;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKH;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKG;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKF;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKE;
    }
}
