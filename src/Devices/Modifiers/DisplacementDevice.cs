using System.Drawing.Design;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.Utilities;

namespace QUAMERA.HMES.Devices.Modifiers
{
  /// <summary>
  /// Displacement modifier that offsets a heightmap using a displacement map, with its source,
  /// tiling, strength, image file and terrain stack layer reference saved as one fixed-size file
  /// block.
  /// </summary>
  internal class DisplacementDevice : BModifierDevice, IModifierDevice, IDevice
  {

    /// <summary>
    /// The displacement data map
    /// </summary>
    private Datamap m_cDatamapDisplacement = new Datamap();

    /// <summary>
    /// The displacement data map source
    /// </summary>
    private Modifier.Displace.EDisplaceSource m_eDisplaceSource;

    /// <summary>
    /// The displacement tile X
    /// </summary>
    private float m_fTileX;

    /// <summary>
    /// The displacement tile Y
    /// </summary>
    private float m_fTileY;

    /// <summary>
    /// The strength
    /// </summary>
    private float m_fStrength;

    /// <summary>
    /// The filespec
    /// </summary>
    private string m_zFilespec;

    /// <summary>
    /// The terrain stack index
    /// </summary>
    private int m_iTerrainStackIndex;

    /// <summary>
    /// The terrain stack index unique identifier
    /// </summary>
    private long m_lTerrainStackIndexGUID;

    /// <summary>
    /// The name of the file block
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesModifiersDisplacementDevice";

    /// <summary>
    /// The version of the file block
    /// </summary>
    /// <remarks>Large endian</remarks>
    private const uint FILE_BLOCK_VERSION = 0x01000000;

    /// <summary>
    /// The size of the block in bytes
    /// </summary>
    private const long FILE_BLOCK_SIZE = 416;

    /// <summary>
    /// The length of the property block in bytes
    /// </summary>
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 284;

    /// <summary>
    /// The block padding
    /// </summary>
    private const int FILE_BLOCK_PADDING = 4;

    /// <summary>
    /// The number of properties
    /// </summary>
    /// <remarks>Used to validate save / load in to file block</remarks>
    private const int PROPERTIES_COUNT = 7;

    /// <summary>
    /// Initializes a new instance of the <see cref="DisplacementDevice"/> class.
    /// </summary>
    public DisplacementDevice()
    {
      //
      // Device Specific
      //
      m_eDeviceType                   = DeviceManager.EDeviceType.ModifierDisplacement;
      // The block identifier tags this device's saved block in the file and must stay unique among
      // devices.
      m_eDeviceIdentifier             = EBlockIdentifier.DeviceModifierDisplacement;
      m_eDeviceGroup                  = EDeviceGroup.Modifier;

      m_zDeviceTitle                  = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DisplaceDevice_Title;
      m_zDeviceName                   = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DisplaceDevice_Name;
      // The comment reuses the title resource, not a separate comment string, so both show the
      // same text.
      m_zDeviceComment                = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DisplaceDevice_Title;

      // The saved block is a fixed 416 bytes; changing the properties written to the block means
      // updating this size and the property length and count constants together.
      m_lFileBlockSizeInBytes         = FILE_BLOCK_SIZE;

      // This device can be limited by a terrain stack mask, unlike modifiers that leave this
      // unset.
      m_nDoesSupportTerrainStackMask  = true;

      // Default runs last so it sees the device type and identifier already set and overwrites the
      // field values from their declarations with the device defaults.
      Default();
    }
  }
}
