/*
 * Connects a panel of buttons and number editors to the viewport's orbit camera. Compass buttons
 * place the camera at a fixed pan, using the tilt from the angle editor. Dolly and rotate buttons
 * repeat their step on a UI timer while held, and the tilt, pan, radius and FOV editors write
 * straight into the camera. SheetInitialize must run first, because it stores the camera and
 * viewport, sets each editor's range and wires the timer. Each camera change raises
 * SheetPropertyChanged, and UpdateCameraUIInformation copies the camera back into the editors. A
 * shared block flag separates editor writes made by code from user edits, so the two directions do
 * not feed each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;

using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WinForms.Utilities;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Movie;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Settings;
using Image = System.Drawing.Image;

namespace QUAMERA.HMES.Editor.Function
{
  /// <summary>
  /// Panel that drives the viewport's orbit camera. Every camera change it makes raises
  /// SheetPropertyChanged so the host can refresh.
  /// </summary>
  internal class xUCCameraOrbit : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Has the same sender and EventArgs shape as EventHandler. The event passes this panel as the
    /// sender and a new, empty EventArgs each time.
    /// </summary>
    public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Records which held button the repeat timer should re-run on each tick.
    /// </summary>
    private enum ERepeaterButton
    {
      /// <summary>
      /// Dolly members share one timer interval and rotate members share another. SetTimerInterval
      /// groups them this way, and the Tick switch maps each member to its own step.
      /// </summary>
      DollyIn,
      DollyOut,
      RotateLeft,
      RotateRight
    }

    /// <summary>
    /// Only builds the child controls and wires their handlers. No camera or viewport is attached
    /// until SheetInitialize runs, so any handler that touches m_cCamera needs that call first.
    /// </summary>
    public xUCCameraOrbit()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Runs only from Dispose(true). It detaches the Tick handler that SheetInitialize added, then
    /// releases the timer object this panel created.
    /// </summary>
    private void DisposeCore()
    {
      m_timerButtonRepeater.Tick -= new EventHandler(timerButtonClickRepeater_Tick);
      m_timerButtonRepeater?.Dispose();
    }

    /// <summary>
    /// The order matters. The flag is raised first, then the camera and viewport are stored, the
    /// editors get their limits and start values, the timer is wired, and only then is the flag
    /// cleared. Each call adds another Tick subscription and another StyleChanged subscription.
    /// </summary>
    public void SheetInitialize(xformMain formMain)
    {
      // Events stay blocked while the editors get their ranges and start values. Otherwise the
      // ValueChanged handlers would push these values into the camera or settings.
      m_nDoBlockEvents = true;

      // Kept for the animation toggle, the animation speed and recording, which act on the
      // viewport control rather than on the camera.
      m_cViewportControl = formMain.dlgViewportControl;
      // The camera must be set before the FOV editor below reads from it.
      m_cCamera = formMain.dlgViewportControl.Camera;

      // The handler is attached to the application-wide default look and feel, so a skin change
      // anywhere re-runs CustomSkinControls for this panel.
      DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;

      // Applied once now, because StyleChanged only reports later changes.
      CustomSkinControls();

      // Button icons
      SimpleButtonx.SetCameraButtonProperties(simpleButtonHome, QUAMERA.HMES.Properties.Resources.imgCameraNavHome);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonN, QUAMERA.HMES.Properties.Resources.imgCameraNavN);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonNE, QUAMERA.HMES.Properties.Resources.imgCameraNavNE);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonE, QUAMERA.HMES.Properties.Resources.imgCameraNavE);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonSE, QUAMERA.HMES.Properties.Resources.imgCameraNavSE);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonS, QUAMERA.HMES.Properties.Resources.imgCameraNavS);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonSW, QUAMERA.HMES.Properties.Resources.imgCameraNavSW);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonW, QUAMERA.HMES.Properties.Resources.imgCameraNavW);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonNW, QUAMERA.HMES.Properties.Resources.imgCameraNavNW);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonDollyIn, QUAMERA.HMES.Properties.Resources.imgCameraNavDollyIn);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonDollyOut, QUAMERA.HMES.Properties.Resources.imgCameraNavDollyOut);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonLeft, QUAMERA.HMES.Properties.Resources.imgCameraNavLeft);
      SimpleButtonx.SetCameraButtonProperties(simpleButtonRight, QUAMERA.HMES.Properties.Resources.imgCameraNavRight);

      // Camera angle and repeat speed
      SpinEditx.FiringModeDefault(spinEditAngle);
      SpinEditx.MaskNumericDecimal(spinEditAngle);
      SpinEditx.MinimumMaximum(spinEditAngle, -89.0M, 45.0M);
      // The limits are set before the value. spinEditAngle has no ValueChanged handler. Its value
      // is read only when a compass button is clicked, so changing it moves nothing until then.
      spinEditAngle.Value = (decimal)Preferences.OrbitCameraAngle;

      SpinEditx.FiringModeDefault(spinEditRepeat);
      SpinEditx.MaskNumericDecimal(spinEditRepeat);
      SpinEditx.MinimumMaximum(spinEditRepeat, 1, 5);
      // Because the flag is set, spinEditRepeat_ValueChanged returns early here, and
      // CameraButtonRepeater.ButtonRepeatSpeed is not written from this preference during setup.
      spinEditRepeat.Value = (decimal)Preferences.CameraRepeatSpeed;

      // Animation and record
      SimpleButtonx.SetHotFlatButtonProperties(simpleButtonAnimation, (Image)Resources.imgViewPlay);
      SimpleButtonx.SetHotFlatButtonProperties(simpleButtonRecord, (Image)Resources.imgViewRecord);

      SpinEditx.FiringModeDefault(spinEditAnimation);
      SpinEditx.MaskNumericDecimal(spinEditAnimation);
      SpinEditx.MinimumMaximum(spinEditAnimation, 1, 5);
      // The animation editor's handler does not check the block flag, so this line also sets the
      // viewport's orbit speed to 2.
      spinEditAnimation.Value = 2.0M;

      // Camera properties - position
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraX, 2);
      // The position limits are plus or minus 20971520. The radius maximum of 41943040 is twice
      // that value.
      SpinEditx.MinimumMaximum(spinEditCameraX, -20971520.0M, 20971520.0M);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraY, 2);
      SpinEditx.MinimumMaximum(spinEditCameraY, -20971520.0M, 20971520.0M);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraZ, 2);
      SpinEditx.MinimumMaximum(spinEditCameraZ, -20971520.0M, 20971520.0M);

      // Camera properties - orbit
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraTilt, 2);
      // Tilt uses the same -89 to 45 range as the preset angle editor, so a preset angle is always
      // valid here.
      SpinEditx.MinimumMaximum(spinEditCameraTilt, -89, 45);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraPan, 2);
      // Pan covers a full turn from 0 through 360, the same span that the rotate steps test. Both
      // 0 and 360 are accepted.
      SpinEditx.MinimumMaximum(spinEditCameraPan, 0.0M, 360.0M);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCameraRadius, 2);
      // The lower limit of 8 matches the clamp in CameraDollyIn, and the upper limit matches the
      // clamp in CameraDollyOut, so the dolly buttons keep the radius inside what this editor can
      // show.
      SpinEditx.MinimumMaximum(spinEditCameraRadius, 8.0M, 41943040.0M);

      // Camera properties - FOV
      SpinEditx.MaskNumericDecimal(spinEditCameraFOV);
      SpinEditx.MinimumMaximum(spinEditCameraFOV, 30.0M, 180.0M);
      // The editor starts from the camera's current FOV rather than from a stored preference. With
      // the flag set, the FOV handler does not write this value back.
      spinEditCameraFOV.Value = (decimal)m_cCamera.PerspectiveViewFOV;

      // Timer used to repeat orbit camera functions at a certain frequency
      m_timerButtonRepeater.Tick += new EventHandler(timerButtonClickRepeater_Tick);
      // At this point no button has been pressed, so the repeater holds its default of DollyIn.
      // The dolly interval applies until the first press.
      SetTimerInterval();

      // All other
      spinEditCameraX.ReadOnly = true;
      // The position editors only display values. Their ValueChanged handlers are empty, so the
      // position moves only through the presets, dolly, rotate, tilt, pan and radius.
      spinEditCameraY.ReadOnly = true;
      spinEditCameraZ.ReadOnly = true;

      // From here on, user edits in the guarded editors reach the camera.
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Copies the camera state into the editors. The block flag keeps each ValueChanged handler
    /// from writing the value back into the camera and raising SheetPropertyChanged again.
    /// </summary>
    public void UpdateCameraUIInformation()
    {
      m_nDoBlockEvents = true;

      spinEditCameraX.Value = (decimal)m_cCamera.CameraPositionX;
      spinEditCameraY.Value = (decimal)m_cCamera.CameraPositionY;
      spinEditCameraZ.Value = (decimal)m_cCamera.CameraPositionZ;

      spinEditCameraTilt.Value = (decimal)m_cCamera.TiltAngle;
      spinEditCameraPan.Value = (decimal)m_cCamera.PanDirection;
      spinEditCameraRadius.Value = (decimal)m_cCamera.TargetDistance;

      spinEditCameraFOV.Value = (decimal)m_cCamera.PerspectiveViewFOV;

      // Repaints now, so the values update while the camera keeps moving, for example during a
      // held button or animation.
      spinEditCameraX.Refresh();
      spinEditCameraY.Refresh();
      spinEditCameraZ.Refresh();

      spinEditCameraTilt.Refresh();
      spinEditCameraPan.Refresh();
      spinEditCameraRadius.Refresh();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Toggles the orbit animation. The button icon always shows the action the next click will
    /// perform.
    /// </summary>
    public void ViewportAnimate()
    {
      // The viewport's own flag decides the branch. A state changed elsewhere is picked up at the
      // next toggle, and the icon is reset to match it.
      if (!m_cViewportControl.CameraOrbitAnimate)
      {
        // Start
        simpleButtonAnimation.Image = (Image)Resources.imgViewStop;
        m_cViewportControl.CameraOrbitAnimate = true;
      }
      else
      {
        // Stop
        simpleButtonAnimation.Image = (Image)Resources.imgViewPlay;
        m_cViewportControl.CameraOrbitAnimate = false;
      }
    }

    /// <summary>
    /// Leaves the reset to the camera's Home method and then notifies the host. Unlike the compass
    /// presets, it ignores the angle editor.
    /// </summary>
    private void simpleButtonHome_Click(object sender, EventArgs e)
    {
      m_cCamera.Home();

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Compass presets use the angle editor's tilt and a fixed pan. South is 0, east is 90, north
    /// is 180 and west is 270. The diagonals lie between them.
    /// </summary>
    private void simpleButtonN_Click(object sender, EventArgs e)
    {
      // Example: with the angle editor at -30, this calls Position(-30, 180). The decimal editor
      // value is narrowed to float.
      m_cCamera.Position((float)spinEditAngle.Value, 180.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Pan 225, halfway between north at 180 and west at 270.
    /// </summary>
    private void simpleButtonNW_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 225.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    private void simpleButtonW_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 270.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Pan 315, between west at 270 and south, which wraps round to 0.
    /// </summary>
    private void simpleButtonSW_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 315.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    private void simpleButtonS_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 0.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Pan 45, between south at 0 and east at 90.
    /// </summary>
    private void simpleButtonSE_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 45.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    private void simpleButtonE_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 90.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Pan 135, between east at 90 and north at 180.
    /// </summary>
    private void simpleButtonNE_Click(object sender, EventArgs e)
    {
      m_cCamera.Position((float)spinEditAngle.Value, 135.0f);

      OnSheetPropertyChanged(new EventArgs());
    }

    private void simpleButtonDollyIn_Click(object sender, EventArgs e)
    {
      CameraDollyIn();
    }

    /// <summary>
    /// A press starts repeating the step on the timer. Release also fires Click, which adds one
    /// more step. A quick click therefore moves at least once. The interval is set before Start so
    /// that a change of button uses its own rate.
    /// </summary>
    private void simpleButtonDollyIn_MouseDown(object sender, MouseEventArgs e)
    {
      m_eRepeaterButton = ERepeaterButton.DollyIn;
      SetTimerInterval();
      // The timer is a Windows Forms timer, so each Tick runs on the UI thread between other
      // events and does not overlap a click or an editor handler.
      m_timerButtonRepeater.Start();
    }

    /// <summary>
    /// Stop leaves the interval and m_eRepeaterButton as they are. The next MouseDown sets both
    /// again before it starts the timer.
    /// </summary>
    private void simpleButtonDollyIn_MouseUp(object sender, MouseEventArgs e)
    {
      m_timerButtonRepeater.Stop();
    }

    private void simpleButtonDollyOut_Click(object sender, EventArgs e)
    {
      CameraDollyOut();
    }

    private void simpleButtonDollyOut_MouseDown(object sender, MouseEventArgs e)
    {
      // Switches the shared timer to the dolly-out step. One timer serves all four buttons, so
      // only one of them repeats at a time.
      m_eRepeaterButton = ERepeaterButton.DollyOut;
      SetTimerInterval();
      m_timerButtonRepeater.Start();
    }

    private void simpleButtonDollyOut_MouseUp(object sender, MouseEventArgs e)
    {
      m_timerButtonRepeater.Stop();
    }

    private void simpleButtonLeft_Click(object sender, EventArgs e)
    {
      CameraRotateLeft();
    }

    private void simpleButtonLeft_MouseDown(object sender, MouseEventArgs e)
    {
      // Rotate buttons use TimerIntervalEqual, which SetTimerInterval sets before the timer
      // starts.
      m_eRepeaterButton = ERepeaterButton.RotateLeft;
      SetTimerInterval();
      m_timerButtonRepeater.Start();
    }

    private void simpleButtonLeft_MouseUp(object sender, MouseEventArgs e)
    {
      m_timerButtonRepeater.Stop();
    }

    private void simpleButtonRight_Click(object sender, EventArgs e)
    {
      CameraRotateRight();
    }

    private void simpleButtonRight_MouseDown(object sender, MouseEventArgs e)
    {
      m_eRepeaterButton = ERepeaterButton.RotateRight;
      SetTimerInterval();
      m_timerButtonRepeater.Start();
    }

    private void simpleButtonRight_MouseUp(object sender, MouseEventArgs e)
    {
      m_timerButtonRepeater.Stop();
    }

    private void spinEditRepeat_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      // Writes the shared repeat speed, then reapplies the interval so the new speed takes effect
      // on the next press.
      CameraButtonRepeater.ButtonRepeatSpeed = (int)spinEditRepeat.Value;
      SetTimerInterval();
    }

    private void simpleButtonAnimation_Click(object sender, EventArgs e)
    {
      ViewportAnimate();
    }

    private void simpleButtonRecord_Click(object sender, EventArgs e)
    {
      ViewportRecord();
    }

    /// <summary>
    /// This handler ignores the block flag, so assignments made during setup reach the viewport
    /// too.
    /// </summary>
    private void spinEditAnimation_ValueChanged(object sender, EventArgs e)
    {
      // The cast truncates toward zero, so a fractional value such as 2.7 gives speed 2. Every
      // change, including those made in code, goes straight to the viewport.
      m_cViewportControl.CameraOrbitAnimateSpeed = (int)spinEditAnimation.Value;
    }

    /// <summary>
    /// The position editors are read-only and this handler does nothing, so the camera position
    /// cannot be typed in.
    /// </summary>
    private void spinEditCameraX_ValueChanged(object sender, EventArgs e)
    {
      // Not used
    }

    private void spinEditCameraY_ValueChanged(object sender, EventArgs e)
    {
      // Not used
    }

    private void spinEditCameraZ_ValueChanged(object sender, EventArgs e)
    {
      // Not used
    }

    private void spinEditCameraTilt_ValueChanged(object sender, EventArgs e)
    {
      // Skips writes made by UpdateCameraUIInformation and SheetInitialize. Otherwise those writes
      // would echo the camera's own values back and raise the event again.
      if (m_nDoBlockEvents) return;

      // The Position call takes both angles, so the unchanged pan is sent along with the new tilt.
      // The pan handler below does the same for tilt.
      m_cCamera.Position((float)spinEditCameraTilt.Value, (float)spinEditCameraPan.Value);

      OnSheetPropertyChanged(new EventArgs());
    }

    private void spinEditCameraPan_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      // Example: setting pan to 90 while the tilt editor shows -20 calls Position(-20, 90).
      m_cCamera.Position((float)spinEditCameraTilt.Value, (float)spinEditCameraPan.Value);

      OnSheetPropertyChanged(new EventArgs());
    }

    private void spinEditCameraRadius_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      // No clamping is needed here because the editor's range already bounds the radius to 8
      // through 41943040.
      m_cCamera.TargetDistance = (float)spinEditCameraRadius.Value;

      OnSheetPropertyChanged(new EventArgs());
    }

    private void spinEditCameraFOV_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      // The FOV is truncated to whole degrees. The flag tells the viewport to rebuild its
      // projection, which a plain FOV change does not do.
      m_cCamera.PerspectiveViewFOV = (int)spinEditCameraFOV.Value;
      m_cCamera.DoVCSetProjection = true;

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Re-runs the step for whichever button was last pressed. The timer runs only between that
    /// button's MouseDown and MouseUp.
    /// </summary>
    private void timerButtonClickRepeater_Tick(object sender, EventArgs e)
    {
      // Calls the same private step methods as the Click handlers, so each tick moves the camera
      // once and raises SheetPropertyChanged once.
      switch (m_eRepeaterButton)
      {
        case ERepeaterButton.DollyIn:
          CameraDollyIn();
          break;
        case ERepeaterButton.DollyOut:
          CameraDollyOut();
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

    /// <summary>
    /// Every camera change in this panel ends here. The null-conditional call means a subscriber is
    /// not required.
    /// </summary>
    protected virtual void OnSheetPropertyChanged(EventArgs e)
    {
      SheetPropertyChanged?.Invoke(this, e);
    }

    private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
    {
      CustomSkinControls();
    }

    private void CustomSkinControls()
    {
      // Only the title label is restyled. The helper receives this panel as its second argument.
      LabelControlx.SetSkinnedMidColorBold(labelControlTitleCamera, this);
    }

    /// <summary>
    /// Each step shortens the radius by 1000 times the wheel speed. With a speed of 1, 1500 becomes
    /// 500. The result is clamped at 8, the radius editor's minimum.
    /// </summary>
    private void CameraDollyIn()
    {
      // Reads the current distance at each step, so held repeats compound. For example, three
      // steps at wheel speed 1 take 5000 to 2000.
      float distance = m_cCamera.TargetDistance;
      distance -= 1000.0f * m_cCamera.MouseWheelSpeed;

      // Example: 600 with speed 1 gives -400, which is raised to 8.
      if (distance < 8.0f)
      {
        distance = 8.0f;
      }

      m_cCamera.TargetDistance = distance;

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Each step lengthens the radius by 1000 times the wheel speed. The result is clamped at
    /// 41943040, the radius editor's maximum.
    /// </summary>
    private void CameraDollyOut()
    {
      // Reads the current distance at each step. For example, two steps at wheel speed 1 take 1500
      // to 3500.
      float distance = m_cCamera.TargetDistance;
      distance += 1000.0f * m_cCamera.MouseWheelSpeed;

      // Example: 41942500 plus 1000 gives 41943500, which is lowered to 41943040.
      if (distance > 41943040.0f)
      {
        distance = 41943040.0f;
      }

      m_cCamera.TargetDistance = distance;

      OnSheetPropertyChanged(new EventArgs());
    }

    private void CameraRotateLeft()
    {
      // Rounds the pan to the nearest whole degree, since the pan is non-negative, so float noise
      // near a preset does not skip a step. For example 89.7 becomes 90.
      int pan = (int)(m_cCamera.PanDirection + 0.5f);

      // Steps to the next lower 45 degree preset. A pan sitting exactly on a preset moves a full
      // step: 90 goes to 45. A pan between presets snaps to the lower one: 100 goes to 90. A pan
      // of 0 wraps to 315.
      if (pan <= 0)
      {
        // Tilt comes from the camera itself, not from the angle editor, so rotating changes only
        // the pan.
        m_cCamera.Position(m_cCamera.TiltAngle, 315.0f);
      }
      else if (pan <= 90 / 2)
      {
        // 90 / 2 is integer division and gives 45. A rounded pan from 1 to 45 goes to 0. For
        // example, 44.6 rounds to 45 and steps to 0.
        m_cCamera.Position(m_cCamera.TiltAngle, 0.0f);
      }
      else if (pan <= 90)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 45.0f);
      }
      else if (pan <= 135)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 90.0f);
      }
      else if (pan <= 180)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 135.0f);
      }
      else if (pan <= 225)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 180.0f);
      }
      else if (pan <= 270)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 225.0f);
      }
      else if (pan <= 315)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 270.0f);
      }
      else if (pan <= 360)
      {
        // Rounded pans from 316 to 360 go to 315. For example, 359.6 rounds to 360 and lands here.
        m_cCamera.Position(m_cCamera.TiltAngle, 315.0f);
      }

      OnSheetPropertyChanged(new EventArgs());
    }

    private void CameraRotateRight()
    {
      // Same rounding as CameraRotateLeft. The chain runs from high to low so that each branch
      // catches the widest range first.
      int pan = (int)(m_cCamera.PanDirection + 0.5f);

      // Steps to the next higher 45 degree preset. A pan of 360 counts as 0 and goes to 45. 315
      // wraps to 0, and 100 goes to 135.
      if (pan >= 360)
      {
        // Example: 359.6 rounds to 360 and goes to 45, the same step as from 0.
        m_cCamera.Position(m_cCamera.TiltAngle, 45.0f);
      }
      else if (pan >= 315)
      {
        // Rounded pans from 315 to 359 go to 0, so 315 wraps to 0 rather than stepping to 360.
        m_cCamera.Position(m_cCamera.TiltAngle, 0.0f);
      }
      else if (pan >= 270)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 315.0f);
      }
      else if (pan >= 225)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 270.0f);
      }
      else if (pan >= 180)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 225.0f);
      }
      else if (pan >= 135)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 180.0f);
      }
      else if (pan >= 90)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 135.0f);
      }
      else if (pan >= 45)
      {
        m_cCamera.Position(m_cCamera.TiltAngle, 90.0f);
      }
      else if (pan >= 0)
      {
        // Rounded pans from 0 to 44 go to 45. A pan of 44.6 rounds to 45 and is caught above
        // instead, going to 90.
        m_cCamera.Position(m_cCamera.TiltAngle, 45.0f);
      }

      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Dolly and rotate repeat at different rates. Both rates come from CameraButtonRepeater.
    /// </summary>
    private void SetTimerInterval()
    {
      switch (m_eRepeaterButton)
      {
        case ERepeaterButton.DollyIn:
        case ERepeaterButton.DollyOut:
          // Dolly buttons use TimerInterval. The value is read from CameraButtonRepeater each time
          // this method runs, so a changed setting applies at the next press.
          m_timerButtonRepeater.Interval = CameraButtonRepeater.TimerInterval;
          break;
        case ERepeaterButton.RotateLeft:
        case ERepeaterButton.RotateRight:
          m_timerButtonRepeater.Interval = CameraButtonRepeater.TimerIntervalEqual;
          break;
        default:
          // Any other value leaves the interval as it was.
          break;
      }
    }

    /// <summary>
    /// Recording starts only when the dialog returns OK. A cancel leaves the camera and viewport
    /// untouched.
    /// </summary>
    private void ViewportRecord()
    {
      bool recordStart = false;
      // This default is replaced from the dialog before use, because frameStep is read only when
      // recording starts.
      float frameStep = 1.0f;
      string fileSpec = null;
      string extension;

      using (xformMovie dlgForm = new xformMovie())
      {
        if (dlgForm.ShowDialog() == DialogResult.OK)
        {
          // The values are copied out while the dialog still exists. The using block disposes the
          // dialog before recording starts.
          frameStep = dlgForm.dlgDegreesPerFrame;
          fileSpec = dlgForm.dlgOutputFilespec;
          recordStart = true;
        }
      }

      if (recordStart)
      {
        // With no file name given, frames go to the pictures folder under the base name "Image" as
        // PNG.
        if (String.IsNullOrEmpty(fileSpec))
        {
          // The folder path and "Image" are joined by plain concatenation, with no separator added
          // here.
          fileSpec = Folders.PicturesFolder() + "Image";
          extension = ".png";
        }
        else
        {
          // The extension is split off, so the viewport receives the base path and the extension
          // as separate arguments.
          extension = QUAMERA.HMES.FileSystem.Extension.GetExtension(fileSpec);
          fileSpec = QUAMERA.HMES.FileSystem.Filespec.GetFilespecWithoutExtension(fileSpec);
        }

        // frameStep is the dialog's degrees-per-frame value, passed on unchanged.
        m_cViewportControl.CameraOrbitRecord(fileSpec, extension, frameStep);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // DisposeCore touches only managed objects, so it runs only on the disposing path and not
      // from a finalizer.
      if (disposing)
      {
        // The timer is owned here and is released along with the designer components.
        DisposeCore();
      }

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base class disposes the child controls that InitializeComponent added.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets up the designer layout. The compass, Home, animation and record buttons handle Click
    /// only. The dolly and rotate buttons also handle MouseDown and MouseUp for repeating.
    /// spinEditAngle gets no ValueChanged handler. Every spin editor starts at 0 here and gets its
    /// real range and value in SheetInitialize. The target labels hold fixed text.
    /// </summary>
    private void InitializeComponent()
    {
      labelControlRepeat = new DevExpress.XtraEditors.LabelControl();
      labelControlAngle = new DevExpress.XtraEditors.LabelControl();
      spinEditAngle = new DevExpress.XtraEditors.SpinEdit();
      spinEditRepeat = new DevExpress.XtraEditors.SpinEdit();
      simpleButtonNW = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonN = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonNE = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonW = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonHome = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonE = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonSW = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonS = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonSE = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonDollyIn = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonDollyOut = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonLeft = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonRight = new DevExpress.XtraEditors.SimpleButton();
      spinEditAnimation = new DevExpress.XtraEditors.SpinEdit();
      labelControlAnimation = new DevExpress.XtraEditors.LabelControl();
      simpleButtonAnimation = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonRecord = new DevExpress.XtraEditors.SimpleButton();
      labelControlTitleCamera = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraZ = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraY = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraX = new DevExpress.XtraEditors.LabelControl();
      spinEditCameraX = new DevExpress.XtraEditors.SpinEdit();
      spinEditCameraY = new DevExpress.XtraEditors.SpinEdit();
      spinEditCameraZ = new DevExpress.XtraEditors.SpinEdit();
      labelControlCameraRadius = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraPan = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraTilt = new DevExpress.XtraEditors.LabelControl();
      spinEditCameraTilt = new DevExpress.XtraEditors.SpinEdit();
      spinEditCameraPan = new DevExpress.XtraEditors.SpinEdit();
      spinEditCameraRadius = new DevExpress.XtraEditors.SpinEdit();
      labelControlCameraTargetX = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraTargetXValue = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraTargetY = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraTargetYValue = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraTargetZValue = new DevExpress.XtraEditors.LabelControl();
      labelControlCameraTargetZ = new DevExpress.XtraEditors.LabelControl();
      spinEditCameraFOV = new DevExpress.XtraEditors.SpinEdit();
      labelControlCameraFOV = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(spinEditAngle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRepeat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditAnimation.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraTilt.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraPan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraFOV.Properties)).BeginInit();
      base.SuspendLayout();
      // 
      // labelControlRepeat
      // 
      labelControlRepeat.Appearance.Options.UseTextOptions = true;
      labelControlRepeat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlRepeat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRepeat.Location = new System.Drawing.Point(189, 36);
      labelControlRepeat.Name = "labelControlRepeat";
      labelControlRepeat.Size = new System.Drawing.Size(45, 17);
      labelControlRepeat.TabIndex = 15;
      labelControlRepeat.Text = "Repeat:";
      // 
      // labelControlAngle
      // 
      labelControlAngle.Appearance.Options.UseTextOptions = true;
      labelControlAngle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlAngle.Location = new System.Drawing.Point(189, 10);
      labelControlAngle.Name = "labelControlAngle";
      labelControlAngle.Size = new System.Drawing.Size(45, 17);
      labelControlAngle.TabIndex = 13;
      labelControlAngle.Text = "Angle:";
      // 
      // spinEditAngle
      // 
      spinEditAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditAngle.Location = new System.Drawing.Point(240, 9);
      spinEditAngle.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
      spinEditAngle.Name = "spinEditAngle";
      spinEditAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditAngle.Size = new System.Drawing.Size(60, 20);
      spinEditAngle.TabIndex = 14;
      // 
      // spinEditRepeat
      // 
      spinEditRepeat.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRepeat.Location = new System.Drawing.Point(240, 35);
      spinEditRepeat.Name = "spinEditRepeat";
      spinEditRepeat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRepeat.Size = new System.Drawing.Size(60, 20);
      spinEditRepeat.TabIndex = 16;
      spinEditRepeat.ValueChanged += new EventHandler(spinEditRepeat_ValueChanged);
      // 
      // simpleButtonNW
      // 
      simpleButtonNW.Location = new System.Drawing.Point(77, 77);
      simpleButtonNW.Name = "simpleButtonNW";
      simpleButtonNW.Size = new System.Drawing.Size(28, 28);
      simpleButtonNW.TabIndex = 4;
      simpleButtonNW.Text = "nw";
      simpleButtonNW.Click += new EventHandler(simpleButtonNW_Click);
      // 
      // simpleButtonN
      // 
      simpleButtonN.Location = new System.Drawing.Point(43, 77);
      simpleButtonN.Name = "simpleButtonN";
      simpleButtonN.Size = new System.Drawing.Size(28, 28);
      simpleButtonN.TabIndex = 5;
      simpleButtonN.Text = "n";
      simpleButtonN.Click += new EventHandler(simpleButtonN_Click);
      // 
      // simpleButtonNE
      // 
      simpleButtonNE.Location = new System.Drawing.Point(9, 77);
      simpleButtonNE.Name = "simpleButtonNE";
      simpleButtonNE.Size = new System.Drawing.Size(28, 28);
      simpleButtonNE.TabIndex = 6;
      simpleButtonNE.Text = "ne";
      simpleButtonNE.Click += new EventHandler(simpleButtonNE_Click);
      // 
      // simpleButtonW
      // 
      simpleButtonW.Location = new System.Drawing.Point(77, 43);
      simpleButtonW.Name = "simpleButtonW";
      simpleButtonW.Size = new System.Drawing.Size(28, 28);
      simpleButtonW.TabIndex = 3;
      simpleButtonW.Text = "w";
      simpleButtonW.Click += new EventHandler(simpleButtonW_Click);
      // 
      // simpleButtonHome
      // 
      simpleButtonHome.Location = new System.Drawing.Point(43, 43);
      simpleButtonHome.Name = "simpleButtonHome";
      simpleButtonHome.Size = new System.Drawing.Size(28, 28);
      simpleButtonHome.TabIndex = 0;
      simpleButtonHome.Text = "H";
      simpleButtonHome.Click += new EventHandler(simpleButtonHome_Click);
      // 
      // simpleButtonE
      // 
      simpleButtonE.Location = new System.Drawing.Point(9, 43);
      simpleButtonE.Name = "simpleButtonE";
      simpleButtonE.Size = new System.Drawing.Size(28, 28);
      simpleButtonE.TabIndex = 7;
      simpleButtonE.Text = "e";
      simpleButtonE.Click += new EventHandler(simpleButtonE_Click);
      // 
      // simpleButtonSW
      // 
      simpleButtonSW.Location = new System.Drawing.Point(77, 9);
      simpleButtonSW.Name = "simpleButtonSW";
      simpleButtonSW.Size = new System.Drawing.Size(28, 28);
      simpleButtonSW.TabIndex = 2;
      simpleButtonSW.Text = "sw";
      simpleButtonSW.Click += new EventHandler(simpleButtonSW_Click);
      // 
      // simpleButtonS
      // 
      simpleButtonS.Location = new System.Drawing.Point(43, 9);
      simpleButtonS.Name = "simpleButtonS";
      simpleButtonS.Size = new System.Drawing.Size(28, 28);
      simpleButtonS.TabIndex = 1;
      simpleButtonS.Text = "s";
      simpleButtonS.Click += new EventHandler(simpleButtonS_Click);
      // 
      // simpleButtonSE
      // 
      simpleButtonSE.Location = new System.Drawing.Point(9, 9);
      simpleButtonSE.Name = "simpleButtonSE";
      simpleButtonSE.Size = new System.Drawing.Size(28, 28);
      simpleButtonSE.TabIndex = 8;
      simpleButtonSE.Text = "se";
      simpleButtonSE.Click += new EventHandler(simpleButtonSE_Click);
      // 
      // simpleButtonDollyIn
      // 
      simpleButtonDollyIn.Location = new System.Drawing.Point(111, 26);
      simpleButtonDollyIn.Name = "simpleButtonDollyIn";
      simpleButtonDollyIn.Size = new System.Drawing.Size(28, 28);
      simpleButtonDollyIn.TabIndex = 9;
      simpleButtonDollyIn.Text = "^";
      simpleButtonDollyIn.Click += new EventHandler(simpleButtonDollyIn_Click);
      simpleButtonDollyIn.MouseDown += new MouseEventHandler(simpleButtonDollyIn_MouseDown);
      simpleButtonDollyIn.MouseUp += new MouseEventHandler(simpleButtonDollyIn_MouseUp);
      // 
      // simpleButtonDollyOut
      // 
      simpleButtonDollyOut.Location = new System.Drawing.Point(111, 60);
      simpleButtonDollyOut.Name = "simpleButtonDollyOut";
      simpleButtonDollyOut.Size = new System.Drawing.Size(28, 28);
      simpleButtonDollyOut.TabIndex = 10;
      simpleButtonDollyOut.Text = "v";
      simpleButtonDollyOut.Click += new EventHandler(simpleButtonDollyOut_Click);
      simpleButtonDollyOut.MouseDown += new MouseEventHandler(simpleButtonDollyOut_MouseDown);
      simpleButtonDollyOut.MouseUp += new MouseEventHandler(simpleButtonDollyOut_MouseUp);
      // 
      // simpleButtonLeft
      // 
      simpleButtonLeft.Location = new System.Drawing.Point(145, 26);
      simpleButtonLeft.Name = "simpleButtonLeft";
      simpleButtonLeft.Size = new System.Drawing.Size(28, 28);
      simpleButtonLeft.TabIndex = 11;
      simpleButtonLeft.Text = "<";
      simpleButtonLeft.Click += new EventHandler(simpleButtonLeft_Click);
      simpleButtonLeft.MouseDown += new MouseEventHandler(simpleButtonLeft_MouseDown);
      simpleButtonLeft.MouseUp += new MouseEventHandler(simpleButtonLeft_MouseUp);
      // 
      // simpleButtonRight
      // 
      simpleButtonRight.Location = new System.Drawing.Point(145, 60);
      simpleButtonRight.Name = "simpleButtonRight";
      simpleButtonRight.Size = new System.Drawing.Size(28, 28);
      simpleButtonRight.TabIndex = 12;
      simpleButtonRight.Text = ">";
      simpleButtonRight.Click += new EventHandler(simpleButtonRight_Click);
      simpleButtonRight.MouseDown += new MouseEventHandler(simpleButtonRight_MouseDown);
      simpleButtonRight.MouseUp += new MouseEventHandler(simpleButtonRight_MouseUp);
      // 
      // spinEditAnimation
      // 
      spinEditAnimation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditAnimation.Location = new System.Drawing.Point(240, 120);
      spinEditAnimation.Name = "spinEditAnimation";
      spinEditAnimation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditAnimation.Size = new System.Drawing.Size(60, 20);
      spinEditAnimation.TabIndex = 20;
      spinEditAnimation.ValueChanged += new EventHandler(spinEditAnimation_ValueChanged);
      // 
      // labelControlAnimation
      // 
      labelControlAnimation.Appearance.Options.UseTextOptions = true;
      labelControlAnimation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlAnimation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlAnimation.Location = new System.Drawing.Point(174, 121);
      labelControlAnimation.Name = "labelControlAnimation";
      labelControlAnimation.Size = new System.Drawing.Size(60, 17);
      labelControlAnimation.TabIndex = 19;
      labelControlAnimation.Text = "Animation:";
      // 
      // simpleButtonAnimation
      // 
      simpleButtonAnimation.Location = new System.Drawing.Point(26, 116);
      simpleButtonAnimation.Name = "simpleButtonAnimation";
      simpleButtonAnimation.Size = new System.Drawing.Size(28, 28);
      simpleButtonAnimation.TabIndex = 17;
      simpleButtonAnimation.Text = "a";
      simpleButtonAnimation.Click += new EventHandler(simpleButtonAnimation_Click);
      // 
      // simpleButtonRecord
      // 
      simpleButtonRecord.Location = new System.Drawing.Point(60, 116);
      simpleButtonRecord.Name = "simpleButtonRecord";
      simpleButtonRecord.Size = new System.Drawing.Size(28, 28);
      simpleButtonRecord.TabIndex = 18;
      simpleButtonRecord.Text = "r";
      simpleButtonRecord.Click += new EventHandler(simpleButtonRecord_Click);
      // 
      // labelControlTitleCamera
      // 
      labelControlTitleCamera.Appearance.Options.UseTextOptions = true;
      labelControlTitleCamera.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      labelControlTitleCamera.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      labelControlTitleCamera.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlTitleCamera.Location = new System.Drawing.Point(9, 156);
      labelControlTitleCamera.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
      labelControlTitleCamera.Name = "labelControlTitleCamera";
      labelControlTitleCamera.Size = new System.Drawing.Size(96, 15);
      labelControlTitleCamera.TabIndex = 21;
      labelControlTitleCamera.Text = "ORBIT CAMERA";
      // 
      // labelControlCameraZ
      // 
      labelControlCameraZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraZ.Location = new System.Drawing.Point(9, 237);
      labelControlCameraZ.Name = "labelControlCameraZ";
      labelControlCameraZ.Size = new System.Drawing.Size(60, 15);
      labelControlCameraZ.TabIndex = 26;
      labelControlCameraZ.Text = "Camera Z:";
      // 
      // labelControlCameraY
      // 
      labelControlCameraY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraY.Location = new System.Drawing.Point(9, 211);
      labelControlCameraY.Name = "labelControlCameraY";
      labelControlCameraY.Size = new System.Drawing.Size(60, 15);
      labelControlCameraY.TabIndex = 24;
      labelControlCameraY.Text = "Camera Y:";
      // 
      // labelControlCameraX
      // 
      labelControlCameraX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraX.Location = new System.Drawing.Point(9, 183);
      labelControlCameraX.Name = "labelControlCameraX";
      labelControlCameraX.Size = new System.Drawing.Size(60, 15);
      labelControlCameraX.TabIndex = 22;
      labelControlCameraX.Text = "Camera X:";
      // 
      // spinEditCameraX
      // 
      spinEditCameraX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraX.Location = new System.Drawing.Point(75, 183);
      spinEditCameraX.Name = "spinEditCameraX";
      spinEditCameraX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraX.Size = new System.Drawing.Size(150, 20);
      spinEditCameraX.TabIndex = 23;
      spinEditCameraX.ValueChanged += new EventHandler(spinEditCameraX_ValueChanged);
      // 
      // spinEditCameraY
      // 
      spinEditCameraY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraY.Location = new System.Drawing.Point(75, 209);
      spinEditCameraY.Name = "spinEditCameraY";
      spinEditCameraY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraY.Size = new System.Drawing.Size(150, 20);
      spinEditCameraY.TabIndex = 25;
      spinEditCameraY.ValueChanged += new EventHandler(spinEditCameraY_ValueChanged);
      // 
      // spinEditCameraZ
      // 
      spinEditCameraZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraZ.Location = new System.Drawing.Point(75, 235);
      spinEditCameraZ.Name = "spinEditCameraZ";
      spinEditCameraZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraZ.Size = new System.Drawing.Size(150, 20);
      spinEditCameraZ.TabIndex = 27;
      spinEditCameraZ.ValueChanged += new EventHandler(spinEditCameraZ_ValueChanged);
      // 
      // labelControlCameraRadius
      // 
      labelControlCameraRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraRadius.Location = new System.Drawing.Point(9, 315);
      labelControlCameraRadius.Name = "labelControlCameraRadius";
      labelControlCameraRadius.Size = new System.Drawing.Size(60, 15);
      labelControlCameraRadius.TabIndex = 32;
      labelControlCameraRadius.Text = "Radius:";
      // 
      // labelControlCameraPan
      // 
      labelControlCameraPan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraPan.Location = new System.Drawing.Point(9, 289);
      labelControlCameraPan.Name = "labelControlCameraPan";
      labelControlCameraPan.Size = new System.Drawing.Size(60, 15);
      labelControlCameraPan.TabIndex = 30;
      labelControlCameraPan.Text = "Pan:";
      // 
      // labelControlCameraTilt
      // 
      labelControlCameraTilt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTilt.Location = new System.Drawing.Point(9, 263);
      labelControlCameraTilt.Name = "labelControlCameraTilt";
      labelControlCameraTilt.Size = new System.Drawing.Size(60, 15);
      labelControlCameraTilt.TabIndex = 28;
      labelControlCameraTilt.Text = "Tilt:";
      // 
      // spinEditCameraTilt
      // 
      spinEditCameraTilt.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraTilt.Location = new System.Drawing.Point(75, 261);
      spinEditCameraTilt.Name = "spinEditCameraTilt";
      spinEditCameraTilt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraTilt.Size = new System.Drawing.Size(150, 20);
      spinEditCameraTilt.TabIndex = 29;
      spinEditCameraTilt.ValueChanged += new EventHandler(spinEditCameraTilt_ValueChanged);
      // 
      // spinEditCameraPan
      // 
      spinEditCameraPan.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraPan.Location = new System.Drawing.Point(75, 287);
      spinEditCameraPan.Name = "spinEditCameraPan";
      spinEditCameraPan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraPan.Size = new System.Drawing.Size(150, 20);
      spinEditCameraPan.TabIndex = 31;
      spinEditCameraPan.ValueChanged += new EventHandler(spinEditCameraPan_ValueChanged);
      // 
      // spinEditCameraRadius
      // 
      spinEditCameraRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraRadius.Location = new System.Drawing.Point(75, 313);
      spinEditCameraRadius.Name = "spinEditCameraRadius";
      spinEditCameraRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraRadius.Size = new System.Drawing.Size(150, 20);
      spinEditCameraRadius.TabIndex = 33;
      spinEditCameraRadius.ValueChanged += new EventHandler(spinEditCameraRadius_ValueChanged);
      // 
      // labelControlCameraTargetX
      // 
      labelControlCameraTargetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTargetX.Location = new System.Drawing.Point(9, 342);
      labelControlCameraTargetX.Name = "labelControlCameraTargetX";
      labelControlCameraTargetX.Size = new System.Drawing.Size(60, 15);
      labelControlCameraTargetX.TabIndex = 34;
      labelControlCameraTargetX.Text = "Target X:";
      // 
      // labelControlCameraTargetXValue
      // 
      labelControlCameraTargetXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTargetXValue.Location = new System.Drawing.Point(75, 339);
      labelControlCameraTargetXValue.Name = "labelControlCameraTargetXValue";
      labelControlCameraTargetXValue.Size = new System.Drawing.Size(60, 20);
      labelControlCameraTargetXValue.TabIndex = 35;
      labelControlCameraTargetXValue.Text = "0.0  (fixed)";
      // 
      // labelControlCameraTargetY
      // 
      labelControlCameraTargetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTargetY.Location = new System.Drawing.Point(9, 368);
      labelControlCameraTargetY.Name = "labelControlCameraTargetY";
      labelControlCameraTargetY.Size = new System.Drawing.Size(60, 15);
      labelControlCameraTargetY.TabIndex = 36;
      labelControlCameraTargetY.Text = "Target Y:";
      // 
      // labelControlCameraTargetYValue
      // 
      labelControlCameraTargetYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTargetYValue.Location = new System.Drawing.Point(75, 365);
      labelControlCameraTargetYValue.Name = "labelControlCameraTargetYValue";
      labelControlCameraTargetYValue.Size = new System.Drawing.Size(60, 20);
      labelControlCameraTargetYValue.TabIndex = 37;
      labelControlCameraTargetYValue.Text = "0.0  (fixed)";
      // 
      // labelControlCameraTargetZValue
      // 
      labelControlCameraTargetZValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTargetZValue.Location = new System.Drawing.Point(75, 391);
      labelControlCameraTargetZValue.Name = "labelControlCameraTargetZValue";
      labelControlCameraTargetZValue.Size = new System.Drawing.Size(60, 20);
      labelControlCameraTargetZValue.TabIndex = 39;
      labelControlCameraTargetZValue.Text = "0.0  (fixed)";
      // 
      // labelControlCameraTargetZ
      // 
      labelControlCameraTargetZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraTargetZ.Location = new System.Drawing.Point(9, 394);
      labelControlCameraTargetZ.Name = "labelControlCameraTargetZ";
      labelControlCameraTargetZ.Size = new System.Drawing.Size(60, 15);
      labelControlCameraTargetZ.TabIndex = 38;
      labelControlCameraTargetZ.Text = "Target Z:";
      // 
      // spinEditCameraFOV
      // 
      spinEditCameraFOV.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCameraFOV.Location = new System.Drawing.Point(75, 423);
      spinEditCameraFOV.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      spinEditCameraFOV.Name = "spinEditCameraFOV";
      spinEditCameraFOV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCameraFOV.Size = new System.Drawing.Size(60, 20);
      spinEditCameraFOV.TabIndex = 41;
      spinEditCameraFOV.ValueChanged += new EventHandler(spinEditCameraFOV_ValueChanged);
      // 
      // labelControlCameraFOV
      // 
      labelControlCameraFOV.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlCameraFOV.Location = new System.Drawing.Point(9, 425);
      labelControlCameraFOV.Name = "labelControlCameraFOV";
      labelControlCameraFOV.Size = new System.Drawing.Size(60, 15);
      labelControlCameraFOV.TabIndex = 40;
      labelControlCameraFOV.Text = "FOV:";
      // 
      // xUCCameraOrbit
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(spinEditCameraFOV);
      Controls.Add(labelControlCameraFOV);
      Controls.Add(labelControlCameraTargetX);
      Controls.Add(labelControlCameraTargetXValue);
      Controls.Add(labelControlCameraTargetY);
      Controls.Add(labelControlCameraTargetYValue);
      Controls.Add(labelControlCameraTargetZValue);
      Controls.Add(labelControlCameraTargetZ);
      Controls.Add(spinEditCameraRadius);
      Controls.Add(spinEditCameraPan);
      Controls.Add(spinEditCameraTilt);
      Controls.Add(labelControlCameraRadius);
      Controls.Add(labelControlCameraPan);
      Controls.Add(labelControlCameraTilt);
      Controls.Add(spinEditCameraZ);
      Controls.Add(spinEditCameraY);
      Controls.Add(spinEditCameraX);
      Controls.Add(labelControlCameraZ);
      Controls.Add(labelControlCameraY);
      Controls.Add(labelControlCameraX);
      Controls.Add(labelControlTitleCamera);
      Controls.Add(simpleButtonRecord);
      Controls.Add(simpleButtonAnimation);
      Controls.Add(spinEditAnimation);
      Controls.Add(labelControlAnimation);
      Controls.Add(simpleButtonRight);
      Controls.Add(simpleButtonLeft);
      Controls.Add(simpleButtonDollyOut);
      Controls.Add(simpleButtonDollyIn);
      Controls.Add(simpleButtonSE);
      Controls.Add(simpleButtonS);
      Controls.Add(simpleButtonSW);
      Controls.Add(simpleButtonE);
      Controls.Add(simpleButtonHome);
      Controls.Add(simpleButtonW);
      Controls.Add(simpleButtonNE);
      Controls.Add(simpleButtonN);
      Controls.Add(simpleButtonNW);
      Controls.Add(spinEditRepeat);
      Controls.Add(spinEditAngle);
      Controls.Add(labelControlRepeat);
      Controls.Add(labelControlAngle);
      Name = "xUCCameraOrbit";
      Size = new System.Drawing.Size(400, 469);
      ((System.ComponentModel.ISupportInitialize)(spinEditAngle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRepeat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditAnimation.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraTilt.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraPan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditCameraFOV.Properties)).EndInit();
      base.ResumeLayout(false);
    }

    /// <summary>
    /// Raised after each camera change made from this panel. Changing the animation speed or
    /// starting a recording does not raise it.
    /// </summary>
    public event SheetPropertyChangedHandler SheetPropertyChanged;

    /// <summary>
    /// Created with the panel but not wired until SheetInitialize. Its Interval changes with each
    /// dolly or rotate press.
    /// </summary>
    private Timer m_timerButtonRepeater = new Timer();
    /// <summary>
    /// Shared by SetTimerInterval and the Tick handler. It is written only in the MouseDown
    /// handlers.
    /// </summary>
    private ERepeaterButton m_eRepeaterButton;
    /// <summary>
    /// Assigned only in SheetInitialize.
    /// </summary>
    private xUCViewportControl m_cViewportControl;
    /// <summary>
    /// Assigned only in SheetInitialize, from the same viewport control. The camera handlers read
    /// it.
    /// </summary>
    private Camera m_cCamera;
    /// <summary>
    /// True while code, not the user, is writing editor values. The ValueChanged handlers that test
    /// it return early.
    /// </summary>
    private bool m_nDoBlockEvents;

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.LabelControl labelControlRepeat;
    private DevExpress.XtraEditors.LabelControl labelControlAngle;
    private DevExpress.XtraEditors.SpinEdit spinEditAngle;
    private DevExpress.XtraEditors.SpinEdit spinEditRepeat;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNW;
    private DevExpress.XtraEditors.SimpleButton simpleButtonN;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNE;
    private DevExpress.XtraEditors.SimpleButton simpleButtonW;
    private DevExpress.XtraEditors.SimpleButton simpleButtonHome;
    private DevExpress.XtraEditors.SimpleButton simpleButtonE;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSW;
    private DevExpress.XtraEditors.SimpleButton simpleButtonS;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSE;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDollyIn;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDollyOut;
    private DevExpress.XtraEditors.SimpleButton simpleButtonLeft;
    private DevExpress.XtraEditors.SimpleButton simpleButtonRight;
    private DevExpress.XtraEditors.SpinEdit spinEditAnimation;
    private DevExpress.XtraEditors.LabelControl labelControlAnimation;
    private DevExpress.XtraEditors.SimpleButton simpleButtonAnimation;
    private DevExpress.XtraEditors.SimpleButton simpleButtonRecord;
    private DevExpress.XtraEditors.LabelControl labelControlTitleCamera;
    private DevExpress.XtraEditors.LabelControl labelControlCameraZ;
    private DevExpress.XtraEditors.LabelControl labelControlCameraY;
    private DevExpress.XtraEditors.LabelControl labelControlCameraX;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraX;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraY;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraZ;
    private DevExpress.XtraEditors.LabelControl labelControlCameraRadius;
    private DevExpress.XtraEditors.LabelControl labelControlCameraPan;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTilt;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraTilt;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraPan;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraRadius;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTargetX;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTargetXValue;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTargetY;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTargetYValue;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTargetZValue;
    private DevExpress.XtraEditors.LabelControl labelControlCameraTargetZ;
    private DevExpress.XtraEditors.SpinEdit spinEditCameraFOV;
    private DevExpress.XtraEditors.LabelControl labelControlCameraFOV;
  }
}
