/*
 * Tests drive Url2Html through the search, episode-list, play and download steps for site indexes
 * 0 and 1. They check both the ordered dictionary keys and the URLs that each step returns. Each
 * page-fetching test calls Site.Start first. Url2Html.title is shared static state that
 * GetPlayInfo sets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PlayInternetAudiobook.Tests
{
    public class Url2HtmlTests
    {
        [Theory]
        [InlineData(0, "http://www.5tps.com/html/1.html", "http://www.5tps.com/play/1_2.html", "http://www.5tps.com/down/1_2.html")]
        [InlineData(1, "http://www.ysts8.com/Yshtml/Ys1.html", "http://www.ysts8.com/play_1_2.html", "http://www.ysts8.com/down_1_2.html")]
        public void EachSiteLeadsFromSearchToTheMp3(int index, string bookUrl, string playUrl, string downUrl)
        {
            Site.Start(index);

            Dictionary<string, string> books = Url2Html.GetSearchResult("三国");
            // Assert.Equal compares the keys as an ordered sequence, so the blank " " row must
            // come first and the books must follow in page order.
            Assert.Equal(new[] { " ", "三国演义", "三国志平话" }, books.Keys);
            Assert.Equal(bookUrl, books["三国演义"]);
            // The stand-in lists two books named 水浒传, and each book page repeats its newest episode.
            Assert.Equal(new[] { " ", "水浒传" }, Url2Html.GetSearchResult("水浒").Keys);

            Dictionary<string, string> episodes = Url2Html.GetPlayList(bookUrl);
            Assert.Equal(new[] { " ", "第1集", "第2集", "第3集", "第4集", "第5集" }, episodes.Keys);
            Assert.Equal(playUrl, episodes["第2集"]);
            // The mp3 address is built from SoftConfig.tswUrl at the same index, so each site
            // resolves to its own host; the play and download pages add different query suffixes
            // to it.
            string mp3 = SoftConfig.tswUrl[index] + "/mp3/1_2.mp3";
            Assert.Equal(mp3 + "?play", Url2Html.GetPlayInfo(playUrl));
            Assert.Equal("三国演义 第2集", Url2Html.title);

            Dictionary<string, string> downloads = Url2Html.GetDownList(bookUrl);
            // Both lists must hold the same episodes in the same order, starting with the blank
            // row.
            Assert.Equal(episodes.Keys, downloads.Keys);
            Assert.Equal(downUrl, downloads["第2集"]);
            Assert.Equal(mp3 + "?down", Url2Html.GetDownInfo(downUrl));
        }

        [Fact]
        public void EmptyKeywordGivesOnlyTheBlankRow()
        {
            Site.Start(0);
            Assert.Equal(new[] { " " }, Url2Html.GetSearchResult("").Keys);
        }

        [Fact]
        public void PageWithoutMp3GivesNoUrlAndClearsTheTitle()
        {
            Site.Start(1);
            // This first call sets a title, so the next assertion shows that the title is cleared,
            // not merely left unset.
            Url2Html.GetPlayInfo("http://www.ysts8.com/play_1_1.html");
            // This is a book page rather than a play page, so no mp3 is found and the result is an
            // empty string.
            Assert.Equal("", Url2Html.GetPlayInfo("http://www.ysts8.com/Yshtml/Ys1.html"));
            Assert.Equal("", Url2Html.title);
        }

        [Fact]
        public void DownFileNameIsTheMp3NameOrTheDate()
        {
            // The query string is dropped, leaving only the last path segment.
            Assert.Equal("1_2.mp3", Url2Html.GetDownFileName("http://www.ysts8.com/mp3/1_2.mp3?down"));
            // A URL without an mp3 name falls back to fourteen digits followed by .mp3.
            Assert.Matches(new Regex(@"^\d{14}\.mp3$"), Url2Html.GetDownFileName("http://www.ysts8.com/down_1_2.html"));
        }
    }
}
