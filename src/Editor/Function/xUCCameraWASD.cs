/*
 * A DevExpress panel that drives the scene camera: the W, A, S and D buttons move it, the spin
 * editors set its position, tilt and pan, field of view and eye height, and holding a button down
 * repeats the move on a WinForms timer. SheetInitialize must run first, because it takes the
 * Camera and Terrain from the main form's viewport and hooks the timer. After each button move,
 * and after an eye-height change, the camera's Y is set from the terrain height under it. Any
 * camera change made here raises SheetPropertyChanged. m_nDoBlockEvents stops the ValueChanged
 * handlers from pushing values back into the camera while code is filling the editors.
 */
namespace QUAMERA.HMES.Editor.Function
{
    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using QUAMERA.HMES.OpenGL.Scene;

    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.Properties;
    using QUAMERA.HMES.Settings;
    using QUAMERA.HMES.WinForms.Utilities;

    /// <seealso cref="DevExpress.XtraEditors.XtraUserControl" />
    internal class xUCCameraWASD : XtraUserControl
    {
        #region - Enum -

        /// <summary>
        /// The direction the repeat timer applies on each tick, set by the MouseDown handler of a
        /// WASD button.
        /// </summary>
        private enum ERepeaterButton
        {
            Up,
            Down,
            Left,
            Right,

            /// <summary>
            /// The timer switch has no case for these four values, so they fall to its default
            /// branch and move nothing.
            /// </summary>
            PedestalUp,
            PedestalDown,

            RotateLeft,
            RotateRight,
        }

        #endregion - Enum -

        #region - Fields -

        /// <summary>
        /// The last direction pressed; every timer tick reads it, so only one held direction
        /// repeats at a time.
        /// </summary>
        private ERepeaterButton         m_eRepeaterButton;
        /// <summary>
        /// Tick is hooked in SheetInitialize, the Interval comes from
        /// CameraButtonRepeater.TimerInterval, and DisposeCore unhooks and disposes the timer.
        /// </summary>
        private System.Windows.Forms.Timer m_timerButtonRepeater = new System.Windows.Forms.Timer();

        /// <summary>
        /// Both references stay null until SheetInitialize sets them, so any handler that runs
        /// before that would dereference null.
        /// </summary>
        private Camera                  m_cCamera;
        private Terrain                 m_cTerrain;

        /// <summary>
        /// True while code writes to the editors, so their ValueChanged handlers return at once
        /// instead of calling Position or raising SheetPropertyChanged.
        /// </summary>
        private bool            m_nDoBlockEvents;

        #endregion - Fields -

        #region - Constructors, Destructors and Such -

        /// <summary>
        /// Initializes a new instance of the <see cref="xUCCameraWASD"/> class.
        /// </summary>
        public xUCCameraWASD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the core.
        /// </summary>
        /// 
        private void DisposeCore()
        {
            // The Tick handler is removed before the timer is disposed, so no further tick can
            // reach this control.
            m_timerButtonRepeater.Tick -= this.timerButtonClickRepeater_Tick;
            
            m_timerButtonRepeater?.Dispose();
        }

        #endregion - Constructors, Destructors and Such -

        #region - Sheet Events -

        public void SheetInitialize( xformMain formMain )
        {
            // Events stay blocked for the whole setup: setting an editor's Value below fires
            // ValueChanged, and that handler must not write back into the camera yet.
            m_nDoBlockEvents = true;

            m_cCamera  = formMain.dlgViewportControl.Camera;
            m_cTerrain = formMain.dlgViewportControl.Terrain;

            // Hook up the handler for the Self Managed Look and Feel Settings Changed event.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;

            CustomSkinControls();

            SimpleButtonx.SetCameraButtonProperties( simpleButtonHome ,        Resources.imgCameraNavHome );

            // The Spc and LSh buttons have no handlers wired in InitializeComponent and stay
            // disabled.
            simpleButtonSpace.       Enabled = false;
            simpleButtonLeftShift.   Enabled = false;

            SpinEditx.MaskNumericDecimal(                         spinEditEyeHeight );
            SpinEditx.MinimumMaximum(                             spinEditEyeHeight, 10, 100);
            // Because events are blocked, this sets only the editor to 20; the camera's EyeHeight
            // is not written here.
            spinEditEyeHeight.Value = 20;


            #region - Button Repeater -

                SpinEditx.FiringModeDefault(                          spinEditRepeat );
                SpinEditx.MaskNumericDecimal(                         spinEditRepeat );
                SpinEditx.MinimumMaximum(                             spinEditRepeat, 1, 5 );
                // The stored preference is shown in an editor limited to 1 through 5.
                spinEditRepeat.Value = (decimal) Preferences.CameraRepeatSpeed;

            #endregion - Button Repeater -


            #region - WASD Camera -

                SpinEditx.MaskNumericFixedDecimalPlaces(              spinEditCameraX, 2);
                SpinEditx.MinimumMaximum(                             spinEditCameraX, -20971520, 20971520);

                SpinEditx.MaskNumericFixedDecimalPlaces(              spinEditCameraY, 2);
                SpinEditx.MinimumMaximum(                             spinEditCameraY, -20971520, 20971520);

                SpinEditx.MaskNumericFixedDecimalPlaces(              spinEditCameraZ, 2);
                SpinEditx.MinimumMaximum(                             spinEditCameraZ, -20971520, 20971520);

                SpinEditx.MaskNumericFixedDecimalPlaces(              spinEditCameraTilt, 2);
                // Tilt is kept within plus or minus 89, and pan within plus or minus 360.
                SpinEditx.MinimumMaximum(                             spinEditCameraTilt, -89, 89);

                SpinEditx.MaskNumericFixedDecimalPlaces(              spinEditCameraPan, 2);
                SpinEditx.MinimumMaximum(                             spinEditCameraPan, -360, 360);

                SpinEditx.MaskNumericDecimal(                         spinEditCameraFOV);
                SpinEditx.MinimumMaximum(                             spinEditCameraFOV, 30, 180);
                // The FOV editor is seeded from the camera, with a range of 30 to 180.
                spinEditCameraFOV.Value = (decimal) m_cCamera.PerspectiveViewFOV;

            #endregion - WASD Camera -                       
            
            
            // The timer is hooked only here, so a button press before SheetInitialize has no
            // repeat behavior.
            m_timerButtonRepeater.Tick += this.timerButtonClickRepeater_Tick;
            SetTimerInterval();

            m_nDoBlockEvents = false;
        }

        #endregion - Sheet Events -

        #region - Public Events -

        /// <summary>
        /// Copies the camera's position, tilt, pan and FOV into the editors with events blocked, so
        /// these writes do not feed back into Position or raise SheetPropertyChanged.
        /// </summary>
        public void UpdateCameraUIInformation()
        {
            m_nDoBlockEvents = true;

            spinEditCameraX.Value =          (decimal) m_cCamera.CameraPositionX;
            spinEditCameraY.Value =          (decimal) m_cCamera.CameraPositionY;
            spinEditCameraZ.Value =          (decimal) m_cCamera.CameraPositionZ;

            spinEditCameraTilt.Value =       (decimal) m_cCamera.TiltAngle;
            spinEditCameraPan.Value =        (decimal) m_cCamera.PanDirection;

            spinEditCameraFOV.Value =        (decimal) m_cCamera.PerspectiveViewFOV;

            spinEditCameraX.Refresh();
            spinEditCameraY.Refresh();
            spinEditCameraZ.Refresh();

            spinEditCameraTilt.Refresh();
            spinEditCameraPan.Refresh();
            
            m_nDoBlockEvents = false;
        }

        #endregion - Public Events -

        #region - User Control Events -

        /// <summary>
        /// Home resets the camera and raises the change event, with no terrain height adjustment.
        /// </summary>
        private void simpleButtonHome_Click(object sender, EventArgs e)
        { 
            m_cCamera.Home();

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void simpleButtonW_Click(object sender, EventArgs e)
        {
            CameraUp();
        }
        
        /// <summary>
        /// One press gives one timer step per Interval while the button is held, and Click adds one
        /// more step when the button is released, so each press moves the camera at least once.
        /// </summary>
        void simpleButtonW_MouseDown(object sender, MouseEventArgs e)
        {
            m_eRepeaterButton = ERepeaterButton.Up;
            m_timerButtonRepeater.Start();
        }

        private void simpleButtonW_MouseUp(object sender, MouseEventArgs e)
        {
            m_timerButtonRepeater.Stop();
        }
        
        private void simpleButtonA_Click(object sender, EventArgs e)
        {
            CameraLeft();
        }

        void simpleButtonA_MouseDown(object sender, MouseEventArgs e)
        {
            m_eRepeaterButton = ERepeaterButton.Left;
            m_timerButtonRepeater.Start();
        }

        private void simpleButtonA_MouseUp(object sender, MouseEventArgs e)
        {
            m_timerButtonRepeater.Stop();
        }

        private void simpleButtonS_Click(object sender, EventArgs e)
        {
            CameraDown();
        }

        void simpleButtonS_MouseDown(object sender, MouseEventArgs e)
        {
            m_eRepeaterButton = ERepeaterButton.Down;
            m_timerButtonRepeater.Start();
        }

        private void simpleButtonS_MouseUp(object sender, MouseEventArgs e)
        {
            m_timerButtonRepeater.Stop();
        }
        
        private void simpleButtonD_Click(object sender, EventArgs e)
        {
            CameraRight();
        }

        void simpleButtonD_MouseDown(object sender, MouseEventArgs e)
        {
            m_eRepeaterButton = ERepeaterButton.Right;
            m_timerButtonRepeater.Start();
        }

        private void simpleButtonD_MouseUp(object sender, MouseEventArgs e)
        {
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Storing the new EyeHeight and then resetting Y at once lifts or lowers the camera in
        /// place, without waiting for the next WASD move.
        /// </summary>
        private void spinEditEyeHeight_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            m_cCamera.EyeHeight = (float) spinEditEyeHeight.Value;

            UpdateWasdCameraPositionForTerrainCollision();

            OnSheetPropertyChanged( new EventArgs() );
        }

        /// <summary>
        /// The static repeat speed is stored before SetTimerInterval runs, so the timer takes
        /// whatever TimerInterval reports after the change. No SheetPropertyChanged is raised,
        /// because the camera itself does not move.
        /// </summary>
        private void spinEditRepeat_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            CameraButtonRepeater.ButtonRepeatSpeed = (int) spinEditRepeat.Value;
            SetTimerInterval();
        }

        /// <summary>
        /// Each axis handler sends all three editor values, so editing X keeps the Y and Z shown in
        /// the other editors. No terrain adjustment runs here, so a typed Y holds until the next
        /// WASD move or eye-height change.
        /// </summary>
        private void spinEditCameraX_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            m_cCamera.Position((float) spinEditCameraX.Value,
                               (float) spinEditCameraY.Value,
                               (float) spinEditCameraZ.Value );

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void spinEditCameraY_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            m_cCamera.Position((float) spinEditCameraX.Value,
                               (float) spinEditCameraY.Value,
                               (float) spinEditCameraZ.Value );

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void spinEditCameraZ_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            m_cCamera.Position((float) spinEditCameraX.Value,
                               (float) spinEditCameraY.Value,
                               (float) spinEditCameraZ.Value );

            OnSheetPropertyChanged( new EventArgs() );
        }

        /// <summary>
        /// Tilt and pan go through the two-argument Position overload, and both handlers pass both
        /// editor values.
        /// </summary>
        private void spinEditCameraTilt_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            m_cCamera.Position(
                    ( float ) spinEditCameraTilt.Value,
                    ( float ) spinEditCameraPan.Value);

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void spinEditCameraPan_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            m_cCamera.Position(
                    ( float ) spinEditCameraTilt.Value,
                    ( float ) spinEditCameraPan.Value );

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void spinEditCameraFOV_ValueChanged(object sender, System.EventArgs e)
        {
            if ( m_nDoBlockEvents ) return;

            // The decimal is cast to int, which drops the fraction, so 45.7 becomes 45.
            // DoVCSetProjection is then set on the camera after the new FOV is stored.
            m_cCamera.PerspectiveViewFOV = (int)spinEditCameraFOV.Value;

            m_cCamera.DoVCSetProjection = true;

            OnSheetPropertyChanged( new EventArgs() );
        }

        #endregion - User Control Events -

        #region - Main Window Event Handlers -

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

        // Create our new event
        public event SheetPropertyChangedHandler SheetPropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            SheetPropertyChanged?.Invoke( this, e );
        }

        #endregion - Main Window Event Handlers -

        #region - Button Timer Events -

        /// <summary>
        /// Repeats the move for the direction recorded by the last MouseDown, through the same
        /// methods that the Click handlers use.
        /// </summary>
        private void timerButtonClickRepeater_Tick(object sender, EventArgs e)
        {
            switch ( m_eRepeaterButton )
            {
                case ERepeaterButton.Up:
                {
                    CameraUp();
                    break;
                }
                case ERepeaterButton.Down:
                {
                    CameraDown();
                    break;
                }
                case ERepeaterButton.Left:
                {
                    CameraLeft();
                    break;
                }
                case ERepeaterButton.Right:
                {
                    CameraRight();
                    break;
                }
                default:
                    break;
            }
        }

        #endregion - Button Timer Events -

        #region - Self Managed Look and Feel, Skins -

        /// <summary>
        /// Subscribed in SheetInitialize; the title label is restyled each time the default skin
        /// changes.
        /// </summary>
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        private void CustomSkinControls()
        {
            LabelControlx.SetSkinnedMidColorBold( labelControlTitleCamera, this );            
        }

        #endregion - Self Managed Look and Feel, Skins -

        #region - Private Events -

        /// <summary>
        /// The step is 100 times the camera's MouseSpeed, so a MouseSpeed of 0.05 dollies 5 units
        /// per press or tick; CameraDown uses the negated step.
        /// </summary>
        private void CameraUp()
        {
            var dMouseSpeed = 100.0f * m_cCamera.MouseSpeed;

            m_cCamera.Dolly(dMouseSpeed);

            UpdateWasdCameraPositionForTerrainCollision();

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void CameraDown()
        {
            var dMouseSpeed = 100.0f * m_cCamera.MouseSpeed;

            m_cCamera.Dolly(-dMouseSpeed);

            UpdateWasdCameraPositionForTerrainCollision();

            OnSheetPropertyChanged( new EventArgs() );
        }

        /// <summary>
        /// TruckPedestal moves by the negated step sideways and by 0 on the second axis;
        /// CameraRight passes the positive step.
        /// </summary>
        private void CameraLeft()
        {
            var dMouseSpeed = 100.0f * m_cCamera.MouseSpeed;

            m_cCamera.TruckPedestal(-dMouseSpeed, 0);

            UpdateWasdCameraPositionForTerrainCollision();

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void CameraRight()
        {
            var dMouseSpeed = 100.0f * m_cCamera.MouseSpeed;

            m_cCamera.TruckPedestal(dMouseSpeed, 0);

            UpdateWasdCameraPositionForTerrainCollision();

            OnSheetPropertyChanged( new EventArgs() );
        }

        /// <summary>
        /// Keeps the camera's X and Z and sets Y to the terrain collision height at that point plus
        /// EyeHeight. For example, a terrain Y of 12.5 and an EyeHeight of 20 give Y = 32.5.
        /// </summary>
        private void UpdateWasdCameraPositionForTerrainCollision()
        {
            var cameraX = m_cCamera.CameraPositionX;
            var cameraZ = m_cCamera.CameraPositionZ;

            var newY = m_cTerrain.GetCollisionYAtXZ(cameraX, cameraZ) + m_cCamera.EyeHeight;

            m_cCamera.Position(cameraX, newY, cameraZ);
        }

        /// <summary>
        /// Copies the shared CameraButtonRepeater.TimerInterval into this control's timer.
        /// </summary>
        private void SetTimerInterval()
        {
            m_timerButtonRepeater.Interval = CameraButtonRepeater.TimerInterval;
        }

        #endregion - Private Events -

        #region - Component Designer Generated Code -

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlEyeHeight;
        private DevExpress.XtraEditors.LabelControl labelControlRepeat;
        private DevExpress.XtraEditors.SpinEdit spinEditEyeHeight;
        private DevExpress.XtraEditors.SpinEdit spinEditRepeat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLeftShift;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSpace;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHome;
        private DevExpress.XtraEditors.SimpleButton simpleButtonW;
        private DevExpress.XtraEditors.SimpleButton simpleButtonA;
        private DevExpress.XtraEditors.SimpleButton simpleButtonD;
        private DevExpress.XtraEditors.SimpleButton simpleButtonS;
        private DevExpress.XtraEditors.LabelControl labelControlTitleCamera;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraPan;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraTilt;
        private DevExpress.XtraEditors.LabelControl labelControlCameraPan;
        private DevExpress.XtraEditors.LabelControl labelControlCameraTilt;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraZ;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraY;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraX;
        private DevExpress.XtraEditors.LabelControl labelControlCameraZ;
        private DevExpress.XtraEditors.LabelControl labelControlCameraY;
        private DevExpress.XtraEditors.LabelControl labelControlCameraX;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraFOV;
        private DevExpress.XtraEditors.LabelControl labelControlCameraFOV;
        
        /// <summary>
        /// DisposeCore runs only on the disposing path, before the designer components and the base
        /// control are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                DisposeCore();
            }

            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: all spin editors start at 0, and only the H, W, A, S and D buttons get
        /// Click handlers, with MouseDown and MouseUp wired on the four WASD buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlEyeHeight = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRepeat = new DevExpress.XtraEditors.LabelControl();
            this.spinEditEyeHeight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRepeat = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonLeftShift = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSpace = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonHome = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonW = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonA = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonD = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonS = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTitleCamera = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraPan = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraTilt = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraPan = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraTilt = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraZ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraX = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraFOV = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraFOV = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEyeHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepeat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraPan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraTilt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraFOV.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlEyeHeight
            // 
            this.labelControlEyeHeight.Appearance.Options.UseTextOptions = true;
            this.labelControlEyeHeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlEyeHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEyeHeight.Location = new System.Drawing.Point(189, 10);
            this.labelControlEyeHeight.Name = "labelControlEyeHeight";
            this.labelControlEyeHeight.Size = new System.Drawing.Size(45, 17);
            this.labelControlEyeHeight.TabIndex = 7;
            this.labelControlEyeHeight.Text = "Eye:";
            // 
            // labelControlRepeat
            // 
            this.labelControlRepeat.Appearance.Options.UseTextOptions = true;
            this.labelControlRepeat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlRepeat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRepeat.Location = new System.Drawing.Point(189, 36);
            this.labelControlRepeat.Name = "labelControlRepeat";
            this.labelControlRepeat.Size = new System.Drawing.Size(45, 17);
            this.labelControlRepeat.TabIndex = 9;
            this.labelControlRepeat.Text = "Repeat:";
            // 
            // spinEditEyeHeight
            // 
            this.spinEditEyeHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEyeHeight.Location = new System.Drawing.Point(240, 9);
            this.spinEditEyeHeight.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.spinEditEyeHeight.Name = "spinEditEyeHeight";
            this.spinEditEyeHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEyeHeight.Size = new System.Drawing.Size(60, 20);
            this.spinEditEyeHeight.TabIndex = 8;
            this.spinEditEyeHeight.ValueChanged += new System.EventHandler(this.spinEditEyeHeight_ValueChanged);
            // 
            // spinEditRepeat
            // 
            this.spinEditRepeat.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRepeat.Location = new System.Drawing.Point(240, 35);
            this.spinEditRepeat.Name = "spinEditRepeat";
            this.spinEditRepeat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRepeat.Size = new System.Drawing.Size(60, 20);
            this.spinEditRepeat.TabIndex = 10;
            this.spinEditRepeat.ValueChanged += new System.EventHandler(this.spinEditRepeat_ValueChanged);
            // 
            // simpleButtonLeftShift
            // 
            this.simpleButtonLeftShift.Location = new System.Drawing.Point(111, 43);
            this.simpleButtonLeftShift.Name = "simpleButtonLeftShift";
            this.simpleButtonLeftShift.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonLeftShift.TabIndex = 6;
            this.simpleButtonLeftShift.Text = "LSh";
            // 
            // simpleButtonSpace
            // 
            this.simpleButtonSpace.Location = new System.Drawing.Point(111, 9);
            this.simpleButtonSpace.Name = "simpleButtonSpace";
            this.simpleButtonSpace.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonSpace.TabIndex = 5;
            this.simpleButtonSpace.Text = "Spc";
            // 
            // simpleButtonHome
            // 
            this.simpleButtonHome.Location = new System.Drawing.Point(9, 9);
            this.simpleButtonHome.Name = "simpleButtonHome";
            this.simpleButtonHome.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonHome.TabIndex = 0;
            this.simpleButtonHome.Text = "H";
            this.simpleButtonHome.Click += new System.EventHandler(this.simpleButtonHome_Click);
            // 
            // simpleButtonW
            // 
            this.simpleButtonW.Location = new System.Drawing.Point(43, 9);
            this.simpleButtonW.Name = "simpleButtonW";
            this.simpleButtonW.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonW.TabIndex = 2;
            this.simpleButtonW.Text = "W";
            this.simpleButtonW.Click += new System.EventHandler(this.simpleButtonW_Click);
            this.simpleButtonW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonW_MouseDown);
            this.simpleButtonW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonW_MouseUp);
            // 
            // simpleButtonA
            // 
            this.simpleButtonA.Location = new System.Drawing.Point(9, 43);
            this.simpleButtonA.Name = "simpleButtonA";
            this.simpleButtonA.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonA.TabIndex = 3;
            this.simpleButtonA.Text = "A";
            this.simpleButtonA.Click += new System.EventHandler(this.simpleButtonA_Click);
            this.simpleButtonA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonA_MouseDown);
            this.simpleButtonA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonA_MouseUp);
            // 
            // simpleButtonD
            // 
            this.simpleButtonD.Location = new System.Drawing.Point(77, 43);
            this.simpleButtonD.Name = "simpleButtonD";
            this.simpleButtonD.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonD.TabIndex = 4;
            this.simpleButtonD.Text = "D";
            this.simpleButtonD.Click += new System.EventHandler(this.simpleButtonD_Click);
            this.simpleButtonD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonD_MouseDown);
            this.simpleButtonD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonD_MouseUp);
            // 
            // simpleButtonS
            // 
            this.simpleButtonS.Location = new System.Drawing.Point(43, 43);
            this.simpleButtonS.Name = "simpleButtonS";
            this.simpleButtonS.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonS.TabIndex = 1;
            this.simpleButtonS.Text = "S";
            this.simpleButtonS.Click += new System.EventHandler(this.simpleButtonS_Click);
            this.simpleButtonS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonS_MouseDown);
            this.simpleButtonS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonS_MouseUp);
            // 
            // labelControlTitleCamera
            // 
            this.labelControlTitleCamera.Appearance.Options.UseTextOptions = true;
            this.labelControlTitleCamera.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitleCamera.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitleCamera.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitleCamera.Location = new System.Drawing.Point(9, 83);
            this.labelControlTitleCamera.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.labelControlTitleCamera.Name = "labelControlTitleCamera";
            this.labelControlTitleCamera.Size = new System.Drawing.Size(96, 15);
            this.labelControlTitleCamera.TabIndex = 11;
            this.labelControlTitleCamera.Text = "WASD CAMERA";
            // 
            // spinEditCameraPan
            // 
            this.spinEditCameraPan.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraPan.Location = new System.Drawing.Point(75, 214);
            this.spinEditCameraPan.Name = "spinEditCameraPan";
            this.spinEditCameraPan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraPan.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraPan.TabIndex = 21;
            this.spinEditCameraPan.ValueChanged += new System.EventHandler(this.spinEditCameraPan_ValueChanged);
            // 
            // spinEditCameraTilt
            // 
            this.spinEditCameraTilt.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraTilt.Location = new System.Drawing.Point(75, 188);
            this.spinEditCameraTilt.Name = "spinEditCameraTilt";
            this.spinEditCameraTilt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraTilt.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraTilt.TabIndex = 19;
            this.spinEditCameraTilt.ValueChanged += new System.EventHandler(this.spinEditCameraTilt_ValueChanged);
            // 
            // labelControlCameraPan
            // 
            this.labelControlCameraPan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraPan.Location = new System.Drawing.Point(9, 216);
            this.labelControlCameraPan.Name = "labelControlCameraPan";
            this.labelControlCameraPan.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraPan.TabIndex = 20;
            this.labelControlCameraPan.Text = "Pan:";
            // 
            // labelControlCameraTilt
            // 
            this.labelControlCameraTilt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraTilt.Location = new System.Drawing.Point(9, 190);
            this.labelControlCameraTilt.Name = "labelControlCameraTilt";
            this.labelControlCameraTilt.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraTilt.TabIndex = 18;
            this.labelControlCameraTilt.Text = "Tilt:";
            // 
            // spinEditCameraZ
            // 
            this.spinEditCameraZ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraZ.Location = new System.Drawing.Point(75, 162);
            this.spinEditCameraZ.Name = "spinEditCameraZ";
            this.spinEditCameraZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraZ.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraZ.TabIndex = 17;
            this.spinEditCameraZ.ValueChanged += new System.EventHandler(this.spinEditCameraZ_ValueChanged);
            // 
            // spinEditCameraY
            // 
            this.spinEditCameraY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraY.Location = new System.Drawing.Point(75, 136);
            this.spinEditCameraY.Name = "spinEditCameraY";
            this.spinEditCameraY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraY.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraY.TabIndex = 15;
            this.spinEditCameraY.ValueChanged += new System.EventHandler(this.spinEditCameraY_ValueChanged);
            // 
            // spinEditCameraX
            // 
            this.spinEditCameraX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraX.Location = new System.Drawing.Point(75, 110);
            this.spinEditCameraX.Name = "spinEditCameraX";
            this.spinEditCameraX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraX.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraX.TabIndex = 13;
            this.spinEditCameraX.ValueChanged += new System.EventHandler(this.spinEditCameraX_ValueChanged);
            // 
            // labelControlCameraZ
            // 
            this.labelControlCameraZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraZ.Location = new System.Drawing.Point(9, 164);
            this.labelControlCameraZ.Name = "labelControlCameraZ";
            this.labelControlCameraZ.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraZ.TabIndex = 16;
            this.labelControlCameraZ.Text = "Camera Z:";
            // 
            // labelControlCameraY
            // 
            this.labelControlCameraY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraY.Location = new System.Drawing.Point(9, 138);
            this.labelControlCameraY.Name = "labelControlCameraY";
            this.labelControlCameraY.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraY.TabIndex = 14;
            this.labelControlCameraY.Text = "Camera Y:";
            // 
            // labelControlCameraX
            // 
            this.labelControlCameraX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraX.Location = new System.Drawing.Point(9, 110);
            this.labelControlCameraX.Name = "labelControlCameraX";
            this.labelControlCameraX.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraX.TabIndex = 12;
            this.labelControlCameraX.Text = "Camera X:";
            // 
            // spinEditCameraFOV
            // 
            this.spinEditCameraFOV.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraFOV.Location = new System.Drawing.Point(75, 246);
            this.spinEditCameraFOV.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.spinEditCameraFOV.Name = "spinEditCameraFOV";
            this.spinEditCameraFOV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraFOV.Size = new System.Drawing.Size(60, 20);
            this.spinEditCameraFOV.TabIndex = 23;
            this.spinEditCameraFOV.ValueChanged += new System.EventHandler(this.spinEditCameraFOV_ValueChanged);
            // 
            // labelControlCameraFOV
            // 
            this.labelControlCameraFOV.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraFOV.Location = new System.Drawing.Point(9, 248);
            this.labelControlCameraFOV.Name = "labelControlCameraFOV";
            this.labelControlCameraFOV.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraFOV.TabIndex = 22;
            this.labelControlCameraFOV.Text = "FOV:";
            // 
            // xUCCameraWASD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditCameraFOV);
            this.Controls.Add(this.labelControlCameraFOV);
            this.Controls.Add(this.spinEditCameraPan);
            this.Controls.Add(this.spinEditCameraTilt);
            this.Controls.Add(this.labelControlCameraPan);
            this.Controls.Add(this.labelControlCameraTilt);
            this.Controls.Add(this.spinEditCameraZ);
            this.Controls.Add(this.spinEditCameraY);
            this.Controls.Add(this.spinEditCameraX);
            this.Controls.Add(this.labelControlCameraZ);
            this.Controls.Add(this.labelControlCameraY);
            this.Controls.Add(this.labelControlCameraX);
            this.Controls.Add(this.labelControlTitleCamera);
            this.Controls.Add(this.simpleButtonW);
            this.Controls.Add(this.simpleButtonA);
            this.Controls.Add(this.simpleButtonD);
            this.Controls.Add(this.simpleButtonS);
            this.Controls.Add(this.simpleButtonHome);
            this.Controls.Add(this.simpleButtonLeftShift);
            this.Controls.Add(this.simpleButtonSpace);
            this.Controls.Add(this.spinEditRepeat);
            this.Controls.Add(this.spinEditEyeHeight);
            this.Controls.Add(this.labelControlRepeat);
            this.Controls.Add(this.labelControlEyeHeight);
            this.Name = "xUCCameraWASD";
            this.Size = new System.Drawing.Size(400, 291);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEyeHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepeat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraPan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraTilt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraFOV.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion - Component Designer Generated Code -
    }
}
