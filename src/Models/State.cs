/*
 * These are the states a run reports, shown after 状态： in the window.
 */
namespace BaoZouSpider.Models
{
    /// <summary>
    /// State枚举。程序当前状态。
    /// </summary>
    public enum State
    {
        停止,
        运行中,
        正在取消,
        已取消,
        完毕,
        未完整下载
    }
}
