namespace PlayInternetAudiobook
{
    /// <summary>
    /// 软件配置类
    /// </summary>
    public class SoftConfig
    {
        //托收网站名称
        public static string[] tswName = new string[] { "我听评书网", "有声听书吧" };
        //托收网站URL
        public static string[] tswUrl = new string[] { "http://www.5tps.com", "http://www.ysts8.com" };
        //托收网站搜索URL
        public static string[] tswSearchUrl = new string[] { "http://www.5tps.com/search.asp?keyword=", "http://www.ysts8.com/Ys_so.asp?kwtype=0&keyword=" };
        //托收网站搜索网页标题和链接的正则表达式
        public static string[] tswSearchRegex = new string[] { "<a href=(/html\\S+.html)>(\\S+)<", "<a href='(/Yshtml\\S+.html)[^>]+>([^<]+)</a>" };
        //托收网站播放网页标题和链接的正则表达式
        public static string[] tswPlayListRegex = new string[] { "(/play\\S+.html)\\S+第&nbsp;(\\S+)&nbsp;回", "(/play\\S+.html)[^[]+\\[第(\\S+)集\\]" };
        //托收网站播放网页类型对应的mp3链接正则表达式
        public static string[] tswPlayMp3Regex = new string[] { "<embed src=\"(\\S+.mp3\\S+)\"", "<embed src=\"(\\S+.mp3\\S+)\"" };
        //托收网站播放网页类型对应的网页标题的正则表达式
        public static string[] tswTitleRegex = new string[] { "<TITLE>([^<]+)</TITLE>", "<title>([^<]+)</title>" };
        //托收网站下载网页标题和链接的正则表达式
        public static string[] tswDownListRegex = new string[] { "(/down\\S+.html)[^.]+下载(\\S+)回", "(/down\\S+.html)[^.]+下载(\\S+)集" };
        //托收网站下载网页类型对应的mp3链接正则表达式
        public static string[] tswDownMp3Regex = new string[] { "<a href=\"(\\S+.mp3\\S+)\"", "<a href=\"(\\S+.mp3\\S+)\"" };
        //托收网站下载网页类型对应的文件名正则表达式
        public static string[] tswDownFileNameRegex = new string[] { "/\\S+.mp3", "/\\S+.mp3" };
        //网站序号
        public static int index = 0;
        //软件配置文件
        public static string configFile = System.Windows.Forms.Application.StartupPath + "/config.ini";
        //下载路径
        public static string downPath = System.Windows.Forms.Application.StartupPath + "/downFile";
    }
}
