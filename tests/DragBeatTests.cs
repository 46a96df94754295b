/*
 * Drives the drag practice form and the beat tapping form through their private handlers and
 * fields, with the seeded student1 account as the current user. Expected values come from the
 * current question's row of the form's dsMain table, read through Row, so the assertions follow
 * the seed data. Drag tests feed mouse events to the PicSeg marker boxes and check where they end
 * up. Beat tests wait on CurrentPositionEx with WaitFor and TapAt, send key events, then check the
 * counters, the colours of the LNumber labels and the pixels of the waveform image. Beat forms are
 * closed and disposed in finally blocks, so a failing assertion still closes the window.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using VIP音基.MUSIC;
using Xunit;

namespace VIPyinji.Tests
{
    /// <summary>Bar-line and beat-order drag practice (FrmDrag, FrmSegParse) and beat tapping (FrmBeat).</summary>
    public class DragBeatTests
    {
        /// <summary>
        /// Every test calls this, directly or through OpenBeat, before it constructs a form, so the
        /// form is created while the seeded student is the current user.
        /// </summary>
        private static void AsStudent()
        {
            Pubvaraint.UserID = BackEnd.Scalar("select UserID from UserInfo where LoginID='student1'");
        }

        /// <summary>
        /// Re-checks done between Ui.Pump(20) calls until it returns true or ms milliseconds have
        /// passed on the stopwatch. It returns quietly on timeout and does not throw, so callers
        /// assert afterwards to turn a timeout into a failure.
        /// </summary>
        private static void WaitFor(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) Ui.Pump(20);
        }

        /// <summary>
        /// The markers are fields named PicSeg1 to PicSeg10, so i is 1-based; the tests only use 1
        /// to 10.
        /// </summary>
        private static PictureBox Seg(Form f, int i) { return Ui.Field<PictureBox>(f, "PicSeg" + i); }

        /// <summary>
        /// CerQuestionNO is 1-based, hence the no - 1: question 1 reads row 0 of the first table of
        /// dsMain.
        /// </summary>
        private static DataRow Row(Form f)
        {
            int no = Ui.Field<int>(f, "CerQuestionNO");
            return Ui.Field<DataSet>(f, "dsMain").Tables[0].Rows[no - 1];
        }

        [Fact]
        public void BarLineQuestionLoadsPlaysAndMarkersDrag()
        {
            Ui.Run(() =>
            {
                AsStudent();
                using (var f = new FrmDrag("小节线拖拽专项练习", 1))
                {
                    f.Show();
                    DataRow row = Row(f);
                    // Mode 1 passed to the constructor has to yield a bar-line question, whose
                    // SegQuesType is 1.
                    Assert.Equal("1", row["SegQuesType"].ToString());
                    Assert.NotNull(Ui.Field<PictureBox>(f, "imgQuestion").Image);
                    int n = int.Parse(row["SegNum"].ToString());
                    // SegNum says how many markers the question uses: exactly that many of the ten
                    // PicSeg boxes must be visible, and the n-th one must be among them.
                    Assert.Equal(n, Enumerable.Range(1, 10).Count(i => Seg(f, i).Visible));
                    Assert.True(Seg(f, n).Visible);
                    // The audio starts a second after loading and the countdown begins once it ends.
                    var vlc = Ui.Field<VlcPlayer>(f, "vlc_player_");
                    WaitFor(() => vlc.IsPlaying(), 5000);
                    Assert.True(vlc.IsPlaying());
                    // The 30 s bound leaves room for the whole clip; the next assertion checks
                    // that timer1 starts only after the player has stopped.
                    WaitFor(() => Ui.Field<Timer>(f, "timer1").Enabled, 30000);
                    Assert.False(vlc.IsPlaying());
                    Ui.Pump(2300);
                    // The test expects one decrement per second. After about 2.3 s two ticks have
                    // passed, and the 0.3 s margin stays short of a third. With AnserTime 60 the
                    // bar reads "58秒".
                    Assert.Equal((int.Parse(row["AnserTime"].ToString()) - 2) + "秒", Ui.Field<ProgressBarX>(f, "progressBarX1").Text);

                    PictureBox m = Seg(f, 1);
                    // Press at (5,20), then move to (45,10) with the left button held: an offset
                    // of (+40,-10). From the start point (35,385) this gives (75,375).
                    Ui.Call(f, "MyMouseDown", m, new MouseEventArgs(MouseButtons.Left, 1, 5, 20, 0));
                    Ui.Call(f, "MyMouseMove", m, new MouseEventArgs(MouseButtons.Left, 0, 45, 10, 0));
                    Assert.Equal(new Point(75, 375), m.Location);
                    // A move with no button pressed must not drag, so the marker stays at
                    // (75,375).
                    Ui.Call(f, "MyMouseMove", m, new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
                    Assert.Equal(new Point(75, 375), m.Location);

                    Ui.Call(f, "BtnRedo_Click");
                    // Redo puts the marker back at (35,385), the start point that the drag
                    // arithmetic above assumes.
                    Assert.Equal(new Point(35, 385), m.Location);
                    int count = Ui.Field<DataSet>(f, "dsMain").Tables[0].Rows.Count;
                    Ui.Call(f, "BtnNext_Click");
                    // Next advances the progress label to question 2 of the table's row count, and
                    // the title starts with the new question number.
                    Assert.Equal("当前进度：2/" + count, Ui.Field<LabelX>(f, "LBJD").Text);
                    Assert.StartsWith("2,(", Ui.Field<LabelX>(f, "LBTitle").Text);
                }
            });
        }

        [Fact]
        public void BeatOrderQuestionShowsOneMarkerPerPicture()
        {
            Ui.Run(() =>
            {
                AsStudent();
                using (var f = new FrmDrag("节拍排序拖拽专项练习", 2))
                {
                    f.Show();
                    DataRow row = Row(f);
                    // Mode 2 has to yield a beat-order question, whose SegQuesType is 2.
                    Assert.Equal("2", row["SegQuesType"].ToString());
                    for (int i = 1; i <= 5; i++)
                    {
                        // The first five markers each belong to a SegImg column: a marker is
                        // visible exactly when its column is non-empty.
                        bool has = row["SegImg" + i].ToString() != "";
                        Assert.Equal(has, Seg(f, i).Visible);
                    }
                    PictureBox m = Seg(f, 2);
                    // The image of marker 2 is only checked after a 500 ms wait.
                    Ui.Pump(500);
                    Assert.NotNull(m.Image);
                    Ui.Call(f, "MyMouseDown", m, new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
                    Ui.Call(f, "MyMouseMove", m, new MouseEventArgs(MouseButtons.Left, 0, 103, 3, 0));
                    // The drag offset is (+100,0), so Left 335 means marker 2 started at x 235.
                    // Only the horizontal position is checked.
                    Assert.Equal(335, m.Left);
                }
            });
        }

        [Fact]
        public void ExplanationButtonShowsAnswerImage()
        {
            Ui.Run(() =>
            {
                AsStudent();
                using (var f = new FrmDrag("小节线拖拽专项练习", 1))
                {
                    f.Show();
                    // The expected location joins ServerHttp and the row's SegRigtImg path with
                    // "//".
                    string expected = Pubvaraint.ServerHttp + "//" + Row(f)["SegRigtImg"];
                    Assert.True(Ui.Field<ButtonX>(f, "BTNJX").Visible);
                    Image shown = null;
                    string location = null;
                    // The callback runs on the dialog that BTNJX_Click opens. It waits 500 ms,
                    // records the picture box's ImageLocation and Image, and closes the dialog.
                    // The values are asserted only after the using block ends.
                    using (new Dialogs(d =>
                    {
                        var pic = Ui.Field<PictureBox>(d, "pictureBox1");
                        Ui.Pump(500);
                        location = pic.ImageLocation;
                        shown = pic.Image;
                        d.Close();
                    }))
                    {
                        Ui.Call(f, "BTNJX_Click");
                    }
                    Assert.Equal(expected, location);
                    Assert.NotNull(shown);
                }
            });
        }

        // ---- FrmBeat ----

        /// <summary>Opens the beat practice and moves with Next to the question of the given BeatID.</summary>
        private static FrmBeat OpenBeat(int beatId)
        {
            AsStudent();
            var f = new FrmBeat("敲击节拍题专项练习");
            f.Show();
            DataTable t = Ui.Field<DataSet>(f, "dsMain").Tables[0];
            // BeatID is compared as text. A missing ID gives -1, which fails the next assert.
            int index = t.Rows.Cast<DataRow>().ToList().FindIndex(r => r["BeatID"].ToString() == beatId.ToString());
            Assert.True(index >= 0);
            // Each Next press moves one row forward, so index presses land on the wanted row.
            // BeatID 3 at index 2 must give a title that starts with "3,(3)".
            for (int i = 0; i < index; i++) Ui.Call(f, "BtnNext_Click");
            Assert.StartsWith((index + 1) + ",(" + beatId + ")", Ui.Field<LabelX>(f, "LBTitle").Text);
            return f;
        }

        /// <summary>Presses and releases a key once the playback reaches the given second.</summary>
        private static void TapAt(FrmBeat f, float second, Keys key)
        {
            var mp = Ui.Field<clsMCI>(f, "mp");
            // The 30 s bound is wider than the latest target second in the seeded taps.
            WaitFor(() => mp.CurrentPositionEx >= second, 30000);
            // A tap that comes 0.4 s or more after its target fails here instead of being judged
            // at the wrong time.
            Assert.True(mp.CurrentPositionEx < second + 0.4f, "late tap " + mp.CurrentPositionEx);
            // KeyDown and KeyUp are both sent, because a held key only counts as one answer once
            // KeyUp arrives (see HeldArrowKeyAnswersOneRest).
            Ui.Call(f, "FrmBeat_KeyDown", f, new KeyEventArgs(key));
            Ui.Call(f, "FrmBeat_KeyUp", f, new KeyEventArgs(key));
        }

        /// <summary>
        /// Counts pixels of exactly colour c along the row at a quarter of the height. Comparing
        /// ToArgb ints avoids Color equality, which also compares names. An all-black row 400 px
        /// wide returns 400.
        /// </summary>
        private static int Count(Bitmap b, Color c)
        {
            int n = 0;
            for (int x = 0; x < b.Width; x++) if (b.GetPixel(x, b.Height / 4).ToArgb() == c.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void BeatQuestionPlaysDrawsWaveformCountsTapsAndCountsDown()
        {
            Ui.Run(() =>
            {
                FrmBeat f = OpenBeat(1);
                try
                {
                    var wave = Ui.Field<PictureBox>(f, "pictureBoxWaveform");
                    var bmp = (Bitmap)wave.Image;
                    // If fewer pixels than the width are black, something was drawn across that
                    // row.
                    Assert.True(Count(bmp, Color.Black) < bmp.Width, "no waveform");
                    // One time-axis control for each of question 1's eight beats, matching the 8
                    // in "2/8".
                    Assert.Equal(8, Ui.Field<PanelEx>(f, "panelTimeAxis").Controls.Count);
                    var mp = Ui.Field<clsMCI>(f, "mp");
                    // Past 1 s means playback is under way before any tap is timed.
                    WaitFor(() => mp.CurrentPositionEx > 1, 8000);
                    Assert.True(mp.CurrentPositionEx > 1);
                    TapAt(f, 12.5f, Keys.Space);   // beat 1 is at 14, window 0.5: early
                    TapAt(f, 14.55f, Keys.Space);  // beat 2 (15)
                    // The 12.5 s tap is 1.5 s from beat 1 and counts as wrong. The 14.55 s tap is
                    // judged on beat 2 at 15, within 0.5, and counts as right. That gives one
                    // right, one wrong and two of eight taps.
                    Assert.Equal("1", Ui.Field<LabelX>(f, "LBBeatRightCount").Text);
                    Assert.Equal("1", Ui.Field<LabelX>(f, "LBBeatErrorCount").Text);
                    Assert.Equal("2/8", Ui.Field<LabelX>(f, "LBBeatCount").Text);
                    Ui.Pump(600);   // hits reach the screen on the tick after the one that draws them
                    var shown = (Bitmap)wave.Image;
                    Assert.True(Count(shown, Color.Red) >= 2, "progress line or wrong hit missing");
                    Assert.True(Count(shown, Color.Blue) >= 1, "right hit missing");
                    // The answer countdown starts when the playback ends.
                    WaitFor(() => Ui.Field<Timer>(f, "timer1").Enabled, 20000);
                    Ui.Pump(1300);
                    // After about 1.3 s one tick has passed, so the bar reads AnserTime minus 1.
                    Assert.Equal((int.Parse(Row(f)["AnserTime"].ToString()) - 1) + "秒", Ui.Field<ProgressBarX>(f, "progressBarX1").Text);
                    // Redo resets the tap count and the error count for the same question.
                    Ui.Call(f, "BtnRedo_Click");
                    Assert.Equal("0/8", Ui.Field<LabelX>(f, "LBBeatCount").Text);
                    Assert.Equal("0", Ui.Field<LabelX>(f, "LBBeatErrorCount").Text);
                }
                finally
                {
                    f.Close();
                    f.Dispose();
                }
            });
        }

        /// <summary>The progress line is drawn on a new copy of the waveform every 10 ms: the copy shown before is released.</summary>
        [Fact]
        public void ProgressFramesAreReleased()
        {
            Ui.Run(() =>
            {
                FrmBeat f = OpenBeat(1);
                try
                {
                    var wave = Ui.Field<PictureBox>(f, "pictureBoxWaveform");
                    var mp = Ui.Field<clsMCI>(f, "mp");
                    WaitFor(() => mp.CurrentPositionEx > 1, 8000);
                    Image frame = wave.Image;
                    // The frame on screen is a drawn copy, never the stored waveformBitmap itself.
                    Assert.NotSame(Ui.Field<Bitmap>(f, "waveformBitmap"), frame);
                    WaitFor(() => wave.Image != frame, 1000);
                    Assert.NotSame(frame, wave.Image);
                    // Reading Width from a disposed GDI+ image throws ArgumentException, which is
                    // how the test detects that the old frame was released.
                    Assert.ThrowsAny<ArgumentException>(() => frame.Width);   // disposed
                }
                finally
                {
                    f.Close();
                    f.Dispose();
                }
            });
        }

        /// <summary>A held arrow key repeats its KeyDown until it is released: question 3 takes it as one rest answer.</summary>
        [Fact]
        public void HeldArrowKeyAnswersOneRest()
        {
            Ui.Run(() =>
            {
                FrmBeat f = OpenBeat(3);
                try
                {
                    var mp = Ui.Field<clsMCI>(f, "mp");
                    WaitFor(() => mp.CurrentPositionEx > 1, 8000);
                    // Three KeyDown calls before one KeyUp imitate keyboard auto-repeat. The
                    // result must be one answer ("1/6"), not three.
                    for (int i = 0; i < 3; i++) Ui.Call(f, "FrmBeat_KeyDown", f, new KeyEventArgs(Keys.Left));
                    Ui.Call(f, "FrmBeat_KeyUp", f, new KeyEventArgs(Keys.Left));
                    Assert.Equal("1/6", Ui.Field<LabelX>(f, "LBBeatCount").Text);
                    Assert.Equal("1", Ui.Field<LabelX>(f, "LBBeatErrorCount").Text);   // no rest near second 1
                }
                finally
                {
                    f.Close();
                    f.Dispose();
                }
            });
        }

        /// <summary>
        /// Seed questions: 1 even beats 14..21 s, window 0.5, the n-th tap judged on beat n only;
        /// 2 beats 14,15,16,16.5,17,18,19,20, window 0.25, any beat counts, the matched beat's label turns green,
        /// a miss colours nothing; 3 sounded 10,11,13,15 (space) and rests 12,14 (arrows), window 0.25,
        /// labels by tap order. Taps are aimed early: the position libvlc reports moves in steps.
        /// taps: "second key" pairs; labels: expected colour per label (G green, R red, - neither).
        /// </summary>
        [Theory]
        [InlineData(1, "13.55 S|13.6 S|15.55 S", 2, 1, "GRG-----")]
        [InlineData(2, "13.8 S|15.4 S|16.3 S", 2, 1, "G--G----")]
        [InlineData(3, "9.8 S|10.8 L|11.8 R|13.8 S|13.85 U", 3, 2, "GRGRG-")]
        public void BeatJudging(int beatId, string taps, int right, int wrong, string labels)
        {
            Ui.Run(() =>
            {
                FrmBeat f = OpenBeat(beatId);
                try
                {
                    foreach (string tap in taps.Split('|'))
                    {
                        string[] p = tap.Split(' ');
                        // S maps to Space, L to Left and R to Right; any other letter, such as U,
                        // maps to Up.
                        Keys key = p[1] == "S" ? Keys.Space : p[1] == "L" ? Keys.Left : p[1] == "R" ? Keys.Right : Keys.Up;
                        // The invariant culture makes "13.55" parse the same on machines that use
                        // a comma as the decimal separator.
                        TapAt(f, float.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture), key);
                    }
                    // Trace of the first row for question 1: 13.55 judged on beat 1 (14) is within
                    // 0.5, so it is right and label 1 turns green. 13.6 judged on beat 2 (15) is
                    // 1.4 off, so it is wrong and label 2 turns red. 15.55 judged on beat 3 (16)
                    // is within 0.5 and turns green. Result: 2 right, 1 wrong, "GRG-----".
                    Assert.Equal(right.ToString(), Ui.Field<LabelX>(f, "LBBeatRightCount").Text);
                    Assert.Equal(wrong.ToString(), Ui.Field<LabelX>(f, "LBBeatErrorCount").Text);
                    Label[] l = Ui.Field<Label[]>(f, "LNumber");
                    Assert.Equal(labels.Length, l.Length);
                    // Each label maps to G, R or -, so the whole colouring compares as one string.
                    Assert.Equal(labels, string.Concat(l.Select(x => x.ForeColor == Color.Green ? "G" : x.ForeColor == Color.Red ? "R" : "-")));
                }
                finally
                {
                    f.Close();
                    f.Dispose();
                }
            });
        }
    }
}
