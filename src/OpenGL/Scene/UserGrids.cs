/*
 * Keeps eight UserGrid objects and forwards default, reset, create, release and render calls to
 * all of them or to one by index. Their settings are stored as one block of a binary file.
 * ReadBlock checks the block's start, name and version fields, reads each grid's fields in the
 * order WriteBlock writes them, then clamps the values. Reading only changes settings, so Create
 * must follow before the loaded grids are drawn with them.
 */
using System;
using System.IO;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Generics;

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// Grid lines.
    /// </summary>
    internal class UserGrids
    {
        //******************************************************************************************

        public const int USERGRIDS_COUNT = 8;

        //******************************************************************************************

        private const string FILE_BLOCK_NAME = "OpenGLSceneUserGrids";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 544;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 480;
        private const int FILE_BLOCK_PADDING = 0;

        private const int PROPERTIES_COUNT = 96;

        //******************************************************************************************

        private UserGrid[] m_caUserGrid =
        {
            new UserGrid(), new UserGrid(), new UserGrid(), new UserGrid(), new UserGrid(),
            new UserGrid(), new UserGrid(), new UserGrid()
        };

        //******************************************************************************************

        public UserGrids()
        {
            // Starts every grid hidden with default settings; no display lists exist until Create
            // is called.
            Default();
        }

        //******************************************************************************************

        public static string FileBlockName => FILE_BLOCK_NAME;

        public static long FileBlockSize => FILE_BLOCK_SIZE;

        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        /// <summary>
        /// Returns the array itself, so changes made through it alter these grids directly.
        /// </summary>
        public UserGrid[] UserGridItem => m_caUserGrid;

        //******************************************************************************************

        public void Copy(int iSourceUserGrid, int iTargetUserGrid)
        {
            // Copies settings but not visibility or the display list; call Create for the target
            // index so its drawn lines follow. Indexes outside 0 to 7 throw
            // IndexOutOfRangeException.
            m_caUserGrid[iTargetUserGrid].Copy(m_caUserGrid[iSourceUserGrid]);
        }

        //******************************************************************************************

        public void Default()
        {
            // USERGRIDS_COUNT must match the eight entries of the array, since every loop here
            // indexes by it.
            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                m_caUserGrid[Index].Default();
            }
        }

        public void Default(int iUserGridIndex)
        {
            m_caUserGrid[iUserGridIndex].Default();
        }

        //******************************************************************************************

        public void ResetProperties()
        {
            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                m_caUserGrid[Index].ResetProperties();
            }
        }

        public void ResetProperties(int iUserGridIndex)
        {
            m_caUserGrid[iUserGridIndex].ResetProperties();
        }

        //******************************************************************************************

        public void Create()
        {
            // Rebuilds every grid's list, hidden ones included, so a grid shown later needs no new
            // Create.
            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                m_caUserGrid[Index].Create();
            }
        }

        public void Create(int iUserGridIndex)
        {
            m_caUserGrid[iUserGridIndex].Create();
        }

        //******************************************************************************************

        public void Release()
        {
            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                m_caUserGrid[Index].Release();
            }
        }

        public void Release(int iUserGridIndex)
        {
            m_caUserGrid[iUserGridIndex].Release();
        }

        //******************************************************************************************

        public int Render()
        {
            // A visible grid is counted even when it has no display list and so draws nothing.
            var iVisibleCount = 0;

            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                if (m_caUserGrid[Index].IsVisible)
                {
                    m_caUserGrid[Index].Render();

                    iVisibleCount++;
                }
            }

            return iVisibleCount;
        }

        /// <summary>
        /// Returns 1 if the grid is visible, otherwise 0, by the same rule as Render().
        /// </summary>
        public int Render(int iUserGridIndex)
        {
            if (m_caUserGrid[iUserGridIndex].IsVisible)
            {
                m_caUserGrid[iUserGridIndex].Render();

                return 1;
            }

            return 0;
        }

        //******************************************************************************************

        public void ReadBlock(BinaryReader binaryReader)
        {
            // If the start-field check against FILE_BLOCK_SIZE fails, the method logs at Debug
            // level and returns, leaving all grids unchanged.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // Logging
                DataLog.Write(
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }

            // A failed name or version check is handled the same way, before any grid is touched.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // Logging
                DataLog.Write(
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;
            }

            // Field order and sizes here must match WriteBlock exactly, because the fields are
            // read one after another with no markers; a change on one side shifts every later
            // value.
            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                // Names use the fixed NAME_LENGTH of 16 on both read and write.
                m_caUserGrid[Index].GridName = Binary.ReadString(binaryReader, UserGrid.NAME_LENGTH);
                m_caUserGrid[Index].GridColor = Binary.ReadColor(binaryReader);
                m_caUserGrid[Index].Width = binaryReader.ReadInt32();
                m_caUserGrid[Index].Length = binaryReader.ReadInt32();
                m_caUserGrid[Index].Spacing = binaryReader.ReadInt32();
                m_caUserGrid[Index].LocationX = binaryReader.ReadInt32();
                m_caUserGrid[Index].LocationY = binaryReader.ReadInt32();
                m_caUserGrid[Index].LocationZ = binaryReader.ReadInt32();
                m_caUserGrid[Index].RotationX = binaryReader.ReadInt32();
                m_caUserGrid[Index].RotationY = binaryReader.ReadInt32();
                m_caUserGrid[Index].RotationZ = binaryReader.ReadInt32();
                m_caUserGrid[Index].IsVisible = Binary.ReadBool(binaryReader);
            }

            //Padding
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end field is only logged; the values already read are kept and still clamped.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // Logging
                DataLog.Write(
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Runs after every read that passes the header checks, so loaded sizes, spacings,
            // locations and rotations fall within the UserGrid limits.
            ValidateProperties();
        }

        public bool WriteBlock(BinaryWriter binaryWriter)
        {
            // Values are written as held, without clamping; ReadBlock clamps them when they are
            // read back.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                Binary.WriteString(binaryWriter, m_caUserGrid[Index].GridName, UserGrid.NAME_LENGTH);
                // The color is written as one ARGB int, which ReadBlock reads with
                // Binary.ReadColor.
                binaryWriter.Write(m_caUserGrid[Index].GridColor.ToArgb());
                binaryWriter.Write(m_caUserGrid[Index].Width);
                binaryWriter.Write(m_caUserGrid[Index].Length);
                binaryWriter.Write(m_caUserGrid[Index].Spacing);
                binaryWriter.Write(m_caUserGrid[Index].LocationX);
                binaryWriter.Write(m_caUserGrid[Index].LocationY);
                binaryWriter.Write(m_caUserGrid[Index].LocationZ);
                binaryWriter.Write(m_caUserGrid[Index].RotationX);
                binaryWriter.Write(m_caUserGrid[Index].RotationY);
                binaryWriter.Write(m_caUserGrid[Index].RotationZ);
                Binary.WriteBool(binaryWriter, m_caUserGrid[Index].IsVisible);
            }

            // FILE_BLOCK_PADDING is 0, so no padding bytes are written, matching ReadBlock's
            // zero-byte read.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);

            // Returns true on every path.
            return true;
        }

        //******************************************************************************************

        private void ValidateProperties()
        {
            for (var Index = 0; Index < USERGRIDS_COUNT; Index++)
            {
                // Keeps red, green and blue but sets alpha to 0, so the default (255, 95, 95, 95)
                // reads back as (0, 95, 95, 95).
                m_caUserGrid[Index].GridColor =
                    System.Drawing.Color.FromArgb(0, m_caUserGrid[Index].GridColor);

                // Clamping keeps values inside the limits: a width of 1 becomes 2 and 300 becomes
                // 256; spacing is held to 1 through 8192.
                m_caUserGrid[Index].Width =
                    Numberx.Clamp(m_caUserGrid[Index].Width, UserGrid.SIZE_MINIMUM, UserGrid.SIZE_MAXIMUM);
                m_caUserGrid[Index].Length =
                    Numberx.Clamp(m_caUserGrid[Index].Length, UserGrid.SIZE_MINIMUM, UserGrid.SIZE_MAXIMUM);
                m_caUserGrid[Index].Spacing = Numberx.Clamp(m_caUserGrid[Index].Spacing, UserGrid.SPACING_MINIMUM,
                    UserGrid.SPACING_MAXIMUM);

                // Locations are held to ±5,242,880.
                m_caUserGrid[Index].LocationX = Numberx.Clamp(m_caUserGrid[Index].LocationX,
                    UserGrid.LOCATION_MINIMUM, UserGrid.LOCATION_MAXIMUM);
                m_caUserGrid[Index].LocationY = Numberx.Clamp(m_caUserGrid[Index].LocationY,
                    UserGrid.LOCATION_MINIMUM, UserGrid.LOCATION_MAXIMUM);
                m_caUserGrid[Index].LocationZ = Numberx.Clamp(m_caUserGrid[Index].LocationZ,
                    UserGrid.LOCATION_MINIMUM, UserGrid.LOCATION_MAXIMUM);

                // Rotations are clamped, not wrapped: -90 becomes 0 rather than 270, and 450
                // becomes 360 rather than 90.
                m_caUserGrid[Index].RotationX = Numberx.Clamp(m_caUserGrid[Index].RotationX,
                    UserGrid.ROTATION_MINIMUM, UserGrid.ROTATION_MAXIMUM);
                m_caUserGrid[Index].RotationY = Numberx.Clamp(m_caUserGrid[Index].RotationY,
                    UserGrid.ROTATION_MINIMUM, UserGrid.ROTATION_MAXIMUM);
                m_caUserGrid[Index].RotationZ = Numberx.Clamp(m_caUserGrid[Index].RotationZ,
                    UserGrid.ROTATION_MINIMUM, UserGrid.ROTATION_MAXIMUM);
            }
        }
    }
}
