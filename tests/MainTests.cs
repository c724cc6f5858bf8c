/*
 * Drives the main window in a temporary workspace. It checks the save path the window shows at
 * start, edits three controls and clicks save. It then reads the config back through a new
 * AppController to confirm that the edited values were stored and that the values it left alone
 * are unchanged.
 */
using System.IO;
using System.Windows.Forms;
using BaoZouSpider.Controllers;
using BaoZouSpider.Models;
using Xunit;

namespace BaoZouSpider.Tests
{
    /// <summary>
    /// Needs a display: the test command runs under xvfb-run.
    /// </summary>
    public class MainTests
    {
        [Fact]
        public void SaveWritesTheWindowsValues()
        {
            using (Workspace ws = new Workspace())
            using (Main window = new Main(new AppController()))
            {
                window.Show();
                // Searches all nested controls and takes the first match, so a missing name
                // throws.
                Control Find(string name) => window.Controls.Find(name, true)[0];

                Assert.Equal(Path.Combine(ws.Dir, "Images"), Find("textBoxSavePath").Text);

                Find("textBoxSavePath").Text = Path.Combine(ws.Dir, "Saved");
                ((CheckBox)Find("checkBoxGif")).Checked = false;
                ((NumericUpDown)Find("numericXLEnd")).Value = 5;
                ((Button)Find("buttonSave")).PerformClick();

                // A fresh controller reads the stored file instead of the window's state.
                Config saved = new AppController().GetConfig();
                Assert.Equal(Path.Combine(ws.Dir, "Saved"), saved.SavePath);
                Assert.False(saved.EnableGif);
                Assert.True(saved.EnableSTC);
                Assert.Equal(5, saved.XLEnd);
                Assert.Equal(1000, saved.IndexEnd);
            }
        }
    }
}
