/*
 * Wraps the RotateCounterclockwise helper as an editor device, built like the clockwise device.
 * Construction fixes the device's identity and default texts. Both Execute overloads return early
 * for a non-square Datamap while on the terrain stack, and otherwise time a call to the helper.
 * ReadBlock and WriteBlock handle a framed binary block holding name and comment, and any early
 * return on read leaves the device unchanged. The properties text has five comma-separated parts.
 * Parsing rejects any identifier, group or title other than this device's, and only name and
 * comment are taken over.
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
    /// Its only persisted or parsed state is the device name and comment; Edit opens no dialog.
    /// </summary>
    internal class RotateCounterclockwiseDevice : BModifierDevice
  {
    /// <summary>
    /// Required unchanged by ReadBlock; a block stored under any other name is logged and skipped.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesModifiersRotateCounterclockwiseDevice";
    /// <summary>
    /// Compared with the stored version on read; a different value ends the read before any field
    /// is taken.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 16777216u;
    /// <summary>
    /// Size passed to the start-field reader and writer; the constructor copies it into
    /// m_lFileBlockSizeInBytes.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 128;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
    /// <summary>
    /// Zero padding means nothing is read or written, yet both methods use this constant so the end
    /// fields line up.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 0;
    private const int PROPERTIES_COUNT = 0;


    //----------------------------------------------------------------------
    // Hilfsobjekte
    //
    private RotateCounterclockwise      m_cRotateCounterclockwise       = new RotateCounterclockwise ();
    

    //----------------------------------------------------------------------
    // Konstruktoren
    //----------------------------------------------------------------------

    public RotateCounterclockwiseDevice () : base ()
      {
      //--- Membervariablen mit Defaultwerten initialisieren ------------
      m_eDeviceType                 = EDeviceType.ModifierRotateCounterclockwise;
      // These identifier and group values are written into the properties text and must come back
      // unchanged for parsing to succeed.
      m_eDeviceIdentifier           = EBlockIdentifier.DeviceModifierRotateCounterclockwise;
      m_eDeviceGroup                = EDeviceGroup.Modifier;
      // Parsing compares the title part with this resource string verbatim.
      m_zDeviceTitle                = Resources.zDevices_Modifiers_RotateCounterclockwiseDevice_Title;
      m_zDeviceName                 = Resources.zDevices_Modifiers_RotateCounterclockwiseDevice_Name;
      // The default comment reuses the title resource.
      m_zDeviceComment              = Resources.zDevices_Modifiers_RotateCounterclockwiseDevice_Title;
      m_lFileBlockSizeInBytes       = FILE_BLOCK_SIZE;
      // Set the same way as in the other rotation devices.
      m_lMemoryUsed                 = 1;
      //--- Devicestatus zuruecksetzen ----------------------------------
      Default ();
      }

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
    /// Resets only the stopwatch; the name, comment and helper survive, including after a failed
    /// properties parse.
    /// </summary>
    public override void Default ()
      {
      m_swStopwatch.Reset ();
      }

    public override Boolean Edit (xUCViewportControl cViewportControl)
      {
      // When editing is skipped, success is returned without any message.
      if (m_nDoSkipEdit)
        return (true);

      // Devices on the terrain stack refuse editing: an information box is shown and false goes to
      // the caller.
      if (m_nIsOnTerrainStack)
        {
        MessageBoxx.Information (Resources.zDevices_IsOnTerrainStack_NoEdit);
        return (false);
        }

      // With nothing to configure, success is immediate.
      return (true);
      }

    #endregion

    #region IModifierDevice

    /// <summary>
    /// Runs on the device's own m_cDatamap.
    /// </summary>
    public override Boolean Execute (BackgroundWorker cBackgroundWorker)
      {
      // On the terrain stack only a square Datamap is rotated; any other shape is left as it is
      // and true is returned, without touching the stopwatch. Off the stack, the aspect is not
      // checked.
      if (m_nIsOnTerrainStack && !m_cDatamap.IsSquareAspect)
        return (true);

      // Resetting first keeps the elapsed time limited to this run.
      m_swStopwatch.Reset ();
      m_swStopwatch.Start ();

      // The helper's result is passed through unchanged after the timer stops.
      Boolean             nResult = m_cRotateCounterclockwise.Execute (m_cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop ();

      return (nResult);
      }

    /// <summary>
    /// Identical guard and timing applied to a Datamap supplied by the caller.
    /// </summary>
    public override Boolean Execute (Datamap cDatamap, BackgroundWorker cBackgroundWorker)
      {
      if (m_nIsOnTerrainStack && !cDatamap.IsSquareAspect)
        return (true);

      m_swStopwatch.Reset ();
      m_swStopwatch.Start ();

      Boolean             nResult = m_cRotateCounterclockwise.Execute (cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop ();

      return (nResult);
      }

    #endregion

    public override void ReadBlock (BinaryReader binaryReader)
      {
      // The start fields must show FILE_BLOCK_SIZE. If not, a debug entry is logged and the method
      // returns, leaving name and comment as they were and not calling ValidateProperties.
      if (!Common.ReadDataBlockStartFields (binaryReader, FILE_BLOCK_SIZE))
        {
        //--- Die Blockgr??e dieses Blocks entspricht nicht der Blockgr??e, --
        //--- die im DataBlockStart angegeben ?). ------------------------------
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                       MethodInfo.GetCurrentMethod (), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
        }
      // The same early return applies when name or version differ from the constants.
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
      // Read in WriteBlock's order with matching lengths. A later end-field mismatch is only
      // logged: these values stay and ValidateProperties still runs.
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
    /// Writes start fields, name and version, name, comment, padding and end fields, the exact
    /// sequence ReadBlock expects.
    /// </summary>
    public override void WriteBlock (BinaryWriter binaryWriter)
      {
      Common.WriteDataBlockStartFields (binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields (binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      //--- Felder ----------------------------------------------------------
      Binary.WriteString (binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      // The comment follows the name, each with the length constant ReadBlock uses for it.
      Binary.WriteString (binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      //--- Padding ---------------------------------------------------------
      Binary.WritePadding (binaryWriter, FILE_BLOCK_PADDING);

      //--- Abschluss -------------------------------------------------------
      Common.WriteDataBlockEndFields (binaryWriter);
      }

    /// <summary>
    /// Takes the source's Colorset and Datamap through its properties; this device's name and
    /// comment stay unchanged.
    /// </summary>
    public void Copy (RotateCounterclockwiseDevice cSource)
      {
      m_cColorset           = cSource.Colorset;

      //--- Daten kopieren --------------------------------------------------
      m_cDatamap            = cSource.Datamap;
      }

    #region BDevice

    /// <summary>
    /// Builds "identifier,group,title,name,comment". ParsePropertiesString needs exactly these 5
    /// comma-separated parts.
    /// </summary>
    protected override String CreatePropertiesString ()
      {
      // On any exception the method returns String.Empty, never a partial text.
      try
        {
        StringBuilder       cProperties = new StringBuilder ();

        cProperties.Append (m_eDeviceIdentifier.ToIntToString ());
        cProperties.Append (",");
        cProperties.Append (m_eDeviceGroup.ToIntToString ());
        cProperties.Append (",");
        cProperties.Append (m_zDeviceTitle);
        cProperties.Append (",");
        // Commas in name and comment are replaced by semicolons so the five-part split holds. For
        // example, a name "Left,Edge" is stored as "Left;Edge" and parses back as "Left;Edge". A
        // null value leaves that part empty.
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

    protected override bool ParsePropertiesString (String zProperties)
      {
      // Each failed check throws FormatException, so all rejections, and unexpected errors as
      // well, share one catch.
      try
        {
        int             nIndex = 0;

        EBlockIdentifier    eDeviceIdentifier;
        EDeviceGroup        eDeviceGroup;
        // Empty entries are kept by Split, so empty trailing name and comment parts still count
        // toward five.
        String[] zBuffer = zProperties.Split(',');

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

        // The first part must parse into an EBlockIdentifier and match this device's own; another
        // device's text fails here.
        if (Enumx.ParseIntString<EBlockIdentifier> (zBuffer[nIndex++], out eDeviceIdentifier))
          {
          if (eDeviceIdentifier != m_eDeviceIdentifier)
            throw new FormatException ();
          }
        else
          throw new FormatException ();

        // The group part must parse and match in the same way.
        if (Enumx.ParseIntString<EDeviceGroup> (zBuffer[nIndex++], out eDeviceGroup))
          {
          if (eDeviceGroup != m_eDeviceGroup)
            throw new FormatException ();
          }
        else
          throw new FormatException ();

        // The title is compared ordinally and case-sensitively with m_zDeviceTitle.
        if (!String.Equals (zBuffer[nIndex++], m_zDeviceTitle))
          throw new FormatException ();

        // Only name and comment are taken over, each shortened with Left to its length constant
        // from the block format.
        m_zDeviceName     = zBuffer[nIndex++].Left (DEVICE_NAME_LENGTH);
        m_zDeviceComment  = zBuffer[nIndex++].Left (DEVICE_COMMENT_LENGTH);

        return (true);
        }
      catch
        {
        //--- Device zuruecksetzen ----------------------------------------
        Default ();

        // Default resets only the stopwatch, so on rejection name and comment keep their earlier
        // values unless the failure came after they were set; false reports the rejection. A null
        // zProperties also lands here through Split.
        return (false);
        }
      }

    #endregion
    }
  }
