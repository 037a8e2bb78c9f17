using System.IO;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES;

sealed class CRC32
{
  #region Declarations

  public const uint CRC_SEED = 0xFFFFFFFF;

  /// <summary> normal polynomial </summary>
  private const uint POLYNOMIAL = 0x04c11db7;

  /// <summary> mirrored polynomial </summary>
  private const uint POLYNOMIAL_MIRROR = 0xEDB88320;

  /// <summary>
  /// Buffer size for file loading, 32768 = 2 ^ 15,
  /// 32768 bytes = 32 kB, 65536 bytes = 64 kB,
  /// 131072 bytes = 128 kB, 262144 bytes = 256 kB, ...
  /// </summary>
  private const int BUFFER_SIZE = 32768;

  #endregion

  #region Attributes

  /// <summary>
  /// Precomputed crc-lookup table. Will be calculated immediately by Initialize function.
  /// </summary>
  private uint[] m_uiTable;
  /// <summary>
  /// Initialize CRC32 object with Polynomial or mirrored Polynomial?
  /// </summary>
  private bool m_nUsePolynomialMirror = true;

  #endregion

  #region Construction - Destruction

  /// <summary>
  /// Standard constructor.
  /// </summary>
  public CRC32()
  {
    //Initialize precomputed crc lookup table
    m_uiTable = new uint[256];
    this.Initialize();
  }

  #endregion

  #region Methods

  /// <summary>
  /// Open dialog and calculate the CRC32 check sum value of the selected file.
  /// </summary>
  public void CalculateCRC()
  {
    using var openDialog = new OpenFileDialog();
    openDialog.Filter = Properties.Resources.z_FileFilter_All;
    openDialog.FilterIndex = 1;
    openDialog.Title = Properties.Resources.zCRC32_FileOpenDialogTitle;

    if (openDialog.ShowDialog() == DialogResult.OK)
    {
      if (CalculateCRC(openDialog.FileName, out uint uiCRC))
      {
        MessageBoxx.Information(Properties.Resources.zCRC32_MsgCalculateResult + " " + Convert.ToString(uiCRC) + " (hex: " + Convert.ToString(uiCRC, 16).ToUpper() + ")");
      }
      else
      {
        ErrorManager.ShowErrorMsgbox();
      }
    }
  }
  /// <summary>
  /// Calculates the CRC32 check sum value of a file.
  /// </summary>
  public bool CalculateCRC(string zFilespec, out uint uiCRCResult)
  {
    // Stays 0 on failure. The error is recorded in ErrorManager rather than thrown, so callers
    // must check the return value.
    uiCRCResult = 0;

    try
    {
      uint uiCRC = CRC_SEED;
      int iBytesRead = 0;
      byte[] baData = new byte[BUFFER_SIZE];

      //Open the file for reading and loop the file in chunks
      using (FileStream stream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
      {
        // The CRC carries over between chunks, so the file's size need not be a multiple of the
        // buffer size.
        while ((iBytesRead = stream.Read(baData, 0, BUFFER_SIZE)) > 0)
          uiCRC = CalculateCRC(uiCRC, baData, iBytesRead);
      }
      // Final XOR with the seed. Skipping it, or applying it per chunk, gives a different checksum
      // than the other overloads.
      uiCRCResult = (uint)(0xFFFFFFFF ^ uiCRC);
      return true;
    }
    catch (Exception ex)
    {
      ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
      return false;
    }
  }
  /// <summary>
  /// Calculates the CRC32 check sum value of all binary data of the reader's stream and restores the stream position.
  /// </summary>
  public uint CalculateCRC(BinaryReader binaryReader)
  {
    int iBytesRead = 0;
    uint uiCRC = CRC_SEED;
    byte[] baData = new byte[BUFFER_SIZE];

    long lFilePos = binaryReader.BaseStream.Position;
    // Hashing always starts from offset 0 whatever the caller's position, so the stream must be
    // seekable.
    binaryReader.BaseStream.Position = 0;
    while ((iBytesRead = binaryReader.Read(baData, 0, BUFFER_SIZE)) > 0)
      uiCRC = CalculateCRC(uiCRC, baData, iBytesRead);

    // Restores the position so the caller can keep reading where it was.
    binaryReader.BaseStream.Position = lFilePos;
    return (uiCRC ^ 0xFFFFFFFF);
  }
  /// <summary>
  /// Calculates the CRC32 check sum value of any block of data.
  /// </summary>
  public uint CalculateCRC(byte[] baData, int iDataLength)
  {
    uint uiCRC = CRC_SEED;
    uiCRC = CalculateCRC(uiCRC, baData, iDataLength);
    return uiCRC ^ 0xFFFFFFFF;
  }
  /// <summary>
  /// Calculates the next incremental CRC32 check sum value of any block of data.
  /// </summary>
  /// <param name="uiCurrentCRC">The current/last calculated CRC.</param>
  /// <param name="baData">The additional data to add to the CRC.</param>
  /// <param name="iDataLength">The length of the additional data.</param>
  /// <returns>The new CRC value.</returns>
  public uint CalculateCRC(uint uiCurrentCRC, byte[] baData, int iDataLength)
  {
    for (int i = 0; i < iDataLength; i++)
      uiCurrentCRC = (uint)((uiCurrentCRC >> 8) ^ (ulong)m_uiTable[(uiCurrentCRC & 0xff) ^ baData[i]]);

    return uiCurrentCRC;
  }

  #endregion

  #region Helper functions

  /// <summary>
  /// Initializes the crc-lookup table.
  /// </summary>
  private void Initialize()
  {
    uint i, j;

    // Both branches should yield the same table, since 0xEDB88320 is 0x04C11DB7 bit-reversed. The
    // flag is always true here, so only the mirrored branch runs.
    if (!m_nUsePolynomialMirror)
    {
      //Algorithm with polynomial and reflecting bytes and crc

      for (i = 0; i < 256; i++)
      {
        uint uiValue = ReflectBits(i, 8) << 24;
        for (j = 0; j < 8; j++)
        {
          if ((uiValue & 0x80000000) == 0)
            uiValue = (uiValue << 1) ^ 0;
          else
            uiValue = (uiValue << 1) ^ POLYNOMIAL;
        }
        m_uiTable[i] = ReflectBits(uiValue, 32);
      }
    }
    else
    {
      //Algorithm with polynomial mirror
      for (i = 0; i < 256; i++)
      {
        uint uiValue = i;
        for (j = 0; j < 8; j++)
        {
          if ((uiValue & 1) == 1)
            uiValue = (uint)((uiValue >> 1) ^ (ulong)POLYNOMIAL_MIRROR);
          else
            uiValue >>= 1;
        }
        m_uiTable[i] = uiValue;
      }
    }
  }
  /// <summary>
  /// Reverses the order of the lowest bits.
  /// </summary>
  private uint ReflectBits(uint iValue, int iNumBits)
  {
    int iReflectedInt = 0;
    // Only the lowest iNumBits bits are read and mirrored. With iNumBits 8, input 0x01 gives 0x80.
    for (int i = 1; i < iNumBits + 1; ++i)
    {
      if ((iValue & 1) != 0)
        iReflectedInt |= (1 << (iNumBits - i));
      iValue >>= 1;
    }
    return (uint)iReflectedInt;
  }

  #endregion
}
