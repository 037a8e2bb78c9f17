/*
 * Shows terrain statistics for a Datamap in a fixed dialog, with a property grid and a panel graph
 * whose type is picked from a combo box. The caller must set dlgDatamap (and dlgTerrain) before
 * the form loads, because Load calculates the statistics, fills the grid and draws the first
 * graph. SelectGraphType fills m_laGraphDataset for the chosen type. Altitude and Range types are
 * computed at once as pixel x positions. Deviation and Histogram types are filled per pixel column
 * by a BackgroundWorker calling Datamap.Histogram. The Paint handler reads that shared array, and
 * flags block re-entrant selection and painting of half-filled data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Settings.Colors;
using QUAMERA.HMES.WinForms.Controls;

using QUAMERA.HMES.DevExpressx;

using QUAMERA.HMES.OpenGL.Scene;


namespace QUAMERA.HMES.Statistics
{
    internal class xformStatistics : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelStatus;
        private GradientPanel gradientPanelGraph;
        private System.Windows.Forms.Label labelGraph;
        private DoublebufferPanel doublebufferPanelGraph;
        private SimpleButton simpleButtonClose;
        private ComboBoxEdit comboBoxEditGraph;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlStatistics;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControlStatistics;

        /// <summary>
        /// Order must match GraphTypeList, because the combo's SelectedIndex is cast straight to
        /// this enum in comboBoxEditGraph_SelectedIndexChanged.
        /// </summary>
        private enum EGraphType
        {
            Altitude,
            Deviation,
            Histogram,
            Range,
            AltitudeNormalized,
            DeviationNormalized,
            HistogramNormalized,
            RangeNormalized
        }




        /// <summary>
        /// The Altitude array holds the six slots HIGH..MODE (indices 0–5), and the Range array
        /// adds DATASET_RANGE as a seventh slot at index 6. Paint methods tell the modes apart by
        /// these lengths.
        /// </summary>
        private const int ALTITUDE_DATASET_LENGTH = 6;
            //  Altitude, Altitude Normalized
        private const int RANGE_DATASET_LENGTH = 7;
            //  Range, Range Normalized

        private const int DATASET_HIGH = 0;
        private const int DATASET_MIDDLE = 1;
        private const int DATASET_LOW_ = 2;
        private const int DATASET_MEAN = 3;
        private const int DATASET_MEDIAN = 4;
        private const int DATASET_MODE = 5;
        private const int DATASET_RANGE = 6;


        /// <summary>
        /// Read by SelectGraphType, the Paint handler and the worker's DoWork to decide what to
        /// compute and draw.
        /// </summary>
        private EGraphType m_eGraphType;
        private Datamap m_cDatamap;
        private Terrain m_cTerrain;
        /// <summary>
        /// Holds 6 or 7 x pixel positions for Altitude/Range modes, or one value per pixel column
        /// (length m_iGraphWidth) for Deviation/Histogram modes. It is replaced, not cleared, on
        /// each selection.
        /// </summary>
        private long[] m_laGraphDataset;

        /// <summary>
        /// Set while the form changes the combo or selects a graph itself, so the
        /// SelectedIndexChanged handler ignores those changes.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Graph panel client size cached in Load; every scaling formula and paint loop uses these
        /// instead of reading the panel again.
        /// </summary>
        private int m_iGraphWidth;
        private int m_iGraphHeight;


        /// <summary>
        /// One-shot timer started in Shown; its tick stops it, moves focus to Close and resets the
        /// cursor.
        /// </summary>
        private System.Windows.Forms.Timer m_timerFocus = new System.Windows.Forms.Timer();

        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Set just before RunWorkerAsync and cleared in RunWorkerCompleted; SelectGraphType
        /// refuses to start while it is true, since BackgroundWorker throws
        /// InvalidOperationException if started while already busy.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// False while the worker fills the per-column array; the Deviation and Histogram painters
        /// draw nothing until it turns true.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerThreadComplete;



        /// <summary>
        /// Combo box captions, in EGraphType order.
        /// </summary>
        private static string[] GraphTypeList =
              { Resources.zFormStatistics_GraphTypes_Altitude,
                Resources.zFormStatistics_GraphTypes_Deviation,
                Resources.zFormStatistics_GraphTypes_Histogram,
                Resources.zFormStatistics_GraphTypes_Range,
                Resources.zFormStatistics_GraphTypes_AltitudeNormal,
                Resources.zFormStatistics_GraphTypes_DeviationNormal,
                Resources.zFormStatistics_GraphTypes_HistogramNormal,
                Resources.zFormStatistics_GraphTypes_RangeNormal };




        /// <summary>
        /// The wait form shown here stays up through Load's statistics calculation and is closed in
        /// the Shown handler.
        /// </summary>
        public xformStatistics()
        {
            this.InitializeComponent();

            DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_FormStatistics_Gathering);

            this.InitializeFormContent();
        }




        /// <summary>
        /// Sets up controls and event wiring only; no Datamap is available yet, so nothing here may
        /// touch m_cDatamap.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;


            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonClose, this.simpleButtonClose);
            DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonClose, this.simpleButtonClose);

            // The grid lines in PaintGraphGrid are a brightened version of this background colour.
            this.doublebufferPanelGraph.BackColor = QUAMERA.HMES.Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background);
            this.doublebufferPanelGraph.BorderStyle = BorderStyle.FixedSingle;
            this.gradientPanelGraph.BorderStyle = BorderStyle.FixedSingle;


            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditGraph);
            this.comboBoxEditGraph.Properties.Items.AddRange(GraphTypeList);
            // Events are blocked at this point, so setting the index does not run SelectGraphType
            // while m_cDatamap is still null; Load selects the Altitude graph itself.
            this.comboBoxEditGraph.SelectedIndex = (int)EGraphType.Altitude;


            this.propertyGridControlStatistics.OptionsBehavior.ResizeRowHeaders = false;

            this.propertyDescriptionControlStatistics.PropertyGrid = this.propertyGridControlStatistics;


            m_timerFocus.Tick     += new System.EventHandler(this.timerFocus_Tick);
            // 250 ms after Shown, focus moves to the Close button.
            m_timerFocus.Interval = 250;

            m_nIsBackgroundWorkerBusy = false;

            // DoWork runs off the UI thread; RunWorkerCompleted is raised back on the UI thread
            // because the worker is started from it.
            this.m_backgroundWorker.DoWork             += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);


            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Must be set before the form is shown; Load dereferences it without a null check.
        /// </summary>
        public Datamap dlgDatamap
        {
            set
            {
                m_cDatamap = value;
            }
        }

        /// <summary>
        /// Only passed on to the property grid's StatisticsProperties object.
        /// </summary>
        public Terrain dlgTerrain
        {
            set
            {
                m_cTerrain = value;
            }
        }




        /// <summary>
        /// Statistics are calculated here, before anything reads Mean, High, Range and the other
        /// values used for scaling.
        /// </summary>
        private void xformStatistics_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;


            m_cDatamap.CalculateProperties();
            m_cDatamap.CalculateStatistics();

            // The property grid shows the statistics through this wrapper object holding both the
            // datamap and the terrain.
            StatisticsProperties cStatisticsProperties = new StatisticsProperties();
            cStatisticsProperties.cDatamap  = m_cDatamap;
            cStatisticsProperties.cTerrain  = m_cTerrain;
            this.propertyGridControlStatistics.SelectedObject = cStatisticsProperties;


            // Taken after the FixedSingle border was set in InitializeFormContent, so the size
            // excludes the border.
            m_iGraphWidth  = this.doublebufferPanelGraph.ClientSize.Width;
            m_iGraphHeight = this.doublebufferPanelGraph.ClientSize.Height;

            // The divide and multiply by 100 leave the mean, truncated to an int, e.g. 42.7 gives
            // 42.
            this.gradientPanelGraph.MirrorCenter = (int)(m_cDatamap.Mean / 100f * 100f);

            // Matches the combo index set in InitializeFormContent, so the shown caption and the
            // drawn graph agree.
            m_eGraphType = EGraphType.Altitude;
            SelectGraphType();


            m_nDoBlockEvents = false;
        }

        private void xformStatistics_Shown(object sender, EventArgs e)
        {
            // Closing the wait form here, after the form is visible, keeps it up until loading is
            // done.
            m_timerFocus.Start();

            SplashScreenManagerx.CloseWaitForm();
        }

        private void xformStatistics_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposed on close; the worker is not part of the designer container.
            m_backgroundWorker.Dispose();
        }




        /// <summary>
        /// Runs only for user changes; the flag also stops recursion if SelectGraphType changes the
        /// combo.
        /// </summary>
        private void comboBoxEditGraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }


            m_nDoBlockEvents = true;


            // Relies on the combo item order equalling the enum order.
            m_eGraphType = (EGraphType)(this.comboBoxEditGraph.SelectedIndex);

            SelectGraphType();


            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The grid is drawn first so each graph paints over it.
        /// </summary>
        private void doublebufferPanelGraph_Paint(object sender, PaintEventArgs e)
        {
            PaintGraphGrid(e);


            switch (m_eGraphType)
            {
                case EGraphType.Altitude:
                case EGraphType.AltitudeNormalized:
                    PaintGraphAltitude(e);
                    break;
                case EGraphType.Deviation:
                case EGraphType.DeviationNormalized:
                    PaintGraphDeviation(e);
                    break;
                case EGraphType.Histogram:
                case EGraphType.HistogramNormalized:
                    PaintGraphHistogram(e);
                    break;

                // The gradient band is drawn before the six statistic lines so the lines stay
                // visible on top of it.
                case EGraphType.Range:
                case EGraphType.RangeNormalized:
                    PaintRange(e);
                    PaintGraphAltitude(e);
                    break;
            }
        }

        private void timerFocus_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once.
            m_timerFocus.Stop();

            this.simpleButtonClose.Focus();
            Cursor.Current = Cursors.Default;
        }




        private void comboBoxEditGraph_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Shows the context-help text as a popup at the mouse position.
            Help.ShowPopup(this.comboBoxEditGraph, Resources.zFormStatistics_ContextHelp_StatisticsType, Cursor.Position);
        }

        private void propertyGridControlStatistics_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.propertyGridControlStatistics, Resources.zFormStatistics_ContextHelp_StatisticsInfo, Cursor.Position);
        }




        /// <summary>
        /// Altitude and Range types fill the dataset at once and invalidate the panel; Deviation
        /// and Histogram types allocate a per-column array and hand the work to the background
        /// worker, which invalidates when done.
        /// </summary>
        private void SelectGraphType()
        {
            // Selections made while the worker runs are dropped; the combo is disabled during that
            // time as well.
            if (m_nIsBackgroundWorkerBusy == true)
            {
                return;
            }


            switch (m_eGraphType)
            {
                case EGraphType.Altitude:
                    //  Side viser graffuet for de høje (High), de mellemste (Middle) og de lave (Low) højder i terrænet
                    this.gradientPanelGraph.DoMirror = false;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreAltitude;

                    this.m_laGraphDataset = null;
                    // Each statistic is scaled by value / (100 / width), so 0–100 maps onto
                    // 0..width pixels, e.g. a Mean of 50 at a width of 512 gives 50 × 5.12 = 256.
                    this.m_laGraphDataset = new long[ALTITUDE_DATASET_LENGTH];

                    this.m_laGraphDataset[DATASET_HIGH]   = (long)(m_cDatamap.High / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MIDDLE] = (long)(m_cDatamap.Middle / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_LOW_]   = (long)(m_cDatamap.Low / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEAN]   = (long)(m_cDatamap.Mean / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEDIAN] = (long)(m_cDatamap.Median / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MODE]   = (long)(m_cDatamap.Mode / (100f / m_iGraphWidth));


                    // Invalidate only queues a repaint; the Paint handler draws the new positions.
                    this.doublebufferPanelGraph.Invalidate();


                    this.labelStatus.Text = Resources.zFormStatistics_Status_PostAltitude;
                    break;

                case EGraphType.AltitudeNormalized:
                    //  Side viser graffuet for de høje (High), de mellemste (Middle) og de lave (Low) højder i terrænet
                    this.gradientPanelGraph.DoMirror = false;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreAltitude;

                    this.m_laGraphDataset = null;
                    // Values are measured from Low and scaled by Range / width, so Low lands at x
                    // 0 and High at the right edge, e.g. Low 20, Range 40, width 512, Mean 40
                    // gives 20 / 0.078125 = 256.
                    this.m_laGraphDataset = new long[ALTITUDE_DATASET_LENGTH];

                    this.m_laGraphDataset[DATASET_HIGH]   = (long)((m_cDatamap.High - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MIDDLE] = (long)((m_cDatamap.Middle - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_LOW_]   = (long)((m_cDatamap.Low - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEAN]   = (long)((m_cDatamap.Mean - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEDIAN] = (long)((m_cDatamap.Median - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MODE]   = (long)((m_cDatamap.Mode - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));


                    this.doublebufferPanelGraph.Invalidate();


                    this.labelStatus.Text = Resources.zFormStatistics_Status_PostAltitude;
                    break;

                case EGraphType.Deviation:
                    //  Spejl, hvor vi nu kan se mean (MedianElevation) deviation fra envelope (or max->min)
                    this.gradientPanelGraph.DoMirror = true;
                    // Mirroring is switched on for the gradient bar only in the two Deviation
                    // modes.
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreDeviation;

                    this.m_laGraphDataset = null;
                    // One slot per pixel column, so this array's length equals m_iGraphWidth; the
                    // Deviation painter checks that length.
                    this.m_laGraphDataset = new long[this.m_iGraphWidth];


                    // The combo stays disabled until RunWorkerCompleted, so the graph type and the
                    // array cannot change under the running worker.
                    this.Cursor = Cursors.AppStarting;
                    this.comboBoxEditGraph.Enabled = false;

                    // Cleared before starting so a repaint during the work skips the half-filled
                    // array.
                    this.m_nIsBackgroundWorkerThreadComplete = false;
                    this.m_nIsBackgroundWorkerBusy = true;
                    this.m_backgroundWorker.RunWorkerAsync();
                    break;

                case EGraphType.DeviationNormalized:
                    //  Spejl, hvor vi nu kan se mean (MedianElevation) deviation fra envelope (or max->min)
                    this.gradientPanelGraph.DoMirror = true;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreDeviation;

                    this.m_laGraphDataset = null;
                    this.m_laGraphDataset = new long[m_iGraphWidth];


                    this.Cursor = Cursors.AppStarting;
                    this.comboBoxEditGraph.Enabled = false;

                    this.m_nIsBackgroundWorkerThreadComplete = false;
                    this.m_nIsBackgroundWorkerBusy = true;
                    this.m_backgroundWorker.RunWorkerAsync();
                    break;


                case EGraphType.Histogram:
                    this.gradientPanelGraph.DoMirror = false;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreHistogram;

                    this.m_laGraphDataset = null;
                    // Like Deviation, this needs a per-column array, which the worker fills.
                    this.m_laGraphDataset = new long[m_iGraphWidth];


                    this.Cursor = Cursors.AppStarting;
                    this.comboBoxEditGraph.Enabled = false;

                    this.m_nIsBackgroundWorkerThreadComplete = false;
                    this.m_nIsBackgroundWorkerBusy = true;
                    this.m_backgroundWorker.RunWorkerAsync();
                    break;

                case EGraphType.HistogramNormalized:
                    this.gradientPanelGraph.DoMirror = false;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreHistogram;

                    this.m_laGraphDataset = null;
                    this.m_laGraphDataset = new long[m_iGraphWidth];


                    this.Cursor = Cursors.AppStarting;
                    this.comboBoxEditGraph.Enabled = false;

                    this.m_nIsBackgroundWorkerThreadComplete = false;
                    this.m_nIsBackgroundWorkerBusy = true;
                    this.m_backgroundWorker.RunWorkerAsync();
                    break;


                case EGraphType.Range:
                    //  Side viser graffuet for de høje (High), de mellemste (Middle) og de lave (Low) højder i terrænet
                    this.gradientPanelGraph.DoMirror = false;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreRange;

                    this.m_laGraphDataset = null;
                    // The seven-slot array is what lets PaintRange draw; the Altitude painter
                    // accepts both lengths.
                    this.m_laGraphDataset = new long[RANGE_DATASET_LENGTH];

                    this.m_laGraphDataset[DATASET_HIGH]   = (long)(m_cDatamap.High / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MIDDLE] = (long)(m_cDatamap.Middle / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_LOW_]   = (long)(m_cDatamap.Low / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEAN]   = (long)(m_cDatamap.Mean / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEDIAN] = (long)(m_cDatamap.Median / (100f / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MODE]   = (long)(m_cDatamap.Mode / (100f / m_iGraphWidth));
                    // Range uses the same 0–100 scaling as the positions, e.g. a Range of 40 at
                    // width 512 gives a band 204 px wide.
                    this.m_laGraphDataset[DATASET_RANGE]  = (long)(m_cDatamap.Range / (100f / m_iGraphWidth));


                    this.doublebufferPanelGraph.Invalidate();


                    this.labelStatus.Text = Resources.zFormStatistics_Status_PostRange;
                    break;

                case EGraphType.RangeNormalized:
                    //  Side viser graffuet for de høje (High), de mellemste (Middle) og de lave (Low) højder i terrænet
                    this.gradientPanelGraph.DoMirror = false;
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PreRange;

                    this.m_laGraphDataset = null;
                    this.m_laGraphDataset = new long[RANGE_DATASET_LENGTH];

                    // Same Low-based scaling as AltitudeNormalized.
                    this.m_laGraphDataset[DATASET_HIGH]   = (long)((m_cDatamap.High - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MIDDLE] = (long)((m_cDatamap.Middle - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_LOW_]   = (long)((m_cDatamap.Low - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEAN]   = (long)((m_cDatamap.Mean - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MEDIAN] = (long)((m_cDatamap.Median - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    this.m_laGraphDataset[DATASET_MODE]   = (long)((m_cDatamap.Mode - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
                    //  Range - hvis range er for lille kan graffen tegnes mange gange
                    if (m_cDatamap.Range <= 1f)
                    {
                        // A zero width makes PaintRange skip the gradient band.
                        this.m_laGraphDataset[DATASET_RANGE] = 0;
                    }
                    else
                    {
                        // This always works out to about the graph width (e.g. 512), so the band
                        // spans the whole panel starting at Low's x of 0.
                        this.m_laGraphDataset[DATASET_RANGE] = (long)(m_cDatamap.Range / (m_cDatamap.Range / m_iGraphWidth));
                    }


                    this.doublebufferPanelGraph.Invalidate();


                    this.labelStatus.Text = Resources.zFormStatistics_Status_PostRange;
                    break;
            }
        }

        /// <summary>
        /// Draws faint grid lines every 32 px. With a width of 512, vertical lines fall at 32, 64 …
        /// 480, because the edge itself is excluded by the strict less-than.
        /// </summary>
        private void PaintGraphGrid(PaintEventArgs e)
        {
            Pen cColorPen = new Pen(Colorx.Brighten(this.doublebufferPanelGraph.BackColor, (byte)15));
            try
            {
                for (int i = 32; i < m_iGraphWidth; i += 32)
                {
                    e.Graphics.DrawLine(cColorPen, i, 0, i, m_iGraphHeight);
                }

                for (int i = 32; i < m_iGraphHeight; i += 32)
                {
                    e.Graphics.DrawLine(cColorPen, 0, i, m_iGraphWidth, i);
                }
            }
            finally
            {
                if (cColorPen != null)
                { cColorPen.Dispose(); }
            }
        }

        /// <summary>
        /// Draws one vertical 2 px line per statistic at the x positions in the dataset, then a
        /// six-row colour legend in the top left.
        /// </summary>
        private void PaintGraphAltitude(PaintEventArgs e)
        {
            if (m_laGraphDataset == null)
            {
                return;
            }
            // Both lengths are accepted because Range mode reuses this painter for its statistic
            // lines.
            if (m_laGraphDataset.Length != ALTITUDE_DATASET_LENGTH && m_laGraphDataset.Length != RANGE_DATASET_LENGTH)
            {
                return;
            }


            Pen cGraphPen = new Pen(Color.RoyalBlue);
            try
            {
                cGraphPen.Width = 2;

                // Line colours here must match the legend swatches drawn below.
                e.Graphics.DrawLine(cGraphPen, (int)m_laGraphDataset[DATASET_HIGH],   0, (int)m_laGraphDataset[DATASET_HIGH],   m_iGraphHeight);
                cGraphPen.Color = Color.ForestGreen;
                e.Graphics.DrawLine(cGraphPen, (int)m_laGraphDataset[DATASET_MIDDLE], 0, (int)m_laGraphDataset[DATASET_MIDDLE], m_iGraphHeight);
                cGraphPen.Color = Color.Red;
                e.Graphics.DrawLine(cGraphPen, (int)m_laGraphDataset[DATASET_LOW_],   0, (int)m_laGraphDataset[DATASET_LOW_],   m_iGraphHeight);
                cGraphPen.Color = Color.DarkTurquoise;
                e.Graphics.DrawLine(cGraphPen, (int)m_laGraphDataset[DATASET_MEAN],   0, (int)m_laGraphDataset[DATASET_MEAN],   m_iGraphHeight);
                cGraphPen.Color = Color.Goldenrod;
                e.Graphics.DrawLine(cGraphPen, (int)m_laGraphDataset[DATASET_MEDIAN], 0, (int)m_laGraphDataset[DATASET_MEDIAN], m_iGraphHeight);
                cGraphPen.Color = Color.DarkViolet;
                e.Graphics.DrawLine(cGraphPen, (int)m_laGraphDataset[DATASET_MODE],   0, (int)m_laGraphDataset[DATASET_MODE],   m_iGraphHeight);
            }
            finally
            {
                if (cGraphPen != null)
                { cGraphPen.Dispose(); }
            }



            // The legend box is fixed at 55 × 81 px for six rows; longer captions or a larger font
            // can overflow it.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 3, 3, 55, 81);
            e.Graphics.FillRectangle(Brushes.White,          4, 4, 54, 80);

            Point     cTextLocation = new Point(16, 5);
            Rectangle cColorRect    = new Rectangle(8, 8, 7, 7);
            // The height of "M" in the form font is used as the row step for both swatches and
            // text.
            Size      cTextSize     = TextRenderer.MeasureText("M", this.Font);

            e.Graphics.FillRectangle(Brushes.RoyalBlue, cColorRect);
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_High, this.Font, cTextLocation, SystemColors.ControlText);
            // Swatch and text advance by the same row height so each swatch stays beside its
            // caption.
            cColorRect.Y += cTextSize.Height;
            e.Graphics.FillRectangle(Brushes.ForestGreen, cColorRect);
                cTextLocation.Y += cTextSize.Height;
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_Middle, this.Font, cTextLocation, SystemColors.ControlText);
            cColorRect.Y += cTextSize.Height;
            e.Graphics.FillRectangle(Brushes.Red, cColorRect);
                cTextLocation.Y += cTextSize.Height;
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_Low, this.Font, cTextLocation, SystemColors.ControlText);
            cColorRect.Y += cTextSize.Height;
            e.Graphics.FillRectangle(Brushes.DarkTurquoise, cColorRect);
                cTextLocation.Y += cTextSize.Height;
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_Mean, this.Font, cTextLocation, SystemColors.ControlText);
            cColorRect.Y += cTextSize.Height;
            e.Graphics.FillRectangle(Brushes.Goldenrod, cColorRect);
                cTextLocation.Y += cTextSize.Height;
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_Median, this.Font, cTextLocation, SystemColors.ControlText);
            cColorRect.Y += cTextSize.Height;
            e.Graphics.FillRectangle(Brushes.DarkViolet, cColorRect);
                cTextLocation.Y += cTextSize.Height;
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_Mode, this.Font, cTextLocation, SystemColors.ControlText);
        }

        /// <summary>
        /// Draws the per-column values as half-height bars mirrored about a horizontal centre line,
        /// split at the mean's x position, plus a red mean line and a one-row legend.
        /// </summary>
        private void PaintGraphDeviation(PaintEventArgs e)
        {
            if (m_laGraphDataset == null)
            {
                return;
            }
            // A length other than the width means the array still belongs to an Altitude or Range
            // selection.
            if (m_laGraphDataset.Length != m_iGraphWidth)
            {
                return;
            }
            if (m_cDatamap.Range == 0)
            {
                return;
            }
            // Only a finished worker run may be painted; until then only the grid shows.
            if (m_nIsBackgroundWorkerThreadComplete == false)
            {
                return;
            }


            int iMeanOffset;
            // The mean's x uses the same scaling as the matching Altitude mode, so the split point
            // lines up with the mean line in those graphs.
            if (m_eGraphType == EGraphType.Deviation)
            {
                iMeanOffset = (int)(m_cDatamap.Mean / (100f / m_iGraphWidth));
            }
            else
            {
                iMeanOffset = (int)((m_cDatamap.Mean - m_cDatamap.Low) / (m_cDatamap.Range / m_iGraphWidth));
            }


            // Bars grow from this vertical middle, e.g. a height of 256 gives y 128.
            int iCenterOffset = m_iGraphHeight / 2;

            e.Graphics.DrawLine(SystemPens.ControlDark, 0, iCenterOffset, m_iGraphWidth, iCenterOffset);

            // Columns left of the mean draw downward (screen y grows down) and columns from the
            // mean on draw upward, each at half its value, e.g. 100 gives a 50 px bar.
            for (int i = 0; i < iMeanOffset; i++)
            {
                e.Graphics.DrawLine(Pens.RoyalBlue,      i, iCenterOffset, i, iCenterOffset + (int)(m_laGraphDataset[i] / 2));
            }

            for (int i = iMeanOffset; i < m_iGraphWidth; i++)
            {
                e.Graphics.DrawLine(Pens.CornflowerBlue, i, iCenterOffset, i, iCenterOffset - (int)(m_laGraphDataset[i] / 2));
            }

            // Drawn after the bars so the mean line stays on top.
            e.Graphics.DrawLine(Pens.Red, iMeanOffset, 0, iMeanOffset, m_iGraphHeight);


            // Legend box sized for the single Mean row.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 3, 3, 47, 16);
            e.Graphics.FillRectangle(Brushes.White,          4, 4, 46, 15);

            Point     cTextLocation = new Point(16, 5);
            Rectangle cColorRect    = new Rectangle(8, 8, 7, 7);

            e.Graphics.FillRectangle(Brushes.Red, cColorRect);
            TextRenderer.DrawText(e.Graphics, Resources.zFormStatistics_Mean, this.Font, cTextLocation, SystemColors.ControlText);
        }

        /// <summary>
        /// Draws each column's value as a bar rising from the bottom edge, with the value used
        /// directly as a pixel height.
        /// </summary>
        private void PaintGraphHistogram(PaintEventArgs e)
        {
            if (m_laGraphDataset == null)
            {
                return;
            }
            if (m_laGraphDataset.Length != m_iGraphWidth)
            {
                return;
            }
            if (m_cDatamap.Range == 0)
            {
                return;
            }
            if (m_nIsBackgroundWorkerThreadComplete == false)
            {
                return;
            }


            for (int i = 0; i < m_iGraphWidth; i++)
            {
                // Even and odd columns alternate between two blues so neighbouring bars can be
                // told apart.
                if ((i & 1) == 0)
                {
                    e.Graphics.DrawLine(Pens.RoyalBlue, i, m_iGraphHeight, i, (int)(m_iGraphHeight - m_laGraphDataset[i]));
                }
                else
                {
                    e.Graphics.DrawLine(Pens.CornflowerBlue, i, m_iGraphHeight, i, (int)(m_iGraphHeight - m_laGraphDataset[i]));
                }
            }
        }

        /// <summary>
        /// Fills a horizontal gradient band from Low's x across the Range width, for both Range
        /// modes.
        /// </summary>
        private void PaintRange(PaintEventArgs e)
        {
            if (m_laGraphDataset == null)
            {
                return;
            }
            if (m_laGraphDataset.Length != RANGE_DATASET_LENGTH)
            {
                return;
            }
            // Needed because a LinearGradientBrush cannot be built from a zero-width rectangle;
            // RangeNormalized stores 0 here when Range is 1 or less.
            if (m_laGraphDataset[DATASET_RANGE] == 0)
            {
                return;
            }

            Rectangle       cColorRect = new Rectangle();

            // For Range mode, with Low 20, Range 40 and width 512, the band starts at x 102 and is
            // 204 px wide. It leaves 1 px at the top and bottom.
            cColorRect.X = (int)m_laGraphDataset[DATASET_LOW_];
            cColorRect.Y = 1;
            cColorRect.Width  = (int)m_laGraphDataset[DATASET_RANGE];
            cColorRect.Height = m_iGraphHeight - 2;

            LinearGradientBrush cGradientBrush = new LinearGradientBrush(cColorRect, Color.RoyalBlue, Color.LightBlue, LinearGradientMode.Horizontal);
            try
            {
                e.Graphics.FillRectangle(cGradientBrush, cColorRect);
            }
            finally
            {
                if (cGradientBrush != null)
                { cGradientBrush.Dispose(); }
            }
        }

        /// <summary>
        /// Runs on a worker thread and fills m_laGraphDataset in place through Datamap.Histogram,
        /// passing the graph size. It reads only fields that stay fixed while the combo is
        /// disabled.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            switch (m_eGraphType)
            {
                // Deviation and Histogram ask for the same data; they differ only in how their
                // painters draw it.
                case EGraphType.Deviation:
                    m_cDatamap.Histogram(false, m_laGraphDataset, m_iGraphWidth, m_iGraphHeight);
                    break;
                case EGraphType.Histogram:
                    m_cDatamap.Histogram(false, m_laGraphDataset, m_iGraphWidth, m_iGraphHeight);
                    break;

                // The normalized variants pass true as the first argument.
                case EGraphType.DeviationNormalized:
                    m_cDatamap.Histogram(true, m_laGraphDataset, m_iGraphWidth, m_iGraphHeight);
                    break;
                case EGraphType.HistogramNormalized:
                    m_cDatamap.Histogram(true, m_laGraphDataset, m_iGraphWidth, m_iGraphHeight);
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread. It marks the data as complete before invalidating, so the next
        /// paint draws it, then releases the busy state and re-enables the combo.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_nIsBackgroundWorkerThreadComplete = true;

            this.doublebufferPanelGraph.Invalidate();

            switch (m_eGraphType)
            {
                case EGraphType.Deviation:
                case EGraphType.DeviationNormalized:
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PostDeviation;
                    break;
                case EGraphType.Histogram:
                case EGraphType.HistogramNormalized:
                    this.labelStatus.Text = Resources.zFormStatistics_Status_PostHistogram;
                    break;
            }


            // Cleared only after the status text is updated, so a new selection cannot start
            // before this run has finished.
            m_nIsBackgroundWorkerBusy = false;

            this.Cursor = Cursors.Default;
            this.comboBoxEditGraph.Enabled = true;
            this.comboBoxEditGraph.Focus();
        }








        // ############################################################
        // ############################################################

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal; base.Dispose disposes the
            // child controls.
            if (disposing && (components != null))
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
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelGraph = new System.Windows.Forms.Label();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditGraph = new DevExpress.XtraEditors.ComboBoxEdit();
            this.propertyGridControlStatistics = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.doublebufferPanelGraph = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
            this.gradientPanelGraph = new QUAMERA.HMES.WinForms.Controls.GradientPanel();
            this.propertyDescriptionControlStatistics = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGraph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlStatistics)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(225, 311);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(19, 0, 3, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(303, 15);
            this.labelStatus.TabIndex = 5;
            this.labelStatus.Text = "...";
            // 
            // labelGraph
            // 
            this.labelGraph.Location = new System.Drawing.Point(12, 311);
            this.labelGraph.Name = "labelGraph";
            this.labelGraph.Size = new System.Drawing.Size(45, 15);
            this.labelGraph.TabIndex = 3;
            this.labelGraph.Text = "Graph:";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(863, 306);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            // 
            // comboBoxEditGraph
            // 
            this.comboBoxEditGraph.Location = new System.Drawing.Point(63, 308);
            this.comboBoxEditGraph.Name = "comboBoxEditGraph";
            this.comboBoxEditGraph.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGraph.Size = new System.Drawing.Size(140, 20);
            this.comboBoxEditGraph.TabIndex = 4;
            this.comboBoxEditGraph.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGraph_SelectedIndexChanged);
            this.comboBoxEditGraph.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditGraph_HelpRequested);
            // 
            // propertyGridControlStatistics
            // 
            this.propertyGridControlStatistics.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControlStatistics.Location = new System.Drawing.Point(538, 12);
            this.propertyGridControlStatistics.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.propertyGridControlStatistics.Name = "propertyGridControlStatistics";
            this.propertyGridControlStatistics.OptionsMenu.EnableContextMenu = false;
            this.propertyGridControlStatistics.Size = new System.Drawing.Size(400, 205);
            this.propertyGridControlStatistics.TabIndex = 6;
            this.propertyGridControlStatistics.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.propertyGridControlStatistics_HelpRequested);
            // 
            // doublebufferPanelGraph
            // 
            this.doublebufferPanelGraph.Location = new System.Drawing.Point(12, 12);
            this.doublebufferPanelGraph.Margin = new System.Windows.Forms.Padding(12, 12, 3, 2);
            this.doublebufferPanelGraph.Name = "doublebufferPanelGraph";
            this.doublebufferPanelGraph.Size = new System.Drawing.Size(514, 258);
            this.doublebufferPanelGraph.TabIndex = 1;
            this.doublebufferPanelGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelGraph_Paint);
            // 
            // gradientPanelGraph
            // 
            this.gradientPanelGraph.Location = new System.Drawing.Point(12, 276);
            this.gradientPanelGraph.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.gradientPanelGraph.Name = "gradientPanelGraph";
            this.gradientPanelGraph.Size = new System.Drawing.Size(514, 16);
            this.gradientPanelGraph.TabIndex = 2;
            // 
            // propertyDescriptionControlStatistics
            // 
            this.propertyDescriptionControlStatistics.Location = new System.Drawing.Point(538, 223);
            this.propertyDescriptionControlStatistics.Name = "propertyDescriptionControlStatistics";
            this.propertyDescriptionControlStatistics.Size = new System.Drawing.Size(400, 69);
            this.propertyDescriptionControlStatistics.TabIndex = 7;
            this.propertyDescriptionControlStatistics.TabStop = false;
            this.propertyDescriptionControlStatistics.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.propertyGridControlStatistics_HelpRequested);
            // 
            // xformStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 341);
            this.Controls.Add(this.propertyDescriptionControlStatistics);
            this.Controls.Add(this.propertyGridControlStatistics);
            this.Controls.Add(this.comboBoxEditGraph);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.doublebufferPanelGraph);
            this.Controls.Add(this.labelGraph);
            this.Controls.Add(this.gradientPanelGraph);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformStatistics";
            this.Text = "Statistics";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformStatistics_FormClosed);
            this.Load += new System.EventHandler(this.xformStatistics_Load);
            this.Shown += new System.EventHandler(this.xformStatistics_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGraph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlStatistics)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
