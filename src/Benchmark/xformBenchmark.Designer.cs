namespace QUAMERA.HMES.Benchmark
{
    partial class xformBenchmark
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlGPUComponent = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUScoreFps = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUImmediate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUImmediateScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUDisplayList = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUDisplayListScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUVertexArray = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUVertexArrayScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUVertexBuffer = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUVertexBufferScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatusOne = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPULinesScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPULines = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUMillionPerSecond = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPULinesMsec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUVertexBufferMsec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUVertexArrayMsec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUDisplayListMsec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGPUImmediateMsec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatusTwo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemProcessor = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemVideo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemMemory = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemProcessorValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemMemoryValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemVideoValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemOSValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSystemOS = new DevExpress.XtraEditors.LabelControl();
            this.viewportPanelScene = new QUAMERA.HMES.WinForms.Controls.ViewportPanel();
            this.simpleButtonRun = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl4 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlCPUMultiThreadScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCPUMultiThread = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMemoryWriteScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMemoryWrite = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMemoryReadScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMemoryRead = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCPUSIMDScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCPUSIMD = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCPUSingleThreadScore = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCPUSingleThread = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl3 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlCPUInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlGPUComponent
            // 
            this.labelControlGPUComponent.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlGPUComponent.Appearance.Options.UseFont = true;
            this.labelControlGPUComponent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUComponent.Location = new System.Drawing.Point(830, 224);
            this.labelControlGPUComponent.Name = "labelControlGPUComponent";
            this.labelControlGPUComponent.Size = new System.Drawing.Size(85, 15);
            this.labelControlGPUComponent.TabIndex = 16;
            this.labelControlGPUComponent.Text = "Component";
            // 
            // labelControlGPUScoreFps
            // 
            this.labelControlGPUScoreFps.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlGPUScoreFps.Appearance.Options.UseFont = true;
            this.labelControlGPUScoreFps.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUScoreFps.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUScoreFps.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUScoreFps.Location = new System.Drawing.Point(921, 224);
            this.labelControlGPUScoreFps.Name = "labelControlGPUScoreFps";
            this.labelControlGPUScoreFps.Size = new System.Drawing.Size(75, 15);
            this.labelControlGPUScoreFps.TabIndex = 17;
            this.labelControlGPUScoreFps.Text = "Score fps";
            // 
            // labelControlGPUImmediate
            // 
            this.labelControlGPUImmediate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUImmediate.Location = new System.Drawing.Point(830, 266);
            this.labelControlGPUImmediate.Name = "labelControlGPUImmediate";
            this.labelControlGPUImmediate.Size = new System.Drawing.Size(85, 15);
            this.labelControlGPUImmediate.TabIndex = 22;
            this.labelControlGPUImmediate.Text = "Immediate";
            // 
            // labelControlGPUImmediateScore
            // 
            this.labelControlGPUImmediateScore.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUImmediateScore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUImmediateScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUImmediateScore.Location = new System.Drawing.Point(921, 266);
            this.labelControlGPUImmediateScore.Name = "labelControlGPUImmediateScore";
            this.labelControlGPUImmediateScore.Size = new System.Drawing.Size(75, 15);
            this.labelControlGPUImmediateScore.TabIndex = 23;
            this.labelControlGPUImmediateScore.Text = "...";
            // 
            // labelControlGPUDisplayList
            // 
            this.labelControlGPUDisplayList.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUDisplayList.Location = new System.Drawing.Point(830, 287);
            this.labelControlGPUDisplayList.Name = "labelControlGPUDisplayList";
            this.labelControlGPUDisplayList.Size = new System.Drawing.Size(85, 15);
            this.labelControlGPUDisplayList.TabIndex = 25;
            this.labelControlGPUDisplayList.Text = "DisplayList";
            // 
            // labelControlGPUDisplayListScore
            // 
            this.labelControlGPUDisplayListScore.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUDisplayListScore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUDisplayListScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUDisplayListScore.Location = new System.Drawing.Point(921, 287);
            this.labelControlGPUDisplayListScore.Name = "labelControlGPUDisplayListScore";
            this.labelControlGPUDisplayListScore.Size = new System.Drawing.Size(75, 15);
            this.labelControlGPUDisplayListScore.TabIndex = 26;
            this.labelControlGPUDisplayListScore.Text = "...";
            // 
            // labelControlGPUVertexArray
            // 
            this.labelControlGPUVertexArray.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUVertexArray.Location = new System.Drawing.Point(830, 308);
            this.labelControlGPUVertexArray.Name = "labelControlGPUVertexArray";
            this.labelControlGPUVertexArray.Size = new System.Drawing.Size(85, 15);
            this.labelControlGPUVertexArray.TabIndex = 28;
            this.labelControlGPUVertexArray.Text = "Vertex Array";
            // 
            // labelControlGPUVertexArrayScore
            // 
            this.labelControlGPUVertexArrayScore.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUVertexArrayScore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUVertexArrayScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUVertexArrayScore.Location = new System.Drawing.Point(921, 308);
            this.labelControlGPUVertexArrayScore.Name = "labelControlGPUVertexArrayScore";
            this.labelControlGPUVertexArrayScore.Size = new System.Drawing.Size(75, 15);
            this.labelControlGPUVertexArrayScore.TabIndex = 29;
            this.labelControlGPUVertexArrayScore.Text = "...";
            // 
            // labelControlGPUVertexBuffer
            // 
            this.labelControlGPUVertexBuffer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUVertexBuffer.Location = new System.Drawing.Point(830, 329);
            this.labelControlGPUVertexBuffer.Name = "labelControlGPUVertexBuffer";
            this.labelControlGPUVertexBuffer.Size = new System.Drawing.Size(85, 15);
            this.labelControlGPUVertexBuffer.TabIndex = 31;
            this.labelControlGPUVertexBuffer.Text = "Vertex Buffer";
            // 
            // labelControlGPUVertexBufferScore
            // 
            this.labelControlGPUVertexBufferScore.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUVertexBufferScore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUVertexBufferScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUVertexBufferScore.Location = new System.Drawing.Point(921, 329);
            this.labelControlGPUVertexBufferScore.Name = "labelControlGPUVertexBufferScore";
            this.labelControlGPUVertexBufferScore.Size = new System.Drawing.Size(75, 15);
            this.labelControlGPUVertexBufferScore.TabIndex = 32;
            this.labelControlGPUVertexBufferScore.Text = "...";
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlTitle.Appearance.Options.UseFont = true;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Location = new System.Drawing.Point(830, 12);
            this.labelControlTitle.Margin = new System.Windows.Forms.Padding(15, 9, 9, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(292, 20);
            this.labelControlTitle.TabIndex = 1;
            this.labelControlTitle.Text = "Rate your Computer\'s Performance";
            // 
            // labelControlGPUInfo
            // 
            this.labelControlGPUInfo.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlGPUInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlGPUInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUInfo.Location = new System.Drawing.Point(830, 203);
            this.labelControlGPUInfo.Name = "labelControlGPUInfo";
            this.labelControlGPUInfo.Size = new System.Drawing.Size(292, 15);
            this.labelControlGPUInfo.TabIndex = 15;
            this.labelControlGPUInfo.Text = "CPU to GPU data transfer and OpenGL render performance.";
            // 
            // labelControlStatusOne
            // 
            this.labelControlStatusOne.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatusOne.Location = new System.Drawing.Point(830, 427);
            this.labelControlStatusOne.Name = "labelControlStatusOne";
            this.labelControlStatusOne.Size = new System.Drawing.Size(292, 15);
            this.labelControlStatusOne.TabIndex = 37;
            this.labelControlStatusOne.Text = "...";
            // 
            // labelControlTotalScore
            // 
            this.labelControlTotalScore.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlTotalScore.Appearance.Options.UseFont = true;
            this.labelControlTotalScore.Appearance.Options.UseTextOptions = true;
            this.labelControlTotalScore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTotalScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTotalScore.Location = new System.Drawing.Point(921, 350);
            this.labelControlTotalScore.Name = "labelControlTotalScore";
            this.labelControlTotalScore.Size = new System.Drawing.Size(75, 15);
            this.labelControlTotalScore.TabIndex = 34;
            this.labelControlTotalScore.Text = "...";
            // 
            // labelControlGPULinesScore
            // 
            this.labelControlGPULinesScore.Appearance.Options.UseTextOptions = true;
            this.labelControlGPULinesScore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPULinesScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPULinesScore.Location = new System.Drawing.Point(921, 245);
            this.labelControlGPULinesScore.Name = "labelControlGPULinesScore";
            this.labelControlGPULinesScore.Size = new System.Drawing.Size(75, 15);
            this.labelControlGPULinesScore.TabIndex = 20;
            this.labelControlGPULinesScore.Text = "...";
            // 
            // labelControlGPULines
            // 
            this.labelControlGPULines.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPULines.Location = new System.Drawing.Point(830, 245);
            this.labelControlGPULines.Name = "labelControlGPULines";
            this.labelControlGPULines.Size = new System.Drawing.Size(85, 15);
            this.labelControlGPULines.TabIndex = 19;
            this.labelControlGPULines.Text = "Lines";
            // 
            // labelControlGPUMillionPerSecond
            // 
            this.labelControlGPUMillionPerSecond.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlGPUMillionPerSecond.Appearance.Options.UseFont = true;
            this.labelControlGPUMillionPerSecond.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUMillionPerSecond.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUMillionPerSecond.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUMillionPerSecond.Location = new System.Drawing.Point(1002, 224);
            this.labelControlGPUMillionPerSecond.Name = "labelControlGPUMillionPerSecond";
            this.labelControlGPUMillionPerSecond.Size = new System.Drawing.Size(109, 15);
            this.labelControlGPUMillionPerSecond.TabIndex = 18;
            this.labelControlGPUMillionPerSecond.Text = "Million/second";
            // 
            // labelControlGPULinesMsec
            // 
            this.labelControlGPULinesMsec.Appearance.Options.UseTextOptions = true;
            this.labelControlGPULinesMsec.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPULinesMsec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPULinesMsec.Location = new System.Drawing.Point(1002, 245);
            this.labelControlGPULinesMsec.Name = "labelControlGPULinesMsec";
            this.labelControlGPULinesMsec.Size = new System.Drawing.Size(109, 15);
            this.labelControlGPULinesMsec.TabIndex = 21;
            this.labelControlGPULinesMsec.Text = "...";
            // 
            // labelControlGPUVertexBufferMsec
            // 
            this.labelControlGPUVertexBufferMsec.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUVertexBufferMsec.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUVertexBufferMsec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUVertexBufferMsec.Location = new System.Drawing.Point(1002, 329);
            this.labelControlGPUVertexBufferMsec.Name = "labelControlGPUVertexBufferMsec";
            this.labelControlGPUVertexBufferMsec.Size = new System.Drawing.Size(109, 15);
            this.labelControlGPUVertexBufferMsec.TabIndex = 33;
            this.labelControlGPUVertexBufferMsec.Text = "...";
            // 
            // labelControlGPUVertexArrayMsec
            // 
            this.labelControlGPUVertexArrayMsec.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUVertexArrayMsec.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUVertexArrayMsec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUVertexArrayMsec.Location = new System.Drawing.Point(1002, 308);
            this.labelControlGPUVertexArrayMsec.Name = "labelControlGPUVertexArrayMsec";
            this.labelControlGPUVertexArrayMsec.Size = new System.Drawing.Size(109, 15);
            this.labelControlGPUVertexArrayMsec.TabIndex = 30;
            this.labelControlGPUVertexArrayMsec.Text = "...";
            // 
            // labelControlGPUDisplayListMsec
            // 
            this.labelControlGPUDisplayListMsec.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUDisplayListMsec.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUDisplayListMsec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUDisplayListMsec.Location = new System.Drawing.Point(1002, 287);
            this.labelControlGPUDisplayListMsec.Name = "labelControlGPUDisplayListMsec";
            this.labelControlGPUDisplayListMsec.Size = new System.Drawing.Size(109, 15);
            this.labelControlGPUDisplayListMsec.TabIndex = 27;
            this.labelControlGPUDisplayListMsec.Text = "...";
            // 
            // labelControlGPUImmediateMsec
            // 
            this.labelControlGPUImmediateMsec.Appearance.Options.UseTextOptions = true;
            this.labelControlGPUImmediateMsec.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGPUImmediateMsec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGPUImmediateMsec.Location = new System.Drawing.Point(1002, 266);
            this.labelControlGPUImmediateMsec.Name = "labelControlGPUImmediateMsec";
            this.labelControlGPUImmediateMsec.Size = new System.Drawing.Size(109, 15);
            this.labelControlGPUImmediateMsec.TabIndex = 24;
            this.labelControlGPUImmediateMsec.Text = "...";
            // 
            // labelControlStatusTwo
            // 
            this.labelControlStatusTwo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatusTwo.Location = new System.Drawing.Point(830, 448);
            this.labelControlStatusTwo.Name = "labelControlStatusTwo";
            this.labelControlStatusTwo.Size = new System.Drawing.Size(292, 15);
            this.labelControlStatusTwo.TabIndex = 38;
            this.labelControlStatusTwo.Text = "...";
            // 
            // labelControlSystemProcessor
            // 
            this.labelControlSystemProcessor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemProcessor.Location = new System.Drawing.Point(830, 490);
            this.labelControlSystemProcessor.Name = "labelControlSystemProcessor";
            this.labelControlSystemProcessor.Size = new System.Drawing.Size(65, 15);
            this.labelControlSystemProcessor.TabIndex = 40;
            this.labelControlSystemProcessor.Text = "Processor:";
            // 
            // labelControlSystemVideo
            // 
            this.labelControlSystemVideo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemVideo.Location = new System.Drawing.Point(830, 532);
            this.labelControlSystemVideo.Name = "labelControlSystemVideo";
            this.labelControlSystemVideo.Size = new System.Drawing.Size(65, 15);
            this.labelControlSystemVideo.TabIndex = 44;
            this.labelControlSystemVideo.Text = "Video:";
            // 
            // labelControlSystemMemory
            // 
            this.labelControlSystemMemory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemMemory.Location = new System.Drawing.Point(830, 511);
            this.labelControlSystemMemory.Name = "labelControlSystemMemory";
            this.labelControlSystemMemory.Size = new System.Drawing.Size(65, 15);
            this.labelControlSystemMemory.TabIndex = 42;
            this.labelControlSystemMemory.Text = "Memory:";
            // 
            // labelControlSystemProcessorValue
            // 
            this.labelControlSystemProcessorValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemProcessorValue.Location = new System.Drawing.Point(901, 490);
            this.labelControlSystemProcessorValue.Name = "labelControlSystemProcessorValue";
            this.labelControlSystemProcessorValue.Size = new System.Drawing.Size(210, 15);
            this.labelControlSystemProcessorValue.TabIndex = 41;
            this.labelControlSystemProcessorValue.Text = "-";
            // 
            // labelControlSystemMemoryValue
            // 
            this.labelControlSystemMemoryValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemMemoryValue.Location = new System.Drawing.Point(901, 511);
            this.labelControlSystemMemoryValue.Name = "labelControlSystemMemoryValue";
            this.labelControlSystemMemoryValue.Size = new System.Drawing.Size(210, 15);
            this.labelControlSystemMemoryValue.TabIndex = 43;
            this.labelControlSystemMemoryValue.Text = "-";
            // 
            // labelControlSystemVideoValue
            // 
            this.labelControlSystemVideoValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemVideoValue.Location = new System.Drawing.Point(901, 532);
            this.labelControlSystemVideoValue.Name = "labelControlSystemVideoValue";
            this.labelControlSystemVideoValue.Size = new System.Drawing.Size(210, 15);
            this.labelControlSystemVideoValue.TabIndex = 45;
            this.labelControlSystemVideoValue.Text = "-";
            // 
            // labelControlSystemOSValue
            // 
            this.labelControlSystemOSValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemOSValue.Location = new System.Drawing.Point(901, 553);
            this.labelControlSystemOSValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.labelControlSystemOSValue.Name = "labelControlSystemOSValue";
            this.labelControlSystemOSValue.Size = new System.Drawing.Size(210, 15);
            this.labelControlSystemOSValue.TabIndex = 47;
            this.labelControlSystemOSValue.Text = "-";
            // 
            // labelControlSystemOS
            // 
            this.labelControlSystemOS.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSystemOS.Location = new System.Drawing.Point(830, 553);
            this.labelControlSystemOS.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.labelControlSystemOS.Name = "labelControlSystemOS";
            this.labelControlSystemOS.Size = new System.Drawing.Size(65, 15);
            this.labelControlSystemOS.TabIndex = 46;
            this.labelControlSystemOS.Text = "OS:";
            // 
            // viewportPanelScene
            // 
            this.viewportPanelScene.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewportPanelScene.DoPaintBackground = true;
            this.viewportPanelScene.Location = new System.Drawing.Point(12, 12);
            this.viewportPanelScene.Name = "viewportPanelScene";
            this.viewportPanelScene.Size = new System.Drawing.Size(800, 600);
            this.viewportPanelScene.TabIndex = 0;
            this.viewportPanelScene.Paint += new System.Windows.Forms.PaintEventHandler(this.viewPanelScene_Paint);
            // 
            // simpleButtonRun
            // 
            this.simpleButtonRun.Location = new System.Drawing.Point(911, 392);
            this.simpleButtonRun.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.simpleButtonRun.Name = "simpleButtonRun";
            this.simpleButtonRun.Size = new System.Drawing.Size(128, 23);
            this.simpleButtonRun.TabIndex = 36;
            this.simpleButtonRun.Text = "Run the Assessment";
            this.simpleButtonRun.Click += new System.EventHandler(this.simpleButtonRun_Click);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(830, 589);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 48;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(911, 589);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 49;
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(1053, 589);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 50;
            this.simpleButtonClose.Text = "Close";
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(830, 182);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl2.Size = new System.Drawing.Size(292, 15);
            this.separatorControl2.TabIndex = 14;
            // 
            // separatorControl4
            // 
            this.separatorControl4.Location = new System.Drawing.Point(830, 469);
            this.separatorControl4.Name = "separatorControl4";
            this.separatorControl4.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl4.Size = new System.Drawing.Size(292, 15);
            this.separatorControl4.TabIndex = 39;
            // 
            // labelControlCPUMultiThreadScore
            // 
            this.labelControlCPUMultiThreadScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUMultiThreadScore.Location = new System.Drawing.Point(941, 98);
            this.labelControlCPUMultiThreadScore.Name = "labelControlCPUMultiThreadScore";
            this.labelControlCPUMultiThreadScore.Size = new System.Drawing.Size(150, 15);
            this.labelControlCPUMultiThreadScore.TabIndex = 7;
            this.labelControlCPUMultiThreadScore.Text = "...";
            // 
            // labelControlCPUMultiThread
            // 
            this.labelControlCPUMultiThread.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUMultiThread.Location = new System.Drawing.Point(830, 98);
            this.labelControlCPUMultiThread.Name = "labelControlCPUMultiThread";
            this.labelControlCPUMultiThread.Size = new System.Drawing.Size(85, 15);
            this.labelControlCPUMultiThread.TabIndex = 6;
            this.labelControlCPUMultiThread.Text = "CPU multi thread";
            // 
            // labelControlMemoryWriteScore
            // 
            this.labelControlMemoryWriteScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMemoryWriteScore.Location = new System.Drawing.Point(941, 161);
            this.labelControlMemoryWriteScore.Name = "labelControlMemoryWriteScore";
            this.labelControlMemoryWriteScore.Size = new System.Drawing.Size(150, 15);
            this.labelControlMemoryWriteScore.TabIndex = 13;
            this.labelControlMemoryWriteScore.Text = "...";
            // 
            // labelControlMemoryWrite
            // 
            this.labelControlMemoryWrite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMemoryWrite.Location = new System.Drawing.Point(830, 161);
            this.labelControlMemoryWrite.Name = "labelControlMemoryWrite";
            this.labelControlMemoryWrite.Size = new System.Drawing.Size(85, 15);
            this.labelControlMemoryWrite.TabIndex = 12;
            this.labelControlMemoryWrite.Text = "Memory Write";
            // 
            // labelControlMemoryReadScore
            // 
            this.labelControlMemoryReadScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMemoryReadScore.Location = new System.Drawing.Point(941, 140);
            this.labelControlMemoryReadScore.Name = "labelControlMemoryReadScore";
            this.labelControlMemoryReadScore.Size = new System.Drawing.Size(150, 15);
            this.labelControlMemoryReadScore.TabIndex = 11;
            this.labelControlMemoryReadScore.Text = "...";
            // 
            // labelControlMemoryRead
            // 
            this.labelControlMemoryRead.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMemoryRead.Location = new System.Drawing.Point(830, 140);
            this.labelControlMemoryRead.Name = "labelControlMemoryRead";
            this.labelControlMemoryRead.Size = new System.Drawing.Size(85, 15);
            this.labelControlMemoryRead.TabIndex = 10;
            this.labelControlMemoryRead.Text = "Memory Read";
            // 
            // labelControlCPUSIMDScore
            // 
            this.labelControlCPUSIMDScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUSIMDScore.Location = new System.Drawing.Point(941, 119);
            this.labelControlCPUSIMDScore.Name = "labelControlCPUSIMDScore";
            this.labelControlCPUSIMDScore.Size = new System.Drawing.Size(150, 15);
            this.labelControlCPUSIMDScore.TabIndex = 9;
            this.labelControlCPUSIMDScore.Text = "...";
            // 
            // labelControlCPUSIMD
            // 
            this.labelControlCPUSIMD.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUSIMD.Location = new System.Drawing.Point(830, 119);
            this.labelControlCPUSIMD.Name = "labelControlCPUSIMD";
            this.labelControlCPUSIMD.Size = new System.Drawing.Size(85, 15);
            this.labelControlCPUSIMD.TabIndex = 8;
            this.labelControlCPUSIMD.Text = "CPU SIMD";
            // 
            // labelControlCPUSingleThreadScore
            // 
            this.labelControlCPUSingleThreadScore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUSingleThreadScore.Location = new System.Drawing.Point(941, 77);
            this.labelControlCPUSingleThreadScore.Name = "labelControlCPUSingleThreadScore";
            this.labelControlCPUSingleThreadScore.Size = new System.Drawing.Size(150, 15);
            this.labelControlCPUSingleThreadScore.TabIndex = 5;
            this.labelControlCPUSingleThreadScore.Text = "...";
            // 
            // labelControlCPUSingleThread
            // 
            this.labelControlCPUSingleThread.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUSingleThread.Location = new System.Drawing.Point(830, 77);
            this.labelControlCPUSingleThread.Name = "labelControlCPUSingleThread";
            this.labelControlCPUSingleThread.Size = new System.Drawing.Size(85, 15);
            this.labelControlCPUSingleThread.TabIndex = 4;
            this.labelControlCPUSingleThread.Text = "CPU single thread";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(830, 35);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(292, 15);
            this.separatorControl1.TabIndex = 2;
            // 
            // separatorControl3
            // 
            this.separatorControl3.Location = new System.Drawing.Point(830, 371);
            this.separatorControl3.Name = "separatorControl3";
            this.separatorControl3.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl3.Size = new System.Drawing.Size(292, 15);
            this.separatorControl3.TabIndex = 35;
            // 
            // labelControlCPUInfo
            // 
            this.labelControlCPUInfo.Appearance.Options.UseTextOptions = true;
            this.labelControlCPUInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlCPUInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlCPUInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCPUInfo.Location = new System.Drawing.Point(830, 56);
            this.labelControlCPUInfo.Name = "labelControlCPUInfo";
            this.labelControlCPUInfo.Size = new System.Drawing.Size(292, 15);
            this.labelControlCPUInfo.TabIndex = 3;
            this.labelControlCPUInfo.Text = "CPU instruction and Memory access performance.";
            // 
            // xformBenchmark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1139, 624);
            this.Controls.Add(this.labelControlCPUInfo);
            this.Controls.Add(this.separatorControl3);
            this.Controls.Add(this.labelControlTotalScore);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.labelControlCPUSingleThreadScore);
            this.Controls.Add(this.labelControlCPUSingleThread);
            this.Controls.Add(this.labelControlCPUMultiThreadScore);
            this.Controls.Add(this.labelControlCPUMultiThread);
            this.Controls.Add(this.labelControlMemoryWriteScore);
            this.Controls.Add(this.labelControlMemoryWrite);
            this.Controls.Add(this.labelControlMemoryReadScore);
            this.Controls.Add(this.labelControlMemoryRead);
            this.Controls.Add(this.labelControlCPUSIMDScore);
            this.Controls.Add(this.labelControlCPUSIMD);
            this.Controls.Add(this.separatorControl4);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonRun);
            this.Controls.Add(this.labelControlSystemOSValue);
            this.Controls.Add(this.labelControlSystemOS);
            this.Controls.Add(this.labelControlSystemVideoValue);
            this.Controls.Add(this.labelControlSystemMemoryValue);
            this.Controls.Add(this.labelControlSystemProcessorValue);
            this.Controls.Add(this.labelControlSystemProcessor);
            this.Controls.Add(this.labelControlSystemVideo);
            this.Controls.Add(this.labelControlSystemMemory);
            this.Controls.Add(this.labelControlStatusTwo);
            this.Controls.Add(this.labelControlGPULinesMsec);
            this.Controls.Add(this.labelControlGPUVertexBufferMsec);
            this.Controls.Add(this.labelControlGPUVertexArrayMsec);
            this.Controls.Add(this.labelControlGPUDisplayListMsec);
            this.Controls.Add(this.labelControlGPUImmediateMsec);
            this.Controls.Add(this.labelControlGPUMillionPerSecond);
            this.Controls.Add(this.labelControlGPULinesScore);
            this.Controls.Add(this.labelControlGPULines);
            this.Controls.Add(this.labelControlStatusOne);
            this.Controls.Add(this.labelControlGPUInfo);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.labelControlGPUVertexBufferScore);
            this.Controls.Add(this.labelControlGPUVertexBuffer);
            this.Controls.Add(this.labelControlGPUVertexArrayScore);
            this.Controls.Add(this.labelControlGPUVertexArray);
            this.Controls.Add(this.labelControlGPUDisplayListScore);
            this.Controls.Add(this.labelControlGPUDisplayList);
            this.Controls.Add(this.labelControlGPUImmediateScore);
            this.Controls.Add(this.labelControlGPUImmediate);
            this.Controls.Add(this.labelControlGPUScoreFps);
            this.Controls.Add(this.labelControlGPUComponent);
            this.Controls.Add(this.viewportPanelScene);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formBenchmark";
            this.Text = "Benchmark";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formBenchmark_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formBenchmark_FormClosed);
            this.Shown += new System.EventHandler(this.formBenchmark_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        // **********************************************************
    }
//eons
}
