/*
 * Drives the main window through Ui: start-up settings from config.ini, the font size list, and
 * playback with Play, Pause, Stop and About. Each test works in a fresh folder. The playback tests
 * use a four-cue subtitle file whose cues begin at 0, 2, 4 and 6 seconds, then wait on the shown
 * play time to check which cue is highlighted.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SubtitlePlyer;
using Xunit;

namespace SubtitlePlayer.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// The subtitle box as the program fills it: one line per cue, each starting with a space,
        /// a cue's text lines joined by a space, and every line ending in CRLF.
        /// </summary>
        const string Shown = " First cue\r\n Second cue its next line\r\n Third cue\r\n Fourth cue\r\n";

        static string Selected(Form f)
        {
            // Trim drops the leading space that each line carries.
            return Ui.Get<TextBox>(f, "txtSubTitle").SelectedText.Trim();
        }

        static bool At(Form f, string time)
        {
            // Waits up to PumpUntil's default of 6000 ms for the position text, in mm:ss, to read
            // time.
            return Ui.PumpUntil(() => Ui.Get<TextBox>(f, "txtPlayTime").Text == time);
        }

        static bool[] Enabled(Form f, params string[] buttons)
        {
            return buttons.Select(b => Ui.Get<Button>(f, b).Enabled).ToArray();
        }

        [Fact]
        public void FontSizeListSetsTheSubtitleFont()
        {
            Ui.NewFolder();
            using (var f = Ui.Start())
            {
                var sizes = Ui.Get<ComboBox>(f, "cmbFontSize");
                var box = Ui.Get<TextBox>(f, "txtSubTitle");
                // Nine sizes from 12 to 28 in steps of 2, so index 6 is 12 + 2 * 6 = 24.
                Assert.Equal(new[] { "12", "14", "16", "18", "20", "22", "24", "26", "28" }, sizes.Items.Cast<string>());
                Assert.Equal("16", sizes.SelectedItem);
                Assert.Equal(16f, box.Font.SizeInPoints);
                sizes.SelectedIndex = 6;
                Assert.Equal(24f, box.Font.SizeInPoints);
            }
        }

        /// <summary>
        /// A non-numeric Interval falls back to 500 ms, as does a missing file, which also leaves
        /// the window at 0, 0. Only Select and End are usable before a video is chosen.
        /// </summary>
        [Theory]
        [InlineData("Interval=250\ntop=40\nleft=60\n", 250, 40, 60)]
        [InlineData("Interval=abc\ntop=40\nleft=60\n", 500, 40, 60)]
        [InlineData(null, 500, 0, 0)]
        public void StartTakesIntervalAndPositionFromConfigIni(string config, int interval, int top, int left)
        {
            string dir = Ui.NewFolder();
            if (config != null)
            {
                File.WriteAllText(Path.Combine(dir, "config.ini"), "[config]\n" + config);
            }
            using (var f = Ui.Start())
            {
                Assert.Equal(interval, Ui.Get<Timer>(f, "timer1").Interval);
                Assert.Equal(top, f.Top);
                Assert.Equal(left, f.Left);
                Assert.Equal(new[] { true, false, false, false, true }, Enabled(f, "cmdSelect", "cmdPlay", "cmdPause", "cmdStop", "cmdEnd"));
            }
        }

        [Fact]
        public void EndWritesTheMovedPositionBack()
        {
            string dir = Ui.NewFolder();
            File.WriteAllText(Path.Combine(dir, "config.ini"), "[config]\nInterval=250\ntop=40\nleft=60\n");
            var f = Ui.Start();
            // Location takes x then y, so left becomes 90 and top 120; the file keeps its key
            // order and LF line endings.
            f.Location = new System.Drawing.Point(90, 120);
            Ui.Click(f, "cmdEnd");
            // End disposes the window; the written file is read only after that.
            Assert.True(f.IsDisposed);
            Assert.Equal("[config]\nInterval=250\ntop=120\nleft=90\n", File.ReadAllText(Path.Combine(dir, "config.ini")));
        }

        [Fact]
        public void PlayShowsTheCuesAndFollowsThePosition()
        {
            string dir = Ui.NewFolder();
            Ui.WriteSrt(dir);
            using (var f = Ui.Start())
            {
                Ui.Play(f, dir);
                Assert.Equal(Shown, Ui.Get<TextBox>(f, "txtSubTitle").Text);
                // Play also puts the whole subtitle text on the clipboard.
                Assert.Equal(Shown, Clipboard.GetText());
                Assert.Equal(new[] { false, false, true, true }, Enabled(f, "cmdSelect", "cmdPlay", "cmdPause", "cmdStop"));
                Assert.Equal("First cue", Selected(f));
                // 3 s lies inside the second cue, which runs from 2.000 to 3.500 s.
                Assert.True(At(f, "00:03"));
                Assert.Equal("Second cue its next line", Selected(f));
            }
        }

        [Fact]
        public void RepeatedCueIsHighlightedOnItsOwnLine()
        {
            string dir = Ui.NewFolder();
            Ui.WriteSrt(dir, "Third cue");
            using (var f = Ui.Start())
            {
                Ui.Play(f, dir);
                var box = Ui.Get<TextBox>(f, "txtSubTitle");
                Assert.True(At(f, "00:04"));
                Assert.Equal(box.Text.LastIndexOf("Third cue"), box.SelectionStart);
            }
        }

        [Fact]
        public void PlayReadsAShiftJisSubtitleFile()
        {
            string dir = Ui.NewFolder();
            // Written in Shift_JIS with no byte-order mark, so the expected Japanese text appears
            // only when the reader decodes it as Shift_JIS.
            File.WriteAllText(Path.Combine(dir, "movie.srt"), "1\r\n00:00:00,000 --> 00:00:01,500\r\n最初の字幕\r\n",
                Encoding.GetEncoding("shift_jis"));
            using (var f = Ui.Start())
            {
                Ui.Play(f, dir);
                Assert.Equal(" 最初の字幕\r\n", Ui.Get<TextBox>(f, "txtSubTitle").Text);
            }
        }

        [Fact]
        public void PlayWithNoVideoShowsAnError()
        {
            Ui.NewFolder();
            using (var f = Ui.Start())
            {
                // Play is disabled until a video is chosen; enabled here to reach Play's own check.
                Ui.Get<Button>(f, "cmdPlay").Enabled = true;
                var shown = Ui.Click(f, "cmdPlay");
                // The same message as Form2's empty-box check; the timer staying off shows that
                // playback never began.
                Assert.Equal(new[] { "ファイルが選択されていません。" }, shown);
                Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
            }
        }

        [Fact]
        public void PlayWithAnUnreadableEndTimeShowsTheTimestampError()
        {
            string dir = Ui.NewFolder();
            // The end time "00:01" lacks hours and milliseconds, so it cannot be read as a
            // timestamp.
            File.WriteAllText(Path.Combine(dir, "movie.srt"), "1\n00:00:00,000 --> 00:01\nFirst cue\n");
            using (var f = Ui.Start())
            {
                Ui.Choose(f, dir);
                var shown = Ui.Click(f, "cmdPlay");
                Assert.StartsWith("字幕ファイルのタイムスタンプが認識できません。", shown.First());
                Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
                // The failed read leaves the subtitle box empty.
                Assert.Equal("", Ui.Get<TextBox>(f, "txtSubTitle").Text);
            }
        }

        [Fact]
        public void PauseHoldsThePositionAndRestartResumes()
        {
            string dir = Ui.NewFolder();
            Ui.WriteSrt(dir);
            using (var f = Ui.Start())
            {
                Ui.Play(f, dir);
                Assert.True(At(f, "00:02"));
                Ui.Click(f, "cmdPause");
                Assert.Equal("Restart", Ui.Get<Button>(f, "cmdPause").Text);
                // 1.5 s of message pumping while paused: neither the time nor the highlight may
                // move.
                Ui.Pump(1500);
                Assert.Equal("00:02", Ui.Get<TextBox>(f, "txtPlayTime").Text);
                Assert.Equal("Second cue its next line", Selected(f));
                Ui.Click(f, "cmdPause");
                Assert.Equal("Pause", Ui.Get<Button>(f, "cmdPause").Text);
                // Resuming continues from 00:02, so reaching 00:04 selects the third cue.
                Assert.True(At(f, "00:04"));
                Assert.Equal("Third cue", Selected(f));
            }
        }

        [Fact]
        public void StopThenPlayReadsTheSubtitlesAgain()
        {
            string dir = Ui.NewFolder();
            Ui.WriteSrt(dir);
            using (var f = Ui.Start())
            {
                Ui.Play(f, dir);
                Ui.Click(f, "cmdStop");
                Assert.Equal(new[] { true, true, false, true }, Enabled(f, "cmdSelect", "cmdPlay", "cmdPause", "cmdStop"));
                // Rewriting the file between Stop and Play checks that Play reads it again instead
                // of reusing the cues already loaded.
                Ui.WriteSrt(dir, "Changed cue");
                Ui.Click(f, "cmdPlay");
                Assert.Equal(Shown.Replace("First cue", "Changed cue"), Ui.Get<TextBox>(f, "txtSubTitle").Text);
                Assert.Equal("Changed cue", Selected(f));
            }
        }

        [Fact]
        public void AboutDuringPlaybackKeepsTheSubtitlesFollowing()
        {
            string dir = Ui.NewFolder();
            Ui.WriteSrt(dir);
            using (var f = Ui.Start())
            {
                Ui.Play(f, dir);
                // cmdHelp opens the modal About It window, which is closed by clicking its own OK;
                // playback must keep following the position afterwards.
                var shown = Ui.Click(f, "cmdHelp", about => Ui.Get<Button>(about, "cmdOK").PerformClick());
                Assert.Equal(new[] { "About It" }, shown);
                Assert.True(At(f, "00:02"));
                Assert.Equal("Second cue its next line", Selected(f));
            }
        }
    }
}
