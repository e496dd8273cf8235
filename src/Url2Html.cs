/*
 * Fetches pages from the site chosen by SoftConfig.index and pulls search results, episode lists,
 * MP3 links, titles and file names out of them with that site's regular expressions. Each
 * page-reading method first calls GetHtmlString, which returns an empty string on any failure, and
 * treats empty as nothing found. The list methods normally return title-to-link tables that start
 * with a blank row for a drop-down, with relative paths made absolute by prefixing the site's base
 * URL. Errors are caught, written to the console and turned into empty results instead of being
 * thrown. GetPlayInfo also stores the page title in the shared static field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 从URL地址获得MP3播放地址类
    /// </summary>
    public class Url2Html
    {
        /// <summary>
        /// Mp3节目的标题，方便改变CAPTION内容
        /// </summary>
        public static string title = "";

        /// <summary>
        /// 获得搜索相关书籍结果字符串
        /// </summary>
        /// <param name="keyword">查找关键字（系统会自动转换成特殊的url字符编码）</param>
        /// <returns>链接表（搜索标题,搜索链接）</returns>
        public static Dictionary<string, string> GetSearchResult(string keyword)
        {
            //为下拉菜单创建一个空行
            Dictionary<string, string> playList = new Dictionary<string, string>();
            playList.Add(" ", " ");
            //将CN转换成ANSI
            keyword = GetCn2Ansi(keyword, "%");
            // The encoded keyword is empty only when the input is empty, because every byte adds a
            // separator and hex digits.
            if (keyword == "")
            {
                return playList;
            }

            string str = GetHtmlString(SoftConfig.tswSearchUrl[SoftConfig.index] + keyword);
            string url = SoftConfig.tswUrl[SoftConfig.index];
            //获取网页空值判断，如果不为空正常
            if (str == "" || url == "")
            {
                return playList;
            }
            try
            {
                Regex r = new Regex(SoftConfig.tswSearchRegex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(str);
                string title, link;
                foreach (Match m in mc)
                {
                    // Only the text before any "<font" in group 2 is kept as the title, e.g.
                    // "Name<font color" gives "Name". Group 1 is a site-relative path, so the base
                    // URL is put in front of it.
                    title = m.Groups[2].Value.Split(new string[] { "<font" }, StringSplitOptions.RemoveEmptyEntries)[0];
                    link = url + m.Groups[1].Value;
                    // A repeated title keeps one row, with the link listed last.
                    playList[title] = link;
                }
            }
            catch (Exception e)
            {
                // The replacement table has no blank first row, so after an exception the caller
                // gets zero rows instead of one.
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                playList = new Dictionary<string, string>();
            }

            return playList;
        }

        /// <summary>
        /// 获得资料列表字符串
        /// </summary>
        /// <param name="url">节目网页的URL地址</param>
        /// <returns>链接表（节目标题,节目链接）</returns>
        public static Dictionary<string, string> GetPlayList(string url)
        {
            //为下拉菜单创建一个空行
            Dictionary<string, string> playList = new Dictionary<string, string>();
            playList.Add(" ", " ");

            string str = GetHtmlString(url);
            // head is the site's base URL. The matched page paths are relative and are appended to
            // it.
            string head = SoftConfig.tswUrl[SoftConfig.index];
            //获取网页空值判断，如果不为空正常
            if (str == "" || head == "")
            {
                return playList;
            }
            try
            {
                Regex r = new Regex(SoftConfig.tswPlayListRegex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(str);
                string title, link;
                foreach (Match m in mc)
                {
                    // Group 2 is the episode number, e.g. "12" gives "第12集". A repeated number
                    // keeps one row, with the link listed last.
                    title = "第" + m.Groups[2].Value + "集";
                    link = head + m.Groups[1].Value;
                    playList[title] = link;
                }
            }
            catch (Exception e)
            {
                // As in GetSearchResult, the table returned after an exception lacks the blank
                // row.
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                playList = new Dictionary<string, string>();
            }

            return playList;
        }

        /// <summary>
        /// 获得播放节目的URL地址
        /// </summary>
        /// <param name="url">节目网站的URL地址</param>
        /// <returns>MP3的URL地址</returns>
        public static string GetPlayInfo(string url)
        {
            string mp3Url = "";
            string str = GetHtmlString(url);
            //获取网页空值判断，如果不为空正常
            if (str == "")
            {
                return mp3Url;
            }

            try
            {
                Regex r = new Regex(SoftConfig.tswPlayMp3Regex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(str);
                // Only the first match is used. With no match, mc[0] throws and the catch returns
                // an empty string.
                mp3Url = mc[0].Groups[1].Value;
                // The shared static title is set as a side effect. It is cleared when the page has
                // no MP3 link; a page that cannot be fetched leaves the earlier title.
                title = GetTitle(str);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                mp3Url = "";
                title = "";
            }

            return mp3Url;
        }

        /// <summary>
        /// 获得下载列表字符串
        /// </summary>
        /// <param name="url">下载网页的URL地址</param>
        /// <returns>链接表（节目标题,节目链接）</returns>
        public static Dictionary<string, string> GetDownList(string url)
        {
            //为下拉菜单创建一个空行
            Dictionary<string, string> playList = new Dictionary<string, string>();
            playList.Add(" ", " ");

            string str = GetHtmlString(url);
            string head = SoftConfig.tswUrl[SoftConfig.index];
            //获取网页空值判断，如果不为空正常
            if (str == "" || head == "")
            {
                return playList;
            }
            try
            {
                Regex r = new Regex(SoftConfig.tswDownListRegex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(str);
                string title, link;
                foreach (Match m in mc)
                {
                    // Same steps as GetPlayList but with the download-list pattern, e.g. group 2
                    // "5" gives the key "第5集". A repeated number keeps the last link.
                    title = "第" + m.Groups[2].Value + "集";
                    link = head + m.Groups[1].Value;
                    playList[title] = link;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                playList = new Dictionary<string, string>();
            }

            return playList;
        }

        /// <summary>
        /// 获得下载URL地址
        /// </summary>
        /// <param name="url">节目网站的URL地址</param>
        /// <returns>MP3的URL地址</returns>
        public static string GetDownInfo(string url)
        {
            string mp3Url = "";
            string str = GetHtmlString(url);
            //获取网页空值判断，如果不为空正常
            if (str == "")
            {
                return mp3Url;
            }

            try
            {
                Regex r = new Regex(SoftConfig.tswDownMp3Regex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(str);
                // Only the first match is used, and no match gives an empty string. Unlike
                // GetPlayInfo, this leaves the shared title untouched.
                mp3Url = mc[0].Groups[1].Value;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                mp3Url = "";
            }

            return mp3Url;
        }

        /// <summary>
        /// 从URL获得下载文件的默认文件名
        /// </summary>
        /// <param name="url">节目网站的URL地址</param>
        /// <returns>文件名（xxxxxxx.mp3格式）</returns>
        public static string GetDownFileName(string url)
        {
            //用下载日期作文件名
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp3";
            try
            {
                // No page is fetched here; the pattern is matched against the url string itself.
                Regex r = new Regex(SoftConfig.tswDownFileNameRegex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(url);
                // Group 0 is the whole first match. Splitting it on slashes and taking the last
                // non-empty piece gives the bare name, e.g. "/a/b/c.mp3" gives "c.mp3".
                string str = mc[0].Groups[0].Value;
                string[] strs = str.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                fileName = strs[strs.Length - 1];
            }
            catch (Exception e)
            {
                // No match makes mc[0] throw, so the name falls back to the current time in
                // yyyyMMddHHmmss form plus ".mp3".
                Console.WriteLine(e.Message);
                //发生异常情况下用下载日期作文件名
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp3";
            }

            return fileName;
        }

        /// <summary>
        /// 从URL地址下载字符
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <returns>字符串</returns>
        private static string GetHtmlString(string url)
        {
            WebResponse myResp = null;
            StreamReader respStream = null;
            string str = "";

            try
            {
                myResp = WebRequest.Create(url).GetResponse();
                // Every page is decoded as GB2312, whatever charset the server declares.
                respStream = new StreamReader(myResp.GetResponseStream(), System.Text.Encoding.GetEncoding("GB2312"));
                str = respStream.ReadToEnd();
            }
            catch (Exception e)
            {
                // Network failures, HTTP error statuses and malformed URLs all end here and yield
                // an empty string, which every caller treats as failure.
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                str = "";
            }
            finally
            {
                // The reader is closed before the response. Either one may still be null if the
                // request failed before it was created, hence the checks.
                if (null != respStream)
                {
                    respStream.Close();
                }
                if (null != myResp)
                {
                    myResp.Close();
                }
            }

            return str;
        }

        /// <summary>
        /// 从网页正文中获得TITLE标题
        /// </summary>
        /// <param name="str">网页源代码</param>
        /// <returns>标题字符串</returns>
        private static string GetTitle(string str)
        {
            string title = "";
            //获取title
            try
            {
                // IgnoreCase lets a pattern such as "<title>" also match "<TITLE>" in the page.
                Regex r = new Regex(SoftConfig.tswTitleRegex[SoftConfig.index], RegexOptions.IgnoreCase);
                MatchCollection mc = r.Matches(str);
                // The first match's group 1 is the title. If the pattern is absent, mc[0] throws
                // and the title is empty.
                title = mc[0].Groups[1].Value;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                //发生异常情况下返回空白字串
                title = "";
            }

            return title;
        }

        /// <summary>
        /// 将CN转换成ANSI字符串
        /// </summary>
        /// <param name="cn">CN字符串</param>
        /// <param name="split">分割符</param>
        /// <returns>ANSI</returns>
        private static string GetCn2Ansi(string cn, string split)
        {
            string ansi = "";
            // Every byte is encoded, including plain ASCII, e.g. "AB" gives bytes 0x41 0x42 and so
            // "%41%42". An empty input gives an empty result.
            Byte[] buff = Encoding.GetEncoding("GB2312").GetBytes(cn);
            foreach (Byte b in buff)
            {
                // The separator goes before each byte's uppercase hex digits, never after the last
                // one.
                ansi += split + b.ToString("X");
            }

            return ansi;
        }
    }
}
