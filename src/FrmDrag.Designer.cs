namespace VIP音基
{
    partial class FrmDrag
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrag));
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.LBTime = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.PicSeg10 = new System.Windows.Forms.PictureBox();
            this.PicSeg9 = new System.Windows.Forms.PictureBox();
            this.PicSeg8 = new System.Windows.Forms.PictureBox();
            this.PicSeg7 = new System.Windows.Forms.PictureBox();
            this.PicSeg6 = new System.Windows.Forms.PictureBox();
            this.LBSegAnswer10 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer9 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer8 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer7 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer6 = new DevComponents.DotNetBar.LabelX();
            this.PicSeg5 = new System.Windows.Forms.PictureBox();
            this.PicSeg4 = new System.Windows.Forms.PictureBox();
            this.PicSeg3 = new System.Windows.Forms.PictureBox();
            this.PicSeg2 = new System.Windows.Forms.PictureBox();
            this.PicSeg1 = new System.Windows.Forms.PictureBox();
            this.LBSegAnswer5 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer4 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer3 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer2 = new DevComponents.DotNetBar.LabelX();
            this.LBSegAnswer1 = new DevComponents.DotNetBar.LabelX();
            this.imgQuestion = new System.Windows.Forms.PictureBox();
            this.LBTitle = new DevComponents.DotNetBar.LabelX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.LBMark = new DevComponents.DotNetBar.LabelX();
            this.LBJD = new DevComponents.DotNetBar.LabelX();
            this.LBPaper = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.CKNext = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.BTNJX = new DevComponents.DotNetBar.ButtonX();
            this.BtnRedo = new DevComponents.DotNetBar.ButtonX();
            this.BtnNext = new DevComponents.DotNetBar.ButtonX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBarX1.ForeColor = System.Drawing.Color.DimGray;
            this.progressBarX1.Location = new System.Drawing.Point(257, 30);
            this.progressBarX1.Maximum = 1000;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(558, 27);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.progressBarX1.TabIndex = 7;
            this.progressBarX1.Text = "5秒";
            this.progressBarX1.TextVisible = true;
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
            this.tabControl1.Size = new System.Drawing.Size(1006, 535);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.TabsVisible = false;
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.PicSeg10);
            this.tabControlPanel1.Controls.Add(this.PicSeg9);
            this.tabControlPanel1.Controls.Add(this.PicSeg8);
            this.tabControlPanel1.Controls.Add(this.PicSeg7);
            this.tabControlPanel1.Controls.Add(this.PicSeg6);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer10);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer9);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer8);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer7);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer6);
            this.tabControlPanel1.Controls.Add(this.PicSeg5);
            this.tabControlPanel1.Controls.Add(this.PicSeg4);
            this.tabControlPanel1.Controls.Add(this.PicSeg3);
            this.tabControlPanel1.Controls.Add(this.PicSeg2);
            this.tabControlPanel1.Controls.Add(this.PicSeg1);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer5);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer4);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer3);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer2);
            this.tabControlPanel1.Controls.Add(this.LBSegAnswer1);
            this.tabControlPanel1.Controls.Add(this.imgQuestion);
            this.tabControlPanel1.Controls.Add(this.LBTitle);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1006, 509);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // PicSeg10
            // 
            this.PicSeg10.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg10.BackgroundImage")));
            this.PicSeg10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg10.Location = new System.Drawing.Point(835, 450);
            this.PicSeg10.Name = "PicSeg10";
            this.PicSeg10.Size = new System.Drawing.Size(10, 50);
            this.PicSeg10.TabIndex = 34;
            this.PicSeg10.TabStop = false;
            this.PicSeg10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg9
            // 
            this.PicSeg9.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg9.BackgroundImage")));
            this.PicSeg9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg9.Location = new System.Drawing.Point(635, 450);
            this.PicSeg9.Name = "PicSeg9";
            this.PicSeg9.Size = new System.Drawing.Size(10, 50);
            this.PicSeg9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg9.TabIndex = 33;
            this.PicSeg9.TabStop = false;
            this.PicSeg9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg8
            // 
            this.PicSeg8.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg8.BackgroundImage")));
            this.PicSeg8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg8.Location = new System.Drawing.Point(435, 450);
            this.PicSeg8.Name = "PicSeg8";
            this.PicSeg8.Size = new System.Drawing.Size(10, 50);
            this.PicSeg8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg8.TabIndex = 32;
            this.PicSeg8.TabStop = false;
            this.PicSeg8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg7
            // 
            this.PicSeg7.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg7.BackgroundImage")));
            this.PicSeg7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg7.Location = new System.Drawing.Point(235, 450);
            this.PicSeg7.Name = "PicSeg7";
            this.PicSeg7.Size = new System.Drawing.Size(10, 50);
            this.PicSeg7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg7.TabIndex = 31;
            this.PicSeg7.TabStop = false;
            this.PicSeg7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg6
            // 
            this.PicSeg6.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg6.BackgroundImage")));
            this.PicSeg6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg6.Location = new System.Drawing.Point(35, 450);
            this.PicSeg6.Name = "PicSeg6";
            this.PicSeg6.Size = new System.Drawing.Size(10, 50);
            this.PicSeg6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg6.TabIndex = 30;
            this.PicSeg6.TabStop = false;
            this.PicSeg6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // LBSegAnswer10
            // 
            this.LBSegAnswer10.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer10.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer10.Location = new System.Drawing.Point(794, 457);
            this.LBSegAnswer10.Name = "LBSegAnswer10";
            this.LBSegAnswer10.Size = new System.Drawing.Size(35, 31);
            this.LBSegAnswer10.TabIndex = 29;
            this.LBSegAnswer10.Text = "10,";
            this.LBSegAnswer10.WordWrap = true;
            // 
            // LBSegAnswer9
            // 
            this.LBSegAnswer9.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer9.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer9.Location = new System.Drawing.Point(605, 457);
            this.LBSegAnswer9.Name = "LBSegAnswer9";
            this.LBSegAnswer9.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer9.TabIndex = 28;
            this.LBSegAnswer9.Text = "9,";
            this.LBSegAnswer9.WordWrap = true;
            // 
            // LBSegAnswer8
            // 
            this.LBSegAnswer8.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer8.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer8.Location = new System.Drawing.Point(405, 457);
            this.LBSegAnswer8.Name = "LBSegAnswer8";
            this.LBSegAnswer8.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer8.TabIndex = 27;
            this.LBSegAnswer8.Text = "8,";
            this.LBSegAnswer8.WordWrap = true;
            // 
            // LBSegAnswer7
            // 
            this.LBSegAnswer7.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer7.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer7.Location = new System.Drawing.Point(205, 455);
            this.LBSegAnswer7.Name = "LBSegAnswer7";
            this.LBSegAnswer7.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer7.TabIndex = 26;
            this.LBSegAnswer7.Text = "7,";
            this.LBSegAnswer7.WordWrap = true;
            // 
            // LBSegAnswer6
            // 
            this.LBSegAnswer6.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer6.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer6.Location = new System.Drawing.Point(17, 457);
            this.LBSegAnswer6.Name = "LBSegAnswer6";
            this.LBSegAnswer6.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer6.TabIndex = 25;
            this.LBSegAnswer6.Text = "6,";
            this.LBSegAnswer6.WordWrap = true;
            // 
            // PicSeg5
            // 
            this.PicSeg5.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg5.BackgroundImage")));
            this.PicSeg5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg5.Location = new System.Drawing.Point(835, 385);
            this.PicSeg5.Name = "PicSeg5";
            this.PicSeg5.Size = new System.Drawing.Size(10, 50);
            this.PicSeg5.TabIndex = 24;
            this.PicSeg5.TabStop = false;
            this.PicSeg5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg4
            // 
            this.PicSeg4.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg4.BackgroundImage")));
            this.PicSeg4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg4.Location = new System.Drawing.Point(635, 385);
            this.PicSeg4.Name = "PicSeg4";
            this.PicSeg4.Size = new System.Drawing.Size(10, 50);
            this.PicSeg4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg4.TabIndex = 23;
            this.PicSeg4.TabStop = false;
            this.PicSeg4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg3
            // 
            this.PicSeg3.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg3.BackgroundImage")));
            this.PicSeg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg3.Location = new System.Drawing.Point(435, 385);
            this.PicSeg3.Name = "PicSeg3";
            this.PicSeg3.Size = new System.Drawing.Size(10, 50);
            this.PicSeg3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg3.TabIndex = 22;
            this.PicSeg3.TabStop = false;
            this.PicSeg3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg2
            // 
            this.PicSeg2.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg2.BackgroundImage")));
            this.PicSeg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg2.Location = new System.Drawing.Point(235, 385);
            this.PicSeg2.Name = "PicSeg2";
            this.PicSeg2.Size = new System.Drawing.Size(10, 50);
            this.PicSeg2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg2.TabIndex = 21;
            this.PicSeg2.TabStop = false;
            this.PicSeg2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // PicSeg1
            // 
            this.PicSeg1.BackColor = System.Drawing.Color.Transparent;
            this.PicSeg1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSeg1.BackgroundImage")));
            this.PicSeg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicSeg1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicSeg1.Location = new System.Drawing.Point(35, 385);
            this.PicSeg1.Name = "PicSeg1";
            this.PicSeg1.Size = new System.Drawing.Size(10, 50);
            this.PicSeg1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicSeg1.TabIndex = 20;
            this.PicSeg1.TabStop = false;
            this.PicSeg1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.PicSeg1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            // 
            // LBSegAnswer5
            // 
            this.LBSegAnswer5.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer5.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer5.Location = new System.Drawing.Point(805, 392);
            this.LBSegAnswer5.Name = "LBSegAnswer5";
            this.LBSegAnswer5.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer5.TabIndex = 19;
            this.LBSegAnswer5.Text = "5,";
            this.LBSegAnswer5.WordWrap = true;
            // 
            // LBSegAnswer4
            // 
            this.LBSegAnswer4.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer4.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer4.Location = new System.Drawing.Point(605, 392);
            this.LBSegAnswer4.Name = "LBSegAnswer4";
            this.LBSegAnswer4.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer4.TabIndex = 18;
            this.LBSegAnswer4.Text = "4,";
            this.LBSegAnswer4.WordWrap = true;
            // 
            // LBSegAnswer3
            // 
            this.LBSegAnswer3.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer3.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer3.Location = new System.Drawing.Point(405, 392);
            this.LBSegAnswer3.Name = "LBSegAnswer3";
            this.LBSegAnswer3.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer3.TabIndex = 17;
            this.LBSegAnswer3.Text = "3,";
            this.LBSegAnswer3.WordWrap = true;
            // 
            // LBSegAnswer2
            // 
            this.LBSegAnswer2.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer2.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer2.Location = new System.Drawing.Point(205, 392);
            this.LBSegAnswer2.Name = "LBSegAnswer2";
            this.LBSegAnswer2.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer2.TabIndex = 16;
            this.LBSegAnswer2.Text = "2,";
            this.LBSegAnswer2.WordWrap = true;
            // 
            // LBSegAnswer1
            // 
            this.LBSegAnswer1.BackColor = System.Drawing.Color.Transparent;
            this.LBSegAnswer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBSegAnswer1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBSegAnswer1.ForeColor = System.Drawing.Color.Black;
            this.LBSegAnswer1.Location = new System.Drawing.Point(17, 392);
            this.LBSegAnswer1.Name = "LBSegAnswer1";
            this.LBSegAnswer1.Size = new System.Drawing.Size(24, 31);
            this.LBSegAnswer1.TabIndex = 15;
            this.LBSegAnswer1.Text = "1,";
            this.LBSegAnswer1.WordWrap = true;
            // 
            // imgQuestion
            // 
            this.imgQuestion.BackColor = System.Drawing.Color.White;
            this.imgQuestion.Location = new System.Drawing.Point(22, 41);
            this.imgQuestion.Name = "imgQuestion";
            this.imgQuestion.Size = new System.Drawing.Size(950, 335);
            this.imgQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgQuestion.TabIndex = 14;
            this.imgQuestion.TabStop = false;
            this.imgQuestion.WaitOnLoad = true;
            // 
            // LBTitle
            // 
            this.LBTitle.BackColor = System.Drawing.Color.Transparent;
            this.LBTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LBTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBTitle.ForeColor = System.Drawing.Color.Black;
            this.LBTitle.Location = new System.Drawing.Point(17, 5);
            this.LBTitle.Name = "LBTitle";
            this.LBTitle.Size = new System.Drawing.Size(950, 45);
            this.LBTitle.TabIndex = 7;
            this.LBTitle.Text = "从耳机图标处听音乐，从话筒图标处开始，视唱处单位拍箭头标注区域的旋律。";
            this.LBTitle.WordWrap = true;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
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
            this.panelEx3.Size = new System.Drawing.Size(1006, 67);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 4;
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
            this.LBPaper.Text = "试卷名称";
            this.LBPaper.TextAlignment = System.Drawing.StringAlignment.Center;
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
            this.panelEx1.Size = new System.Drawing.Size(1006, 662);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.CKNext);
            this.panelEx2.Controls.Add(this.BTNJX);
            this.panelEx2.Controls.Add(this.BtnRedo);
            this.panelEx2.Controls.Add(this.BtnNext);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 602);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1006, 60);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // CKNext
            // 
            this.CKNext.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CKNext.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("CKNext.CheckBoxImageChecked")));
            this.CKNext.Checked = true;
            this.CKNext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CKNext.CheckValue = "Y";
            this.CKNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKNext.Location = new System.Drawing.Point(12, 12);
            this.CKNext.Name = "CKNext";
            this.CKNext.Size = new System.Drawing.Size(189, 39);
            this.CKNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CKNext.TabIndex = 12;
            this.CKNext.Text = "到时自动跳转下一题";
            this.CKNext.Visible = false;
            // 
            // BTNJX
            // 
            this.BTNJX.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BTNJX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BTNJX.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTNJX.Image = ((System.Drawing.Image)(resources.GetObject("BTNJX.Image")));
            this.BTNJX.Location = new System.Drawing.Point(435, 8);
            this.BTNJX.Name = "BTNJX";
            this.BTNJX.Size = new System.Drawing.Size(114, 44);
            this.BTNJX.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.BTNJX.TabIndex = 11;
            this.BTNJX.Text = "试题解析";
            this.BTNJX.Click += new System.EventHandler(this.BTNJX_Click);
            // 
            // BtnRedo
            // 
            this.BtnRedo.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnRedo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.BtnRedo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("BtnRedo.Image")));
            this.BtnRedo.Location = new System.Drawing.Point(642, 7);
            this.BtnRedo.Name = "BtnRedo";
            this.BtnRedo.Size = new System.Drawing.Size(114, 44);
            this.BtnRedo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.BtnRedo.TabIndex = 10;
            this.BtnRedo.Text = "重做本题";
            this.BtnRedo.Click += new System.EventHandler(this.BtnRedo_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.RowHeader;
            this.BtnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.BtnNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.Location = new System.Drawing.Point(849, 7);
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
            // FrmDrag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 662);
            this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDrag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拖拽练习";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDrag_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicSeg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgQuestion)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX LBTime;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.PictureBox imgQuestion;
        private DevComponents.DotNetBar.LabelX LBTitle;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.LabelX LBMark;
        private DevComponents.DotNetBar.LabelX LBJD;
        private DevComponents.DotNetBar.LabelX LBPaper;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX BtnRedo;
        private DevComponents.DotNetBar.ButtonX BtnNext;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private DevComponents.DotNetBar.ButtonX BTNJX;
        private System.Windows.Forms.PictureBox PicSeg5;
        private System.Windows.Forms.PictureBox PicSeg4;
        private System.Windows.Forms.PictureBox PicSeg3;
        private System.Windows.Forms.PictureBox PicSeg2;
        private System.Windows.Forms.PictureBox PicSeg1;
        private DevComponents.DotNetBar.LabelX LBSegAnswer5;
        private DevComponents.DotNetBar.LabelX LBSegAnswer4;
        private DevComponents.DotNetBar.LabelX LBSegAnswer3;
        private DevComponents.DotNetBar.LabelX LBSegAnswer2;
        private DevComponents.DotNetBar.LabelX LBSegAnswer1;
        private DevComponents.DotNetBar.Controls.CheckBoxX CKNext;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.PictureBox PicSeg10;
        private System.Windows.Forms.PictureBox PicSeg9;
        private System.Windows.Forms.PictureBox PicSeg8;
        private System.Windows.Forms.PictureBox PicSeg7;
        private System.Windows.Forms.PictureBox PicSeg6;
        private DevComponents.DotNetBar.LabelX LBSegAnswer10;
        private DevComponents.DotNetBar.LabelX LBSegAnswer9;
        private DevComponents.DotNetBar.LabelX LBSegAnswer8;
        private DevComponents.DotNetBar.LabelX LBSegAnswer7;
        private DevComponents.DotNetBar.LabelX LBSegAnswer6;
    }
}
