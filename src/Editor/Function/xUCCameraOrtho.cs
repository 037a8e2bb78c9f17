using System;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms.Utilities;

namespace QUAMERA.HMES.Editor.Function
{
    /// <summary>
    /// Provides camera controls.
    /// </summary>
    internal partial class xUCCameraOrtho : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The button currently being repeated.
        /// </summary>
        private enum ERepeaterButton
        {
            /// <summary>
            /// The up button.
            /// </summary>
            Up = 0,

            /// <summary>
            /// The down button.
            /// </summary>
            Down = 1,

            /// <summary>
            /// The left button.
            /// </summary>
            Left = 2,

            /// <summary>
            /// The right button.
            /// </summary>
            Right = 3,

            /// <summary>
            /// The dolly in button.
            /// </summary>
            DollyIn = 4,

            /// <summary>
            /// The dolly out button.
            /// </summary>
            DollyOut = 5
        }

        /// <summary>
        /// The camera button repeat timer.
        /// </summary>
        private System.Windows.Forms.Timer m_timerButtonRepeater = new();

        /// <summary>
        /// The camera button that is repeatedly firing because it is pressed down.
        /// </summary>
        private ERepeaterButton m_eRepeaterButton;

        /// <summary>
        /// Holds the camera.
        /// </summary>
        private Camera m_cCamera;

        /// <summary>
        /// True to do not process events.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Represents the handler for firing an event when a sheet property is changed.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// Occurs when a sheet property is changed.
        /// </summary>
        public event SheetPropertyChangedHandler SheetPropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="xUCCameraOrtho"/> class.
        /// </summary>
        public xUCCameraOrtho()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        private void DisposeCore()
        {
            //Tick Event
            m_timerButtonRepeater.Tick -= timerButtonClickRepeater_Tick;

            //Dispose
            if (m_timerButtonRepeater != null)
            {
                m_timerButtonRepeater.Dispose();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:SheetPropertyChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnSheetPropertyChanged(System.EventArgs e)
        {
            //Event
            if (SheetPropertyChanged != null)
            {
                SheetPropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Loads the <see cref="xUCCameraOrtho"/>.
        /// </summary>
        /// <param name="cFormMain">The main form.</param>
        public void SheetInitialize(xformMain cFormMain)
        {
            //Do not handle events
            m_nDoBlockEvents = true;

            //Reference the camera
            m_cCamera = cFormMain.dlgViewportControl.Camera;

            //Update UI events
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;

            //Update UI
            CustomSkinControls();

            //Update Buttons
            SimpleButtonx.SetCameraButtonProperties(simpleButtonHome, Properties.Resources.imgCameraNavHome);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonUp, Properties.Resources.imgCameraNavN);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonRight, Properties.Resources.imgCameraNavE);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonDown, Properties.Resources.imgCameraNavS);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonLeft, Properties.Resources.imgCameraNavW);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonDollyIn, Properties.Resources.imgCameraNavDollyIn);
            SimpleButtonx.SetCameraButtonProperties(simpleButtonDollyOut, Properties.Resources.imgCameraNavDollyOut);

            //Update Spin Edit Controls
            SpinEditx.FiringModeDefault(spinEditRepeat);
            SpinEditx.MaskNumericDecimal(spinEditRepeat);
            // The repeat speed is held between 1 and 5, and the handler stores it as an int.
            SpinEditx.MinimumMaximum(spinEditRepeat, 1, 5);

            //Set values
            spinEditRepeat.Value = (decimal)Preferences.CameraRepeatSpeed;

            //Update Spin Edit Controls
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraX, 2);
            // The position fields span plus or minus 20971520 with two fixed decimals.
            // CameraModeChanged later narrows one axis to the zoom range.
            SpinEditx.MinimumMaximum(spinEditCameraX, -20971520, 20971520);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraY, 2);
            SpinEditx.MinimumMaximum(spinEditCameraY, -20971520, 20971520);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraZ, 2);
            SpinEditx.MinimumMaximum(spinEditCameraZ, -20971520, 20971520);

            //Tick Event
            m_timerButtonRepeater.Tick += timerButtonClickRepeater_Tick;

            //Update
            SetTimerInterval();

            //Handle events again
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handles camera mode changed.
        /// </summary>
        public void CameraModeChanged()
        {
            //Update UI
            UpdateCameraUIInformation();

            //Hide
            labelControlXDollyDistance.Visible = false;
            labelControlYDollyDistance.Visible = false;
            labelControlZDollyDistance.Visible = false;

            //Update
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                    //Set Dolly range
                    SpinEditx.MinimumMaximum(spinEditCameraX, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraY, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraZ, 0.001M, 100);

                    //Show
                    labelControlZDollyDistance.Visible = true;

                    //Update
                    break;

                case Camera.ECameraMode.OrthoFront:
                    //Set Dolly range
                    SpinEditx.MinimumMaximum(spinEditCameraX, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraY, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraZ, 0.001M, 100);

                    //Show
                    labelControlZDollyDistance.Visible = true;

                    //Update
                    break;

                case Camera.ECameraMode.OrthoLeft:
                    //Set Dolly range
                    SpinEditx.MinimumMaximum(spinEditCameraX, 0.001M, 100);
                    SpinEditx.MinimumMaximum(spinEditCameraY, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraZ, -20971520, 20971520);

                    //Show
                    labelControlXDollyDistance.Visible = true;

                    //Update
                    break;

                case Camera.ECameraMode.OrthoRight:
                    //Set Dolly range
                    SpinEditx.MinimumMaximum(spinEditCameraX, 0.001M, 100);
                    SpinEditx.MinimumMaximum(spinEditCameraY, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraZ, -20971520, 20971520);

                    //Show
                    labelControlXDollyDistance.Visible = true;

                    //Update
                    break;

                case Camera.ECameraMode.OrthoTop:
                    //Set Dolly range
                    SpinEditx.MinimumMaximum(spinEditCameraX, -20971520, 20971520);
                    SpinEditx.MinimumMaximum(spinEditCameraY, 0.001M, 100);
                    SpinEditx.MinimumMaximum(spinEditCameraZ, -20971520, 20971520);

                    //Show
                    labelControlYDollyDistance.Visible = true;

                    //Update
                    break;
            }
        }

        /// <summary>
        /// Updates the UI controls with the latest values.
        /// </summary>
        public void UpdateCameraUIInformation()
        {
            //Do not handle events
            m_nDoBlockEvents = true;

            //Update X, Y and Z
            spinEditCameraX.Value = (decimal)m_cCamera.CameraPositionX;
            spinEditCameraY.Value = (decimal)m_cCamera.CameraPositionY;
            spinEditCameraZ.Value = (decimal)m_cCamera.CameraPositionZ;

            //Update Dolly Multiplier
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                    //Update
                    spinEditCameraZ.Value = (decimal)m_cCamera.DollyMultiplier;
                    break;

                case Camera.ECameraMode.OrthoFront:
                    //Update
                    spinEditCameraZ.Value = (decimal)m_cCamera.DollyMultiplier;
                    break;

                case Camera.ECameraMode.OrthoLeft:
                    //Update
                    spinEditCameraX.Value = (decimal)m_cCamera.DollyMultiplier;
                    break;

                case Camera.ECameraMode.OrthoRight:
                    //Update
                    spinEditCameraX.Value = (decimal)m_cCamera.DollyMultiplier;
                    break;

                case Camera.ECameraMode.OrthoTop:
                    //Update
                    spinEditCameraY.Value = (decimal)m_cCamera.DollyMultiplier;
                    break;
            }

            //Refresh
            spinEditCameraX.Refresh();
            spinEditCameraY.Refresh();
            spinEditCameraZ.Refresh();

            //Handle events again
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handles the click of the home button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonHome_Click(object sender, EventArgs e)
        {
            //Home
            m_cCamera.Home();
            m_cCamera.DoVCSetProjection = true;

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Handles the click of the up button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonUp_Click(object sender, EventArgs e)
        {
            CameraUp();
        }

        /// <summary>
        /// Handles the mouse down of the up button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonUp_MouseDown(object sender, MouseEventArgs e)
        {
            //Repeat
            m_eRepeaterButton = ERepeaterButton.Up;
            // Only one button can repeat at a time, since the last MouseDown overwrites
            // m_eRepeaterButton. The timer runs until MouseUp, so a release that does not reach
            // this button leaves it repeating.
            m_timerButtonRepeater.Start();
        }

        /// <summary>
        /// Handles the mouse up of the up button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonUp_MouseUp(object sender, MouseEventArgs e)
        {
            //Repeat
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Handles the click of the down button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonDown_Click(object sender, EventArgs e)
        {
            CameraDown();
        }

        /// <summary>
        /// Handles the mouse down of the down button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonDown_MouseDown(object sender, MouseEventArgs e)
        {
            //Repeat
            m_eRepeaterButton = ERepeaterButton.Down;
            m_timerButtonRepeater.Start();
        }

        /// <summary>
        /// Handles the mouse up of the down button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonDown_MouseUp(object sender, MouseEventArgs e)
        {
            //Repeat
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Handles the click of the left button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonLeft_Click(object sender, EventArgs e)
        {
            CameraLeft();
        }

        /// <summary>
        /// Handles the mouse down of the left button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonLeft_MouseDown(object sender, MouseEventArgs e)
        {
            //Repeat
            m_eRepeaterButton = ERepeaterButton.Left;
            m_timerButtonRepeater.Start();
        }

        /// <summary>
        /// Handles the mouse up of the left button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonLeft_MouseUp(object sender, MouseEventArgs e)
        {
            //Repeat
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Handles the click of the right button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonRight_Click(object sender, EventArgs e)
        {
            CameraRight();
        }

        /// <summary>
        /// Handles the mouse down of the right button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonRight_MouseDown(object sender, MouseEventArgs e)
        {
            //Repeat
            m_eRepeaterButton = ERepeaterButton.Right;
            m_timerButtonRepeater.Start();
        }

        /// <summary>
        /// Handles the mouse up of the right button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonRight_MouseUp(object sender, MouseEventArgs e)
        {
            //Repeat
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Handles the click of the dolly in button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonDollyIn_Click(object sender, EventArgs e)
        {
            CameraDollyIn();
        }

        /// <summary>
        /// Handles the mouse down of the dolly in button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonDollyIn_MouseDown(object sender, MouseEventArgs e)
        {
            //Repeat
            m_eRepeaterButton = ERepeaterButton.DollyIn;
            m_timerButtonRepeater.Start();
        }

        /// <summary>
        /// Handles the mouse up of the dolly in button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonDollyIn_MouseUp(object sender, MouseEventArgs e)
        {
            //Repeat
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Handles the click of the dolly out button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void simpleButtonDollyOut_Click(object sender, EventArgs e)
        {
            CameraDollyOut();
        }

        /// <summary>
        /// Handles the mouse down of the dolly out button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonDollyOut_MouseDown(object sender, MouseEventArgs e)
        {
            //Repeat
            m_eRepeaterButton = ERepeaterButton.DollyOut;
            m_timerButtonRepeater.Start();
        }

        /// <summary>
        /// Handles the mouse up of the dolly out button.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void simpleButtonDollyOut_MouseUp(object sender, MouseEventArgs e)
        {
            //Repeat
            m_timerButtonRepeater.Stop();
        }

        /// <summary>
        /// Handles the value changed of the repeat spin edit control.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void spinEditRepeat_ValueChanged(object sender, EventArgs e)
        {
            //Make sure we are supposed to process events
            if (m_nDoBlockEvents == true)
            {
                //Event is not handled
                return;
            }

            //Update
            CameraButtonRepeater.ButtonRepeatSpeed = (int)spinEditRepeat.Value;
            SetTimerInterval();
        }

        /// <summary>
        /// Handles the value changed of the camera x spin edit control.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void spinEditCameraX_ValueChanged(object sender, EventArgs e)
        {
            //Make sure we are supposed to process events
            if (m_nDoBlockEvents == true)
            {
                //Event is not handled
                return;
            }

            //Update
            MoveCamera();

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Handles the value changed of the camera y spin edit control.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void spinEditCameraY_ValueChanged(object sender, EventArgs e)
        {
            //Make sure we are supposed to process events
            if (m_nDoBlockEvents == true)
            {
                //Event is not handled
                return;
            }

            //Update
            MoveCamera();

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Handles the value changed of the camera z spin edit control.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void spinEditCameraZ_ValueChanged(object sender, EventArgs e)
        {
            //Make sure we are supposed to process events
            if (m_nDoBlockEvents == true)
            {
                //Event is not handled
                return;
            }

            //Update
            MoveCamera();

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Handles the click repeater tick.
        /// </summary>
        /// <param name="sender">The object from which the call originated.</param>
        /// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
        private void timerButtonClickRepeater_Tick(object sender, EventArgs e)
        {
            //Update
            switch (m_eRepeaterButton)
            {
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

                case ERepeaterButton.DollyIn:
                    CameraDollyIn();
                    break;

                case ERepeaterButton.DollyOut:
                    CameraDollyOut();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the DevExpress look and feel style changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        /// <summary>
        /// Updates the skin of the controls.
        /// </summary>
        private void CustomSkinControls()
        {
            //Update Controls
            LabelControlx.SetSkinnedMidColorBold(labelControlTitleCamera, this);
        }

        /// <summary>
        /// Truck the camera up.
        /// </summary>
        private void CameraUp()
        {
            //Set
            float fDistanceY = 500F * m_cCamera.MouseSpeed;

            //Update
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                case Camera.ECameraMode.OrthoFront:
                case Camera.ECameraMode.OrthoLeft:
                case Camera.ECameraMode.OrthoRight:
                    m_cCamera.TruckPedestal(0.0F, fDistanceY);
                    break;

                default:
                    m_cCamera.TruckPedestal(0.0F, -fDistanceY);
                    break;
            }

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Truck the camera down.
        /// </summary>
        private void CameraDown()
        {
            //Set
            float fDistanceY = 500F * m_cCamera.MouseSpeed;

            //Update
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                case Camera.ECameraMode.OrthoFront:
                case Camera.ECameraMode.OrthoLeft:
                case Camera.ECameraMode.OrthoRight:
                    m_cCamera.TruckPedestal(0.0F, -fDistanceY);
                    break;

                default:
                    m_cCamera.TruckPedestal(0.0F, fDistanceY);
                    break;
            }

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Truck the camera left.
        /// </summary>
        private void CameraLeft()
        {
            //Set
            float fDistanceX = 500F * m_cCamera.MouseSpeed;

            //Update
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                case Camera.ECameraMode.OrthoRight:
                    m_cCamera.TruckPedestal(fDistanceX, 0.0F);
                    break;

                default:
                    m_cCamera.TruckPedestal(-fDistanceX, 0.0F);
                    break;
            }

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Truck the camera right.
        /// </summary>
        private void CameraRight()
        {
            //Set
            float fDistanceX = 500F * m_cCamera.MouseSpeed;

            //Update
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                case Camera.ECameraMode.OrthoRight:
                    m_cCamera.TruckPedestal(-fDistanceX, 0.0F);
                    break;

                default:
                    m_cCamera.TruckPedestal(fDistanceX, 0.0F);
                    break;
            }

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Dolly the camera in.
        /// </summary>
        private void CameraDollyIn()
        {
            //Set
            float fDistanceZ = 0.050F * m_cCamera.MouseWheelSpeed;

            //Update
            m_cCamera.Dolly(fDistanceZ);
            m_cCamera.DoVCSetProjection = true;

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Dolly the camera out.
        /// </summary>
        private void CameraDollyOut()
        {
            //Set
            float fDistanceZ = 0.050F * m_cCamera.MouseWheelSpeed;

            //Update
            m_cCamera.Dolly(-fDistanceZ);
            m_cCamera.DoVCSetProjection = true;

            //Event
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Updades the camera using the UI information.
        /// </summary>
        private void MoveCamera()
        {
            //Update
            switch (m_cCamera.Mode)
            {
                case Camera.ECameraMode.OrthoBack:
                    //Update
                    m_cCamera.Position((float)spinEditCameraX.Value, (float)spinEditCameraY.Value, 0);
                    m_cCamera.DollyMultiplier = (float)spinEditCameraZ.Value;
                    m_cCamera.DoVCSetProjection = true;
                    break;

                case Camera.ECameraMode.OrthoFront:
                    //Update
                    m_cCamera.Position((float)spinEditCameraX.Value, (float)spinEditCameraY.Value, 0);
                    m_cCamera.DollyMultiplier = (float)spinEditCameraZ.Value;
                    m_cCamera.DoVCSetProjection = true;
                    break;

                case Camera.ECameraMode.OrthoLeft:
                    //Update
                    m_cCamera.Position(0, (float)spinEditCameraY.Value, (float)spinEditCameraZ.Value);
                    m_cCamera.DollyMultiplier = (float)spinEditCameraX.Value;
                    m_cCamera.DoVCSetProjection = true;
                    break;

                case Camera.ECameraMode.OrthoRight:
                    //Update
                    m_cCamera.Position(0, (float)spinEditCameraY.Value, (float)spinEditCameraZ.Value);
                    m_cCamera.DollyMultiplier = (float)spinEditCameraX.Value;
                    m_cCamera.DoVCSetProjection = true;
                    break;

                case Camera.ECameraMode.OrthoTop:
                    //Update
                    m_cCamera.Position((float)spinEditCameraX.Value, 0, (float)spinEditCameraZ.Value);
                    m_cCamera.DollyMultiplier = (float)spinEditCameraY.Value;
                    m_cCamera.DoVCSetProjection = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the timer interval.
        /// </summary>
        private void SetTimerInterval()
        {
            //Update
            m_timerButtonRepeater.Interval = CameraButtonRepeater.TimerInterval;
        }
    }
}
