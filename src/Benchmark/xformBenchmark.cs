/*
 * Measures CPU, memory and OpenGL drawing speed and shows the results on labels, with copy and
 * save as a text report. m_eBenchmarkItem names the current test: a BackgroundWorker runs the CPU
 * and memory tests one at a time, and each completion shows the score, advances the enum and
 * restarts the worker. The five GPU tests then run on the UI thread, repainting the panel in a
 * DoEvents loop until the animation timer, stretched to ten seconds, clears m_nIsBenchmarkRunning.
 * The Paint handler counts the frames that become fps scores. Between runs the same timer animates
 * an idle cube.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Camera;
using QUAMERA.HMES.OpenGL.Light;
using QUAMERA.HMES.OpenGL.Primitives;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Settings.Colors;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;
using GDI32       = QUAMERA.HMES.OpenGL.API.GDI32;
using OpenGL32    = QUAMERA.HMES.OpenGL.API.OpenGL32;
using OpenGL32Ext = QUAMERA.HMES.OpenGL.Extension.OpenGL32;

namespace QUAMERA.HMES.Benchmark
{
    // =================================================================
    #region internal class xformBenchmark

    /// <summary>Form to compare OpenGL rendering options.</summary>
    partial class xformBenchmark : XtraForm
    {
        // --------------------------------------------------------------
        #region Constants

        private const int TIMER_ANIMATION_MS   = 20;
        private const int NUMBER_OF_GPU_TESTS  = 5;
        /// <summary>
        /// Animation timer interval while a GPU test runs; the first tick after the test enables
        /// the timer ends that test. It must stay equal to SECONDS_PER_GPU_TEST × 1000, because
        /// frame counts are divided by SECONDS_PER_GPU_TEST to give fps: 10000 ms and 10 s agree.
        /// </summary>
        private const int TIME_PER_GPU_TEST    = 10000;
        private const int SECONDS_PER_GPU_TEST = 10;

        /// <summary>
        /// Lines drawn per frame by RenderGPULines and the multiplier in StringMegaLines, so 50 fps
        /// reports 50 × 20000 / 1,000,000 = 1.00 million lines per second.
        /// </summary>
        private const int LINES_PER_FRAME = 20000;

        /// <summary>
        /// Radius, height and side count are shared by the display list, the vertex array, the VBO
        /// meshes and the immediate Draw call, so all four GPU paths draw the same cylinder.
        /// </summary>
        private const float CYLINDER_RADIUS  = 56.0f;
        private const float CYLINDER_HEIGHT  = 112.0f;
        private const int CYLINDER_SIDES     = 128;
        /// <summary>
        /// Fixed triangle count per cylinder, used only in the reported figures (512 is 4 × 128
        /// sides). It is not read from the built mesh, so changing CYLINDER_SIDES leaves it as it
        /// is.
        /// </summary>
        private const int CYLINDER_TOTAL_TRIANGLES = 512;
        /// <summary>
        /// Must match the grid the render loops walk: five Y levels (-128 to 384, step 128) times
        /// nine X by nine Z positions (-512 to 512, step 128) give 5 × 9 × 9 = 405.
        /// </summary>
        private const int NUMBER_OF_CYLINDERS = 405;

        #endregion Constants
        // --------------------------------------------------------------
        #region Fields (instance)

        private ViewportPanel viewportPanelScene;

        /// <summary>
        /// For each GPU row, the label ending in Score shows fps and the one ending in Msec shows
        /// the million lines or triangles per second derived from that fps.
        /// </summary>
        private LabelControl labelControlGPUComponent;
        private LabelControl labelControlGPUScoreFps;

        private LabelControl labelControlGPUImmediate;
        private LabelControl labelControlGPUImmediateScore;

        private LabelControl labelControlGPUDisplayList;
        private LabelControl labelControlGPUDisplayListScore;

        private LabelControl labelControlGPUVertexArray;
        private LabelControl labelControlGPUVertexArrayScore;

        private LabelControl labelControlGPUVertexBuffer;
        private LabelControl labelControlGPUVertexBufferScore;

        private LabelControl labelControlTitle;
        private LabelControl labelControlGPUInfo;

        /// <summary>
        /// The two status lines name the test now running and its workload, and show the completion
        /// text at the end of a run.
        /// </summary>
        private LabelControl labelControlStatusOne;

        private LabelControl labelControlGPULinesScore;
        private LabelControl labelControlGPULines;
        private LabelControl labelControlGPUMillionPerSecond;

        private LabelControl labelControlGPULinesMsec;
        private LabelControl labelControlGPUVertexBufferMsec;
        private LabelControl labelControlGPUVertexArrayMsec;
        private LabelControl labelControlGPUDisplayListMsec;
        private LabelControl labelControlGPUImmediateMsec;

        private LabelControl labelControlTotalScore;
        private LabelControl labelControlStatusTwo;

        private LabelControl labelControlSystemProcessor;
        private LabelControl labelControlSystemVideo;
        private LabelControl labelControlSystemMemory;

        private LabelControl labelControlSystemProcessorValue;
        private LabelControl labelControlSystemMemoryValue;
        private LabelControl labelControlSystemVideoValue;
        private LabelControl labelControlSystemOSValue;
        private LabelControl labelControlSystemOS;

        /// <summary>
        /// All four buttons are disabled when Run is clicked and re-enabled at the end of
        /// GPUBenchmarks.
        /// </summary>
        private SimpleButton simpleButtonRun;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonClose;

        private SeparatorControl separatorControl2;
        private SeparatorControl separatorControl4;

        private LabelControl labelControlCPUMultiThreadScore;
        private LabelControl labelControlCPUMultiThread;
        private LabelControl labelControlMemoryWriteScore;
        private LabelControl labelControlMemoryWrite;
        private LabelControl labelControlMemoryReadScore;
        private LabelControl labelControlMemoryRead;
        private LabelControl labelControlCPUSIMDScore;
        private LabelControl labelControlCPUSIMD;
        private LabelControl labelControlCPUSingleThreadScore;
        private LabelControl labelControlCPUSingleThread;

        private SeparatorControl separatorControl1;
        private SeparatorControl separatorControl3;

        private LabelControl labelControlCPUInfo;

        /// <summary>
        /// The highlight colour marks the label of the running test. The default is taken from the
        /// title label at start, so restoring a label matches the designer's look.
        /// </summary>
        private Color m_colorLabelHighlight;
        private Color m_colorLabelDefault;

        /// <summary>
        /// Shared state that selects the job in backgroundWorker_DoWork, the label animated by
        /// TimerBenchmarkProgress_Tick and the mesh RenderScene draws. None means idle, which is
        /// also the only state in which the cube colours cycle.
        /// </summary>
        private EBenchmarkItem m_eBenchmarkItem;

        /// <summary>
        /// Display list name compiled in OpenGLSetup, replayed by RenderGPUDisplayList and deleted
        /// in formBenchmark_FormClosed.
        /// </summary>
        private int m_iSolidCylinderDisplayList;

        /// <summary>
        /// True only while a GPU test is timing. GPUBenchmarks sets it, the next
        /// TimerAnimateViewport_Tick clears it, and the wait loops and FormClosing read it; the CPU
        /// and memory tests never set it.
        /// </summary>
        private bool m_nIsBenchmarkRunning;
        /// <summary>
        /// Incremented once per rendered and swapped frame; reset to zero before each GPU test and
        /// divided by SECONDS_PER_GPU_TEST afterwards.
        /// </summary>
        private int  m_iFrameCount;

        /// <summary>
        /// Colour channels of the idle cube. Each moves one step per animation tick between 0 and
        /// 255 under its own direction flag; the starting values 0, 96 and 192 keep the three
        /// channels out of step.
        /// </summary>
        private byte  m_bCubeRed = 0;
        private bool  m_nCubeRedUp = true;
        private byte  m_bCubeGreen = 96;
        private bool  m_nCubeGreenUp = true;
        private byte  m_bCubeBlue = 192;
        private bool  m_nCubeBlueUp = true;
              /// <summary>
              /// Y-axis rotation in degrees shared by the idle, CPU and RAM meshes; it advances by
              /// 2 per tick and is reset to 0 on reaching 360.
              /// </summary>
              float   m_fRotation = 0.0f;

        #endregion Fields (instance)
        // --------------------------------------------------------------
        #region OpenGL scene


        private const float SCENE_SIZE = 1024.0f;
        /// <summary>
        /// SCENE_WIDTH feeds the camera distance in ResetCamera. SCENE_SIZE sets the camera default
        /// and the edge of the cube that holds the random line endpoints.
        /// </summary>
        private const int   SCENE_WIDTH = 2176;
        /// <summary>
        /// Near and far clip distances for the 90 degree projection set up in OpenGLSetup.
        /// </summary>
        private const float PERSPECTIVE_NEAR_PLANE = 1.0f;
        private const float PERSPECTIVE_FAR_PLANE = 4096.0f;

        // ----------------------------------------------

        private nint m_hPanelDC = IntPtr.Zero;
        /// <summary>
        /// Panel device context and GL rendering context; both are created in OpenGLSetup and
        /// released in formBenchmark_FormClosed.
        /// </summary>
        private nint m_hglRC    = IntPtr.Zero;

        /// <summary>
        /// m_nGLRCValid becomes true once the context exists and is current; m_n3DSceneValid
        /// becomes true only after the buffers and meshes are built. Paint and RenderScene draw GL
        /// content only when both are true.
        /// </summary>
        private bool m_nGLRCValid;
        private bool m_n3DSceneValid;

        // ====================================

        private const int VBO_COUNT = 2;
        /// <summary>
        /// Slots in m_uiaVBOBufferObjects: the index buffer comes first, followed by the
        /// interleaved vertex and normal data.
        /// </summary>
        private const int VBO_IDX_INDEX = 0;
        private const int VBO_IDX_VN = 1;

        // ------------------------------------

        private OrbitCamera m_cCamera = new OrbitCamera();
        /*Instance Object*/ private Lights m_cLights = new Lights();

        // ------------------------------------

        private SolidCube m_cGLSolidCube    = new SolidCube();
        /// <summary>
        /// Flat boxes shown while the CPU tests and the memory tests run; their sizes are set in
        /// OpenGLSetup.
        /// </summary>
        private SolidCube m_cGLSolidCPU     = new SolidCube();
        private SolidCube m_cGLSolidRAM     = new SolidCube();

        /// <summary>
        /// The same cylinder is built twice: one copy is drawn from client arrays in the vertex
        /// array test, and the other's arrays are uploaded into the buffers for the VBO test.
        /// </summary>
        private SolidCylinder m_cGLSolidCylinderVA  = new SolidCylinder();
        private SolidCylinder m_cGLSolidCylinderVBO = new SolidCylinder();

        // ------------------------------------

        private uint[] m_uiaVBOBufferObjects = null;

        #endregion OpenGL scene
        // --------------------------------------------------------------
        #region Benchmark type enum

        private enum EBenchmarkItem
        {
            /// <summary>
            /// The declaration order below matches the order in which a run proceeds.
            /// </summary>
            None = 0,

            CPUSingle,
            CPUMulti,
            CPUSimd,

            MemoryRead,
            MemoryWrite,

            GPULines,
            GPUImmediate,
            GPUDisplayList,
            GPUVertexArray,
            GPUVertexBuffer
        };
        
        #endregion Benchmark type enum
        // --------------------------------------------------------------
        #region Benchmarks (instance)

        private double m_dScoreCPUSingle = 0.0;
        private double m_dScoreCPUMulti = 0.0;
        private double m_dScoreCPUSIMD = 0.0;

        private double m_dScoreMemoryRead = 0.0;
        private double m_dScoreMemoryWrite = 0.0;

        private double m_dScoreLines = 0.0;
        private double m_dScoreImmediate = 0.0;
        private double m_dScoreDisplayList = 0.0;
        private double m_dScoreVertexArray = 0.0;
        private double m_dScoreVertexBuffer = 0.0;

        private double m_dScoreTotal = 0.0;

        #endregion Benchmarks (instance)
        // --------------------------------------------------------------
        #region Timers (instance)

        private System.Diagnostics.Stopwatch m_stopWatch = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// The animation timer doubles as the GPU test clock. It ticks every TIMER_ANIMATION_MS
        /// while idle and every TIME_PER_GPU_TEST while a GPU test runs.
        /// </summary>
        private System.Windows.Forms.Timer m_timerAnimateViewport   = new System.Windows.Forms.Timer();
        /// <summary>
        /// Drives the dot animation on the label of the running test.
        /// </summary>
        private System.Windows.Forms.Timer m_timerBenchmarkProgress = new System.Windows.Forms.Timer();

        private System.Random m_randomGenerator = new System.Random();

        /// <summary>
        /// Runs one CPU or memory test per RunWorkerAsync call. With no progress and no
        /// cancellation, a started test runs to its end.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorker
                                = new System.ComponentModel.BackgroundWorker();

        #endregion Timers (instance)
        // --------------------------------------------------------------
        #region Construction

        public xformBenchmark()
        {
            // The controls must exist before InitializeFormContent reads and configures them.
            InitializeComponent();
            
            InitializeFormContent();
        }

        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }
        
        private void InitializeFormContent()
        {
            // The starting cursor stays until formBenchmark_Shown restores the default, which
            // covers the OpenGL setup below.
            Cursor.Current = Cursors.AppStarting;
            
            this.SetFixedDialogProperties();
            
            this.SetAcceptCancelButtons(simpleButtonClose, simpleButtonClose);

            m_colorLabelHighlight = Color.IndianRed;
            m_colorLabelDefault   = labelControlTitle.ForeColor;

            // --------------------------------------
            
            simpleButtonClose.DialogResultCancel();
            
            // The same viewport colour is passed to Core.ClearColor in OpenGLSetup, so the GDI
            // error fallback and the rendered scene share one background.
            viewportPanelScene.BackColor   = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background);
            viewportPanelScene.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // --------------------------------------

            ResetBenchmarkLabels();

            // System details are read here for the labels and read again by StringResults for the
            // report.
            labelControlSystemProcessorValue.Text = CPU.CPU0Name;
            labelControlSystemMemoryValue.Text    = Stringx.FormatMemorySize(RAM.SystemRAM, 2);
            labelControlSystemVideoValue.Text     = GPU.GPU0Name;
            labelControlSystemOSValue.Text        = OS.CaptionExtended;

            // --------------------------------------

            OpenGLSetup();

            // Handlers are attached now, but both timers stay disabled until formBenchmark_Shown,
            // so animation starts only when the form is on screen.
            m_timerAnimateViewport.Tick += TimerAnimateViewport_Tick;
            m_timerAnimateViewport.Interval = TIMER_ANIMATION_MS;

            m_timerBenchmarkProgress.Tick += TimerBenchmarkProgress_Tick;
            m_timerBenchmarkProgress.Interval = 334; // 3 x per sec.

            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            
            // Progress reporting and cancellation are off: progress is shown by the dot timer, and
            // a run cannot be stopped part way.
            m_backgroundWorker.WorkerReportsProgress      = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
        }
        
        /// <summary>
        /// Restores the cursor and starts both timers, which begins the idle animation and the dot
        /// progress.
        /// </summary>
        private void formBenchmark_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            
            m_timerAnimateViewport.Enabled = true;
            m_timerBenchmarkProgress.Enabled = true;
        }

        /// <summary>
        /// m_nIsBenchmarkRunning is true only inside a GPU test's wait loop.
        /// </summary>
        private void formBenchmark_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_nIsBenchmarkRunning) // Block window close button during benchmark.
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The timers are stopped first so no tick repaints while GL resources are freed. The VBOs
        /// and the display list are deleted before the render context they belong to, and then the
        /// handles and valid flags are cleared.
        /// </summary>
        private void formBenchmark_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            m_timerAnimateViewport.Enabled = false;
            m_timerAnimateViewport.Dispose();

            m_timerBenchmarkProgress.Enabled = false;
            m_timerBenchmarkProgress.Dispose();

            OpenGL32Ext.glDeleteBuffers(VBO_COUNT, ref m_uiaVBOBufferObjects);

            DisplayList.DeleteDisplayList(ref m_iSolidCylinderDisplayList);
            
            Core.DeleteRenderContext(this.Handle, ref m_hPanelDC, ref m_hglRC);
            
            m_hPanelDC = IntPtr.Zero;
            m_hglRC    = IntPtr.Zero;

            m_n3DSceneValid = false;
            m_nGLRCValid = false;
            
            m_backgroundWorker.Dispose();
        }

        #endregion Construction
        // --------------------------------------------------------------
        #region Form event handling

        private void simpleButtonRun_Click(object sender, EventArgs e)
        {
            // Every button and the window close button stay disabled until GPUBenchmarks enables
            // them again at the end of the run.
            WinForms.FormCloseButton.Disable(this);
            
            simpleButtonRun.Enabled   = false;
            simpleButtonCopy.Enabled  = false;
            simpleButtonSave.Enabled  = false;
            simpleButtonClose.Enabled = false;

            // Puts the placeholder back on every score label so results from an earlier run
            // disappear.
            ResetBenchmarkLabels();

            // CPU Benchmarks.
            
            m_eBenchmarkItem = EBenchmarkItem.CPUSingle;
            labelControlCPUSingleThread.ForeColor = m_colorLabelHighlight;

            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_CPUSingle;
            labelControlStatusTwo.Text = Resources.zFormBenchmark_OneBillionMathOps;

            // Starts the chain: DoWork runs CPUSingleThreadBenchmark on a pool thread, and each
            // RunWorkerCompleted starts the test that follows.
            m_backgroundWorker.RunWorkerAsync();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing true keeps the text on the clipboard after the application exits. Any
                // exception, such as the clipboard being held by another process, is shown as a
                // warning.
                System.Windows.Forms.Clipboard.SetDataObject(StringResults(), true);
            }
            catch
            {
                MessageBoxx.Exclamation(Resources.z_Clipboard_Error_Copy);
            }
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // An empty path returns at once and writes nothing.
            string strFile = FileBrowse.BrowseForSaveText(Resources.zFormBenchmark_Save_FormTitle, Resources.zFormBenchmark_Save_Filespec, null);

            if (strFile.Length == 0)
            {
                return;
            }

            // --------------------------------------

            System.IO.FileStream? fs = null;

            try
            {
                // FileMode.Create truncates an existing file of the same name.
                fs = new System.IO.FileStream(strFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);

                // Encoding.ASCII writes any non-ASCII character, for example in system names, as
                // '?'.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.ASCII))
                {
                    // The writer now owns the stream and disposes it along with itself, so fs is
                    // cleared to keep finally from disposing it a second time. If the StreamWriter
                    // constructor throws, fs is still set and finally closes the file.
                    fs = null;
                    sw.Write(StringResults());
                    sw.Flush();
                }
                
                // ------------------------------

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodInfo.GetCurrentMethod(),
                              Stringx.JoinWithSpace(Resources.zFormBenchmark_Save_Success_EventLog, strFile));
            }
            catch (Exception ex)
            {
                // Any failure while creating or writing the file is reported through ErrorManager
                // rather than thrown.
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
            }
            finally
            {
                if (fs is not null) { fs.Dispose(); }
            }
        }

        /// <summary>
        /// Every viewport frame passes through here, whether it comes from timer refreshes or from
        /// the GPU wait loops. A frame counts toward m_iFrameCount only after it has been rendered
        /// and swapped.
        /// </summary>
        private void viewPanelScene_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (!viewportPanelScene.Visible)
            {
                e.Graphics.Clear(this.BackColor);
                return;
            }

            // Without a valid context or a built scene, GDI draws an error message instead, and no
            // frame is counted.
            if ((m_nGLRCValid == false) || (m_n3DSceneValid == false))
            {
                e.Graphics.Clear(viewportPanelScene.BackColor);
                
                e.Graphics.DrawString(Resources.z_Error_OpenGLControlInitializeError,
                                      viewportPanelScene.Font, System.Drawing.SystemBrushes.ControlText, 4.0f, 4.0f);
                return;
            }
            
            // ----------------------------------

            RenderScene();

            // RenderScene draws into the back buffer, and the swap presents it.
            GDI32.SwapBuffers(m_hPanelDC);

            m_iFrameCount += 1;
        }

        // --------------------------------

        #endregion Form event handling
        // --------------------------------------------------------------
        #region Timer event handling

        private void TimerAnimateViewport_Tick(object? sender, EventArgs e)
        {
            // During a GPU test the interval is TIME_PER_GPU_TEST, so this first tick comes about
            // ten seconds after the test enabled the timer. Clearing the flag ends that test's
            // wait loop, and returning skips the animation step.
            if (m_nIsBenchmarkRunning)
            {
                m_nIsBenchmarkRunning = false;
                return;
            }
            
            // -----------------------------------

            if (m_eBenchmarkItem == EBenchmarkItem.None)
            {
                // Colours cycle only while idle. Each channel steps by one and reverses at 255 or
                // 0, so the byte never wraps; a full sweep up and back takes 510 ticks, about 10.2
                // s at 20 ms.
                if (m_nCubeRedUp)
                {
                    m_bCubeRed += 1;

                    if (m_bCubeRed == 255)
                    {
                        m_nCubeRedUp = false;
                    }
                }
                else
                {
                    m_bCubeRed -= 1;

                    if (m_bCubeRed == 0)
                    {
                        m_nCubeRedUp = true;
                    }
                }

                // --------
                
                if (m_nCubeGreenUp)
                {
                    m_bCubeGreen += 1;

                    if (m_bCubeGreen == 255)
                    {
                        m_nCubeGreenUp = false;
                    }
                }
                else
                {
                    m_bCubeGreen -= 1;

                    if (m_bCubeGreen == 0)
                    {
                        m_nCubeGreenUp = true;
                    }
                }
                
                // --------

                if (m_nCubeBlueUp)
                {
                    m_bCubeBlue += 1;

                    if (m_bCubeBlue == 255)
                    {
                        m_nCubeBlueUp = false;
                    }
                }
                else
                {
                    m_bCubeBlue -= 1;

                    if (m_bCubeBlue == 0)
                    {
                        m_nCubeBlueUp = true;
                    }
                }
            }

            // Rotation also advances during the CPU and memory tests, because the flag is false
            // then. At 2 degrees per 20 ms tick, one turn takes 180 ticks, or 3.6 s.
            m_fRotation += 2.0f;

            if (m_fRotation >= 360.0f) { m_fRotation = 0.0f; }

            // -----------------------------------

            viewportPanelScene.Refresh();
        }

        /// <summary>
        /// Animates only the score label of the running test; None changes nothing.
        /// </summary>
        private void TimerBenchmarkProgress_Tick(object? sender, EventArgs e)
        {
            switch (m_eBenchmarkItem)
            {
                case EBenchmarkItem.CPUSingle:
                    LabelProgress(labelControlCPUSingleThreadScore);
                    break;
                case EBenchmarkItem.CPUMulti:
                    LabelProgress(labelControlCPUMultiThreadScore);
                    break;
                case EBenchmarkItem.CPUSimd:
                    LabelProgress(labelControlCPUSIMDScore);
                    break;
                case EBenchmarkItem.MemoryRead:
                    LabelProgress(labelControlMemoryReadScore);
                    break;
                case EBenchmarkItem.MemoryWrite:
                    LabelProgress(labelControlMemoryWriteScore);
                    break;
                case EBenchmarkItem.GPULines:
                    LabelProgress(labelControlGPULinesScore);
                    break;
                case EBenchmarkItem.GPUImmediate:
                    LabelProgress(labelControlGPUImmediateScore);
                    break;
                case EBenchmarkItem.GPUDisplayList:
                    LabelProgress(labelControlGPUDisplayListScore);
                    break;
                case EBenchmarkItem.GPUVertexArray:
                    LabelProgress(labelControlGPUVertexArrayScore);
                    break;
                case EBenchmarkItem.GPUVertexBuffer:
                    LabelProgress(labelControlGPUVertexBufferScore);
                    break;
            }
        }
        
        private void LabelProgress(LabelControl labelControl)
        {
            // Cycles the text . to .. to ... and back to .; any other text, such as a finished
            // score, is left alone, so only labels still waiting animate.
            if (labelControl.Text == ".")
            {
                labelControl.Text = "..";
            }
            else if (labelControl.Text == "..")
            {
                labelControl.Text = "...";
            }
            else if (labelControl.Text == "...")
            {
                labelControl.Text = ".";
            }
        }
        
        #endregion Timer event handling
        // --------------------------------------------------------------
        #region Benchmark methods (CPU)

        private void CPUSingleThreadBenchmark()
        {
            // Times three identical runs of 2000 × 1,000,000 iterations of four float multiplies
            // and four divides, then averages them. Multiplying by 1024 and dividing by 1024
            // returns each value to exactly 1024, so the floats stay finite through every
            // iteration.
            int i, j, k;

            float fValue1 = 1024.0f;
            float fValue2 = 1024.0f;
            float fValue3 = 1024.0f;
            float fValue4 = 1024.0f;
            float fValue5 = 1024.0f;
            float fValue6 = 1024.0f;
            float fValue7 = 1024.0f;
            float fValue8 = 1024.0f;

            double dThird = 0.0;
            double dSecond = 0.0;
            double dFirst = 0.0;

            for (k = 0; k < 3; k += 1)
            {
                // m_stopWatch is shared by every test; the Reset after each run returns it to
                // zero, so the next Start measures only that run.
                m_stopWatch.Start();

                for (j = 0; j < 2000; j += 1)
                {
                    for (i = 0; i < 1000000; i += 1)
                    {
                        fValue1 *= fValue2;
                        fValue3 *= fValue4;
                        fValue5 *= fValue6;
                        fValue7 *= fValue8;

                        fValue1 /= fValue2;
                        fValue3 /= fValue4;
                        fValue5 /= fValue6;
                        fValue7 /= fValue8;
                    }
                }

                m_stopWatch.Stop();

                if (k == 0)
                {
                    dFirst = m_stopWatch.ElapsedMilliseconds;
                }

                if (k == 1)
                {
                    dSecond = m_stopWatch.ElapsedMilliseconds;
                }

                if (k == 2)
                {
                    dThird = m_stopWatch.ElapsedMilliseconds;
                }

                m_stopWatch.Reset();
            }

            // --------------------------------

            double dAverage = (dFirst + dSecond + dThird) / 3.0;
            // 2000 million iterations divided by the average time in seconds gives millions of
            // iterations per second: an average of 4000 ms gives 2000 / 4.0 = 500.00.
            m_dScoreCPUSingle = 2000.0 / (dAverage / 1000.0);

            m_stopWatch.Reset();
        }

        /// <summary>
        /// Runs the same loop split across Scaling.GetThreadCount() threads three times and
        /// averages the wall-clock span from the first start to the last join.
        /// </summary>
        private void CPUMultiThreadBenchmark()
        {
            int i;
            double dFirst = 0.0;
            double dSecond = 0.0;
            double dThird = 0.0;
            double dAverage;

            int iThreadCount = Scaling.GetThreadCount();
            // Integer division shares the 2000 outer passes among the threads: 8 threads get 250
            // each, 3 threads get 666 each for 1998 in total, and more than 2000 threads get the
            // floor value of 1 each.
            int iLoopCount = 2000 / iThreadCount;
            if (iLoopCount < 1) { iLoopCount = 1; }

            // A thread can be started only once, so each of the three timed runs builds a fresh
            // set of TCPUMultiBench objects.
            TCPUMultiBench[] oaThread = new TCPUMultiBench[iThreadCount];

            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread[i] = new TCPUMultiBench();
                oaThread[i].LoopCount = iLoopCount;
            }

            // The threads are created before the stopwatch starts, so only starting, working and
            // joining are timed.
            m_stopWatch.Start();

            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread[i].Thread.Start();
            }

            for (i = 0; i < iThreadCount; i += 1)
            {
                // Joining every thread makes the elapsed time include the slowest one.
                oaThread[i].Thread.Join();
            }

            m_stopWatch.Stop();
            dFirst = m_stopWatch.ElapsedMilliseconds;
            m_stopWatch.Reset();

            TCPUMultiBench[] oaThread2 = new TCPUMultiBench[iThreadCount];

            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread2[i] = new TCPUMultiBench();
                oaThread2[i].LoopCount = iLoopCount;
            }

            m_stopWatch.Start();
            
            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread2[i].Thread.Start();
            }

            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread2[i].Thread.Join();
            }

            m_stopWatch.Stop();
            dSecond = m_stopWatch.ElapsedMilliseconds;
            m_stopWatch.Reset();

            TCPUMultiBench[] oaThread3 = new TCPUMultiBench[iThreadCount];

            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread3[i] = new TCPUMultiBench();
                oaThread3[i].LoopCount = iLoopCount;
            }

            m_stopWatch.Start();
            
            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread3[i].Thread.Start();
            }

            for (i = 0; i < iThreadCount; i += 1)
            {
                oaThread3[i].Thread.Join();
            }

            m_stopWatch.Stop();
            dThird = m_stopWatch.ElapsedMilliseconds;
            m_stopWatch.Reset();

            // ----------------------------

            dAverage = (dFirst + dSecond + dThird) / 3.0;
            // Scaled like the single-thread score, so both read as millions of iterations per
            // second: a 1000 ms average gives 2000.00.
            m_dScoreCPUMulti = 2000.0 / (dAverage / 1000.0);

            m_stopWatch.Reset();
        }

        /// <summary>
        /// A single timed run, not averaged, of 2000 × 1,000,000 vector multiply-then-divide
        /// operations on Vector&lt;float&gt; values filled with 1024.
        /// </summary>
        private void CPUSIMDBenchmark()
        {
            int i, j;

            // Lane count of Vector<float> divided by four, using integer division: 8 lanes give 2
            // and 4 lanes give 1.
            int iSIMDChunkSize = System.Numerics.Vector<float>.Count / 4;

            // Create vectors with each element having a value of 1024.0f
            System.Numerics.Vector<float> vVector1 = new System.Numerics.Vector<float>(1024.0f);
            System.Numerics.Vector<float> vVector2 = new System.Numerics.Vector<float>(1024.0f);

            // ------------------------

            m_stopWatch.Start();

            for (j = 0; j < 2000; j += 1)
            {
                // Perform vector multiply of vVector1 and vVector2
                // Then perform vector divide of those results by vVector1
                // Like in CPUSingleThreadBenchmark, don't save the result; Just measure calculation time.
                for (i = 0; i < 1000000; i += 1)
                {
                    _ = System.Numerics.Vector.Divide(System.Numerics.Vector.Multiply(vVector1, vVector2), vVector1);
                }
            }

            m_stopWatch.Stop();
            m_dScoreCPUSIMD = m_stopWatch.ElapsedMilliseconds;
            
            // Divide score by SIMD chunk size to normalize results across platforms with different register sizes
            m_dScoreCPUSIMD /= iSIMDChunkSize;
            // Example with 8 lanes: 3000 ms / 2 = 1500 ms, then 2000 / 1.5 = 1333.33.
            m_dScoreCPUSIMD = 2000.0 / (m_dScoreCPUSIMD / 1000.0);

            m_stopWatch.Reset();
        }

        #endregion Benchmark methods
        // --------------------------------------------------------------
        #region Benchmark methods (Memory)

        private void MemoryReadBenchmark()
        {
            // Reads a million-int array 5000 times, five billion element reads in all, and reports
            // billions of reads per second.
            int i, j;

            int iCount = 1_000_000;
            int[] iaArray = new int[0];

            // If allocation fails, the score is 0 and the stopwatch is never started.
            if (Arrayx.Allocate(ref iaArray, iCount) == false)
            {
                m_dScoreMemoryRead = 0.0;
                return;
            }

            // ---------------------------

            m_stopWatch.Start();

            for (j = 0; j < 5000; j += 1)
            {
                for (i = 0; i < iCount; i += 1)
                {
                    _ = iaArray[i];
                }
            }

            m_stopWatch.Stop();
            m_dScoreMemoryRead = m_stopWatch.ElapsedMilliseconds;
            // 5000 / ms equals billions of reads per second: 2500 ms gives 2.00.
            m_dScoreMemoryRead = 5000.0 / m_dScoreMemoryRead;

            m_stopWatch.Reset();
        }

        /// <summary>
        /// Same shape as MemoryReadBenchmark, but it stores zero into each element, five billion
        /// writes in all.
        /// </summary>
        private void MemoryWriteBenchmark()
        {
            int i, j;

            int iCount = 1_000_000;
            int[] iaArray = new int[0];

            if (Arrayx.Allocate(ref iaArray, iCount) == false)
            {
                m_dScoreMemoryWrite = 0.0;
                return;
            }

            // ---------------------------

            m_stopWatch.Start();

            for (j = 0; j < 5000; j += 1)
            {
                for (i = 0; i < iCount; i += 1)
                {
                    iaArray[i] = 0;
                }
            }

            m_stopWatch.Stop();
            m_dScoreMemoryWrite = m_stopWatch.ElapsedMilliseconds;
            // Same scaling as the read test: 1250 ms gives 5000 / 1250 = 4.00 billion writes per
            // second.
            m_dScoreMemoryWrite = 5000.0 / m_dScoreMemoryWrite;

            m_stopWatch.Reset();
        }
        #endregion Benchmark methods
        // --------------------------------------------------------------
        #region Benchmark methods (GPU)

        private void GPUBenchmarks()
        {
            // Runs from RunWorkerCompleted on the UI thread, where the GL context is current, and
            // holds that thread for the five ten-second tests, apart from the DoEvents calls. Each
            // test enables the timer again, which starts a fresh ten-second period.
            m_timerAnimateViewport.Enabled = false;
            m_timerAnimateViewport.Interval = TIME_PER_GPU_TEST;

            ResetCamera();
            // ResetCamera sets the tilt to 0, so the -30 degree tilt for the GPU tests is set
            // after it. The camera still orbits slightly each frame.
            m_cCamera.TiltAngle = -30.0f;

            // ------------------
            
            // Draw 20,000 lines per frame for a 10 second period.
            m_eBenchmarkItem = EBenchmarkItem.GPULines;
            labelControlGPULines.ForeColor = m_colorLabelHighlight;
            
            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_Lines;
            labelControlStatusTwo.Text = StringLinesPerFrame();

            // The frame count is zeroed and the flag raised before the timer starts, so the tick
            // that ends the test cannot fire before the loop begins.
            m_iFrameCount = 0;
            m_nIsBenchmarkRunning = true;
            m_timerAnimateViewport.Enabled = true;
            
            while (m_nIsBenchmarkRunning)
            {
                // Refresh paints synchronously, so each pass renders one frame. DoEvents lets
                // timer ticks and other messages run, and a timer tick is what ends the loop.
                viewportPanelScene.Refresh();
                System.Windows.Forms.Application.DoEvents();
            }
            
            m_timerAnimateViewport.Enabled = false;

            // Example: 1234 frames in 10 s give 123.40 fps, and 123.40 × 20000 / 1,000,000 = 2.47
            // million lines per second.
            m_dScoreLines = (double)m_iFrameCount / (double)SECONDS_PER_GPU_TEST;

            labelControlGPULines.ForeColor = m_colorLabelDefault;
            labelControlGPULinesScore.Text = StringScore(m_dScoreLines);
            labelControlGPULinesMsec.Text = Stringx.JoinWithSpace(StringMegaLines(m_dScoreLines), Resources.zFormBenchmark_MLines);
            
            // ------------------

            // Draw 405 cylinders per frame for a 10 second period in each test.
            m_eBenchmarkItem = EBenchmarkItem.GPUImmediate;
            labelControlGPUImmediate.ForeColor = m_colorLabelHighlight;
            
            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_Immediate;
            labelControlStatusTwo.Text = StringTrisPerFrame();

            m_iFrameCount = 0;
            m_nIsBenchmarkRunning = true;
            m_timerAnimateViewport.Enabled = true;

            while (m_nIsBenchmarkRunning)
            {
                viewportPanelScene.Refresh();
                System.Windows.Forms.Application.DoEvents();
            }

            m_timerAnimateViewport.Enabled = false;

            // Triangle rate example: 60 fps × 405 × 512 / 1,000,000 = 12.44 million triangles per
            // second.
            m_dScoreImmediate = (double)m_iFrameCount / (double)SECONDS_PER_GPU_TEST;
            
            labelControlGPUImmediate.ForeColor = m_colorLabelDefault;
            labelControlGPUImmediateScore.Text = StringScore(m_dScoreImmediate);
            labelControlGPUImmediateMsec.Text = Stringx.JoinWithSpace(StringMegaTris(m_dScoreImmediate), Resources.zFormBenchmark_MTriangles);

            // ------------------

            m_eBenchmarkItem = EBenchmarkItem.GPUDisplayList;
            labelControlGPUDisplayList.ForeColor = m_colorLabelHighlight;
            
            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_DisplayList;
            labelControlStatusTwo.Text = StringTrisPerFrame();

            m_iFrameCount = 0;
            m_nIsBenchmarkRunning = true;
            m_timerAnimateViewport.Enabled = true;

            while (m_nIsBenchmarkRunning)
            {
                viewportPanelScene.Refresh();
                System.Windows.Forms.Application.DoEvents();
            }

            m_timerAnimateViewport.Enabled = false;

            m_dScoreDisplayList = (double)m_iFrameCount / (double)SECONDS_PER_GPU_TEST;
            
            labelControlGPUDisplayList.ForeColor = m_colorLabelDefault;
            labelControlGPUDisplayListScore.Text = StringScore(m_dScoreDisplayList);
            labelControlGPUDisplayListMsec.Text = Stringx.JoinWithSpace(StringMegaTris(m_dScoreDisplayList), Resources.zFormBenchmark_MTriangles);

            // ------------------

            m_eBenchmarkItem = EBenchmarkItem.GPUVertexArray;
            labelControlGPUVertexArray.ForeColor = m_colorLabelHighlight;
            
            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_VertexArray;
            labelControlStatusTwo.Text = StringTrisPerFrame();

            m_iFrameCount = 0;
            m_nIsBenchmarkRunning = true;
            m_timerAnimateViewport.Enabled = true;

            while (m_nIsBenchmarkRunning)
            {
                viewportPanelScene.Refresh();
                System.Windows.Forms.Application.DoEvents();
            }

            m_timerAnimateViewport.Enabled = false;

            m_dScoreVertexArray = (double)m_iFrameCount / (double)SECONDS_PER_GPU_TEST;

            labelControlGPUVertexArray.ForeColor = m_colorLabelDefault;
            labelControlGPUVertexArrayScore.Text = StringScore(m_dScoreVertexArray);
            labelControlGPUVertexArrayMsec.Text = Stringx.JoinWithSpace(StringMegaTris(m_dScoreVertexArray), Resources.zFormBenchmark_MTriangles);

            // ------------------

            m_eBenchmarkItem = EBenchmarkItem.GPUVertexBuffer;
            labelControlGPUVertexBuffer.ForeColor = m_colorLabelHighlight;
            
            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_VertexBuffer;
            labelControlStatusTwo.Text = StringTrisPerFrame();

            m_iFrameCount = 0;
            m_nIsBenchmarkRunning = true;
            m_timerAnimateViewport.Enabled = true;
            
            // Buffer the data.
            OpenGL32Ext.glBindBuffer(OpenGL32.GL_ELEMENT_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_IDX_INDEX]);
            // The index data is sized as IndexArraySize × 2 bytes because RenderGPUVertexBuffer
            // draws it as GL_UNSIGNED_SHORT. The data is uploaded here once per run, and
            // RenderGPUVertexBuffer only binds these buffers.
            OpenGL32Ext.glBufferData(OpenGL32.GL_ELEMENT_ARRAY_BUFFER, m_cGLSolidCylinderVBO.IndexArraySize * 2,
                                     m_cGLSolidCylinderVBO.IndexArray, OpenGL32.GL_STATIC_DRAW);
            
            OpenGL32Ext.glBindBuffer(OpenGL32.GL_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_IDX_VN]);
            // The interleaved position-then-normal layout must match the 24-byte stride and
            // 12-byte normal offset used in RenderGPUVertexBuffer.
            OpenGL32Ext.glBufferData(OpenGL32.GL_ARRAY_BUFFER, m_cGLSolidCylinderVBO.VertexCount * 24, // 6 x floats (two groups: 3,3)
                                     m_cGLSolidCylinderVBO.VertexAttributeArray, OpenGL32.GL_STATIC_DRAW);

            while (m_nIsBenchmarkRunning)
            {
                viewportPanelScene.Refresh();
                System.Windows.Forms.Application.DoEvents();
            }

            m_timerAnimateViewport.Enabled = false;

            m_dScoreVertexBuffer = (double)m_iFrameCount / (double)SECONDS_PER_GPU_TEST;
            
            labelControlGPUVertexBuffer.ForeColor = m_colorLabelDefault;
            labelControlGPUVertexBufferScore.Text = StringScore(m_dScoreVertexBuffer);
            labelControlGPUVertexBufferMsec.Text = Stringx.JoinWithSpace(StringMegaTris(m_dScoreVertexBuffer), Resources.zFormBenchmark_MTriangles);
            
            // ------------------

            m_dScoreTotal = m_dScoreLines + m_dScoreImmediate + m_dScoreDisplayList + m_dScoreVertexArray + m_dScoreVertexBuffer;
            
            // The total is the sum of the five fps scores; StringScoreTotal shows it divided by
            // five.
            labelControlTotalScore.Text = StringScoreTotal();
            
            labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmark_Complete;
            labelControlStatusTwo.Text = string.Empty;
            // Returning to None brings back the idle cube and its colour cycling.
            m_eBenchmarkItem = EBenchmarkItem.None;

            ResetCamera();
            WinForms.FormCloseButton.Enable(this);

            simpleButtonRun.Enabled = true;
            simpleButtonCopy.Enabled = true;
            simpleButtonSave.Enabled = true;
            simpleButtonClose.Enabled = true;
            simpleButtonRun.Focus();
            
            // Returns the timer to the 20 ms animation rate; the disable and enable pair restarts
            // it with the new interval.
            m_timerAnimateViewport.Enabled = false;
            m_timerAnimateViewport.Interval = TIMER_ANIMATION_MS;
            m_timerAnimateViewport.Enabled = true;
        }

        #endregion Benchmark methods
        // --------------------------------------------------------------
        #region OpenGL methods

        private void OpenGLSetup()
        {
            // Creates the context on the panel's handle and makes it current on the UI thread,
            // where every later GL call in this form runs. Any early return leaves m_n3DSceneValid
            // false, so Paint shows the error text.
            m_nGLRCValid = Core.CreateRenderContext(viewportPanelScene.Handle, ref m_hPanelDC, ref m_hglRC);
            if (m_nGLRCValid == false) { return; }

            // ------------------------------------

            if (OpenGL32.wglMakeCurrent(m_hPanelDC, m_hglRC) == 0)
            {
                m_nGLRCValid = false;
                return;
            }

            // ------------------------------------

            viewportPanelScene.DoPaintBackground = false;
            // The clear colour matches the panel background set in InitializeFormContent.
            Core.ClearColor(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background));

            // Culling is off and depth testing is on, so both faces of every mesh draw and nearer
            // cylinders hide farther ones.
            OpenGL32.glDisable(OpenGL32.GL_CULL_FACE);
            OpenGL32.glEnable(OpenGL32.GL_DEPTH_TEST);
            OpenGL32.glFrontFace(OpenGL32.GL_CCW);
            OpenGL32.glHint(OpenGL32.GL_PERSPECTIVE_CORRECTION_HINT, OpenGL32.GL_NICEST);
            OpenGL32.glPolygonMode(OpenGL32.GL_FRONT_AND_BACK, OpenGL32.GL_FILL);
            OpenGL32.glShadeModel(OpenGL32.GL_SMOOTH);
            OpenGL32.glBlendFunc(OpenGL32.GL_SRC_ALPHA, OpenGL32.GL_ONE_MINUS_SRC_ALPHA);

            // The vertex and normal client arrays stay enabled for the life of the form, so the
            // vertex array and VBO paths need not enable them on each draw.
            OpenGL32.glEnableClientState(OpenGL32.GL_VERTEX_ARRAY);
            OpenGL32.glEnableClientState(OpenGL32.GL_NORMAL_ARRAY);
            
            OpenGL32.glMatrixMode(OpenGL32.GL_PROJECTION);
            OpenGL32.glLoadIdentity();
            // 90 degree field of view, with the aspect taken as client width over height: for
            // example, 800 × 600 gives 1.333.
            Core.SetPerspective(90.0,
                                (double)viewportPanelScene.ClientSize.Width / (double)viewportPanelScene.ClientSize.Height,
                                PERSPECTIVE_NEAR_PLANE, PERSPECTIVE_FAR_PLANE);

            OpenGL32.glMatrixMode(OpenGL32.GL_MODELVIEW);
            OpenGL32.glLoadIdentity();
            ResetCamera();
            
            // Enable Lighting.
            m_cLights.SetLightingModel();
            OpenGL32.glEnable(OpenGL32.GL_LIGHTING);

            //----------------------------------

            m_uiaVBOBufferObjects = new uint[VBO_COUNT];
            // Two buffer names are generated here; their data is uploaded only when the VBO test
            // starts.
            OpenGL32Ext.glGenBuffers(VBO_COUNT, m_uiaVBOBufferObjects);

            // Create primitives.

            m_cGLSolidCube.CreateVertexArray(512.0f);

            m_cGLSolidCPU.CreateVertexArray(512.0f, 32.0f, 512.0f);
            m_cGLSolidRAM.CreateVertexArray(1024.0f, 16.0f, 192.0f);

            SolidCylinder cGLSolidCylinder = new SolidCylinder();
            // A temporary cylinder compiles the display list, and only the list name is kept.
            m_iSolidCylinderDisplayList = cGLSolidCylinder.CreateDisplayList(CYLINDER_RADIUS, CYLINDER_HEIGHT, CYLINDER_SIDES);
            m_cGLSolidCylinderVA.CreateVertexArray(CYLINDER_RADIUS, CYLINDER_HEIGHT, CYLINDER_SIDES);
            m_cGLSolidCylinderVBO.CreateVertexArray(CYLINDER_RADIUS, CYLINDER_HEIGHT, CYLINDER_SIDES);

            //----------------------------------

            m_n3DSceneValid = true;
        }

        /// <summary>
        /// Restores the placeholder on every score and rate label; the system information labels
        /// are left unchanged.
        /// </summary>
        private void ResetBenchmarkLabels()
        {
            labelControlCPUSingleThreadScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlCPUMultiThreadScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlCPUSIMDScore.Text = Resources.zFormBenchmark_Ellipses;

            labelControlMemoryReadScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlMemoryWriteScore.Text = Resources.zFormBenchmark_Ellipses;

            labelControlGPULinesScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPULinesMsec.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUImmediateScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUImmediateMsec.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUDisplayListScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUDisplayListMsec.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUVertexArrayScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUVertexArrayMsec.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUVertexBufferScore.Text = Resources.zFormBenchmark_Ellipses;
            labelControlGPUVertexBufferMsec.Text = Resources.zFormBenchmark_Ellipses;

            labelControlTotalScore.Text = Resources.zFormBenchmark_Ellipses;
        }

        /// <summary>
        /// Places the camera for the scene size and sets the tilt to 0; callers that need another
        /// tilt set it after this call.
        /// </summary>
        private void ResetCamera()
        {
            m_cCamera.Default(SCENE_SIZE);
            m_cCamera.TargetDistance = Math3D.Math.GetPerspectiveExtent(SCENE_WIDTH, 90);
            m_cCamera.TiltAngle = 0.0f;
        }

        private void RenderScene()
        {
            if ((m_nGLRCValid == false) | (m_n3DSceneValid == false))
            {
                return;
            }

            // Each frame clears colour and depth. The push and pop pair wraps the camera
            // transform, so every frame starts from the identity modelview loaded in OpenGLSetup.
            OpenGL32.glClear(OpenGL32.GL_COLOR_BUFFER_BIT | OpenGL32.GL_DEPTH_BUFFER_BIT);

            OpenGL32.glPushMatrix();

            m_cCamera.LookAt();
            m_cLights.DirectionalLight.UpdateLightPosition();

            // --------------------------------

            switch (m_eBenchmarkItem)
            {
                // The default case covers None, so the idle cube is drawn whenever no test is
                // named.
                default:
                    RenderIdleCube();
                    break;

                case EBenchmarkItem.CPUSingle:
                case EBenchmarkItem.CPUMulti:
                case EBenchmarkItem.CPUSimd:
                    RenderCPUMesh();
                    break;

                case EBenchmarkItem.MemoryRead:
                case EBenchmarkItem.MemoryWrite:
                    RenderRAMMesh();
                    break;

                case EBenchmarkItem.GPULines:
                    RenderGPULines();
                    break;

                case EBenchmarkItem.GPUImmediate:
                    RenderGPUImmediate();
                    break;

                case EBenchmarkItem.GPUDisplayList:
                    RenderGPUDisplayList();
                    break;

                case EBenchmarkItem.GPUVertexArray:
                    RenderGPUVertexArray();
                    break;

                case EBenchmarkItem.GPUVertexBuffer:
                    RenderGPUVertexBuffer();
                    break;
            }

            // --------------------------------

            OpenGL32.glPopMatrix();

            OpenGL32.glFlush();
            
            // Orbit the camera slightly after each frame.
            m_cCamera.Orbit(0.0f, 0.01f);
        }

        // -------------------------

        private void RenderIdleCube()
        {
            // Vertices take the rotations in reverse order: 45 degrees about X, then 35.5 about Z,
            // then the animated spin about Y, so the tilted box turns about the vertical axis.
            OpenGL32.glColor3b(m_bCubeRed, m_bCubeGreen, m_bCubeBlue);

            OpenGL32.glPushMatrix();
            
            OpenGL32.glRotatef(m_fRotation, 0.0f, 1.0f, 0.0f);
            OpenGL32.glRotatef(35.5f, 0.0f, 0.0f, 1.0f);
            OpenGL32.glRotatef(45.0f, 1.0f, 0.0f, 0.0f);
            
            m_cGLSolidCube.DrawVertexArray();

            OpenGL32.glPopMatrix();
        }

        // --------------

        private void RenderCPUMesh()
        {
            // Uses the same three rotations as the idle cube, with a fixed colour.
            OpenGL32.glColor3b(0xD8, 0xDB, 0xE1);
            
            OpenGL32.glPushMatrix();
            
            OpenGL32.glRotatef(m_fRotation, 0.0f, 1.0f, 0.0f);
            OpenGL32.glRotatef(35.5f, 0.0f, 0.0f, 1.0f);
            OpenGL32.glRotatef(45.0f, 1.0f, 0.0f, 0.0f);

            m_cGLSolidCPU.DrawVertexArray();
            
            OpenGL32.glPopMatrix();
        }

        private void RenderRAMMesh()
        {
            OpenGL32.glColor3b(32, 128, 64);

            OpenGL32.glPushMatrix();

            OpenGL32.glRotatef(m_fRotation, 0.0f, 1.0f, 0.0f);
            OpenGL32.glRotatef(35.5f, 0.0f, 0.0f, 1.0f);
            OpenGL32.glRotatef(45.0f, 1.0f, 0.0f, 0.0f);

            m_cGLSolidRAM.DrawVertexArray();

            OpenGL32.glPopMatrix();
        }

        // -------------------------

        private void RenderGPULines()
        {
            // All lines go into one glBegin and glEnd block, 2 × LINES_PER_FRAME vertices per
            // frame, with fresh random values each frame.
            OpenGL32.glBegin(OpenGL32.GL_LINES);

            for (int i = 0; i < LINES_PER_FRAME; i += 1)
            {
                float fRed   = (float)m_randomGenerator.NextDouble();
                float fGreen = (float)m_randomGenerator.NextDouble();
                float fBlue  = (float)m_randomGenerator.NextDouble();

                // Each random channel serves as a coordinate scaled into -512 to 512 and as the
                // line's colour, and the end point rotates the start's coordinates. Example: 0.25,
                // 0.5, 0.75 give a start of (-256, 0, 256) and an end of (0, 256, -256).
                float fX1 = (fRed * SCENE_SIZE) - 512.0f;
                float fY1 = (fGreen * SCENE_SIZE) - 512.0f;
                float fZ1 = (fBlue * SCENE_SIZE) - 512.0f;
                
                float fX2 = fY1;
                float fY2 = fZ1;
                float fZ2 = fX1;

                OpenGL32.glColor3f(fRed, fGreen, fBlue);
                OpenGL32.glVertex3f(fX1, fY1, fZ1);
                OpenGL32.glVertex3f(fX2, fY2, fZ2);
            }

            OpenGL32.glEnd();
        }

        private void RenderGPUImmediate()
        {
            // Builds a new SolidCylinder each frame and calls Draw with the shape parameters at
            // each position, unlike the other three paths, which reuse geometry built in
            // OpenGLSetup.
            SolidCylinder cGLSolidCylinder = new SolidCylinder();

            OpenGL32.glColor3f(1.0f, 0.0f, 0.0f);

            // The loops give 5 Y levels × 9 X × 9 Z = 405 cylinders, spaced 128 apart, which
            // matches NUMBER_OF_CYLINDERS.
            for (int i = -128; i <= 384; i += 128)
            {
                for (int j = -512; j <= 512; j += 128)
                {
                    for (int k = -512; k <= 512; k += 128)
                    {
                        // The push and pop pair keeps each translation from adding onto the next
                        // cylinder's.
                        OpenGL32.glPushMatrix();
                        OpenGL32.glTranslatef((float)j, (float)i, (float)k);
                        cGLSolidCylinder.Draw(CYLINDER_RADIUS, CYLINDER_HEIGHT, CYLINDER_SIDES);
                        OpenGL32.glPopMatrix();
                    }
                }
            }
        }

        /// <summary>
        /// Same 405-cylinder grid, replaying the list compiled once in OpenGLSetup.
        /// </summary>
        private void RenderGPUDisplayList()
        {
            OpenGL32.glColor3f(1.0f, 0.75f, 0.0f);

            for (int i = -128; i <= 384; i += 128)
            {
                for (int j = -512; j <= 512; j += 128)
                {
                    for (int k = -512; k <= 512; k += 128)
                    {
                        OpenGL32.glPushMatrix();
                        OpenGL32.glTranslatef((float)j, (float)i, (float)k);
                        DisplayList.DrawDisplayList(m_iSolidCylinderDisplayList);
                        OpenGL32.glPopMatrix();
                    }
                }
            }
        }

        /// <summary>
        /// Same grid, drawn from the client-side arrays of m_cGLSolidCylinderVA.
        /// </summary>
        private void RenderGPUVertexArray()
        {
            OpenGL32.glColor3f(0.0f, 1.0f, 0.5f);
            
            for (int i = -128; i <= 384; i += 128)
            {
                for (int j = -512; j <= 512; j += 128)
                {
                    for (int k = -512; k <= 512; k += 128)
                    {
                        OpenGL32.glPushMatrix();
                        OpenGL32.glTranslatef(j, i, k);
                        m_cGLSolidCylinderVA.DrawVertexArray();
                        OpenGL32.glPopMatrix();
                    }
                }
            }
        }

        private void RenderGPUVertexBuffer()
        {
            // With a buffer bound, the pointer arguments are byte offsets into it: positions at 0
            // and normals at 12, both with a 24-byte stride, matching the layout uploaded in
            // GPUBenchmarks.
            OpenGL32Ext.glBindBuffer(OpenGL32.GL_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_IDX_VN]);
            OpenGL32.glVertexPointerVBO(3, OpenGL32.GL_FLOAT, 24, 0);
            OpenGL32.glNormalPointerVBO(OpenGL32.GL_FLOAT, 24, 12);

            // Binding the element buffer makes glDrawElementsVBO read its indices from it,
            // starting at offset 0.
            OpenGL32Ext.glBindBuffer(OpenGL32.GL_ELEMENT_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_IDX_INDEX]);

            OpenGL32.glColor3f(0.0f, 0.5f, 1.0f);
            
            for (int i = -128; i <= 384; i += 128)
            {
                for (int j = -512; j <= 512; j += 128)
                {
                    for (int k = -512; k <= 512; k += 128)
                    {
                        OpenGL32.glPushMatrix();
                        OpenGL32.glTranslatef(j, i, k);
                        OpenGL32.glDrawElementsVBO(OpenGL32.GL_TRIANGLES, m_cGLSolidCylinderVBO.IndexArraySize,
                                                   OpenGL32.GL_UNSIGNED_SHORT, 0);
                        OpenGL32.glPopMatrix();
                    }
                }
            }

            // Both bindings go back to 0, so that later pointer and draw calls elsewhere in this
            // form refer to client memory rather than to offsets into these buffers.
            OpenGL32Ext.glBindBuffer(OpenGL32.GL_ARRAY_BUFFER, 0);
            OpenGL32Ext.glBindBuffer(OpenGL32.GL_ELEMENT_ARRAY_BUFFER, 0);
        }

        #endregion OpenGL methods
        // --------------------------------------------------------------
        #region Data retrieval methods

        private string StringLinesPerFrame()
        {
            // The ###,##0 format adds group separators, so 20000 prints as 20,000 in a culture
            // that groups with commas.
            return Stringx.JoinWithSpace(string.Format("{0:###,##0}", LINES_PER_FRAME), Resources.zFormBenchmark_LinesPerFrame);
        }

        private string StringTrisPerFrame()
        {
            // Example result: 405, then the resource text, then 207,360 (405 × 512), then the
            // per-frame text.
            return Convert.ToString(NUMBER_OF_CYLINDERS) + " " + Resources.zFormBenchmark_CylindersAt + " "
                        + string.Format("{0:###,##0}", NUMBER_OF_CYLINDERS * CYLINDER_TOTAL_TRIANGLES) + " " + Resources.zFormBenchmark_TrianglesPerFrame;
        }

        private string StringMegaLines(double dScore)
        {
            return string.Format("{0:###,##0.00}", (dScore * LINES_PER_FRAME) / 1_000_000.0);
        }

        /// <summary>
        /// fps × 405 × 512 triangles, divided by a million: 10 fps gives 2.07.
        /// </summary>
        private string StringMegaTris(double dScore)
        {
            return string.Format("{0:###,##0.00}", ((dScore * NUMBER_OF_CYLINDERS) * CYLINDER_TOTAL_TRIANGLES) / 1_000_000.0);
        }

        /// <summary>
        /// Two decimal places with group separators: 1234.5 gives 1,234.50 and 0 gives 0.00.
        /// </summary>
        private string StringScore(double dScore)
        {
            return string.Format("{0:###,##0.00}", dScore);
        }

        /// <summary>
        /// Mean of the five GPU fps scores as a whole number: scores of 100, 50, 80, 120 and 150
        /// sum to 500, giving 100 fps.
        /// </summary>
        private string StringScoreTotal()
        {
            return Convert.ToString(Numberx.DoubleToInt32(m_dScoreTotal / 5.0)) + " fps";
        }

        /// <summary>
        /// Builds the text report from the current score fields; before any run they are all 0, so
        /// the report shows zeros. Tabs and PadLeft(8) line the values up in columns, so 123.40 is
        /// written after two spaces.
        /// </summary>
        private string StringResults()
        {
            System.Text.StringBuilder sbResults = new System.Text.StringBuilder();

            sbResults.AppendLine(Resources.zFormBenchmark_Result_Header);
            sbResults.AppendLine();
            // The date is written as year.month.day, with no zero padding on the month or the day.
            sbResults.AppendLine(Resources.zFormBenchmark_Result_Date + ":" + "\t\t" + DateTime.Today.Year.ToString()
                                      + "." + DateTime.Today.Month.ToString() + "." + DateTime.Today.Day.ToString());
            sbResults.AppendLine();
            sbResults.AppendLine(Resources.zFormBenchmark_Result_SystemProcessor + ":" + "\t" + CPU.CPU0Name);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_SystemMemory + ":" + "\t\t" + Stringx.FormatMemorySize(RAM.SystemRAM, 2));
            sbResults.AppendLine(Resources.zFormBenchmark_Result_SystemVideo + ":" + "\t\t" + GPU.GPU0Name);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_SystemOS + ":" + "\t\t" + OS.CaptionExtended);
            sbResults.AppendLine();

            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueCPUSingle + ":" + "\t" + StringScore(m_dScoreCPUSingle).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MillionOpsPerSec);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueCPUMulti + ":" + "\t" + StringScore(m_dScoreCPUMulti).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MillionOpsPerSec);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueCPUSimd + ":" + "\t" + StringScore(m_dScoreCPUSIMD).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MillionOpsPerSec);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueMemoryRead + ":" + "\t" + StringScore(m_dScoreMemoryRead).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_BillionOpsPerSec);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueMemoryWrite + ":" + "\t" + StringScore(m_dScoreMemoryWrite).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_BillionOpsPerSec);
            sbResults.AppendLine();

            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueLines + ":" + "\t\t" + StringScore(m_dScoreLines).PadLeft(8) + " "
                                      + Resources.z_fps + "\t" +StringMegaLines(m_dScoreLines).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MLines);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueImmediateMode + ":" + "\t" + StringScore(m_dScoreImmediate).PadLeft(8) + " "
                                      + Resources.z_fps + "\t" + StringMegaTris(m_dScoreImmediate).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MTriangles);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueDisplayList + ":" + "\t" + StringScore(m_dScoreDisplayList).PadLeft(8) + " "
                                      + Resources.z_fps + "\t" + StringMegaTris(m_dScoreDisplayList).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MTriangles);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueVertexArray + ":" + "\t" + StringScore(m_dScoreVertexArray).PadLeft(8) + " "
                                      + Resources.z_fps + "\t" +StringMegaTris(m_dScoreVertexArray).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MTriangles);
            sbResults.AppendLine(Resources.zFormBenchmark_Result_ValueVertexBuffer + ":" + "\t" + StringScore(m_dScoreVertexBuffer).PadLeft(8) + " "
                                      + Resources.z_fps + "\t" +StringMegaTris(m_dScoreVertexBuffer).PadLeft(8) + " "
                                      + Resources.zFormBenchmark_MTriangles);
            sbResults.AppendLine();

            sbResults.AppendLine(Resources.zFormBenchmark_Result_ScoreTotal + ":" + "\t" + StringScoreTotal());

            return sbResults.ToString();
        }

        #endregion Data retrieval methods
        // --------------------------------------------------------------
        #region Benchmark BackgroundWorker

        private void backgroundWorker_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a pool thread. m_eBenchmarkItem is set on the UI thread before
            // RunWorkerAsync and stays unchanged until completion; the GPU values and None do
            // nothing here.
            switch (m_eBenchmarkItem)
            {
                default:
                    break;

                case EBenchmarkItem.CPUSingle:
                    CPUSingleThreadBenchmark();
                    break;

                case EBenchmarkItem.CPUMulti:
                    CPUMultiThreadBenchmark();
                    break;

                case EBenchmarkItem.CPUSimd:
                    CPUSIMDBenchmark();
                    break;

                case EBenchmarkItem.MemoryRead:
                    MemoryReadBenchmark();
                    break;

                case EBenchmarkItem.MemoryWrite:
                    MemoryWriteBenchmark();
                    break;
            }
        }

        /// <summary>
        /// Raised on the UI thread after each test. The worker is no longer busy by then, so each
        /// case can show the result, highlight the next label, set m_eBenchmarkItem and call
        /// RunWorkerAsync again. After MemoryWrite, GPUBenchmarks runs the rest of the whole run
        /// inside this handler.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            switch (m_eBenchmarkItem)
            {
                default:
                    break;

                case EBenchmarkItem.CPUSingle:
                    labelControlCPUSingleThread.ForeColor = m_colorLabelDefault;
                    labelControlCPUSingleThreadScore.Text = StringScore(m_dScoreCPUSingle) + "  " + Resources.zFormBenchmark_MillionOpsPerSec;
                    m_eBenchmarkItem = EBenchmarkItem.CPUMulti;
                    labelControlCPUMultiThread.ForeColor = m_colorLabelHighlight;
                    labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_CPUMulti;
                    labelControlStatusTwo.Text = Resources.zFormBenchmark_OneBillionMathOps;
                    m_backgroundWorker.RunWorkerAsync();
                    break;

                case EBenchmarkItem.CPUMulti:
                    labelControlCPUMultiThread.ForeColor = m_colorLabelDefault;
                    labelControlCPUMultiThreadScore.Text = StringScore(m_dScoreCPUMulti) + "  " + Resources.zFormBenchmark_MillionOpsPerSec;
                    m_eBenchmarkItem = EBenchmarkItem.CPUSimd;
                    labelControlCPUSIMD.ForeColor = m_colorLabelHighlight;
                    labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_CPUSimd;
                    labelControlStatusTwo.Text = Resources.zFormBenchmark_OneBillionMathOps;
                    m_backgroundWorker.RunWorkerAsync();
                    break;

                case EBenchmarkItem.CPUSimd:
                    labelControlCPUSIMD.ForeColor = m_colorLabelDefault;
                    labelControlCPUSIMDScore.Text = StringScore(m_dScoreCPUSIMD) + "  " + Resources.zFormBenchmark_MillionOpsPerSec;
                    m_eBenchmarkItem = EBenchmarkItem.MemoryRead;
                    labelControlMemoryRead.ForeColor = m_colorLabelHighlight;
                    labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_MemoryRead;
                    labelControlStatusTwo.Text = Resources.zFormBenchmark_OneBillionReadOps;
                    m_backgroundWorker.RunWorkerAsync();
                    break;

                case EBenchmarkItem.MemoryRead:
                    labelControlMemoryRead.ForeColor = m_colorLabelDefault;
                    labelControlMemoryReadScore.Text = StringScore(m_dScoreMemoryRead) + "  " + Resources.zFormBenchmark_BillionOpsPerSec;
                    m_eBenchmarkItem = EBenchmarkItem.MemoryWrite;
                    labelControlMemoryWrite.ForeColor = m_colorLabelHighlight;
                    labelControlStatusOne.Text = Resources.zFormBenchmark_Benchmarking_MemoryWrite;
                    labelControlStatusTwo.Text = Resources.zFormBenchmark_OneBillionWriteOps;
                    m_backgroundWorker.RunWorkerAsync();
                    break;

                case EBenchmarkItem.MemoryWrite:
                    labelControlMemoryWrite.ForeColor = m_colorLabelDefault;
                    labelControlMemoryWriteScore.Text = StringScore(m_dScoreMemoryWrite) + "  " + Resources.zFormBenchmark_BillionOpsPerSec;
                    GPUBenchmarks();
                    break;
            }
        }
        
        #endregion Benchmark BackgroundWorker
        // --------------------------------------------------------------
        #region Nested classes

        // --------------------------

        private class TCPUMultiBench
        {
            private System.Threading.Thread m_oThread;

            /// <summary>
            /// Created in the constructor and started by CPUMultiThreadBenchmark; it can run only
            /// once.
            /// </summary>
            public System.Threading.Thread Thread
            {
                get { return m_oThread; }
            }

            // --------

            private int m_iLoopCount;

            /// <summary>
            /// Write-only; it must be set before Thread.Start, because Execute reads it on the new
            /// thread.
            /// </summary>
            public int LoopCount
            {
                set { m_iLoopCount = value; }
            }

            // --------

            public TCPUMultiBench()
            {
                // The ThreadStart is bound to this object's Execute, so each thread runs with its
                // own loop count.
                m_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.Execute));
            }

            /// <summary>
            /// Same loop body as CPUSingleThreadBenchmark, with m_iLoopCount outer passes; the
            /// results are discarded.
            /// </summary>
            public void Execute()
            {
                int i, j;

                float fValue1 = 1024.0f;
                float fValue2 = 1024.0f;
                float fValue3 = 1024.0f;
                float fValue4 = 1024.0f;
                float fValue5 = 1024.0f;
                float fValue6 = 1024.0f;
                float fValue7 = 1024.0f;
                float fValue8 = 1024.0f;

                for (j = 0; j < m_iLoopCount; j += 1)
                {
                    for (i = 0; i < 1000000; i += 1)
                    {
                        fValue1 *= fValue2;
                        fValue3 *= fValue4;
                        fValue5 *= fValue6;
                        fValue7 *= fValue8;

                        fValue1 /= fValue2;
                        fValue3 /= fValue4;
                        fValue5 /= fValue6;
                        fValue7 /= fValue8;
                    }
                }
            }
        }

        #endregion Nested classes
    }

    #endregion class xformBenchmark
    // =================================================================
}//eons
