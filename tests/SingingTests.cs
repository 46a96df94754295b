/*
 * Exercises the singing-practice window, the recording detail window and the main window's
 * recording lists end to end, driving their private handlers and fields by reflection. Every body
 * runs inside Ui.Run on the one UI thread, with a Dialogs object answering message boxes and
 * handing other windows to a callback. OpenSinging points the program's command line, user id and
 * microphone source at test data before building FrmSCMC, and Record, Until, Select and Filtered
 * repeat what a user clicks. Rows are written and checked in UserAudio through BackEnd, each test
 * on a fresh account. Values captured on the UI thread are mostly asserted after Ui.Run returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NAudio.Wave;
using VIP音基;
using Xunit;

namespace VIPyinji.Tests
{
    public class SingingTests
    {
        /// <summary>
        /// Resolved against the running Mono runtime itself; replacing its argv changes the path
        /// that Application.StartupPath reports.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// FrmSCMC finds lame.exe beside the running exe (Application.StartupPath, taken from the
        /// command line). Under dotnet test that is the test host's folder, so the command line is
        /// made to name VIPyinji.exe in the test output, where the build puts lame.exe beside it.
        /// Opens the practice of `mode` (1 视唱, 2 模唱) for `student`, the microphone fed from `wav`.
        /// </summary>
        private static FrmSCMC OpenSinging(string student, int mode, string wav)
        {
            // Must run before the form is built, because the form looks for lame.exe beside
            // StartupPath.
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VIPyinji.exe") });
            // Fails here, naming the cause, when the encoder is absent, instead of failing later
            // inside the save.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "lame.exe")));
            // The saved take is later looked up in UserAudio by this same id.
            Pubvaraint.UserID = Accounts.Id(student);
            // Process-wide, so each call replaces the WAV that earlier tests set.
            Environment.SetEnvironmentVariable("VIP_MIC_WAV", wav);
            // Mode 1 gives the 视唱 title and any other value the 模唱 one; the mode itself is passed
            // on as given.
            var form = new FrmSCMC(mode == 1 ? "视唱练习" : "模唱练习", mode);
            form.Show();
            return form;
        }

        /// <summary>
        /// Writes a take straight into UserAudio with fixed file paths, with no form involved, and
        /// returns its AudioID.
        /// </summary>
        private static string NewRecording(string student, int mcId)
        {
            BackEnd.Execute("insert into UserAudio (UserID, McID, Mp3Path, WavPath, Source) values (" + Accounts.Id(student) + ", " + mcId
                + ", '../upfile/useraudio/s3_2.mp3', '../upfile/useraudio/s3_2.wav', 'PCClient')");
            // The newest AudioID of the user is the row just inserted, since each account is new
            // and tests run one at a time.
            return BackEnd.Scalar("select max(AudioID) from UserAudio where UserID=" + Accounts.Id(student));
        }

        /// <summary>A 16-bit PCM mono WAV: silence, a 440 Hz tone of `seconds`, silence.</summary>
        private static string ToneWav(double seconds)
        {
            // The name depends only on the process id, so every call in one run overwrites the
            // same file.
            string path = Path.Combine(Path.GetTempPath(), "sing-mic-" + Process.GetCurrentProcess().Id + ".wav");
            var format = new WaveFormat(44100, 16, 1);
            using (var w = new WaveFileWriter(path, format))
            {
                // Adds 0.2 s of silence before and after the tone; for 1.5 s that is 1.9 s, or
                // 83790 samples.
                int n = (int)(44100 * (seconds + 0.4));
                for (int i = 0; i < n; i++)
                {
                    double t = i / 44100.0;
                    // Amplitude 0.5, nonzero only for 0.2 ≤ t ≤ seconds + 0.2; the later check for
                    // a peak above 0.4 relies on it.
                    w.WriteSample(t < 0.2 || t > seconds + 0.2 ? 0f : (float)(0.5 * Math.Sin(2 * Math.PI * 440 * t)));
                }
            }
            return path;
        }

        private static void Until(Func<bool> done, int ms)
        {
            // Checks about every 50 ms while the message loop keeps running, then asserts once
            // more, so a condition that turns true at the deadline still passes.
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) Ui.Pump(50);
            Assert.True(done(), "timed out");
        }

        /// <summary>Records from the microphone stand-in for `ms` and stops, as the two buttons do.</summary>
        private static void Record(FrmSCMC form, int ms)
        {
            // With no arguments, Ui.Call hands a two-parameter handler the form and
            // EventArgs.Empty.
            Ui.Call(form, "btnRecord_Click");
            Ui.Pump(ms);
            Ui.Call(form, "btnStopRecord_Click_1");
            // An enabled play button is taken as the sign that stopping has finished; the first
            // test checks the MP3 right after this wait.
            Until(() => Ui.Field<ButtonX>(form, "BtnPlayRecord").Enabled, 10000);
        }

        /// <summary>Selects the row of the recording as a user clicks it; answers its grade column, null when not listed.</summary>
        private static string Select(ListView list, int sub, string audioId)
        {
            // Stays null when no row carries the id; when several do, the last one wins.
            string level = null;
            foreach (ListViewItem li in list.Items)
            {
                // Deselects every other row, so the form sees exactly one selected item.
                li.Selected = li.SubItems[sub].Text == audioId;
                // The grade sits three columns left of the id: column 6 of the student list (id in
                // 9) and column 7 of the teacher list (id in 10). It is "" for a listed, ungraded
                // take.
                if (li.Selected) level = li.SubItems[sub - 3].Text;
            }
            return level;
        }

        /// <summary>Chooses a 批改状态 filter item by its text and searches, as a user does; answers as Select.</summary>
        private static string Filtered(Frmmain main, bool teacher, string choice, string audioId)
        {
            // The teacher's 录音批改 tab uses comboBoxEx6, buttonX4 and listViewEx5; the student's
            // 我的录音 tab uses comboBoxEx1, buttonX1 and listViewEx6.
            ComboBoxEx box = Ui.Field<ComboBoxEx>(main, teacher ? "comboBoxEx6" : "comboBoxEx1");
            box.SelectedIndex = box.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(choice);
            // IndexOf gives -1 for an unknown text, and index 0 is 全部; requiring more than 0
            // rejects both.
            Assert.True(box.SelectedIndex > 0, choice);
            Ui.Call(main, teacher ? "buttonX4_Click" : "buttonX1_Click");
            return Select(Ui.Field<ListViewEx>(main, teacher ? "listViewEx5" : "listViewEx6"), teacher ? 10 : 9, audioId);
        }

        /// <summary>Goes to 学习中心 and there to 我的录音 (3) or 录音批改 (5), as a user clicks them.</summary>
        private static void Tab(Frmmain main, int index)
        {
            Ui.Field<SuperTabControl>(main, "superTabControl1").SelectedTabIndex = index;
            // Lets the tab change's handlers run before the caller reads the lists.
            Ui.Pump(200);
        }

        private static void Close(Form main)
        {
            // Message boxes raised while the window closes are answered with Yes instead of
            // blocking the UI thread.
            using (new Dialogs()) main.Dispose();
        }

        [Fact]
        public void TakeIsRecordedPlayedSavedAndEvaluated()
        {
            string student = Accounts.New("s");
            // 1.5 s of tone in a 1.9 s file.
            string wav = ToneWav(1.5);
            var scores = new List<string>();
            var listed = new List<string>();
            string title = null;
            int greenPixels = 0;
            Ui.Run(() =>
            {
                Pubvaraint.UserName = student;
                var form = OpenSinging(student, 1, wav);
                using (form)
                using (var dialogs = new Dialogs(f =>
                {
                    // Only the evaluation window is read, its title and the text of each PBScore
                    // bar in array order; every window is closed afterwards.
                    if (f is FrmSubmitAduio)
                    {
                        title = Ui.Field<LabelX>(f, "LBTitle").Text;
                        scores.AddRange(Ui.Field<ProgressBarX[]>(f, "PBScore").Select(p => p.Text));
                    }
                    f.Close();
                }))
                {
                    // mode 1 (视唱) lists the MCSCFlag 2 items, the first one shown
                    Assert.Equal(new[] { "1,视唱一：C大调四小节", "2,视唱二：G大调四小节" }, Ui.Field<ComboBoxEx>(form, "comboBoxEx1").Items.Cast<object>().Select(o => o.ToString()));
                    // (1) is the number of the first item, which the form opens on.
                    Assert.Contains("(1)", Ui.Field<LabelX>(form, "LBTitle").Text);
                    // The first 视唱 item shows 自动评价 here; an item without a reference shows 保存录音
                    // instead.
                    Assert.Equal("自动评价", Ui.Field<ButtonX>(form, "BtnSaveMP3").Text);

                    Ui.Call(form, "btnRecord_Click");
                    // 1.2 s into the take, so the waveform has something to draw before it is
                    // captured.
                    Ui.Pump(1200);
                    // the waveform of the take is drawn while recording
                    var box = Ui.Field<PictureBox>(form, "pictureBox1");
                    using (var bmp = new Bitmap(box.Width, box.Height))
                    {
                        // DrawToBitmap renders the box as it is now painted.
                        box.DrawToBitmap(bmp, new Rectangle(0, 0, box.Width, box.Height));
                        for (int x = 0; x < bmp.Width; x++)
                            for (int y = 0; y < bmp.Height; y++)
                                if (bmp.GetPixel(x, y).G > 100 && bmp.GetPixel(x, y).R < 50) greenPixels++;
                    }
                    // About 2.2 s recorded in all, which falls inside the 1.8–3.0 s checked on the
                    // uploaded WAV.
                    Ui.Pump(1000);
                    Ui.Call(form, "btnStopRecord_Click_1");
                    Until(() => Ui.Field<ButtonX>(form, "BtnPlayRecord").Enabled, 10000);
                    // The encoded take is written to the working directory; over 1000 bytes means
                    // lame produced real output.
                    Assert.True(new FileInfo(Path.Combine(Environment.CurrentDirectory, "recordvoice.mp3")).Length > 1000);

                    // play back through WaveOutEvent until it has finished by itself
                    Ui.Call(form, "BtnPlayRecord_Click");
                    // The form keeps the player in waveOut during playback and sets it back to
                    // null afterwards.
                    var player = Ui.Field<IWavePlayer>(form, "waveOut");
                    Assert.NotNull(player);
                    Ui.Pump(300);
                    Assert.Equal(PlaybackState.Playing, player.PlaybackState);
                    // Waiting for waveOut to go null, with no stop pressed, shows that playback
                    // ended by itself within 8 s.
                    Until(() => Ui.Field<IWavePlayer>(form, "waveOut") == null, 8000);

                    Ui.Call(form, "BtnSaveMP3_Click");
                    // Any message containing 错误 would show that a save step failed.
                    Assert.DoesNotContain(dialogs.Messages, m => m.Contains("错误"));
                }
                // the machine's score is not a teacher's grade
                string audioId = BackEnd.Scalar("select max(AudioID) from UserAudio where UserID=" + Accounts.Id(student));
                Frmmain main = Accounts.OpenMain(student);
                Tab(main, 3);
                // Tries each grading filter in turn and records which ones list the take; only
                // 自动评分 should.
                foreach (string choice in new[] { "未批改", "自动评分", "优秀/良好", "待提高" })
                    if (Filtered(main, false, choice, audioId) != null) listed.Add(choice);
                Close(main);
            });
            Assert.Equal(new[] { "自动评分" }, listed);
            Assert.True(greenPixels > 20, "no waveform drawn");
            // Single also proves the save wrote exactly one row for this student.
            DataRow row = BackEnd.Query("select * from UserAudio where UserID=" + Accounts.Id(student)).Rows.Cast<DataRow>().Single();
            Assert.Equal("1", row["McID"].ToString());
            Assert.Equal("1", row["SignFlag"].ToString());
            // both files are on the server; the WAV holds the tone the microphone was fed
            string mp3 = Path.Combine(BackEnd.DataDir, row["Mp3Path"].ToString().Replace("../", ""));
            string up = Path.Combine(BackEnd.DataDir, row["WavPath"].ToString().Replace("../", ""));
            Assert.True(new FileInfo(mp3).Length > 1000);
            using (var r = new WaveFileReader(up))
            {
                Assert.InRange(r.TotalTime.TotalSeconds, 1.8, 3.0);
                var buf = new float[44100];
                // The position is in bytes: 44100 bytes of 16-bit mono audio at 44.1 kHz are 22050
                // samples, which is 0.5 s, inside the fed tone.
                r.Position = 44100; // 0.5 s in
                // Reads 4410 samples, or 0.1 s; the larger buffer is only partly filled.
                int got = r.ToSampleProvider().Read(buf, 0, 4410);
                Assert.True(buf.Take(got).Max() > 0.4, "the take is not the fed WAV");
            }
            string[] cols = { "overall_score", "pitch_score", "tempo_score", "timbre_score", "expression_score" };
            // The window shows each column with 分 appended, in the order overall, pitch, tempo,
            // timbre, expression.
            Assert.Equal(cols.Select(c => row[c].ToString() + "分"), scores);
            // A nonzero overall score shows that an evaluation took place.
            Assert.True(int.Parse(row["overall_score"].ToString()) > 0);
            Assert.Equal("【视唱】视唱一：C大调四小节", title);
        }

        [Fact]
        public void StudentViewsOwnRecording()
        {
            string student = Accounts.New("s");
            // A take of item 1, which the first test shows to be 视唱一.
            string id = NewRecording(student, 1);
            // Fills the scores, a teacher's grade and a feedback, so every label of the detail
            // window has something to show.
            BackEnd.Execute("update UserAudio set overall_score=81, pitch_score=85, tempo_score=78, timbre_score=82, expression_score=80, SignFlag=2, SignName='teacher1',"
                + " SignLevel='良好', SignContent='节奏稍快', SignTime=GETDATE(), FBackFlag=1, FBackName='teacher1', FBackContent='注意附点', FBackTime=GETDATE() where AudioID=" + id);
            var seen = new List<string>();
            bool playing = false, canMark = true;
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(student);
                Tab(main, 3);
                // The grade column of the student list already shows the teacher's grade.
                Assert.Equal("良好", Select(Ui.Field<ListViewEx>(main, "listViewEx6"), 9, id));
                using (new Dialogs(f =>
                {
                    // seen[0] to seen[5] hold title, score line, grade, marker line, comment and
                    // feedback, in that order.
                    foreach (string n in new[] { "LBTitle", "LBScore", "LBLevel", "LBSign", "textBoxX1", "textBoxX2" }) seen.Add(Ui.Field<Control>(f, n).Text);
                    // A student must get neither a visible save button nor an editable comment
                    // box.
                    canMark = Ui.Field<ButtonX>(f, "BtnSave").Visible || !Ui.Field<TextBoxX>(f, "textBoxX1").ReadOnly;
                    Ui.Call(f, "BtnPlay_Click");
                    Ui.Pump(1500);
                    // After 1.5 s the window's VLC player must still be playing the take.
                    playing = Ui.Field<VlcPlayer>(f, "vlc_player_").IsPlaying();
                    f.Close();
                }))
                {
                    // Double-clicking opens the detail window of the selected row, which the
                    // callback above handles.
                    Ui.Call(main, "listViewEx6_DoubleClick");
                }
                Close(main);
            });
            Assert.Equal("【视唱】视唱一：C大调四小节", seen[0]);
            Assert.Equal("综合得分：81　音准：85　节奏：78　音色：82　表现力：80", seen[1]);
            Assert.Equal("良好", seen[2]);
            Assert.Contains("批改老师：teacher1", seen[3]);
            Assert.Equal(new[] { "节奏稍快", "注意附点" }, seen.Skip(4));
            Assert.True(playing, "the recording is not played");
            Assert.False(canMark);
        }

        [Fact]
        public void TeacherMarksAndStudentSeesItThroughFilters()
        {
            string student;
            // The student belongs to the teacher's class, so the teacher's marking list can show
            // the student's takes.
            string teacher = Accounts.NewClass(out student);
            // Item 3; the filter checks below show it counted as 模唱.
            string id = NewRecording(student, 3);
            string shownAfter = null;
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(teacher);
                Tab(main, 5);
                var list = Ui.Field<ListViewEx>(main, "listViewEx5");
                // Index 1 is 未批改, set directly instead of through Filtered.
                Ui.Field<ComboBoxEx>(main, "comboBoxEx6").SelectedIndex = 1; // 未批改
                Ui.Call(main, "buttonX4_Click");
                // Listed with an empty grade column: unmarked.
                Assert.Equal("", Select(list, 10, id));
                using (new Dialogs(f =>
                {
                    // Index 0 of the grade box in the detail window is 优秀.
                    Ui.Field<ComboBoxEx>(f, "comboBoxEx1").SelectedIndex = 0; // 优秀
                    Ui.Field<TextBoxX>(f, "textBoxX1").Text = "音准偏低";
                    Ui.Field<TextBoxX>(f, "textBoxX2").Text = "请多练习";
                    Ui.Call(f, "BtnSave_Click");
                }))
                {
                    // The callback runs after the double-click handler has shown the window, so
                    // its save happens inside this call.
                    Ui.Call(main, "listViewEx5_DoubleClick");
                }
                // the list is refreshed with the same filter: the marked recording has left it
                Assert.Null(Select(list, 10, id));
                // Marked takes leave 自动评分 as well as 未批改.
                Assert.Null(Filtered(main, true, "自动评分", id));
                shownAfter = Filtered(main, true, "优秀/良好", id);
                Close(main);
            });
            Assert.Equal("优秀", shownAfter);
            DataRow r = BackEnd.Query("select * from UserAudio where AudioID=" + id).Rows[0];
            // Saving wrote both the grade and the feedback, each under the teacher's login.
            Assert.Equal(new[] { "2", teacher, "优秀", "音准偏低", "1", teacher, "请多练习" },
                new[] { "SignFlag", "SignName", "SignLevel", "SignContent", "FBackFlag", "FBackName", "FBackContent" }.Select(c => r[c].ToString()));
            // Both times were filled in by the save.
            Assert.NotEqual("", r["SignTime"].ToString());
            Assert.NotEqual("", r["FBackTime"].ToString());

            var listed = new Dictionary<string, string>();
            Ui.Run(() =>
            {
                Frmmain main = Accounts.OpenMain(student);
                Tab(main, 3);
                var list = Ui.Field<ListViewEx>(main, "listViewEx6");
                // Each triple holds indices for the grading, feedback and kind boxes; {3,2,1}
                // means 优秀/良好, 已反馈, 模唱 and should list the take.
                foreach (var f in new[] { new[] { 3, 2, 1 }, new[] { 1, 0, 0 }, new[] { 0, 1, 0 }, new[] { 0, 0, 2 } })
                {
                    Ui.Field<ComboBoxEx>(main, "comboBoxEx1").SelectedIndex = f[0]; // 全部, 未批改, 自动评分, 优秀/良好, 待提高
                    Ui.Field<ComboBoxEx>(main, "comboBoxEx2").SelectedIndex = f[1]; // 全部/未反馈/已反馈
                    Ui.Field<ComboBoxEx>(main, "comboBoxEx3").SelectedIndex = f[2]; // 全部/模唱/视唱
                    Ui.Call(main, "buttonX1_Click");
                    // Keyed by the joined indices, for example "321"; null when the take is not
                    // listed.
                    listed[string.Join("", f)] = Select(list, 9, id);
                }
                Close(main);
            });
            Assert.Equal("优秀", listed["321"]);
            // 未批改, 未反馈 and 视唱 each exclude the marked, answered 模唱 take.
            Assert.Null(listed["100"]);
            Assert.Null(listed["010"]);
            Assert.Null(listed["002"]);
        }

        [Theory]
        [InlineData("BtnNext_Click")]
        [InlineData("BtnRedo_Click")]
        [InlineData("BtnPre_Click")]
        public void NavigationIsRefusedWhileRecording(string button)
        {
            string student = Accounts.New("s");
            string message = null;
            Ui.Run(() =>
            {
                var form = OpenSinging(student, 1, ToneWav(1));
                using (form)
                using (var dialogs = new Dialogs())
                {
                    // Previous is offered from the second item on
                    if (button == "BtnPre_Click") Ui.Call(form, "BtnNext_Click");
                    // The current item number, which a refused click must leave unchanged.
                    int at = Ui.Field<int>(form, "CerQuestionNO");
                    Ui.Call(form, "btnRecord_Click");
                    // The recording is running when the navigation button is pressed.
                    Ui.Pump(300);
                    Ui.Call(form, button);
                    message = dialogs.Last;
                    Assert.Equal(at, Ui.Field<int>(form, "CerQuestionNO"));
                    Assert.True(Ui.Field<bool>(form, "isRecording"));
                    // The take is ended before the form is disposed.
                    Ui.Call(form, "btnStopRecord_Click_1");
                    Until(() => Ui.Field<ButtonX>(form, "BtnPlayRecord").Enabled, 10000);
                }
            });
            Assert.Equal("系统正在录音，请录音完成后再重新开始！", message);
        }

        [Fact]
        public void ItemWithoutReferenceIsSavedWithoutEvaluation()
        {
            string student = Accounts.New("s");
            var opened = new List<Form>();
            string message = null;
            Ui.Run(() =>
            {
                var form = OpenSinging(student, 2, ToneWav(1));
                using (form)
                using (var dialogs = new Dialogs(f => { opened.Add(f); f.Close(); }))
                {
                    // mode 2 (模唱) lists the MCSCFlag 1 items; the second has no Wavurl
                    Assert.StartsWith("1,模唱一", Ui.Field<ComboBoxEx>(form, "comboBoxEx1").Items[0].ToString());
                    // The first 模唱 item has RecordFlag set.
                    Assert.True(Ui.Field<bool>(form, "RecordFlag"));
                    Ui.Call(form, "BtnNext_Click");
                    // Next goes from the first item to the one titled (4).
                    Assert.Contains("(4)", Ui.Field<LabelX>(form, "LBTitle").Text);
                    // item 4 has no RecordFlag: its time-out leaves the microphone on
                    Assert.False(Ui.Field<bool>(form, "RecordFlag"));
                    Assert.Equal("保存录音", Ui.Field<ButtonX>(form, "BtnSaveMP3").Text);
                    Record(form, 800);
                    // With no reference to evaluate against, saving only stores the take.
                    Ui.Call(form, "BtnSaveMP3_Click");
                    message = dialogs.Last;
                }
            });
            Assert.Equal("录音保存成功！", message);
            Assert.Empty(opened);
            DataRow r = BackEnd.Query("select * from UserAudio where UserID=" + Accounts.Id(student)).Rows.Cast<DataRow>().Single();
            Assert.Equal("4", r["McID"].ToString());
            Assert.StartsWith("../upfile/audio/", r["Mp3Path"].ToString());
            // No score was written: a DBNull prints as "".
            Assert.Equal("", r["overall_score"].ToString());
            Assert.Equal("0", r["SignFlag"].ToString());
        }

        [Fact]
        public void FailedUploadIsNotSaved()
        {
            string student = Accounts.New("s");
            // Kept so that the finally below restores it even when the click throws, and later
            // tests reach the server again.
            string server = Pubvaraint.ServerHttp;
            var messages = new List<string>();
            Ui.Run(() =>
            {
                var form = OpenSinging(student, 2, ToneWav(1));
                using (form)
                using (var dialogs = new Dialogs())
                {
                    Record(form, 800);
                    // the web server cannot be reached for the uploads
                    Pubvaraint.ServerHttp = "http://127.0.0.1:9";
                    try { Ui.Call(form, "BtnSaveMP3_Click"); }
                    finally { Pubvaraint.ServerHttp = server; }
                    messages.AddRange(dialogs.Messages);
                }
            });
            // The upload error comes first and the overall failure last.
            Assert.StartsWith("上传数据错误", messages[0]);
            Assert.Equal("录音保存失败！", messages.Last());
            // A failed upload leaves no UserAudio row behind.
            Assert.Equal("0", BackEnd.Scalar("select count(*) from UserAudio where UserID=" + Accounts.Id(student)));
        }

        [Fact]
        public void ReplayAndCloseReleaseTheAudio()
        {
            // The take's WAV in the working directory, the same folder as recordvoice.mp3.
            string wav = Path.Combine(Environment.CurrentDirectory, "recordvoice.wav");
            Ui.Run(() =>
            {
                var form = OpenSinging(Accounts.New("s"), 2, ToneWav(1));
                using (form)
                using (new Dialogs())
                {
                    Record(form, 800);
                    // play is clicked again before the first playback has ended
                    Ui.Call(form, "BtnPlayRecord_Click");
                    Ui.Pump(200);
                    // Play again 200 ms into the first playback.
                    Ui.Call(form, "BtnPlayRecord_Click");
                    // Both clicks must end with waveOut null again, within 8 s.
                    Until(() => Ui.Field<IWavePlayer>(form, "waveOut") == null, 8000);
                    Ui.Pump(500);
                    // a second take opens the WAV only if no player still holds it; the window is closed during it
                    Ui.Call(form, "btnRecord_Click");
                    Ui.Pump(500);
                    // Closed while recording, without pressing stop.
                    form.Close();
                    Ui.Pump(500);
                }
            });
            // the writer has finished the WAV and the microphone no longer feeds it
            long length = new FileInfo(wav).Length;
            // The header is complete enough to give a length above zero.
            using (var r = new WaveFileReader(wav)) Assert.True(r.TotalTime > TimeSpan.Zero);
            Thread.Sleep(300);
            // Unchanged after 300 ms: nothing is still writing to the file.
            Assert.Equal(length, new FileInfo(wav).Length);
        }

        [Fact]
        public void MarkingWithoutGradeIsRefused()
        {
            string student;
            string teacher = Accounts.NewClass(out student);
            string id = NewRecording(student, 3);
            string message = null;
            Ui.Run(() =>
            {
                // Set directly, with no login; FrmAudio is opened by itself.
                Pubvaraint.UserName = teacher;
                // Opened straight from the take's id instead of through the marking list.
                var form = new FrmAudio(int.Parse(id), 2);
                form.Show();
                using (form)
                using (var dialogs = new Dialogs())
                {
                    // Feedback only, no grade chosen.
                    Ui.Field<TextBoxX>(form, "textBoxX2").Text = "请多练习";
                    Ui.Call(form, "BtnSave_Click");
                    message = dialogs.Last;
                }
            });
            Assert.Equal("请选择评定等级！", message);
            DataRow r = BackEnd.Query("select SignFlag, FBackName from UserAudio where AudioID=" + id).Rows[0];
            // Refused before any write: the row has neither a grade flag nor a feedback name.
            Assert.Equal("0", r["SignFlag"].ToString());
            Assert.Equal("", r["FBackName"].ToString());
        }
    }
}
