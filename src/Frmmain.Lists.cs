/*
 * Fills the main form's list views from SQL Server and handles double-clicks on them. Each loader
 * builds a SQL string from the logged-in user's values in VIPyinji.Pubvaraint and runs it through
 * a new SqlServerDataBase. It then adds one ListViewItem per row, whose trailing sub-items carry
 * ids. The double-click handlers read those id sub-items back by fixed index, so a loader's column
 * order and its handler's index must change together. Handlers that start a paper or lesson first
 * call SessionCheck and close the form if it fails. Paper handlers then run the CreatePaperEX
 * procedure, open a modal exam dialog and refresh another list afterwards.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using VIPYINJI.DA;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace VIP音基
{
	public partial class Frmmain : OfficeForm
	{
		/// <summary>
		/// Loads practice papers (PaperType=2) into listViewEx1, then appends the built-in drill
		/// entries. Returns true whether or not the query succeeded.
		/// </summary>
		private bool GetLXList()
		{
			// The query keeps papers whose StartTime/EndTime window contains the current server
			// time. A paper must also be open to all (ExamAccount=1), or be assigned to this user
			// in PaperUser, or be assigned to the user's department. A non-repeatable paper
			// (RepeatExam=0) is dropped once UserScore holds an ExamState=1 row for this user.
			// ProduceWay is turned into text: 1 fixed question order, 2 random order, 3 random
			// questions.
			string sql = "select a.PaperID,a.PaperName,a.PaperType," +
						" case a.ProduceWay when 1 then '题序固定' " +
								" when 2 then '题序随机' " +
								" when 3 then '试题随机' " +
											" end as ProduceWay, " +
						" case a.ShowModal when 1 then '整卷模式' " +
								" when 2 then '逐题模式' " +
								" end as ShowModal,a.ExamTime,a.StartTime,a.EndTime,a.TestCount,a.PaperMark,a.CreateWay, " +
						" b.LoginID as CreateLoginID " +
						" from PaperInfo a LEFT OUTER JOIN " +
						" UserInfo b ON a.CreateUserID=b.UserID " +
                        " where a.PaperType=2 and a.StartTime<Getdate() and a.EndTime>Getdate() and (a.ExamAccount=1  " +
						" or (a.ExamAccount=2 and Exists(select * from PaperUser where PaperUser.PaperID=a.PaperID  " +
						" and PaperUser.UserType=0 and PaperUser.UserID=" + VIPyinji.Pubvaraint.UserID + ")) or Exists(select * from UserInfo d,DeptInfo e,PaperUser f  " +
						" where d.UserID=" + VIPyinji.Pubvaraint.UserID + " and d.DeptID=e.DeptID and e.DeptID=f.DeptID and f.PaperID=a.PaperID " +
						" and f.UserType=0))" +
                        " and (a.RepeatExam=1 or ((a.RepeatExam=0) and (not Exists (select * from UserScore where UserScore.PaperID=a.PaperID and UserScore.UserID=" + VIPyinji.Pubvaraint.UserID + " and UserScore.ExamState=1))))" +
                        " order by a.PaperID ";

			SqlServerDataBase sqldb=new SqlServerDataBase();
			DataSet ds=sqldb.Select(sql,null,null,null);
			// A null DataSet skips the whole fill, including the built-in drill entries below.
			if(ds!=null)
			{
				listViewEx1.BeginUpdate();
				// Sub-item layout: 0 row number, 1 name, 2 produce way, 3 time, 4 question count,
				// 5 mark, 6 PaperID, 7 PaperType. listViewEx1_DoubleClick reads indexes 1, 6 and
				// 7.
				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					ListViewItem item=new ListViewItem();
					item.ImageIndex=1;
					item.Text=(i+1).ToString();
					item.SubItems.Add(ds.Tables[0].Rows[i]["PaperName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["ProduceWay"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["ExamTime"].ToString()+"(分钟)");
					item.SubItems.Add(ds.Tables[0].Rows[i]["TestCount"].ToString()+"(题)");
					item.SubItems.Add(ds.Tables[0].Rows[i]["Papermark"].ToString()+"(分)");
					item.SubItems.Add(ds.Tables[0].Rows[i]["PaperID"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["PaperType"].ToString());
					listViewEx1.Items.Add(item);
				}
                // k carries the row-number sequence past the query rows. With 3 papers, the two
                // singing drills get numbers 4 and 5, and each later drill adds one more.
                int k = ds.Tables[0].Rows.Count;
                ListViewItem item1 = new ListViewItem();
                item1.ImageIndex = 1;
                item1.Text = (k + 1).ToString();
                item1.SubItems.Add("视唱专项练习");
                item1.SubItems.Add("题序固定");
                item1.SubItems.Add("不限制");
                item1.SubItems.Add("所有题");
                item1.SubItems.Add("100(分)");
                
                // The pseudo-id is written into both the PaperID and PaperType columns.
                // listViewEx1_DoubleClick matches on both, and a real practice row always has
                // PaperType 2 in column 7, so a real PaperID of 10000 is never taken for this
                // drill.
                item1.SubItems.Add("10000");
                item1.SubItems.Add("10000");
                listViewEx1.Items.Add(item1);

                ListViewItem item2 = new ListViewItem();
                item2.ImageIndex = 1;
                k = k + 1;
                item2.Text = (k + 1).ToString();
                item2.SubItems.Add("模唱专项练习");
                item2.SubItems.Add("题序固定");
                item2.SubItems.Add("不限制");
                item2.SubItems.Add("所有题");
                item2.SubItems.Add("100(分)");

                item2.SubItems.Add("10001");
                item2.SubItems.Add("10001");
                listViewEx1.Items.Add(item2);
                // int.Parse throws if DeptID is not numeric. For example, DeptID 8 passes here
                // (under 12) and also matches the list further down, so it gets three extra
                // drills. DeptID 15 gets only the two singing drills.
                if (int.Parse(VIPyinji.Pubvaraint.DeptID) < 12 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 18)
                {
                    ListViewItem item3 = new ListViewItem();
                    item3.ImageIndex = 1;
                    k = k + 1;
                    item3.Text = (k + 1).ToString();
                    item3.SubItems.Add("小节线拖拽专项练习");
                    item3.SubItems.Add("试题随机");
                    item3.SubItems.Add("20(分钟)");
                    item3.SubItems.Add("10(题)");
                    item3.SubItems.Add("100(分)");

                    item3.SubItems.Add("10002");
                    item3.SubItems.Add("10002");
                    listViewEx1.Items.Add(item3);
                }
                if (int.Parse(VIPyinji.Pubvaraint.DeptID) < 12 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 18)
                {
                    ListViewItem item4 = new ListViewItem();
                    item4.ImageIndex = 1;
                    k = k + 1;
                    item4.Text = (k + 1).ToString();
                    item4.SubItems.Add("敲击节拍题专项练习");
                    item4.SubItems.Add("试题随机");
                    item4.SubItems.Add("20(分钟)");
                    item4.SubItems.Add("10(题)");
                    item4.SubItems.Add("100(分)");

                    item4.SubItems.Add("10003");
                    item4.SubItems.Add("10003");
                    listViewEx1.Items.Add(item4);  
                }
                // The rhythm-sort drag drill, pseudo-id 10005, is shown only to departments 1, 6,
                // 8, 10, 11 and 18.
                if (int.Parse(VIPyinji.Pubvaraint.DeptID) == 1 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 8 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 10 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 6 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 11 || int.Parse(VIPyinji.Pubvaraint.DeptID) == 18)
                {
                    ListViewItem item4 = new ListViewItem();
                    item4.ImageIndex = 1;
                    k = k + 1;
                    item4.Text = (k + 1).ToString();
                    item4.SubItems.Add("节拍排序拖拽专项练习");
                    item4.SubItems.Add("试题随机");
                    item4.SubItems.Add("20(分钟)");
                    item4.SubItems.Add("10(题)");
                    item4.SubItems.Add("100(分)");

                    item4.SubItems.Add("10005");
                    item4.SubItems.Add("10005");
                    listViewEx1.Items.Add(item4); 
                }
                listViewEx1.EndUpdate();
			}
			return true;
		}
		
		/// <summary>
		/// Loads exam papers (PaperType=1) into listViewEx, newest PaperID first. It uses the same
		/// time-window, assignment and repeat filters as GetLXList, and leaves ShowModal as a raw
		/// number.
		/// </summary>
		private bool GetExamList()
		{
            string sql = "select a.PaperID,a.PaperName,a.PaperType," +
						" case a.ProduceWay when 1 then '题序固定' " +
						" when 2 then '题序随机' " +
						" when 3 then '试题随机' " +
									" end as ProduceWay, " +
						" a.ShowModal,a.ExamTime,a.StartTime,a.EndTime,a.TestCount,a.PaperMark,a.CreateWay, " +
						" b.LoginID as CreateLoginID " +
						" from PaperInfo a LEFT OUTER JOIN " +
						" UserInfo b ON a.CreateUserID=b.UserID " +
                        " where a.PaperType=1 and a.StartTime<Getdate() and a.EndTime>Getdate() and (a.ExamAccount=1  " +
						" or (a.ExamAccount=2 and Exists(select * from PaperUser where PaperUser.PaperID=a.PaperID  " +
						" and PaperUser.UserType=0 and PaperUser.UserID=" + VIPyinji.Pubvaraint.UserID + ")) or Exists(select * from UserInfo d,DeptInfo e,PaperUser f  " +
						" where d.UserID=" + VIPyinji.Pubvaraint.UserID + " and d.DeptID=e.DeptID and e.DeptID=f.DeptID and f.PaperID=a.PaperID " +
						" and f.UserType=0))" +
                        " and (a.RepeatExam=1 or ((a.RepeatExam=0) and (not Exists (select * from UserScore where UserScore.PaperID=a.PaperID and UserScore.UserID=" + VIPyinji.Pubvaraint.UserID + " and UserScore.ExamState=1)))) order by a.PaperID desc";
			SqlServerDataBase sqldb=new SqlServerDataBase();
			DataSet ds=sqldb.Select(sql,null,null,null);
			if(ds!=null)
			{      
				listViewEx.BeginUpdate();
				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					ListViewItem item=new ListViewItem();
					// A second query runs for each paper to count its PaperPolicyEx rows. That
					// count is added to the displayed question total.
					string sqlex = "select count(*) as CountEx from PaperPolicyEx where PaperID=" + ds.Tables[0].Rows[i]["PaperID"].ToString();
					DataSet dsEx=sqldb.Select(sqlex,null,null,null);
					item.ImageIndex=0;
					item.Text=(i+1).ToString();
					item.SubItems.Add(ds.Tables[0].Rows[i]["PaperName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["ProduceWay"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["ExamTime"].ToString()+"(分钟)");
					// For example, TestCount 20 with 5 PaperPolicyEx rows displays "25(题)".
					// int.Parse throws if either value is not numeric.
					item.SubItems.Add((int.Parse(ds.Tables[0].Rows[i]["TestCount"].ToString())+int.Parse(dsEx.Tables[0].Rows[0]["CountEx"].ToString())).ToString()+"(题)");
					item.SubItems.Add(ds.Tables[0].Rows[i]["Papermark"].ToString()+"(分)");
					// Column 6 holds PaperID, which listViewEx_DoubleClick parses to start the
					// exam.
					item.SubItems.Add(ds.Tables[0].Rows[i]["PaperID"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["PaperType"].ToString());
					listViewEx.Items.Add(item);
				}
				listViewEx.EndUpdate();
			}
			return true;
		}

		/// <summary>
		/// Reloads listViewEx7 with the lessons this user may open. Clearing it first lets the
		/// method be called again for a refresh.
		/// </summary>
		private bool GetCwareList()
		{
			listViewEx7.Items.Clear();
            // The buy button and its label are hidden first, so they stay visible only when the
            // trial-lessons branch below runs.
            BtnLessonBuy.Visible = false;
            labelX17.Visible = false;
			string sql="";
            // Department "6" sees every lesson. An empty or "0" LessonFlag limits the list to
            // trial lessons (TrialFlag=1). Any other LessonFlag is used as the SubjectID filter.
            if (VIPyinji.Pubvaraint.DeptID == "6")
            {
                sql = "select * from VLesson ";

            }
            else if (VIPyinji.Pubvaraint.LessonFlag == "" || VIPyinji.Pubvaraint.LessonFlag == "0")
            {
                sql = "select * from VLesson where TrialFlag=1";
                BtnLessonBuy.Visible = true;
                labelX17.Visible = true;
            }
            else
            {
                sql = "select * from VLesson where SubjectID= " + VIPyinji.Pubvaraint.LessonFlag;
            }
			SqlServerDataBase sqldb=new SqlServerDataBase();
			DataSet ds=sqldb.Select(sql,null,null,null);
			if(ds!=null)
			{
				listViewEx7.BeginUpdate();
				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
				    ListViewItem item=new ListViewItem();
				    item.ImageIndex=20;
				    item.Text=(i+1).ToString();
				    item.SubItems.Add(ds.Tables[0].Rows[i]["SubjectName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["LessonName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["CwareCount"].ToString());
                    // Column 4 holds LessonID, which listViewEx7_DoubleClick parses to open the
                    // lesson.
                    item.SubItems.Add(ds.Tables[0].Rows[i]["LessonID"].ToString());
				    listViewEx7.Items.Add(item);
                }
				listViewEx7.EndUpdate();
			}
			return true;
		}

        /// <summary>
        /// Does the same as GetCwareList for listViewEx9, but shows CwareCountEx and image 22. It
        /// toggles the same buy button and label, so whichever method runs last decides their
        /// visibility.
        /// </summary>
        private bool GetCwareListEx()
        {
            listViewEx9.Items.Clear();
            BtnLessonBuy.Visible = false;
            labelX17.Visible = false;
            string sql = "";
            if (VIPyinji.Pubvaraint.DeptID == "6")
            {
                sql = "select * from VLesson ";

            }
            else if (VIPyinji.Pubvaraint.LessonFlag == "" || VIPyinji.Pubvaraint.LessonFlag == "0")
            {
                sql = "select * from VLesson where TrialFlag=1";
                BtnLessonBuy.Visible = true;
                labelX17.Visible = true;
            }
            else
            {
                sql = "select * from VLesson where SubjectID= " + VIPyinji.Pubvaraint.LessonFlag;
            }
            SqlServerDataBase sqldb = new SqlServerDataBase();
            DataSet ds = sqldb.Select(sql, null, null, null);
            if (ds != null)
            {
                listViewEx9.BeginUpdate();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.ImageIndex = 22;
                    item.Text = (i + 1).ToString();
                    item.SubItems.Add(ds.Tables[0].Rows[i]["SubjectName"].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i]["LessonName"].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i]["CwareCountEx"].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i]["LessonID"].ToString());
                    listViewEx9.Items.Add(item);
                }
                listViewEx9.EndUpdate();
            }
            return true;
        }

		/// <summary>
		/// Lists the current user's own audio submissions, newest AudioID first. Filter is inserted
		/// verbatim inside parentheses, so it must be a complete SQL boolean expression such as
		/// "1=1".
		/// </summary>
		private bool GetRecordList(string Filter)
		{ 
			listViewEx6.Items.Clear();
			string sql="select * from VUserAudio where UserID= "+VIPyinji.Pubvaraint.UserID+" and ("+Filter+") order by AudioID desc";
			SqlServerDataBase sqldb=new SqlServerDataBase();
			DataSet ds=sqldb.Select(sql,null,null,null);
			if(ds!=null)
			{
				listViewEx6.BeginUpdate();
				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					ListViewItem item=new ListViewItem();
					// SignFlag picks the icon: 0 gives image 3, 1 and 2 give 15, and 3 gives 16.
					// Any other value leaves the item's default ImageIndex. int.Parse throws on an
					// empty or non-numeric SignFlag.
					int iItemColor=int.Parse(ds.Tables[0].Rows[i]["SignFlag"].ToString());
					switch(iItemColor)
					{
						case 0:
							item.ImageIndex=3;
							break;
						case 1:
							item.ImageIndex=15;
							break;
						case 2:
							item.ImageIndex=15;
							break;
						case 3:
							item.ImageIndex=16;
							break;
					}
					item.Text=(i+1).ToString();
					item.SubItems.Add(ds.Tables[0].Rows[i]["McTitle"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["MCSCName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["CreateTime"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SignName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SignTime"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SignLevel"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["FBackName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["FBackTime"].ToString());
					// AudioID is the last sub-item, index 9.
					item.SubItems.Add(ds.Tables[0].Rows[i]["AudioID"].ToString());
					listViewEx6.Items.Add(item);
				}
				listViewEx6.EndUpdate();
			}
			return true;
		}

		/// <summary>
		/// Lists submissions where the current user is the signer (SignUserID), newest SubmitTime
		/// first. Filter is spliced in the same way as in GetRecordList.
		/// </summary>
		private bool GetRecordListEx(string Filter)
		{ 
			listViewEx5.Items.Clear();
            string sql = "select * from VUserAudio where SignUserID =" + VIPyinji.Pubvaraint.UserID + " and (" + Filter + ") order by SubmitTime desc";
			SqlServerDataBase sqldb=new SqlServerDataBase();
			DataSet ds=sqldb.Select(sql,null,null,null);
			if(ds!=null)
			{
				listViewEx5.BeginUpdate();
				for(int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					ListViewItem item=new ListViewItem();
					int iItemColor=int.Parse(ds.Tables[0].Rows[i]["SignFlag"].ToString());
					// Here 1 gives image 15, while 2 and 3 give 16. SignFlag 0 has no case, so
					// those items keep the default ImageIndex.
					switch(iItemColor)
					{
						case 1:
							item.ImageIndex=15;
							break;
						case 2:
							item.ImageIndex=16;
							break;
						case 3:
							item.ImageIndex=16;
							break;
					}
					item.Text=(i+1).ToString();
					// The submitter's LoginID is an extra leading column, so AudioID ends up at
					// index 10 here, not 9.
					item.SubItems.Add(ds.Tables[0].Rows[i]["LoginID"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["McTitle"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["MCSCName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SubmitTime"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SignName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SignTime"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["SignLevel"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["FBackName"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["FBackTime"].ToString());
					item.SubItems.Add(ds.Tables[0].Rows[i]["AudioID"].ToString());
					listViewEx5.Items.Add(item);
				}
				listViewEx5.EndUpdate();
			}
			return true;
		}
		private void reflectionLabel4_Click(object sender, EventArgs e)
		{
			// Opens a fixed chat link in the default handler through OpenUrl.
			OpenUrl("http://wpa.qq.com/msgrd?v=3&uin=10000001&site=qq&menu=yes");
		}

		private void reflectionLabel3_Click(object sender, EventArgs e)
		{
			OpenUrl("http://wpa.qq.com/msgrd?v=3&uin=10000002&site=qq&menu=yes");
		}

		private void listViewEx_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Returns false when the login is no longer valid. Callers react by closing the form.
		/// </summary>
		private bool SessionCheck()
		{
			SqlServerDataBase SQLDB=new SqlServerDataBase();
			// Single quotes in the user name are doubled so the name stays one SQL string literal.
			string sql ="select * from UserSession where UserID='" + (VIPyinji.Pubvaraint.UserName ?? "").Replace("'", "''") + "'";
			DataSet ds=SQLDB.Select(sql,null,null,null);
			// Only a failed query (null DataSet) calls Application.ExitThread here. The other
			// failures return false and leave closing to the caller.
			if(ds==null)
			{
				System.Windows.Forms.MessageBox.Show("您好，账号登录验证错误，请重新登录！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				Application.ExitThread();
				return false;
			}
			else
			{
				// No UserSession row passes this step. Only a stored SessionID that differs from
				// this client's LoginSession is treated as a login elsewhere.
				if(ds.Tables[0].Rows.Count!=0)
				{
					if(ds.Tables[0].Rows[0]["SessionID"].ToString()!=VIPyinji.Pubvaraint.LoginSession)
					{
						System.Windows.Forms.MessageBox.Show("用户在其他地方登录，请不要一个账号多人使用，否则账号将禁用，系统将退出！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						return false;
					}
				}
			}
			// UseFlag_EX is 1 only when UserState=1 and AfterDay is either NULL or later than now.
			// For example, UserState=1 with AfterDay yesterday gives 0 and the check fails.
			DataSet dsUser=SQLDB.Select("select CASE WHEN ([AfterDay]>GETDATE() AND UserState=1) OR ([AfterDay] IS NULL AND UserState=1) THEN 1 ELSE 0 END AS UseFlag_EX from VuserInfo where UserID=" + VIPyinji.Pubvaraint.UserID,null,null,null);
			if(dsUser==null)
			{
				System.Windows.Forms.MessageBox.Show("您好，您的账号已过期或未购买，请重新购买，系统将退出！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				return false;
			}
			else
			{
				if(dsUser.Tables[0].Rows[0]["UseFlag_EX"].ToString()!="1")
				{
					System.Windows.Forms.MessageBox.Show("您好，您的账号已过期或未购买，请重新购买，系统将退出！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					return false;
				}
			}
			return true;

		}
		/// <summary>
		/// Returns a fixed literal rather than reading the machine's address. The value goes as a
		/// quoted argument into the CreatePaperEX calls.
		/// </summary>
		public static string GetIP()
		{
			return "114.114.114.114";						
		}
		// Mono on Linux no longer hands a URL to xdg-open itself (Process.Start(url) throws Win32Exception)
		private static void OpenUrl(string url)
		{
			// Exceptions other than Win32Exception are not caught. In the fallback, the URL is
			// wrapped in double quotes so it reaches xdg-open as a single argument.
			try { System.Diagnostics.Process.Start(url); }
			catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "\"" + url + "\""); }
		}
		private void MyInfo_Click(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Starts the selected exam from listViewEx. Both count checks guard the SelectedItems[0]
		/// access below.
		/// </summary>
		private void listViewEx_DoubleClick(object sender, EventArgs e)
		{
			if (listViewEx.Items.Count == 0)
			{
				return;
			}
			if (listViewEx.SelectedItems.Count == 0)
			{
				return;
			}
			if(!SessionCheck())
			{
				this.Close();
				return;
			}

			int paperid=int.Parse(listViewEx.SelectedItems[0].SubItems[6].Text);
			// The procedure receives user id, PaperID, 0, the GetIP value and a trailing 1. The
			// practice handler's call omits that fifth argument.
			string cm="CreatePaperEX "+VIPyinji.Pubvaraint.UserID+","+listViewEx.SelectedItems[0].SubItems[6].Text+",0,'"+GetIP()+"',1";
			SqlServerDataBase SQLDB=new SqlServerDataBase();
			DataSet ds=SQLDB.Select(cm,null,null,null);
			// The first row's UserScoreID decides the outcome. A null DataSet becomes -1, which
			// shows the error message; 0 means the user already took the paper. Any other value is
			// the new answer-sheet id handed to FrmExamEX.
			int result=ds==null?-1:int.Parse(ds.Tables[0].Rows[0]["UserScoreID"].ToString());
			switch(result)
			{
				case 0:
					System.Windows.Forms.MessageBox.Show("您已经参加了此试卷的练习！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				case -1:
					System.Windows.Forms.MessageBox.Show("生成答卷意外错误，请稍候再试！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				default:
					FrmExamEX frmEX=new FrmExamEX(paperid,result);
					frmEX.ShowDialog();
					frmEX.Dispose();
					// The dialog is modal, so GetCTList runs only after the exam window closes.
					GetCTList();
					break;
			}
		}
        
		/// <summary>
		/// Opens the selected practice entry: first the built-in drills by pseudo-id, then real
		/// papers through CreatePaperEX.
		/// </summary>
		private void listViewEx1_DoubleClick(object sender, EventArgs e)
		{
			if (listViewEx1.Items.Count == 0)
			{
				return;
			}
			if (listViewEx1.SelectedItems.Count == 0)
			{
				return;
			}
            if (!SessionCheck())
            {
                this.Close();
                return;
            }
            // Each drill is detected by its pseudo-id in both column 6 and column 7. The drill
            // name from column 1 is passed to the form. 10000 and 10001 open FrmSCMC in modes 1
            // and 2; 10002 and 10005 open FrmDrag in modes 1 and 2; 10003 opens FrmBeat.
            if (listViewEx1.SelectedItems[0].SubItems[6].Text == "10000" && listViewEx1.SelectedItems[0].SubItems[7].Text == "10000")
            {
                FrmSCMC frmsc = new FrmSCMC(listViewEx1.SelectedItems[0].SubItems[1].Text, 1);
                frmsc.ShowDialog();
                frmsc.Dispose();
                return;
            }
            if (listViewEx1.SelectedItems[0].SubItems[6].Text == "10001" && listViewEx1.SelectedItems[0].SubItems[7].Text == "10001")
            {
                FrmSCMC frmsc = new FrmSCMC(listViewEx1.SelectedItems[0].SubItems[1].Text, 2);
                frmsc.ShowDialog();
                frmsc.Dispose();
                return;
            }
            if (listViewEx1.SelectedItems[0].SubItems[6].Text == "10002" && listViewEx1.SelectedItems[0].SubItems[7].Text == "10002")
            {
                FrmDrag frmsc = new FrmDrag(listViewEx1.SelectedItems[0].SubItems[1].Text,1);
                frmsc.ShowDialog();
                frmsc.Dispose();
                return;
            }
            if (listViewEx1.SelectedItems[0].SubItems[6].Text == "10003" && listViewEx1.SelectedItems[0].SubItems[7].Text == "10003")
            {
                FrmBeat frmsc = new FrmBeat(listViewEx1.SelectedItems[0].SubItems[1].Text);
                frmsc.ShowDialog();
                frmsc.Dispose();
                return;
            }
            if (listViewEx1.SelectedItems[0].SubItems[6].Text == "10005" && listViewEx1.SelectedItems[0].SubItems[7].Text == "10005")
            {
                FrmDrag frmsc = new FrmDrag(listViewEx1.SelectedItems[0].SubItems[1].Text, 2);
                frmsc.ShowDialog();
                frmsc.Dispose();
                return;
            }
			// Only real papers get here, since every pseudo-id returned above.
			int paperid=int.Parse(listViewEx1.SelectedItems[0].SubItems[6].Text);
			string cm="CreatePaperEX "+VIPyinji.Pubvaraint.UserID+","+listViewEx1.SelectedItems[0].SubItems[6].Text+",0,'"+GetIP()+"'";
			SqlServerDataBase SQLDB=new SqlServerDataBase();
			DataSet ds=SQLDB.Select(cm,null,null,null);
			int result=ds==null?-1:int.Parse(ds.Tables[0].Rows[0]["UserScoreID"].ToString());
			switch(result)
			{
				case 0:
					System.Windows.Forms.MessageBox.Show("您已经参加了此试卷的练习！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				case -1:
					System.Windows.Forms.MessageBox.Show("生成答卷意外错误，请稍候再试！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				default:
					// FrmExam gets the paper id, the new UserScoreID and the fixed values 2 and 0.
					FrmExam frm =new FrmExam(paperid,result,2,0);
					frm.ShowDialog();
					frm.Dispose();
					GetCTList();
					break;
			}
		}

		/// <summary>
		/// Builds a string of Length characters. Each one is taken from constant at an index 0–9
		/// derived from four bytes of cryptographic randomness. A Length of zero or less returns an
		/// empty string.
		/// </summary>
		public static string GenerateRandom(int Length)
		{
			// The initial capacity of 10 is only a starting size; the builder grows for longer
			// lengths.
			System.Text.StringBuilder newRandom = new System.Text.StringBuilder(10);
			using (System.Security.Cryptography.RNGCryptoServiceProvider rd = new System.Security.Cryptography.RNGCryptoServiceProvider())
			{
				byte[] buffer = new byte[4];
				for (int i = 0; i < Length; i++)
				{
					rd.GetBytes(buffer);
					// The four bytes are read as an unsigned 32-bit value and reduced modulo 10.
					// For example, 4294967295 % 10 = 5, so that character is constant[5].
					newRandom.Append(constant[BitConverter.ToUInt32(buffer, 0) % 10]);
				}
			}
			return newRandom.ToString();
		}
		/// <summary>
		/// Stores a fresh 10-character SessionCode for this user, then opens the answer page with
		/// that code. It always returns true, even when the update fails and no page opens.
		/// </summary>
		private bool ViewAnswer(int iUserScoreID)
		{
			string SessionCode=GenerateRandom(10);
			SqlServerDataBase SQLDB=new SqlServerDataBase();
			// The page is opened only if the UserSession update succeeds, so the code in the URL
			// matches the stored one.
			if(SQLDB.Update("update UserSession set SessionCode='" + SessionCode + "' where UserID='" + (VIPyinji.Pubvaraint.UserName ?? "").Replace("'", "''") + "'",null))
				OpenUrl(VIPyinji.Pubvaraint.ServerHttp+"/PersonInfo/ShowAnswer.aspx?UserID="+VIPyinji.Pubvaraint.UserID+"&LoginID="+VIPyinji.Pubvaraint.UserName+"&UserScoreID="+iUserScoreID.ToString()+"&ManageUser=1&SessionCode="+SessionCode);			
			return true;
		}
		private void listViewEx2_DoubleClick(object sender, EventArgs e)
		{
			if (listViewEx2.Items.Count == 0)
			{
				return;
			}
			if (listViewEx2.SelectedItems.Count == 0)
			{
				return;
			}
			// Department "11" is refused here, before any answer page is opened.
			if(VIPyinji.Pubvaraint.DeptID=="11")
			{
				System.Windows.Forms.MessageBox.Show("您好，试用帐号不能查看错题回顾，谢谢！","VIP音基",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
				return ;
			}
			// Column 6 of listViewEx2 is read as a UserScoreID and handed to ViewAnswer.
			int userscoreid=int.Parse(listViewEx2.SelectedItems[0].SubItems[6].Text);
			ViewAnswer(userscoreid);
		}

		private void listViewEx3_DoubleClick(object sender, EventArgs e)
		{
			if (listViewEx3.Items.Count == 0)
			{
				return;
			}
			if (listViewEx3.SelectedItems.Count == 0)
			{
				return;
			}
			// Column 5 of the selected row is opened as a URL.
			OpenUrl(listViewEx3.SelectedItems[0].SubItems[5].Text);
		}

		private void listViewEx7_DoubleClick(object sender, EventArgs e)
		{
			if (listViewEx7.Items.Count == 0)
			{
				return;
			}
			if (listViewEx7.SelectedItems.Count == 0)
			{
				return;
			}
            if (!SessionCheck())
            {
                this.Close();
                return;
            }
			// FrmCware gets the LessonID from column 4 and mode 1. Because it is shown modally,
			// GetCwareRecordList refreshes only after the lesson window closes.
			FrmCware frm=new FrmCware(int.Parse(listViewEx7.SelectedItems[0].SubItems[4].Text),1);
            frm.ShowDialog();
			GetCwareRecordList();
            frm.Dispose();
		}
	}
}
