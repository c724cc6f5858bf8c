/*
 * Runs whole crawls end to end through AppController and checks the files each crawl leaves on
 * disk. A static listener copies every posted Status into latest. Crawl records latest, starts the
 * run and polls until a different status arrives whose state is neither running nor cancelling.
 * Pages builds a Config with every category off and one shared page range, and each test then
 * enables the categories it needs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BaoZouSpider.Controllers;
using BaoZouSpider.Models;
using Xunit;

namespace BaoZouSpider.Tests
{
    /// <summary>
    /// Crawls through AppController as the window drives it, against the website stand-in
    /// (stubs/site.py, which the test command starts and points http_proxy at).
    /// </summary>
    public class CrawlTests
    {
        /// <summary>
        /// This field is written by whichever thread the context posts to and read by Crawl's
        /// polling loop.
        /// </summary>
        private static Status latest;

        static CrawlTests()
        {
            // Never removed: a status posted after a test ends still finds a listener.
            StatusController.OnStatusChange += s => latest = s;
        }

        private static Config Pages(string savePath, int start, int end)
        {
            Config config = new Config { SavePath = savePath };
            config.EnableIndex = config.EnableGif = config.EnableSTC = config.EnableNCDH = config.EnableYC = config.EnableXL = false;
            config.XLStart = config.YCStart = config.NCDHStart = config.STCStart = config.GifStart = config.IndexStart = start;
            config.XLEnd = config.YCEnd = config.NCDHEnd = config.STCEnd = config.GifEnd = config.IndexEnd = end;
            return config;
        }

        /// <summary>
        /// Starts the crawl and waits until this run ends.
        /// </summary>
        private static Status Crawl(Config config, Action<AppController> whileRunning = null)
        {
            AppController app = new AppController();
            // The base SynchronizationContext posts to the thread pool, so status callbacks arrive
            // without any UI thread.
            app.SetContext(new SynchronizationContext(), -1);
            app.SaveConfig(config);

            // This is captured before Start, so a status already left by an earlier test cannot
            // end this wait.
            Status before = latest;
            app.Start();
            whileRunning?.Invoke(app);

            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromMinutes(2))
            {
                Status status = latest;
                // The loop waits up to two minutes and polls every 50 ms; 运行中 and 正在取消 mean the
                // run has not ended yet.
                if (status != before && status.State != State.运行中 && status.State != State.正在取消) return status;
                Thread.Sleep(50);
            }
            throw new TimeoutException("last state: " + latest.State);
        }

        private static string[] Files(string dir)
        {
            return Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void PlainListsFillOneFolderEach()
        {
            using (Workspace ws = new Workspace())
            {
                Config config = Pages(Path.Combine(ws.Dir, "Pics"), 1, 2);
                config.EnableIndex = config.EnableGif = config.EnableSTC = config.EnableNCDH = config.EnableYC = true;

                Status status = Crawl(config);
                Assert.Equal(State.完毕, status.State);
                // The count goes up just after each download ends.
                Assert.True(SpinWait.SpinUntil(() => status.DownloadNum == 30, 5000));

                // Five categories, times pages 1 and 2, times three files a page, gives the 30
                // downloads awaited above.
                Assert.Equal(new[] { "all-1-1.png", "all-1-2.png", "all-1-3.png", "all-2-1.png", "all-2-2.png", "all-2-3.png" }, Files(config.SavePathIndex));
                Assert.Equal(6, Files(config.SavePathGIF).Count(f => f.StartsWith("gif-")));
                Assert.Equal(6, Files(config.SavePathSTC).Count(f => f.StartsWith("tucao-")));
                Assert.Equal(6, Files(config.SavePathNCDH).Count(f => f.StartsWith("duihua-")));
                Assert.Equal(6, Files(config.SavePathYC).Count(f => f.StartsWith("originality-")));
                // 0x89 is the first byte of the PNG signature, so the saved file starts with the
                // image's bytes.
                Assert.Equal(0x89, File.ReadAllBytes(Path.Combine(config.SavePathIndex, "all-2-3.png"))[0]);
                // Pages left XL off, so its folder is never created.
                Assert.False(Directory.Exists(config.SavePathXL));
            }
        }

        [Fact]
        public void SeriesGiveOneFolderEach()
        {
            using (Workspace ws = new Workspace())
            {
                Config config = Pages(Path.Combine(ws.Dir, "Pics"), 1, 2);
                config.EnableXL = true;

                Status status = Crawl(config);
                Assert.Equal(State.完毕, status.State);
                // This expects eight downloads in all across the four series folders checked
                // below.
                Assert.True(SpinWait.SpinUntil(() => status.DownloadNum == 8, 5000));

                string[] folders = Directory.GetDirectories(config.SavePathXL).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "猫狗1", "猫狗2", "系列1", "系列2" }, folders);
                Assert.Equal(new[] { "series-2-2-1.png", "series-2-2-2.png" }, Files(Path.Combine(config.SavePathXL, "猫狗2")));
                // The series titled ".." is skipped: nothing lands beside 系列.
                Assert.Empty(Directory.GetFiles(config.SavePath));
                // The save path holds just one folder, so no category other than the series one
                // created a folder.
                Assert.Single(Directory.GetDirectories(config.SavePath));
            }
        }

        [Fact]
        public void PagePastTheLastEndsIncomplete()
        {
            using (Workspace ws = new Workspace())
            {
                Config config = Pages(Path.Combine(ws.Dir, "Pics"), 20, 21);
                config.EnableIndex = true;

                Status status = Crawl(config);

                // Page 20 yields three files and page 21 yields none, so the run reports 未完整下载
                // instead of 完毕.
                Assert.Equal(State.未完整下载, status.State);
                Assert.Equal(new[] { "all-20-1.png", "all-20-2.png", "all-20-3.png" }, Files(config.SavePathIndex));
            }
        }

        [Fact]
        public void NoPageToFetchEndsDone()
        {
            using (Workspace ws = new Workspace())
            {
                // Every category off, then one on with its start past its end.
                Config config = Pages(Path.Combine(ws.Dir, "Pics"), 1, 2);
                // With every category off nothing is fetched, yet the run still ends 完毕.
                Assert.Equal(State.完毕, Crawl(config).State);

                config = Pages(Path.Combine(ws.Dir, "Pics"), 3, 2);
                config.EnableIndex = true;
                Assert.Equal(State.完毕, Crawl(config).State);
                // GetFiles throws on a missing folder, so this also shows the index folder is
                // created even when start 3 is past end 2.
                Assert.Empty(Directory.GetFiles(config.SavePathIndex));
            }
        }

        [Fact]
        public void StopDuringLongRunEndsCancelled()
        {
            using (Workspace ws = new Workspace())
            {
                // Pages 1 to 1000 keep the run busy long enough for Stop, which the test thread
                // calls 300 ms after Start.
                Config config = Pages(Path.Combine(ws.Dir, "Pics"), 1, 1000);
                config.EnableIndex = config.EnableXL = true;

                Status status = Crawl(config, app =>
                {
                    Thread.Sleep(300);
                    app.Stop();
                });

                Assert.Equal(State.已取消, status.State);
            }
        }
    }
}
