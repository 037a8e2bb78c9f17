/*
 * Shows a dialog with a mask preview on the left and ten collapsible settings panels (File, Fill,
 * Gradient, Noisemap, Random, Weightmap, Invert, Normalize, Exposure, Blur) on the right. Callers
 * assign the datamap and the mask through two write-only properties before the form loads. Load
 * closes the form at once if Datamap.IsNullOrEmpty reports either one. Otherwise it initializes
 * the preview with the mask, builds the accordion from the user controls created as field
 * initializers, and draws the preview. The constructor wires a BackgroundWorker whose DoWork draws
 * the preview panel and whose completion handler refreshes it and clears the busy and pending
 * flags. The cursor set during construction is restored in Shown, and the worker is disposed when
 * the form closes.
 */
using DevExpress.XtraBars.Navigation;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.MaskGenerator
{
    internal partial class xformMaskGenerator : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent passes the
        /// designer-created OK and Cancel buttons to its helpers.
        /// </summary>
        public xformMaskGenerator()
        {
            InitializeComponent();
            this.InitializeFormContent();
        }

        /// <summary>
        /// Runs once, from the constructor, after the designer controls exist but before either
        /// datamap can have been supplied, so it touches neither datamap.
        /// </summary>
        private void InitializeFormContent()
        {
            // The AppStarting cursor stays through Load and is set back to Default only in the
            // Shown handler.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            this.m_nDoBlockEvents = true;

            // Initialize standard form content
            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(this.simpleButtonOK, this.simpleButtonCancel);

            // Set up button initial states.
            SimpleButtonx.DialogResult(
                this.simpleButtonOK,
                this.simpleButtonCancel);

            // Set up the background worker.
            this.m_nIsBackgroundWorkerBusy = false;
            // Both flags start false, and the completion handler clears them again after each run.
            this.m_nIsBackgroundWorkerRunPending = false;
            // The worker itself comes from a field initializer, so it already exists here; the
            // handlers are attached once, and attaching them again would make each run draw and
            // refresh twice.
            this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // With progress reporting and cancellation both off, the worker communicates only
            // through e.Result, and calling ReportProgress or CancelAsync on it would throw
            // InvalidOperationException.
            this.m_backgroundWorker.WorkerReportsProgress = false;
            this.m_backgroundWorker.WorkerSupportsCancellation = false;

            // The flag is cleared last, so anything the setup above triggers still sees it set.
            this.m_nDoBlockEvents = false;
        }


        #region Dialog Parameters

        /// <summary>
        /// Write-only input with no getter, so it can only be read inside the form; it must be
        /// assigned before Load, which closes the dialog when the value is null or empty.
        /// </summary>
        internal Datamap dlgDatamap 
        { 
            set { m_cDatamap = value; }
        }

        /// <summary>
        /// The mask that Load hands to the preview control; it too must be set before Load, or the
        /// form closes.
        /// </summary>
        internal Datamap dlgMask 
        { 
            set { m_cMask = value; }
        }
        #endregion

        #region Private Methods

        #region Initialize Controls

        /// <summary>
        /// Builds the accordion as ten top-level groups, all collapsed, each holding one
        /// header-less expanded item whose content container hosts one settings user control. Every
        /// block repeats the same steps: group, item, container sized from the control, control
        /// added and docked, container attached. The container height is copied from the control's
        /// designed height before docking, since a control docked with Fill takes its container's
        /// size instead. Load calls this method, and it adds elements without clearing, so a second
        /// call would add a second set of groups.
        /// </summary>
        private void InitializeAccordionControlMain()
        {
            // Figure out AccordionControlMain properties.

            #region Add Elements
            this.accordionControlMain.ScrollBarMode = ScrollBarMode.Auto;

            // LevelZeroElementGroupFile
            AccordionControlElement levelZeroElementGroupFile = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupFile",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "File"
            };
            // Groups appear in the order they are added, so the position of each block sets where
            // its panel shows: File first, Blur last.
            this.accordionControlMain.Elements.Add(levelZeroElementGroupFile);

            // LevelOneElementItemFile
            AccordionControlElement levelOneElementItemFile = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemFile",
                Text = "File"
            };
            // The single child item has its header hidden, so expanding the group shows the hosted
            // control directly under the group caption.
            levelZeroElementGroupFile.Elements.Add(levelOneElementItemFile);

            // Set Size
            AccordionContentContainer containerFile = new AccordionContentContainer()
            {
                Height = this.m_xUCFile.Height,
            };
            // and Dock Style
            containerFile.Controls.Add(this.m_xUCFile);
            // Docking is set after the control joins the container; the container's Height was
            // taken from the control beforehand, so it keeps that designed height.
            this.m_xUCFile.Dock = DockStyle.Fill;
            // Assigning the container is what makes the item display the hosted control when its
            // group is expanded.
            levelOneElementItemFile.ContentContainer = containerFile;


            // LevelZeroElementGroupFill
            AccordionControlElement levelZeroElementGroupFill = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupFill",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Fill"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupFill);
            
            // LevelOneElementItemFill
            AccordionControlElement levelOneElementItemFill = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemFill",
                Text = "Fill"
            };
            levelZeroElementGroupFill.Elements.Add(levelOneElementItemFill);

            // Set Size
            AccordionContentContainer containerFill = new AccordionContentContainer()
            {
                Height = this.m_xUCFill.Height,
            };
            // and Dock Style
            containerFill.Controls.Add(this.m_xUCFill);
            this.m_xUCFill.Dock = DockStyle.Fill;
            levelOneElementItemFill.ContentContainer = containerFill;


            // LevelZeroElementGroupGradient
            AccordionControlElement levelZeroElementGroupGradient = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupGradient",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Gradient"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupGradient);
            // LevelOneElementItemGradient
            AccordionControlElement levelOneElementItemGradient = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemGradient",
                Text = "Gradient"
            };
            levelZeroElementGroupGradient.Elements.Add(levelOneElementItemGradient);

            // Set Size
            AccordionContentContainer containerGradient = new AccordionContentContainer()
            {
                Height = this.m_xUCGradient.Height,
            };
            // and Dock Style
            containerGradient.Controls.Add(this.m_xUCGradient);
            this.m_xUCGradient.Dock = DockStyle.Fill;
            levelOneElementItemGradient.ContentContainer = containerGradient;


            // LevelZeroElementGroupNoisemap
            AccordionControlElement levelZeroElementGroupNoisemap = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupNoisemap",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Noisemap"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupNoisemap);
            // LevelOneElementItemNoisemap
            AccordionControlElement levelOneElementItemNoisemap = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemNoisemap",
                Text = "Noisemap"
            };
            levelZeroElementGroupNoisemap.Elements.Add(levelOneElementItemNoisemap);

            // Set Size
            AccordionContentContainer containerNoisemap = new AccordionContentContainer()
            {
                Height = this.m_xUCNoisemap.Height,
            };
            // and Dock Style
            containerNoisemap.Controls.Add(this.m_xUCNoisemap);
            this.m_xUCNoisemap.Dock = DockStyle.Fill;
            levelOneElementItemNoisemap.ContentContainer = containerNoisemap;


            // LevelZeroElementGroupRandom
            AccordionControlElement levelZeroElementGroupRandom = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupRandom",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Random"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupRandom);
            // LevelOneElementItemRandom
            AccordionControlElement levelOneElementItemRandom = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemRandom",
                Text = "Random"
            };
            levelZeroElementGroupRandom.Elements.Add(levelOneElementItemRandom);

            // Set Size
            AccordionContentContainer containerRandom = new AccordionContentContainer()
            {
                Height = this.m_xUCRandom.Height,
            };
            // and Dock Style
            containerRandom.Controls.Add(this.m_xUCRandom);
            this.m_xUCRandom.Dock = DockStyle.Fill;
            levelOneElementItemRandom.ContentContainer = containerRandom;


            // LevelZeroElementGroupWeightmap
            AccordionControlElement levelZeroElementGroupWeightmap = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupWeightmap",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Weightmap"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupWeightmap);
            // LevelOneElementItemWeightmap
            AccordionControlElement levelOneElementItemWeightmap = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemWeightmap",
                Text = "Weightmap"
            };
            levelZeroElementGroupWeightmap.Elements.Add(levelOneElementItemWeightmap);

            // Set Size
            AccordionContentContainer containerWeightmap = new AccordionContentContainer()
            {
                Height = this.m_xUCWeightmap.Height,
            };
            // and Dock Style
            containerWeightmap.Controls.Add(this.m_xUCWeightmap);
            this.m_xUCWeightmap.Dock = DockStyle.Fill;
            levelOneElementItemWeightmap.ContentContainer = containerWeightmap;


            // LevelZeroElementGroupInvert
            AccordionControlElement levelZeroElementGroupInvert = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupInvert",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Invert"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupInvert);
            // LevelOneElementItemInvert
            AccordionControlElement levelOneElementItemInvert = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemInvert",
                Text = "Invert"
            };
            levelZeroElementGroupInvert.Elements.Add(levelOneElementItemInvert);

            // Set Size
            AccordionContentContainer containerInvert = new AccordionContentContainer()
            {
                Height = this.m_xUCInvert.Height,
            };
            // and Dock Style
            containerInvert.Controls.Add(this.m_xUCInvert);
            this.m_xUCInvert.Dock = DockStyle.Fill;
            levelOneElementItemInvert.ContentContainer = containerInvert;


            // LevelZeroElementGroupNormalize
            AccordionControlElement levelZeroElementGroupNormalize = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupNormalize",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Normalize"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupNormalize);
            // LevelOneElementItemNormalize
            AccordionControlElement levelOneElementItemNormalize = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemNormalize",
                Text = "Normalize"
            };
            levelZeroElementGroupNormalize.Elements.Add(levelOneElementItemNormalize);

            // Set Size
            AccordionContentContainer containerNormalize = new AccordionContentContainer()
            {
                Height = this.m_xUCNormalize.Height,
            };
            // and Dock Style
            containerNormalize.Controls.Add(this.m_xUCNormalize);
            this.m_xUCNormalize.Dock = DockStyle.Fill;
            levelOneElementItemNormalize.ContentContainer = containerNormalize;


            // LevelZeroElementGroupExposure
            AccordionControlElement levelZeroElementGroupExposure = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupExposure",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Exposure"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupExposure);
            // LevelOneElementItemExposure
            AccordionControlElement levelOneElementItemExposure = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemExposure",
                Text = "Exposure"
            };
            levelZeroElementGroupExposure.Elements.Add(levelOneElementItemExposure);

            // Set Size
            AccordionContentContainer containerExposure = new AccordionContentContainer()
            {
                Height = this.m_xUCExposure.Height,
            };
            // and Dock Style
            containerExposure.Controls.Add(this.m_xUCExposure);
            this.m_xUCExposure.Dock = DockStyle.Fill;
            levelOneElementItemExposure.ContentContainer = containerExposure;


            // LevelZeroElementGroupBlur
            AccordionControlElement levelZeroElementGroupBlur = new AccordionControlElement()
            {
                Expanded = false,
                Name = "GroupBlur",
                Style = DevExpress.XtraBars.Navigation.ElementStyle.Group,
                Text = "Blur"
            };
            this.accordionControlMain.Elements.Add(levelZeroElementGroupBlur);
            // LevelOneElementItemBlur
            AccordionControlElement levelOneElementItemBlur = new AccordionControlElement(ElementStyle.Item)
            {
                Expanded = true,
                HeaderVisible = false,
                Name = "ItemBlur",
                Text = "Blur"
            };
            levelZeroElementGroupBlur.Elements.Add(levelOneElementItemBlur);

            // Set Size
            AccordionContentContainer containerBlur = new AccordionContentContainer()
            {
                Height = this.m_xUCBlur.Height,
            };
            // and Dock Style
            containerBlur.Controls.Add(this.m_xUCBlur);
            this.m_xUCBlur.Dock = DockStyle.Fill;
            levelOneElementItemBlur.ContentContainer = containerBlur;


            #endregion
        }
        #endregion

        #endregion

        #region Event Handlers

        #region Internal Events
        /// <summary>
        /// Validates both inputs, then prepares the preview, builds the accordion and draws, all
        /// while the block flag is set.
        /// </summary>
        private void xformMaskGenerator_Load(System.Object? sender, System.EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            if (Datamap.IsNullOrEmpty(this.m_cDatamap))
            {
                // The return stops the rest of Load from running after Close; on this path, and
                // the one below, m_nDoBlockEvents is left true.
                this.Close();
                return;
            }

            // The mask is checked separately because the preview below is initialized with it, not
            // with m_cDatamap.
            if (Datamap.IsNullOrEmpty(this.m_cMask))
            {
                this.Close();
                return;
            }

            // Initialize the mask preview.
#pragma warning disable CS8604 // Possible null reference argument.
            this.xUCPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.ModifiedOnly, m_cMask);
#pragma warning restore CS8604 // Possible null reference argument.

            // Datamap it is a mask generator, it's not a datamap and will never be a mask for itself.
            this.xUCPreviewBitmapMain.DoShowToolStripSourceButton(false);

            this.xUCPreviewBitmapMain.SetPopsCaption(0, 1);

            // Figure out AccordionControlMain properties.
            this.InitializeAccordionControlMain();

            // Draw comes before Refresh, the same order the worker follows, which runs Draw in
            // DoWork and Refresh in the completion handler.
            this.xUCPreviewBitmapMain.PreviewDatamapPanel.Draw();
            this.xUCPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            // Cleared only here, so control events raised while the accordion is built and the
            // preview is drawn all see the flag set.
            this.m_nDoBlockEvents = false;
        }

        private void xformMaskGenerator_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the AppStarting cursor set in InitializeFormContent
            // covers both construction and loading.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The worker is a plain field, not part of the components container, so Dispose(bool)
        /// below would not release it; this handler does.
        /// </summary>
        private void xformMaskGenerator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose background worker if it exists.
            if (this.m_backgroundWorker != null)
            {
                this.m_backgroundWorker.Dispose();
            }
        }
        #endregion

        #region Background Thread Events

        // This event handler is where the work is done.
        // It runs on the background thread.
        private void backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            // Draw on the main thread for now
            this.xUCPreviewBitmapMain.PreviewDatamapPanel.Draw();

            // Return the result.
            e.Result = true;
        }

        // This event handler is invoked when background worker completes.
        // It runs on the main/UI thread.

        private void backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
#pragma warning disable CS8605 // Unboxing a possibly null value.
            // The cast relies on DoWork having set Result; DoWork stores true on every normal run,
            // so Refresh follows each completed draw.
            if ((bool)e.Result)
            {
                // Draw
                this.xUCPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }
#pragma warning restore CS8605 // Unboxing a possibly null value.

            // Clear busy flag
            this.m_nIsBackgroundWorkerBusy = false;

            // Clear the pending run flag.
            if (this.m_nIsBackgroundWorkerRunPending == true)
            {
                // The pending flag is cleared without starting another run.
                this.m_nIsBackgroundWorkerRunPending = false;
            }
        }
        #endregion

        #endregion

        #region Clean up any resources being used.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call (disposing
            // true), not from a finalizer, as the standard dispose pattern requires for managed
            // objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose disposes the form and the controls in its Controls collection.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.accordionControlMain = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.xUCPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1058, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1058, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // accordionControlMain
            // 
            this.accordionControlMain.Location = new System.Drawing.Point(540, 12);
            this.accordionControlMain.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.accordionControlMain.Name = "accordionControlMain";
            this.accordionControlMain.Size = new System.Drawing.Size(500, 590);
            this.accordionControlMain.TabIndex = 3;
            this.accordionControlMain.Text = "accordionControl1";
            // 
            // xUCPreviewBitmapMain
            // 
            this.xUCPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xUCPreviewBitmapMain.Name = "xUCPreviewBitmapMain";
            this.xUCPreviewBitmapMain.Size = new System.Drawing.Size(516, 590);
            this.xUCPreviewBitmapMain.TabIndex = 2;
            // 
            // xformMaskGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 614);
            this.Controls.Add(this.xUCPreviewBitmapMain);
            this.Controls.Add(this.accordionControlMain);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformMaskGenerator";
            this.Text = "Mask Generator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformMaskGenerator_FormClosed);
            this.Load += new System.EventHandler(this.xformMaskGenerator_Load);
            this.Shown += new System.EventHandler(this.xformMaskGenerator_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Windows Form Designer generated members
        /// <summary>
        /// Designer container for components that need disposal; Dispose(bool) releases it when it
        /// is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// OK and Cancel buttons built in InitializeComponent and passed to SetAcceptCancelButtons
        /// and SimpleButtonx.DialogResult in InitializeFormContent.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// Right-hand accordion, filled at Load by InitializeAccordionControlMain.
        /// </summary>
        private AccordionControl accordionControlMain;
        /// <summary>
        /// Left-hand preview; Load initializes it with m_cMask, and the worker handlers draw and
        /// refresh its PreviewDatamapPanel.
        /// </summary>
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xUCPreviewBitmapMain;

        #endregion

        #region Private members
        /// <summary>
        /// Set through dlgDatamap and null until then; Load only checks it and never passes it on.
        /// </summary>
        private Datamap m_cDatamap;
        /// <summary>
        /// Set through dlgMask; the datamap the preview displays.
        /// </summary>
        private Datamap m_cMask;

        /// <summary>
        /// Set true during InitializeFormContent and Load, and false again when each finishes
        /// normally.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <Background Thread Management Variables>
        /// Change these variables in DoWork and Completed events ONLY.
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Volatile so that reads and writes are seen across the UI and worker threads; volatile
        /// does not make a check followed by a set atomic.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        #endregion

        #region Private Controls
        /// <summary>
        /// Field initializers create all ten settings controls before the constructor body runs, so
        /// their heights are ready when Load sizes the accordion containers.
        /// </summary>
        xUCFile m_xUCFile = new xUCFile();
        xUCFill m_xUCFill = new xUCFill();
        xUCGradient m_xUCGradient = new xUCGradient();
        xUCNoisemap m_xUCNoisemap = new xUCNoisemap();
        xUCRandom m_xUCRandom = new xUCRandom();
        xUCWeightmap m_xUCWeightmap = new xUCWeightmap();
        xUCInvert m_xUCInvert = new xUCInvert();
        xUCNormalize m_xUCNormalize = new xUCNormalize();
        xUCExposure m_xUCExposure = new xUCExposure();
        xUCBlur m_xUCBlur = new xUCBlur();
        #endregion

        #region Background Thread
        /// <Background Thread Management Variables>
        /// Change these variables in DoWork and Completed events ONLY,
        /// or at initialization, if absolutely sure they could not be
        /// being used by the background worker thread.
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        #endregion
    }
}
