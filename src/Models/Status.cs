#region Using Statements
#endregion

namespace BaoZouSpider.Models
{
    /// <summary>
    /// Status类。程序状态的类。
    /// </summary>
    public class Status
    {
        /// <summary>
        ///当前已完成下载数量。
        /// </summary>
        public int DownloadNum { get; set; }


        /// <summary>
        ///当前线程数量。
        /// </summary>
        public int ThreadNum { get; set; }



        /// <summary>
        ///程序当前状态。
        /// </summary>
        public State State { get; set; }


        /// <summary>
        ///Status类构造方法。
        /// </summary>
        public Status()
        {
            // A new status starts stopped, with both counters at zero.
            State = State.停止;
        }
    }
}
