// Stand-in for the Windows Media Player ActiveX control (AxWMPLib / WMPLib), which these machines
// lack. It holds only the members that MainForm uses: setting URL fetches the media with WebClient,
// its length comes from the bitrate in the first MPEG audio frame header, and a clock keeps the
// position while it plays. It makes no sound.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsTransitioning = 9
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        // MPEG-1 Layer III bitrates in kbit/s, by the header's bitrate index
        private static readonly int[] bitrates = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };

        private string url = "";
        private object download;                        // the media download now in progress
        private WMPLib.WMPPlayState state = WMPLib.WMPPlayState.wmppsUndefined;
        private double position;                        // seconds, as of the last start of the clock
        private readonly Stopwatch clock = new Stopwatch();
        private bool loaded;                            // the media is fetched and waits to play
        // Like the control, it starts playing through the message loop, so never in the middle of
        // the handler that set the URL.
        private readonly System.Windows.Forms.Timer opened = new System.Windows.Forms.Timer { Interval = 50 };

        public AxWindowsMediaPlayer()
        {
            settings = new Settings();
            Ctlcontrols = new PlayerControls(this);
            currentMedia = new Media();
            network = new Network();
            opened.Tick += (s, e) =>
            {
                lock (this)
                {
                    if (!loaded) return;
                    loaded = false;
                    opened.Stop();
                    state = WMPLib.WMPPlayState.wmppsPlaying;
                    clock.Start();
                }
            };
        }

        public AxHost.State OcxState { get; set; }
        public Settings settings { get; private set; }
        public PlayerControls Ctlcontrols { get; private set; }
        public Media currentMedia { get; private set; }
        public Network network { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        public string URL
        {
            get { return url; }
            set
            {
                lock (this)
                {
                    url = value;
                    clock.Reset();
                    position = 0;
                    currentMedia = new Media();
                    network.downloadProgress = 0;
                    state = WMPLib.WMPPlayState.wmppsTransitioning;
                    loaded = false;
                    opened.Start();
                    object download = this.download = new object();
                    ThreadPool.QueueUserWorkItem(_ => Fetch(value, download));
                }
            }
        }

        // Fetches the media in the background, as the player does, and then plays it by itself, as
        // its autoStart does. A later URL takes over and this download is dropped.
        private void Fetch(string address, object download)
        {
            try
            {
                WebClient client = new WebClient();
                using (Stream stream = client.OpenRead(address))
                {
                    long total = long.Parse(client.ResponseHeaders[HttpResponseHeader.ContentLength] ?? "0");
                    MemoryStream media = new MemoryStream();
                    byte[] buffer = new byte[8192];
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0 && download == this.download)
                    {
                        media.Write(buffer, 0, n);
                        network.downloadProgress = total > 0 ? (int)(media.Length * 100 / total) : 0;
                    }
                    lock (this)
                    {
                        if (download != this.download) return;
                        currentMedia.duration = Duration(media.ToArray());
                        network.downloadProgress = 100;
                        loaded = true;
                    }
                }
            }
            catch (Exception)
            {
                // media that cannot be had leaves the player with nothing to play
                lock (this)
                {
                    if (download == this.download) state = WMPLib.WMPPlayState.wmppsUndefined;
                }
            }
        }

        public WMPLib.WMPPlayState playState
        {
            get { CheckEnd(); return state; }
        }

        private static double Duration(byte[] data)
        {
            for (int i = 0; i + 2 < data.Length; i++)
            {
                if (data[i] == 0xFF && (data[i + 1] & 0xE0) == 0xE0)
                {
                    int kbps = bitrates[Math.Min(data[i + 2] >> 4, bitrates.Length - 1)];
                    return kbps == 0 ? 0 : data.Length * 8.0 / (kbps * 1000);
                }
            }
            return 0;
        }

        private static string Format(double seconds)
        {
            int s = (int)seconds;
            return string.Format("{0:00}:{1:00}", s / 60, s % 60);
        }

        // At the end of the media it is stopped at position 0.
        private void CheckEnd()
        {
            if (state == WMPLib.WMPPlayState.wmppsPlaying && position + clock.Elapsed.TotalSeconds >= currentMedia.duration)
            {
                state = WMPLib.WMPPlayState.wmppsStopped;
                position = 0;
                clock.Reset();
            }
        }

        public class PlayerControls
        {
            private readonly AxWindowsMediaPlayer p;

            internal PlayerControls(AxWindowsMediaPlayer player) { p = player; }

            public void play()
            {
                WMPLib.WMPPlayState state = p.playState;
                if (state == WMPLib.WMPPlayState.wmppsPaused || state == WMPLib.WMPPlayState.wmppsStopped)
                {
                    p.state = WMPLib.WMPPlayState.wmppsPlaying;
                    p.clock.Restart();
                }
            }

            public void pause()
            {
                if (p.playState == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    p.position = currentPosition;
                    p.clock.Reset();
                    p.state = WMPLib.WMPPlayState.wmppsPaused;
                }
            }

            public void stop()
            {
                WMPLib.WMPPlayState state = p.playState;
                if (state == WMPLib.WMPPlayState.wmppsPlaying || state == WMPLib.WMPPlayState.wmppsPaused)
                {
                    p.position = 0;
                    p.clock.Reset();
                    p.state = WMPLib.WMPPlayState.wmppsStopped;
                }
            }

            public double currentPosition
            {
                get { p.CheckEnd(); return p.position + p.clock.Elapsed.TotalSeconds; }
                set
                {
                    p.position = Math.Max(0, Math.Min(value, p.currentMedia.duration));
                    if (p.clock.IsRunning) p.clock.Restart();
                }
            }

            public string currentPositionString
            {
                get { return Format(currentPosition); }
            }
        }

        public class Media
        {
            public double duration { get; internal set; }

            public string durationString
            {
                get { return Format(duration); }
            }
        }

        public class Settings
        {
            public int volume { get; set; }
        }

        public class Network
        {
            public int downloadProgress { get; internal set; }
        }
    }
}
