using System;
using System.IO;
using Xunit;

// StatusController is static: the tests that drive it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BaoZouSpider.Tests
{
    /// <summary>
    /// 临时的当前目录。AppController reads and writes config.json in it, and the default save
    /// folder lies in it.
    /// </summary>
    sealed class Workspace : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;

        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public Workspace()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Dir, true);
        }
    }
}
