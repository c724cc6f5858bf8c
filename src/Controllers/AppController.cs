/*
 * Loads a JSON configuration from the working directory, creating it with defaults when absent,
 * and uses it to download images from listing pages. On Start, every enabled category formats its
 * URL with each page number and fetches the page; a continuation parses image addresses from the
 * HTML with a regex and downloads each one into that category's folder. The series category adds a
 * level: each page yields series links, and each series is fetched and saved into a subfolder
 * named after its title. One CancellationTokenSource is shared by all continuations and checked
 * before parsing and before each download, and Stop cancels it. When a status listener is
 * subscribed, SetContext must be called before Start, because StatusController posts every update
 * through that context.
 */
using BaoZouSpider.Models;
using BaoZouSpider.Utility;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace BaoZouSpider.Controllers
{
    public class AppController
    {
        /// <summary>
        /// Resolved from the current directory when the controller is constructed, so the file's
        /// location follows the working directory, not the executable's.
        /// </summary>
        private string cfgPath = Path.Combine(Environment.CurrentDirectory, "config.json");
        /// <summary>
        /// Replaced whole by SaveConfig and ReLoadConfig; series continuations read SavePathXL from
        /// it while they run, so saving a new config mid-run changes where later series go.
        /// </summary>
        private Config currentCfg;

        /// <summary>
        /// Null until the first Start, so Start must run before Stop.
        /// </summary>
        private CancellationTokenSource cancelSource = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public AppController()
        {
            // Must come before the directory check, since SavePath comes from the loaded config.
            ReLoadConfig();

            if (!Directory.Exists(currentCfg.SavePath))
            {
                Directory.CreateDirectory(currentCfg.SavePath);
            }
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        public Config GetConfig()
        {
            return currentCfg;
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public void SaveConfig(Config config)
        {
            currentCfg = config;

            // StreamWriter overwrites any existing file rather than appending, so the file always
            // holds exactly the latest config.
            using (StreamWriter sw = new StreamWriter(cfgPath))
            {
                sw.Write(SimpleJson.SimpleJson.SerializeObject(currentCfg));
            }
        }

        /// <summary>
        /// 设置上下文
        /// </summary>
        /// <param name="context"></param>
        /// <param name="threadID"></param>
        public void SetContext(SynchronizationContext context, int threadID)
        {
            StatusController.Init(context, threadID);
        }

        /// <summary>
        /// 开始工作
        /// </summary>
        public void Start()
        {
            // A fresh source per run, so an earlier Stop does not cancel the new run;
            // continuations read this field when they execute, so tasks still pending from an
            // earlier run check the newest source.
            cancelSource = new CancellationTokenSource();

            // Reset comes first so the download count starts from zero before the running state is
            // shown.
            StatusController.Reset();
            StatusController.UpdateState(State.运行中);

            // Each page yields both its fetch task and its continuation, so the outcome is judged
            // on all of them: every one ran to completion gives 完毕, any cancelled gives 已取消,
            // anything else (a faulted fetch or parse) gives 未完整下载. With no page to fetch
            // (every category off, or start past end) a completed task stands in, giving 完毕.
            Task.Factory.ContinueWhenAll(RunTasks().DefaultIfEmpty(Task.CompletedTask).ToArray(), tasks =>
            {
                //判断结果
                if (tasks.All(m => m.Status == TaskStatus.RanToCompletion)) StatusController.UpdateState(State.完毕);
                else if (tasks.Any(m => m.IsCanceled)) StatusController.UpdateState(State.已取消);
                else StatusController.UpdateState(State.未完整下载);
            });
        }

        /// <summary>
        /// 停止工作
        /// </summary>
        public void Stop()
        {
            // Continuations not yet started end Canceled because this token was passed to
            // ContinueWith; running ones stop at their next token check, and DownloadImages starts
            // no further downloads.
            cancelSource.Cancel();
            StatusController.UpdateState(State.正在取消);
        }

        /// <summary>
        /// 运行任务
        /// </summary>
        private List<Task> RunTasks()
        {
            List<Task> res = new List<Task>();

            // Req.Get is called eagerly inside each helper, so pages begin fetching here in
            // category order, all running concurrently.
            if (currentCfg.EnableIndex)
            {
                res.AddRange(RunNomalTasks(currentCfg.IndexStart, currentCfg.IndexEnd, Defines.URLIndex, currentCfg.SavePathIndex));
            }
            //动态图
            if (currentCfg.EnableGif)
            {
                res.AddRange(RunNomalTasks(currentCfg.GifStart, currentCfg.GifEnd, Defines.URLGif, currentCfg.SavePathGIF));
            }
            //爆笑吐槽
            if (currentCfg.EnableSTC)
            {
                res.AddRange(RunNomalTasks(currentCfg.STCStart, currentCfg.STCEnd, Defines.URLSTC, currentCfg.SavePathSTC));
            }
            //内涵对话
            if (currentCfg.EnableNCDH)
            {
                res.AddRange(RunNomalTasks(currentCfg.NCDHStart, currentCfg.NCDHEnd, Defines.URLNCDH, currentCfg.SavePathNCDH));
            }
            //独家
            if (currentCfg.EnableYC)
            {
                res.AddRange(RunNomalTasks(currentCfg.YCStart, currentCfg.YCEnd, Defines.URLYC, currentCfg.SavePathYC));
            }
            //系列
            if (currentCfg.EnableXL)
            {
                // Series take their folder from currentCfg.SavePathXL inside RunXLTasks rather
                // than as a parameter.
                res.AddRange(RunXLTasks(currentCfg.XLStart, currentCfg.XLEnd, Defines.URLXL));
            }

            return res;
        }

        /// <summary>
        /// 运行简单的系列任务
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private List<Task> RunNomalTasks(int start, int end, string url, string savePath)
        {
            if (!Directory.Exists(savePath)) Directory.CreateDirectory(savePath);

            List<Task> tasks = new List<Task>();

            // start and end are 1-based and inclusive: start=2, end=4 runs i=1..3 and requests
            // pages 2, 3 and 4; start greater than end yields no tasks.
            for (int i = start - 1; i < end; i++)
            {
                Task<string> getTask = Req.Get(string.Format(url, i + 1));

                Task downTask = getTask.ContinueWith(t =>
                {
                    // The continuation runs even when the fetch failed; reading t.Result then
                    // throws and the continuation faults, which Start reports as an incomplete
                    // download. Once Stop has cancelled the token, it ends Canceled instead.
                    cancelSource.Token.ThrowIfCancellationRequested();

                    //解析图片地址
                    List<string> imgUrls = ParseImgUrls(t.Result);

                    // Blocks a pool thread until every image task ends, so downTask completes only
                    // after its downloads; a failed download makes WaitAll throw and faults
                    // downTask.
                    Task.WaitAll(DownloadImages(savePath, imgUrls).ToArray());
                }, cancelSource.Token);

                // The fetch task is kept too, so Start sees a failed request directly.
                tasks.Add(getTask);
                tasks.Add(downTask);
            }

            return tasks;
        }

        /// <summary>
        /// 运行系列的任务
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private List<Task> RunXLTasks(int start, int end, string url)
        {
            if (!Directory.Exists(currentCfg.SavePathXL)) Directory.CreateDirectory(currentCfg.SavePathXL);

            List<Task> tasks = new List<Task>();

            for (int i = start - 1; i < end; i++)
            {
                Task<string> getTask = Req.Get(string.Format(url, i + 1));

                Task downTask = getTask.ContinueWith(t =>
                {
                    cancelSource.Token.ThrowIfCancellationRequested();

                    Dictionary<string, string> xlUrls = ParseSeriesUrls(t.Result);

                    //主任务
                    List<Task> mainTasks = new List<Task>();

                    foreach (KeyValuePair<string, string> kv in xlUrls)
                    {
                        // Stops starting new series after Stop; series already started remain in
                        // mainTasks and are still waited on.
                        if (cancelSource.IsCancellationRequested) break;

                        //从任务
                        string dirName = kv.Value;
                        //过滤文件名中的错误字符
                        foreach (char x in Path.GetInvalidFileNameChars())
                        {
                            // Strips invalid file-name characters, so a title "a/b" becomes "ab";
                            // an empty result makes sPath equal SavePathXL itself, which passes
                            // IsUnderFolder, so those images land in the root series folder.
                            dirName = dirName.Replace(x.ToString(), "");
                        }
                        string sPath = Path.Combine(currentCfg.SavePathXL, dirName);

                        // Dots are valid file-name characters, so a title ".." survives filtering
                        // and would resolve to the parent of SavePathXL; such series are skipped.
                        if (!IsUnderFolder(currentCfg.SavePathXL, sPath)) continue;

                        if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);

                        // kv.Key is already an absolute address, built from URLRoot in
                        // ParseSeriesUrls.
                        Task<string> getTask1 = Req.Get(kv.Key);
                        Task downTask1 = getTask1.ContinueWith(t1 =>
                        {
                            cancelSource.Token.ThrowIfCancellationRequested();

                            List<string> imgUrls = ParseImgUrls(t1.Result);

                            //阻塞任务
                            Task.WaitAll(DownloadImages(sPath, imgUrls).ToArray());
                        }, cancelSource.Token);

                        // Both tasks go into the WaitAll below, so the page's task waits for every
                        // series; one faulted or cancelled series makes WaitAll throw and faults
                        // this page's task.
                        mainTasks.Add(getTask1);
                        mainTasks.Add(downTask1);
                    }

                    //阻塞主任务
                    Task.WaitAll(mainTasks.ToArray());
                }, cancelSource.Token);

                // Only page-level tasks reach Start; a series' outcome reaches it only through the
                // WaitAll inside this continuation.
                tasks.Add(getTask);
                tasks.Add(downTask);
            }

            return tasks;
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsUnderFolder(string basePath, string path)
        {
            char[] seps = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Trimming then appending exactly one separator keeps a base of C:\a from matching
            // C:\ab, since "C:\ab\" does not start with "C:\a\".
            string baseFull = Path.GetFullPath(basePath).TrimEnd(seps) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(seps) + Path.DirectorySeparatorChar;
            // Compared ignoring case; both sides were normalised by GetFullPath, so ".." segments
            // are resolved before the test.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 重新加载配置
        /// </summary>
        private void ReLoadConfig()
        {
            // Defaults are written to disk at once, so later runs read the same values from the
            // file.
            if (!File.Exists(cfgPath))
            {
                currentCfg = new Config();
                SaveConfig(currentCfg);
            }
            else
            {
                using (StreamReader sr = new StreamReader(cfgPath))
                {
                    string cfg = sr.ReadToEnd();
                    currentCfg = SimpleJson.SimpleJson.DeserializeObject<Config>(cfg);
                }
            }
        }

        /// <summary>
        /// 解析系列地址
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private Dictionary<string, string> ParseSeriesUrls(string html)
        {
            cancelSource.Token.ThrowIfCancellationRequested();

            Dictionary<string, string> dic = new Dictionary<string, string>();

            //获取总作品
            Regex reg = new Regex("<div.*?class=[\"|']list-item[\"|'][\\w\\W]*?<h2[\\w\\W]*?<a[\\w\\W]*?<a\\s+href=[\"|'](.*?)[\"|'].*>(.*?)</a>[\\w\\W]*?</h2>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            foreach (Match m in reg.Matches(html))
            {
                // Group 1 is the relative href, which becomes the key with URLRoot prefixed; group
                // 2 is the link text, used as the folder name. A repeated href makes
                // Dictionary.Add throw, faulting this page's task.
                if (m.Groups.Count == 3)
                {
                    //地址->目录名
                    dic.Add(Defines.URLRoot + m.Groups[1].Value, m.Groups[2].Value);
                }
            }

            return dic;
        }

        /// <summary>
        /// 解析图片地址
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private List<string> ParseImgUrls(string html)
        {
            cancelSource.Token.ThrowIfCancellationRequested();

            List<string> list = new List<string>();

            Regex reg = new Regex("<div.*?class=\"img-wrap\".*?>[\\w\\W]*?<img.*?alt=\"(.*?)\".*?data-original-image-url=\"(.*?)\"", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Group 1 captures the alt text and group 2 the data-original-image-url value; only
            // the latter is kept.
            foreach (Match m in reg.Matches(html))
            {
                if (m.Groups.Count == 3)
                {
                    //图片下载地址
                    list.Add(m.Groups[2].Value);
                }
            }

            return list;
        }

        /// <summary>
        /// 批量下载图片
        /// </summary>
        /// <returns></returns>
        private List<Task> DownloadImages(string savePath, List<string> urls)
        {
            List<Task> res = new List<Task>();

            foreach (string url in urls)
            {
                // Checked per address, so a cancel partway through stops the rest, while tasks
                // already started are still returned and waited on.
                if (!cancelSource.Token.IsCancellationRequested)
                {
                    // The file name is the URL's last path segment, so two images with the same
                    // name in one folder target the same file.
                    Task downTask = Req.Download(url, Path.Combine(savePath, Path.GetFileName(url)));
                    // This continuation has no options, so the count rises whether the download
                    // succeeded, failed or was cancelled; it is not in res, so callers may finish
                    // waiting before the count updates.
                    downTask.ContinueWith(t =>
                    {
                        StatusController.AddDownloadNum();
                    });

                    res.Add(downTask);
                }
            }

            return res;
        }
    }
}
