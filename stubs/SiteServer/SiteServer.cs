// Stand-in for the two audiobook sites of SoftConfig (www.5tps.com and www.ysts8.com), which these
// machines cannot reach. It listens on 127.0.0.1 the way an HTTP proxy is asked (the whole URL in
// the request line), so the program is pointed at it with http_proxy=http://127.0.0.1:PORT. Its
// books come from books.txt beside it; each page is made from them in its site's format, in
// GB2312, and each MP3 is made on request from silent MPEG-1 Layer III frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace SiteServer
{
    public class SiteServer
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");
        // Each site's hosts, paths and links, by the index of SoftConfig, in the format that its
        // regexes read: {0} is the book's number, {1} the episode's.
        private static readonly string[] hosts = { "www.5tps.com", "www.ysts8.com" };
        private static readonly string[] searchPaths = { "/search.asp", "/Ys_so.asp" };
        private static readonly string[] bookPaths = { "/html/{0}.html", "/Yshtml/Ys{0}.html" };
        private static readonly string[] playPaths = { "/play/{0}_{1}.html", "/play_{0}_{1}.html" };
        private static readonly string[] downPaths = { "/down/{0}_{1}.html", "/down_{0}_{1}.html" };
        private static readonly string[] searchLinks = { "<a href={0}>{1}</a>", "<a href='{0}' target='_blank'>{1}</a>" };
        private static readonly string[] playLinks = { "<a href='{0}'>第&nbsp;{1}&nbsp;回</a>", "<a href='{0}'>[第{1}集]</a>" };
        private static readonly string[] downLinks = { "<a href='{0}'>下载{1}回</a>", "<a href='{0}'>下载{1}集</a>" };
        private const string mp3Path = "/mp3/{0}_{1}.mp3";

        private readonly List<string[]> books;      // title, episodes, seconds of each episode
        private readonly TcpListener listener;

        public SiteServer(int port, string booksFile)
        {
            books = File.ReadAllLines(booksFile, Encoding.UTF8).Select(l => l.Split('|')).Where(f => f.Length == 3).ToList();
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            SiteServer server = new SiteServer(int.Parse(args[0]), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "books.txt"));
            server.Start();
            Console.WriteLine("Sites served as a proxy at http://127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                string type = "text/html; charset=gb2312";
                Uri uri;
                byte[] body = request.Length > 1 && Uri.TryCreate(request[1], UriKind.Absolute, out uri) ? Answer(uri, ref type) : null;
                string status = body == null ? "404 Not Found" : "200 OK";
                body = body ?? gb2312.GetBytes("<html><body>404</body></html>");
                // Mono, asking a proxy, reuses the connection unless Proxy-Connection says close.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: "
                    + body.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        // The page or MP3 at this URL, or null where there is none.
        private byte[] Answer(Uri uri, ref string type)
        {
            int site = Array.IndexOf(hosts, uri.Host);
            if (site < 0)
            {
                return null;
            }
            string path = uri.AbsolutePath;
            int[] n = Regex.Matches(path, @"\d+(?=[_.])").Cast<Match>().Select(m => int.Parse(m.Value)).ToArray();
            int book = n.Length > 0 ? n[0] : 0, episode = n.Length > 1 ? n[1] : 0;
            bool bookFound = book >= 1 && book <= books.Count;
            bool episodeFound = bookFound && episode >= 1 && episode <= int.Parse(books[book - 1][1]);
            if (path == searchPaths[site])
            {
                string keyword = HttpUtility.ParseQueryString(uri.Query, gb2312)["keyword"] ?? "";
                return Page("搜索", keyword == "" ? "" : string.Join("\n", books.Select((b, i) => b[0].Contains(keyword)
                    ? string.Format(searchLinks[site], string.Format(bookPaths[site], i + 1), b[0]) : null).Where(l => l != null)));
            }
            if (bookFound && path == string.Format(bookPaths[site], book))
            {
                int count = int.Parse(books[book - 1][1]);
                // Each list links its newest episode once more at its end, so an episode number repeats.
                IEnumerable<int> episodes = Enumerable.Range(1, count).Concat(new[] { count });
                return Page(books[book - 1][0],
                    string.Join("\n", episodes.Select(e => string.Format(playLinks[site], string.Format(playPaths[site], book, e), e))) + "\n"
                    + string.Join("\n", episodes.Select(e => string.Format(downLinks[site], string.Format(downPaths[site], book, e), e))));
            }
            string mp3 = "http://" + hosts[site] + string.Format(mp3Path, book, episode);
            string title = episodeFound ? books[book - 1][0] + " 第" + episode + "集" : "";
            if (episodeFound && path == string.Format(playPaths[site], book, episode))
            {
                return Page(title, "<embed src=\"" + mp3 + "?play\" autostart=\"true\">");
            }
            if (episodeFound && path == string.Format(downPaths[site], book, episode))
            {
                return Page(title, "<a href=\"" + mp3 + "?down\">下载</a>");
            }
            if (episodeFound && path == string.Format(mp3Path, book, episode))
            {
                type = "audio/mpeg";
                return Mp3(int.Parse(books[book - 1][2]));
            }
            return null;
        }

        private static byte[] Page(string title, string body)
        {
            return gb2312.GetBytes("<html>\n<head><title>" + title + "</title></head>\n<body>\n" + body + "\n</body>\n</html>\n");
        }

        // Silent MPEG-1 Layer III at 32 kbit/s, 48 kHz, mono: 96-byte frames of 24 ms each.
        private static byte[] Mp3(int seconds)
        {
            int frames = (seconds * 1000 + 23) / 24;
            byte[] data = new byte[frames * 96];
            for (int i = 0; i < data.Length; i += 96)
            {
                data[i] = 0xFF;
                data[i + 1] = 0xFB;
                data[i + 2] = 0x14;
                data[i + 3] = 0xC0;
            }
            return data;
        }
    }
}
