/*
 * Downloads one episode of the second site's third book through DownForm into a new temporary
 * folder. The saved file must match the served MP3 byte for byte, and the progress bar must reach
 * 100. A second run, with a folder in the file's place, must report failure.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace PlayInternetAudiobook.Tests
{
    public class DownFormTests
    {
        [Fact]
        public void DownloadSavesTheMp3WholeUnderDownPath()
        {
            Site.Start(1);
            SoftConfig.downPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (DownForm form = new DownForm())
            {
                form.Show();
                form.FillFileList(Url2Html.GetDownList("http://www.ysts8.com/Yshtml/Ys3.html"));
                // Index 2 is the entry whose page is down_3_2.html, which the check below resolves
                // again.
                Ui.Get<ListBox>(form, "lstDownList").SelectedIndex = 2;
                Ui.Call(form, "btnDown_Click");
                Button down = Ui.Get<Button>(form, "btnDown");
                // The disabled button shows the download began; WaitFor pumps messages so the
                // timer ticks that re-enable it can run.
                Assert.False(down.Enabled);
                Ui.WaitFor(() => down.Enabled);

                string mp3Url = Url2Html.GetDownInfo("http://www.ysts8.com/down_3_2.html");
                byte[] served = new WebClient().DownloadData(mp3Url);
                string saved = Path.Combine(SoftConfig.downPath, Url2Html.GetDownFileName(mp3Url));
                Assert.Equal(served, File.ReadAllBytes(saved));
                Assert.Equal(100, Ui.Get<ProgressBar>(form, "pbDown").Value);

                // Again, where a folder now holds the file's name: the download fails, and says so.
                File.Delete(saved);
                Directory.CreateDirectory(saved);
                Ui.Call(form, "btnDown_Click");
                Ui.WaitFor(() => down.Enabled);
                Assert.StartsWith("下载失败", Ui.Get<Label>(form, "lblDownInfo").Text);
            }
        }
    }
}
