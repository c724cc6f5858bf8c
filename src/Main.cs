/*
 * Binds the window's controls to the application's settings and run state. The constructor builds
 * the controls, gives the UI thread's synchronization context to AppController, subscribes to the
 * static status event and fills the controls from the stored Config. Save and Start both rebuild a
 * Config from the controls and pass it to AppController; Start then launches the crawl, and Stop
 * asks it to cancel. Status changes return through OnStatusChange, which updates the labels and
 * buttons, while a one-second timer asks StatusController to refresh the thread count.
 */
#region Using Statements
using System;
using System.Threading;
using System.Windows.Forms;
using BaoZouSpider.Controllers;
using BaoZouSpider.Models;
#endregion

namespace BaoZouSpider
{
    /// <summary>
    /// Main窗体。编辑配置、开始与停止爬取、显示状态的主窗口。
    /// </summary>
    public partial class Main : Form
    {
        private AppController appController;

        /// <summary>
        /// Main窗体构造方法。
        /// </summary>
        public Main(AppController appController)
        {
            InitializeComponent();

            this.appController = appController;

            // The controls above installed the UI context, so status updates are posted to this
            // thread from now on.
#pragma warning disable 618
            appController.SetContext(SynchronizationContext.Current, AppDomain.GetCurrentThreadId());
#pragma warning restore 618
            // The form subscribes before ShowConfig and before any Start can run, so the first
            // status a run posts already reaches the labels.
            StatusController.OnStatusChange += OnStatusChange;

            ShowConfig(appController.GetConfig());
        }

        /// <summary>
        /// 显示配置
        /// </summary>
        private void ShowConfig(Config config)
        {
            // Each NumericUpDown accepts only 1 to 100000, so a stored start or end outside that
            // range makes its Value assignment throw ArgumentOutOfRangeException.
            textBoxSavePath.Text = config.SavePath;

            checkBoxIndex.Checked = config.EnableIndex;
            numericIndexStart.Value = config.IndexStart;
            numericIndexEnd.Value = config.IndexEnd;

            checkBoxGif.Checked = config.EnableGif;
            numericGifStart.Value = config.GifStart;
            numericGifEnd.Value = config.GifEnd;

            checkBoxSTC.Checked = config.EnableSTC;
            numericSTCStart.Value = config.STCStart;
            numericSTCEnd.Value = config.STCEnd;

            checkBoxNCDH.Checked = config.EnableNCDH;
            numericNCDHStart.Value = config.NCDHStart;
            numericNCDHEnd.Value = config.NCDHEnd;

            checkBoxYC.Checked = config.EnableYC;
            numericYCStart.Value = config.YCStart;
            numericYCEnd.Value = config.YCEnd;

            checkBoxXL.Checked = config.EnableXL;
            numericXLStart.Value = config.XLStart;
            numericXLEnd.Value = config.XLEnd;
        }

        /// <summary>
        /// 由窗口中的值生成配置并保存
        /// </summary>
        private void SaveConfig()
        {
            // A new Config is built from scratch, so each save overwrites every setting the window
            // shows.
            Config config = new Config();

            // The previous folder comes first: a blank box is ignored by the setter and keeps it.
            config.SavePath = appController.GetConfig().SavePath;
            config.SavePath = textBoxSavePath.Text;

            config.EnableIndex = checkBoxIndex.Checked;
            config.IndexStart = (int)numericIndexStart.Value;
            config.IndexEnd = (int)numericIndexEnd.Value;

            config.EnableGif = checkBoxGif.Checked;
            config.GifStart = (int)numericGifStart.Value;
            config.GifEnd = (int)numericGifEnd.Value;

            config.EnableSTC = checkBoxSTC.Checked;
            config.STCStart = (int)numericSTCStart.Value;
            config.STCEnd = (int)numericSTCEnd.Value;

            config.EnableNCDH = checkBoxNCDH.Checked;
            config.NCDHStart = (int)numericNCDHStart.Value;
            config.NCDHEnd = (int)numericNCDHEnd.Value;

            config.EnableYC = checkBoxYC.Checked;
            config.YCStart = (int)numericYCStart.Value;
            config.YCEnd = (int)numericYCEnd.Value;

            config.EnableXL = checkBoxXL.Checked;
            config.XLStart = (int)numericXLStart.Value;
            config.XLEnd = (int)numericXLEnd.Value;

            appController.SaveConfig(config);
        }

        /// <summary>
        /// 显示状态，按钮随状态启用
        /// </summary>
        private void OnStatusChange(Status status)
        {
            labelState.Text = "状态：" + status.State;
            labelDownloadNum.Text = "已下载：" + status.DownloadNum;
            labelThreadNum.Text = "线程数：" + status.ThreadNum;

            // Start stays disabled while a run is running or cancelling, and Stop is enabled only
            // while it runs. For example, 已取消 enables Start and disables Stop.
            buttonStart.Enabled = status.State != State.运行中 && status.State != State.正在取消;
            buttonStop.Enabled = status.State == State.运行中;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Saving first means the crawl uses the values on screen, even if Save was never
            // pressed.
            SaveConfig();
            appController.Start();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            appController.Stop();
        }

        private void timerThreadNum_Tick(object sender, EventArgs e)
        {
            // This fires every 1000 ms for as long as the window is open, because the timer is
            // enabled from construction.
            StatusController.UpdateThreadNum();
        }
    }
}
