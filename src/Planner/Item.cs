/*
 * Holds one planner marker's name, texture path, group, comment, visibility and selection flags,
 * and its location, rotation and scale, and moves it to and from a binary stream. Default resets
 * every field. Copy takes every field except the selection flag from another item. ReadItem and
 * WriteItem walk the same fixed field order, so the two must always change together. ReadItem
 * limits each numeric field to a range after reading, so a damaged record still loads as a usable
 * marker. PlannerList creates these items, defaults them, reads them and sets their Index from
 * their list position.
 */
using System.IO;

using QUAMERA.HMES.OpenGL.Objects.Mesh;

namespace QUAMERA.HMES.Planner
{
    /// <summary>
    /// A single planner marker.
    /// </summary>
    internal class Item
    {
        /// <summary>
        /// Bytes each marker record counts for when PlannerList sizes its file block; for example,
        /// 3 markers add 3 × 640 = 1920 bytes to the block size.
        /// </summary>
        public const long FILE_BLOCK_PROPERTIES_LENGTH = 640;
        /// <summary>
        /// Padding bytes written after the last scale field and skipped when reading; writer and
        /// reader must use the same count or every later record in the block shifts.
        /// </summary>
        public const int FILE_BLOCK_PADDING = 40;
        public const int PROPERTIES_COUNT = 3 * 3 + 3 + 4 + 1;

        public const int INDEX_MINIMUM = 0;
        /// <summary>
        /// Upper bound applied to a stored index when reading; the index is then replaced with the
        /// list position anyway.
        /// </summary>
        public const int INDEX_MAXIMUM = 256;
        /// <summary>
        /// The string limits are one below the fixed field widths: ReadItem and WriteItem pass
        /// MAXLENGTH + 1. That makes the texture path and comment fields 256 wide and the name
        /// field 32 wide.
        /// </summary>
        public const int TEXTUREFILESPEC_MAXLENGTH = 256 - 1;
        public const int NAME_MAXLENGTH = 32 - 1;

        public const int GROUP_MINIMUM = 0;
        /// <summary>
        /// Bounds applied to a stored group number when reading.
        /// </summary>
        public const int GROUP_MAXIMUM = 256;

        public const int COMMENT_MAXLENGTH = 256 - 1;

        /// <summary>
        /// Name given by Default, and so the name of every marker PlannerList.Add creates.
        /// </summary>
        private const string NAME_DEFAULT = "new planner marker";

        private int m_iIndex;
        private Marker.EMarkerStyle m_eTexture;
        private string m_zTextureFilespec = "";
        private string m_zName = "";
        private int m_iGroup;
        private string m_zComment = "";
        /// <summary>
        /// Selected markers are drawn in the editor selection colour by PlannerList.Render; Copy
        /// does not carry this flag over.
        /// </summary>
        private bool m_nIsSelected;
        /// <summary>
        /// Starts true, so a new marker is drawn by PlannerList.Render until it is hidden.
        /// </summary>
        private bool m_nIsVisible = true;
        private float m_fLocationX;
        private float m_fLocationY;
        private float m_fLocationZ;
        private float m_fRotationX;
        private float m_fRotationY;
        private float m_fRotationZ;
        /// <summary>
        /// Scale starts at 1, the same value Default sets and the lowest value ReadItem allows.
        /// </summary>
        private float m_fScaleX = 1;
        private float m_fScaleY = 1;
        private float m_fScaleZ = 1;

        /// <summary>
        /// Marker index, 0 based.
        /// </summary>
        public int Index
        {
            get { return m_iIndex; }
            set { m_iIndex = value; }
        }

        /// <summary>
        /// Marker texture style.
        /// </summary>
        public Marker.EMarkerStyle Texture
        {
            get { return m_eTexture; }
            set { m_eTexture = value; }
        }

        /// <summary>
        /// Marker texture filespec.
        /// </summary>
        public string TextureFilespec
        {
            get { return m_zTextureFilespec; }
            set { m_zTextureFilespec = value; }
        }

        /// <summary>
        /// Marker name label.
        /// </summary>
        public string Name
        {
            get { return m_zName; }
            set { m_zName = value; }
        }

        /// <summary>
        /// Marker group number.
        /// </summary>
        public int Group
        {
            get { return m_iGroup; }
            set { m_iGroup = value; }
        }

        /// <summary>
        /// Marker comment.
        /// </summary>
        public string Comment
        {
            get { return m_zComment; }
            set { m_zComment = value; }
        }

        /// <summary>
        /// Is marker selected.
        /// </summary>
        public bool IsSelected
        {
            get { return m_nIsSelected; }
            set { m_nIsSelected = value; }
        }

        /// <summary>
        /// Is marker visible.
        /// </summary>
        public bool IsVisible
        {
            get { return m_nIsVisible; }
            set { m_nIsVisible = value; }
        }

        /// <summary>
        /// Marker location X.
        /// </summary>
        public float LocationX
        {
            get { return m_fLocationX; }
            set { m_fLocationX = value; }
        }

        /// <summary>
        /// Marker location Y.
        /// </summary>
        public float LocationY
        {
            get { return m_fLocationY; }
            set { m_fLocationY = value; }
        }

        /// <summary>
        /// Marker location Z.
        /// </summary>
        public float LocationZ
        {
            get { return m_fLocationZ; }
            set { m_fLocationZ = value; }
        }

        /// <summary>
        /// Marker rotation X, in degrees.
        /// </summary>
        public float RotationX
        {
            get { return m_fRotationX; }
            set { m_fRotationX = value; }
        }

        /// <summary>
        /// Marker rotation Y, in degrees.
        /// </summary>
        public float RotationY
        {
            get { return m_fRotationY; }
            set { m_fRotationY = value; }
        }

        /// <summary>
        /// Marker rotation Z, in degrees.
        /// </summary>
        public float RotationZ
        {
            get { return m_fRotationZ; }
            set { m_fRotationZ = value; }
        }

        /// <summary>
        /// Marker scale X.
        /// </summary>
        public float ScaleX
        {
            get { return m_fScaleX; }
            set { m_fScaleX = value; }
        }

        /// <summary>
        /// Marker scale Y.
        /// </summary>
        public float ScaleY
        {
            get { return m_fScaleY; }
            set { m_fScaleY = value; }
        }

        /// <summary>
        /// Marker scale Z.
        /// </summary>
        public float ScaleZ
        {
            get { return m_fScaleZ; }
            set { m_fScaleZ = value; }
        }


        /// <summary>
        /// Default the marker.
        /// </summary>
        public void Default()
        {
            // Resets every field, including Index to 0; PlannerList.Add and ReadBlock set Index to
            // the list position after calling this.
            m_iIndex = 0;
            m_eTexture = Marker.EMarkerStyle.Default;
            m_zTextureFilespec = "";
            m_zName = NAME_DEFAULT;
            m_iGroup = 0;
            m_zComment = "";
            m_nIsSelected = false;
            m_nIsVisible = true;
            m_fLocationX = 0;
            m_fLocationY = 0;
            m_fLocationZ = 0;
            m_fRotationX = 0;
            m_fRotationY = 0;
            m_fRotationZ = 0;
            m_fScaleX = 1;
            m_fScaleY = 1;
            m_fScaleZ = 1;
        }


        /// <summary>
        /// Copy a marker.
        /// </summary>
        /// <param name="cItem">Item to copy.</param>
        public void Copy(Item cItem)
        {
            // IsSelected is left as it was on this item, so copying a selected marker into an
            // unselected one does not select it.
            m_iIndex = cItem.Index;
            m_eTexture = cItem.Texture;
            m_zTextureFilespec = cItem.TextureFilespec;
            m_zName = cItem.Name;
            m_iGroup = cItem.Group;
            m_zComment = cItem.Comment;
            m_nIsVisible = cItem.IsVisible;
            m_fLocationX = cItem.LocationX;
            m_fLocationY = cItem.LocationY;
            m_fLocationZ = cItem.LocationZ;
            m_fRotationX = cItem.RotationX;
            m_fRotationY = cItem.RotationY;
            m_fRotationZ = cItem.RotationZ;
            m_fScaleX = cItem.ScaleX;
            m_fScaleY = cItem.ScaleY;
            m_fScaleZ = cItem.ScaleZ;
        }

        /// <summary>
        /// Read a binary data file item.
        /// </summary>
        /// <param name="binaryReader">Open BinaryReader at location to read data chunk.</param>
        public void ReadItem(BinaryReader binaryReader)
        {
            // Fields are read in exactly the order WriteItem writes them. The raw values are
            // stored first and are only limited after the padding has been skipped.
            m_iIndex = binaryReader.ReadInt32();
            m_eTexture = (Marker.EMarkerStyle)(binaryReader.ReadInt32());
            m_zTextureFilespec = FileIO.Binary.ReadString(binaryReader, TEXTUREFILESPEC_MAXLENGTH + 1);
            m_zName = FileIO.Binary.ReadString(binaryReader, NAME_MAXLENGTH + 1);
            m_iGroup = binaryReader.ReadInt32();
            m_zComment = FileIO.Binary.ReadString(binaryReader, COMMENT_MAXLENGTH + 1);
            m_nIsSelected = FileIO.Binary.ReadBool(binaryReader);
            m_nIsVisible = FileIO.Binary.ReadBool(binaryReader);
            m_fLocationX = binaryReader.ReadSingle();
            m_fLocationY = binaryReader.ReadSingle();
            m_fLocationZ = binaryReader.ReadSingle();
            m_fRotationX = binaryReader.ReadSingle();
            m_fRotationY = binaryReader.ReadSingle();
            m_fRotationZ = binaryReader.ReadSingle();
            m_fScaleX = binaryReader.ReadSingle();
            m_fScaleY = binaryReader.ReadSingle();
            m_fScaleZ = binaryReader.ReadSingle();
            // Skips the padding so the reader stops at the start of the next record.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // A stored index outside 0 to 256 is pulled to the nearer bound; PlannerList.ReadBlock
            // then overwrites it with the list position.
            m_iIndex                = Numberx.Clamp(m_iIndex, INDEX_MINIMUM, INDEX_MAXIMUM);
            // Out-of-range style numbers go to the nearer end: a stored -3 becomes Default and a
            // stored 60 becomes IconWeatherSunny.
            if ((int)m_eTexture < 0) m_eTexture = Marker.EMarkerStyle.Default;
            if ((int)m_eTexture > 49) m_eTexture = Marker.EMarkerStyle.IconWeatherSunny;
            m_iGroup                = Numberx.Clamp(m_iGroup, GROUP_MINIMUM, GROUP_MAXIMUM);
            // Each location axis is limited to ±5242880; for example, a stored 6000000 reads as
            // 5242880.
            m_fLocationX            = Numberx.Clamp(m_fLocationX, -5242880.0f, 5242880.0f);
            m_fLocationY            = Numberx.Clamp(m_fLocationY, -5242880.0f, 5242880.0f);
            m_fLocationZ            = Numberx.Clamp(m_fLocationZ, -5242880.0f, 5242880.0f);
            // Rotations are held to 0–360 degrees by clamping, not wrapping, so a stored -90 reads
            // as 0 and a stored 450 reads as 360.
            m_fRotationX            = Numberx.Clamp(m_fRotationX, 0f, 360.0f);
            m_fRotationY            = Numberx.Clamp(m_fRotationY, 0f, 360.0f);
            m_fRotationZ            = Numberx.Clamp(m_fRotationZ, 0f, 360.0f);
            // Scales are held to 1–256, so a stored 0.5 reads as 1 and a stored 300 reads as 256.
            m_fScaleX               = Numberx.Clamp(m_fScaleX, 1.0f, 256.0f);
            m_fScaleY               = Numberx.Clamp(m_fScaleY, 1.0f, 256.0f);
            m_fScaleZ               = Numberx.Clamp(m_fScaleZ, 1.0f, 256.0f);
        }

        /// <summary>
        /// Write a binary data file item.
        /// </summary>
        /// <param name="binaryWriter">Open BinaryWriter at location to write data chunk.</param>
        public void WriteItem(BinaryWriter binaryWriter)
        {
            // Values are written as they are, without limits, so an out-of-range value set through
            // a property is saved unchanged and is only limited when read back.
            binaryWriter.Write(m_iIndex);
            binaryWriter.Write((int)m_eTexture);
            FileIO.Binary.WriteString(binaryWriter, m_zTextureFilespec, TEXTUREFILESPEC_MAXLENGTH + 1);
            FileIO.Binary.WriteString(binaryWriter, m_zName, NAME_MAXLENGTH + 1);
            binaryWriter.Write(m_iGroup);
            FileIO.Binary.WriteString(binaryWriter, m_zComment, COMMENT_MAXLENGTH + 1);
            FileIO.Binary.WriteBool(binaryWriter, m_nIsSelected);
            FileIO.Binary.WriteBool(binaryWriter, m_nIsVisible);
            binaryWriter.Write(m_fLocationX);
            binaryWriter.Write(m_fLocationY);
            binaryWriter.Write(m_fLocationZ);
            binaryWriter.Write(m_fRotationX);
            binaryWriter.Write(m_fRotationY);
            binaryWriter.Write(m_fRotationZ);
            binaryWriter.Write(m_fScaleX);
            binaryWriter.Write(m_fScaleY);
            binaryWriter.Write(m_fScaleZ);
            // Closes the record with the same padding length that ReadItem skips.
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
        }
    }
}
