/*
 * Handles the main form's events for several features: filtering and reopening practice records,
 * managing class membership, listing class scores, buying lessons and playing a list of checked
 * audio tracks. The filter buttons turn combo box indexes into a condition string and pass it to
 * GetRecordList or GetRecordListEx. The list double-click handlers read an integer ID from a fixed
 * subitem column, open a modal dialog and then reload their list. Class actions run SQL through
 * SqlServerDataBase, then update the shared Pubvaraint.ClassID and call GetClassInfo. Playback
 * shares CurPlayIndex and timer1: PlayMp3 starts the next checked track after CurPlayIndex and
 * enables the timer, and timer1_Tick calls PlayMp3 again once the player has stopped.
 */
using System;
using System.Resources;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace VIP音基
{
    public partial class Frmmain : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// 用于统计用户练习音基记录（错题回顾）
        /// </summary>
        private void listViewEx6_DoubleClick(object sender, EventArgs e)
        {
            // The handler returns early when the list is empty or nothing is selected, so
            // SelectedItems[0] is only read when it exists.
            if (this.listViewEx6.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx6.SelectedItems.Count == 0)
            {
                return;
            }
            // A failed session check closes the whole main form instead of opening the review
            // dialog.
            if (!SessionCheck())
            {
                this.Close();
                return;
            }
            // When DeptID equals "11", the user sees a notice that trial accounts cannot view
            // mistake review, and no dialog opens.
            if (VIPyinji.Pubvaraint.DeptID=="11")
            {
                MessageBox.Show("您好，试用帐号不能查看错题回顾，谢谢！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Subitem 9 of the selected row must hold an integer record ID, or int.Parse throws.
            // The second argument is 1 here, while the favorites list passes 2 for the same
            // dialog.
            FrmAudio _FrmAudio = new FrmAudio(int.Parse(this.listViewEx6.SelectedItems[0].SubItems[9].Text), 1);
            _FrmAudio.ShowDialog();
            // After the modal dialog closes, the list is queried again with the current filters by
            // calling the filter button handler directly. That handler never reads its event
            // arguments, so passing null is harmless.
            buttonX1_Click(buttonX1, null);
            _FrmAudio.Dispose();
        }

        private void panelEx6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 查询类型为错题回顾
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Combo index 0 means no filter for that field, and each selected field is appended
            // with " and ". For example, comboBoxEx1 at index 2 and comboBoxEx3 at index 1 give
            // "SignFlag=1 and MCSCFlag =1".
            string condition = "";
            if (this.comboBoxEx1.SelectedIndex > 0)
            {
                // SignFlag and FBackFlag use the combo index minus one, so index 1 maps to the
                // value 0.
                condition = "SignFlag=" + (this.comboBoxEx1.SelectedIndex - 1).ToString();
            }
            if (this.comboBoxEx2.SelectedIndex > 0)
            {
                if (condition == "")
                {
                    condition = "FBackFlag=" + (this.comboBoxEx2.SelectedIndex - 1).ToString();
                }
                else
                {
                    condition += " and FBackFlag=" + (this.comboBoxEx2.SelectedIndex - 1).ToString();
                }
            }
            if (this.comboBoxEx3.SelectedIndex > 0)
            {
                if (condition == "")
                {
                    // MCSCFlag uses the combo index unchanged, unlike the other two flags.
                    condition = "MCSCFlag =" + this.comboBoxEx3.SelectedIndex.ToString();
                }
                else
                {
                    condition += " and MCSCFlag =" + this.comboBoxEx3.SelectedIndex.ToString();
                }
            }

            if (condition == "")
            {
                // With no filter chosen, "1=1" gives GetRecordList a condition that matches every
                // row instead of an empty string.
                condition = "1=1";
            }
            GetRecordList(condition);
        }

        /// <summary>
        /// 添加学生到班级
        /// </summary>
        private void BtnAddUser_Click(object sender, EventArgs e)
        {
            FrmAddClassUser _FrmAddClassUser = new FrmAddClassUser();
            _FrmAddClassUser.ShowDialog();
            // Class info is reloaded only when the dialog returns OK. The dialog is disposed in
            // either case.
            if (_FrmAddClassUser.DialogResult == DialogResult.OK)
            {
                GetClassInfo();
            }
            _FrmAddClassUser.Dispose();
        }

        private void BtnDelUser_Click(object sender, EventArgs e)
        {
            if (this.listViewEx4.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx4.SelectedItems.Count == 0)
            {
                return;
            }
            // Subitem 1 holds the member's role text. Rows marked "老师" are refused before any
            // confirmation is asked.
            if (this.listViewEx4.SelectedItems[0].SubItems[1].Text == "老师")
            {
                MessageBox.Show("您好，班级的老师不能删除！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("您确认删除该学生？", " VIP音基", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            VIPYINJI.DA.SqlServerDataBase _DA = new VIPYINJI.DA.SqlServerDataBase();
            // Subitem 5 is used as UserID and subitem 4 as ClassID. Both are placed straight into
            // the SQL text, so they must hold numeric IDs.
            if (
                 _DA.Delete("delete from ClassUser where UserID=" + this.listViewEx4.SelectedItems[0].SubItems[5].Text + " and ClassID=" + this.listViewEx4.SelectedItems[0].SubItems[4].Text) )
            {
                MessageBox.Show("您好，该学生已从班级成功删除！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On success the shared ClassID is set to "-1" before GetClassInfo reloads, the
                // same value set after leaving a class. On failure the message includes the data
                // layer's ErrorMessage.
                VIPyinji.Pubvaraint.ClassID = "-1";
                GetClassInfo();
            }
            else
            {
                MessageBox.Show("您好，退出班级错误！"+_DA.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 加入班级
        /// </summary>
        private void BtnInClass_Click(object sender, EventArgs e)
        {
            FrmAddClass _FrmAddClass = new FrmAddClass();
            _FrmAddClass.ShowDialog();
            if (_FrmAddClass.DialogResult == DialogResult.OK)
            {
                GetClassInfo();
            }
            _FrmAddClass.Dispose();
        }

        /// <summary>
        /// 退出本班级
        /// </summary>
        private void BtnExitClass_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确认退出班级？", " VIP音基", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            VIPYINJI.DA.SqlServerDataBase _DA = new VIPYINJI.DA.SqlServerDataBase();
            // The delete has no ClassID condition, so it removes every ClassUser row for the
            // current user.
            if (
                 _DA.Delete("delete from ClassUser where UserID=" + VIPyinji.Pubvaraint.UserID.ToString())
                 )
            {
                MessageBox.Show("您好，您已经退出了该班级！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
                VIPyinji.Pubvaraint.ClassID = "-1";
                GetClassInfo();
            }
            else
            {
                MessageBox.Show("您好，退出班级错误！" + _DA.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// 统计班级成绩
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {

            // The list is cleared first, so each query replaces the previous results instead of
            // adding to them.
            this.listViewEx14.Items.Clear();
            
            // The login filter is a substring match with single quotes doubled. The time range
            // runs from 00:00:00 on the dtBegin day to 23:59:59 on the dtEnd day, both in
            // yyyy.MM.dd form. Rows are limited to users in the current ClassID and sorted with
            // the newest UserScoreID first.
            string sql = "select * from VClassScore where LoginIDEx like '%" + TxtUser.Text.Replace("'", "''")
                + "%'  and StartTime>='" + this.dtBegin.Value.ToString("yyyy.MM.dd") + " 00:00:00' and StartTime<='" + this.dtEnd.Value.ToString("yyyy.MM.dd")
                + " 23:59:59' and UserID in (select UserID from ClassUser where ClassID=" + VIPyinji.Pubvaraint.ClassID.ToString() + ") order by UserScoreID desc";
            VIPYINJI.DA.SqlServerDataBase _DA = new VIPYINJI.DA.SqlServerDataBase();
            DataSet _DataSet = _DA.Select(sql);
            // A null DataSet leaves the list empty with no message. A non-null result fills one
            // row per record.
            if (_DataSet != null)
            {
                this.listViewEx14.BeginUpdate();
                for (int i = 0; i < _DataSet.Tables[0].Rows.Count; i++)
                {
                    ListViewItem li = new ListViewItem();
                    // Image index 4 marks rows whose PassState is "通过"; every other state gets
                    // index 5.
                    if (_DataSet.Tables[0].Rows[i]["PassState"].ToString() == "通过")
                    {
                        li.ImageIndex = 4;
                    }
                    else
                    {
                        li.ImageIndex = 5;
                    }
                    // The first column shows a 1-based row number, not a database ID.
                    li.Text = (i + 1).ToString();

                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["LoginIDEx"].ToString());
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["PaperName"].ToString());
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["StartTime"].ToString());
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["EndTime"].ToString());
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["TotalMark"].ToString() + "分");
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["PassState"].ToString());
                    // UserScoreID ends up at subitem index 7, because the item text is index 0.
                    // listViewEx14_DoubleClick reads it back from that index, so the column order
                    // here must not change.
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["UserScoreID"].ToString());
                    li.SubItems.Add(_DataSet.Tables[0].Rows[i]["PaperID"].ToString());
                    this.listViewEx14.Items.Add(li);
                }
                this.listViewEx14.EndUpdate();
            }
        }

        /// <summary>
        /// 查看考生的详细答案
        /// </summary>
        private void listViewEx14_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewEx14.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx14.SelectedItems.Count == 0)
            {
                return;
            }
            // Only users whose ClassTeachFlag is "1" can open an answer sheet. Everyone else gets
            // a warning.
            if (VIPyinji.Pubvaraint.ClassTeachFlag != "1")
            {
                MessageBox.Show("您好，非老师用户不能查看答卷！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // DeptID "11" returns here without any message, unlike the notice shown in
            // listViewEx6_DoubleClick.
            if (VIPyinji.Pubvaraint.DeptID == "11")
            {
                return;
            }

            int UserScoreID = int.Parse(this.listViewEx14.SelectedItems[0].SubItems[7].Text);
            ViewAnswer(UserScoreID);
        }

        /// <summary>
        /// 用于统计用户练习音基记录（收藏试题）
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            // The condition is built the same way as in buttonX1_Click, but from comboBoxEx6,
            // comboBoxEx5 and comboBoxEx4 in that order. The result goes to GetRecordListEx.
            string condition = "";
            if (this.comboBoxEx6.SelectedIndex > 0)
            {
                condition = "SignFlag=" + (this.comboBoxEx6.SelectedIndex - 1).ToString();
            }
            if (this.comboBoxEx5.SelectedIndex > 0)
            {
                if (condition == "")
                {
                    condition = "FBackFlag=" + (this.comboBoxEx5.SelectedIndex - 1).ToString();
                }
                else
                {
                    condition += " and FBackFlag=" + (this.comboBoxEx5.SelectedIndex - 1).ToString();
                }
            }
            if (this.comboBoxEx4.SelectedIndex > 0)
            {
                if (condition == "")
                {
                    condition = "MCSCFlag =" + this.comboBoxEx4.SelectedIndex.ToString();
                }
                else
                {
                    condition += " and MCSCFlag =" + this.comboBoxEx4.SelectedIndex.ToString();
                }
            }

            if (condition == "")
            {
                condition = "1=1";
            }
            GetRecordListEx(condition);
        }

        private void listViewEx5_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewEx5.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx5.SelectedItems.Count == 0)
            {
                return;
            }
            if (!SessionCheck())
            {
                this.Close();
                return;
            }
            // In this list the ID sits in subitem 10 and mode 2 is passed. There is no DeptID
            // check, and the list is refreshed through buttonX4_Click after the dialog closes.
            FrmAudio _FrmAudio = new FrmAudio(int.Parse(this.listViewEx5.SelectedItems[0].SubItems[10].Text), 2);
            _FrmAudio.ShowDialog();
            buttonX4_Click(buttonX4, null);
            _FrmAudio.Dispose();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 购买课程
        /// </summary>
        private void BtnLessonBuy_Click(object sender, EventArgs e)
        {
            FrmBuyLesson _FrmBuyLesson = new FrmBuyLesson();
            _FrmBuyLesson.ShowDialog();
            if (_FrmBuyLesson.DialogResult == DialogResult.OK)
            {
                // The course list is reloaded only when the purchase dialog returns OK.
                GetCwareList();
            }
            _FrmBuyLesson.Dispose();
        }

        private void Frmmain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 条目选中时加载MP3 MPV文件
        /// </summary>
        private void listViewEx8_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewEx8.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx8.SelectedItems.Count == 0)
            {
                return;
            }
            // Double-clicking checks the item, so it joins the continuous-play set. CurPlayIndex
            // is set to it so that PlayMp3 continues from the next checked track.
            this.listViewEx8.SelectedItems[0].Checked = true;
            CurPlayIndex = this.listViewEx8.SelectedItems[0].Index;
            labelX18.Text = "当前播放曲目:" + listViewEx8.SelectedItems[0].SubItems[1].Text;
            // The current track is stopped before the new URL plays. The URL is ServerHttp, then
            // "//", then subitem 2. This path does not change timer1, so auto-advance after this
            // track happens only if the timer is already running.
            vlc_player_.Stop();
            string strPlay = VIPyinji.Pubvaraint.ServerHttp + @"//" + listViewEx8.SelectedItems[0].SubItems[2].Text;
            vlc_player_.playUrl(strPlay, panplayer.Handle);
        }

        /// <summary>
        /// 连续播放
        /// </summary>
        private void PlayMp3()
        {

            // bFlag stays true until a checked item is found after CurPlayIndex. It decides
            // whether the wrap-around pass below runs.
            bool bFlag = true;
            //当前曲目
            for (int i = CurPlayIndex + 1; i < this.listViewEx8.Items.Count; i++)
            {
                // The first checked item after CurPlayIndex is played. For example, with items 0,
                // 2 and 3 checked and CurPlayIndex 2, item 3 plays; with CurPlayIndex -1 the scan
                // starts at item 0.
                if (listViewEx8.Items[i].Checked)
                {
                    listViewEx8.Items[i].Selected = true;
                    CurPlayIndex = i;
                    labelX18.Text = "当前播放曲目:" + listViewEx8.Items[i].SubItems[1].Text;
                    vlc_player_.Stop();
                    string strPlay = VIPyinji.Pubvaraint.ServerHttp + @"//" + listViewEx8.Items[i].SubItems[2].Text;
                    vlc_player_.playUrl(strPlay, panplayer.Handle);
                    bFlag = false;
                    // Enabling timer1 lets timer1_Tick detect the end of this track and call
                    // PlayMp3 again.
                    timer1.Enabled = true;
                    break;
                }
            }
            // When nothing later is checked and the loop checkbox is on, playback wraps to the
            // first checked item. Without looping, nothing starts, and timer1 stays as the caller
            // left it (timer1_Tick has already disabled it).
            if (bFlag && checkBoxX1.Checked)//循环播放
            {
                for (int i = 0; i < this.listViewEx8.Items.Count; i++)
                {
                    if (listViewEx8.Items[i].Checked)
                    {
                        listViewEx8.Items[i].Selected = true;
                        CurPlayIndex = i;
                        labelX18.Text = "当前播放曲目:" + listViewEx8.Items[i].SubItems[1].Text;
                        vlc_player_.Stop();
                        string strPlay = VIPyinji.Pubvaraint.ServerHttp + @"//" + listViewEx8.Items[i].SubItems[2].Text;
                        vlc_player_.playUrl(strPlay, panplayer.Handle);
                        timer1.Enabled = true;
                        break;
                    }
                }
            }
        }
        //连续播放
        private void buttonX2_Click_1(object sender, EventArgs e)
        {
            // Setting CurPlayIndex to -1 makes PlayMp3 start from the first checked item.
            CurPlayIndex = -1;
            PlayMp3();

        }

        //播放音乐
        private void buttonX5_Click(object sender, EventArgs e)
        {
            if (this.listViewEx8.Items.Count == 0)
            {
                return;
            }
            // Playback is refused with a warning unless at least one item is checked. Every item
            // is scanned even after a match is found.
            bool bFlag = false;
            for (int i = 0; i < this.listViewEx8.Items.Count; i++)
            {
                if (listViewEx8.Items[i].Checked)
                {
                    bFlag = true;
                }
            }
            if (bFlag == false)
            {
                MessageBox.Show("您好，请选择需要播放的曲目！", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CurPlayIndex = -1;
            PlayMp3();
        }

        private void panelEx11_Click(object sender, EventArgs e)
        {

        }
        //全选
        private void checkBoxX2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.listViewEx8.Items.Count == 0)
            {
                return;
            }
            for (int i = 0; i < this.listViewEx8.Items.Count; i++)
            {
                // Each item's check state is copied from the select-all checkbox, whether it is
                // being checked or cleared.
                listViewEx8.Items[i].Checked = checkBoxX2.Checked;
            }
        }

        private void listViewEx8_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        /// <summary>
        /// 选择MP3曲目
        /// </summary>
        private void listViewEx8_Click(object sender, EventArgs e)
        {
            if (this.listViewEx8.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx8.SelectedItems.Count == 0)
            {
                return;
            }
            // A single click toggles the selected item's check state, adding it to or removing it
            // from the playback set.
            this.listViewEx8.SelectedItems[0].Checked = !this.listViewEx8.SelectedItems[0].Checked;

        }

        private void listViewEx9_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewEx9.Items.Count == 0)
            {
                return;
            }
            if (this.listViewEx9.SelectedItems.Count == 0)
            {
                return;
            }
            if (!SessionCheck())
            {
                this.Close();
                return;
            }
            // Subitem 4 must hold an integer course ID. The course record list is reloaded after
            // the modal dialog closes.
            FrmCware _FrmCware = new FrmCware(int.Parse(this.listViewEx9.SelectedItems[0].SubItems[4].Text), 2);
            _FrmCware.ShowDialog();
            GetCwareRecordListEx();
            _FrmCware.Dispose();
        }

        private void checkBoxX1_CheckedChanged_1(object sender, EventArgs e)
        {
        }



        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer polls the player. When playback has ended, the timer is disabled before
            // PlayMp3 runs, so it only runs again if PlayMp3 starts another track.
            if (!vlc_player_.IsPlaying())
            {
                timer1.Enabled = false;
                PlayMp3();
            }
        }

        private void superTabControl1_SelectedTabChanged(object sender, EventArgs e)
        {
        }

        private void superTabControl1_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
        }

        private void TabMain_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // When superTabControl1 is on any tab other than index 4, playback and auto-advance
            // both stop.
            if(superTabControl1.SelectedTabIndex!=4)
            {
            vlc_player_.Stop();
            timer1.Enabled = false;
            }
        }

        private void buttonX2_Click_2(object sender, EventArgs e)
        {
            // Stopping the player and disabling timer1 together keeps timer1_Tick from starting
            // the next track.
            vlc_player_.Stop();
            timer1.Enabled = false;
        }

        private void listViewEx8_ItemChecked_1(object sender, ItemCheckedEventArgs e)
        {

        }

        private void listViewEx8_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {

        }

        private void BtnCreateClass_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("创建班级需要是老师身份，您确认开通班级？", " VIP音基", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            VIPYINJI.DA.SqlServerDataBase _DA = new VIPYINJI.DA.SqlServerDataBase();
            // The stored procedure runs with the current user ID. On success, row 0 of the first
            // table must hold ClassID, which becomes the shared ClassID before class info reloads.
            DataSet _DataSet = _DA.Select("EXEC PRO_CreateClass " + VIPyinji.Pubvaraint.UserID.ToString());
            if (_DataSet != null)
            {
                MessageBox.Show("您好，创建班级成功，您可以录入账号将学生加入到班级，也可以让学生录入您的账号加入班级。", "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Information);
                VIPyinji.Pubvaraint.ClassID = _DataSet.Tables[0].Rows[0]["ClassID"].ToString();
                GetClassInfo();
            }
            else
            {
                MessageBox.Show("您好，创建班级错误！" + _DA.ErrorMessage, "VIP音基", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void listViewEx_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, and the base form then
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
