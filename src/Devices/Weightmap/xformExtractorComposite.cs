/*
 * Builds a weightmap from a source heightmap through a fixed graph. Three extractors each read the
 * source into their own map. Combiner A merges extractors A and B, combiner B merges that result
 * with extractor C, and a Gaussian smooth step writes the final map, which can be saved to a mask
 * file. The graph nodes, combo boxes and buttons only choose which node is previewed and which
 * property bag the grid edits. Every build runs the whole pipeline on a BackgroundWorker, and two
 * flags make sure only one run is active at a time, with at most one more queued behind it. A
 * third flag mutes control events while the code changes the UI itself.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.FileFormats.Common;
using static QUAMERA.HMES.Filter.Combine;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal partial class xformExtractorComposite : DevExpress.XtraEditors.XtraForm
    {
        #region enums

        /// <summary>
        /// Positions must match m_zPresetsList, because the preset combo's SelectedIndex is cast
        /// straight to this enum.
        /// </summary>
        private enum EPresets
        {
            /// <summary>
            /// Slope 0 to 20 ANDed with altitude 5 to 50.
            /// </summary>
            GrassMask,
            /// <summary>
            /// Slope 45 to 90 combined by Higher with altitude 50 to 100.
            /// </summary>
            SlopeHigh,
            /// <summary>
            /// Flowmap added to a flat slope band over the whole altitude range.
            /// </summary>
            SnowFull,
            /// <summary>
            /// Like SnowFull, then ANDed with altitude 30 to 100 through extractor C and combiner
            /// B.
            /// </summary>
            SnowHigh,
        }

        /// <summary>
        /// Values double as indexes into ExtractorList and the extractor combo boxes; BuildMaskFile
        /// casts SelectedIndex to this type, so the order here and in ExtractorList must stay the
        /// same.
        /// </summary>
        private enum EExtractor
        {
            /// <summary>
            /// Index 0 is the blank entry. ExecuteExtractor does nothing for it, so the extractor's
            /// map keeps whatever it last held, which is the cleared state after NewMaskFile.
            /// </summary>
            None = 0,
            /// <summary>
            /// Explicit 1 so the later members follow the list positions 2, 3 and so on.
            /// </summary>
            Altitude = 1,
            Concavity,
            Convexity,
            CurveMax,
            CurveMin,
            Direction,
            Flowline,
            Flowmap,
            FreqHigh,
            FreqLow,
            Slope,
            Steep,
            Uphill
        }

        /// <summary>
        /// Graph node currently highlighted. It decides which datamap the preview shows and which
        /// property bag the grid edits.
        /// </summary>
        private enum EGraphDevice
        {
            /// <summary>
            /// Node whose output is m_cDatamapCombinerA.
            /// </summary>
            CombinerA,
            CombinerB,
            ExtractorA,
            ExtractorB,
            ExtractorC,
            /// <summary>
            /// Shares the final map with File in the preview.
            /// </summary>
            Smooth,
            File,
        }

        /// <summary>
        /// Control that gets focus back after a build or save re-enables the interface; see
        /// SetFocusControl.
        /// </summary>
        private enum EFocusControl
        {
            BuildButton,
            NewButton,
            CombinerAGroup,
            CombinerBGroup,
            ExtractorAGroup,
            ExtractorBGroup,
            ExtractorCGroup,
            SmoothGroup,
            FileGroup,
            /// <summary>
            /// Set whenever the property grid is entered, so editing can carry on there after a
            /// rebuild.
            /// </summary>
            PropertGrid
        }

        #endregion enums

        #region fields: lists

        /// <summary>
        /// Display names for the extractor combos, in EExtractor order: entry 0 is the none name,
        /// entry 1 is Altitude, and so on up to Uphill at 13.
        /// </summary>
        private static string[] ExtractorList = new string[]
        {
            QUAMERA.HMES.Properties.Resources.z_None_name,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_AltitudeDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_ConcavityDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_ConvexityDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_CurveMaxDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_CurveMinDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_DirectionDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FlowlineDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FlowmapDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FrequencyHighDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FrequencyLowDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SlopeDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SteepDevice_ShortName,
            QUAMERA.HMES.Properties.Resources.zDevices_Extractors_UphillDevice_ShortName
        };

        /// <summary>
        /// Captions for the preset combo, in EPresets order.
        /// </summary>
        private static string[] m_zPresetsList = new string[]
        {
            "Grass Mask Flat Slopes Mid Elevations",
            "Slope Steep High Elevations Only",
            "Snow Mask Full Elevation Range",
            "Snow Mask High Elevations Only"
        };

        #endregion fields: lists

        #region fields: global state

        private const EExtractor EXTRACTOR_DEFAULT = EExtractor.None;

        /// <summary>
        /// Starts as ExtractorA in InitializeFormContent. Changed by group clicks and combo focus;
        /// read by the paint handler and the two Select methods.
        /// </summary>
        private EGraphDevice m_eSelectedGraphDevice;
        /// <summary>
        /// Starts on the Build button.
        /// </summary>
        private EFocusControl m_eFocusControl = EFocusControl.BuildButton;

        /// <summary>
        /// Input heightmap passed in through dlgDatamap. Its width and length size every working
        /// map in Load, and the worker reads it for all three extractors.
        /// </summary>
        private Datamap m_cDatamapSource;

        /// <summary>
        /// Combiner choices copied from the combo boxes by BuildMaskFile on the UI thread, so the
        /// worker thread never reads the controls.
        /// </summary>
        private ECombineType m_eSelectedCombinerA;
        private ECombineType m_eSelectedCombinerB;

        /// <summary>
        /// Extractor choices copied the same way. An index of -1 casts to a value no case matches
        /// and is treated like None.
        /// </summary>
        private EExtractor m_eSelectedExtractorA;
        private EExtractor m_eSelectedExtractorB;
        private EExtractor m_eSelectedExtractorC;

        /// <summary>
        /// While true, the Enter and Click handlers return early, so focus or selection changes
        /// made by code do not move the selected node. SetInterfaceEnabled always sets it back to
        /// false when it finishes.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set just before RunWorkerAsync and cleared in RunWorkerCompleted. While set, a new build
        /// request only queues itself, group clicks are ignored and the form refuses to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// A build asked for while one is running. The requests collapse into one extra run,
        /// started from RunWorkerCompleted.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        #endregion fields: global state

        #region fields: property bag

        /// <summary>
        /// One settings object per node. The grid edits them in place, and the worker reads them
        /// during a build while the grid is disabled.
        /// </summary>
        private PropertiesBagCombiner m_cPropertiesBagCombinerA = new PropertiesBagCombiner();
        private PropertiesBagCombiner m_cPropertiesBagCombinerB = new PropertiesBagCombiner();
        private PropertiesBagExtractor m_cPropertiesBagExtractorA = new PropertiesBagExtractor();
        private PropertiesBagExtractor m_cPropertiesBagExtractorB = new PropertiesBagExtractor();
        private PropertiesBagExtractor m_cPropertiesBagExtractorC = new PropertiesBagExtractor();
        private PropertiesBagSmooth m_cPropertiesBagSmooth = new PropertiesBagSmooth();
        private PropertiesBagFile m_cPropertiesBagFile = new PropertiesBagFile();

        #endregion fields: property bag

        #region fields: datamap / filter

        /// <summary>
        /// Output map of each node, allocated in Load to the source size. Combiner maps take their
        /// inputs from the extractor maps, so all of them must share the same dimensions.
        /// </summary>
        private Datamap m_cDatamapCombinerA = new Datamap();
        private Datamap m_cDatamapCombinerB = new Datamap();
        private Datamap m_cDatamapExtractorA = new Datamap();
        private Datamap m_cDatamapExtractorB = new Datamap();
        private Datamap m_cDatamapExtractorC = new Datamap();
        /// <summary>
        /// Result of the smooth step. It is what the File and Smooth nodes preview and what
        /// MaskSave writes.
        /// </summary>
        private Datamap m_cDatamapFinal = new Datamap();

        /// <summary>
        /// One reusable instance per extractor type, chosen in ExecuteExtractor.
        /// </summary>
        private Altitude m_cExtractor_Altitude = new Altitude();
        private Concavity m_cExtractor_Concavity = new Concavity();
        private Convexity m_cExtractor_Convexity = new Convexity();
        private CurveMax m_cExtractor_CurveMax = new CurveMax();
        private CurveMin m_cExtractor_CurveMin = new CurveMin();
        private Direction m_cExtractor_Direction = new Direction();
        private Flowline m_cExtractor_Flowline = new Flowline();
        private Flowmap m_cExtractor_Flowmap = new Flowmap();
        private FrequencyHigh m_cExtractor_FrequencyHigh = new FrequencyHigh();
        private FrequencyLow m_cExtractor_FrequencyLow = new FrequencyLow();
        private Slope m_cExtractor_Slope = new Slope();
        private Steep m_cExtractor_Steep = new Steep();
        private Uphill m_cExtractor_Uphill = new Uphill();

        /// <summary>
        /// Runs the Gaussian pass in ExecuteSmooth.
        /// </summary>
        private Modifier.Smooth m_cSmooth = new Modifier.Smooth();

        #endregion fields: datamap / filter

        #region fields: background worker

        /// <summary>
        /// Reset and started at the start of DoWork; RunWorkerCompleted reads the elapsed
        /// milliseconds for the preview caption.
        /// </summary>
        private Stopwatch m_swStopwatch = new Stopwatch();
        /// <summary>
        /// Runs the whole pipeline off the UI thread. The handlers are attached in
        /// InitializeFormContent and the worker is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        #endregion fields: background worker

        #region constructor/destructor

        /// <summary>
        /// The caller must set dlgDatamap before the form loads, or Load closes it at once.
        /// </summary>
        public xformExtractorComposite()
        {
            // Must come first, because InitializeFormContent fills and configures the controls
            // created here.
            InitializeComponent();
            InitializeFormContent();
        }

        #endregion constructor/destructor

        #region form initialization

        /// <summary>
        /// One-time setup of controls and the worker, run with events blocked so filling the combos
        /// cannot trigger selection logic.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor is put back in the Shown handler.
            Cursor.Current = Cursors.AppStarting;
            // Cleared again at the end of this method.
            m_nDoBlockEvents = true;

            //--- message handlers -------------------------------------------------

            XtraFormx.SetFixedDialogHelpProperties(this);
            // The Close button is passed for both the accept and the cancel role.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            //--- control initialization -------------------------------------------

            MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
            // Marquee width is half the bar: 75 / 2 = 37 pixels at the designer size. The bar
            // stays stopped until SetInterfaceEnabled(false) starts it during a build or save.
            MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);

            //--- comboboxex -------------------------------------------------------

            ComboBoxEditx.AddRange(comboBoxEditPresets, m_zPresetsList);
            // Users can only pick listed presets and cannot type text, so SelectedIndex always
            // maps to an EPresets value or is blank.
            ComboBoxEditx.DisableTextEditor(comboBoxEditPresets);
            // Starts with no preset shown, so no preset is applied until the user picks one.
            ComboBoxEditx.SelectIndexBlank(comboBoxEditPresets);

            // Favorites controls are switched off here, and SetInterfaceEnabled never turns them
            // back on.
            comboBoxEditFavorites.Enabled = false;
            simpleButtonFavoritesAdd.Enabled = false;
            simpleButtonFavoritesEdit.Enabled = false;
            simpleButtonFavoritesDelete.Enabled = false;

            // Each extractor combo gets the same list and no free text, keeping SelectedIndex a
            // valid EExtractor position.
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExtractorA);
            comboBoxEditExtractorA.Properties.Items.AddRange(ExtractorList);

            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExtractorB);
            comboBoxEditExtractorB.Properties.Items.AddRange(ExtractorList);

            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExtractorC);
            comboBoxEditExtractorC.Properties.Items.AddRange(ExtractorList);

            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditCombinerA);
            // Combiner combos take CombineTypeListWithoutMask; BuildMaskFile casts their index to
            // ECombineType, so that list is assumed to follow the enum's order.
            comboBoxEditCombinerA.Properties.Items.AddRange(CombineTypeListWithoutMask);

            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditCombinerB);
            comboBoxEditCombinerB.Properties.Items.AddRange(CombineTypeListWithoutMask);

            // Initial highlight; Load then previews this node's map through NewMaskFile.
            m_eSelectedGraphDevice = EGraphDevice.ExtractorA;

            //--- property grid ----------------------------------------------------

            propertyGridControlMain.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            // With NoSort set just above, rows appear in the bag's own declaration order. Row
            // headers keep a fixed width.
            propertyGridControlMain.OptionsBehavior.ResizeRowHeaders = false;
            // The description box follows whatever row is focused in the main grid.
            propertyDescriptionControlMain.PropertyGrid = propertyGridControlMain;

            // A shared text editor used for every float property in the grid.
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repository.DisplayFormat.FormatType = FormatType.Numeric;
            // Standard numeric format with two decimals, so 12.5 shows as 12.50 and 1234 as
            // 1,234.00 in an English culture.
            repository.DisplayFormat.FormatString = "n2";
            propertyGridControlMain.RepositoryItems.Add(repository);
            // Registering it as the float default means new bag properties of type float pick up
            // this format without extra code.
            propertyGridControlMain.DefaultEditors.Add(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(float), repository));

            //--- background worker ------------------------------------------------

            m_nIsBackgroundWorkerBusy = false;
            // No run is active or queued when the form opens.
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs the pipeline on a pool thread; RunWorkerCompleted comes back on the UI
            // thread to refresh and re-enable controls.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress and cancellation are off, so the marquee only shows that work is going on,
            // and a running build always finishes.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            //----------------------------------------------------------------------

            m_nDoBlockEvents = false;
        }

        #endregion form initialization

        #region properties

        /// <summary>
        /// Write-only input. It is not copied, and it is read during Load and by every build.
        /// </summary>
        public Datamap dlgDatamap
        {
            set
            {
                m_cDatamapSource = value;
            }
        }

        #endregion properties

        #region event handlers/callback: form

        /// <summary>
        /// Sizes the working maps to the source and shows the first, empty result. Any failure
        /// closes the form before it is shown.
        /// </summary>
        private void xformExtractorComposite_Load(object sender, EventArgs e)
        {
            // Blocks events because NewMaskFile changes combo selections.
            m_nDoBlockEvents = true;

            // With no usable source there is nothing to extract from, so the dialog closes without
            // a message.
            if (Datamap.IsNullOrEmpty(m_cDatamapSource))
            {
                this.Close();
                return;
            }

            // Each of the six maps is allocated to the source's width and length. The first
            // allocation that fails shows one error and closes, and the maps after it are not
            // attempted.
            if (!m_cDatamapCombinerA.Allocate(m_cDatamapSource.Width, m_cDatamapSource.Length))
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                this.Close();
                return;
            }

            if (!m_cDatamapCombinerB.Allocate(m_cDatamapSource.Width, m_cDatamapSource.Length))
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                this.Close();
                return;
            }

            if (!m_cDatamapExtractorA.Allocate(m_cDatamapSource.Width, m_cDatamapSource.Length))
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                this.Close();
                return;
            }

            if (!m_cDatamapExtractorB.Allocate(m_cDatamapSource.Width, m_cDatamapSource.Length))
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                this.Close();
                return;
            }

            if (!m_cDatamapExtractorC.Allocate(m_cDatamapSource.Width, m_cDatamapSource.Length))
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                this.Close();
                return;
            }

            if (!m_cDatamapFinal.Allocate(m_cDatamapSource.Width, m_cDatamapSource.Length))
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                this.Close();
                return;
            }

            // The preview is bound to the source and the final map; SelectPreviewDatamap later
            // switches which mask map it overlays.
            xucPreviewMaskMain.Initialize(m_cDatamapSource, m_cDatamapFinal);
            // Resets bags and combos to their defaults and draws the cleared maps. Load does not
            // start a build.
            NewMaskFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Puts focus on the preview panel so no combo holds focus. An Enter event would otherwise
        /// change the selected node.
        /// </summary>
        private void xformExtractorComposite_Shown(object sender, EventArgs e)
        {
            xucPreviewMaskMain.PreviewMaskPanel.Focus();

            // Ends the busy cursor set in InitializeFormContent.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing mid-build is refused, because the worker is still writing the maps and drawing
        /// the preview.
        /// </summary>
        private void xformExtractorComposite_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs only after FormClosing let the close through, so the worker is idle at this point.
        /// </summary>
        private void xformExtractorComposite_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Form-level key handling. Key preview is set up in InitializeFormContent so that F5 works
        /// from child controls too.
        /// </summary>
        private void xformExtractorComposite_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    // Pressing F5 during a build does not start a second run; BuildMaskFile queues
                    // one instead.
                    BuildMaskFile();
                    e.Handled = true;
                    break;
            }

            return;
        }

        #endregion event handlers/callback: form

        #region event handlers/callback: buttons

        /// <summary>
        /// FormClosing still refuses this while a build is running.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the whole graph to defaults and rebuilds, so the preview shows the empty result.
        /// </summary>
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            NewMaskFile();

            m_eFocusControl = EFocusControl.NewButton;
            // Focus comes back to New when the build completes.
            BuildMaskFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Records Build as the focus target before starting, so focus returns here afterwards.
        /// </summary>
        private void simpleButtonBuild_Click(object sender, EventArgs e)
        {
            m_eFocusControl = EFocusControl.BuildButton;
            BuildMaskFile();
        }

        /// <summary>
        /// The first save, or one after a cancelled dialog, asks for a path. Later saves reuse the
        /// stored file name silently.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_cPropertiesBagFile.FileName))
            {
                MaskFileSaveAs();
            }
            else
            {
                MaskFileSave();
            }
        }

        /// <summary>
        /// The 0, 50 and 100 buttons write one value into the amounts of combiner A's bag, so the
        /// chosen amount applies whatever combine type is selected. They do not rebuild.
        /// </summary>
        private void simpleButtonCombinerA0_Click(object sender, EventArgs e)
        {
            SetCombinerPropertiesBagValue(m_cPropertiesBagCombinerA, 0);
            // Makes the grid show the new values if it is showing this bag.
            propertyGridControlMain.UpdateData();

            // Focusing the combo fires its Enter handler, which selects combiner A in the graph
            // and shows its bag.
            comboBoxEditCombinerA.Focus();
        }

        private void simpleButtonCombinerA50_Click(object sender, EventArgs e)
        {
            SetCombinerPropertiesBagValue(m_cPropertiesBagCombinerA, 50);
            propertyGridControlMain.UpdateData();

            comboBoxEditCombinerA.Focus();
        }

        private void simpleButtonCombinerA100_Click(object sender, EventArgs e)
        {
            SetCombinerPropertiesBagValue(m_cPropertiesBagCombinerA, 100);
            propertyGridControlMain.UpdateData();

            comboBoxEditCombinerA.Focus();
        }

        /// <summary>
        /// Same as the A buttons, for combiner B.
        /// </summary>
        private void simpleButtonCombinerB0_Click(object sender, EventArgs e)
        {
            SetCombinerPropertiesBagValue(m_cPropertiesBagCombinerB, 0);
            propertyGridControlMain.UpdateData();

            comboBoxEditCombinerB.Focus();
        }

        private void simpleButtonCombinerB50_Click(object sender, EventArgs e)
        {
            SetCombinerPropertiesBagValue(m_cPropertiesBagCombinerB, 50);
            propertyGridControlMain.UpdateData();

            comboBoxEditCombinerB.Focus();
        }

        private void simpleButtonCombinerB100_Click(object sender, EventArgs e)
        {
            SetCombinerPropertiesBagValue(m_cPropertiesBagCombinerB, 100);
            propertyGridControlMain.UpdateData();

            comboBoxEditCombinerB.Focus();
        }

        /// <summary>
        /// Selects the File node and asks for a save path straight away, even if a file name is
        /// already set.
        /// </summary>
        private void simpleButtonFileBrowse_Click(object sender, EventArgs e)
        {
            m_eSelectedGraphDevice = EGraphDevice.File;
            m_eFocusControl = EFocusControl.FileGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();

            // Clears the old name first, so cancelling the dialog leaves no file name.
            MaskFileSaveAs();
        }

        //--- presets and favorites ---------------------------------------------------

        private void comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler has no event-block check, so setting an index from code also applies a
            // preset. An index that matches no preset only resets and rebuilds.
            SelectPreset((EPresets)comboBoxEditPresets.SelectedIndex);
        }

        private void comboBoxEditFavorites_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void simpleButtonFavoritesAdd_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonFavoritesEdit_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonFavoritesDelete_Click(object sender, EventArgs e)
        {
        }

        #endregion event handlers/callback: buttons

        #region event handlers/callback: form / designer

        /// <summary>
        /// Draws the wiring between the node groups and a frame around the selected node. The group
        /// controls sit on top, so only the lines in the gaps between them show.
        /// </summary>
        private void panelControlGraph_Paint(object sender, PaintEventArgs e)
        {
            if (!panelControlGraph.Visible)
            {
                return;
            }

            // Skips painting while the panel has no area, for example when it is minimised.
            if (panelControlGraph.ClientSize.Width <= 0 || panelControlGraph.ClientSize.Height <= 0)
            {
                return;
            }

            int nLeft, nTop, nWidth, nHeight;

            // Horizontal gap between columns. With the designer margins this is ExtractorA's right
            // margin of 6 plus CombinerA's left margin of 3, so 9 pixels.
            int nGroupWidth = groupControlExtractorA.Margin.Right + groupControlCombinerA.Margin.Left;
            // Vertical pitch between the two inputs of a join: 50 + 3 + 1 = 54 pixels.
            int nGroupHeight = groupControlExtractorA.Height + groupControlExtractorA.Margin.Bottom + 1;

            // Line colour is a darker shade of the panel background, so the lines follow the skin.
            Color colorGraph = Colorx.Darken(panelControlGraph.BackColor, 24);

            //--- ExtractorA dash

            nLeft = groupControlExtractorA.Left + groupControlExtractorA.Width;
            // ExtractorA at (8,8) and 100 x 50 gives a start point of (108, 33). The T then joins
            // y=33 and y=87 and sends one line out at y=60.
            nTop = groupControlExtractorA.Top + groupControlExtractorA.Height / 2;
            PaintGraphTLines(nLeft, nTop, nGroupWidth, nGroupHeight, colorGraph, e);

            //--- CombinerA dash

            nLeft = groupControlCombinerA.Left + groupControlCombinerA.Width;
            // CombinerA's output leaves from its right edge centre, (217, 61) in the designer
            // layout.
            nTop = groupControlCombinerA.Top + groupControlCombinerA.Height / 2;
            PaintGraphTLines(nLeft, nTop, nGroupWidth, nGroupHeight, colorGraph, e);

            //--- CombinerB dash

            using (Pen penCombinerToCombinerB = new Pen(colorGraph))
            {
                // A single horizontal line from CombinerB's right centre, 9 pixels long, towards
                // Smooth.
                int x1 = groupControlCombinerB.Left + groupControlCombinerB.Width;
                int y1 = groupControlCombinerB.Top + groupControlCombinerB.Height / 2;
                int x2 = x1 + nGroupWidth;
                int y2 = y1;
                e.Graphics.DrawLine(penCombinerToCombinerB, x1, y1, x2, y2);
            }

            //--- Smooth dash

            using (Pen penSmoothArrow = new Pen(colorGraph))
            {
                // The same kind of line from Smooth towards the File group.
                int x1 = groupControlSmooth.Left + groupControlSmooth.Width;
                int y1 = groupControlSmooth.Top + groupControlSmooth.Height / 2;
                int x2 = x1 + nGroupWidth;
                int y2 = y1;
                e.Graphics.DrawLine(penSmoothArrow, x1, y1, x2, y2);
            }

            //--- active device frame ----------------------------------------------

            switch (m_eSelectedGraphDevice)
            {
                // Each case takes the group's bounds grown by one pixel on the left and top.
                // DrawRectangle includes its far edge, so the frame sits one pixel outside all
                // four sides.
                case EGraphDevice.CombinerA:
                    nLeft = groupControlCombinerA.Left - 1;
                    nTop = groupControlCombinerA.Top - 1;
                    nWidth = groupControlCombinerA.Width + 1;
                    nHeight = groupControlCombinerA.Height + 1;
                    break;

                case EGraphDevice.CombinerB:
                    nLeft = groupControlCombinerB.Left - 1;
                    nTop = groupControlCombinerB.Top - 1;
                    nWidth = groupControlCombinerB.Width + 1;
                    nHeight = groupControlCombinerB.Height + 1;
                    break;

                case EGraphDevice.ExtractorA:
                    nLeft = groupControlExtractorA.Left - 1;
                    nTop = groupControlExtractorA.Top - 1;
                    nWidth = groupControlExtractorA.Width + 1;
                    nHeight = groupControlExtractorA.Height + 1;
                    break;

                case EGraphDevice.ExtractorB:
                    nLeft = groupControlExtractorB.Left - 1;
                    nTop = groupControlExtractorB.Top - 1;
                    nWidth = groupControlExtractorB.Width + 1;
                    nHeight = groupControlExtractorB.Height + 1;
                    break;

                case EGraphDevice.ExtractorC:
                    nLeft = groupControlExtractorC.Left - 1;
                    nTop = groupControlExtractorC.Top - 1;
                    nWidth = groupControlExtractorC.Width + 1;
                    nHeight = groupControlExtractorC.Height + 1;
                    break;

                case EGraphDevice.Smooth:
                    nLeft = groupControlSmooth.Left - 1;
                    nTop = groupControlSmooth.Top - 1;
                    nWidth = groupControlSmooth.Width + 1;
                    nHeight = groupControlSmooth.Height + 1;
                    break;

                case EGraphDevice.File:
                    nLeft = groupControlFile.Left - 1;
                    nTop = groupControlFile.Top - 1;
                    nWidth = groupControlFile.Width + 1;
                    nHeight = groupControlFile.Height + 1;
                    break;

                // Unknown values fall back to framing ExtractorA, the initial selection.
                default:
                    nLeft = groupControlExtractorA.Left - 1;
                    nTop = groupControlExtractorA.Top - 1;
                    nWidth = groupControlExtractorA.Width + 1;
                    nHeight = groupControlExtractorA.Height + 1;
                    break;
            }

            // The frame colour is fixed, independent of the skin.
            using (Pen penSelectedGroupBox = new Pen(Color.DarkOrange))
            {
                e.Graphics.DrawRectangle(penSelectedGroupBox, nLeft, nTop, nWidth, nHeight);
            }
        }

        /// <summary>
        /// Clicking a group selects its node: it records the focus target, repaints the frame at
        /// once with Refresh, then switches the preview map and the grid's bag. It is ignored while
        /// events are blocked or a build runs.
        /// </summary>
        private void groupControlCombinerA_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.CombinerA;
            m_eFocusControl = EFocusControl.CombinerAGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// The same selection happens when keyboard or code gives the combo focus. There is no busy
        /// check here, but the combos are disabled during a build.
        /// </summary>
        private void comboBoxEditCombinerA_Enter(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.CombinerA;
            m_eFocusControl = EFocusControl.CombinerAGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Selects combiner B the same way.
        /// </summary>
        private void groupControlCombinerB_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.CombinerB;
            m_eFocusControl = EFocusControl.CombinerBGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Focus entering combiner B's combo selects that node.
        /// </summary>
        private void comboBoxEditCombinerB_Enter(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.CombinerB;
            m_eFocusControl = EFocusControl.CombinerBGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Selects extractor A; ExtractorA is also the default node.
        /// </summary>
        private void groupControlExtractorA_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.ExtractorA;
            m_eFocusControl = EFocusControl.ExtractorAGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Focus entering extractor A's combo selects that node.
        /// </summary>
        private void comboBoxEditExtractorA_Enter(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.ExtractorA;
            m_eFocusControl = EFocusControl.ExtractorAGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Selects extractor B.
        /// </summary>
        private void groupControlExtractorB_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.ExtractorB;
            m_eFocusControl = EFocusControl.ExtractorBGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Focus entering extractor B's combo selects that node.
        /// </summary>
        private void comboBoxEditExtractorB_Enter(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.ExtractorB;
            m_eFocusControl = EFocusControl.ExtractorBGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Selects extractor C, the second input of combiner B.
        /// </summary>
        private void groupControlExtractorC_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.ExtractorC;
            m_eFocusControl = EFocusControl.ExtractorCGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Focus entering extractor C's combo selects that node.
        /// </summary>
        private void comboBoxEditExtractorC_Enter(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.ExtractorC;
            m_eFocusControl = EFocusControl.ExtractorCGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Selects Smooth, which previews the final map.
        /// </summary>
        private void groupControlSmooth_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.Smooth;
            m_eFocusControl = EFocusControl.SmoothGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// The Smooth group has only this label inside it, so a click on the label does the same as
        /// a click on the group.
        /// </summary>
        private void labelControlSmooth_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.Smooth;
            m_eFocusControl = EFocusControl.SmoothGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Selects File. Its preview is the final map, and its bag holds the path and format.
        /// </summary>
        private void groupControlFile_Click(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents || m_nIsBackgroundWorkerBusy)
            {
                return;
            }

            m_eSelectedGraphDevice = EGraphDevice.File;
            m_eFocusControl = EFocusControl.FileGroup;
            panelControlGraph.Refresh();

            SelectPreviewDatamap();
            SelectPropertiesBag();
        }

        /// <summary>
        /// Only the focus target changes. The selected node, and so the bag shown, stays the same.
        /// </summary>
        private void propertyGridControlMain_Enter(object sender, EventArgs e)
        {
            m_eFocusControl = EFocusControl.PropertGrid;
        }

        #endregion event handlers/callback: form / designer

        #region methods

        //--- actions -----------------------------------------------------------------

        private void NewMaskFile()
        {
            //--- clear datamaps ---------------------------------------------------

            m_cDatamapCombinerA.Clear();
            // All six working maps are cleared, so extractors left at None produce cleared output.
            m_cDatamapCombinerB.Clear();
            m_cDatamapExtractorA.Clear();
            m_cDatamapExtractorB.Clear();
            m_cDatamapExtractorC.Clear();
            m_cDatamapFinal.Clear();

            //--- set property bags to default values ------------------------------

            m_cPropertiesBagCombinerA.SetToDefault();
            // Every bag goes back to its defaults, including the file bag, which forgets the file
            // name.
            m_cPropertiesBagCombinerB.SetToDefault();
            m_cPropertiesBagExtractorA.SetToDefault();
            m_cPropertiesBagExtractorB.SetToDefault();
            m_cPropertiesBagExtractorC.SetToDefault();
            m_cPropertiesBagSmooth.SetToDefault();
            m_cPropertiesBagFile.SetToDefault();

            //--- select default comboboxs -----------------------------------------

            comboBoxEditExtractorA.SelectedIndex = 0;
            // Index 0 is None for the extractors and the first CombineTypeListWithoutMask entry
            // for the combiners. None of these combos has a selection-changed handler, so nothing
            // rebuilds here.
            comboBoxEditExtractorB.SelectedIndex = 0;
            comboBoxEditExtractorC.SelectedIndex = 0;
            comboBoxEditCombinerA.SelectedIndex = 0;
            comboBoxEditCombinerB.SelectedIndex = 0;

            //--- update ui --------------------------------------------------------

            SelectPreviewDatamap();
            // Points the preview and grid at the current node again and redraws the grid from the
            // reset bag.
            SelectPropertiesBag();
            propertyGridControlMain.UpdateData();
        }

        private void BuildMaskFile()
        {
            // Selections are copied on every call, even when the run is only queued, so DoWork
            // reads plain fields instead of controls.
            m_eSelectedCombinerA = (ECombineType)comboBoxEditCombinerA.SelectedIndex;
            m_eSelectedCombinerB = (ECombineType)comboBoxEditCombinerB.SelectedIndex;
            m_eSelectedExtractorA = (EExtractor)comboBoxEditExtractorA.SelectedIndex;
            m_eSelectedExtractorB = (EExtractor)comboBoxEditExtractorB.SelectedIndex;
            m_eSelectedExtractorC = (EExtractor)comboBoxEditExtractorC.SelectedIndex;

            // BackgroundWorker.RunWorkerAsync throws if the worker is still busy, so a request
            // during a run only sets the pending flag.
            if (!m_nIsBackgroundWorkerBusy)
            {
                SetInterfaceEnabled(false);

                // The caption shows the building text until RunWorkerCompleted puts the time in
                // milliseconds there.
                xucPreviewMaskMain.SetTimeToBuildCaption(QUAMERA.HMES.Properties.Resources.z_building);

                // The flag is set before the run starts, so any request that comes in from now on
                // is queued.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Several requests during one run collapse into a single follow-up build.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void MaskFileSaveAs()
        {
            // If the dialog is cancelled, the name stays empty and the next Save asks again.
            m_cPropertiesBagFile.FileName = null;

            EMaskFormat eFormat = m_cPropertiesBagFile.FileFormat;
            // The dialog is set up for the format currently chosen in the file bag.
            m_cPropertiesBagFile.FileName = FileDialogx.GetMaskSaveFilespec(eFormat);

            if (string.IsNullOrEmpty(m_cPropertiesBagFile.FileName))
            {
                return;
            }

            // Shows the new path if the grid is showing the file bag.
            propertyGridControlMain.UpdateData();

            MaskFileSave();
        }

        private void MaskFileSave()
        {
            // Callers may reach this with no name, for example after a cancelled Save As, so it
            // just returns.
            if (string.IsNullOrEmpty(m_cPropertiesBagFile.FileName))
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            SetInterfaceEnabled(false);
            // Repaints now so the disabled controls show before the save blocks the UI thread.
            Refresh();

            EMaskFormat eMaskFormat = m_cPropertiesBagFile.FileFormat;
            SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.zFormWait_Saving);
            // Writes the final map synchronously on the UI thread, in the chosen format. It saves
            // the result of the last build, not the current grid values.
            QUAMERA.HMES.FileFormats.Common.MaskSave(m_cPropertiesBagFile.FileName, eMaskFormat, m_cDatamapFinal);
            SplashScreenManagerx.CloseWaitForm();

            // Re-enables the controls, then returns focus to the recorded control.
            SetInterfaceEnabled(true);
            SetFocusControl();

            Cursor.Current = Cursors.Default;
        }

        //--- ui management -----------------------------------------------------------

        private void SetInterfaceEnabled(bool nEnabled)
        {
            // Events stay blocked while controls are toggled, because disabling a focused combo
            // moves focus and can fire another combo's Enter handler, which would change the
            // selected node.
            m_nDoBlockEvents = true;

            //--- focus preiew so the other controls do not trigger events ---------

            if (!nEnabled)
            {
                // Parks focus on the preview first, so no combo owns focus when it is disabled.
                xucPreviewMaskMain.Focus();
            }

            //--- disable user events ----------------------------------------------

            comboBoxEditCombinerA.Enabled = nEnabled;
            comboBoxEditCombinerB.Enabled = nEnabled;
            comboBoxEditExtractorA.Enabled = nEnabled;
            comboBoxEditExtractorB.Enabled = nEnabled;
            comboBoxEditExtractorC.Enabled = nEnabled;
            simpleButtonFileBrowse.Enabled = nEnabled;
            simpleButtonCombinerA0.Enabled = nEnabled;
            simpleButtonCombinerA50.Enabled = nEnabled;
            simpleButtonCombinerA100.Enabled = nEnabled;
            simpleButtonCombinerB0.Enabled = nEnabled;
            simpleButtonCombinerB50.Enabled = nEnabled;
            simpleButtonCombinerB100.Enabled = nEnabled;
            propertyGridControlMain.Enabled = nEnabled;
            // Close is disabled too, and so is the caption close button below; FormClosing also
            // refuses to close during a build.
            simpleButtonClose.Enabled = nEnabled;
            simpleButtonNew.Enabled = nEnabled;
            simpleButtonBuild.Enabled = nEnabled;
            simpleButtonFileSave.Enabled = nEnabled;
            comboBoxEditPresets.Enabled = nEnabled;

            // Turns the window's own close button on or off to match.
            QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, nEnabled);

            // The marquee runs only while the interface is disabled.
            MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);

            //--- enable user events -----------------------------------------------

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Focusing a combo fires its Enter handler, so returning to a group also reselects that
        /// node and its preview.
        /// </summary>
        private void SetFocusControl()
        {
            switch (m_eFocusControl)
            {
                case EFocusControl.BuildButton: simpleButtonBuild.Focus(); break;
                case EFocusControl.NewButton: simpleButtonNew.Focus(); break;

                // Combiner targets go to their combo boxes.
                case EFocusControl.CombinerAGroup: comboBoxEditCombinerA.Focus(); break;
                case EFocusControl.CombinerBGroup: comboBoxEditCombinerB.Focus(); break;

                case EFocusControl.ExtractorAGroup: comboBoxEditExtractorA.Focus(); break;
                case EFocusControl.ExtractorBGroup: comboBoxEditExtractorB.Focus(); break;
                case EFocusControl.ExtractorCGroup: comboBoxEditExtractorC.Focus(); break;

                // Smooth has no editor, so focus goes to its label.
                case EFocusControl.SmoothGroup: labelControlSmooth.Focus(); break;
                case EFocusControl.FileGroup: simpleButtonFileBrowse.Focus(); break;

                case EFocusControl.PropertGrid: propertyGridControlMain.Focus(); break;
            }
        }

        /// <summary>
        /// Writes the same amount into each per-type amount listed below, so switching combine type
        /// afterwards keeps the value. For example, 50 means a later choice of Max or Or also uses
        /// 50.
        /// </summary>
        private void SetCombinerPropertiesBagValue(PropertiesBagCombiner cPropertiesBag, float fCombineValue)
        {
            cPropertiesBag.AddCombineAmount = fCombineValue;
            cPropertiesBag.AdditiveCombineAmount = fCombineValue;
            cPropertiesBag.AndCombineAmount = fCombineValue;
            cPropertiesBag.BurnCombineAmount = fCombineValue;
            cPropertiesBag.DivCombineAmount = fCombineValue;
            cPropertiesBag.DivideCombineAmount = fCombineValue;
            cPropertiesBag.DodgeCombineAmount = fCombineValue;
            cPropertiesBag.EqualCombineAmount = fCombineValue;
            cPropertiesBag.HigherCombineAmount = fCombineValue;
            cPropertiesBag.IfCombineAmount = fCombineValue;
            cPropertiesBag.LowerCombineAmount = fCombineValue;
            cPropertiesBag.MaxCombineAmount = fCombineValue;
            cPropertiesBag.MedianCombineAmount = fCombineValue;
            cPropertiesBag.MinCombineAmount = fCombineValue;
            cPropertiesBag.ModulusCombineAmount = fCombineValue;
            cPropertiesBag.MulCombineAmount = fCombineValue;
            cPropertiesBag.MultiplyCombineAmount = fCombineValue;
            cPropertiesBag.NonEqualCombineAmount = fCombineValue;
            cPropertiesBag.NthRootCombineAmount = fCombineValue;
            cPropertiesBag.OrCombineAmount = fCombineValue;
            cPropertiesBag.PowerCombineAmount = fCombineValue;
            cPropertiesBag.ReplaceCombineAmount = fCombineValue;
            cPropertiesBag.SubtractCombineAmount = fCombineValue;
            cPropertiesBag.SubtractiveCombineAmount = fCombineValue;
            cPropertiesBag.XorCombineAmount = fCombineValue;
        }

        /// <summary>
        /// Shows the bag that matches the selected node. A value with no case leaves the grid's
        /// current object in place.
        /// </summary>
        private void SelectPropertiesBag()
        {
            switch (m_eSelectedGraphDevice)
            {
                case EGraphDevice.CombinerA: propertyGridControlMain.SelectedObject = m_cPropertiesBagCombinerA; break;
                case EGraphDevice.CombinerB: propertyGridControlMain.SelectedObject = m_cPropertiesBagCombinerB; break;

                case EGraphDevice.ExtractorA: propertyGridControlMain.SelectedObject = m_cPropertiesBagExtractorA; break;
                case EGraphDevice.ExtractorB: propertyGridControlMain.SelectedObject = m_cPropertiesBagExtractorB; break;
                case EGraphDevice.ExtractorC: propertyGridControlMain.SelectedObject = m_cPropertiesBagExtractorC; break;

                case EGraphDevice.File: propertyGridControlMain.SelectedObject = m_cPropertiesBagFile; break;
                case EGraphDevice.Smooth: propertyGridControlMain.SelectedObject = m_cPropertiesBagSmooth; break;
            }
        }

        /// <summary>
        /// Chooses which map the preview overlays. Smooth and File both show the final map because
        /// smoothing writes straight into it.
        /// </summary>
        private void SelectPreviewDatamap()
        {
            switch (m_eSelectedGraphDevice)
            {
                case EGraphDevice.CombinerA: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapCombinerA; break;
                case EGraphDevice.CombinerB: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapCombinerB; break;

                case EGraphDevice.ExtractorA: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapExtractorA; break;
                case EGraphDevice.ExtractorB: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapExtractorB; break;
                case EGraphDevice.ExtractorC: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapExtractorC; break;

                // File and Smooth both show the final map.
                case EGraphDevice.File: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapFinal; break;
                case EGraphDevice.Smooth: xucPreviewMaskMain.PreviewMaskPanel.DatamapMaskSource = m_cDatamapFinal; break;
            }

            // Renders the chosen map, then repaints the panel so it shows at once.
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            xucPreviewMaskMain.PreviewMaskPanel.Refresh();
        }

        //--- filter exec -------------------------------------------------------------

        private void ExecuteCombiner(ECombineType eCombineType, Datamap cDatamapInA, Datamap cDatamapInB, Datamap cDatamapOut, PropertiesBagCombiner cPropertiesBag)
        {
            // Combines two maps of equal size into the output map using the amount that matches
            // the chosen type. This is why the amounts are stored per type in the bag.
            switch (eCombineType)
            {
                case ECombineType.Add:
                    // The last argument is passed as null for every type.
                    Add(cDatamapInA, cDatamapInB, cPropertiesBag.AddCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Additive:
                    Additive(cDatamapInA, cDatamapInB, cPropertiesBag.AdditiveCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.And:
                    And(cDatamapInA, cDatamapInB, cPropertiesBag.AndCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Average:
                    Average(cDatamapInA, cDatamapInB, cPropertiesBag.AverageCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Burn:
                    Burn(cDatamapInA, cDatamapInB, cPropertiesBag.BurnCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Div:
                    Div(cDatamapInA, cDatamapInB, cPropertiesBag.DivCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Divide:
                    Divide(cDatamapInA, cDatamapInB, cPropertiesBag.DivideCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Dodge:
                    Dodge(cDatamapInA, cDatamapInB, cPropertiesBag.DodgeCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Equal:
                    Equal(cDatamapInA, cDatamapInB, cPropertiesBag.EqualCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Higher:
                    Higher(cDatamapInA, cDatamapInB, cPropertiesBag.HigherCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.If:
                    If(cDatamapInA, cDatamapInB, cPropertiesBag.IfCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Lower:
                    Lower(cDatamapInA, cDatamapInB, cPropertiesBag.LowerCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Max:
                    Max(cDatamapInA, cDatamapInB, cPropertiesBag.MaxCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Median:
                    Median(cDatamapInA, cDatamapInB, cPropertiesBag.MedianCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Min:
                    Min(cDatamapInA, cDatamapInB, cPropertiesBag.MinCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Modulus:
                    Modulus(cDatamapInA, cDatamapInB, cPropertiesBag.ModulusCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Mul:
                    Mul(cDatamapInA, cDatamapInB, cPropertiesBag.MulCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Multiply:
                    Multiply(cDatamapInA, cDatamapInB, cPropertiesBag.MultiplyCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.NonEqual:
                    NonEqual(cDatamapInA, cDatamapInB, cPropertiesBag.NonEqualCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.NthRoot:
                    NthRoot(cDatamapInA, cDatamapInB, cPropertiesBag.NthRootCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Or:
                    Or(cDatamapInA, cDatamapInB, cPropertiesBag.OrCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Percent:
                    Percent(cDatamapInA, cDatamapInB, cPropertiesBag.PercentCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Power:
                    Power(cDatamapInA, cDatamapInB, cPropertiesBag.PowerCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Replace:
                    Replace(cDatamapInA, cDatamapInB, cPropertiesBag.ReplaceCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Subtract:
                    Subtract(cDatamapInA, cDatamapInB, cPropertiesBag.SubtractCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Subtractive:
                    Subtractive(cDatamapInA, cDatamapInB, cPropertiesBag.SubtractiveCombineAmount, cDatamapOut, null);
                    break;

                case ECombineType.Xor:
                    Xor(cDatamapInA, cDatamapInB, cPropertiesBag.XorCombineAmount, cDatamapOut, null);
                    break;

                // Mask does nothing, so the output map keeps its earlier content; the combiner
                // combos offer the list without Mask.
                case ECombineType.Mask:
                    break;

                case ECombineType.None:
                case ECombineType.Screen:
                default:
                    // None, Screen and unknown values pass input A through unchanged. With
                    // combiner B at None, for example, the final result is combiner A's output.
                    cDatamapOut.Copy(cDatamapInA);
                    break;
            }

            // Recomputed after every case, so later steps and the preview see up-to-date
            // properties even when the map was left unchanged.
            cDatamapOut.CalculateProperties();
        }

        private void ExecuteExtractor(EExtractor eExtractor, Datamap cDatamapSource, Datamap cDatamapExtractor, PropertiesBagExtractor cPropertiesBag)
        {
            // Runs the chosen extractor from the source into that extractor's own map, reading
            // only the bag fields for that type.
            switch (eExtractor)
            {
                case EExtractor.Altitude:
                    m_cExtractor_Altitude.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.AltitudeLow, cPropertiesBag.AltitudeHigh, cPropertiesBag.AltitudeFalloff, cPropertiesBag.AltitudeDoInvert);
                    break;

                case EExtractor.Concavity:
                    m_cExtractor_Concavity.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.ConcavityDetail, cPropertiesBag.ConcavityStrength, cPropertiesBag.ConcavityBrightness, cPropertiesBag.ConcavityContrast, cPropertiesBag.ConcavityIntensity, cPropertiesBag.ConcavityDoInvert);
                    break;

                case EExtractor.Convexity:
                    m_cExtractor_Convexity.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.ConvexityDetail, cPropertiesBag.ConvexityStrength, cPropertiesBag.ConvexityBrightness, cPropertiesBag.ConvexityContrast, cPropertiesBag.ConvexityIntensity, cPropertiesBag.ConvexityDoInvert);
                    break;

                case EExtractor.CurveMax:
                    m_cExtractor_CurveMax.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.CurveMaxCellSize, cPropertiesBag.CurveMaxTerrainHeight, cPropertiesBag.CurveMaxBrightness, cPropertiesBag.CurveMaxContrast, cPropertiesBag.CurveMaxIntensity, cPropertiesBag.CurveMaxDoInvert, null);
                    break;

                case EExtractor.CurveMin:
                    m_cExtractor_CurveMin.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.CurveMinCellSize, cPropertiesBag.CurveMinTerrainHeight, cPropertiesBag.CurveMinBrightness, cPropertiesBag.CurveMinContrast, cPropertiesBag.CurveMinIntensity, cPropertiesBag.CurveMinDoInvert, null);
                    break;

                case EExtractor.Direction:
                    // Direction always uses the 16-direction mode, and the bag's direction value
                    // is cast to int.
                    m_cExtractor_Direction.Execute(cDatamapSource, cDatamapExtractor, QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction16, (int)cPropertiesBag.DirectionDirection, cPropertiesBag.DirectionFalloff, cPropertiesBag.DirectionFlatThreshold, cPropertiesBag.DirectionDoInvert);
                    break;

                case EExtractor.Flowline:
                    m_cExtractor_Flowline.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.FlowlineSlopeMinimum, cPropertiesBag.FlowlineSlopeMaximum, cPropertiesBag.FlowlineSlopeDivisor, cPropertiesBag.FlowlineDoInvert, cPropertiesBag.FlowlineDoNormalize);
                    break;

                case EExtractor.Flowmap:
                    m_cExtractor_Flowmap.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.FlowmapIterations, cPropertiesBag.FlowmapBrightness, cPropertiesBag.FlowmapContrast, cPropertiesBag.FlowmapIntensity, cPropertiesBag.FlowmapDoInvert, null);
                    break;

                case EExtractor.FreqHigh:
                    m_cExtractor_FrequencyHigh.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.FrequencyHighDetail, cPropertiesBag.FrequencyHighStrength, cPropertiesBag.FrequencyHighDoInvert);
                    break;

                case EExtractor.FreqLow:
                    m_cExtractor_FrequencyLow.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.FrequencyLowDetail, cPropertiesBag.FrequencyLowStrength, cPropertiesBag.FrequencyLowDoInvert);
                    break;

                case EExtractor.Slope:
                    m_cExtractor_Slope.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.SlopeMinimum, cPropertiesBag.SlopeMaximum, cPropertiesBag.SlopeFalloff, cPropertiesBag.SlopeDoInvert);
                    break;

                case EExtractor.Steep:
                    m_cExtractor_Steep.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.SteepBrightness, cPropertiesBag.SteepContrast, cPropertiesBag.SteepIntensity, cPropertiesBag.SteepDoInvert);
                    break;

                case EExtractor.Uphill:
                    m_cExtractor_Uphill.Execute(cDatamapSource, cDatamapExtractor, cPropertiesBag.UphillBrightness, cPropertiesBag.UphillContrast, cPropertiesBag.UphillIntensity, cPropertiesBag.UphillDoInvert);
                    break;

                // No extractor runs, and the map keeps its previous content.
                case EExtractor.None:
                default:
                    break;
            }

            // Called even for None, so the map's properties stay current.
            cDatamapExtractor.CalculateProperties();
        }

        private void ExecuteSmooth()
        {
            // The copy makes the final map equal to combiner B's output before any smoothing, so
            // bypassing the smooth still gives a result.
            m_cDatamapFinal.Copy(m_cDatamapCombinerB);

            if (!m_cPropertiesBagSmooth.SmoothBypass)
            {
                // A strength of 0 or less skips the pass, just as the bypass option does.
                if (m_cPropertiesBagSmooth.SmoothStrength > 0)
                {
                    // Smooths the final map in place, with extended edges.
                    m_cSmooth.Gaussian(m_cDatamapFinal, Modifier.Smooth.EEdgeStyle.Extend, m_cPropertiesBagSmooth.SmoothSize, m_cPropertiesBagSmooth.SmoothStrength, 1, null);
                }
            }
        }

        //--- helpers -----------------------------------------------------------------

        private void PaintGraphTLines(int iLeft, int iTop, int iWidth, int iHeight, Color color, PaintEventArgs e)
        {
            // Draws a T-shaped join. Lines from the two inputs at iTop and iTop+iHeight meet a
            // vertical line at the middle column, and one line leaves at half height. With (108,
            // 33, 9, 54), iWidthHalf is 4, the inputs run from x 108 to 111, the vertical is at x
            // 112 from y 33 to 87, and the output runs from x 113 to 116 at y 60.
            int x1, y1, x2, y2;
            int iWidthHalf = iWidth / 2;

            using (Pen pen = new Pen(color))
            {
                x1 = iLeft;
                y1 = iTop;
                x2 = iLeft + iWidthHalf - 1;
                y2 = y1;
                e.Graphics.DrawLine(pen, x1, y1, x2, y2);

                // The output line starts two pixels after the inputs end, leaving the vertical at
                // iLeft+iWidthHalf as the join.
                x1 = iLeft + iWidthHalf + 1;
                y1 = iTop + iHeight / 2;
                x2 = x1 + iWidthHalf - 1;
                y2 = y1;
                e.Graphics.DrawLine(pen, x1, y1, x2, y2);

                x1 = iLeft;
                y1 = iTop + iHeight;
                x2 = iLeft + iWidthHalf - 1;
                y2 = y1;
                e.Graphics.DrawLine(pen, x1, y1, x2, y2);

                // The vertical line spans both input rows, so the three horizontal lines join up.
                x1 = iLeft + iWidthHalf;
                y1 = iTop;
                x2 = x1;
                y2 = iTop + iHeight;
                e.Graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        // kludge - fill fields directly instead of force ui into each field
        private void SelectPreset(EPresets ePreset)
        {
            // Starts from a full reset, then writes the combo indexes and bag fields that differ
            // from the defaults. Those combos have no change handler, so setting them fires
            // nothing.
            NewMaskFile();

            switch (ePreset)
            {
                // Each preset fills extractors A and B and combiner A. Combiner B stays at index
                // 0.
                case EPresets.GrassMask:
                    comboBoxEditExtractorA.SelectedIndex = (int)EExtractor.Slope;
                    m_cPropertiesBagExtractorA.SlopeMinimum = 0;
                    m_cPropertiesBagExtractorA.SlopeMaximum = 20;
                    m_cPropertiesBagExtractorA.SlopeFalloff = 10;

                    comboBoxEditExtractorB.SelectedIndex = (int)EExtractor.Altitude;
                    m_cPropertiesBagExtractorB.AltitudeLow = 5;
                    m_cPropertiesBagExtractorB.AltitudeHigh = 50;
                    m_cPropertiesBagExtractorB.AltitudeFalloff = 5;

                    comboBoxEditCombinerA.SelectedIndex = (int)ECombineType.And;
                    m_cPropertiesBagCombinerA.AndCombineAmount = 100;

                    m_cPropertiesBagSmooth.SmoothStrength = 100;
                    break;

                case EPresets.SlopeHigh:
                    comboBoxEditExtractorA.SelectedIndex = (int)EExtractor.Slope;
                    m_cPropertiesBagExtractorA.SlopeMinimum = 45;
                    m_cPropertiesBagExtractorA.SlopeMaximum = 90;
                    m_cPropertiesBagExtractorA.SlopeFalloff = 10;

                    comboBoxEditExtractorB.SelectedIndex = (int)EExtractor.Altitude;
                    m_cPropertiesBagExtractorB.AltitudeLow = 50;
                    m_cPropertiesBagExtractorB.AltitudeHigh = 100;
                    m_cPropertiesBagExtractorB.AltitudeFalloff = 10;

                    comboBoxEditCombinerA.SelectedIndex = (int)ECombineType.Higher;
                    m_cPropertiesBagCombinerA.HigherCombineAmount = 100;

                    m_cPropertiesBagSmooth.SmoothStrength = 100;
                    break;

                case EPresets.SnowFull:
                    comboBoxEditExtractorA.SelectedIndex = (int)EExtractor.Flowmap;
                    m_cPropertiesBagExtractorA.FlowmapIterations = 10;
                    m_cPropertiesBagExtractorA.FlowmapContrast = 5;
                    m_cPropertiesBagExtractorA.FlowmapIntensity = 500;

                    comboBoxEditExtractorB.SelectedIndex = (int)EExtractor.Slope;
                    m_cPropertiesBagExtractorB.SlopeMinimum = 0;
                    m_cPropertiesBagExtractorB.SlopeMaximum = 20;
                    m_cPropertiesBagExtractorB.SlopeFalloff = 30;

                    comboBoxEditCombinerA.SelectedIndex = (int)ECombineType.Additive;
                    m_cPropertiesBagCombinerA.AdditiveCombineAmount = 100;

                    m_cPropertiesBagSmooth.SmoothStrength = 100;
                    break;

                // The only preset that also uses extractor C and combiner B, which restricts the
                // snow to altitude 30 to 100.
                case EPresets.SnowHigh:
                    comboBoxEditExtractorA.SelectedIndex = (int)EExtractor.Flowmap;
                    m_cPropertiesBagExtractorA.FlowmapIterations = 8;
                    m_cPropertiesBagExtractorA.FlowmapContrast = 5;
                    m_cPropertiesBagExtractorA.FlowmapIntensity = 500;

                    comboBoxEditExtractorB.SelectedIndex = (int)EExtractor.Slope;
                    m_cPropertiesBagExtractorB.SlopeMinimum = 0;
                    m_cPropertiesBagExtractorB.SlopeMaximum = 20;
                    m_cPropertiesBagExtractorB.SlopeFalloff = 30;

                    comboBoxEditCombinerA.SelectedIndex = (int)ECombineType.Additive;
                    m_cPropertiesBagCombinerA.AdditiveCombineAmount = 100;

                    comboBoxEditExtractorC.SelectedIndex = (int)EExtractor.Altitude;
                    m_cPropertiesBagExtractorC.AltitudeLow = 30;
                    m_cPropertiesBagExtractorC.AltitudeHigh = 100;
                    m_cPropertiesBagExtractorC.AltitudeFalloff = 20;

                    comboBoxEditCombinerB.SelectedIndex = (int)ECombineType.And;
                    m_cPropertiesBagCombinerB.AndCombineAmount = 100;

                    m_cPropertiesBagSmooth.SmoothStrength = 100;
                    break;
            }

            // Applying a preset always rebuilds at once, or queues a build if one is already
            // running.
            BuildMaskFile();
        }

        #endregion methods

        #region event handlers/callback: background worker

        /// <summary>
        /// Runs on a pool thread in a fixed order. Extractors A, B and C come first, combiner A
        /// needs A and B, combiner B needs combiner A and C, and smoothing needs combiner B.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            //--- extractors ---------------------------------

            ExecuteExtractor(m_eSelectedExtractorA, m_cDatamapSource, m_cDatamapExtractorA, m_cPropertiesBagExtractorA);
            // All three extractors read the same source, each into its own map.
            ExecuteExtractor(m_eSelectedExtractorB, m_cDatamapSource, m_cDatamapExtractorB, m_cPropertiesBagExtractorB);
            ExecuteExtractor(m_eSelectedExtractorC, m_cDatamapSource, m_cDatamapExtractorC, m_cPropertiesBagExtractorC);

            //--- combiners ----------------------------------

            ExecuteCombiner(m_eSelectedCombinerA, m_cDatamapExtractorA, m_cDatamapExtractorB, m_cDatamapCombinerA, m_cPropertiesBagCombinerA);
            // Combiner B's first input is combiner A's output, which makes the graph a chain
            // rather than two separate merges.
            ExecuteCombiner(m_eSelectedCombinerB, m_cDatamapCombinerA, m_cDatamapExtractorC, m_cDatamapCombinerB, m_cPropertiesBagCombinerB);

            //--- smooth -------------------------------------

            ExecuteSmooth();

            //--- finally draw -------------------------------

            xucPreviewMaskMain.PreviewMaskPanel.Draw();

            // The timing covers extraction, combining, smoothing and the preview draw.
            m_swStopwatch.Stop();
            // Marks success; the completed handler only repaints when this is true and no
            // exception was raised.
            e.Result = true;
            return;
        }

        /// <summary>
        /// Runs on the UI thread. It shows the time, re-enables the controls, starts any queued
        /// build and restores focus.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first, because reading Result after DoWork has thrown raises an
            // exception.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewMaskMain.PreviewMaskPanel.Refresh();
            }

            // Elapsed time is shown even after a failed run.
            int iMSec = (int)m_swStopwatch.ElapsedMilliseconds;
            xucPreviewMaskMain.SetTimeToBuildCaption(iMSec);

            SetInterfaceEnabled(true);

            // Cleared before the pending check, so the call below starts a new run instead of
            // queueing itself again.
            m_nIsBackgroundWorkerBusy = false;

            // The queued build copies the combo selections again, so it uses the latest choices.
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                BuildMaskFile();
            }

            // Runs after any queued build has started.
            SetFocusControl();
        }

        #endregion event handlers/callback: background worker

        #region event handlers/callback: controls

        //--- main ---

        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource text as a popup at the mouse position, tied to
            // its control.
            Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }

        private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonNew, Properties.Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);
        }

        private void simpleButtonBuild_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonBuild, Properties.Resources.zForm_ContextHelp_ButtonBuild, Cursor.Position);
        }

        //--- file ---

        private void simpleButtonFileSave_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonFileSave, Properties.Resources.zForm_ContextHelp_ButtonSave, Cursor.Position);
        }

        //--- combiner ---

        private void simpleButtonCombinerA0_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The A and B buttons for the same amount share one help text.
            Help.ShowPopup(simpleButtonCombinerA0, Properties.Resources.zFormExtractorComposite_ContextHelp_Button0, Cursor.Position);
        }

        private void simpleButtonCombinerA50_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCombinerA50, Properties.Resources.zFormExtractorComposite_ContextHelp_Button50, Cursor.Position);
        }

        private void simpleButtonCombinerA100_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCombinerA100, Properties.Resources.zFormExtractorComposite_ContextHelp_Button100, Cursor.Position);
        }

        private void simpleButtonCombinerB0_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCombinerB0, Properties.Resources.zFormExtractorComposite_ContextHelp_Button0, Cursor.Position);
        }

        private void simpleButtonCombinerB50_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCombinerB50, Properties.Resources.zFormExtractorComposite_ContextHelp_Button50, Cursor.Position);
        }

        private void simpleButtonCombinerB100_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCombinerB100, Properties.Resources.zFormExtractorComposite_ContextHelp_Button100, Cursor.Position);
        }

        //--- file ---

        private void simpleButtonFileBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonFileBrowse, Properties.Resources.zForm_ContextHelp_ButtonBrowse, Cursor.Position);
        }

        //--- property grid man ---

        private void propertyGridControlMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // One help text covers the whole grid, whichever bag it shows.
            Help.ShowPopup(propertyGridControlMain, Properties.Resources.zFormExtractorComposite_ContextHelp_PropertyGridControl, Cursor.Position);
        }

        #endregion event handlers/callback: controls
    }
}
