/*
 * Wraps the Rotate180 helper as an editor device. The constructor fixes the device's type,
 * identifier, group, title, name and comment. Both Execute overloads pass a Datamap to the helper
 * and time the run with the inherited stopwatch. ReadBlock and WriteBlock store the device as a
 * binary block made of start fields, name and version fields, name, comment, padding and end
 * fields, and the two methods must keep that order. CreatePropertiesString and
 * ParsePropertiesString round-trip a five-part comma-separated text. Parsing checks the identity
 * parts against this device and takes over only the name and comment.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;


namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Has no settings of its own: Edit opens no dialog, and the only state that is persisted or
  /// parsed is the device name and comment.
  /// </summary>
  internal class Rotate180Device : BModifierDevice
    {
    /// <summary>
    /// WriteBlock writes this name, and ReadBlock requires it unchanged; if it is altered, blocks
    /// stored under the previous name fail the check and are skipped.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesModifiersRotate180Device";
    /// <summary>
    /// Checked on read together with the name; a block carrying any other value is logged and
    /// skipped without reading its fields.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 16777216u;
    /// <summary>
    /// Expected block size, handed to both the start-field writer and reader; ReadBlock returns
    /// early if the stored size differs. The constructor also copies it into
    /// m_lFileBlockSizeInBytes.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 128;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
    /// <summary>
    /// Zero padding: ReadBytes(0) consumes nothing and WritePadding writes nothing, but read and
    /// write must use the same count or the end fields fall out of step.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 0;
    private const int PROPERTIES_COUNT = 0;

    //----------------------------------------------------------------------
    // Hilfsobjekte
    //
    private Rotate180                     m_cRotate180                    = new Rotate180();

    //---------------------------------------------------------------------- 
    // Konstruktoren
    //----------------------------------------------------------------------

    public Rotate180Device () : base ()
      {
      //--- Membervariablen mit Defaultwerten initialisieren ------------
      m_eDeviceType                 = EDeviceType.ModifierRotate180;
      // The identifier and group set here are what CreatePropertiesString writes and what
      // ParsePropertiesString demands back.
      m_eDeviceIdentifier           = EBlockIdentifier.DeviceModifierRotate180;
      m_eDeviceGroup                = EDeviceGroup.Modifier;
      // The title has to stay identical between writing and parsing the properties text, because
      // parsing compares it verbatim.
      m_zDeviceTitle                = Resources.zDevices_Modifiers_Rotate180Device_Title;
      m_zDeviceName                 = Resources.zDevices_Modifiers_Rotate180Device_Name;
      // The default comment reuses the title resource rather than a separate comment text.
      m_zDeviceComment              = Resources.zDevices_Modifiers_Rotate180Device_Title;
      m_lFileBlockSizeInBytes       = FILE_BLOCK_SIZE;
      // Of the three rotation devices, only this one sets the terrain-stack mask flag; the
      // clockwise and counterclockwise devices leave it to the base constructor.
      m_nDoesSupportTerrainStackMask= true;
      m_lMemoryUsed                 = 1;
      //--- Devicestatus zuruecksetzen ----------------------------------
      Default ();
      }

    //---------------------------------------------------------------------- 
    // Eigenschaften
    //----------------------------------------------------------------------

    #region Eigenschaften

    public static string FileBlockName
      { get { return (FILE_BLOCK_NAME); } }

    public static long FileBlockSize
      { get { return (FILE_BLOCK_SIZE); } }

    public static uint FileBlockVersion
      { get { return (FILE_BLOCK_VERSION); } }

    #endregion

    #region BModifierDevice

    /// <summary>
    /// Resets only the stopwatch. Name, comment and the helper stay untouched, which also holds
    /// when ParsePropertiesString calls this after a rejected string.
    /// </summary>
    public override void Default ()
      {
      m_swStopwatch.Reset ();
      }

    public override Boolean Edit (xUCViewportControl cViewportControl)
      {
      // With editing suppressed, success is reported at once and no message box appears.
      if (m_nDoSkipEdit)
        return (true);

      // A device on the terrain stack cannot be edited: the user gets an information box and the
      // caller gets false.
      if (m_nIsOnTerrainStack)
        {
        MessageBoxx.Information (Resources.zDevices_IsOnTerrainStack_NoEdit);
        return (false);
        }

      // There is nothing to edit otherwise, so the method succeeds without showing anything.
      return (true);
      }

    #endregion

    #region IModifierDevice

    /// <summary>
    /// Rotates the device's own m_cDatamap. Unlike the clockwise and counterclockwise devices,
    /// there is no terrain-stack aspect check, so any shape is passed to the helper.
    /// </summary>
    public override Boolean Execute (BackgroundWorker cBackgroundWorker)
      {
      // Reset before Start so the elapsed time covers only this run and not a sum of earlier ones.
      m_swStopwatch.Reset ();
      m_swStopwatch.Start ();

      // The helper's result is returned unchanged after the stopwatch stops.
      Boolean             nResult = m_cRotate180.Execute (m_cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop ();

      return (nResult);
      }

    /// <summary>
    /// Same timing and delegation as the other overload, but on the caller's Datamap instead of
    /// m_cDatamap.
    /// </summary>
    public override Boolean Execute (Datamap cDatamap, BackgroundWorker cBackgroundWorker)
      {
      m_swStopwatch.Reset ();
      m_swStopwatch.Start ();

      Boolean             nResult = m_cRotate180.Execute (cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop ();

      return (nResult);
      }

    #endregion

    public override void ReadBlock (BinaryReader binaryReader)
      {
      // The start fields must report FILE_BLOCK_SIZE. On mismatch the method logs at debug level
      // and returns before reading anything, so name and comment keep their current values and
      // ValidateProperties is not called.
      if (!Common.ReadDataBlockStartFields (binaryReader, FILE_BLOCK_SIZE))
        {
        //--- Die Blockgr??e dieses Blocks entspricht nicht der Blockgr??e, --
        //--- die im DataBlockStart angegeben ?). ------------------------------
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                       MethodInfo.GetCurrentMethod (), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
        }
      // Same early return when the stored name or version differs from this device's constants.
      if (!Common.ReadDataBlockNameVersionFields (binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
        {
        //--- Die Blockversion dieses Blocks entspricht nicht der Blockversion die ---
        //--- im DataBlockStart angegeben ist. --------------------------------------
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                       MethodInfo.GetCurrentMethod (), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
        }

      //--- Felder lesen ----------------------------------------------------
      m_zDeviceName     = Binary.ReadString (binaryReader, DEVICE_NAME_LENGTH);
      // Read in the same order and with the same length arguments WriteBlock uses. A mismatch in
      // the end fields further down is only logged: the values read here are kept and
      // ValidateProperties still runs.
      m_zDeviceComment  = Binary.ReadString (binaryReader, DEVICE_COMMENT_LENGTH);

      //--- Padding lesen ---------------------------------------------------
      binaryReader.ReadBytes (FILE_BLOCK_PADDING);

      //--- Ende des DataBlocks ermitteln und ?berpr?fen -------------------
      if (!Common.ReadDataBlockEndFields (binaryReader))
        {
        //--- Das Ende dieses Blocks entspricht nicht dem Ende, das im --
        //--- DataBlockStart angegeben war. --------------------------------
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                       MethodInfo.GetCurrentMethod (), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }

      //--- Properties dieses Devices ?berpr?fen --------------------------------------
      ValidateProperties ();
      }

    /// <summary>
    /// Mirror image of ReadBlock; a field added here must be read at the same position there, or
    /// every following field is misread.
    /// </summary>
    public override void WriteBlock (BinaryWriter binaryWriter)
      {
      Common.WriteDataBlockStartFields (binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields (binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      // Name and comment use the same length constants that ReadBlock passes to Binary.ReadString.
      Binary.WriteString (binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString (binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      //--- Padding ---------------------------------------------------------
      Binary.WritePadding (binaryWriter, FILE_BLOCK_PADDING);

      //--- Abschluss -------------------------------------------------------
      Common.WriteDataBlockEndFields (binaryWriter);
      }

    /// <summary>
    /// Takes over the source's Colorset and Datamap through its properties; this device's name,
    /// comment and helper are left as they are.
    /// </summary>
    public void Copy (Rotate180Device cSource)
      {
      m_cColorset           = cSource.Colorset;

      //--- Daten kopieren --------------------------------------------------
      m_cDatamap            = cSource.Datamap;
      }

    #region BDevice

    /// <summary>
    /// Produces "identifier,group,title,name,comment". This is the exact 5-field layout that
    /// ParsePropertiesString expects.
    /// </summary>
    protected override String CreatePropertiesString ()
      {
      // Any exception while building the text yields String.Empty instead of a partial string.
      try
        {
        StringBuilder       cProperties = new StringBuilder ();

        cProperties.Append (m_eDeviceIdentifier.ToIntToString ());
        cProperties.Append (",");
        cProperties.Append (m_eDeviceGroup.ToIntToString ());
        cProperties.Append (",");
        cProperties.Append (m_zDeviceTitle);
        cProperties.Append (",");
        // Commas in name and comment become semicolons so that splitting still gives five parts.
        // For example, a name "A,B" is written as "A;B" and also parses back as "A;B". A null name
        // appends nothing, leaving that part empty.
        cProperties.Append (m_zDeviceName?.Replace (',', ';'));
        cProperties.Append (",");
        cProperties.Append (m_zDeviceComment?.Replace (',', ';'));

        return (cProperties.ToString ());
        }
      catch
        {
        return (String.Empty);
        }
      }

    protected override Boolean ParsePropertiesString (String zProperties)
      {
      // Every failed check throws FormatException, so each rejection, like any other exception,
      // ends in the same catch block.
      try
        {
        int             nIndex = 0;

        EBlockIdentifier    eDeviceIdentifier;
        EDeviceGroup        eDeviceGroup;
        // Split keeps empty entries, so a text such as "id,group,title,," still has five parts and
        // passes the count check with an empty name and comment.
        String[]            zBuffer = zProperties.Split (',');

        //--- Kontrollieren, dass die Anzahl folgenden Eigenschaften vorhanden --
        //--- sind: ---------------------------------------------------------------
        // DeviceIdentifier
        // m_eDeviceGroup
        // m_zDeviceTitle
        // m_zDeviceName
        // m_zDeviceComment
        //
        if (zBuffer.Length != 5)
          throw new FormatException ();

        // The first part must parse into an EBlockIdentifier equal to this device's own, so a
        // properties string from a different device type is rejected here.
        if (Enumx.ParseIntString<EBlockIdentifier> (zBuffer[nIndex++], out eDeviceIdentifier))
          {
          if (eDeviceIdentifier != m_eDeviceIdentifier)
            throw new FormatException ();
          }
        else
          throw new FormatException ();

        // The same rule applies to the group part.
        if (Enumx.ParseIntString<EDeviceGroup> (zBuffer[nIndex++], out eDeviceGroup))
          {
          if (eDeviceGroup != m_eDeviceGroup)
            throw new FormatException ();
          }
        else
          throw new FormatException ();

        // String.Equals compares ordinally and case-sensitively, so the title must match
        // m_zDeviceTitle character for character.
        if (!String.Equals (zBuffer[nIndex++], m_zDeviceTitle))
          throw new FormatException ();

        // Only name and comment are taken over, shortened with Left to the same length constants
        // the block format uses. Semicolons produced by CreatePropertiesString are kept.
        m_zDeviceName     = zBuffer[nIndex++].Left (DEVICE_NAME_LENGTH);
        m_zDeviceComment  = zBuffer[nIndex++].Left (DEVICE_COMMENT_LENGTH);

        return (true);
        }
      catch
        {
        //--- Device zuruecksetzen ----------------------------------------
        Default ();

        // Default only resets the stopwatch, so after a failure the name and comment keep their
        // earlier values unless the failure came after they were assigned. A null zProperties also
        // ends here, through the Split call.
        return (false);
        }
      }

    #endregion
    }
  }
