namespace BaoZouSpider
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The event is static: a closed window must not go on receiving updates.
                BaoZouSpider.Controllers.StatusController.OnStatusChange -= OnStatusChange;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelSavePath = new System.Windows.Forms.Label();
            this.textBoxSavePath = new System.Windows.Forms.TextBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.checkBoxIndex = new System.Windows.Forms.CheckBox();
            this.numericIndexStart = new System.Windows.Forms.NumericUpDown();
            this.numericIndexEnd = new System.Windows.Forms.NumericUpDown();
            this.checkBoxGif = new System.Windows.Forms.CheckBox();
            this.numericGifStart = new System.Windows.Forms.NumericUpDown();
            this.numericGifEnd = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSTC = new System.Windows.Forms.CheckBox();
            this.numericSTCStart = new System.Windows.Forms.NumericUpDown();
            this.numericSTCEnd = new System.Windows.Forms.NumericUpDown();
            this.checkBoxNCDH = new System.Windows.Forms.CheckBox();
            this.numericNCDHStart = new System.Windows.Forms.NumericUpDown();
            this.numericNCDHEnd = new System.Windows.Forms.NumericUpDown();
            this.checkBoxYC = new System.Windows.Forms.CheckBox();
            this.numericYCStart = new System.Windows.Forms.NumericUpDown();
            this.numericYCEnd = new System.Windows.Forms.NumericUpDown();
            this.checkBoxXL = new System.Windows.Forms.CheckBox();
            this.numericXLStart = new System.Windows.Forms.NumericUpDown();
            this.numericXLEnd = new System.Windows.Forms.NumericUpDown();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelState = new System.Windows.Forms.Label();
            this.labelDownloadNum = new System.Windows.Forms.Label();
            this.labelThreadNum = new System.Windows.Forms.Label();
            this.timerThreadNum = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericIndexStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericIndexEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGifStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGifEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSTCStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSTCEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNCDHStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNCDHEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYCStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYCEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericXLStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericXLEnd)).BeginInit();
            this.SuspendLayout();
            //
            // labelSavePath
            //
            this.labelSavePath.AutoSize = true;
            this.labelSavePath.Location = new System.Drawing.Point(12, 15);
            this.labelSavePath.Name = "labelSavePath";
            this.labelSavePath.Text = "保存位置";
            //
            // textBoxSavePath
            //
            this.textBoxSavePath.Location = new System.Drawing.Point(80, 12);
            this.textBoxSavePath.Name = "textBoxSavePath";
            this.textBoxSavePath.Size = new System.Drawing.Size(330, 21);
            //
            // labelStart
            //
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(140, 45);
            this.labelStart.Name = "labelStart";
            this.labelStart.Text = "开始页";
            //
            // labelEnd
            //
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(260, 45);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Text = "结束页";
            //
            // checkBoxIndex
            //
            this.checkBoxIndex.Location = new System.Drawing.Point(12, 70);
            this.checkBoxIndex.Name = "checkBoxIndex";
            this.checkBoxIndex.Size = new System.Drawing.Size(110, 20);
            this.checkBoxIndex.Text = "主页";
            //
            // numericIndexStart
            //
            this.numericIndexStart.Location = new System.Drawing.Point(140, 70);
            this.numericIndexStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericIndexStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericIndexStart.Name = "numericIndexStart";
            this.numericIndexStart.Size = new System.Drawing.Size(100, 21);
            //
            // numericIndexEnd
            //
            this.numericIndexEnd.Location = new System.Drawing.Point(260, 70);
            this.numericIndexEnd.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericIndexEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericIndexEnd.Name = "numericIndexEnd";
            this.numericIndexEnd.Size = new System.Drawing.Size(100, 21);
            //
            // checkBoxGif
            //
            this.checkBoxGif.Location = new System.Drawing.Point(12, 98);
            this.checkBoxGif.Name = "checkBoxGif";
            this.checkBoxGif.Size = new System.Drawing.Size(110, 20);
            this.checkBoxGif.Text = "Gif怪兽";
            //
            // numericGifStart
            //
            this.numericGifStart.Location = new System.Drawing.Point(140, 98);
            this.numericGifStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericGifStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericGifStart.Name = "numericGifStart";
            this.numericGifStart.Size = new System.Drawing.Size(100, 21);
            //
            // numericGifEnd
            //
            this.numericGifEnd.Location = new System.Drawing.Point(260, 98);
            this.numericGifEnd.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericGifEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericGifEnd.Name = "numericGifEnd";
            this.numericGifEnd.Size = new System.Drawing.Size(100, 21);
            //
            // checkBoxSTC
            //
            this.checkBoxSTC.Location = new System.Drawing.Point(12, 126);
            this.checkBoxSTC.Name = "checkBoxSTC";
            this.checkBoxSTC.Size = new System.Drawing.Size(110, 20);
            this.checkBoxSTC.Text = "神吐槽";
            //
            // numericSTCStart
            //
            this.numericSTCStart.Location = new System.Drawing.Point(140, 126);
            this.numericSTCStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericSTCStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericSTCStart.Name = "numericSTCStart";
            this.numericSTCStart.Size = new System.Drawing.Size(100, 21);
            //
            // numericSTCEnd
            //
            this.numericSTCEnd.Location = new System.Drawing.Point(260, 126);
            this.numericSTCEnd.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericSTCEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericSTCEnd.Name = "numericSTCEnd";
            this.numericSTCEnd.Size = new System.Drawing.Size(100, 21);
            //
            // checkBoxNCDH
            //
            this.checkBoxNCDH.Location = new System.Drawing.Point(12, 154);
            this.checkBoxNCDH.Name = "checkBoxNCDH";
            this.checkBoxNCDH.Size = new System.Drawing.Size(110, 20);
            this.checkBoxNCDH.Text = "脑残对话";
            //
            // numericNCDHStart
            //
            this.numericNCDHStart.Location = new System.Drawing.Point(140, 154);
            this.numericNCDHStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericNCDHStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericNCDHStart.Name = "numericNCDHStart";
            this.numericNCDHStart.Size = new System.Drawing.Size(100, 21);
            //
            // numericNCDHEnd
            //
            this.numericNCDHEnd.Location = new System.Drawing.Point(260, 154);
            this.numericNCDHEnd.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericNCDHEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericNCDHEnd.Name = "numericNCDHEnd";
            this.numericNCDHEnd.Size = new System.Drawing.Size(100, 21);
            //
            // checkBoxYC
            //
            this.checkBoxYC.Location = new System.Drawing.Point(12, 182);
            this.checkBoxYC.Name = "checkBoxYC";
            this.checkBoxYC.Size = new System.Drawing.Size(110, 20);
            this.checkBoxYC.Text = "原创";
            //
            // numericYCStart
            //
            this.numericYCStart.Location = new System.Drawing.Point(140, 182);
            this.numericYCStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericYCStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericYCStart.Name = "numericYCStart";
            this.numericYCStart.Size = new System.Drawing.Size(100, 21);
            //
            // numericYCEnd
            //
            this.numericYCEnd.Location = new System.Drawing.Point(260, 182);
            this.numericYCEnd.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericYCEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericYCEnd.Name = "numericYCEnd";
            this.numericYCEnd.Size = new System.Drawing.Size(100, 21);
            //
            // checkBoxXL
            //
            this.checkBoxXL.Location = new System.Drawing.Point(12, 210);
            this.checkBoxXL.Name = "checkBoxXL";
            this.checkBoxXL.Size = new System.Drawing.Size(110, 20);
            this.checkBoxXL.Text = "系列";
            //
            // numericXLStart
            //
            this.numericXLStart.Location = new System.Drawing.Point(140, 210);
            this.numericXLStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericXLStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericXLStart.Name = "numericXLStart";
            this.numericXLStart.Size = new System.Drawing.Size(100, 21);
            //
            // numericXLEnd
            //
            this.numericXLEnd.Location = new System.Drawing.Point(260, 210);
            this.numericXLEnd.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericXLEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericXLEnd.Name = "numericXLEnd";
            this.numericXLEnd.Size = new System.Drawing.Size(100, 21);
            //
            // buttonSave
            //
            this.buttonSave.Location = new System.Drawing.Point(12, 245);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 28);
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            //
            // buttonStart
            //
            this.buttonStart.Location = new System.Drawing.Point(112, 245);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(90, 28);
            this.buttonStart.Text = "开始";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            //
            // buttonStop
            //
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new System.Drawing.Point(212, 245);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(90, 28);
            this.buttonStop.Text = "停止";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            //
            // labelState
            //
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(12, 290);
            this.labelState.Name = "labelState";
            this.labelState.Text = "状态：停止";
            //
            // labelDownloadNum
            //
            this.labelDownloadNum.AutoSize = true;
            this.labelDownloadNum.Location = new System.Drawing.Point(150, 290);
            this.labelDownloadNum.Name = "labelDownloadNum";
            this.labelDownloadNum.Text = "已下载：0";
            //
            // labelThreadNum
            //
            this.labelThreadNum.AutoSize = true;
            this.labelThreadNum.Location = new System.Drawing.Point(290, 290);
            this.labelThreadNum.Name = "labelThreadNum";
            this.labelThreadNum.Text = "线程数：0";
            //
            // timerThreadNum
            //
            this.timerThreadNum.Enabled = true;
            this.timerThreadNum.Interval = 1000;
            this.timerThreadNum.Tick += new System.EventHandler(this.timerThreadNum_Tick);
            //
            // Main
            //
            this.ClientSize = new System.Drawing.Size(424, 320);
            this.Controls.Add(this.labelSavePath);
            this.Controls.Add(this.textBoxSavePath);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.checkBoxIndex);
            this.Controls.Add(this.numericIndexStart);
            this.Controls.Add(this.numericIndexEnd);
            this.Controls.Add(this.checkBoxGif);
            this.Controls.Add(this.numericGifStart);
            this.Controls.Add(this.numericGifEnd);
            this.Controls.Add(this.checkBoxSTC);
            this.Controls.Add(this.numericSTCStart);
            this.Controls.Add(this.numericSTCEnd);
            this.Controls.Add(this.checkBoxNCDH);
            this.Controls.Add(this.numericNCDHStart);
            this.Controls.Add(this.numericNCDHEnd);
            this.Controls.Add(this.checkBoxYC);
            this.Controls.Add(this.numericYCStart);
            this.Controls.Add(this.numericYCEnd);
            this.Controls.Add(this.checkBoxXL);
            this.Controls.Add(this.numericXLStart);
            this.Controls.Add(this.numericXLEnd);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelDownloadNum);
            this.Controls.Add(this.labelThreadNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "BaoZouSpider";
            ((System.ComponentModel.ISupportInitialize)(this.numericIndexStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericIndexEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGifStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGifEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSTCStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSTCEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNCDHStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNCDHEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYCStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYCEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericXLStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericXLEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelSavePath;
        private System.Windows.Forms.TextBox textBoxSavePath;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.CheckBox checkBoxIndex;
        private System.Windows.Forms.NumericUpDown numericIndexStart;
        private System.Windows.Forms.NumericUpDown numericIndexEnd;
        private System.Windows.Forms.CheckBox checkBoxGif;
        private System.Windows.Forms.NumericUpDown numericGifStart;
        private System.Windows.Forms.NumericUpDown numericGifEnd;
        private System.Windows.Forms.CheckBox checkBoxSTC;
        private System.Windows.Forms.NumericUpDown numericSTCStart;
        private System.Windows.Forms.NumericUpDown numericSTCEnd;
        private System.Windows.Forms.CheckBox checkBoxNCDH;
        private System.Windows.Forms.NumericUpDown numericNCDHStart;
        private System.Windows.Forms.NumericUpDown numericNCDHEnd;
        private System.Windows.Forms.CheckBox checkBoxYC;
        private System.Windows.Forms.NumericUpDown numericYCStart;
        private System.Windows.Forms.NumericUpDown numericYCEnd;
        private System.Windows.Forms.CheckBox checkBoxXL;
        private System.Windows.Forms.NumericUpDown numericXLStart;
        private System.Windows.Forms.NumericUpDown numericXLEnd;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelDownloadNum;
        private System.Windows.Forms.Label labelThreadNum;
        private System.Windows.Forms.Timer timerThreadNum;
    }
}
