using BaoZouSpider.Models;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace BaoZouSpider.Controllers
{
    /// <summary>
    /// 状态控制器
    /// </summary>
    public static class StatusController
    {
        /// <summary>
        /// 当前状态
        /// </summary>
        private static Status current = new Status();

        /// <summary>
        /// 当前状态的锁
        /// </summary>
        private static ReaderWriterLockSlim RWLock = new ReaderWriterLockSlim();

        /// <summary>
        /// UI上下文
        /// </summary>
        private static SynchronizationContext uiContext = null;

        /// <summary>
        /// 更新UI的线程ID
        /// </summary>
        private static int uiThreadID = -1;

        /// <summary>
        /// Every public update returns early while this has no subscriber, so nothing is recorded
        /// before the UI subscribes.
        /// </summary>
        public static event Action<Status> OnStatusChange;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="context"></param>
        /// <param name="threadID"></param>
        public static void Init(SynchronizationContext context, int threadID)
        {
            uiContext = context;
            uiThreadID = threadID;
        }

        /// <summary>
        /// 更新线程数
        /// </summary>
        public static void UpdateThreadNum()
        {
            // With no listener, neither the counts nor the state are tracked at all.
            if (null == OnStatusChange) return;

            try
            {
                RWLock.EnterWriteLock();

                // Counts every OS thread in the process except the one whose ID was given to Init.
                // Under Mono the entries are null, so every thread is counted, the UI thread too.
                current.ThreadNum = Process.GetCurrentProcess().Threads.Cast<ProcessThread>().Count(t => t?.Id != uiThreadID);
            }
            finally
            {
                RWLock.ExitWriteLock();
            }

            UpdateUIStatus();
        }

        /// <summary>
        /// 添加下载数量
        /// </summary>
        public static void AddDownloadNum()
        {
            if (null == OnStatusChange) return;

            try
            {
                RWLock.EnterWriteLock();

                // This runs under the write lock because download continuations call it from many
                // pool threads at the same time.
                ++current.DownloadNum;
            }
            finally
            {
                RWLock.ExitWriteLock();
            }

            UpdateUIStatus();
        }

        /// <summary>
        /// 更新当前状态
        /// </summary>
        /// <param name="state"></param>
        public static void UpdateState(State state)
        {
            if (null == OnStatusChange) return;

            try
            {
                RWLock.EnterWriteLock();

                current.State = state;
            }
            finally
            {
                RWLock.ExitWriteLock();
            }

            UpdateUIStatus();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public static void Reset()
        {
            if (null == OnStatusChange) return;

            try
            {
                RWLock.EnterWriteLock();

                // The instance is replaced rather than cleared, so a status already posted to the
                // UI keeps the values it had.
                current = new Status();
            }
            finally
            {
                RWLock.ExitWriteLock();
            }

            UpdateUIStatus();
        }

        private static void UpdateUIStatus()
        {
            // Init must be called before any update, or uiContext is null here. The handler runs
            // on the UI thread, and the read lock keeps writers from changing the object while the
            // UI reads it. The object passed is the one current refers to when Post is called.
            uiContext.Post(s =>
            {
                try
                {
                    RWLock.EnterReadLock();

                    OnStatusChange(s as Status);
                }
                finally
                {
                    RWLock.ExitReadLock();
                }
            }, current);
        }
    }
}
