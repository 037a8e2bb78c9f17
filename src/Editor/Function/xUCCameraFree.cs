/*
 * Provides a free-camera panel whose buttons and spin editors act on the Camera object taken from
 * the main form's viewport control. Each navigation button moves the camera once on Click. While a
 * button is held down, a WinForms timer repeats the same move: MouseDown records which button it
 * is and starts the timer, and MouseUp stops it. The spin editors write position, tilt, pan and
 * FOV back to the camera, and UpdateCameraUIInformation copies camera state into them. The
 * m_nDoBlockEvents flag keeps those code-driven writes from flowing back into the camera.
 * SheetInitialize must run before the panel is used, because every handler reads m_cCamera, which
 * only that method assigns.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

using QUAMERA.HMES.WinForms.Utilities;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;

#endregion Using Directives

namespace QUAMERA.HMES.Editor.Function {
    internal partial class xUCCameraFree : XtraUserControl {

        #region Private Enums --------------------------------------------------------

        /// <summary>
        /// Records the last button pressed, so each timer tick knows which single-step move to
        /// repeat.
        /// </summary>
        private enum ERepeaterButton {
            Up,
            Down,
            Left,
            Right,
            PedestalUp,
            PedestalDown,
            RotateLeft,
            RotateRight,
        }

        #endregion

        //Private Variables --------------------------------------------------------
        #region Private Variables ----------------------------------------------------

        private ERepeaterButton m_eRepeaterButton;
        /// <summary>
        /// Holds whatever formMain.dlgViewportControl.Camera returned in SheetInitialize; all moves
        /// and editor changes go through this reference.
        /// </summary>
        private Camera m_cCamera;
        /// <summary>
        /// While true, every ValueChanged handler returns at once, so values the code puts into the
        /// editors are not sent back to the camera and raise no SheetPropertyChanged.
        /// </summary>
        private Boolean m_nDoBlockEvents;
        /// <summary>
        /// Created together with the control. Its Tick handler is attached in SheetInitialize, and
        /// it is disposed in DisposeCore.
        /// </summary>
        private System.Windows.Forms.Timer m_timerButtonRepeater = new System.Windows.Forms.Timer();

        #endregion

        //Public Events ------------------------------------------------------------
        #region Public Events --------------------------------------------------------

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after each change this panel makes to the camera, including every repeated step
        /// while a button is held.
        /// </summary>
        public event SheetPropertyChangedHandler SheetPropertyChanged;

        #endregion

        //Protected Methods --------------------------------------------------------
        #region Protected Methods ----------------------------------------------------

        protected virtual void OnSheetPropertyChanged(EventArgs e) {
            // With no subscribers the event field is null, so raising is skipped.
            if (SheetPropertyChanged != null) {
                SheetPropertyChanged(this, e);
            }

        }

        #endregion Protected Methods

        //Public Constructors or Destructors ---------------------------------------
        #region Public Constructors or Destructors -----------------------------------

        public xUCCameraFree() {
            InitializeComponent();
        }

        /// <summary>
        /// Called from Dispose only when disposing is true; it detaches the Tick handler before
        /// disposing the timer.
        /// </summary>
        private void DisposeCore() {
            m_timerButtonRepeater.Tick -= timerButtonClickRepeater_Tick;
            if (m_timerButtonRepeater != null) { m_timerButtonRepeater.Dispose(); }
        }

        #endregion

        //Public Methods -----------------------------------------------------------
        #region Public Methods -------------------------------------------------------

        public void SheetInitialize(xformMain formMain) {


            // Events stay blocked for the whole setup, so assigning the Repeat and FOV values
            // below does not run their ValueChanged handlers.
            m_nDoBlockEvents = true;
            // Must come before the FOV line further down and before any button or editor is used,
            // since they all dereference m_cCamera.
            m_cCamera = formMain.dlgViewportControl.Camera;

            //DevExpress ---------------------
            UserLookAndFeel.Default.StyleChanged += new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
            // Applied once here and then again after each look-and-feel style change, through the
            // handler attached on the line above.
            CustomSkinControls();
            //SimpleButtonx
            SimpleButtonx.SetCameraButtonProperties(simpleButtonHome, Resources.imgCameraNavHome);
            // Each navigation button gets its own resource image through the shared SimpleButtonx
            // helper.
            SimpleButtonx.SetCameraButtonProperties(simpleButtonUp, Resources.imgCameraNavN);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonRight, Resources.imgCameraNavE);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonDown, Resources.imgCameraNavS);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonLeft, Resources.imgCameraNavW);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonPedestalUp, Resources.imgCameraNavUp);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonPedestalDown, Resources.imgCameraNavDown);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonRotateLeft, Resources.imgCameraNavLeft);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonRotateRight, Resources.imgCameraNavRight);

            //SpinEditx
            SpinEditx.FiringModeDefault(spinEditRepeat);
            SpinEditx.MaskNumericDecimal(spinEditRepeat);
            // Repeat accepts 1 to 5 and starts at Preferences.CameraRepeatSpeed. Because events
            // are blocked, its handler does not run here, which is why SetTimerInterval is called
            // explicitly below.
            SpinEditx.MinimumMaximum(spinEditRepeat, 1, 5);
            spinEditRepeat.Value = (Decimal)Preferences.CameraRepeatSpeed;

            // The X, Y and Z editors show two decimal places and share the same symmetric range.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraX, 2);
            SpinEditx.MinimumMaximum(spinEditCameraX, -20971520, 20971520);

            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraY, 2);
            SpinEditx.MinimumMaximum(spinEditCameraY, -20971520, 20971520);

            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraZ, 2);
            SpinEditx.MinimumMaximum(spinEditCameraZ, -20971520, 20971520);

            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraTilt, 2);
            // Tilt is limited to ±75 and pan to ±360, each with two decimals.
            SpinEditx.MinimumMaximum(spinEditCameraTilt, -75, 75);

            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraPan, 2);
            SpinEditx.MinimumMaximum(spinEditCameraPan, -360, 360);

            SpinEditx.MaskNumericDecimal(spinEditCameraFOV);
            SpinEditx.MinimumMaximum(spinEditCameraFOV, 30, 180);
            // FOV is masked as a plain decimal within 30 to 180 and is filled from the camera now;
            // UpdateCameraUIInformation fills the other camera editors.
            spinEditCameraFOV.Value = (Decimal)m_cCamera.PerspectiveViewFOV;

            //Button Repeater
            m_timerButtonRepeater.Tick += new EventHandler(timerButtonClickRepeater_Tick);
            // Sets the timer period from CameraButtonRepeater.TimerInterval before any button can
            // be held.
            SetTimerInterval();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Call this after the camera has changed elsewhere. It copies position, tilt, pan and FOV
        /// into the editors with events blocked, so the writes do not call Position back or raise
        /// SheetPropertyChanged.
        /// </summary>
        public void UpdateCameraUIInformation() {
            m_nDoBlockEvents = true;

            spinEditCameraX.Value = (Decimal)m_cCamera.CameraPositionX;
            spinEditCameraY.Value = (Decimal)m_cCamera.CameraPositionY;
            spinEditCameraZ.Value = (Decimal)m_cCamera.CameraPositionZ;
            spinEditCameraTilt.Value = (Decimal)m_cCamera.TiltAngle;
            spinEditCameraPan.Value = (Decimal)m_cCamera.PanDirection;
            spinEditCameraFOV.Value = (Decimal)m_cCamera.PerspectiveViewFOV;

            spinEditCameraX.Refresh();
            spinEditCameraY.Refresh();
            spinEditCameraZ.Refresh();
            spinEditCameraTilt.Refresh();
            spinEditCameraPan.Refresh();

            m_nDoBlockEvents = false;
        }

        #endregion

        //Private Methods ----------------------------------------------------------
        #region Private Methods ----------------------------------------------------


        private void simpleButtonHome_Click(Object sender, EventArgs e) {

            // Resets the camera through Camera.Home, then notifies listeners; this button has no
            // hold-to-repeat.
            m_cCamera.Home();
            OnSheetPropertyChanged(new EventArgs());
        }

        private void simpleButtonUp_Click(Object sender, EventArgs e) { CameraUp(); }
        /// <summary>
        /// A hold produces ticks followed by one Click step. For example, holding for three timer
        /// intervals gives three tick moves and then a final move when Click fires after release.
        /// </summary>
        private void simpleButtonUp_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.Up; m_timerButtonRepeater.Start(); }
        /// <summary>
        /// Stopping the timer on MouseUp ends the repeat; the Click handler still runs afterwards.
        /// </summary>
        private void simpleButtonUp_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        private void simpleButtonDown_Click(Object sender, EventArgs e) { CameraDown(); }
        private void simpleButtonDown_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.Down; m_timerButtonRepeater.Start(); }
        private void simpleButtonDown_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        private void simpleButtonLeft_Click(Object sender, EventArgs e) { CameraLeft(); }
        private void simpleButtonLeft_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.Left; m_timerButtonRepeater.Start(); }
        private void simpleButtonLeft_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        private void simpleButtonRight_Click(Object sender, EventArgs e) { CameraRight(); }
        private void simpleButtonRight_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.Right; m_timerButtonRepeater.Start(); }
        private void simpleButtonRight_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        private void simpleButtonPedestalUp_Click(Object sender, EventArgs e) { CameraPedestalUp(); }
        private void simpleButtonPedestalUp_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.PedestalUp; m_timerButtonRepeater.Start(); }
        private void simpleButtonPedestalUp_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        private void simpleButtonPedestalDown_Click(Object sender, EventArgs e) { CameraPedestalDown(); }
        private void simpleButtonPedestalDown_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.PedestalDown; m_timerButtonRepeater.Start(); }
        private void simpleButtonPedestalDown_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }
        
        private void simpleButtonRotateLeft_Click(Object sender, EventArgs e) { CameraRotateLeft(); }
        private void simpleButtonRotateLeft_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.RotateLeft; m_timerButtonRepeater.Start(); }
        private void simpleButtonRotateLeft_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        private void simpleButtonRotateRight_Click(Object sender, EventArgs e) { CameraRotateRight(); }
        private void simpleButtonRotateRight_MouseDown(Object sender, MouseEventArgs e) { m_eRepeaterButton = ERepeaterButton.RotateRight; m_timerButtonRepeater.Start(); }
        private void simpleButtonRotateRight_MouseUp(Object sender, MouseEventArgs e) { m_timerButtonRepeater.Stop(); }

        /// <summary>
        /// Ignored while events are blocked, so the preference value set during SheetInitialize is
        /// not written here.
        /// </summary>
        private void spinEditRepeat_ValueChanged(Object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            CameraButtonRepeater.ButtonRepeatSpeed = (Int32)spinEditRepeat.Value;
            // Runs after the new speed is stored, so the timer takes whatever
            // CameraButtonRepeater.TimerInterval returns with that speed in place.
            SetTimerInterval();
        }

        private void spinEditCameraX_ValueChanged(Object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            // All three coordinate handlers send the full X, Y, Z triple read from the editors, so
            // changing one axis also reapplies the other two as they stand.
            m_cCamera.Position((Single)spinEditCameraX.Value,
                               (Single)spinEditCameraY.Value,
                               (Single)spinEditCameraZ.Value);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditCameraY_ValueChanged(Object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            m_cCamera.Position((Single)spinEditCameraX.Value,
                               (Single)spinEditCameraY.Value,
                               (Single)spinEditCameraZ.Value);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditCameraZ_ValueChanged(Object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            m_cCamera.Position((Single)spinEditCameraX.Value,
                               (Single)spinEditCameraY.Value,
                               (Single)spinEditCameraZ.Value);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditCameraTilt_ValueChanged(Object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            // Tilt and pan always go together through the two-argument Position overload, taken
            // from both editors.
            m_cCamera.Position((Single)spinEditCameraTilt.Value,
                               (Single)spinEditCameraPan.Value);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditCameraPan_ValueChanged(Object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            m_cCamera.Position((Single)spinEditCameraTilt.Value,
                               (Single)spinEditCameraPan.Value);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditCameraFOV_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }

            // The FOV editor's decimal value is cast to Int32 before it is stored, and
            // DoVCSetProjection is set on the camera together with the new FOV.
            m_cCamera.PerspectiveViewFOV = (Int32)spinEditCameraFOV.Value;
            m_cCamera.DoVCSetProjection = true;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Each tick performs exactly one step for the last button recorded on MouseDown, the same
        /// step a Click performs.
        /// </summary>
        private void timerButtonClickRepeater_Tick(object sender, EventArgs e) {
            switch (m_eRepeaterButton) {
                case ERepeaterButton.Up:
                    CameraUp();
                    break;

                case ERepeaterButton.Down:
                    CameraDown();
                    break;

                case ERepeaterButton.Left:
                    CameraLeft();
                    break;

                case ERepeaterButton.Right:
                    CameraRight();
                    break;

                case ERepeaterButton.PedestalUp:
                    CameraPedestalUp();
                    break;

                case ERepeaterButton.PedestalDown:
                    CameraPedestalDown();
                    break;

                case ERepeaterButton.RotateLeft:
                    CameraRotateLeft();
                    break;

                case ERepeaterButton.RotateRight:
                    CameraRotateRight();
                    break;
                default:
                    break;
            }
        }

        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e) {
            CustomSkinControls();
        }

        /// <summary>
        /// Gives the panel title the bold mid-color skin styling relative to this control; it is
        /// rerun on every style change.
        /// </summary>
        private void CustomSkinControls() {
            LabelControlx.SetSkinnedMidColorBold(labelControlTitleCamera, this);
        }

        /// <summary>
        /// Step sizes scale with Camera.MouseSpeed. Dolly and truck moves use 100×, pedestal moves
        /// 50× and rotation 1×, so a MouseSpeed of 0.5 gives 50, 25 and 0.5. Up passes the positive
        /// value to Dolly.
        /// </summary>
        private void CameraUp() {
            Single nDollyBy = 100.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.Dolly(nDollyBy);
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Down passes the same magnitude as Up, negated.
        /// </summary>
        private void CameraDown() {
            Single nDollyBy = 100.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.Dolly(-nDollyBy);
            OnSheetPropertyChanged(new EventArgs());
        }
        
        /// <summary>
        /// Left and right use the first TruckPedestal argument, negative for left, and leave the
        /// second at zero.
        /// </summary>
        private void CameraLeft() {
            Single nTruckPedestalBy = 100.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.TruckPedestal(-nTruckPedestalBy, 0.0f);
            OnSheetPropertyChanged(new EventArgs());
        }
        
        private void CameraRight() {
            Single nTruckPedestalBy = 100.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.TruckPedestal(nTruckPedestalBy, 0.0f);
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Pedestal moves use only the second TruckPedestal argument, at half the truck step.
        /// </summary>
        private void CameraPedestalUp() {
            Single nTruckPedestalBy = 50.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.TruckPedestal(0.0f, nTruckPedestalBy);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void CameraPedestalDown() {
            Single nTruckPedestalBy = 50.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.TruckPedestal(0.0f, -nTruckPedestalBy);
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Rotation passes zero as the first Rotate argument and MouseSpeed as the second; left is
        /// positive and right negative.
        /// </summary>
        private void CameraRotateLeft() {
            Single nRotateBy = 1.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.Rotate(0.0f, nRotateBy);
            OnSheetPropertyChanged(new EventArgs());
        }

        private void CameraRotateRight() {
            Single nRotateBy = 1.0f * (Single)m_cCamera.MouseSpeed;
            m_cCamera.Rotate(0.0f, -nRotateBy);
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Called once from SheetInitialize and again whenever the Repeat value changes.
        /// </summary>
        private void SetTimerInterval() {
            m_timerButtonRepeater.Interval = CameraButtonRepeater.TimerInterval;
        }

        #endregion
    }
}
