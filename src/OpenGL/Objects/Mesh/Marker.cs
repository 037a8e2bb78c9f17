/*
 * Draws flat, textured marker squares in the OpenGL scene, with each style selecting one of 50
 * bitmap textures. PrepareRenderObjects must run with a current GL context before Draw. It
 * compiles one double-sided square into a display list and uploads one texture per style, in slots
 * ordered to match EMarkerStyle and MarkerStyleList. Draw positions, rotates, scales and tints
 * that shared square and binds the style's texture; DeleteRenderObjects releases the list and the
 * textures. All state is static and shared by every caller.
 */
using System.Drawing;

namespace QUAMERA.HMES.OpenGL.Objects.Mesh
{
  internal static class Marker
  {
    #region Enumerations

    /// <summary>
    /// Member order is the texture slot index, because Draw casts the style to int to index
    /// m_iTextureList. Any insertion or reordering must be matched in PrepareRenderObjects and
    /// MarkerStyleList.
    /// </summary>
    public enum EMarkerStyle
    {
      Default,
      AlphabetA,
      AlphabetB,
      AlphabetC,
      AlphabetD,
      AlphabetE,
      AlphabetF,
      AlphabetG,
      AlphabetH,
      AlphabetI,
      AlphabetJ,
      AlphabetK,
      AlphabetL,
      AlphabetM,
      AlphabetN,
      AlphabetO,
      AlphabetP,
      AlphabetQ,
      AlphabetR,
      AlphabetS,
      AlphabetT,
      AlphabetU,
      AlphabetV,
      AlphabetW,
      AlphabetX,
      AlphabetY,
      AlphabetZ,
      Number0,
      Number1,
      Number2,
      Number3,
      Number4,
      Number5,
      Number6,
      Number7,
      Number8,
      Number9,
      IconFileOpen,
      IconFileSave,
      IconNo,
      IconSky,
      IconSound,
      IconSpace,
      IconTrigger,
      IconTriggeredSound,
      IconWall,
      IconWeatherCloudy,
      IconWeatherLightning,
      IconWeatherStorm,
      IconWeatherSunny
    }

    #endregion
    #region Constants

    public const EMarkerStyle MARKERSTYLE_MINIMUM = EMarkerStyle.Default; 
    public const EMarkerStyle MARKERSTYLE_MAXIMUM = EMarkerStyle.IconWeatherSunny;
    public const EMarkerStyle MARKERSTYLE_DEFAULT = EMarkerStyle.Default;
    /// <summary>
    /// Equals the number of EMarkerStyle members: 1 default, 26 letters, 10 digits and 13 icons.
    /// </summary>
    public const int MARKERSTYLE_COUNT = 50;

    //---

    private const int NUM_TEXTURELISTNAMES = 50;
    /// <summary>
    /// Edge length of the marker square in model units; CreateDisplayList spans it from -512 to 512
    /// on X and Y.
    /// </summary>
    private const int SIZE_DEFAULT = 1024;

    #endregion
    #region Variables

    private static int m_iDisplayList;
    /// <summary>
    /// Texture names indexed by (int)EMarkerStyle and filled by glGenTextures in
    /// PrepareRenderObjects.
    /// </summary>
    private static int[] m_iTextureList = new int[NUM_TEXTURELISTNAMES];

    #endregion
    #region Public

    public static void PrepareRenderObjects()
    {
      m_iDisplayList = CreateDisplayList();
      // Zeroing first means a zero in slot 0 after glGenTextures signals that no names were
      // produced, and then no bitmap is uploaded. The display list has already been created either
      // way.
      for (int iIndex = 0; iIndex < NUM_TEXTURELISTNAMES; iIndex++)
      {
        m_iTextureList[iIndex] = 0;
      }
      API.OpenGL32_glGenTextures(NUM_TEXTURELISTNAMES, m_iTextureList);
      if (m_iTextureList[0] == 0)
      {
        return;
      }
      // Slot numbers follow EMarkerStyle order; for example, AlphabetA is 1 and Number0 is 27.
      BindTexture(Properties.Resources.imgTextureMarkerDefault, 0);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaA, 1);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaB, 2);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaC, 3);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaD, 4);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaE, 5);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaF, 6);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaG, 7);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaH, 8);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaI, 9);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaJ, 10);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaK, 11);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaL, 12);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaM, 13);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaN, 14);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaO, 15);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaP, 16);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaQ, 17);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaR, 18);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaS, 19);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaT, 20);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaU, 21);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaV, 22);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaW, 23);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaX, 24);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaY, 25);
      BindTexture(Properties.Resources.imgTextureMarkerAlphaZ, 26);
      BindTexture(Properties.Resources.imgTextureMarkerNum0, 27);
      BindTexture(Properties.Resources.imgTextureMarkerNum1, 28);
      BindTexture(Properties.Resources.imgTextureMarkerNum2, 29);
      BindTexture(Properties.Resources.imgTextureMarkerNum3, 30);
      BindTexture(Properties.Resources.imgTextureMarkerNum4, 31);
      BindTexture(Properties.Resources.imgTextureMarkerNum5, 32);
      BindTexture(Properties.Resources.imgTextureMarkerNum6, 33);
      BindTexture(Properties.Resources.imgTextureMarkerNum7, 34);
      BindTexture(Properties.Resources.imgTextureMarkerNum8, 35);
      BindTexture(Properties.Resources.imgTextureMarkerNum9, 36);
      BindTexture(Properties.Resources.imgTextureMarkerFileOpen, 37);
      BindTexture(Properties.Resources.imgTextureMarkerFileSave, 38);
      BindTexture(Properties.Resources.imgTextureMarkerNo, 39);
      BindTexture(Properties.Resources.imgTextureMarkerSky, 40);
      BindTexture(Properties.Resources.imgTextureMarkerSound, 41);
      BindTexture(Properties.Resources.imgTextureMarkerSpace, 42);
      BindTexture(Properties.Resources.imgTextureMarkerTrigger, 43);
      BindTexture(Properties.Resources.imgTextureMarkerTriggeredSound, 44);
      BindTexture(Properties.Resources.imgTextureMarkerWall, 45);
      BindTexture(Properties.Resources.imgTextureMarkerWeatherCloudy, 46);
      BindTexture(Properties.Resources.imgTextureMarkerWeatherLightning, 47);
      BindTexture(Properties.Resources.imgTextureMarkerWeatherStorm, 48);
      BindTexture(Properties.Resources.imgTextureMarkerWeatherSunny, 49);
    }

    public static void DeleteRenderObjects()
    {
      DisplayList.DeleteDisplayList(ref m_iDisplayList);
      Texture.DeleteTextureList(NUM_TEXTURELISTNAMES, ref m_iTextureList);
    }

    /// <summary>
    /// Display names in the same order as EMarkerStyle, so an index into this array is also a style
    /// value.
    /// </summary>
    public static string[] MarkerStyleList =
    {
      "Default",
      "Alphabet A", "Alphabet B", "Alphabet C", "Alphabet D", "Alphabet E",
      "Alphabet F", "Alphabet G", "Alphabet H", "Alphabet I", "Alphabet J",
      "Alphabet K", "Alphabet L", "Alphabet M", "Alphabet N", "Alphabet O",
      "Alphabet P", "Alphabet Q", "Alphabet R", "Alphabet S", "Alphabet T",
      "Alphabet U", "Alphabet V", "Alphabet W", "Alphabet X", "Alphabet Y",
      "Alphabet Z",
      "Number 0", "Number 1", "Number 2", "Number 3", "Number 4",
      "Number 5", "Number 6", "Number 7", "Number 8", "Number 9",
      "Icon File Open",
      "Icon File Save",
      "Icon No",
      "Icon Sky",
      "Icon Sound",
      "Icon Space",
      "Icon Trigger",
      "Icon Trigger Sound",
      "Icon Wall",
      "Icon Weather Cloudy",
      "Icon Weather Lightning",
      "Icon Weather Storm",
      "Icon Weather Sunny"
    };

    /// <summary>
    /// Angles are in degrees, as glRotatef takes them. Translation, rotation and scale are skipped
    /// at identity values. Because OpenGL post-multiplies, vertices are scaled first, then rotated
    /// about X, then Y, then Z, then moved. Push/pop leaves the caller's modelview unchanged. A
    /// style outside the enum range throws IndexOutOfRangeException.
    /// </summary>
    public static void Draw(EMarkerStyle eMarkerStyle, System.Drawing.Color colorColor, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ, float fScaleX, float fScaleY, float fScaleZ)
    {
      API.OpenGL32_glPushMatrix();
      if ((fLocationX != 0) || (fLocationY != 0) || (fLocationZ != 0))
      {
        API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
      }
      if (fRotationZ != 0)
      {
        API.OpenGL32_glRotatef(fRotationZ, 0, 0, 1);
      }
      if (fRotationY != 0)
      {
        API.OpenGL32_glRotatef(fRotationY, 0, 1, 0);
      }
      if (fRotationX != 0)
      {
        API.OpenGL32_glRotatef(fRotationX, 1, 0, 0);
      }
      if ((fScaleX != 1) || (fScaleY != 1) || (fScaleZ != 1))
      {
        API.OpenGL32_glScalef(fScaleX, fScaleY, fScaleZ);
      }
      API.OpenGL32_glColor3f(colorColor);
      API.OpenGL32_glBindTexture(API.OpenGL32_GL_TEXTURE_2D, m_iTextureList[(int)eMarkerStyle]);
      API.OpenGL32_glCallList(m_iDisplayList);
      // Leaves texture 0 bound afterwards, so later drawing does not pick up the marker texture.
      API.OpenGL32_glBindTexture(API.OpenGL32_GL_TEXTURE_2D, 0);
      API.OpenGL32_glPopMatrix();
    }

    #endregion
    #region Private

    /// <summary>
    /// Uploads from a fresh Bitmap copy of the resource and disposes the copy afterwards. Any
    /// exception is swallowed, so a failed image leaves that slot without pixels and loading goes
    /// on with the next style.
    /// </summary>
    private static void BindTexture(Bitmap bmpResource, int iTextureListNumber)
    {
      try
      {
        Bitmap bmpImage = new Bitmap(bmpResource);
        Texture.Bind(bmpImage, m_iTextureList[iTextureListNumber], true, API.OpenGL32_GL_CLAMP_TO_EDGE);
        bmpImage.Dispose();
      }
      catch
      { } //nop
    }

    private static int CreateDisplayList()
    {
      // Returns 0 when OpenGL gives no list name, and compiles nothing in that case.
      int iDisplayList = API.OpenGL32_glGenLists(1);
      if (iDisplayList == 0)
      {
        return 0;
      }
      // Half of SIZE_DEFAULT: 1024 / 2 = 512.
      float fIncrement = SIZE_DEFAULT / 2;
      //Both sides.
      API.OpenGL32_glNewList(iDisplayList, API.OpenGL32_GL_COMPILE);
      // One strip of eight vertices. The first four make the front square; the last four repeat it
      // with X mirrored, so the texture reads the right way from behind. The two joining triangles
      // reuse the positions (512, 512) and (512, -512), so they have zero area. The back triangles
      // wind opposite to the front ones, so each face is front-facing from its own side.
      API.OpenGL32_glBegin(API.OpenGL32_GL_TRIANGLE_STRIP);
      //Font side.
      API.OpenGL32_glTexCoord2f(0, 0);
      API.OpenGL32_glVertex3f(-fIncrement, fIncrement, 0);
      API.OpenGL32_glTexCoord2f(0, 1);
      API.OpenGL32_glVertex3f(-fIncrement, -fIncrement, 0);
      API.OpenGL32_glTexCoord2f(1, 0);
      API.OpenGL32_glVertex3f(fIncrement, fIncrement, 0);
      API.OpenGL32_glTexCoord2f(1, 1);
      API.OpenGL32_glVertex3f(fIncrement, -fIncrement, 0);
      //---
      //Back side.
      API.OpenGL32_glTexCoord2f(0, 0);
      API.OpenGL32_glVertex3f(fIncrement, fIncrement, 0);
      API.OpenGL32_glTexCoord2f(0, 1);
      API.OpenGL32_glVertex3f(fIncrement, -fIncrement, 0);
      API.OpenGL32_glTexCoord2f(1, 0);
      API.OpenGL32_glVertex3f(-fIncrement, fIncrement, 0);
      API.OpenGL32_glTexCoord2f(1, 1);
      API.OpenGL32_glVertex3f(-fIncrement, -fIncrement, 0);
      //---
      API.OpenGL32_glEnd();
      API.OpenGL32_glEndList();
      return iDisplayList;
    }

    #endregion
  }
}
