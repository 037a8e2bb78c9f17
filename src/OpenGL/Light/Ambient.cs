/*
 * Holds the scene's two fixed-function OpenGL lights and mirrors them into GL state. Ambient
 * drives the light model's global ambient colour, and Directional drives GL_LIGHT0 as a light at
 * infinity aimed by pitch and yaw angles. Property setters push each change to OpenGL at once.
 * Copy, Default and ResetProperties only change fields, so callers follow them with UpdateLight or
 * SetLightingModel to make GL match. Both classes save and load a binary block whose field order
 * in ReadBlock must mirror WriteBlock; a block whose size, name or version check fails is logged
 * and the object keeps its previous values.
 */
using System;
using System.Drawing;
using System.IO;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.OpenGL.Light
{
  internal class Ambient
  {
    #region Constants
    private const string FILE_BLOCK_NAME = "OpenGLSceneLightAmbient";
    /// <summary>
    /// Equals 0x01000000; it is written into each saved block and passed to the name/version check
    /// in ReadBlock.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 1u << 24;
    /// <summary>
    /// Evaluates to 80; WriteBlock declares this size in the block's start fields and ReadBlock
    /// checks against it, so it must stay in step with what is written between the start and end
    /// fields.
    /// </summary>
    private const int FILE_BLOCK_SIZE = 8 * 8 + 8 * 2;
    private const int FILE_BLOCK_PROPERTIES_LENGTH = 8 * 1;
    private const int FILE_BLOCK_PADDING = 8 * 1;
    private const int PROPERTIES_COUNT = 2;

    public static readonly System.Drawing.Color COLOR_DEFAULT = System.Drawing.Color.FromArgb(unchecked((int)0xff202020));

    private const bool ISACTIVE_DEFAULT = true;
    #endregion
    #region Variables
    /// <summary>
    /// When false, SetLightColor sends black instead of m_colorLightColor; the stored colour is
    /// kept, so switching the light back on restores it.
    /// </summary>
    private bool m_nIsActive;
    private System.Drawing.Color m_colorLightColor;
    #endregion
    #region Public
    #region Constructors
    public Ambient()
    {
      Default();
    }
    #endregion
    #region Properties
    public static string FileBlockName
    {
      get
      {
        return FILE_BLOCK_NAME;
      }
    }
    public static long FileBlockSize
    {
      get
      {
        return FILE_BLOCK_SIZE;
      }
    }
    public static uint FileBlockVersion
    {
      get
      {
        return FILE_BLOCK_VERSION;
      }
    }

    public bool IsActive
    {
      get
      {
        return m_nIsActive;
      }
      // Every assignment issues a GL call straight away, even when the value is unchanged, so an
      // OpenGL context must be current.
      set
      {
        m_nIsActive = value;
        SetLightColor();
      }
    }
    public System.Drawing.Color LightColor
    {
      get
      {
        return m_colorLightColor;
      }
      set
      {
        m_colorLightColor = value;
        SetLightColor();
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Copies fields only and issues no GL call; follow with UpdateLight to apply the copied state.
    /// </summary>
    public void Copy(Ambient cAmbient)
    {
      m_nIsActive = cAmbient.IsActive;
      m_colorLightColor = cAmbient.LightColor;
    }
    public void Default()
    {
      m_nIsActive = ISACTIVE_DEFAULT;
      m_colorLightColor = COLOR_DEFAULT;
    }
    /// <summary>
    /// Resets only the colour and leaves IsActive as it is; like Default, it does not touch GL
    /// state.
    /// </summary>
    public void ResetProperties()
    {
      m_colorLightColor = COLOR_DEFAULT;
    }
    /// <summary>
    /// Has the same effect as UpdateLight: both resend the current colour, or black if inactive, as
    /// the light model ambient.
    /// </summary>
    public void SetLightingModel()
    {
      SetLightColor();
    }
    public void UpdateLight()
    {
      SetLightColor();
    }
    #endregion
    #region File
    public void ReadBlock(BinaryReader binaryReader)
    {
      // On a size or name/version mismatch the method returns before reading any property, so the
      // fields keep their previous values and ValidateProperties is not run.
      if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }
      // The order must mirror WriteBlock: active flag, colour, then the padding bytes.
      m_nIsActive = Binary.ReadBool(binaryReader);
      m_colorLightColor = Binary.ReadColor(binaryReader);
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);
      // A bad end marker is only logged; the values already read stay in place.
      if (!Common.ReadDataBlockEndFields(binaryReader))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      ValidateProperties();
    }
    public bool WriteBlock(BinaryWriter binaryWriter)
    {
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
      Binary.WriteBool(binaryWriter, m_nIsActive);
      Binary.WriteColor(binaryWriter, m_colorLightColor);
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
      Common.WriteDataBlockEndFields(binaryWriter);
      return true;
    }
    #endregion
    #endregion
    #region Private
    /// <summary>
    /// Being inactive is expressed by sending black, which zeroes the global ambient term; GLColor
    /// turns the colour into the four-float RGBA array that glLightModelfv takes.
    /// </summary>
    private void SetLightColor()
    {
      float[] faLightColor;
      if (!m_nIsActive)
      {
        faLightColor = GLColor.ColorToOpenGLf4(System.Drawing.Color.Black);
      }
      else
      {
        faLightColor = GLColor.ColorToOpenGLf4(m_colorLightColor);
      }
      API.OpenGL32_glLightModelfv(API.OpenGL32_GL_LIGHT_MODEL_AMBIENT, faLightColor);
    }
    private void ValidateProperties()
    {
      //Empty.
    }
    #endregion
  }

  /// <summary>
  /// Controls GL_LIGHT0 only; the direction is kept as pitch and yaw in radians and turned into
  /// m_faLightPosition by SetLightVector.
  /// </summary>
  internal class Directional
  {
    #region Constants

    public static readonly System.Drawing.Color COLOR_AMBIENT_DEFAULT = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));
    public static readonly System.Drawing.Color COLOR_DIFFUSE_DEFAULT = System.Drawing.Color.FromArgb(unchecked((int)0xfffffff8));
    public static readonly System.Drawing.Color COLOR_SPECULAR_DEFAULT = System.Drawing.Color.FromArgb(unchecked((int)0xff000000));

    /// <summary>
    /// Degree bounds for callers; OrbitLight and ValidateProperties clamp with the radian constants
    /// below.
    /// </summary>
    public const int PITCH_MINIMUM_DEGREES = -90;
    public const int PITCH_MAXIMUM_DEGREES = 0;
    public const int PITCH_DEFAULT_DEGREES = -45;
    public const int YAW_MINIMUM_DEGREES = 0;
    public const int YAW_MAXIMUM_DEGREES = 359;
    public const int YAW_DEFAULT_DEGREES = 225;

    private const string FILE_BLOCK_NAME = "OpenGLSceneLightDirectional";
    private const uint FILE_BLOCK_VERSION = 1u << 24;
    /// <summary>
    /// Evaluates to 96 and must stay in step with what WriteBlock emits between its start and end
    /// fields.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 8 * 9 + 8 * 3;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 8 * 3;
    private const int FILE_BLOCK_PADDING = 8 * 1;
    private const int PROPERTIES_COUNT = 6;

    private const bool ISACTIVE_DEFAULT = true;

    private const double PITCH_MINIMUM_RADIANS = -(Math.PI / 2.0);
    private const double PITCH_MAXIMUM_RADIANS = 0;
    private const double PITCH_DEFAULT_RADIANS = -Math.PI / 4.0;
    private const double YAW_MINIMUM_RADIANS = 0;
    /// <summary>
    /// 359 degrees in radians (359 × π / 180 ≈ 6.2657), matching YAW_MAXIMUM_DEGREES.
    /// </summary>
    private const double YAW_MAXIMUM_RADIANS = 6.265732014659643;
    private const double YAW_DEFAULT_RADIANS = 5 * Math.PI / 4.0;

    #endregion
    #region Variables

    private bool m_nIsActive;
    private System.Drawing.Color m_colorLightAmbientColor;
    private System.Drawing.Color m_colorLightDiffuseColor;
    private System.Drawing.Color m_colorLightSpecularColor;
    private double m_dLightPitchRadians;
    private double m_dLightYawRadians;

    /// <summary>
    /// Drawn by RenderGizmo at the current direction vector; Copy and Default copy or reset it
    /// along with the light.
    /// </summary>
    private Gizmos.DirectionalLight m_cGizmo = new Gizmos.DirectionalLight();
    /// <summary>
    /// Homogeneous value sent as GL_POSITION. Its w stays 0, which OpenGL treats as a light at
    /// infinity shining from direction (x, y, z). Only SetLightVector rewrites it; Copy, Default
    /// and ReadBlock do not.
    /// </summary>
    private float[] m_faLightPosition = { 0, 0, 1, 0 };

    #endregion
    #region Public

    #region Constructors

    public Directional()
    {
      Default();
    }

    #endregion
    #region Properties

    public static string FileBlockName
    {
      get
      {
        return FILE_BLOCK_NAME;
      }
    }
    public static long FileBlockSize
    {
      get
      {
        return FILE_BLOCK_SIZE;
      }
    }
    public static uint FileBlockVersion
    {
      get
      {
        return FILE_BLOCK_VERSION;
      }
    }

    public bool IsActive
    {
      get
      {
        return m_nIsActive;
      }
      set
      {
        m_nIsActive = value;
        SetLightActive();
      }
    }
    public System.Drawing.Color LightAmbientColor
    {
      get
      {
        return m_colorLightAmbientColor;
      }
      set
      {
        m_colorLightAmbientColor = value;
        SetLightAmbientColor();
      }
    }
    public System.Drawing.Color LightDiffuseColor
    {
      get
      {
        return m_colorLightDiffuseColor;
      }
      set
      {
        m_colorLightDiffuseColor = value;
        SetLightDiffuseColor();
      }
    }
    public System.Drawing.Color LightSpecularColor
    {
      get
      {
        return m_colorLightSpecularColor;
      }
      set
      {
        m_colorLightSpecularColor = value;
        SetLightSpecularColor();
      }
    }
    public int LightPitchDegrees
    {
      get
      {
        // Rounds to the nearest whole degree, so a pitch of -45.4° set through LightPitchRadians
        // reads back as -45. None of the angle setters clamp; only OrbitLight and
        // ValidateProperties do.
        return (int)Math.Round(Mathx.RadiansToDegrees(m_dLightPitchRadians));
      }
      set
      {
        m_dLightPitchRadians = Mathx.DegreesToRadians((double)value);
        SetLightVector();
      }
    }
    public int LightYawDegrees
    {
      get
      {
        return (int)Math.Round(Mathx.RadiansToDegrees(m_dLightYawRadians));
      }
      set
      {
        m_dLightYawRadians = Mathx.DegreesToRadians((double)value);
        SetLightVector();
      }
    }
    public double LightPitchRadians
    {
      get
      {
        return m_dLightPitchRadians;
      }
      set
      {
        m_dLightPitchRadians = value;
        SetLightVector();
      }
    }
    public double LightYawRadians
    {
      get
      {
        return m_dLightYawRadians;
      }
      set
      {
        m_dLightYawRadians = value;
        SetLightVector();
      }
    }
    public Gizmos.DirectionalLight Gizmo
    {
      get
      {
        return m_cGizmo;
      }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Copies fields and the gizmo but not m_faLightPosition, and issues no GL call; RenderGizmo
    /// keeps the old direction until SetLightVector runs via UpdateLight or UpdateLightPosition.
    /// </summary>
    public void Copy(Directional cDirectional)
    {
      m_nIsActive = cDirectional.IsActive;
      m_colorLightAmbientColor = cDirectional.LightAmbientColor;
      m_colorLightDiffuseColor = cDirectional.LightDiffuseColor;
      m_colorLightSpecularColor = cDirectional.LightSpecularColor;
      m_dLightPitchRadians = cDirectional.LightPitchRadians;
      m_dLightYawRadians = cDirectional.LightYawRadians;
      m_cGizmo.Copy(cDirectional.Gizmo);
    }
    public void Default()
    {
      m_nIsActive = ISACTIVE_DEFAULT;
      m_colorLightAmbientColor = COLOR_AMBIENT_DEFAULT;
      m_colorLightDiffuseColor = COLOR_DIFFUSE_DEFAULT;
      m_colorLightSpecularColor = COLOR_SPECULAR_DEFAULT;
      m_dLightPitchRadians = PITCH_DEFAULT_RADIANS;
      m_dLightYawRadians = YAW_DEFAULT_RADIANS;
      m_cGizmo.Default();
    }
    /// <summary>
    /// Resets colours and angles but leaves IsActive and the gizmo alone, and sends nothing to GL.
    /// </summary>
    public void ResetProperties()
    {
      m_colorLightAmbientColor = COLOR_AMBIENT_DEFAULT;
      m_colorLightDiffuseColor = COLOR_DIFFUSE_DEFAULT;
      m_colorLightSpecularColor = COLOR_SPECULAR_DEFAULT;
      m_dLightPitchRadians = PITCH_DEFAULT_RADIANS;
      m_dLightYawRadians = YAW_DEFAULT_RADIANS;
    }
    /// <summary>
    /// Sets GL_LIGHT0 to fixed colours (black ambient, white diffuse, all-zero specular) instead of
    /// the stored ones, and enables it even when IsActive is false. UpdateLight then applies the
    /// stored state. The position sent is whatever m_faLightPosition last held.
    /// </summary>
    public void SetLightingModel()
    {
      float[] faLightAmbientColor = { 0, 0, 0, 1 };
      float[] faLightDiffuseColor = { 1, 1, 1, 1 };
      float[] faLightSpecularColor = new float[4];
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_POSITION, m_faLightPosition);
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_AMBIENT, faLightAmbientColor);
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_DIFFUSE, faLightDiffuseColor);
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_SPECULAR, faLightSpecularColor);
      API.OpenGL32_glEnable(API.OpenGL32_GL_LIGHT0);
    }

    public void ResetLightPosition()
    {
      m_dLightPitchRadians = PITCH_DEFAULT_RADIANS;
      m_dLightYawRadians = YAW_DEFAULT_RADIANS;
      SetLightVector();
    }
    public void SetLightPosition(int iPitchDegrees, int iYawDegrees)
    {
      m_dLightPitchRadians = Mathx.DegreesToRadians(iPitchDegrees);
      m_dLightYawRadians = Mathx.DegreesToRadians(iYawDegrees);
      SetLightVector();
    }

    /// <summary>
    /// Deltas are in radians. Pitch is clamped to [-π/2, 0]. Yaw wraps by a single turn, so it
    /// lands in [0, 2π) when the delta is less than a full turn. Example: yaw 0.1 with delta -0.3
    /// gives -0.2, which becomes 2π - 0.2 ≈ 6.083.
    /// </summary>
    public void OrbitLight(double dPitchRadians, double dYawRadians)
    {
      m_dLightPitchRadians += dPitchRadians;
      m_dLightPitchRadians = Numberx.Clamp(m_dLightPitchRadians, PITCH_MINIMUM_RADIANS, PITCH_MAXIMUM_RADIANS);
      m_dLightYawRadians += dYawRadians;
      if (m_dLightYawRadians < 0.0)
      {
        m_dLightYawRadians = (Math.PI * 2.0) + m_dLightYawRadians;
      }
      else if (m_dLightYawRadians >= (Math.PI * 2.0))
      {
        m_dLightYawRadians -= (Math.PI * 2.0);
      }
      SetLightVector();
    }

    public void RenderGizmo()
    {
      m_cGizmo.Render(m_faLightPosition[0], m_faLightPosition[1], m_faLightPosition[2]);
    }

    /// <summary>
    /// Pushes every stored property to GL_LIGHT0; this is needed after Copy, Default,
    /// ResetProperties or ReadBlock, which only change fields.
    /// </summary>
    public void UpdateLight()
    {
      SetLightActive();
      SetLightAmbientColor();
      SetLightDiffuseColor();
      SetLightSpecularColor();
      SetLightVector();
    }
    /// <summary>
    /// Resends only the direction. OpenGL transforms GL_POSITION by the modelview matrix current at
    /// the call, so calling this under a different matrix changes where the light points in the
    /// scene.
    /// </summary>
    public void UpdateLightPosition()
    {
      SetLightVector();
    }
    #endregion
    #region File
    public void ReadBlock(BinaryReader binaryReader)
    {
      if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }
      // The order must mirror WriteBlock: flag, ambient, diffuse and specular colours, pitch, yaw,
      // then padding.
      m_nIsActive = Binary.ReadBool(binaryReader);
      m_colorLightAmbientColor = Binary.ReadColor(binaryReader);
      m_colorLightDiffuseColor = Binary.ReadColor(binaryReader);
      m_colorLightSpecularColor = Binary.ReadColor(binaryReader);
      // Angles are stored as 32-bit floats, so a save and reload loses double precision.
      m_dLightPitchRadians = binaryReader.ReadSingle();
      m_dLightYawRadians = binaryReader.ReadSingle();
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);
      if (!Common.ReadDataBlockEndFields(binaryReader))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      // Clamps the loaded angles; a saved yaw between 359° and 360°, which OrbitLight can produce,
      // comes back as 359°.
      ValidateProperties();
    }
    public bool WriteBlock(BinaryWriter binaryWriter)
    {
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
      Binary.WriteBool(binaryWriter, m_nIsActive);
      Binary.WriteColor(binaryWriter, m_colorLightAmbientColor);
      Binary.WriteColor(binaryWriter, m_colorLightDiffuseColor);
      Binary.WriteColor(binaryWriter, m_colorLightSpecularColor);
      binaryWriter.Write((float)m_dLightPitchRadians);
      binaryWriter.Write((float)m_dLightYawRadians);
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
      Common.WriteDataBlockEndFields(binaryWriter);
      return true;
    }
    #endregion
    #endregion
    #region Private

    /// <summary>
    /// GL_LIGHT0 is switched on or off outright, unlike Ambient, which sends black.
    /// </summary>
    private void SetLightActive()
    {
      if (!m_nIsActive)
      {
        API.OpenGL32_glDisable(API.OpenGL32_GL_LIGHT0);
        return;
      }
      API.OpenGL32_glEnable(API.OpenGL32_GL_LIGHT0);
    }
    private void SetLightAmbientColor()
    {
      float[] faLightAmbient = GLColor.ColorToOpenGLf4(m_colorLightAmbientColor);
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_AMBIENT, faLightAmbient);
    }
    private void SetLightDiffuseColor()
    {
      float[] faLightDiffuse = GLColor.ColorToOpenGLf4(m_colorLightDiffuseColor);
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_DIFFUSE, faLightDiffuse);
    }
    private void SetLightSpecularColor()
    {
      float[] faLightSpecular = GLColor.ColorToOpenGLf4(m_colorLightSpecularColor);
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_SPECULAR, faLightSpecular);
    }
    /// <summary>
    /// Converts pitch and yaw into a direction. With the defaults, pitch -π/4 and yaw 5π/4, both
    /// dPhi and dTheta are 3π/4, giving (0.5, 0.7071, 0.5, 0). Pitch -π/2 gives dPhi = π and the
    /// vector (0, 1, 0); pitch 0 gives y = 0, a horizontal light. Within the clamped pitch range y
    /// is never negative.
    /// </summary>
    private void SetLightVector()
    {
      double dPhi = (Math.PI / 2.0) - m_dLightPitchRadians;
      double dTheta = m_dLightYawRadians - (Math.PI / 2.0);
      m_faLightPosition[0] = -(float)(Math.Cos(dTheta) * Math.Sin(dPhi));
      m_faLightPosition[1] = -(float)Math.Cos(dPhi);
      m_faLightPosition[2] = (float)(Math.Sin(dTheta) * Math.Sin(dPhi));
      m_faLightPosition[3] = 0f;
      VectorMath.Normalize(ref m_faLightPosition);
      // Sent on every angle change so the GL direction tracks the stored angles; see
      // UpdateLightPosition for the modelview dependence.
      API.OpenGL32_glLightfv(API.OpenGL32_GL_LIGHT0, API.OpenGL32_GL_POSITION, m_faLightPosition);
    }
    private void ValidateProperties()
    {
      m_dLightPitchRadians = Numberx.Clamp(m_dLightPitchRadians, PITCH_MINIMUM_RADIANS, PITCH_MAXIMUM_RADIANS);
      m_dLightYawRadians = Numberx.Clamp(m_dLightYawRadians, YAW_MINIMUM_RADIANS, YAW_MAXIMUM_RADIANS);
    }
    #endregion
  }
}
