/*
 * Checks that creating an AppController in an empty workspace makes config.json and the Images
 * folder. It then saves settings, reads them back through a new controller and checks the derived
 * series path and the created save folder. Finally it checks that a blank save path does not
 * replace the stored one.
 */
using System.IO;
using BaoZouSpider.Controllers;
using BaoZouSpider.Models;
using Xunit;

namespace BaoZouSpider.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            using (Workspace ws = new Workspace())
            {
                AppController app = new AppController();
                Assert.True(File.Exists(Path.Combine(ws.Dir, "config.json")));
                Assert.True(Directory.Exists(Path.Combine(ws.Dir, "Images")));

                Config config = new Config { SavePath = Path.Combine(ws.Dir, "Pics"), EnableGif = false, STCStart = 3, XLEnd = 7 };
                app.SaveConfig(config);

                Config loaded = new AppController().GetConfig();
                Assert.Equal(config.SavePath, loaded.SavePath);
                // SavePathXL is derived: a SavePath of ws/Pics reads back as ws/Pics/系列.
                Assert.Equal(Path.Combine(ws.Dir, "Pics", "系列"), loaded.SavePathXL);
                Assert.False(loaded.EnableGif);
                // EnableIndex was not set in the initializer, yet it reads back true.
                Assert.True(loaded.EnableIndex);
                Assert.Equal(3, loaded.STCStart);
                Assert.Equal(7, loaded.XLEnd);
                Assert.True(Directory.Exists(config.SavePath));

                // A whitespace-only path is saved, but the previous Pics path stays stored.
                loaded.SavePath = " ";
                app.SaveConfig(loaded);
                Assert.Equal(config.SavePath, new AppController().GetConfig().SavePath);
            }
        }
    }
}
