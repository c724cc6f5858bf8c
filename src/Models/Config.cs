/*
 * Holds the crawler settings: one save root, plus an enable flag and a start and end page number
 * for each of six sections. Each section's folder path is rebuilt on every read by joining the
 * root with a fixed folder name, so the folder paths follow any later change to SavePath. The
 * constructor turns every section on with pages 1 to 1000 and sets the root to an Images folder
 * under the current working directory.
 */
#region Using Statements
using System;
using System.IO;
#endregion


namespace BaoZouSpider.Models
{
    /// <summary>
    /// Config类。包含程序所有配置信息的类。
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 保存位置。
        /// </summary>
        private String _SavePath;

        /// <summary>
        /// 保存位置。
        /// </summary>
        public String SavePath
        {
            get { return _SavePath; }
            set
            {
                // Null, empty or whitespace-only values are ignored, so the old path is kept; for
                // example, assigning "  " leaves the default Images folder in place.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    _SavePath = value;
                }
            }
        }

        /// <summary>
        /// This and the five section paths below are worked out from SavePath on every read. Their
        /// empty setters throw away any value assigned to them, so the only way to move these
        /// folders is to change SavePath.
        /// </summary>
        public String SavePathIndex
        {
            get { return Path.Combine(SavePath, "主页"); }
            set { }
        }

        public String SavePathGIF
        {
            get { return Path.Combine(SavePath, "Gif怪兽"); }
            set { }
        }

        public String SavePathNCDH
        {
            get { return Path.Combine(SavePath, "脑残对话"); }
            set { }
        }

        public String SavePathSTC
        {
            get { return Path.Combine(SavePath, "神吐槽"); }
            set { }
        }

        public String SavePathYC
        {
            get { return Path.Combine(SavePath, "原创"); }
            set { }
        }

        public String SavePathXL
        {
            get { return Path.Combine(SavePath, "系列"); }
            set { }
        }


        /// <summary>
        /// 是否启用主页爬取。
        /// </summary>
        public Boolean EnableIndex { get; set; }

        /// <summary>
        ///爬取开始页数。
        /// </summary>
        public Int32 IndexStart { get; set; }

        /// <summary>
        /// 爬取结束页数。
        /// </summary>
        public Int32 IndexEnd { get; set; }


        /// <summary>
        /// 是否启用GifGIF怪兽爬取。
        /// </summary>
        public Boolean EnableGif { get; set; }

        /// <summary>
        ///爬取开始页数。
        /// </summary>
        public Int32 GifStart { get; set; }

        /// <summary>
        /// 爬取结束页数。
        /// </summary>
        public Int32 GifEnd { get; set; }



        /// <summary>
        /// 是否启用神吐槽爬取。
        /// </summary>
        public Boolean EnableSTC { get; set; }

        /// <summary>
        ///爬取开始页数。
        /// </summary>
        public Int32 STCStart { get; set; }

        /// <summary>
        /// 爬取结束页数。
        /// </summary>
        public Int32 STCEnd { get; set; }


        /// <summary>
        /// 是否启用脑残对话爬取。
        /// </summary>
        public Boolean EnableNCDH { get; set; }

        /// <summary>
        ///爬取开始页数。
        /// </summary>
        public Int32 NCDHStart { get; set; }

        /// <summary>
        /// 爬取结束页数。
        /// </summary>
        public Int32 NCDHEnd { get; set; }


        /// <summary>
        /// 是否启用原创爬取。
        /// </summary>
        public Boolean EnableYC { get; set; }

        /// <summary>
        ///爬取开始页数。
        /// </summary>
        public Int32 YCStart { get; set; }

        /// <summary>
        /// 爬取结束页数。
        /// </summary>
        public Int32 YCEnd { get; set; }


        /// <summary>
        /// 是否启用系列爬取。
        /// </summary>
        public Boolean EnableXL { get; set; }

        /// <summary>
        ///爬取开始页数。
        /// </summary>
        public Int32 XLStart { get; set; }

        /// <summary>
        /// 爬取结束页数。
        /// </summary>
        public Int32 XLEnd { get; set; }



        /// <summary>
        /// Config类构造方法。
        /// </summary>
        public Config()
        {
            // Every section starts at page 1 and ends at page 1000, and all six are enabled below,
            // so a new Config crawls everything unless the caller changes it.
            XLStart = YCStart = NCDHStart = STCStart = GifStart = IndexStart = 1;

            XLEnd = YCEnd = NCDHEnd = STCEnd = GifEnd = IndexEnd = 1000;

            EnableXL = EnableYC = EnableNCDH = EnableSTC = EnableGif = EnableIndex = true;

            // This writes the field directly, which skips the setter's blank check.
            // Environment.CurrentDirectory is the working directory at construction time, which is
            // not necessarily the executable's folder.
            _SavePath = Path.Combine(Environment.CurrentDirectory,"Images");
        }
    }
}
