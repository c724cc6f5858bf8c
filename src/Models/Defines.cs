/*
 * Keeps the site root address and, for each section, a page-list address template whose {0}
 * placeholder is filled with a page number.
 */
namespace BaoZouSpider.Models
{
    /// <summary>
    /// Defines类。包含程序最基本信息的类，如版本号等等。
    /// </summary>
    public class Defines
    {
        public const string URLRoot = "http://baozoumanhua.com";
        public const string URLIndex = "http://baozoumanhua.com/all/hot/page/{0}";
        public const string URLGif = "http://baozoumanhua.com/gif/hot/page/{0}";
        public const string URLSTC = "http://baozoumanhua.com/tucao/hot/page/{0}";
        public const string URLNCDH = "http://baozoumanhua.com/duihua/hot/page/{0}";
        /// <summary>
        /// These last two templates pass the page number as a query parameter instead of a path
        /// segment.
        /// </summary>
        public const string URLYC = "http://baozoumanhua.com/originality/hot?page={0}";
        public const string URLXL = "http://baozoumanhua.com/series?page={0}";
    }
}
