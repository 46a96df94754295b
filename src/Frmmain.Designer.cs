namespace VIP音基
{
    partial class Frmmain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList4 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.metroStatusBar1 = new DevComponents.DotNetBar.Metro.MetroStatusBar();
            this.LbUserTitle = new DevComponents.DotNetBar.LabelItem();
            this.LBUser = new DevComponents.DotNetBar.LabelItem();
            this.LBDate = new DevComponents.DotNetBar.LabelItem();
            this.LBType = new DevComponents.DotNetBar.LabelItem();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.LBQQ1 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.TabMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControl2 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControl3 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControl4 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel14 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel16 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel17 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel11 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel12 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem48 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem50 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem51 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.AudioSignTab = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem11 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem12 = new DevComponents.DotNetBar.SuperTabItem();
            this.listViewEx = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx2 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx3 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx4 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx5 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx6 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx7 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx8 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx9 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx10 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx13 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx14 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader85 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader86 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader88 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader89 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader90 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader92 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader93 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader96 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader65 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader97 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader98 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader99 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader100 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader101 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader113 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader114 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader115 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader116 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader117 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader118 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader119 = new System.Windows.Forms.ColumnHeader();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx10 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx12 = new DevComponents.DotNetBar.PanelEx();
            this.panplayer = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.BtnInClass = new DevComponents.DotNetBar.ButtonX();
            this.BtnCreateClass = new DevComponents.DotNetBar.ButtonX();
            this.BtnExitClass = new DevComponents.DotNetBar.ButtonX();
            this.BtnAddUser = new DevComponents.DotNetBar.ButtonX();
            this.BtnDelUser = new DevComponents.DotNetBar.ButtonX();
            this.BtnLessonBuy = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.TxtUser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dtBegin = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.expandablePanel13 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel14 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel15 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // imageList4
            // 
            this.imageList4.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList4.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // metroStatusBar1
            // 
            this.metroStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroStatusBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LbUserTitle,
            this.LBUser,
            this.LBDate,
            this.LBType,
            this.labelItem8,
            this.LBQQ1,
            this.labelItem9,
            this.labelItem10,
            this.labelItem11});
            this.metroStatusBar1.Location = new System.Drawing.Point(0, 646);
            this.metroStatusBar1.Name = "metroStatusBar1";
            this.metroStatusBar1.Size = new System.Drawing.Size(1000, 24);
            this.metroStatusBar1.TabIndex = 1;
            this.LbUserTitle.Name = "LbUserTitle";
            this.LbUserTitle.Text = "VIP音基    ";
            this.LBUser.Name = "LBUser";
            this.LBUser.Text = "欢迎您";
            this.LBDate.Name = "LBDate";
            this.LBDate.Text = "使用期限：";
            this.LBType.Name = "LBType";
            this.LBType.Text = "购买级别：";
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.Text = "在线客服：";
            this.LBQQ1.Name = "LBQQ1";
            this.LBQQ1.Text = "点击联系客服";
            this.LBQQ1.Click += new System.EventHandler(this.reflectionLabel4_Click);
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.Text = "    ";
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.Text = "双击列表中的条目开始学习";
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.Text = "    ";
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.TabMain);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1000, 646);
            this.panelEx1.TabIndex = 0;
            // 
            // TabMain
            // 
            this.TabMain.Controls.Add(this.tabControlPanel1);
            this.TabMain.Controls.Add(this.tabControlPanel2);
            this.TabMain.Controls.Add(this.tabControlPanel3);
            this.TabMain.Controls.Add(this.tabControlPanel4);
            this.TabMain.Controls.Add(this.tabControlPanel5);
            this.TabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabMain.Location = new System.Drawing.Point(0, 0);
            this.TabMain.Name = "TabMain";
            this.TabMain.Size = new System.Drawing.Size(1000, 646);
            this.TabMain.TabIndex = 0;
            this.TabMain.Tabs.Add(this.tabItem1);
            this.TabMain.Tabs.Add(this.tabItem2);
            this.TabMain.Tabs.Add(this.tabItem3);
            this.TabMain.Tabs.Add(this.tabItem4);
            this.TabMain.Tabs.Add(this.tabItem5);
            this.TabMain.SelectedTabIndex = 0;
            this.TabMain.Text = "TabMain";
            this.TabMain.SelectedTabChanged += this.TabMain_SelectedTabChanged;
            // 
            // tabItem1 / tabControlPanel1: 学习中心
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "学习中心";
            this.tabControlPanel1.Controls.Add(this.superTabControl1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // superTabControl1: 0 考试 1 练习 2 测验记录 3 我的录音 4 听力 5 录音批改
            // 
            this.superTabControl1.Controls.Add(this.superTabControlPanel14);
            this.superTabControl1.Controls.Add(this.superTabControlPanel16);
            this.superTabControl1.Controls.Add(this.superTabControlPanel17);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem48,
            this.superTabItem50,
            this.superTabItem51,
            this.superTabItem1,
            this.superTabItem4,
            this.AudioSignTab});
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.SelectedTabChanged += this.superTabControl1_SelectedTabChanged;
            // 
            // superTabItem48 / superTabControlPanel14: 考试 (listViewEx)
            // 
            this.superTabItem48.AttachedControl = this.superTabControlPanel14;
            this.superTabItem48.Name = "superTabItem48";
            this.superTabItem48.Text = "在线考试";
            this.superTabControlPanel14.Controls.Add(this.listViewEx);
            this.superTabControlPanel14.Controls.Add(this.panelEx3);
            this.superTabControlPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel14.Name = "superTabControlPanel14";
            this.superTabControlPanel14.TabItem = this.superTabItem48;
            this.panelEx3.Controls.Add(this.labelX1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1000, 32);
            this.labelX1.Location = new System.Drawing.Point(10, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(700, 20);
            this.labelX1.Text = "双击试卷开始考试，每份试卷按规定时间完成并提交。";
            this.listViewEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx.FullRowSelect = true;
            this.listViewEx.HideSelection = false;
            this.listViewEx.MultiSelect = false;
            this.listViewEx.Name = "listViewEx";
            this.listViewEx.TabIndex = 0;
            this.listViewEx.UseCompatibleStateImageBehavior = false;
            this.listViewEx.View = System.Windows.Forms.View.Details;
            this.listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader22});
            this.listViewEx.DoubleClick += new System.EventHandler(this.listViewEx_DoubleClick);
            this.listViewEx.SelectedIndexChanged += new System.EventHandler(this.listViewEx_SelectedIndexChanged);
            // 
            // superTabItem50 / superTabControlPanel16: 练习 (listViewEx1)
            // 
            this.superTabItem50.AttachedControl = this.superTabControlPanel16;
            this.superTabItem50.Name = "superTabItem50";
            this.superTabItem50.Text = "在线练习";
            this.superTabControlPanel16.Controls.Add(this.listViewEx1);
            this.superTabControlPanel16.Controls.Add(this.panelEx4);
            this.superTabControlPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel16.Name = "superTabControlPanel16";
            this.superTabControlPanel16.TabItem = this.superTabItem50;
            this.panelEx4.Controls.Add(this.labelX2);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1000, 32);
            this.labelX2.Location = new System.Drawing.Point(10, 6);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(700, 20);
            this.labelX2.Text = "双击练习卷或专项练习开始练习。";
            this.listViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HideSelection = false;
            this.listViewEx1.MultiSelect = false;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.TabIndex = 0;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listViewEx1.DoubleClick += new System.EventHandler(this.listViewEx1_DoubleClick);
            // 
            // superTabItem51 / superTabControlPanel17: 测验记录 (listViewEx2)
            // 
            this.superTabItem51.AttachedControl = this.superTabControlPanel17;
            this.superTabItem51.Name = "superTabItem51";
            this.superTabItem51.Text = "测验记录";
            this.superTabControlPanel17.Controls.Add(this.listViewEx2);
            this.superTabControlPanel17.Controls.Add(this.panelEx5);
            this.superTabControlPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel17.Name = "superTabControlPanel17";
            this.superTabControlPanel17.TabItem = this.superTabItem51;
            this.panelEx5.Controls.Add(this.labelX3);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(1000, 32);
            this.labelX3.Location = new System.Drawing.Point(10, 6);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(700, 20);
            this.labelX3.Text = "双击测验记录查看答卷。";
            this.listViewEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx2.FullRowSelect = true;
            this.listViewEx2.HideSelection = false;
            this.listViewEx2.MultiSelect = false;
            this.listViewEx2.Name = "listViewEx2";
            this.listViewEx2.TabIndex = 0;
            this.listViewEx2.UseCompatibleStateImageBehavior = false;
            this.listViewEx2.View = System.Windows.Forms.View.Details;
            this.listViewEx2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader29});
            this.listViewEx2.DoubleClick += new System.EventHandler(this.listViewEx2_DoubleClick);
            // 
            // superTabItem1 / superTabControlPanel1: 我的录音 (listViewEx6)
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "我的录音";
            this.superTabControlPanel1.Controls.Add(this.listViewEx6);
            this.superTabControlPanel1.Controls.Add(this.panelEx6);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            this.panelEx6.Controls.Add(this.labelX4);
            this.panelEx6.Controls.Add(this.comboBoxEx1);
            this.panelEx6.Controls.Add(this.labelX7);
            this.panelEx6.Controls.Add(this.comboBoxEx2);
            this.panelEx6.Controls.Add(this.labelX8);
            this.panelEx6.Controls.Add(this.comboBoxEx3);
            this.panelEx6.Controls.Add(this.buttonX1);
            this.panelEx6.Controls.Add(this.labelX9);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(1000, 36);
            this.panelEx6.Click += new System.EventHandler(this.panelEx6_Click);
            this.labelX4.Location = new System.Drawing.Point(10, 8);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 20);
            this.labelX4.Text = "批改状态";
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5});
            this.comboBoxEx1.Location = new System.Drawing.Point(72, 7);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEx1.TabIndex = 0;
            this.comboItem1.Text = "全部";
            this.comboItem2.Text = "未批改";
            this.comboItem3.Text = "自动评分";
            this.comboItem4.Text = "优秀/良好";
            this.comboItem5.Text = "待提高";
            this.labelX7.Location = new System.Drawing.Point(190, 8);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 20);
            this.labelX7.Text = "反馈状态";
            this.comboBoxEx2.DisplayMember = "Text";
            this.comboBoxEx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx2.Items.AddRange(new object[] {
            this.comboItem6,
            this.comboItem7,
            this.comboItem8});
            this.comboBoxEx2.Location = new System.Drawing.Point(252, 7);
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEx2.TabIndex = 1;
            this.comboItem6.Text = "全部";
            this.comboItem7.Text = "未反馈";
            this.comboItem8.Text = "已反馈";
            this.labelX8.Location = new System.Drawing.Point(370, 8);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 20);
            this.labelX8.Text = "录音类型";
            this.comboBoxEx3.DisplayMember = "Text";
            this.comboBoxEx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx3.Items.AddRange(new object[] {
            this.comboItem9,
            this.comboItem10,
            this.comboItem11});
            this.comboBoxEx3.Location = new System.Drawing.Point(432, 7);
            this.comboBoxEx3.Name = "comboBoxEx3";
            this.comboBoxEx3.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEx3.TabIndex = 2;
            this.comboItem9.Text = "全部";
            this.comboItem10.Text = "模唱";
            this.comboItem11.Text = "视唱";
            this.buttonX1.Location = new System.Drawing.Point(550, 6);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 3;
            this.buttonX1.Text = "查询";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            this.labelX9.Location = new System.Drawing.Point(640, 8);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(340, 20);
            this.labelX9.Text = "双击录音查看评测结果和老师批改。";
            this.listViewEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx6.FullRowSelect = true;
            this.listViewEx6.HideSelection = false;
            this.listViewEx6.MultiSelect = false;
            this.listViewEx6.Name = "listViewEx6";
            this.listViewEx6.TabIndex = 0;
            this.listViewEx6.UseCompatibleStateImageBehavior = false;
            this.listViewEx6.View = System.Windows.Forms.View.Details;
            this.listViewEx6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader40,
            this.columnHeader52});
            this.listViewEx6.DoubleClick += new System.EventHandler(this.listViewEx6_DoubleClick);
            // 
            // superTabItem4 / superTabControlPanel3: 音乐听力 (listViewEx8), tab index 4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel3;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "音乐听力";
            this.superTabControlPanel3.Controls.Add(this.panelEx12);
            this.superTabControlPanel3.Controls.Add(this.panelEx11);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.superTabItem4;
            this.panelEx11.Controls.Add(this.checkBoxX2);
            this.panelEx11.Controls.Add(this.checkBoxX1);
            this.panelEx11.Controls.Add(this.buttonX5);
            this.panelEx11.Controls.Add(this.buttonX2);
            this.panelEx11.Controls.Add(this.labelX18);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(1000, 36);
            this.panelEx11.Click += new System.EventHandler(this.panelEx11_Click);
            this.checkBoxX2.Location = new System.Drawing.Point(10, 8);
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.Size = new System.Drawing.Size(60, 20);
            this.checkBoxX2.TabIndex = 0;
            this.checkBoxX2.Text = "全选";
            this.checkBoxX2.CheckedChanged += new System.EventHandler(this.checkBoxX2_CheckedChanged);
            this.checkBoxX1.Location = new System.Drawing.Point(80, 8);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(80, 20);
            this.checkBoxX1.TabIndex = 1;
            this.checkBoxX1.Text = "循环播放";
            this.checkBoxX1.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
            this.buttonX5.Location = new System.Drawing.Point(170, 6);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(75, 23);
            this.buttonX5.TabIndex = 2;
            this.buttonX5.Text = "播放";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            this.buttonX2.Location = new System.Drawing.Point(255, 6);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 3;
            this.buttonX2.Text = "停止";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click_2);
            this.labelX18.Location = new System.Drawing.Point(345, 8);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(600, 20);
            this.labelX18.Text = "当前播放曲目:";
            this.panelEx12.Controls.Add(this.listViewEx8);
            this.panelEx12.Controls.Add(this.panplayer);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(1000, 500);
            this.panplayer.Dock = System.Windows.Forms.DockStyle.Right;
            this.panplayer.Name = "panplayer";
            this.panplayer.Size = new System.Drawing.Size(320, 500);
            this.listViewEx8.CheckBoxes = true;
            this.listViewEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx8.FullRowSelect = true;
            this.listViewEx8.HideSelection = false;
            this.listViewEx8.MultiSelect = false;
            this.listViewEx8.Name = "listViewEx8";
            this.listViewEx8.TabIndex = 0;
            this.listViewEx8.UseCompatibleStateImageBehavior = false;
            this.listViewEx8.View = System.Windows.Forms.View.Details;
            this.listViewEx8.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader53,
            this.columnHeader55});
            this.listViewEx8.Click += new System.EventHandler(this.listViewEx8_Click);
            this.listViewEx8.DoubleClick += new System.EventHandler(this.listViewEx8_DoubleClick);
            this.listViewEx8.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewEx8_ItemChecked);
            this.listViewEx8.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEx8_ItemSelectionChanged);
            // 
            // AudioSignTab / superTabControlPanel2: 录音批改 (listViewEx5), hidden until the constructor shows it
            // 
            this.AudioSignTab.AttachedControl = this.superTabControlPanel2;
            this.AudioSignTab.Name = "AudioSignTab";
            this.AudioSignTab.Text = "录音批改";
            this.AudioSignTab.Visible = false;
            this.superTabControlPanel2.Controls.Add(this.listViewEx5);
            this.superTabControlPanel2.Controls.Add(this.panelEx10);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.AudioSignTab;
            this.panelEx10.Controls.Add(this.labelX15);
            this.panelEx10.Controls.Add(this.comboBoxEx6);
            this.panelEx10.Controls.Add(this.labelX14);
            this.panelEx10.Controls.Add(this.comboBoxEx5);
            this.panelEx10.Controls.Add(this.labelX13);
            this.panelEx10.Controls.Add(this.comboBoxEx4);
            this.panelEx10.Controls.Add(this.buttonX4);
            this.panelEx10.Controls.Add(this.labelX16);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(1000, 36);
            this.labelX15.Location = new System.Drawing.Point(10, 8);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(60, 20);
            this.labelX15.Text = "批改状态";
            this.comboBoxEx6.DisplayMember = "Text";
            this.comboBoxEx6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx6.Items.AddRange(new object[] {
            this.comboItem18,
            this.comboItem19,
            this.comboItem20,
            this.comboItem21,
            this.comboItem22});
            this.comboBoxEx6.Location = new System.Drawing.Point(72, 7);
            this.comboBoxEx6.Name = "comboBoxEx6";
            this.comboBoxEx6.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEx6.TabIndex = 0;
            this.comboItem18.Text = "全部";
            this.comboItem19.Text = "未批改";
            this.comboItem20.Text = "自动评分";
            this.comboItem21.Text = "优秀/良好";
            this.comboItem22.Text = "待提高";
            this.labelX14.Location = new System.Drawing.Point(190, 8);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(60, 20);
            this.labelX14.Text = "反馈状态";
            this.comboBoxEx5.DisplayMember = "Text";
            this.comboBoxEx5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx5.Items.AddRange(new object[] {
            this.comboItem15,
            this.comboItem16,
            this.comboItem17});
            this.comboBoxEx5.Location = new System.Drawing.Point(252, 7);
            this.comboBoxEx5.Name = "comboBoxEx5";
            this.comboBoxEx5.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEx5.TabIndex = 1;
            this.comboItem15.Text = "全部";
            this.comboItem16.Text = "未反馈";
            this.comboItem17.Text = "已反馈";
            this.labelX13.Location = new System.Drawing.Point(370, 8);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(60, 20);
            this.labelX13.Text = "录音类型";
            this.comboBoxEx4.DisplayMember = "Text";
            this.comboBoxEx4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx4.Items.AddRange(new object[] {
            this.comboItem12,
            this.comboItem13,
            this.comboItem14});
            this.comboBoxEx4.Location = new System.Drawing.Point(432, 7);
            this.comboBoxEx4.Name = "comboBoxEx4";
            this.comboBoxEx4.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEx4.TabIndex = 2;
            this.comboItem12.Text = "全部";
            this.comboItem13.Text = "模唱";
            this.comboItem14.Text = "视唱";
            this.buttonX4.Location = new System.Drawing.Point(550, 6);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(75, 23);
            this.buttonX4.TabIndex = 3;
            this.buttonX4.Text = "查询";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            this.labelX16.Location = new System.Drawing.Point(640, 8);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(340, 20);
            this.labelX16.Text = "双击学生录音进行批改。";
            this.listViewEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx5.FullRowSelect = true;
            this.listViewEx5.HideSelection = false;
            this.listViewEx5.MultiSelect = false;
            this.listViewEx5.Name = "listViewEx5";
            this.listViewEx5.TabIndex = 0;
            this.listViewEx5.UseCompatibleStateImageBehavior = false;
            this.listViewEx5.View = System.Windows.Forms.View.Details;
            this.listViewEx5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader39,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader54});
            this.listViewEx5.DoubleClick += new System.EventHandler(this.listViewEx5_DoubleClick);
            // 
            // tabItem2 / tabControlPanel2: 在线课程, hidden until the constructor shows it
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "在线课程";
            this.tabItem2.Visible = false;
            this.tabControlPanel2.Controls.Add(this.superTabControl2);
            this.tabControlPanel2.Controls.Add(this.panelEx7);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            this.panelEx7.Controls.Add(this.labelX5);
            this.panelEx7.Controls.Add(this.labelX17);
            this.panelEx7.Controls.Add(this.BtnLessonBuy);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(1000, 36);
            this.labelX5.Location = new System.Drawing.Point(10, 8);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(300, 20);
            this.labelX5.Text = "双击课程开始学习课件。";
            this.labelX17.Location = new System.Drawing.Point(320, 8);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(420, 20);
            this.labelX17.Text = "您当前只能学习试听课程，购买课程后可学习全部课程。";
            this.labelX17.Visible = false;
            this.BtnLessonBuy.Location = new System.Drawing.Point(750, 6);
            this.BtnLessonBuy.Name = "BtnLessonBuy";
            this.BtnLessonBuy.Size = new System.Drawing.Size(90, 23);
            this.BtnLessonBuy.TabIndex = 0;
            this.BtnLessonBuy.Text = "购买课程";
            this.BtnLessonBuy.Visible = false;
            this.BtnLessonBuy.Click += new System.EventHandler(this.BtnLessonBuy_Click);
            // 
            // superTabControl2: 0 专业课程 1 专业课学习记录 2 体系课程 3 体系课学习记录
            // 
            this.superTabControl2.Controls.Add(this.superTabControlPanel7);
            this.superTabControl2.Controls.Add(this.superTabControlPanel8);
            this.superTabControl2.Controls.Add(this.superTabControlPanel4);
            this.superTabControl2.Controls.Add(this.superTabControlPanel5);
            this.superTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl2.Name = "superTabControl2";
            this.superTabControl2.TabIndex = 1;
            this.superTabControl2.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem7,
            this.superTabItem8,
            this.superTabItem2,
            this.superTabItem3});
            this.superTabControl2.SelectedTabIndex = 0;
            this.superTabItem7.AttachedControl = this.superTabControlPanel7;
            this.superTabItem7.Name = "superTabItem7";
            this.superTabItem7.Text = "专业课程";
            this.superTabControlPanel7.Controls.Add(this.listViewEx7);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.TabItem = this.superTabItem7;
            this.listViewEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx7.FullRowSelect = true;
            this.listViewEx7.HideSelection = false;
            this.listViewEx7.MultiSelect = false;
            this.listViewEx7.Name = "listViewEx7";
            this.listViewEx7.TabIndex = 0;
            this.listViewEx7.UseCompatibleStateImageBehavior = false;
            this.listViewEx7.View = System.Windows.Forms.View.Details;
            this.listViewEx7.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader85,
            this.columnHeader86,
            this.columnHeader87,
            this.columnHeader88,
            this.columnHeader89});
            this.listViewEx7.DoubleClick += new System.EventHandler(this.listViewEx7_DoubleClick);
            this.superTabItem8.AttachedControl = this.superTabControlPanel8;
            this.superTabItem8.Name = "superTabItem8";
            this.superTabItem8.Text = "专业课学习记录";
            this.superTabControlPanel8.Controls.Add(this.listViewEx13);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.TabItem = this.superTabItem8;
            this.listViewEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx13.FullRowSelect = true;
            this.listViewEx13.HideSelection = false;
            this.listViewEx13.MultiSelect = false;
            this.listViewEx13.Name = "listViewEx13";
            this.listViewEx13.TabIndex = 0;
            this.listViewEx13.UseCompatibleStateImageBehavior = false;
            this.listViewEx13.View = System.Windows.Forms.View.Details;
            this.listViewEx13.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader90,
            this.columnHeader91,
            this.columnHeader92,
            this.columnHeader93,
            this.columnHeader96});
            this.superTabItem2.AttachedControl = this.superTabControlPanel4;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "体系课程";
            this.superTabControlPanel4.Controls.Add(this.listViewEx9);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItem2;
            this.listViewEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx9.FullRowSelect = true;
            this.listViewEx9.HideSelection = false;
            this.listViewEx9.MultiSelect = false;
            this.listViewEx9.Name = "listViewEx9";
            this.listViewEx9.TabIndex = 0;
            this.listViewEx9.UseCompatibleStateImageBehavior = false;
            this.listViewEx9.View = System.Windows.Forms.View.Details;
            this.listViewEx9.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader56,
            this.columnHeader57,
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader61});
            this.listViewEx9.DoubleClick += new System.EventHandler(this.listViewEx9_DoubleClick);
            this.superTabItem3.AttachedControl = this.superTabControlPanel5;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "体系课学习记录";
            this.superTabControlPanel5.Controls.Add(this.listViewEx10);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.TabItem = this.superTabItem3;
            this.listViewEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx10.FullRowSelect = true;
            this.listViewEx10.HideSelection = false;
            this.listViewEx10.MultiSelect = false;
            this.listViewEx10.Name = "listViewEx10";
            this.listViewEx10.TabIndex = 0;
            this.listViewEx10.UseCompatibleStateImageBehavior = false;
            this.listViewEx10.View = System.Windows.Forms.View.Details;
            this.listViewEx10.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader62,
            this.columnHeader63,
            this.columnHeader64,
            this.columnHeader65,
            this.columnHeader66});
            // 
            // tabItem3 / tabControlPanel3: 我的班级
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "我的班级";
            this.tabControlPanel3.Controls.Add(this.superTabControl3);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // superTabControl3: 0 班级成员 1 班级成绩
            // 
            this.superTabControl3.Controls.Add(this.superTabControlPanel6);
            this.superTabControl3.Controls.Add(this.superTabControlPanel9);
            this.superTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl3.Name = "superTabControl3";
            this.superTabControl3.TabIndex = 0;
            this.superTabControl3.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem6,
            this.superTabItem9});
            this.superTabControl3.SelectedTabIndex = 0;
            this.superTabItem6.AttachedControl = this.superTabControlPanel6;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "班级成员";
            this.superTabControlPanel6.Controls.Add(this.listViewEx4);
            this.superTabControlPanel6.Controls.Add(this.panelEx9);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.TabItem = this.superTabItem6;
            this.panelEx9.Controls.Add(this.labelX10);
            this.panelEx9.Controls.Add(this.BtnInClass);
            this.panelEx9.Controls.Add(this.BtnCreateClass);
            this.panelEx9.Controls.Add(this.BtnExitClass);
            this.panelEx9.Controls.Add(this.BtnAddUser);
            this.panelEx9.Controls.Add(this.BtnDelUser);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(1000, 36);
            this.labelX10.Location = new System.Drawing.Point(10, 8);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(320, 20);
            this.labelX10.Text = "加入老师的班级后，老师可以查看成绩并批改录音。";
            this.BtnInClass.Location = new System.Drawing.Point(340, 6);
            this.BtnInClass.Name = "BtnInClass";
            this.BtnInClass.Size = new System.Drawing.Size(90, 23);
            this.BtnInClass.TabIndex = 0;
            this.BtnInClass.Text = "加入班级";
            this.BtnInClass.Click += new System.EventHandler(this.BtnInClass_Click);
            this.BtnCreateClass.Location = new System.Drawing.Point(440, 6);
            this.BtnCreateClass.Name = "BtnCreateClass";
            this.BtnCreateClass.Size = new System.Drawing.Size(90, 23);
            this.BtnCreateClass.TabIndex = 1;
            this.BtnCreateClass.Text = "创建班级";
            this.BtnCreateClass.Visible = false;
            this.BtnCreateClass.Click += new System.EventHandler(this.BtnCreateClass_Click);
            this.BtnExitClass.Location = new System.Drawing.Point(540, 6);
            this.BtnExitClass.Name = "BtnExitClass";
            this.BtnExitClass.Size = new System.Drawing.Size(90, 23);
            this.BtnExitClass.TabIndex = 2;
            this.BtnExitClass.Text = "退出班级";
            this.BtnExitClass.Visible = false;
            this.BtnExitClass.Click += new System.EventHandler(this.BtnExitClass_Click);
            this.BtnAddUser.Location = new System.Drawing.Point(640, 6);
            this.BtnAddUser.Name = "BtnAddUser";
            this.BtnAddUser.Size = new System.Drawing.Size(90, 23);
            this.BtnAddUser.TabIndex = 3;
            this.BtnAddUser.Text = "添加学生";
            this.BtnAddUser.Visible = false;
            this.BtnAddUser.Click += new System.EventHandler(this.BtnAddUser_Click);
            this.BtnDelUser.Location = new System.Drawing.Point(740, 6);
            this.BtnDelUser.Name = "BtnDelUser";
            this.BtnDelUser.Size = new System.Drawing.Size(90, 23);
            this.BtnDelUser.TabIndex = 4;
            this.BtnDelUser.Text = "删除学生";
            this.BtnDelUser.Visible = false;
            this.BtnDelUser.Click += new System.EventHandler(this.BtnDelUser_Click);
            this.listViewEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx4.FullRowSelect = true;
            this.listViewEx4.HideSelection = false;
            this.listViewEx4.MultiSelect = false;
            this.listViewEx4.Name = "listViewEx4";
            this.listViewEx4.TabIndex = 0;
            this.listViewEx4.UseCompatibleStateImageBehavior = false;
            this.listViewEx4.View = System.Windows.Forms.View.Details;
            this.listViewEx4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader28});
            this.superTabItem9.AttachedControl = this.superTabControlPanel9;
            this.superTabItem9.Name = "superTabItem9";
            this.superTabItem9.Text = "班级成绩";
            this.superTabControlPanel9.Controls.Add(this.listViewEx14);
            this.superTabControlPanel9.Controls.Add(this.panelEx2);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.TabItem = this.superTabItem9;
            this.panelEx2.Controls.Add(this.labelX11);
            this.panelEx2.Controls.Add(this.TxtUser);
            this.panelEx2.Controls.Add(this.labelX12);
            this.panelEx2.Controls.Add(this.dtBegin);
            this.panelEx2.Controls.Add(this.dtEnd);
            this.panelEx2.Controls.Add(this.buttonX3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1000, 36);
            this.labelX11.Location = new System.Drawing.Point(10, 8);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 20);
            this.labelX11.Text = "学员账号";
            this.TxtUser.Location = new System.Drawing.Point(72, 7);
            this.TxtUser.Name = "TxtUser";
            this.TxtUser.Size = new System.Drawing.Size(120, 21);
            this.TxtUser.TabIndex = 0;
            this.labelX12.Location = new System.Drawing.Point(210, 8);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(60, 20);
            this.labelX12.Text = "考试日期";
            this.dtBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBegin.Location = new System.Drawing.Point(272, 7);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Size = new System.Drawing.Size(120, 21);
            this.dtBegin.TabIndex = 1;
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(402, 7);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(120, 21);
            this.dtEnd.TabIndex = 2;
            this.buttonX3.Location = new System.Drawing.Point(540, 6);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(75, 23);
            this.buttonX3.TabIndex = 3;
            this.buttonX3.Text = "查询";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            this.listViewEx14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx14.FullRowSelect = true;
            this.listViewEx14.HideSelection = false;
            this.listViewEx14.MultiSelect = false;
            this.listViewEx14.Name = "listViewEx14";
            this.listViewEx14.TabIndex = 0;
            this.listViewEx14.UseCompatibleStateImageBehavior = false;
            this.listViewEx14.View = System.Windows.Forms.View.Details;
            this.listViewEx14.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader97,
            this.columnHeader98,
            this.columnHeader99,
            this.columnHeader100,
            this.columnHeader101,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27});
            this.listViewEx14.DoubleClick += new System.EventHandler(this.listViewEx14_DoubleClick);
            // 
            // tabItem4 / tabControlPanel4: 校园资讯
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "校园资讯";
            this.tabControlPanel4.Controls.Add(this.superTabControl4);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // superTabControl4: 0 校园资讯 1 联系我们
            // 
            this.superTabControl4.Controls.Add(this.superTabControlPanel11);
            this.superTabControl4.Controls.Add(this.superTabControlPanel12);
            this.superTabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl4.Name = "superTabControl4";
            this.superTabControl4.TabIndex = 0;
            this.superTabControl4.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem11,
            this.superTabItem12});
            this.superTabControl4.SelectedTabIndex = 0;
            this.superTabItem11.AttachedControl = this.superTabControlPanel11;
            this.superTabItem11.Name = "superTabItem11";
            this.superTabItem11.Text = "校园资讯";
            this.superTabControlPanel11.Controls.Add(this.listViewEx3);
            this.superTabControlPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel11.Name = "superTabControlPanel11";
            this.superTabControlPanel11.TabItem = this.superTabItem11;
            this.listViewEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx3.FullRowSelect = true;
            this.listViewEx3.HideSelection = false;
            this.listViewEx3.MultiSelect = false;
            this.listViewEx3.Name = "listViewEx3";
            this.listViewEx3.TabIndex = 0;
            this.listViewEx3.UseCompatibleStateImageBehavior = false;
            this.listViewEx3.View = System.Windows.Forms.View.Details;
            this.listViewEx3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader113,
            this.columnHeader114,
            this.columnHeader115,
            this.columnHeader116,
            this.columnHeader117,
            this.columnHeader118,
            this.columnHeader119});
            this.listViewEx3.DoubleClick += new System.EventHandler(this.listViewEx3_DoubleClick);
            this.superTabItem12.AttachedControl = this.superTabControlPanel12;
            this.superTabItem12.Name = "superTabItem12";
            this.superTabItem12.Text = "联系我们";
            this.superTabControlPanel12.Controls.Add(this.expandablePanel15);
            this.superTabControlPanel12.Controls.Add(this.expandablePanel14);
            this.superTabControlPanel12.Controls.Add(this.expandablePanel13);
            this.superTabControlPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel12.Name = "superTabControlPanel12";
            this.superTabControlPanel12.TabItem = this.superTabItem12;
            this.expandablePanel13.Controls.Add(this.pictureBox5);
            this.expandablePanel13.Controls.Add(this.label7);
            this.expandablePanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel13.Name = "expandablePanel13";
            this.expandablePanel13.Size = new System.Drawing.Size(1000, 90);
            this.expandablePanel13.TitleText = "在线客服";
            this.pictureBox5.Image = System.Drawing.SystemIcons.Question.ToBitmap();
            this.pictureBox5.Location = new System.Drawing.Point(20, 40);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(32, 32);
            this.pictureBox5.Click += new System.EventHandler(this.reflectionLabel4_Click);
            this.label7.Location = new System.Drawing.Point(64, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(600, 20);
            this.label7.Text = "客服QQ：10000001（点击与客服在线交谈）";
            this.label7.Click += new System.EventHandler(this.reflectionLabel4_Click);
            this.expandablePanel14.Controls.Add(this.pictureBox6);
            this.expandablePanel14.Controls.Add(this.label8);
            this.expandablePanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel14.Name = "expandablePanel14";
            this.expandablePanel14.Size = new System.Drawing.Size(1000, 90);
            this.expandablePanel14.TitleText = "教学咨询";
            this.pictureBox6.Image = System.Drawing.SystemIcons.Information.ToBitmap();
            this.pictureBox6.Location = new System.Drawing.Point(20, 40);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 32);
            this.pictureBox6.Click += new System.EventHandler(this.reflectionLabel3_Click);
            this.label8.Location = new System.Drawing.Point(64, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(600, 20);
            this.label8.Text = "教学咨询QQ：10000002（点击与老师在线交谈）";
            this.label8.Click += new System.EventHandler(this.reflectionLabel3_Click);
            this.expandablePanel15.Controls.Add(this.label9);
            this.expandablePanel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel15.Name = "expandablePanel15";
            this.expandablePanel15.Size = new System.Drawing.Size(1000, 110);
            this.expandablePanel15.TitleText = "学校简介";
            this.label9.Location = new System.Drawing.Point(20, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(900, 60);
            this.label9.Text = "VIP音基是面向音乐考级与艺考学生的音乐基础理论学习平台，提供乐理考试与练习、视唱模唱、节拍与小节线训练、音乐听力和在线课程。";
            // 
            // tabItem5 / tabControlPanel5: 使用帮助
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "使用帮助";
            this.tabControlPanel5.Controls.Add(this.pictureBox1);
            this.tabControlPanel5.Controls.Add(this.label1);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabItem5;
            this.pictureBox1.Image = System.Drawing.SystemIcons.Information.ToBitmap();
            this.pictureBox1.Location = new System.Drawing.Point(30, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.label1.Location = new System.Drawing.Point(80, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(850, 200);
            this.label1.Text = "学习中心：双击考试或练习开始答题；测验记录中双击查看答卷；我的录音中双击查看评测与批改。\r\n" +
                "音乐听力：勾选曲目后点击“播放”依次播放，双击曲目立即播放，勾选“循环播放”可循环。\r\n" +
                "在线课程：双击课程打开课件，学习记录自动保存。\r\n" +
                "我的班级：加入或创建班级，老师可添加、删除学生并查看班级成绩。";
            // listViewEx columns
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 50;
            this.columnHeader2.Text = "试卷名称";
            this.columnHeader2.Width = 260;
            this.columnHeader3.Text = "组卷方式";
            this.columnHeader3.Width = 100;
            this.columnHeader4.Text = "考试时长";
            this.columnHeader4.Width = 100;
            this.columnHeader5.Text = "题目数量";
            this.columnHeader5.Width = 90;
            this.columnHeader6.Text = "试卷总分";
            this.columnHeader6.Width = 90;
            this.columnHeader7.Text = "试卷编号";
            this.columnHeader7.Width = 0;
            this.columnHeader22.Text = "试卷类型";
            this.columnHeader22.Width = 0;
            // listViewEx1 columns
            this.columnHeader8.Text = "序号";
            this.columnHeader8.Width = 50;
            this.columnHeader9.Text = "练习名称";
            this.columnHeader9.Width = 260;
            this.columnHeader10.Text = "组卷方式";
            this.columnHeader10.Width = 100;
            this.columnHeader11.Text = "练习时长";
            this.columnHeader11.Width = 100;
            this.columnHeader12.Text = "题目数量";
            this.columnHeader12.Width = 90;
            this.columnHeader13.Text = "总分";
            this.columnHeader13.Width = 90;
            this.columnHeader14.Text = "试卷编号";
            this.columnHeader14.Width = 0;
            // listViewEx2 columns
            this.columnHeader15.Text = "序号";
            this.columnHeader15.Width = 50;
            this.columnHeader16.Text = "试卷名称";
            this.columnHeader16.Width = 240;
            this.columnHeader17.Text = "开始时间";
            this.columnHeader17.Width = 150;
            this.columnHeader18.Text = "结束时间";
            this.columnHeader18.Width = 150;
            this.columnHeader19.Text = "成绩";
            this.columnHeader19.Width = 80;
            this.columnHeader20.Text = "是否通过";
            this.columnHeader20.Width = 80;
            this.columnHeader21.Text = "成绩编号";
            this.columnHeader21.Width = 0;
            this.columnHeader29.Text = "试卷编号";
            this.columnHeader29.Width = 0;
            // listViewEx6 columns
            this.columnHeader44.Text = "序号";
            this.columnHeader44.Width = 50;
            this.columnHeader45.Text = "曲目";
            this.columnHeader45.Width = 200;
            this.columnHeader34.Text = "类型";
            this.columnHeader34.Width = 60;
            this.columnHeader35.Text = "录音时间";
            this.columnHeader35.Width = 140;
            this.columnHeader36.Text = "批改老师";
            this.columnHeader36.Width = 90;
            this.columnHeader37.Text = "批改时间";
            this.columnHeader37.Width = 140;
            this.columnHeader38.Text = "评级";
            this.columnHeader38.Width = 70;
            this.columnHeader40.Text = "反馈人";
            this.columnHeader40.Width = 90;
            this.columnHeader52.Text = "反馈时间";
            this.columnHeader52.Width = 140;
            // listViewEx8 columns
            this.columnHeader53.Text = "";
            this.columnHeader53.Width = 30;
            this.columnHeader55.Text = "曲目名称";
            this.columnHeader55.Width = 420;
            // listViewEx5 columns
            this.columnHeader39.Text = "序号";
            this.columnHeader39.Width = 50;
            this.columnHeader41.Text = "学员";
            this.columnHeader41.Width = 100;
            this.columnHeader42.Text = "曲目";
            this.columnHeader42.Width = 200;
            this.columnHeader43.Text = "类型";
            this.columnHeader43.Width = 60;
            this.columnHeader46.Text = "提交时间";
            this.columnHeader46.Width = 140;
            this.columnHeader47.Text = "批改老师";
            this.columnHeader47.Width = 90;
            this.columnHeader48.Text = "批改时间";
            this.columnHeader48.Width = 140;
            this.columnHeader49.Text = "评级";
            this.columnHeader49.Width = 70;
            this.columnHeader50.Text = "反馈人";
            this.columnHeader50.Width = 90;
            this.columnHeader51.Text = "反馈时间";
            this.columnHeader51.Width = 140;
            this.columnHeader54.Text = "录音编号";
            this.columnHeader54.Width = 0;
            // listViewEx7 columns
            this.columnHeader85.Text = "序号";
            this.columnHeader85.Width = 50;
            this.columnHeader86.Text = "科目";
            this.columnHeader86.Width = 150;
            this.columnHeader87.Text = "课程名称";
            this.columnHeader87.Width = 300;
            this.columnHeader88.Text = "课件数";
            this.columnHeader88.Width = 80;
            this.columnHeader89.Text = "课程编号";
            this.columnHeader89.Width = 0;
            // listViewEx13 columns
            this.columnHeader90.Text = "序号";
            this.columnHeader90.Width = 50;
            this.columnHeader91.Text = "科目";
            this.columnHeader91.Width = 150;
            this.columnHeader92.Text = "课程名称";
            this.columnHeader92.Width = 300;
            this.columnHeader93.Text = "学习结束时间";
            this.columnHeader93.Width = 150;
            this.columnHeader96.Text = "记录编号";
            this.columnHeader96.Width = 0;
            // listViewEx9 columns
            this.columnHeader56.Text = "序号";
            this.columnHeader56.Width = 50;
            this.columnHeader57.Text = "科目";
            this.columnHeader57.Width = 150;
            this.columnHeader58.Text = "课程名称";
            this.columnHeader58.Width = 300;
            this.columnHeader59.Text = "课件数";
            this.columnHeader59.Width = 80;
            this.columnHeader61.Text = "课程编号";
            this.columnHeader61.Width = 0;
            // listViewEx10 columns
            this.columnHeader62.Text = "序号";
            this.columnHeader62.Width = 50;
            this.columnHeader63.Text = "科目";
            this.columnHeader63.Width = 150;
            this.columnHeader64.Text = "课程名称";
            this.columnHeader64.Width = 300;
            this.columnHeader65.Text = "学习结束时间";
            this.columnHeader65.Width = 150;
            this.columnHeader66.Text = "记录编号";
            this.columnHeader66.Width = 0;
            // listViewEx4 columns
            this.columnHeader23.Text = "序号";
            this.columnHeader23.Width = 50;
            this.columnHeader30.Text = "身份";
            this.columnHeader30.Width = 80;
            this.columnHeader31.Text = "账号";
            this.columnHeader31.Width = 150;
            this.columnHeader32.Text = "加入时间";
            this.columnHeader32.Width = 150;
            this.columnHeader33.Text = "班级编号";
            this.columnHeader33.Width = 0;
            this.columnHeader28.Text = "用户编号";
            this.columnHeader28.Width = 0;
            // listViewEx14 columns
            this.columnHeader97.Text = "序号";
            this.columnHeader97.Width = 50;
            this.columnHeader98.Text = "学员";
            this.columnHeader98.Width = 100;
            this.columnHeader99.Text = "试卷名称";
            this.columnHeader99.Width = 200;
            this.columnHeader100.Text = "开始时间";
            this.columnHeader100.Width = 140;
            this.columnHeader101.Text = "结束时间";
            this.columnHeader101.Width = 140;
            this.columnHeader24.Text = "成绩";
            this.columnHeader24.Width = 70;
            this.columnHeader25.Text = "是否通过";
            this.columnHeader25.Width = 80;
            this.columnHeader26.Text = "成绩编号";
            this.columnHeader26.Width = 0;
            this.columnHeader27.Text = "试卷编号";
            this.columnHeader27.Width = 0;
            // listViewEx3 columns
            this.columnHeader113.Text = "序号";
            this.columnHeader113.Width = 50;
            this.columnHeader114.Text = "资讯标题";
            this.columnHeader114.Width = 400;
            this.columnHeader115.Text = "浏览次数";
            this.columnHeader115.Width = 80;
            this.columnHeader116.Text = "发布人";
            this.columnHeader116.Width = 100;
            this.columnHeader117.Text = "发布时间";
            this.columnHeader117.Width = 150;
            this.columnHeader118.Text = "链接";
            this.columnHeader118.Width = 0;
            this.columnHeader119.Text = "资讯编号";
            this.columnHeader119.Width = 0;
            // 
            // Frmmain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 670);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.metroStatusBar1);
            this.Name = "Frmmain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VIP音基";
            this.Load += new System.EventHandler(this.Frmmain_Load);
            this.comboBoxEx1.SelectedIndex = 0;
            this.comboBoxEx2.SelectedIndex = 0;
            this.comboBoxEx3.SelectedIndex = 0;
            this.comboBoxEx4.SelectedIndex = 0;
            this.comboBoxEx5.SelectedIndex = 0;
            this.comboBoxEx6.SelectedIndex = 0;
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
    }
}
