/*
 * Checks the file selection window, both opened from the main window's Select button and shown on
 * its own. OK with both files starts playback, cancelling chooses nothing, an empty box keeps the
 * window open, and a cancelled file dialog leaves the box unchanged.
 */
using System.IO;
using System.Windows.Forms;
using clsFile;
using SubtitlePlyer;
using Xunit;

namespace SubtitlePlayer.Tests
{
    public class Form2Tests
    {
        [Fact]
        public void SelectOkPlaysTheChosenFiles()
        {
            string dir = Ui.NewFolder();
            string video = Path.Combine(dir, "movie.mp4");
            File.WriteAllText(video, "");
            string srt = Ui.WriteSrt(dir);
            using (var f = Ui.Start())
            {
                // The select window is answered by filling both boxes and pressing OK, as a user
                // would after browsing.
                var shown = Ui.Click(f, "cmdSelect", select =>
                {
                    Ui.Get<TextBox>(select, "txtVideoFile").Text = video;
                    Ui.Get<TextBox>(select, "txtSubTitleFile").Text = srt;
                    Ui.Get<Button>(select, "cmdOK").PerformClick();
                });
                Assert.Equal(new[] { "Select" }, shown);
                Assert.Equal(cFile.FullPathToFile(video), Ui.Get<Label>(f, "lbVideoTitle").Text);
                // pVideoPath must equal dir, the folder that holds movie.mp4.
                Assert.Equal(dir, cSubtitlePlayer.pVideoPath);
                // Pause and Stop enabled, together with loaded cues, show that OK went straight on
                // to playback.
                Assert.True(Ui.Get<Button>(f, "cmdPause").Enabled && Ui.Get<Button>(f, "cmdStop").Enabled);
                Assert.StartsWith(" First cue\r\n", Ui.Get<TextBox>(f, "txtSubTitle").Text);
            }
        }

        [Fact]
        public void SelectCancelChoosesNothing()
        {
            Ui.NewFolder();
            using (var f = Ui.Start())
            {
                // With no answer given, Ui closes the select window, which leaves the 0 set on
                // load.
                Ui.Click(f, "cmdSelect");
                Assert.Equal(0, cSubtitlePlayer.pVideoSelectSts);
                Assert.True(Ui.Get<Button>(f, "cmdSelect").Enabled);
                Assert.False(Ui.Get<Button>(f, "cmdPlay").Enabled);
            }
        }

        [Fact]
        public void OkWithAnEmptyBoxShowsAnErrorAndStaysOpen()
        {
            string dir = Ui.NewFolder();
            using (var select = new Form2())
            {
                // Show, not ShowDialog, so the error box is the only modal window.
                select.Show();
                Ui.Get<TextBox>(select, "txtVideoFile").Text = Path.Combine(dir, "movie.mp4");
                var shown = Ui.Click(select, "cmdOK");
                Assert.Equal(new[] { "ファイルが選択されていません。" }, shown);
                Assert.NotEqual(1, cSubtitlePlayer.pVideoSelectSts);
                // Still visible, because the early return skipped Close.
                Assert.True(select.Visible);
            }
        }

        [Fact]
        public void CancelledFileDialogLeavesTheBoxAsItWas()
        {
            string dir = Ui.NewFolder();
            using (var select = new Form2())
            {
                select.Show();
                Ui.Get<TextBox>(select, "txtVideoFile").Text = Path.Combine(dir, "movie.mp4");
                // The file dialog is the one modal window; Ui closes it unanswered, so the box
                // keeps its text.
                var shown = Ui.Click(select, "cmdVideoFile");
                Assert.Single(shown);
                Assert.Equal(Path.Combine(dir, "movie.mp4"), Ui.Get<TextBox>(select, "txtVideoFile").Text);
            }
        }
    }
}
