/*
 * Drives MainForm through its private controls and handlers against the local site server,
 * starting on the first site. The tests cover search, choosing a book and episode, playback,
 * player controls, switching sites, moving on at an episode's end, the tray icon, the quit prompt
 * and the download window. xUnit builds a new instance per test, so each test gets a fresh, shown
 * form, and Dispose frees it along with its download form. Play waits until the player reports
 * playing, then runs the state timer's handler once so the labels reflect it.
 */
using System;
using System.Linq;
using Thread = System.Threading.Thread;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;

namespace PlayInternetAudiobook.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly MainForm form;
        readonly ListBox result, playList;
        readonly AxWindowsMediaPlayer wmp;

        public MainFormTests()
        {
            Site.Start(0);
            form = new MainForm();
            form.Show();
            result = Ui.Get<ListBox>(form, "lstResult");
            playList = Ui.Get<ListBox>(form, "lstPlayList");
            wmp = Ui.Get<AxWindowsMediaPlayer>(form, "wmp");
        }

        public void Dispose()
        {
            Ui.Get<DownForm>(form, "downForm").Dispose();
            form.Dispose();
        }

        void Search(string keyword)
        {
            Ui.Get<TextBox>(form, "txtSearch").Text = keyword;
            Ui.Call(form, "btnSearch_Click");
        }

        // Searches, picks the first book and its episode, and waits until it plays.
        void Play(int episode)
        {
            Search("三国");
            // Index 0 of both lists is a blank entry, so index 1 is the first book and episode n
            // sits at index n.
            result.SelectedIndex = 1;
            playList.SelectedIndex = episode;
            Ui.WaitFor(() => wmp.playState == WMPPlayState.wmppsPlaying);
            Ui.Call(form, "timerCheckPlayState_Tick");
        }

        [Fact]
        public void StartListsBothSitesWithTheConfiguredOneSelected()
        {
            ComboBox sites = Ui.Get<ComboBox>(form, "cboSearch");
            Assert.Equal(SoftConfig.tswName, sites.Items.Cast<string>());
            Assert.Equal(SoftConfig.index, sites.SelectedIndex);
        }

        [Fact]
        public void SearchBookAndEpisodePlaysIt()
        {
            Search("三国");
            // Only titles containing the keyword are listed, after the leading blank entry.
            Assert.Equal(new[] { " ", "三国演义", "三国志平话" }, Ui.Texts(result));
            result.SelectedIndex = 1;
            Assert.Equal(new[] { " ", "第1集", "第2集", "第3集", "第4集", "第5集" }, Ui.Texts(playList));

            playList.SelectedIndex = 1;
            Ui.WaitFor(() => wmp.playState == WMPPlayState.wmppsPlaying);
            Ui.Call(form, "timerCheckPlayState_Tick");
            Assert.Equal("三国演义 第1集", Ui.Get<Label>(form, "lblPlayNow").Text);
            Assert.Equal("状态：播放", Ui.Get<Label>(form, "lblState").Text);
            // The total time comes from the player's duration for the fetched MP3.
            Assert.Equal("00:20", Ui.Get<Label>(form, "lblPositionAll").Text);
            // The player has fetched the whole file before it plays, so the bar reads 100.
            Assert.Equal(100, Ui.Get<ProgressBar>(form, "pbDown").Value);
        }

        [Fact]
        public void ChangingSiteClearsTheListsAndSearchesThere()
        {
            Play(1);
            // Changing the site empties both lists down to their blank entry.
            Ui.Get<ComboBox>(form, "cboSearch").SelectedIndex = 1;
            Assert.Equal(new[] { " " }, Ui.Texts(result));
            Assert.Equal(new[] { " " }, Ui.Texts(playList));

            Search("三国");
            result.SelectedIndex = 1;
            // A new search now links the book to the second site's page format.
            Assert.Equal("http://www.ysts8.com/Yshtml/Ys1.html", result.SelectedValue);
        }

        [Fact]
        public void PlayerControlsDoAsAsked()
        {
            Play(2);
            // The same button toggles: the first click pauses a playing episode, and the second,
            // after a timer tick, resumes it.
            Ui.Call(form, "btnPlay_Click");
            Assert.Equal(WMPPlayState.wmppsPaused, wmp.playState);
            Ui.Call(form, "timerCheckPlayState_Tick");
            Ui.Call(form, "btnPlay_Click");
            Assert.Equal(WMPPlayState.wmppsPlaying, wmp.playState);

            TrackBar progress = Ui.Get<TrackBar>(form, "tbProgress"), volume = Ui.Get<TrackBar>(form, "tbVolume");
            // Setting 15 and running the scroll handler seeks to 15 seconds; the range allows for
            // the clock running before the check.
            progress.Value = 15;
            Ui.Call(form, "tbProgress_Scroll");
            Assert.InRange(wmp.Ctlcontrols.currentPosition, 15, 16);
            // The volume reaches the player through the state timer's handler.
            volume.Value = 40;
            Ui.Call(form, "timerCheckPlayState_Tick");
            Assert.Equal(40, wmp.settings.volume);

            Ui.Call(form, "btnStop_Click");
            Assert.Equal(WMPPlayState.wmppsStopped, wmp.playState);
            Assert.Equal(0, wmp.Ctlcontrols.currentPosition);

            // Next moves from episode 2 to 3 and loads its MP3 for playing. Two Pre clicks return
            // to 1, and a third stays at 1 rather than reaching the blank entry.
            Ui.Call(form, "btnNext_Click");
            Assert.Equal(3, playList.SelectedIndex);
            Assert.EndsWith("/mp3/1_3.mp3?play", wmp.URL);
            Ui.Call(form, "btnPre_Click");
            Ui.Call(form, "btnPre_Click");
            Assert.Equal(1, playList.SelectedIndex);
            Ui.Call(form, "btnPre_Click");
            Assert.Equal(1, playList.SelectedIndex);
        }

        [Fact]
        public void NextEpisodeStartsAtTheEndOfOne()
        {
            Play(1);
            // Half a second before the end, one tick hands over to the next episode, which then
            // starts playing.
            wmp.Ctlcontrols.currentPosition = wmp.currentMedia.duration - 0.5;
            Ui.Call(form, "timerCheckPlayState_Tick");
            Assert.Equal(2, playList.SelectedIndex);
            Ui.WaitFor(() => wmp.playState == WMPPlayState.wmppsPlaying);
            Assert.EndsWith("/mp3/1_2.mp3?play", wmp.URL);
        }

        // Minimising needs a window manager, which xvfb-run has not, so the test starts from the
        // window hidden to the tray.
        [Fact]
        public void DoubleClickOnTheTrayIconBringsTheWindowBack()
        {
            form.Hide();
            Ui.Call(form, "notifyIcon_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }

        // Yes ends the message loop of its thread, so each answer is given on a thread of its own.
        [Theory]
        [InlineData(DialogResult.No, true)]
        [InlineData(DialogResult.Yes, false)]
        public void ClosingAsksWhetherToQuit(DialogResult answer, bool stillOpen)
        {
            string caption = null;
            bool visible = false;
            Thread thread = new Thread(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                // Closing shows a modal prompt, so a timer on the same thread polls every 100 ms
                // for a modal form, records its caption and answers it.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box == null) return;
                    timer.Stop();
                    caption = box.Text;
                    box.DialogResult = answer;
                };
                timer.Start();
                main.Close();
                // Close returns once the prompt is answered; No leaves the window shown, and Yes
                // closes it.
                visible = main.Visible;
            });
            thread.Start();
            // The wait is capped at 30 seconds, so a prompt that never appears fails the test
            // instead of hanging it.
            Assert.True(thread.Join(30000));
            Assert.Equal("提示", caption);
            Assert.Equal(stillOpen, visible);
        }

        [Fact]
        public void ShowDownListsTheBooksEpisodesBesideTheMainWindow()
        {
            Search("三国");
            result.SelectedIndex = 1;
            Ui.Call(form, "btnShowDown_Click");
            DownForm down = Ui.Get<DownForm>(form, "downForm");
            Assert.True(down.Visible);
            // The download window's left edge sits at the main window's right edge, and it lists
            // the same entries as the play list.
            Assert.Equal(form.Location.X + form.Width, down.Location.X);
            Assert.Equal(Ui.Texts(playList), Ui.Texts(Ui.Get<ListBox>(down, "lstDownList")));
        }
    }
}
