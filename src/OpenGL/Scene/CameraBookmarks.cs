using System;
using System.Collections.Generic;
using System.IO;

using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.OpenGL.Primitives;

namespace QUAMERA.HMES.OpenGL.Scene
{
  // This utility class manages the camera bookmarks
  //
  // ########################################################################
  internal static class CameraBookmarks
  {
    #region Public Constants

    /// <summary>
    /// FILE_BLOCK_SIZE is public and is not used anywhere in this class.
    /// </summary>
    public const int FILE_BLOCK_SIZE = 256;

    #endregion
    #region Private Constants

    private const string FILE_BLOCK_NAME = "CameraBookmarks";
    private const uint FILE_BLOCK_VERSION = 0x01000000;
    private const int FILE_BLOCK_VERSION_LENGTH = 4;
    private const int FILE_BLOCK_PADDING = 4;
    private const int BOOKMARKS_COUNT = 6;

    #endregion
    #region Class Data Members

    // Responsible for keeping track of a list of user defined camera bookmarks
    // ====================================================================
    private static List<BookmarkItem> m_clBookmarkItems;
    // Responsible for keeping track of the display list used to render the bookmarks
    // ====================================================================
    private static int m_iOpenGLSolidCubeDisplayListID;
    // Responsible for indicating whether to show the camera bookmarks
    // ====================================================================
    private static bool m_nDoShowBookmarks;

    #endregion
    #region Construction and Destruction

    // Constructor
    static CameraBookmarks()
    {
      // Exactly BOOKMARKS_COUNT items are created here and the list is never resized. The read and
      // write loops depend on that fixed count, so the file always holds six items.
      m_clBookmarkItems = new List<BookmarkItem>();
      m_iOpenGLSolidCubeDisplayListID = 0;

      m_nDoShowBookmarks = false;

      // Create the unused bookmarks
      for (int i = 0; i < BOOKMARKS_COUNT; i++)
      {
        m_clBookmarkItems.Add(new BookmarkItem());
      }
    } // Constructor

    #endregion
    #region Public Properties

    // Gets the list of bookmarks
    public static List<BookmarkItem> BookmarkItemsList
    {
      // This returns the live list, not a copy, so callers can change bookmark items directly, and
      // those changes are neither clamped nor checked.
      get { return m_clBookmarkItems; }
    }

    // Gets and sets whether to show the camera bookmarks
    public static bool DoShowBookmarks
    {
      get { return m_nDoShowBookmarks; }
      set
      {
        m_nDoShowBookmarks = value;
      }
    }

    #endregion
    #region Public Methods

    // Makes sure the specified bookmark number is NOT in use
    public static void ClearBookmark(int iBookmarkNumber)
    {
      // Out-of-range numbers are clamped, not rejected, so -3 acts on slot 0 and 9 acts on slot 5.
      // Every public per-slot method follows this rule.
      if (iBookmarkNumber < 0)
      {
        iBookmarkNumber = 0;
      }
      if (iBookmarkNumber >= BOOKMARKS_COUNT)
      {
        iBookmarkNumber = (BOOKMARKS_COUNT - 1);
      }

      m_clBookmarkItems[iBookmarkNumber].Clear();
    } // ClearBookmark

    // Makes sure all bookmarks are NOT in use
    public static void ClearAllBookmarks()
    {
      foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
      {
        bookmarkItem.Clear();
      }
    } // ClearAllBookmarks

    // Retrieves the camera name used at the specified bookmark
    public static string GetBookmarkCameraName(int iBookmarkNumber)
    {
      if (iBookmarkNumber < 0)
      {
        iBookmarkNumber = 0;
      }
      if (iBookmarkNumber >= BOOKMARKS_COUNT)
      {
        iBookmarkNumber = (BOOKMARKS_COUNT - 1);
      }

      // Unused slots show a 1-based label, so slot 0 reads "Bookmark 1". A used slot shows its
      // camera mode's name instead.
      if (m_clBookmarkItems[iBookmarkNumber].IsBookmarkInUse == false)
      {
        return "Bookmark " + (iBookmarkNumber + 1);
      }
      // This indexes CameraModeList by the enum's integer value, so the list order must follow the
      // enum order.
      return Camera.CameraModeList[(int)m_clBookmarkItems[iBookmarkNumber].CameraMode];
    } // GetBookmarkCameraName

    // Transfer the state of the camera
    public static void GotoBookmark(int iBookmarkNumber, Camera cCamera)
    {
      if (iBookmarkNumber < 0)
      {
        iBookmarkNumber = 0;
      }
      if (iBookmarkNumber >= BOOKMARKS_COUNT)
      {
        iBookmarkNumber = (BOOKMARKS_COUNT - 1);
      }

      if (m_clBookmarkItems[iBookmarkNumber].IsBookmarkInUse == false)
      {
        return;
      }

      // We must be in the proper camera mode
      if (cCamera.Mode != m_clBookmarkItems[iBookmarkNumber].CameraMode)
      {
        return;
      }

      // Restore the camera
      cCamera.Position(m_clBookmarkItems[iBookmarkNumber].CameraPositionX,
                       m_clBookmarkItems[iBookmarkNumber].CameraPositionY,
                       m_clBookmarkItems[iBookmarkNumber].CameraPositionZ);

      cCamera.DollyMultiplier     = m_clBookmarkItems[iBookmarkNumber].DollyMultiplier;
      // The dolly multiplier is set before the tilt and pan call, and the projection is flagged
      // for rebuild so the new dolly value takes effect.
      cCamera.DoVCSetProjection   = true;

      // This overload of Position takes tilt then pan, the reverse of the order in which
      // SetBookmark stores pan and tilt.
      cCamera.Position(m_clBookmarkItems[iBookmarkNumber].TiltAngle,
                       m_clBookmarkItems[iBookmarkNumber].PanDirection);

      cCamera.TargetDistance      = m_clBookmarkItems[iBookmarkNumber].TargetDistance;
    } // GotoBookmark

    // Used to save a specified camera bookmark
    // ==================================================================
    public static void SetBookmark(int iBookmarkNumber, Camera.ECameraMode eCameraMode,
                                   float fCameraPositionX, float fCameraPositionY, float fCameraPositionZ,
                                   float fDollyMultiplier, float fPanDirection, float fTargetDistance, float fTiltAngle)
    {
      if (iBookmarkNumber < 0)
      {
        iBookmarkNumber = 0;
      }
      if (iBookmarkNumber >= BOOKMARKS_COUNT)
      {
        iBookmarkNumber = (BOOKMARKS_COUNT - 1);
      }

      // Save the camera
      m_clBookmarkItems[iBookmarkNumber].IsBookmarkInUse = true;
      m_clBookmarkItems[iBookmarkNumber].CameraMode = eCameraMode;
      m_clBookmarkItems[iBookmarkNumber].CameraPositionX = fCameraPositionX;
      m_clBookmarkItems[iBookmarkNumber].CameraPositionY = fCameraPositionY;
      m_clBookmarkItems[iBookmarkNumber].CameraPositionZ = fCameraPositionZ;
      m_clBookmarkItems[iBookmarkNumber].DollyMultiplier = fDollyMultiplier;
      m_clBookmarkItems[iBookmarkNumber].PanDirection = fPanDirection;
      m_clBookmarkItems[iBookmarkNumber].TargetDistance = fTargetDistance;
      m_clBookmarkItems[iBookmarkNumber].TiltAngle = fTiltAngle;
    } // SetBookmark

    // Used to save a specified camera bookmark
    // ==================================================================
    public static void SetBookmark(int iBookmarkNumber, Camera.ECameraMode eCameraMode,
                                   float fCameraPositionX, float fCameraPositionY, float fCameraPositionZ,
                                   float fPanDirection, float fTiltAngle)
    {
      // This is for modes that use a position with pan and tilt. Dolly and target distance are
      // stored as 0.
      SetBookmark(iBookmarkNumber, eCameraMode,
                  fCameraPositionX, fCameraPositionY, fCameraPositionZ,
                  0.0f,
                  fPanDirection, 0.0f, fTiltAngle);
    } // SetBookmark

    // Used to save a specified camera bookmark
    // ==================================================================
    public static void SetBookmark(int iBookmarkNumber, Camera.ECameraMode eCameraMode,
                                   float fPanDirection, float fTargetDistance, float fTiltAngle)
    {
      // This is for modes that use only pan, tilt and target distance. Position and dolly are
      // stored as 0, so Render draws this bookmark's marker at the origin.
      SetBookmark(iBookmarkNumber, eCameraMode,
                  0.0f, 0.0f, 0.0f, 
                  0.0f,
                  fPanDirection, fTargetDistance, fTiltAngle);
    } // SetBookmark

    // Used to save a specified camera bookmark
    // ==================================================================
    public static void SetBookmark(int iBookmarkNumber, Camera.ECameraMode eCameraMode,
                                   float fCameraPositionX, float fCameraPositionY, float fCameraPositionZ,
                                   float fDollyMultiplier)
    {
      // This is for modes that use position and dolly only. Pan, target distance and tilt are
      // stored as 0.
      SetBookmark(iBookmarkNumber, eCameraMode,
                  fCameraPositionX, fCameraPositionY, fCameraPositionZ,
                  fDollyMultiplier,
                  0.0f, 0.0f, 0.0f);
    } // SetBookmark

    // release all reference with the OpenGL Library
    public static void DeleteRenderObjects()
    {
      // The ID is passed by reference so DisplayList can update the stored value.
      DisplayList.DeleteDisplayList(ref m_iOpenGLSolidCubeDisplayListID);
    } // DeleteRenderObjects

    // Construct the OpenGL Rendering objects
    public static void PrepareRenderObjects()
    {
      SolidCube clSolidCube = new SolidCube();
      // Each call creates a new display list and overwrites the stored ID, so DeleteRenderObjects
      // should run before this is called again.
      m_iOpenGLSolidCubeDisplayListID = clSolidCube.CreateDisplayList(1024.0f);
    } // PrepareRenderObjects

    // Perform the render step required of the camera insances
    public static void Render()
    {
      // This check comes before the loop, so hidden bookmarks cost no per-item work. Unused slots
      // are skipped inside the loop, so they are never drawn at the origin.
      if (m_nDoShowBookmarks == false)
      {
        return;
      }

      foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
      {
        if (bookmarkItem.IsBookmarkInUse == false){
          continue;
        }

        // All markers share one cube display list and are drawn at the saved camera position.
        DisplayList.DrawDisplayList(m_iOpenGLSolidCubeDisplayListID, 
                                    0xFF007F, 
                                    bookmarkItem.CameraPositionX, 
                                    bookmarkItem.CameraPositionY, 
                                    bookmarkItem.CameraPositionZ);
      } // foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
    } // Render

    #endregion
    #region Public Methods - File I/O

    // Used to read the array of bookmarks
    static public bool ReadBlock(BinaryReader binaryReader)
    {
      // ... READ: Block Name
      Binary.ReadString(binaryReader, 32);

      // ... READ: Block Version
      uint uiFileBlockVersion = binaryReader.ReadUInt32();
      // Any other version value rejects the whole block before a single bookmark is touched, so a
      // failed read leaves the current bookmarks as they were.
      if (uiFileBlockVersion != FILE_BLOCK_VERSION) { return false; }

      // ... READ: Block Contents
      foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
      {
        // Field order here must match WriteBlock exactly, because the block has no per-field tags
        // and one moved read shifts every value after it.
        bookmarkItem.IsBookmarkInUse = Binary.ReadBool(binaryReader);
        bookmarkItem.CameraMode = (Camera.ECameraMode)binaryReader.ReadInt32();
        bookmarkItem.CameraPositionX = binaryReader.ReadSingle();
        bookmarkItem.CameraPositionY = binaryReader.ReadSingle();
        bookmarkItem.CameraPositionZ = binaryReader.ReadSingle();
        bookmarkItem.DollyMultiplier = binaryReader.ReadSingle();
        bookmarkItem.PanDirection = binaryReader.ReadSingle();
        bookmarkItem.TargetDistance = binaryReader.ReadSingle();
        bookmarkItem.TiltAngle = binaryReader.ReadSingle();
      }

      // ... READ: Padding
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // Make sure the PROPERTIES are valid
      ValidateProperties();

      return true;
    } // ReadBlock

    // Used to write the array of bookmarks
    static public bool WriteBlock(BinaryWriter binaryWriter)
    {
      // ... WRITE: Block Name
      Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, 32);

      // ... WRITE: Block Version
      binaryWriter.Write(FILE_BLOCK_VERSION);

      // ... WRITE: Block Contents
      foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
      {
        Binary.WriteBool(binaryWriter, bookmarkItem.IsBookmarkInUse);
        // The mode is written as a 32-bit int to match the ReadInt32 call in ReadBlock.
        binaryWriter.Write((int)bookmarkItem.CameraMode);
        binaryWriter.Write((float)bookmarkItem.CameraPositionX);
        binaryWriter.Write((float)bookmarkItem.CameraPositionY);
        binaryWriter.Write((float)bookmarkItem.CameraPositionZ);
        binaryWriter.Write((float)bookmarkItem.DollyMultiplier);
        binaryWriter.Write((float)bookmarkItem.PanDirection);
        binaryWriter.Write((float)bookmarkItem.TargetDistance);
        binaryWriter.Write((float)bookmarkItem.TiltAngle);
      }

      // ... WRITE: Padding
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      return true;
    } // WriteBlock

    // Used to validate the values
    static private void ValidateProperties()
    {
      // We use this loop, because the list could have gotten corrupted during the
      // reading of the preferences file
      foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
      {
        // The cast from the stored int accepts any integer, so an unknown mode is pulled to the
        // nearest end of the enum range rather than left to index past CameraModeList.
        if (bookmarkItem.CameraMode < 0) { bookmarkItem.CameraMode = Camera.ECameraMode.Free; }
        if (bookmarkItem.CameraMode > Camera.ECameraMode.WASD) { bookmarkItem.CameraMode = Camera.ECameraMode.WASD; }

        bookmarkItem.CameraPositionX = Numberx.Clamp(bookmarkItem.CameraPositionX, -20971520.0f, 20971520.0f);
        bookmarkItem.CameraPositionY = Numberx.Clamp(bookmarkItem.CameraPositionY, -20971520.0f, 20971520.0f);
        bookmarkItem.CameraPositionZ = Numberx.Clamp(bookmarkItem.CameraPositionZ, -20971520.0f, 20971520.0f);

        // This also applies to unused bookmarks. A cleared item with a dolly of 0 is raised to
        // 0.01 and a target distance of 0 to 8 once a block has been loaded.
        bookmarkItem.DollyMultiplier = Numberx.Clamp(bookmarkItem.DollyMultiplier, 0.01f, 100.0f);

        bookmarkItem.PanDirection = Numberx.Clamp(bookmarkItem.PanDirection, 0.0f, 360.0f);
        // The upper limit of 41943040 is twice the position limit of 20971520.
        bookmarkItem.TargetDistance = Numberx.Clamp(bookmarkItem.TargetDistance, 8.0f, 41943040.0f);
        bookmarkItem.TiltAngle = Numberx.Clamp(bookmarkItem.TiltAngle, -89.0f, 45.0f);
      } // foreach (BookmarkItem bookmarkItem in m_clBookmarkItems)
    } // ValidateProperties

    #endregion
    #region Public Class - BookmarkItem

    // An instance of this class represents a user defined camera bookmark
    public class BookmarkItem
    {
      // ###################################################################
      #region Private Data Members

      private bool m_nIsBookmarkInUse;
      /// <summary>
      /// A new item starts in Orbit mode with everything else zero, the same state that Clear
      /// produces.
      /// </summary>
      private Camera.ECameraMode m_eCameraMode = Camera.ECameraMode.Orbit;
      private float m_fCameraPositionX;
      private float m_fCameraPositionY;      
      private float m_fCameraPositionZ;
      private float m_fDollyMultiplier;     
      private float m_fPanDirection;
      private float m_fTargetDistance;      
      private float m_fTiltAngle;

      #endregion
      #region Construction and Destruction

      // Constructor 
      public BookmarkItem()
      {
      } // Constructor

      #endregion
      #region Public Properties

      // Gets and sets whether this bookmark is in use
      public bool IsBookmarkInUse
      {
        get { return m_nIsBookmarkInUse; }
        set { m_nIsBookmarkInUse = value; }
      }

      // Gets and sets the camera mode at the time this bookmark was set
      public Camera.ECameraMode CameraMode
      {
        get { return m_eCameraMode; }
        set { m_eCameraMode = value; }
      }

      // Gets and sets the camera X position at the time this bookmark was set
      public float CameraPositionX
      {
        get { return m_fCameraPositionX; }
        set { m_fCameraPositionX = value; }
      }

      // Gets and sets the camera Y position at the time this bookmark was set
      public float CameraPositionY
      {
        get { return m_fCameraPositionY; }
        set { m_fCameraPositionY = value; }
      }

      // Gets and sets the camera Z position at the time this bookmark was set
      public float CameraPositionZ
      {
        get { return m_fCameraPositionZ; }
        set { m_fCameraPositionZ = value; }
      }

      // Gets and sets the camera dolly multiplier at the time this bookmark was set
      public float DollyMultiplier
      {
        get { return m_fDollyMultiplier; }
        set { m_fDollyMultiplier = value; }
      }

      // Gets and sets the camera pan direction at the time this bookmark was set
      public float PanDirection
      {
        get { return m_fPanDirection; }
        set { m_fPanDirection = value; }
      }

      // Gets and sets the camera target distance at the time this bookmark was set
      public float TargetDistance
      {
        get { return m_fTargetDistance; }
        set { m_fTargetDistance = value; }
      }

      // Gets and sets the camera tilt angle at the time this bookmark was set
      public float TiltAngle
      {
        get { return m_fTiltAngle; }
        set { m_fTiltAngle = value; }
      }

      #endregion
      #region Public Methods

      // Clear this bookmark
      public void Clear()
      {
        m_nIsBookmarkInUse   = false;
        // Clear restores the same defaults as a newly constructed item, so cleared and never-used
        // slots cannot be told apart, on disk or in memory.
        m_eCameraMode        = Camera.ECameraMode.Orbit;
        m_fCameraPositionX   = 0.0f;
        m_fCameraPositionY   = 0.0f;
        m_fCameraPositionZ   = 0.0f;
        m_fDollyMultiplier   = 0.0f;
        m_fPanDirection      = 0.0f;
        m_fTargetDistance    = 0.0f;
        m_fTiltAngle         = 0.0f;
      } // Clear

      #endregion
    } // class - BookmarkItem

    #endregion
  } // class - CameraBookmarks

  // ########################################################################
}
