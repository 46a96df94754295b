/*
 * Builds the main window of a learning client: the constructor fills the status bar from the
 * static VIPyinji.Pubvaraint session values, then fills a series of list views straight from SQL
 * Server. Each loader builds a SQL string from the current UserID or a class id and runs it
 * through a new SqlServerDataBase.Select call. It then turns each DataRow into a ListViewItem
 * whose first column is a 1-based row number (or blank) and whose later sub-items hold display
 * text followed by id columns. GetClassInfo reads the user's class membership, writes ClassID,
 * ClassTeachFlag and ClassAdminUserID back into Pubvaraint, sets which class buttons and tabs are
 * visible, and then loads the member list. The course-record lists load only when OpenLessonFlag
 * is "1" or DeptID is "6".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NAudio.Wave;
using System.Web;
using System.Web.Configuration;
using VIPYINJI.DA;

namespace VIP音基
{
    public partial class Frmmain : OfficeForm
    {
        /// <summary>
        /// Media player instance, created once in the constructor right after InitializeComponent.
        /// </summary>
        private VlcPlayer vlc_player_;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// LBUser, LBDate and LBType get their text in the constructor, and each value is followed
        /// by a run of trailing spaces that widens the label.
        /// </summary>
        private LabelItem LBUser;
        private LabelItem LBDate;
        private LabelItem labelItem9;
        private LabelItem labelItem10;
        private LabelItem LBType;
        private LabelItem labelItem8;
        private LabelItem labelItem11;
        private LabelItem LbUserTitle;
        private ButtonItem LBQQ1;
        private DevComponents.DotNetBar.Metro.MetroStatusBar metroStatusBar1;
        private System.Windows.Forms.ImageList imageList4;
        private TabControlPanel tabControlPanel2;
        private SuperTabControl superTabControl2;
        private SuperTabControlPanel superTabControlPanel7;
        private ListViewEx listViewEx7;
        private System.Windows.Forms.ColumnHeader columnHeader85;
        private System.Windows.Forms.ColumnHeader columnHeader86;
        private System.Windows.Forms.ColumnHeader columnHeader87;
        private System.Windows.Forms.ColumnHeader columnHeader88;
        private System.Windows.Forms.ColumnHeader columnHeader89;
        private SuperTabItem superTabItem7;
        private SuperTabControlPanel superTabControlPanel8;
        /// <summary>
        /// Filled by GetCwareRecordList with VUserLesson rows of StudyType=1; sub-item 4 holds the
        /// UserLessonID.
        /// </summary>
        private ListViewEx listViewEx13;
        private System.Windows.Forms.ColumnHeader columnHeader90;
        private System.Windows.Forms.ColumnHeader columnHeader91;
        private System.Windows.Forms.ColumnHeader columnHeader92;
        private System.Windows.Forms.ColumnHeader columnHeader93;
        private System.Windows.Forms.ColumnHeader columnHeader96;
        private SuperTabItem superTabItem8;
        /// <summary>
        /// Hidden or shown by the constructor according to OpenLessonFlag and DeptID.
        /// </summary>
        private TabItem tabItem2;
        private TabControlPanel tabControlPanel1;
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel14;
        private SuperTabItem superTabItem48;
        private SuperTabControlPanel superTabControlPanel17;
        /// <summary>
        /// Filled by GetCTList; sub-item 6 holds UserScoreID and sub-item 7 holds PaperID, after
        /// the five display columns.
        /// </summary>
        private ListViewEx listViewEx2;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private SuperTabItem superTabItem51;
        private SuperTabControlPanel superTabControlPanel16;
        private ListViewEx listViewEx1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private SuperTabItem superTabItem50;
        private SuperTabControlPanel superTabControlPanel1;
        private ListViewEx listViewEx6;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private SuperTabItem superTabItem1;
        private TabItem tabItem1;
        private TabControlPanel tabControlPanel4;
        private SuperTabControl superTabControl4;
        private SuperTabControlPanel superTabControlPanel11;
        /// <summary>
        /// Filled by GetNewsList; sub-item 5 holds the NewsURL and sub-item 6 the NewsID.
        /// </summary>
        private ListViewEx listViewEx3;
        private System.Windows.Forms.ColumnHeader columnHeader113;
        private System.Windows.Forms.ColumnHeader columnHeader114;
        private System.Windows.Forms.ColumnHeader columnHeader115;
        private System.Windows.Forms.ColumnHeader columnHeader116;
        private System.Windows.Forms.ColumnHeader columnHeader117;
        private System.Windows.Forms.ColumnHeader columnHeader118;
        private System.Windows.Forms.ColumnHeader columnHeader119;
        private SuperTabItem superTabItem11;
        private SuperTabControlPanel superTabControlPanel12;
        private ExpandablePanel expandablePanel13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox5;
        private ExpandablePanel expandablePanel14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox6;
        private ExpandablePanel expandablePanel15;
        private System.Windows.Forms.Label label9;
        private SuperTabItem superTabItem12;
        private TabItem tabItem4;
        private TabControlPanel tabControlPanel3;
        private SuperTabControl superTabControl3;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabItem superTabItem6;
        private SuperTabControlPanel superTabControlPanel9;
        private ListViewEx listViewEx14;
        private System.Windows.Forms.ColumnHeader columnHeader97;
        private System.Windows.Forms.ColumnHeader columnHeader98;
        private System.Windows.Forms.ColumnHeader columnHeader99;
        private System.Windows.Forms.ColumnHeader columnHeader100;
        private System.Windows.Forms.ColumnHeader columnHeader101;
        private SuperTabItem superTabItem9;
        private TabItem tabItem3;
        private DevComponents.DotNetBar.TabControl TabMain;
        private PanelEx panelEx1;
        private ListViewEx listViewEx;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        /// <summary>
        /// Member list of the current class, filled by GetClassUserList; sub-items 4 and 5 hold
        /// ClassID and UserID.
        /// </summary>
        private ListViewEx listViewEx4;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private PanelEx panelEx3;
        private LabelX labelX1;
        private PanelEx panelEx2;
        private PanelEx panelEx4;
        private LabelX labelX2;
        private PanelEx panelEx5;
        private LabelX labelX3;
        private PanelEx panelEx6;
        private PanelEx panelEx7;
        private LabelX labelX5;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private ComboBoxEx comboBoxEx2;
        private LabelX labelX7;
        private ComboBoxEx comboBoxEx1;
        private LabelX labelX4;
        private ButtonX buttonX1;
        private ComboBoxEx comboBoxEx3;
        private LabelX labelX8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private LabelX labelX9;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private PanelEx panelEx9;
        private LabelX labelX10;
        /// <summary>
        /// BtnDelUser and BtnAddUser are made visible only in GetClassInfo's admin branch, when the
        /// user's ClassUser row has AdminFlag "1".
        /// </summary>
        private ButtonX BtnDelUser;
        private ButtonX BtnAddUser;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        /// <summary>
        /// GetClassInfo shows BtnExitClass for plain members, and shows BtnInClass only when the
        /// user has no ClassUser row.
        /// </summary>
        private ButtonX BtnExitClass;
        private ButtonX BtnInClass;
        private LabelX labelX12;
        /// <summary>
        /// dtEnd and dtBegin both start at the current time. This is set in the constructor through
        /// the Text setter, using DateTime.ToString in the current culture.
        /// </summary>
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtBegin;
        private TextBoxX TxtUser;
        private ButtonX buttonX3;
        private LabelX labelX11;
        private SuperTabControlPanel superTabControlPanel2;
        private PanelEx panelEx10;
        private ComboBoxEx comboBoxEx4;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private LabelX labelX13;
        private ButtonX buttonX4;
        private ComboBoxEx comboBoxEx5;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private LabelX labelX14;
        private ComboBoxEx comboBoxEx6;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private LabelX labelX15;
        /// <summary>
        /// Visible when AudioTeachFlag is "1" or the user is a class admin. GetClassInfo hides it
        /// for plain members unless AudioTeachFlag is "1".
        /// </summary>
        private SuperTabItem AudioSignTab;
        private LabelX labelX16;
        private System.Windows.Forms.ColumnHeader columnHeader52;
        private ListViewEx listViewEx5;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        private System.Windows.Forms.ColumnHeader columnHeader51;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private ButtonX BtnLessonBuy;
        private LabelX labelX17;
        private TabControlPanel tabControlPanel5;
        private SuperTabControlPanel superTabControlPanel3;
        private PanelEx panelEx11;
        private LabelX labelX18;
        private CheckBoxX checkBoxX1;
        private ButtonX buttonX5;
        private TabItem tabItem5;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel4;
        private SuperTabItem superTabItem2;
        private ListViewEx listViewEx9;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.ColumnHeader columnHeader58;
        private System.Windows.Forms.ColumnHeader columnHeader59;
        private System.Windows.Forms.ColumnHeader columnHeader61;
        /// <summary>
        /// Filled by GetCwareRecordListEx with VUserLesson rows of StudyType=2, in the same column
        /// layout as listViewEx13.
        /// </summary>
        private ListViewEx listViewEx10;
        private System.Windows.Forms.ColumnHeader columnHeader62;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.ColumnHeader columnHeader64;
        private System.Windows.Forms.ColumnHeader columnHeader65;
        private System.Windows.Forms.ColumnHeader columnHeader66;
        private PanelEx panelEx12;
        /// <summary>
        /// Filled by GetMp3List; sub-item 1 is the title and sub-item 2 the stream URL.
        /// </summary>
        private ListViewEx listViewEx8;
        private CheckBoxX checkBoxX2;
        private System.Windows.Forms.ColumnHeader columnHeader53;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private PanelEx panplayer;
        private System.Windows.Forms.Timer timer1;
        private ButtonX buttonX2;
        /// <summary>
        /// Shown together with BtnInClass only when GetClassInfo finds no class row for the user.
        /// </summary>
        private ButtonX BtnCreateClass;
        /// <summary>
        /// Starts at -1, a value outside every zero-based list index.
        /// </summary>
        int CurPlayIndex = -1;
        /// <summary>
        /// The ten decimal digit characters in order, so constant[n] is the character for digit n,
        /// for example constant[7] is '7'.
        /// </summary>
        private static readonly char[] constant = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
       

        public Frmmain()
        {
            // Must run first, because every control field used below is created inside
            // InitializeComponent.
            InitializeComponent();

            this.EnableGlass = false;
             vlc_player_ = new VlcPlayer();
           
            // These texts come from the static Pubvaraint holder, so they show whatever was stored
            // there before this form was constructed.
            LBUser.Text = "欢迎您，" + VIPyinji.Pubvaraint.UserName + "          ";
            LBDate.Text = "使用期限：" + VIPyinji.Pubvaraint.AfterDay + "          ";
            LBType.Text = "购买级别：" + VIPyinji.Pubvaraint.UserType + "          ";
            dtBegin.Text = DateTime .Now .ToString ();
            dtEnd.Text = DateTime.Now.ToString();

            // This first visibility decision can be changed later by GetClassInfo, which hides the
            // tab for plain members but shows it again whenever AudioTeachFlag is "1".
            if (VIPyinji.Pubvaraint.AudioTeachFlag == "1")
            {
                AudioSignTab.Visible = true;
            }

            // Each loader queries the database synchronously on the UI thread, so every query adds
            // to the time before the window appears.
            GetExamList();
            
            GetLXList();
            GetNewsList();
            GetCTList();
            // The argument "1=1" is a SQL condition that is true for every row.
            GetRecordList("1=1");
            GetMp3List();
            // When neither condition holds, tabItem2 keeps its designer visibility and the four
            // course lists stay empty.
            if (VIPyinji.Pubvaraint.OpenLessonFlag == "1" || VIPyinji.Pubvaraint.DeptID == "6")
            {
                tabItem2.Visible = true;
                GetCwareList();
                GetCwareListEx();
                GetCwareRecordList();
                GetCwareRecordListEx();
            }

            // Runs after the other loaders and has the last word on the class buttons and
            // AudioSignTab. It also stores ClassID in Pubvaraint, which is "-1" when the user
            // belongs to no class.
            GetClassInfo();
           
            GetRecordListEx("1=1");
           
        }

        private void metroTileItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 取听力流媒体
        /// </summary>
        /// <returns></returns>
        private bool GetMp3List()
        {
          

            // Each loader creates its own SqlServerDataBase instance; no connection object is kept
            // on the form.
            SqlServerDataBase Sda = new SqlServerDataBase();
            // ISNULL maps a NULL MP3Flag to 0, so a user with no value set takes the same path as
            // "0".
            DataSet Sds = Sda.Select("SELECT ISNULL(MP3Flag,0) AS MP3Flag   FROM UserInfo WHERE UserID=" + VIPyinji.Pubvaraint.UserID, null, null, null);
            string SqlWhere = "";
            string MP3Flag="";
            // If Sds is null or has no rows, the indexing throws and the catch falls back to "0".
            try
            {
                MP3Flag = Sds.Tables[0].Rows[0]["MP3Flag"].ToString();
            }
            catch
            {
                MP3Flag = "0";
            }
            // MP3Flag "0" lists only McFlag=0 rows of types 10 to 12, and "-1" lists every type 10
            // to 12 row whatever its McFlag. Any other value is offset by 9: "2" gives 2 + 9 = 11,
            // so only McType 11 rows are listed.
            if (MP3Flag == "0")
            {
                SqlWhere = "SELECT * FROM Imitation WHERE McFlag=0 and MCSCFlag=1 and McType in (10,11,12)";
            }
            else if (MP3Flag == "-1")
            {
                SqlWhere = "SELECT  * FROM Imitation WHERE  MCSCFlag=1 and McType in (10,11,12) ";
            }
            else
            {
                // A value that is not an integer makes int.Parse throw a FormatException here,
                // outside the try block.
                SqlWhere = "SELECT * FROM Imitation WHERE McType=" + (int.Parse(MP3Flag) + 9).ToString () + "and MCSCFlag=1 ";
           
            }
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                // Unlike the other loaders, this one does not clear listViewEx8 first, so a second
                // call appends the same rows again. BeginUpdate and EndUpdate hold off repainting
                // while the rows are added.
                listViewEx8.BeginUpdate();
              
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem objViewItem = new ListViewItem();
                    // Audio rows have blank text and image 18, so the title and URL columns carry
                    // all the content.
                    objViewItem.ImageIndex = 18;
                    objViewItem.Text = "";
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["McTitle"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["Mp3url"].ToString());
           
                    
                    listViewEx8.Items.Add(objViewItem);
                    
                }
                listViewEx8.EndUpdate();
            }

            // Returns true on every path that does not throw, including when Ds is null.
            return true;

        }

        /// <summary>
        /// 班级成员列表
        /// </summary>
        private bool GetClassUserList(int ClassID)
        {
            // Cleared first, so calling this again for another ClassID replaces the list instead
            // of adding to it.
            listViewEx4.Items.Clear();
            // Ascending CreateTime order means the row numbers follow the order in which members
            // were added, oldest first.
            string SqlWhere = "select *  from VClassUser where ClassID=" + ClassID.ToString() + " order by CreateTime ";

           
            SqlServerDataBase Sda = new SqlServerDataBase();
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                listViewEx4.BeginUpdate();
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem objViewItem = new ListViewItem();
                    // AdminFlag "1" gets image 14 and every other value, including DBNull read as
                    // "", gets image 12.
                    if (Ds.Tables[0].Rows[i]["AdminFlag"].ToString()=="1")
                    {
                        objViewItem.ImageIndex = 14;
                    }
                    else
                    {
                        objViewItem.ImageIndex = 12;
                    }
                    // Row numbers are 1-based: the first DataRow shows "1".
                    objViewItem.Text = (i + 1).ToString();
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["UserType"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["LoginID"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["CreateTime"].ToString());
                    // Code that reads the member list relies on ClassID sitting at sub-item 4 and
                    // UserID at sub-item 5.
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["ClassID"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["UserID"].ToString());
                    listViewEx4.Items.Add(objViewItem);
                }
                listViewEx4.EndUpdate();
            }
            // Returns true on every path that does not throw.
            return true;
        }
       
      
               
        /// <summary>
        /// 班级信息
        /// </summary>
        private bool GetClassInfo()
        {
            // Clearing here means a user with no class row is left with an empty member list.
            listViewEx4.Items.Clear();
            // Only the first returned row is used, so a user with several ClassUser rows is
            // treated as a member of the first class only.
            string SqlWhere = "select *  from  ClassUser where UserID=" + VIPyinji.Pubvaraint.UserID.ToString();


            SqlServerDataBase Sda = new SqlServerDataBase();
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                if (Ds.Tables[0].Rows.Count > 0)
                {
                    // The admin branch hides joining and creating, shows add and delete, and sets
                    // ClassTeachFlag to "1". The member branch shows only the exit button. Buttons
                    // that a branch does not set keep their earlier state.
                    if (Ds.Tables[0].Rows[0]["AdminFlag"].ToString() == "1")
                    {
                        BtnInClass.Visible = false;
                        BtnCreateClass.Visible = false;
                        BtnAddUser.Visible = true;
                        BtnDelUser.Visible = true;
                        VIPyinji.Pubvaraint.ClassTeachFlag  =  "1";
                        AudioSignTab.Visible = true;

                    }
                    else
                    {
                        BtnInClass.Visible = false;
                        BtnExitClass.Visible = true;
                        AudioSignTab.Visible = false;
                       
                    }
                    // Checked after both branches, so AudioTeachFlag "1" always leaves the tab
                    // visible, even for a plain member.
                    if (VIPyinji.Pubvaraint.AudioTeachFlag == "1")
                    {
                        AudioSignTab.Visible = true;
                    }


                    // Stored as a string before the next query, because that query and later code
                    // read it from Pubvaraint.
                    VIPyinji.Pubvaraint.ClassID = Ds.Tables[0].Rows[0]["ClassID"].ToString();

                    string SqlWhere1 = "select * from class where ClassID=" + VIPyinji.Pubvaraint.ClassID;
                    DataSet Ds1 = Sda.Select(SqlWhere1, null, null, null);
                    // If the class row is missing, ClassAdminUserID keeps whatever value it held
                    // before.
                    if (Ds1 != null && Ds1.Tables[0].Rows.Count > 0)
                    {
                        VIPyinji.Pubvaraint.ClassAdminUserID = Ds1.Tables[0].Rows[0]["AdminUserID"].ToString();
                    
                    }

                // Loads the members of the user's class. buttonX3_Click is then called directly
                // with null EventArgs, so that handler must not read its e argument.
                GetClassUserList(int.Parse(Ds.Tables[0].Rows[0]["ClassID"].ToString()));

                    //默认查询所有学生学习记录
                    buttonX3_Click(buttonX3, null);
                }
                else
                {
                    // "-1" is the marker for having no class. The join and create buttons are
                    // offered and the method returns false.
                    VIPyinji.Pubvaraint.ClassID = "-1";
                    BtnInClass.Visible = true;
                    BtnCreateClass.Visible = true;
                    BtnExitClass.Visible = false;
                    return false;

                }
            }

            // True is also returned when Ds is null, so false means only that no ClassUser row was
            // found.
            return true;
        }


        /// <summary>
        /// 测验记录
        /// </summary>
        private bool GetCTList()
        {

            // Cleared first, so repeated calls replace the list.
            listViewEx2.Items.Clear();
            // Lists only finished exams (ExamState=1) on papers whose results may be seen, newest
            // first. The CASE expressions turn JudgeState and PassState into display text, and the
            // filter on b.SeeResult drops rows with no matching paper despite the outer join.
            string SqlWhere = "select  a.UserScoreID,a.PaperID,b.PaperName,b.SeeResult,a.ExamState,a.StartTime,a.EndTime,case a.JudgeState when 0 then '未评' when 1 then '已评' end as JudgeState,c.LoginID as JudgeLoginID,case a.PassState when 0 then '未通过' when 1 then '通过' end as PassState,a.TotalMark from UserScore a LEFT OUTER JOIN PaperInfo b ON a.PaperID=b.PaperID LEFT OUTER JOIN UserInfo c ON a.JudgeUserID=c.UserID where a.ExamState=1 and  b.SeeResult=1 and a.UserID=" + VIPyinji.Pubvaraint.UserID + " order by UserScoreID desc";


            SqlServerDataBase Sda = new SqlServerDataBase();
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                listViewEx2.BeginUpdate();
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem objViewItem = new ListViewItem();
                    // The comparison is against the text produced by the CASE for PassState 1. A
                    // NULL or 0 PassState does not match and gets image 5.
                    if (Ds.Tables[0].Rows[i]["PassState"].ToString()=="通过")
                    {
                        objViewItem.ImageIndex = 4;
                    }
                    else
                    {
                        objViewItem.ImageIndex = 5;
                    }
                    objViewItem.Text = (i + 1).ToString();
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["PaperName"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["StartTime"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["EndTime"].ToString());
                    // The mark is shown with a unit suffix, so a TotalMark of 85 shows as "85分".
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["TotalMark"].ToString() + "分");
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["PassState"].ToString());
                    // UserScoreID and PaperID come after the five display columns, at sub-items 6
                    // and 7.
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["UserScoreID"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["PaperID"].ToString());

                 
                    listViewEx2.Items.Add(objViewItem);

                }
                listViewEx2.EndUpdate();
            }

            return true;

        }
        /// <summary>
        /// 专业听课记录
        /// </summary>
        private bool GetCwareRecordList()
        {

            // Cleared first, so repeated calls replace the list.
            listViewEx13.Items.Clear();
            // StudyType=1 selects this list's records; GetCwareRecordListEx runs the same query
            // with StudyType=2.
            string SqlWhere = "select * from VUserLesson where UserID= " + VIPyinji.Pubvaraint.UserID + " and StudyType=1 order by UserLessonID desc";


          

            SqlServerDataBase Sda = new SqlServerDataBase();
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                listViewEx13.BeginUpdate();
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem objViewItem = new ListViewItem();
                    // Every row gets image 7; the StudyType=2 list uses image 10.
                    objViewItem.ImageIndex = 7;
                    objViewItem.Text = (i + 1).ToString();
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["SubjectName"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["LessonName"].ToString()??"");
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["CloseTime"].ToString());
                    // UserLessonID sits at sub-item 4, after SubjectName, LessonName and
                    // CloseTime.
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["UserLessonID"].ToString());
                    listViewEx13.Items.Add(objViewItem);

                }
                listViewEx13.EndUpdate();
            }

            return true;

        }
        /// <summary>
        /// 体系课听课记录
        /// </summary>
        private bool GetCwareRecordListEx()
        {

            // Cleared first, so repeated calls replace the list.
            listViewEx10.Items.Clear();
            string SqlWhere = "select * from VUserLesson where UserID= " + VIPyinji.Pubvaraint.UserID + "  and StudyType=2 order by UserLessonID desc";


            SqlServerDataBase Sda = new SqlServerDataBase();
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                listViewEx10.BeginUpdate();
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem objViewItem = new ListViewItem();
                    // Same column layout as listViewEx13, with UserLessonID at sub-item 4.
                    objViewItem.ImageIndex = 10;
                    objViewItem.Text = (i + 1).ToString();
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["SubjectName"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["LessonName"].ToString() ?? "");
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["CloseTime"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["UserLessonID"].ToString());
                    listViewEx10.Items.Add(objViewItem);

                }
                listViewEx10.EndUpdate();
            }

            return true;

        }
        /// <summary>
        /// 校园资讯
        /// </summary>
        private bool GetNewsList()
        {

            // A news item is listed when BrowAccount is 1, when BrowAccount is 2 and a NewsUser
            // row links it to this user, or when a NewsUser row links it to the user's department.
            // Rows come newest NewsID first.
            string SqlWhere = "select a.NewsID,a.NewsTitle,a.NewsURL,a.BrowNumber,a.CreateDate,b.LoginID as CreateLoginID from NewsInfo a LEFT OUTER JOIN UserInfo b ON a.CreateUserID=b.UserID where (a.BrowAccount=1 or (a.BrowAccount=2 and Exists(select * from NewsUser c where c.NewsID=a.NewsID and c.UserID=" + VIPyinji.Pubvaraint.UserID + ")) or Exists(select * from UserInfo d,DeptInfo e,NewsUser f where d.UserID=" + VIPyinji.Pubvaraint.UserID + " and d.DeptID=e.DeptID and e.DeptID=f.DeptID and f.NewsID=a.NewsID)) order by a.NewsID desc";

            SqlServerDataBase Sda = new SqlServerDataBase();
            DataSet Ds = Sda.Select(SqlWhere, null, null, null);

            if (Ds != null)
            {
                // listViewEx3 is not cleared first, so a second call appends the same items again.
                listViewEx3.BeginUpdate();
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem objViewItem = new ListViewItem();
                    objViewItem.ImageIndex = 10;
                    objViewItem.Text = (i + 1).ToString();
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["NewsTitle"].ToString());
                    // The view count gets a suffix, so a BrowNumber of 12 shows as "12次".
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["BrowNumber"].ToString()+"次");
                    // The third sub-item is a fixed label, so the CreateLoginID column that the
                    // query selects is not shown.
                    objViewItem.SubItems.Add("系统管理员");
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["CreateDate"].ToString()??"");
                    // NewsURL and NewsID follow the four display columns, at sub-items 5 and 6.
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["NewsURL"].ToString());
                    objViewItem.SubItems.Add(Ds.Tables[0].Rows[i]["NewsID"].ToString());
                    listViewEx3.Items.Add(objViewItem);
                    
                }
                listViewEx3.EndUpdate();
            }

            // Returns true whether or not Ds was null.
            return true;

        }
    

    }

  
}
