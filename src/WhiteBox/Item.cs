/*
 * Holds one editable scene object: its kind, its appearance settings, its position, rotation and
 * scale. It can draw itself through OpenGL and can read or write itself as a fixed-layout binary
 * record. Draw reads only the fields, so a caller sets the properties (or calls Default or Copy)
 * and then calls Draw each frame. ReadItem and WriteItem walk the same 39 values in the same
 * order, followed by a fixed run of padding bytes. Any field added or reordered must change both
 * methods together. ReadItem clamps each loaded value into a range, but the property setters and
 * WriteItem pass values through unchecked.
 */
using System;

using Color = System.Drawing.Color;

using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Primitives;
using QUAMERA.HMES.OpenGL.Shapes;
using Common = QUAMERA.HMES.OpenGL.Shapes.Common;


namespace QUAMERA.HMES.WhiteBox
{ //class Item

	/// <summary>
	/// Each instance owns its own set of shape helpers and a full copy of every shape parameter,
	/// even though any one object type reads only some of them. Changing ObjectType therefore keeps
	/// earlier settings, such as radius or arrow style, for when the type is switched back.
	/// </summary>
	internal class Item
	{ //FIELDS
		/// <summary>
		/// Solid shape helpers are created once per item and reused on every Draw. The wireframe
		/// flag picks between these and the wire helpers below for most 3D types.
		/// </summary>
		private SolidCone       m_cSolidCone       = new SolidCone();
		private SolidCube       m_cSolidCube       = new SolidCube();
		private SolidCylinder   m_cSolidCylinder   = new SolidCylinder();
		private SolidDiamond    m_cSolidDiamond    = new SolidDiamond();
		private SolidDisc       m_cSolidDisc       = new SolidDisc();
		private SolidPlane      m_cSolidPlane      = new SolidPlane();
		private SolidPyramid    m_cSolidPyramid    = new SolidPyramid();
		private SolidSphere     m_cSolidSphere     = new SolidSphere();
		/// <summary>
		/// Wire counterparts of the solid helpers. Draw calls one of them in place of its solid
		/// twin only when m_nIsWireframe is set.
		/// </summary>
		private WireCone        m_cWireCone        = new WireCone();
		private WireCube        m_cWireCube        = new WireCube();
		private WireCylinder    m_cWireCylinder    = new WireCylinder();
		private WireDiamond     m_cWireDiamond     = new WireDiamond();
		private WireDisc        m_cWireDisc        = new WireDisc();
		private WirePlane       m_cWirePlane       = new WirePlane();
		private WirePyramid     m_cWirePyramid     = new WirePyramid();
		private WireSphere      m_cWireSphere      = new WireSphere();

		/// <summary>
		/// Flat shape helpers. Draw calls them with no solid/wire split, and most of them also take
		/// m_eAxes to pick the drawing plane.
		/// </summary>
		private Arc     m_cArc      = new Arc();
		private Arrow   m_cArrow    = new Arrow();
		private Circle  m_cCircle   = new Circle();
		private Ellipse m_cEllipse  = new Ellipse();
		private Line    m_cLine     = new Line();
		private Point   m_cPoint    = new Point();
		private Rectangle m_cRectangle  = new Rectangle();
		private Square  m_cSquare   = new Square();

		/// <summary>
		/// A new instance starts with an empty name. NAME_DEFAULT is only applied when Default() is
		/// called.
		/// </summary>
		private string          m_zName         = "";
		private string          m_zComment      = "";

		/// <summary>
		/// Kept between INDEX_MINIMUM and INDEX_MAXIMUM only when loaded through ReadItem.
		/// </summary>
		private int             m_iIndex;
		private int             m_iGroup;
		/// <summary>
		/// Selects which helper Draw calls and whether lighting may be enabled. None draws nothing.
		/// </summary>
		private EObjectType     m_eObjectType;
		private bool            m_nIsSelected;
		/// <summary>
		/// Stored and saved, but Draw does not test it, so hiding an item is up to the caller.
		/// </summary>
		private bool            m_nIsVisible        = true;
		private Color           m_cColor            = OpenGL.Objects.Common.COLOR_DEFAULT;
		/// <summary>
		/// Passed with m_cColor to glColor4f. ReadItem keeps it in 0..255.
		/// </summary>
		private int             m_iAlpha            = 255;

		private float           m_fLineWidth        = 1;
		private Common.EAxes    m_eAxes             = Common.EAxes.XZ;
		private EArrowStyle     m_eArrowStyle       = EArrowStyle.Simple;
		/// <summary>
		/// Shape dimensions start at the *_DEFAULT constants declared further down. Default()
		/// reassigns the same values.
		/// </summary>
		private float           m_fSize             = SIZE_DEFAULT;
		private float           m_fWidth            = WIDTH_DEFAULT;
		private float           m_fLength           = LENGTH_DEFAULT;
		private float           m_fHeight           = HEIGHT_DEFAULT;
		private float           m_fRadius           = RADIUS_DEFAULT;
		private float           m_fBaseRadius       = BASERADIUS_DEFAULT;
		private float           m_fTopRadius        = TOPRADIUS_DEFAULT;
		private int             m_iSides            = SIDES_DEFAULT;
		private int             m_iSegments         = SEGMENTS_DEFAULT;
		private int             m_iWidthSegments    = WIDTHSEGMENTS_DEFAULT;
		private int             m_iLengthSegments   = LENGTHSEGMENTS_DEFAULT;
		/// <summary>
		/// Start and arc angles start at zero and, unlike most other loaded values, are not clamped
		/// by ReadItem.
		/// </summary>
		private float           m_fStartAngle;
		private float           m_fArcAngle;
		/// <summary>
		/// Shading defaults to on, so 3D shapes get lighting unless it is turned off.
		/// </summary>
		private bool		    m_nIsShaded         = true;
		private bool            m_nIsSmooth;
		private bool            m_nIsPie;
		private bool            m_nIsTwoSided;
		private bool            m_nIsWireframe;

		/// <summary>
		/// Transform parts applied by Draw in the order translate, then rotate, then scale. Zero
		/// location and rotation and unit scale mean no transform call is made.
		/// </summary>
		private float           m_fLocationX;
		private float           m_fLocationY;
		private float           m_fLocationZ;
		private float           m_fRotationX;
		private float           m_fRotationY;
		private float           m_fRotationZ;
		/// <summary>
		/// Scale starts at 1, the value for which Draw skips glScalef.
		/// </summary>
		private float           m_fScaleX           = 1;
		private float           m_fScaleY           = 1;
		private float           m_fScaleZ           = 1;


		public  const    long   FILE_BLOCK_PROPERTIES_LENGTH = 512;

		/// <summary>
		/// Number of filler bytes that ReadItem skips and WriteItem emits after the last property.
		/// It keeps the reader and writer in step and must match on both sides.
		/// </summary>
		public  const    int    FILE_BLOCK_PADDING      = 76; //(Padding)

		/// <summary>
		/// Equals the number of values ReadItem reads and WriteItem writes, one for each name in
		/// the trailing list.
		/// </summary>
		public  const    int    PROPERTIES_COUNT        = 39; //INDEX, NAME, GROUP, COMMENT, OBJECTTYPE, ISSELECTED, ISVISIBLE, COLOR, ALPHA, LINEWIDTH, AXES, ARROWSTYLE, SIZE, WIDTH, LENGTH, HEIGHT, RADIUS, BASERADIUS, TOPRADIUS, SIDES, SEGMENTS, WIDTHSEGMENTS, LENGTHSEGMENTS, STARTANGLE, ARCANGLE, ISPIE, ISSHADED, ISSMOOTH, ISTWOSIDED, ISWIREFRAME, LOCATIONX, LOCATIONY, LOCATIONZ, ROTATIONX, ROTATIONY, ROTATIONZ, SCALEX, SCALEY, SCALEZ
		/// <summary>
		/// Bounds applied to the index on load. INDEX_MAXIMUM is also reused as the upper clamp for
		/// the three segment counts.
		/// </summary>
		public  const    int    INDEX_MINIMUM           = 0;
		public  const    int    INDEX_MAXIMUM           = 1024;
		/// <summary>
		/// The name and comment are stored in slots one longer than these limits (32 and 256 passed
		/// to Binary).
		/// </summary>
		public  const    int    NAME_MAXLENGTH          = 31;
		public  const    int    GROUP_MINIMUM           = 0;
		/// <summary>
		/// GROUP_MAXIMUM also serves as the upper clamp for m_iSides in ReadItem.
		/// </summary>
		public  const    int    GROUP_MAXIMUM           = 256;
		public  const    int    COMMENT_MAXLENGTH       = 255;
		/// <summary>
		/// Starting values for shape dimensions and tessellation counts, used by the field
		/// initializers and by Default().
		/// </summary>
		public  const    float  SIZE_DEFAULT            = 1024;
		public  const    float  WIDTH_DEFAULT           = 1024;
		public  const    float  LENGTH_DEFAULT          = 1024;
		public  const    float  HEIGHT_DEFAULT          = 1024;
		public  const    float  RADIUS_DEFAULT          = 512;
		public  const    float  BASERADIUS_DEFAULT      = 512;
		/// <summary>
		/// ReadItem clamps the top radius to at least 1, so a cone read from a file never has a
		/// zero top.
		/// </summary>
		public  const    float  TOPRADIUS_DEFAULT       = 1;
		public  const    int    SIDES_DEFAULT           = 16;
		public  const    int    SEGMENTS_DEFAULT        = 16;
		public  const    int    WIDTHSEGMENTS_DEFAULT   = 16;
		public  const    int    LENGTHSEGMENTS_DEFAULT  = 16;
		public  const    float  STARTANGLE_DEFAULT      = 0;
		public  const    float  ARCANGLE_DEFAULT        = 0;

		/// <summary>
		/// Bounds used by ReadItem to pin an out-of-range stored type, for example -3 becomes None
		/// and 20 becomes Square. They rely on None and Square being the first and last enum
		/// members.
		/// </summary>
		public  const    EObjectType OBJECTTYPE_MINIMUM     = EObjectType.None;
		public  const    EObjectType OBJECTTYPE_MAXIMUM     = EObjectType.Square;
		public  const    EObjectType OBJECTTYPE_DEFAULT     = EObjectType.None;

		/// <summary>
		/// Stored as its int value, so inserting or reordering members changes what existing files
		/// load as. ObjectTypeList must keep the same order.
		/// </summary>
		public  enum EObjectType { None, Cone, Cube, Cylinder, Diamond, Disc, Plane, Pyramid, Sphere, Arc, Arrow, Circle, Ellipse, Line, Point, Rectangle, Square };

		/// <summary>
		/// Minimum and maximum are the first and last members of EArrowStyle and are used only to
		/// clamp loaded values. The default, Simple, is a different member.
		/// </summary>
		public  const    EArrowStyle ARROWSTYLE_MINIMUM = EArrowStyle.HeadSimple;
		public  const    EArrowStyle ARROWSTYLE_MAXIMUM = EArrowStyle.DoubleOutline;
		public  const    EArrowStyle ARROWSTYLE_DEFAULT = EArrowStyle.Simple;

		/// <summary>
		/// Same int-storage rule as EObjectType, with ArrowStyleList giving display text in the
		/// same order.
		/// </summary>
		public  enum EArrowStyle { HeadSimple, HeadClosed, HeadDelta, Simple, Closed, Delta, Outline, DoubleSimple, DoubleClosed, DoubleDelta, DoubleOutline };

		/// <summary>
		/// Display strings parallel to the enums, one per member in declaration order (17 and 11
		/// entries). This lets a list index be cast directly to the enum.
		/// </summary>
		public  static  string[] ObjectTypeList = { "None", "Cone", "Cube", "Cylinder", "Diamond", "Disc", "Plane", "Pyramid", "Sphere", "Arc", "Arrow", "Circle", "Ellipse", "Line", "Point", "Rectangle", "Square" };
		public  static  string[] ArrowStyleList = { "Head Simple", "Head Closed", "Head Delta", "Simple", "Closed", "Delta", "Outline", "Double Simple", "Double Closed", "Double Delta", "Double Outline" };

		/// <summary>
		/// Name given by Default(). The field initializer uses an empty string instead.
		/// </summary>
		private const   string  NAME_DEFAULT    = "new whitebox object";

		//PROPERTIES

		public  int             Index       { get { return m_iIndex;        } set { m_iIndex = value; } }
		/// <summary>
		/// Every property is a plain pass-through with no validation. Out-of-range values set here
		/// reach Draw and WriteItem unchanged until the next ReadItem clamps them.
		/// </summary>
		public  string          Name        { get { return m_zName;         } set { m_zName = value; } }
		public  int             Group       { get { return m_iGroup;        } set { m_iGroup = value; } }
		public  string          Comment     { get { return m_zComment;      } set { m_zComment = value; } }
		public  EObjectType     ObjectType  { get { return m_eObjectType;   } set { m_eObjectType = value; } }
		public  bool            IsSelected  { get { return m_nIsSelected;   } set { m_nIsSelected = value; } }
		public  bool            IsVisible   { get { return m_nIsVisible;    } set { m_nIsVisible = value; } }
		public  Color           Color       { get { return m_cColor;        } set { m_cColor = value; } }
		public  int             Alpha       { get { return m_iAlpha;        } set { m_iAlpha = value; } }
		public  float           LineWidth   { get { return m_fLineWidth;    } set { m_fLineWidth = value; } }
		public  Common.EAxes    Axes        { get { return m_eAxes;         } set { m_eAxes = value; } }
		public  EArrowStyle     ArrowStyle  { get { return m_eArrowStyle;   } set { m_eArrowStyle = value; } }
		public  float           Size        { get { return m_fSize;         } set { m_fSize = value; } }
		public  float           Width       { get { return m_fWidth;        } set { m_fWidth = value; } }
		public  float           Length      { get { return m_fLength;       } set { m_fLength = value; } }
		public  float           Height      { get { return m_fHeight;       } set { m_fHeight = value; } }
		public  float           Radius      { get { return m_fRadius;       } set { m_fRadius = value; } }
		public  float           BaseRadius  { get { return m_fBaseRadius;   } set { m_fBaseRadius = value; } }
		public  float           TopRadius   { get { return m_fTopRadius;    } set { m_fTopRadius = value; } }
		public  int             Sides       { get { return m_iSides;        } set { m_iSides = value; } }
		public  int             Segments    { get { return m_iSegments;     } set { m_iSegments = value; } }
		public  int             WidthSegments       { get { return m_iWidthSegments;    } set { m_iWidthSegments = value; } }
		public  int             LengthSegments      { get { return m_iLengthSegments;   } set { m_iLengthSegments = value; } }
		public  float           StartAngle  { get { return m_fStartAngle;   } set { m_fStartAngle = value; } }
		public  float           ArcAngle    { get { return m_fArcAngle;     } set { m_fArcAngle = value; } }
		public  bool            IsPie       { get { return m_nIsPie;        } set { m_nIsPie = value; } }
		public  bool		    IsShaded    { get { return m_nIsShaded;     } set { m_nIsShaded = value; } }
		public  bool            IsSmooth    { get { return m_nIsSmooth;     } set { m_nIsSmooth = value; } }
		public  bool            IsTwoSided  { get { return m_nIsTwoSided;   } set { m_nIsTwoSided = value; } }
		public  bool            IsWireframe { get { return m_nIsWireframe;  } set { m_nIsWireframe = value; } }

		public  float           LocationX   { get { return m_fLocationX;    } set { m_fLocationX = value; } }
		public  float           LocationY   { get { return m_fLocationY;    } set { m_fLocationY = value; } }
		public  float           LocationZ   { get { return m_fLocationZ;    } set { m_fLocationZ = value; } }
		public  float           RotationX   { get { return m_fRotationX;    } set { m_fRotationX = value; } }
		public  float           RotationY   { get { return m_fRotationY;    } set { m_fRotationY = value; } }
		public  float           RotationZ   { get { return m_fRotationZ;    } set { m_fRotationZ = value; } }
		public  float           ScaleX      { get { return m_fScaleX;       } set { m_fScaleX = value; } }
		public  float           ScaleY      { get { return m_fScaleY;       } set { m_fScaleY = value; } }
		public  float           ScaleZ      { get { return m_fScaleZ;       } set { m_fScaleZ = value; } }



		//METHODS

		public  void            Default()
		{ //Default
			// Resets every field to its starting value, including the name, which becomes
			// NAME_DEFAULT rather than the empty string a new instance holds. The shape helper
			// objects are left as they are.
			m_iIndex        = 0;
			m_zName         = NAME_DEFAULT;
			m_iGroup        = 0;
			m_zComment      = "";
			m_eObjectType   = EObjectType.None;
			m_nIsSelected   = false;
			m_nIsVisible    = true;
			m_cColor        = OpenGL.Objects.Common.COLOR_DEFAULT;
			m_iAlpha        = 255;
			m_fLineWidth    = 1;
			m_eAxes         = Common.EAxes.XZ;
			m_eArrowStyle   = EArrowStyle.Simple;
			m_fSize         = SIZE_DEFAULT;
			m_fWidth        = WIDTH_DEFAULT;
			m_fLength       = LENGTH_DEFAULT;
			m_fHeight       = HEIGHT_DEFAULT;
			m_fRadius       = RADIUS_DEFAULT;
			m_fBaseRadius   = BASERADIUS_DEFAULT;
			m_fTopRadius    = TOPRADIUS_DEFAULT;
			m_iSides        = SIDES_DEFAULT;
			m_iSegments     = SEGMENTS_DEFAULT;
			m_iWidthSegments    = WIDTHSEGMENTS_DEFAULT;
			m_iLengthSegments   = LENGTHSEGMENTS_DEFAULT;
			m_fStartAngle   = STARTANGLE_DEFAULT;
			m_fArcAngle     = ARCANGLE_DEFAULT;
			m_nIsPie        = false;
			m_nIsShaded     = true;
			m_nIsSmooth     = false;
			m_nIsTwoSided   = false;
			m_nIsWireframe  = false;
			m_fLocationX    = 0;
			m_fLocationY    = 0;
			m_fLocationZ    = 0;
			m_fRotationX    = 0;
			m_fRotationY    = 0;
			m_fRotationZ    = 0;
			m_fScaleX       = 1;
			m_fScaleY       = 1;
			m_fScaleZ       = 1;
		} //Default

		/// <summary>
		/// Copies every stored property from cItem through its public getters, except IsSelected.
		/// This item keeps its own selection state, and the shape helpers are not shared. cItem
		/// must not be null.
		/// </summary>
		public  void            Copy(Item cItem)
		{ //Copy
			m_iIndex        = cItem.Index;          //m_iIndex
			m_zName         = cItem.Name;           //m_zName
			m_iGroup        = cItem.Group;          //m_iGroup
			m_zComment      = cItem.Comment;        //m_zComment
			m_eObjectType   = cItem.ObjectType;     //m_eObjectType
			m_nIsVisible    = cItem.IsVisible;      //m_nIsVisible
			m_cColor        = cItem.Color;          //m_cColor
			m_iAlpha        = cItem.Alpha;          //m_iAlpha
			m_fLineWidth    = cItem.LineWidth;      //m_fLineWidth
			m_eAxes         = cItem.Axes;           //m_eAxes
			m_eArrowStyle   = cItem.ArrowStyle;     //m_eArrowStyle
			m_fSize         = cItem.Size;           //m_fSize
			m_fWidth        = cItem.Width;          //m_fWidth
			m_fLength       = cItem.Length;         //m_fLength
			m_fHeight       = cItem.Height;         //m_fHeight
			m_fRadius       = cItem.Radius;         //m_fRadius
			m_fBaseRadius   = cItem.BaseRadius;     //m_fBaseRadius
			m_fTopRadius    = cItem.TopRadius;      //m_fTopRadius
			m_iSides        = cItem.Sides;          //m_iSides
			m_iSegments     = cItem.Segments;       //m_iSegments
			m_iWidthSegments    = cItem.WidthSegments;      //m_iWidthSegments
			m_iLengthSegments   = cItem.LengthSegments;     //m_iLengthSegments
			m_fStartAngle   = cItem.StartAngle;     //m_fStartAngle
			m_fArcAngle     = cItem.ArcAngle;       //m_fArcAngle
			m_nIsPie        = cItem.IsPie;          //m_nIsPie
			m_nIsShaded     = cItem.IsShaded;       //m_nIsShaded
			m_nIsSmooth     = cItem.IsSmooth;       //m_nIsSmooth
			m_nIsTwoSided   = cItem.IsTwoSided;     //m_nIsTwoSided
			m_nIsWireframe  = cItem.IsWireframe;    //m_nIsWireframe
			m_fLocationX    = cItem.LocationX;      //m_fLocationX
			m_fLocationY    = cItem.LocationY;      //m_fLocationY
			m_fLocationZ    = cItem.LocationZ;      //m_fLocationZ
			m_fRotationX    = cItem.RotationX;      //m_fRotationX
			m_fRotationY    = cItem.RotationY;      //m_fRotationY
			m_fRotationZ    = cItem.RotationZ;      //m_fRotationZ
			m_fScaleX       = cItem.ScaleX;         //m_fScaleX
			m_fScaleY       = cItem.ScaleY;
			m_fScaleZ       = cItem.ScaleZ;
		} //Copy()

		/// <summary>
		/// Draws the item inside its own pushed matrix and restores every GL state it changes, so
		/// items can be drawn one after another without leaking transforms, lighting, smoothing or
		/// line width.
		/// </summary>
		public  void            Draw()
		{ //Draw
			// Saves the caller's modelview matrix. It must stay balanced with glPopMatrix at the
			// end, or later items would inherit this item's transform.
			API.glPushMatrix();

			// Translation is issued first, so it is applied to vertices last. The object is scaled
			// and rotated about its own origin and then moved into place.
			if((m_fLocationX != 0) || (m_fLocationY != 0) || (m_fLocationZ != 0))
			{ API.glTranslatef(m_fLocationX, m_fLocationY, m_fLocationZ); } //if

			// Rotations are issued Z, then Y, then X, so vertices are effectively rotated about X
			// first, then Y, then Z. For example, RotationX 90 with RotationZ 90 turns a shape
			// about X before turning the result about Z.
			if(m_fRotationZ != 0)
			{ API.glRotatef(m_fRotationZ, 0, 0, 1); } //if

			if(m_fRotationY != 0)
			{ API.glRotatef(m_fRotationY, 0, 1, 0); } //if

			if(m_fRotationX != 0)
			{ API.glRotatef(m_fRotationX, 1, 0, 0); } //if

			// Scale is issued last and therefore acts on the raw shape vertices before any
			// rotation.
			if((m_fScaleX != 1) || (m_fScaleY != 1) || (m_fScaleZ != 1))
			{ API.glScalef(m_fScaleX, m_fScaleY, m_fScaleZ); } //if



			// The colour and alpha apply to every type, including None, which draws nothing.
			API.glColor4f(m_cColor, m_iAlpha);


			// Line width is only changed when it differs from 1. The reset further down assumes 1
			// is the width in effect before Draw.
			if(m_fLineWidth != 1)
			{ API.glLineWidth(m_fLineWidth); } //if

			// Lighting is enabled only for the 3D types (the default branch), not for the flat
			// types listed here, and not for None, which also falls to default.
			if(m_nIsShaded)
			{ //Normalized shapes
				switch(m_eObjectType)
				{ //Normalized shapes
					case EObjectType.Arc:
					case EObjectType.Arrow:
					case EObjectType.Circle:
					case EObjectType.Ellipse:
					case EObjectType.Line:
					case EObjectType.Point:
					case EObjectType.Rectangle:
					case EObjectType.Square:

						break;

					default:

						API.glEnable(API.GL_LIGHTING);

						break;
				} //switch
			} //if

			// Point smoothing is turned on for any type when the flag is set, not just for Point.
			if(m_nIsSmooth)
			{ API.glEnable(API.GL_POINT_SMOOTH); }



			// Dispatches to the helper for the current type, passing only the parameters that type
			// uses.
			switch(m_eObjectType)
			{ //Shapes
				case EObjectType.Cone:

					// Cone uses base radius, top radius, height and sides. Cube, Diamond and
					// Pyramid below use width, height and length.
					if(!m_nIsWireframe)
					{ m_cSolidCone.Draw(m_fBaseRadius, m_fTopRadius, m_fHeight, m_iSides); } else { m_cWireCone.Draw(m_fBaseRadius, m_fTopRadius, m_fHeight, m_iSides); } //if-else

					break;

				case EObjectType.Cube:

					if(!m_nIsWireframe)
					{ m_cSolidCube.Draw(m_fWidth, m_fHeight, m_fLength); } else { m_cWireCube.Draw(m_fWidth, m_fHeight, m_fLength); } //if-else

					break;

				case EObjectType.Cylinder:

					if(!m_nIsWireframe)
					{ m_cSolidCylinder.Draw(m_fRadius, m_fHeight, m_iSides); } else { m_cWireCylinder.Draw(m_fRadius, m_fHeight, m_iSides); } //if-else

					break;

				case EObjectType.Diamond:

					if(!m_nIsWireframe)
					{ m_cSolidDiamond.Draw(m_fWidth, m_fHeight, m_fLength); } else { m_cWireDiamond.Draw(m_fWidth, m_fHeight, m_fLength); } //if-else

					break;

				case EObjectType.Disc:

					// The solid disc also takes the two-sided flag, while the wire disc takes only
					// radius and segment count.
					if(!m_nIsWireframe)
					{ m_cSolidDisc.Draw(m_fRadius, m_iSegments, m_nIsTwoSided); } else { m_cWireDisc.Draw(m_fRadius, m_iSegments); } //if-else

					break;

				case EObjectType.Plane:

					// The solid and wire planes use different inputs: the solid one gets the
					// two-sided flag, the wire one gets the width and length segment counts.
					if(!m_nIsWireframe)
					{ m_cSolidPlane.Draw(m_fWidth, m_fLength, m_nIsTwoSided); } else { m_cWirePlane.Draw(m_fWidth, m_fLength, m_iWidthSegments, m_iLengthSegments); } //if-else

					break;

				case EObjectType.Pyramid:

					if(!m_nIsWireframe)
					{ m_cSolidPyramid.Draw(m_fWidth, m_fHeight, m_fLength); } else { m_cWirePyramid.Draw(m_fWidth, m_fHeight, m_fLength); } //if-else

					break;

				case EObjectType.Sphere:

					// Sphere has no wireframe branch and is always drawn solid, whatever
					// m_nIsWireframe holds.
					m_cSolidSphere.Draw(m_fRadius, m_iSides);

					break;

				case EObjectType.Arc:

					m_cArc.Draw(m_eAxes, m_fRadius, m_fStartAngle, m_fArcAngle, m_iSegments, m_nIsPie);

					break;

				case EObjectType.Arrow:

					// Head-only styles draw with width and height. All other styles also take the
					// length.
					switch(m_eArrowStyle)
					{ //Arrow styles
						// The default label shares HeadSimple's branch, so a style value outside
						// the enum still draws a simple head.
						case EArrowStyle.HeadSimple:
						default:

							m_cArrow.DrawHeadSimple(m_eAxes, m_fWidth, m_fHeight);

							break;

						case EArrowStyle.HeadClosed:

							m_cArrow.DrawHeadClosed(m_eAxes, m_fWidth, m_fHeight);

							break;

						case EArrowStyle.HeadDelta:

							m_cArrow.DrawHeadDelta(m_eAxes, m_fWidth, m_fHeight);

							break;

						case EArrowStyle.Simple:

							m_cArrow.DrawSimple(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.Closed:

							m_cArrow.DrawClosed(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.Delta:

							m_cArrow.DrawDelta(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.Outline:

							m_cArrow.DrawOutline(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.DoubleSimple:

							m_cArrow.DrawDoubleSimple(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.DoubleClosed:

							m_cArrow.DrawDoubleClosed(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.DoubleDelta:

							m_cArrow.DrawDoubleDelta(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;

						case EArrowStyle.DoubleOutline:

							m_cArrow.DrawDoubleOutline(m_eAxes, m_fWidth, m_fHeight, m_fLength);

							break;
					} //switch

					break;

				case EObjectType.Circle:

					m_cCircle.Draw(m_eAxes, m_fRadius, m_iSegments);

					break;

				case EObjectType.Ellipse:

					m_cEllipse.Draw(m_eAxes, m_fWidth, m_fLength, m_iSegments);

					break;

				case EObjectType.Line:

					m_cLine.Draw(m_eAxes, m_fLength);

					break;

				case EObjectType.Point:

					m_cPoint.Draw(m_fSize);

					break;

				case EObjectType.Rectangle:

					m_cRectangle.Draw(m_eAxes, m_fWidth, m_fLength);

					break;

				case EObjectType.Square:

					m_cSquare.Draw(m_eAxes, m_fSize);

					break;

				// None and any unknown type draw nothing. The transform and colour set above still
				// take effect within the pushed matrix.
				default:

					break;
			} //switch



			// State is undone in the reverse order of setup, under the same conditions that
			// enabled it.
			if(m_nIsSmooth)
			{ API.glDisable(API.GL_POINT_SMOOTH); }

			// Disabled whenever shading is on, including for flat shapes whose branch never
			// enabled lighting. The net result is lighting off after every shaded item.
			if(m_nIsShaded)
			{ API.glDisable(API.GL_LIGHTING); }

			// Restores the width of 1 that the earlier check assumes is current.
			if(m_fLineWidth != 1)
			{ API.glLineWidth(1); } //if



			// Pops the matrix pushed at the start, discarding this item's translate, rotate and
			// scale.
			API.glPopMatrix();
		} //Draw()

		/// <summary>
		/// Reads one record in exactly the order WriteItem writes it, then clamps the loaded
		/// values. A short stream will throw from the reader partway through and leave the item
		/// part-loaded.
		/// </summary>
		public  void            ReadItem(System.IO.BinaryReader binaryReader)
		{ //ReadItem
			m_iIndex        = binaryReader.ReadInt32();
			// Name and comment are read from fixed-size slots one longer than their maximum
			// lengths, matching the sizes WriteItem passes.
			m_zName         = Binary.ReadString(binaryReader, NAME_MAXLENGTH + 1);
			m_iGroup        = binaryReader.ReadInt32();
			m_zComment      = Binary.ReadString(binaryReader, COMMENT_MAXLENGTH + 1);
			// Enum values are cast from raw ints without checking, and are then pinned into range
			// by the clamps below.
			m_eObjectType   = (EObjectType) binaryReader.ReadInt32();
			// IsSelected is read from the file, although Copy does not carry it over.
			m_nIsSelected   = Binary.ReadBool(binaryReader);
			m_nIsVisible    = Binary.ReadBool(binaryReader);
			m_cColor        = Binary.ReadColor(binaryReader);
			m_iAlpha        = binaryReader.ReadInt32();
			m_fLineWidth    = binaryReader.ReadSingle();
			m_eAxes         = (Common.EAxes) binaryReader.ReadInt32();
			m_eArrowStyle   = (EArrowStyle) binaryReader.ReadInt32();
			m_fSize         = binaryReader.ReadSingle();
			m_fWidth        = binaryReader.ReadSingle();
			m_fLength       = binaryReader.ReadSingle();
			m_fHeight       = binaryReader.ReadSingle();
			m_fRadius       = binaryReader.ReadSingle();
			m_fBaseRadius   = binaryReader.ReadSingle();
			m_fTopRadius    = binaryReader.ReadSingle();
			m_iSides        = binaryReader.ReadInt32();
			m_iSegments     = binaryReader.ReadInt32();
			m_iWidthSegments    = binaryReader.ReadInt32();
			m_iLengthSegments   = binaryReader.ReadInt32();
			m_fStartAngle   = binaryReader.ReadSingle();
			m_fArcAngle     = binaryReader.ReadSingle();
			m_nIsPie        = Binary.ReadBool(binaryReader);
			m_nIsShaded     = Binary.ReadBool(binaryReader);
			m_nIsSmooth     = Binary.ReadBool(binaryReader);
			m_nIsTwoSided   = Binary.ReadBool(binaryReader);
			m_nIsWireframe  = Binary.ReadBool(binaryReader);
			m_fLocationX    = binaryReader.ReadSingle();
			m_fLocationY    = binaryReader.ReadSingle();
			m_fLocationZ    = binaryReader.ReadSingle();
			m_fRotationX    = binaryReader.ReadSingle();
			m_fRotationY    = binaryReader.ReadSingle();
			m_fRotationZ    = binaryReader.ReadSingle();
			m_fScaleX       = binaryReader.ReadSingle();
			m_fScaleY       = binaryReader.ReadSingle();
			m_fScaleZ       = binaryReader.ReadSingle();
			// Skips the trailing padding so the stream ends up at the start of the next record.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Clamping happens only after every value is read, so the stream position never
			// depends on the values.
			m_iIndex = Numberx.Clamp(m_iIndex, INDEX_MINIMUM, INDEX_MAXIMUM);

			m_iGroup = Numberx.Clamp(m_iGroup, GROUP_MINIMUM, GROUP_MAXIMUM);

			// Pins the type to the first or last enum member, for example a stored 99 becomes
			// Square.
			if(m_eObjectType < OBJECTTYPE_MINIMUM) { m_eObjectType = OBJECTTYPE_MINIMUM; }
			if(m_eObjectType > OBJECTTYPE_MAXIMUM) { m_eObjectType = OBJECTTYPE_MAXIMUM; }

			m_iAlpha = Numberx.Clamp(m_iAlpha, 0, 255);

			// A loaded line width of 0.5 becomes 1 and one of 100 becomes 64.
			m_fLineWidth = Numberx.Clamp(m_fLineWidth, 1, 64);

			// The axes are kept between the XY and YZ members of Common.EAxes in that enum's own
			// order.
			if(m_eAxes < Common.EAxes.XY) { m_eAxes = Common.EAxes.XY; }
			if(m_eAxes > Common.EAxes.YZ) { m_eAxes = Common.EAxes.YZ; }

			if(m_eArrowStyle < ARROWSTYLE_MINIMUM) { m_eArrowStyle = ARROWSTYLE_MINIMUM; }
			if(m_eArrowStyle > ARROWSTYLE_MAXIMUM) { m_eArrowStyle = ARROWSTYLE_MAXIMUM; }

			// Size and radii are kept in 1..10240 and width, length and height in 1..1048576, so
			// no loaded dimension is zero or negative.
			m_fSize = Numberx.Clamp(m_fSize, 1, 10240);
			m_fWidth = Numberx.Clamp(m_fWidth, 1, 1048576);
			m_fLength = Numberx.Clamp(m_fLength, 1, 1048576);
			m_fHeight = Numberx.Clamp(m_fHeight, 1, 1048576);
			m_fRadius = Numberx.Clamp(m_fRadius, 1, 10240);
			m_fBaseRadius = Numberx.Clamp(m_fBaseRadius, 1, 10240);
			m_fTopRadius = Numberx.Clamp(m_fTopRadius, 1, 10240);
			// Sides are kept in 3..256 (GROUP_MAXIMUM), so a stored 2 loads as 3.
			m_iSides = Numberx.Clamp(m_iSides, 3, GROUP_MAXIMUM);
			// Segment counts are kept in 4..1024 (INDEX_MAXIMUM), so a stored 0 loads as 4.
			m_iSegments = Numberx.Clamp(m_iSegments, 4, INDEX_MAXIMUM);
			m_iWidthSegments = Numberx.Clamp(m_iWidthSegments, 4, INDEX_MAXIMUM);
			m_iLengthSegments = Numberx.Clamp(m_iLengthSegments, 4, INDEX_MAXIMUM);
			// Location on each axis is kept within plus or minus 5242880.
			m_fLocationX = Numberx.Clamp(m_fLocationX, -5242880, +5242880);
			m_fLocationY = Numberx.Clamp(m_fLocationY, -5242880, +5242880);
			m_fLocationZ = Numberx.Clamp(m_fLocationZ, -5242880, +5242880);
			// Rotations are kept in 0..360, so a stored -90 loads as 0, not as 270, and 400 loads
			// as 360.
			m_fRotationX = Numberx.Clamp(m_fRotationX, 0, 360);
			m_fRotationY = Numberx.Clamp(m_fRotationY, 0, 360);
			m_fRotationZ = Numberx.Clamp(m_fRotationZ, 0, 360);
			// Scale is kept in 1..256, so a stored 0.5 loads as 1 and an object cannot be shrunk
			// through a loaded file.
			m_fScaleX = Numberx.Clamp(m_fScaleX, 1, 256);
			m_fScaleY = Numberx.Clamp(m_fScaleY, 1, 256);
			m_fScaleZ = Numberx.Clamp(m_fScaleZ, 1, 256);
		} //ReadItem()

		/// <summary>
		/// Writes the fields in the same order ReadItem reads them, with no clamping. Values set
		/// out of range through the properties are saved as they are and only corrected when read
		/// back.
		/// </summary>
		public  void            WriteItem(System.IO.BinaryWriter binaryWriter)
		{ //WriteItem
			binaryWriter.Write(m_iIndex);
			// Passes the same slot sizes ReadItem uses, so a name or comment longer than its limit
			// is left to Binary.WriteString to fit.
			Binary.WriteString(binaryWriter, m_zName, NAME_MAXLENGTH + 1);      //NAME_MAXLENGTH
			binaryWriter.Write(m_iGroup);
			Binary.WriteString(binaryWriter, m_zComment, COMMENT_MAXLENGTH + 1);//COMMENT_MAXLENGTH
			// Enums are written as their int values, which ReadItem casts back.
			binaryWriter.Write((int) m_eObjectType);
			Binary.WriteBool(binaryWriter, m_nIsSelected);
			Binary.WriteBool(binaryWriter, m_nIsVisible);
			Binary.WriteColor(binaryWriter, m_cColor);
			binaryWriter.Write(m_iAlpha);
			binaryWriter.Write(m_fLineWidth);
			binaryWriter.Write((int) m_eAxes);
			binaryWriter.Write((int) m_eArrowStyle);
			binaryWriter.Write(m_fSize);
			binaryWriter.Write(m_fWidth);
			binaryWriter.Write(m_fLength);
			binaryWriter.Write(m_fHeight);
			binaryWriter.Write(m_fRadius);
			binaryWriter.Write(m_fBaseRadius);
			binaryWriter.Write(m_fTopRadius);
			binaryWriter.Write(m_iSides);
			binaryWriter.Write(m_iSegments);
			binaryWriter.Write(m_iWidthSegments);
			binaryWriter.Write(m_iLengthSegments);
			binaryWriter.Write(m_fStartAngle);
			binaryWriter.Write(m_fArcAngle);
			Binary.WriteBool(binaryWriter, m_nIsPie);
			Binary.WriteBool(binaryWriter, m_nIsShaded);
			Binary.WriteBool(binaryWriter, m_nIsSmooth);
			Binary.WriteBool(binaryWriter, m_nIsTwoSided);
			Binary.WriteBool(binaryWriter, m_nIsWireframe);
			binaryWriter.Write(m_fLocationX);
			binaryWriter.Write(m_fLocationY);
			binaryWriter.Write(m_fLocationZ);
			binaryWriter.Write(m_fRotationX);
			binaryWriter.Write(m_fRotationY);
			binaryWriter.Write(m_fRotationZ);
			binaryWriter.Write(m_fScaleX);
			binaryWriter.Write(m_fScaleY);
			binaryWriter.Write(m_fScaleZ);
			// Ends the record with FILE_BLOCK_PADDING filler bytes, which ReadItem skips with
			// ReadBytes.
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
		} //WriteItem()

	} //class Item

} //Namespace QUAMERA.HMES.WhiteBox
