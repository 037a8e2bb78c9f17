/*
 * Holds two sets of edge-blend settings, one horizontal and one vertical, and passes them to a
 * Tileable worker to run on a datamap. Each set is a width, a blend style and a pair of side
 * flags. The settings are saved in two forms, a comma-separated properties string and a fixed-size
 * binary file block, and the two writers and readers must keep the same field order. After the
 * settings are parsed, read from a block or set in bulk, ValidateProperties clamps them. Edit runs
 * ValidateProperties before it shows the dialog, and both Execute overloads time the worker call
 * with the inherited stopwatch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

using static QUAMERA.HMES.FileFormats.Hmes.TSworld;

namespace QUAMERA.HMES.Devices.Modifiers;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;

internal class TileableDevice : BModifierDevice, IModifierDevice
{
 /// <summary>
 /// One worker per device instance, shared by both Execute overloads.
 /// </summary>
 private Tileable m_cModifierTileable = new();

 #region Tileable device values...

 /// <summary>
 /// Clamped by ValidateProperties to 0..Width/2 when a datamap is present, else to 0..1000000.
 /// </summary>
 private int m_iHBlendWidth;
 private Tileable.EBlendStyle m_eHBlendStyle;
 private bool m_nHDoBlendLeft;
 private bool m_nHDoBlendRight;

 /// <summary>
 /// Vertical counterpart of the width above, clamped against the datamap's Length instead of its
 /// Width.
 /// </summary>
 private int m_iVBlendWidth;
 private Tileable.EBlendStyle m_eVBlendStyle;
 private bool m_nVDoBlendTop;
 private bool m_nVDoBlendBottom;

 #endregion

 #region Block field definitions...

 private const string FILE_BLOCK_NAME = "DevicesModifiersTileableDevice";
 private const uint FILE_BLOCK_VERSION = 0x01000000;
 /// <summary>
 /// The constructor copies this into m_lFileBlockSizeInBytes, and both start-field calls receive
 /// it. ReadBlock skips the block when the start-field reader rejects it, so this must stay in step
 /// with what WriteBlock emits.
 /// </summary>
 private const long FILE_BLOCK_SIZE = 160;
 /// <summary>
 /// Used both as the fixed binary width of the name and comment strings and as the cut length for
 /// those fields in ParsePropertiesString.
 /// </summary>
 private const long FILE_BLOCK_PROPERTIES_LENGTH = 32;
 /// <summary>
 /// Zero, so no padding bytes are written or read.
 /// </summary>
 private const int FILE_BLOCK_PADDING = 0;

 /// <summary>
 /// Counts the eight blend fields only; the parser adds five header fields (identifier, group,
 /// title, name, comment) and expects 13 in all.
 /// </summary>
 private const int PROPERTIES_COUNT = 8;
 /// <summary>
 /// Side codes shared by the horizontal and vertical axes: 0 is left or top, 1 is right or bottom,
 /// 2 is both. The getters return -1 when neither flag is set.
 /// </summary>
 private const int SIDE_LEFTTOP = 0;
 private const int SIDE_RIGHTBOTTOM = 1;
 private const int SIDE_BOTH = 2;

 #endregion

 #region Construction...

 /// <summary>
 /// Default runs last, so the blend fields start from their defaults after the identity fields are
 /// set.
 /// </summary>
 public TileableDevice()
  : base()
 {
  m_eDeviceType         = DeviceManager.EDeviceType.ModifierTileable;
  m_eDeviceIdentifier   = EBlockIdentifier.DeviceModifierTileable;
  m_eDeviceGroup        = EDeviceGroup.Modifier;
  m_zDeviceTitle        = Resources.zDevices_Modifiers_TileableDevice_Title;
  m_zDeviceName         = Resources.zDevices_Modifiers_TileableDevice_Name;
  m_zDeviceComment      = Resources.zDevices_Modifiers_TileableDevice_Title;

  m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

  m_nDoesSupportTerrainStackMask = true;

  this.m_lMemoryUsed      = 1;

  this.Default();
 }

 #endregion

 #region Class defination properties for file IO...

 public static string FileBlockName
 {
  get
  {
   return FILE_BLOCK_NAME;
  }
 }

 public static uint FileBlockVersion
 {
  get
  {
   return FILE_BLOCK_VERSION;
  }
 }

 public static long FileBlockSize
 {
  get
  {
   return FILE_BLOCK_SIZE;
  }
 }

 #endregion

 #region BTileable specific properties

 public int HBlendWidth
 {
  get
  {
   return m_iHBlendWidth;
  }
  set
  {
   m_iHBlendWidth = value;
  }
 }

 public Tileable.EBlendStyle HBlendStyle
 {
  get
  {
   return m_eHBlendStyle;
  }
  set
  {
   m_eHBlendStyle = value;
  }
 }

 public bool HBlendLeft
 {
  get
  {
   return m_nHDoBlendLeft;
  }
  set
  {
   m_nHDoBlendLeft = value;
  }
 }

 public bool HBlendRight
 {
  get
  {
   return m_nHDoBlendRight;
  }
  set
  {
   m_nHDoBlendRight = value;
  }
 }

 /// <summary>
 /// Packs the two horizontal flags into one code and checks both first, so left+right gives 2
 /// rather than 0. Any setter value other than 0, 1 or 2, such as -1, clears both flags. Example:
 /// setting 1 makes left false and right true, and the getter then returns 1.
 /// </summary>
 public int HBlendSide
 {
  get
  {
   if (this.m_nHDoBlendLeft && this.m_nHDoBlendRight)
   {
    return TileableDevice.SIDE_BOTH;
   }

   if (this.m_nHDoBlendLeft)
   {
    return TileableDevice.SIDE_LEFTTOP;
   }

   if (this.m_nHDoBlendRight)
   {
    return TileableDevice.SIDE_RIGHTBOTTOM;
   }

   return -1;
  }
  set
  {
   if (value == TileableDevice.SIDE_LEFTTOP || value == TileableDevice.SIDE_BOTH)
   {
    this.m_nHDoBlendLeft = true;
   }
   else
   {
    this.m_nHDoBlendLeft = false;
   }

   if (value == TileableDevice.SIDE_RIGHTBOTTOM || value == TileableDevice.SIDE_BOTH)
   {
    this.m_nHDoBlendRight = true;
   }
   else
   {
    this.m_nHDoBlendRight = false;
   }
  }
 }

 public int VBlendWidth
 {
  get
  {
   return m_iVBlendWidth;
  }
  set
  {
   m_iVBlendWidth = value;
  }
 }

 public Tileable.EBlendStyle VBlendStyle
 {
  get
  {
   return m_eVBlendStyle;
  }
  set
  {
   m_eVBlendStyle = value;
  }
 }

 public bool VBlendTop
 {
  get
  {
   return m_nVDoBlendTop;
  }
  set
  {
   m_nVDoBlendTop = value;
  }
 }

 public bool VBlendBottom
 {
  get
  {
   return m_nVDoBlendBottom;
  }
  set
  {
   m_nVDoBlendBottom = value;
  }
 }

 /// <summary>
 /// Same mapping as HBlendSide, applied to the top and bottom flags.
 /// </summary>
 public int VBlendSide
 {
  get
  {
   if (this.m_nVDoBlendTop && this.m_nVDoBlendBottom)
   {
    return TileableDevice.SIDE_BOTH;
   }

   if (this.m_nVDoBlendTop)
   {
    return TileableDevice.SIDE_LEFTTOP;
   }

   if (this.m_nVDoBlendBottom)
   {
    return TileableDevice.SIDE_RIGHTBOTTOM;
   }

   return -1;
  }
  set
  {
   if (value == TileableDevice.SIDE_LEFTTOP || value == TileableDevice.SIDE_BOTH)
   {
    this.m_nVDoBlendTop = true;
   }
   else
   {
    this.m_nVDoBlendTop = false;
   }

   if (value == TileableDevice.SIDE_RIGHTBOTTOM || value == TileableDevice.SIDE_BOTH)
   {
    this.m_nVDoBlendBottom = true;
   }
   else
   {
    this.m_nVDoBlendBottom = false;
   }
  }
 }

 /// <summary>
 /// Integer half of the datamap width, the same cap ValidateProperties applies; for example, a
 /// width of 1025 gives 512.
 /// </summary>
 public int MaximumWidth
 {
  get
  {
   return this.m_cDatamap.Width / 2;
  }
 }

 public int MaximumLength
 {
  get
  {
   return this.m_cDatamap.Length / 2;
  }
 }

 #endregion

 #region Protected utility methods

 /// <summary>
 /// Field order here must match the order ParsePropertiesString reads.
 /// </summary>
 protected override string CreatePropertiesString()
 {
  try
  {
   // Produces 13 comma-separated fields in the order the parser reads them, with no trailing comma
   // after the last.
   StringBuilder cBuilder = new StringBuilder();
   _ = cBuilder.Append(((int)this.m_eDeviceIdentifier).ToString() + ',');
  _ = cBuilder.Append(((int)this.m_eDeviceGroup).ToString() + ',');
  _ = cBuilder.Append(this.m_zDeviceTitle + ',');
  // Commas in the name and comment become semicolons so that Split in the parser still finds 13
  // fields. A null name yields an empty field.
  _ = cBuilder.Append(this.m_zDeviceName?.Replace(',', ';') + ',');
  _ = cBuilder.Append(this.m_zDeviceComment?.Replace(',', ';') + ',');
  _ = cBuilder.Append(Convert.ToString(this.HBlendWidth) + ',');
  _ = cBuilder.Append(((int)this.HBlendStyle).ToString() + ',');
  // Convert.ToString writes a bool as "True" or "False", which bool.TryParse accepts on the way
  // back.
  _ = cBuilder.Append(Convert.ToString(this.HBlendLeft) + ',');
  _ = cBuilder.Append(Convert.ToString(this.HBlendRight) + ',');
  _ = cBuilder.Append(Convert.ToString(this.VBlendWidth) + ',');
  _ = cBuilder.Append(((int)this.VBlendStyle).ToString() + ',');
  _ = cBuilder.Append(Convert.ToString(this.VBlendTop) + ',');
   _ = cBuilder.Append(Convert.ToString(this.VBlendBottom));
   return cBuilder.ToString();
  }
  catch
  {
   // Any exception while building gives an empty string rather than a partial one.
   return string.Empty;
  }
 }

 /// <summary>
 /// Reads fields strictly in sequence through iIndex. Any field that fails to parse throws a
 /// FormatException, which the catch below turns into Default() and a false result.
 /// </summary>
 protected override bool ParsePropertiesString(string zProperties)
 {
  try
  {
   int iIndex = 0;

   string[] aFields = zProperties.Split(',');

   // Exactly 13 fields are needed: 5 header fields plus PROPERTIES_COUNT.
   if (aFields.Length != PROPERTIES_COUNT + 5)
   {
    throw new FormatException();
   }

   // The identifier, group and title must match this device's own values, so a string written by
   // another device type is rejected.
   if (Enumx.ParseIntString(aFields[iIndex++], out EBlockIdentifier eDeviceID))
   {
    if (eDeviceID != this.m_eDeviceIdentifier)
    {
     throw new FormatException();
    }
   }
   else
   {
    throw new FormatException();
   }

   if (Enumx.ParseIntString(aFields[iIndex++], out EDeviceGroup eDeviceGroup))
   {
    if (eDeviceGroup != this.m_eDeviceGroup)
    {
     throw new FormatException();
    }
   }
   else
   {
    throw new FormatException();
   }

   if (!string.Equals(aFields[iIndex++], this.m_zDeviceTitle))
   {
    throw new FormatException();
   }

   // Name and comment are cut to 32 characters, matching the fixed binary string width.
   this.m_zDeviceName = Stringx.Left(aFields[iIndex++], (int)FILE_BLOCK_PROPERTIES_LENGTH);
   this.m_zDeviceComment = Stringx.Left(aFields[iIndex++], (int)FILE_BLOCK_PROPERTIES_LENGTH);

   if (int.TryParse(aFields[iIndex++], out int iValue))
   {
    this.m_iHBlendWidth = iValue;
   }
   else
   {
    throw new FormatException();
   }

   if (Enumx.ParseIntString(aFields[iIndex++], out Tileable.EBlendStyle eValue))
   {
    this.m_eHBlendStyle = eValue;
   }
   else
   {
    throw new FormatException();
   }

   if (bool.TryParse(aFields[iIndex++], out bool nValue))
   {
    this.m_nHDoBlendLeft = nValue;
   }
   else
   {
    throw new FormatException();
   }

   if (bool.TryParse(aFields[iIndex++], out nValue))
   {
    this.m_nHDoBlendRight = nValue;
   }
   else
   {
    throw new FormatException();
   }

   if (int.TryParse(aFields[iIndex++], out iValue))
   {
    this.m_iVBlendWidth = iValue;
   }
   else
   {
    throw new FormatException();
   }

   if (Enumx.ParseIntString(aFields[iIndex++], out eValue))
   {
    this.m_eVBlendStyle = eValue;
   }
   else
   {
    throw new FormatException();
   }

   if (bool.TryParse(aFields[iIndex++], out nValue))
   {
    this.m_nVDoBlendTop = nValue;
   }
   else
   {
    throw new FormatException();
   }

   if (bool.TryParse(aFields[iIndex++], out nValue))
   {
    this.m_nVDoBlendBottom = nValue;
   }
   else
   {
    throw new FormatException();
   }

   // Clamps the parsed widths and styles before success is reported.
   this.ValidateProperties();

   return true;
  }
  catch
  {
   // This also catches a null zProperties, since Split on null throws.
   this.Default();
   return false;
  }
 }

 protected override void ValidateProperties()
 {
  // With no datamap there is no size to measure against, so 1000000 serves as the upper limit.
  if (Datamap.IsNullOrEmpty(this.m_cDatamap))
  {
   if (this.m_iHBlendWidth < 0)
   {
    this.m_iHBlendWidth = 0;
   }
   if (this.m_iHBlendWidth > 1000000)
   {
    this.m_iHBlendWidth = 1000000;
   }
  }
  else
  {
   if (this.m_iHBlendWidth < 0)
   {
    this.m_iHBlendWidth = 0;
   }
   // Example: a Width of 513 and an HBlendWidth of 300 give 513/2 = 256.
   if (this.m_iHBlendWidth > this.m_cDatamap.Width / 2)
   {
    this.m_iHBlendWidth = this.m_cDatamap.Width / 2;
   }
  }

  // Relies on the enum's numeric order, so out-of-range integers from a file or string are pulled
  // back to Linear or Curved.
  if (this.m_eHBlendStyle < Tileable.EBlendStyle.Linear)
  {
   this.m_eHBlendStyle = Tileable.EBlendStyle.Linear;
  }
  if (this.m_eHBlendStyle > Tileable.EBlendStyle.Curved)
  {
   this.m_eHBlendStyle = Tileable.EBlendStyle.Curved;
  }

  if (Datamap.IsNullOrEmpty(this.m_cDatamap))
  {
   if (this.m_iVBlendWidth < 0)
   {
    this.m_iVBlendWidth = 0;
   }
   if (this.m_iVBlendWidth > 1000000)
   {
    this.m_iVBlendWidth = 1000000;
   }
  }
  else
  {
   if (this.m_iVBlendWidth < 0)
   {
    this.m_iVBlendWidth = 0;
   }
   // The vertical width is capped by the datamap's Length, not its Width.
   if (this.m_iVBlendWidth > this.m_cDatamap.Length / 2)
   {
    this.m_iVBlendWidth = this.m_cDatamap.Length / 2;
   }
  }

  if (this.m_eVBlendStyle < Tileable.EBlendStyle.Linear)
  {
   this.m_eVBlendStyle = Tileable.EBlendStyle.Linear;
  }
  if (this.m_eVBlendStyle > Tileable.EBlendStyle.Curved)
  {
   this.m_eVBlendStyle = Tileable.EBlendStyle.Curved;
  }
 }

 #endregion

 #region Methods that create the dialog and perform the work of the device

 /// <summary>
 /// Zero widths, Linear style and all four sides enabled. Name and comment are left as they are.
 /// </summary>
 public override void Default()
 {
  m_swStopwatch.Reset();

  this.m_iHBlendWidth = 0;
  this.m_eHBlendStyle = Tileable.EBlendStyle.Linear;
  this.m_nHDoBlendLeft = true;
  this.m_nHDoBlendRight = true;

  this.m_iVBlendWidth = 0;
  this.m_eVBlendStyle = Tileable.EBlendStyle.Linear;
  this.m_nVDoBlendTop = true;
  this.m_nVDoBlendBottom = true;
 }

 public override bool Edit(xUCViewportControl cViewportControl)
 {
  // Validation runs before the skip check, so the settings are clamped even when no dialog is
  // shown.
  this.ValidateProperties();
  if (this.m_nDoSkipEdit)
  {
   return true;
  }

  using (xformModifierTileable cDialog = new xformModifierTileable())
  {
   cDialog.dlgTileableDevice = this;
   cDialog.dlgEditorViewportControl = cViewportControl;

   // Returns true only when the dialog closes with OK; any other result gives false.
   if (cDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
   {
    return true;
   }
   return false;
  }
 }

 public override bool Execute(BackgroundWorker cBackgroundWorker)
 {
  // Reset then Start, so the stopwatch measures only this worker call and not earlier runs.
  this.m_swStopwatch.Reset();
  this.m_swStopwatch.Start();

  // Uses the device's own datamap with the current settings and returns the worker's result
  // unchanged.
  bool bResult = this.m_cModifierTileable.Execute(this.m_cDatamap,
                                                  this.m_iHBlendWidth, this.m_eHBlendStyle, this.m_nHDoBlendLeft, this.m_nHDoBlendRight,
                                                  this.m_iVBlendWidth, this.m_eVBlendStyle, this.m_nVDoBlendTop, this.m_nVDoBlendBottom,
                                                  cBackgroundWorker);

  this.m_swStopwatch.Stop();

  return bResult;
 }

 public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
 {
  this.m_swStopwatch.Reset();
  this.m_swStopwatch.Start();

  // Runs the same settings on the datamap the caller passes in instead of m_cDatamap.
  bool bResult = this.m_cModifierTileable.Execute(cDatamap,
                                                  this.m_iHBlendWidth, this.m_eHBlendStyle, this.m_nHDoBlendLeft, this.m_nHDoBlendRight,
                                                  this.m_iVBlendWidth, this.m_eVBlendStyle, this.m_nVDoBlendTop, this.m_nVDoBlendBottom,
                                                  cBackgroundWorker);

  this.m_swStopwatch.Stop();

  return bResult;
 }

 #endregion

 #region File IO methods that read and write the *.HMES file devices and its properties...

 public override void ReadBlock(BinaryReader binaryReader)
 {
  // On a rejected size, or on a rejected name or version below, the block is skipped and a debug
  // event is logged. The current settings are kept.
  if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
  {
   DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
   return;
  }
  if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
  {
   DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
   return;
  }

  // The read order must mirror WriteBlock field for field. Styles arrive as raw integers cast to
  // the enum, and any value is accepted until ValidateProperties clamps it.
  this.m_zDeviceName = Binary.ReadString(binaryReader, (int)FILE_BLOCK_PROPERTIES_LENGTH);
   this.m_zDeviceComment = Binary.ReadString(binaryReader, (int)FILE_BLOCK_PROPERTIES_LENGTH);
   this.m_iHBlendWidth = binaryReader.ReadInt32();
   this.m_eHBlendStyle = (Tileable.EBlendStyle)binaryReader.ReadInt32();
   this.m_nHDoBlendLeft = Binary.ReadBool(binaryReader);
   this.m_nHDoBlendRight = Binary.ReadBool(binaryReader);
   this.m_iVBlendWidth = binaryReader.ReadInt32();
   this.m_eVBlendStyle = (Tileable.EBlendStyle)binaryReader.ReadInt32();
   this.m_nVDoBlendTop = Binary.ReadBool(binaryReader);
   this.m_nVDoBlendBottom = Binary.ReadBool(binaryReader);
   binaryReader.ReadBytes(TileableDevice.FILE_BLOCK_PADDING);
  // A bad end marker is only logged; the values already read are kept and still validated.
  if (!Common.ReadDataBlockEndFields(binaryReader))
  {
   DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
  }

  // Clamps what was read, including widths larger than half the current datamap.
  this.ValidateProperties();
 }

 public override void WriteBlock(BinaryWriter binaryWriter)
 {
  // Writes the same fields in the same order ReadBlock reads them.
  Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
  Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
  Binary.WriteString(binaryWriter, this.m_zDeviceName, (int)FILE_BLOCK_PROPERTIES_LENGTH);
   Binary.WriteString(binaryWriter, this.m_zDeviceComment, (int)FILE_BLOCK_PROPERTIES_LENGTH);
   binaryWriter.Write(this.m_iHBlendWidth);
   binaryWriter.Write((int)this.m_eHBlendStyle);
   Binary.WriteBool(binaryWriter, this.m_nHDoBlendLeft);
   Binary.WriteBool(binaryWriter, this.m_nHDoBlendRight);
   binaryWriter.Write(this.m_iVBlendWidth);
   binaryWriter.Write((int)this.m_eVBlendStyle);
   Binary.WriteBool(binaryWriter, this.m_nVDoBlendTop);
   Binary.WriteBool(binaryWriter, this.m_nVDoBlendBottom);
   Binary.WritePadding(binaryWriter, TileableDevice.FILE_BLOCK_PADDING);
  Common.WriteDataBlockEndFields(binaryWriter);
 }

 public void Copy(TileableDevice cSource)
 {
  // Takes the source's Colorset, Datamap and eight blend settings, but not its name or comment,
  // and does not validate them.
  this.m_cColorset = cSource.Colorset;
  this.m_cDatamap = cSource.Datamap;

  this.m_iHBlendWidth = cSource.HBlendWidth;
  this.m_eHBlendStyle = cSource.HBlendStyle;
  this.m_nHDoBlendLeft = cSource.HBlendLeft;
  this.m_nHDoBlendRight = cSource.HBlendRight;

  this.m_iVBlendWidth = cSource.VBlendWidth;
  this.m_eVBlendStyle = cSource.VBlendStyle;
  this.m_nVDoBlendTop = cSource.VBlendTop;
  this.m_nVDoBlendBottom = cSource.VBlendBottom;
 }

 public void SetProperties(int iHBlendWidth, Tileable.EBlendStyle eHBlendStyle, bool nHBlendLeft, bool nHBlendRight,
                           int iVBlendWidth, Tileable.EBlendStyle eVBlendStyle, bool nVBlendTop, bool nVBlendBottom)
 {
  this.m_iHBlendWidth = iHBlendWidth;
  this.m_eHBlendStyle = eHBlendStyle;
  this.m_nHDoBlendLeft = nHBlendLeft;
  this.m_nHDoBlendRight = nHBlendRight;

  this.m_iVBlendWidth = iVBlendWidth;
  this.m_eVBlendStyle = eVBlendStyle;
  this.m_nVDoBlendTop = nVBlendTop;
  this.m_nVDoBlendBottom = nVBlendBottom;
  // All eight values are assigned before clamping, so the widths are checked against the datamap
  // as it is at this moment.
  this.ValidateProperties();
 }
 #endregion
}
