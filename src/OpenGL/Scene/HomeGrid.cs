/*
 * Holds the settings of a square line grid on the XZ plane, compiles it into an OpenGL display
 * list, and saves or loads those settings as a fixed-layout binary block. The constructor applies
 * power-of-two defaults, and ResetProperties re-derives them from the global Grids settings.
 * ReadBlock clamps what it loads through ValidateProperties. The display list handle is shared by
 * Create, Render and Dispose: Render draws nothing until Create has built a list, and Create must
 * be called again after any setting changes, because the list holds the geometry as it was
 * compiled.
 */
namespace QUAMERA.HMES.OpenGL.Scene
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using EventLog;
	using FileFormats.Hmes;
	using FileIO;
	using Properties;
	using Settings;
	using static Settings.Colors;

	internal class HomeGrid : IDisposable
	{
		//--------------------------------------------------------------------//
		#region Constants

		public const int MAJORLINESINTERVAL_MINIMUM = 1;
		public const int MAJORLINESINTERVAL_MAXIMUM = 512;
		public const int MAJORLINESINTERVAL_DEFAULT_POT = 8;
		public const int MAJORLINESINTERVAL_DEFAULT_MTR = 10;

		public const bool MULTIDENSITY_DEFAULT = false;

		public const int SIZE_MINIMUM = 1;
		public const int SIZE_MAXIMUM = 512;
		public const int SIZE_DEFAULT_POT = 32;
		public const int SIZE_DEFAULT_MTR = 50;

		public const int SPACING_MINIMUM = 1;
		public const int SPACING_MAXIMUM = 131072;
		public const int SPACING_DEFAULT_POT = 1024;	//	1 meter
		public const int SPACING_DEFAULT_MTR = 1000;

		public const bool VISIBLE_DEFAULT = true;

		private const string FILE_BLOCK_NAME = "OpenGLSceneHomeGrid";

		private const uint FILE_BLOCK_VERSION = 0x01000000;	//	v1.0.0.0

		/// <summary>
		/// Passed unchanged to both the read and write start-field helpers, so the stored size
		/// check only passes when the two sides agree.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 96;

		private const long FILE_BLOCK_PROPERTIES_LENGTH =
			(sizeof(int) * PROPERTIES_COUNT);

		/// <summary>
		/// Written after the five property fields and read back and discarded on load; both sides
		/// must use the same count or every later field shifts.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 12;

		private const int PROPERTIES_COUNT = 5;

		#endregion

		//--------------------------------------------------------------------//
		#region Fields

		private int m_iDisplayList;

		private int m_iMajorLinesInterval;

		private bool m_nIsMultiDensity;

		private int m_iSize;

		private int m_iSpacing;

		private bool m_nIsVisible;

		#endregion

		//--------------------------------------------------------------------//
		#region Constructors and Destructor

		public HomeGrid()
		{
			// Default always uses the power-of-two set, whatever Grids.DefaultScale says;
			// ResetProperties is the method that honors the scale choice.
			this.Default();

			// Zero means no list exists yet; Render tests for it and skips the draw.
			m_iDisplayList = 0;
		}

		~HomeGrid()
		{
			//	don't depend on user calling Dispose()
			this.Dispose(false);
		}

		#endregion

		//--------------------------------------------------------------------//
		#region Methods

		public void Dispose()
		{
			//	user callable
			this.Dispose(true);
			System.GC.SuppressFinalize(this);	//	be friendly to GC!
		}

		/// <summary>
		/// The list is deleted whether or not the call is explicit, so the finalizer path frees it
		/// too.
		/// </summary>
		protected virtual void Dispose(bool nExplicitDispose)
		{
			//	free OpenGL display list resource
			DisplayList.DeleteDisplayList(ref (m_iDisplayList));
		}

		#endregion

		//--------------------------------------------------------------------//
		#region Properies

		public static string FileBlockName
		{
			get
			{
				return FILE_BLOCK_NAME;
			}
		}

		/// <summary>
		/// Exposes the block constants to callers that handle the block outside an instance.
		/// </summary>
		public static long FileBlockSize
		{
			get
			{
				return FILE_BLOCK_SIZE;
			}
		}

		public static uint FileBlockVersion
		{
			get
			{
				return FILE_BLOCK_VERSION;
			}
		}

		/// <summary>
		/// The setters here do no range checks; values are only clamped when a block is read or
		/// ValidateSize is called.
		/// </summary>
		public int MajorLinesInterval
		{
			get
			{
				return m_iMajorLinesInterval;
			}
			set
			{
				m_iMajorLinesInterval = value;
			}
		}

		public bool IsMultiDensity
		{
			get
			{
				return m_nIsMultiDensity;
			}
			set
			{
				m_nIsMultiDensity = value;
			}
		}

		public int Size
		{
			get
			{
				return m_iSize;
			}
			set
			{
				m_iSize = value;
			}
		}

		public int Spacing
		{
			get
			{
				return m_iSpacing;
			}
			set
			{
				m_iSpacing = value;
			}
		}

		public bool IsVisible
		{
			get
			{
				return m_nIsVisible;
			}
			set
			{
				m_nIsVisible = value;
			}
		}

		#endregion

		//--------------------------------------------------------------------//
		#region Public Methods

		public void Copy(HomeGrid cHomeGrid)
		{
			// Only the five settings are copied, not the display list, so the target must call
			// Create before its drawing reflects them.
			m_iMajorLinesInterval = cHomeGrid.MajorLinesInterval;

			m_nIsMultiDensity = cHomeGrid.IsMultiDensity;

			m_iSize = cHomeGrid.Size;

			m_iSpacing = cHomeGrid.Spacing;

			m_nIsVisible = cHomeGrid.IsVisible;
		}

		public void Default()
		{
			m_iMajorLinesInterval = HomeGrid.MAJORLINESINTERVAL_DEFAULT_POT;

			m_nIsMultiDensity = HomeGrid.MULTIDENSITY_DEFAULT;

			m_iSize = HomeGrid.SIZE_DEFAULT_POT;

			m_iSpacing = HomeGrid.SPACING_DEFAULT_POT;

			m_nIsVisible = HomeGrid.VISIBLE_DEFAULT;
		}

		public void ResetProperties()
		{
			// Any scale value other than Meters falls through to the power-of-two defaults.
			switch (Grids.DefaultScale)
			{
				case Grids.EGridDefaultScale.PowerOfTwo:
				default:
				{
					this.MajorLinesInterval = HomeGrid.MAJORLINESINTERVAL_DEFAULT_POT;
					this.Size = HomeGrid.SIZE_DEFAULT_POT;
					this.Spacing = HomeGrid.SPACING_DEFAULT_POT;
					break;
				}
				case Grids.EGridDefaultScale.Meters:
				{
					this.MajorLinesInterval = HomeGrid.MAJORLINESINTERVAL_DEFAULT_MTR;
					this.Size = HomeGrid.SIZE_DEFAULT_MTR;
					this.Spacing = HomeGrid.SPACING_DEFAULT_MTR;
					break;
				}
			}
			// Multi-density and visibility come from the global grid settings rather than from the
			// constants used by Default.
			this.IsMultiDensity = Grids.HomeGrid.IsMultiDensity;
			this.IsVisible = Grids.HomeGrid.IsVisible;
		}

		/// <summary>
		/// Deleting first keeps repeated calls from leaking lists; if glGenLists fails, the handle
		/// becomes zero and Render does nothing.
		/// </summary>
		public void Create()
		{
			//	free current OpenGL resource
			DisplayList.DeleteDisplayList(ref (m_iDisplayList));

			//	create new OpenGL resource
			m_iDisplayList = this.CreateDisplayList();
		}

		public void Render()
		{
			if (m_iDisplayList != 0)
			{
				API.OpenGL32_glCallList(m_iDisplayList);
			}
		}

		/// <summary>
		/// If the start or name/version fields fail, the method returns with the current values
		/// untouched and unvalidated. The field order here must match WriteBlock exactly.
		/// </summary>
		public void ReadBlock(BinaryReader binaryReader)
		{
			//	read file block fields

			//	read block start fields
			if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				//	op failed; skip past this block

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
					MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

				return;
			}

			//	read block name and version fields
			if (!Common.ReadDataBlockNameVersionFields(binaryReader,
				FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				//	op failed; skip past this block

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
					MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

				return;
			}

			//	read block properties fields
			m_iMajorLinesInterval = binaryReader.ReadInt32();

			m_nIsMultiDensity = Binary.ReadBool(binaryReader);

			m_iSize = binaryReader.ReadInt32();

			m_iSpacing = binaryReader.ReadInt32();

			m_nIsVisible = Binary.ReadBool(binaryReader);

			//	read padding
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			//	read block end fields
			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
				//	block end fields mismatch; log message for tracking

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
					MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			//	validate and correct property fields, as necessary
			this.ValidateProperties();

			//	finish reading
		}

		/// <summary>
		/// Writes the same sequence ReadBlock expects: start, name/version, interval,
		/// multi-density, size, spacing, visibility, padding, end. It always returns true.
		/// </summary>
		public bool WriteBlock(BinaryWriter binaryWriter)
		{
			//	write file block fields

			//	write fields
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			Common.WriteDataBlockNameVersionFields(binaryWriter,
				FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			binaryWriter.Write(m_iMajorLinesInterval);

			Binary.WriteBool(binaryWriter, m_nIsMultiDensity);

			binaryWriter.Write(m_iSize);

			binaryWriter.Write(m_iSpacing);

			Binary.WriteBool(binaryWriter, m_nIsVisible);

			//	write padding
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			//	write block end fields
			Common.WriteDataBlockEndFields(binaryWriter);

			//	finish writing

			return (true);
		}

		//--------------------------------------------------------------------//

		public void ValidateSize()
		{
			// Caps size times spacing. With spacing 131072 and size 512, the product of 67108864
			// exceeds the cap, so size becomes 5242880 / 131072 = 40. After clamping, the largest
			// product (512 × 131072) still fits in an int.
			const int MAXIMUM_PX = 5242880;

			if ((m_iSize * m_iSpacing) > MAXIMUM_PX)
			{
				m_iSize = MAXIMUM_PX / m_iSpacing;
			}
		}

		#endregion

		//--------------------------------------------------------------------//
		#region Private Methods - Helpers

		private int CreateDisplayList()
		{
			//	reserve OpenGL resource
			int iDisplayList = API.OpenGL32_glGenLists(1);

			if (iDisplayList == 0)
			{
				//	error reserving resource

				//	failure is a problem of memory
				return (0);
			}

			float fX, fZ;

			// The grid spans -fDistance to +fDistance on both axes. With defaults of 32 and 1024,
			// that is ±32768, with lines every 1024, giving 65 positions per axis.
			float fDistance = m_iSize * m_iSpacing;
			float fLineSpacing = m_iSpacing;
			float fLargeDistance = (m_iSize & 0xFFFFFFFE) * m_iSpacing / 2.0f;
			float fLargeLineSpacing = m_iSpacing / 2.0f;

			float fSmallDistance = (m_iSize & 0xFFFFFFFE) * m_iSpacing / 4.0f;
			float fSmallLineSpacing = m_iSpacing / 4.0f;

			Color cGridColor = InterfaceColors.GetColor(InterfaceColors.Viewport.Grid);
			Color cMajorGridColor = InterfaceColors.GetColor(InterfaceColors.Viewport.GridMajorLines);
			Color cOriginGridColor = InterfaceColors.GetColor(InterfaceColors.Viewport.GridOriginLines);

			int iMajorLinesInterval = m_iMajorLinesInterval;

			//	create new OpenGL resource

			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);

			API.OpenGL32_glBegin(API.GL_LINES);

			//	draw all lines (primary color)

			API.OpenGL32_glColor3f(cGridColor);

			// Minor pass: it skips the centre line and any index that is a multiple of the
			// interval. With interval 8, indices ±8, ±16… are left for the major pass. An interval
			// below 2 makes every line minor. The float modulo is exact because positions are
			// whole multiples of the spacing.
			for (fX = -fDistance; fX <= fDistance; fX += fLineSpacing)
			{
				if (fX != 0)
				{
					//	don't draw where the origin axis lines go
					if (iMajorLinesInterval < 2 || fX / fLineSpacing % iMajorLinesInterval != 0)
					{
						//	don't draw where the major lines (next for loop) go
						API.OpenGL32_glVertex3f(fX, 0.0f, -fDistance);
						API.OpenGL32_glVertex3f(fX, 0.0f, fDistance);
					}
				}
			}

			for (fZ = -fDistance; fZ <= fDistance; fZ += fLineSpacing)
			{
				if (fZ != 0)
				{
					//	don't draw where the origin axis lines go
					if (iMajorLinesInterval < 2 || fZ / fLineSpacing % iMajorLinesInterval != 0)
					{
						//	don't draw where the major lines (next for loop) go
						API.OpenGL32_glVertex3f(-fDistance, 0.0f, fZ);
						API.OpenGL32_glVertex3f(fDistance, 0.0f, fZ);
					}
				}
			}

			//	draw major lines

			if (iMajorLinesInterval > 1)
			{
				//	ok, divisor isn't zero, draw the major lines

				API.OpenGL32_glColor3f(cMajorGridColor);

				// Draws exactly the positions the minor pass skipped, in the major color, so no
				// line is emitted twice.
				for (fX = -fDistance; fX <= fDistance; fX += fLineSpacing)
				{
					if (fX != 0)
					{
						//	don't draw where the origin axis lines go
						if (fX / fLineSpacing % iMajorLinesInterval == 0)
						{
							API.OpenGL32_glVertex3f(fX, 0.0f, -fDistance);
							API.OpenGL32_glVertex3f(fX, 0.0f, fDistance);
						}
					}
				}

				for (fZ = -fDistance; fZ <= fDistance; fZ += fLineSpacing)
				{
					if (fZ != 0)
					{
						//	don't draw where the origin axis lines go
						if (fZ / fLineSpacing % iMajorLinesInterval == 0)
						{
							API.OpenGL32_glVertex3f(-fDistance, 0.0f, fZ);
							API.OpenGL32_glVertex3f(fDistance, 0.0f, fZ);
						}
					}
				}
			}

			if (m_nIsMultiDensity)
			{
				API.OpenGL32_glColor3f(cGridColor);

				// Starting half a spacing in and stepping a full spacing puts these lines midway
				// between main lines. For example, with ±16384 and spacing 1024, they run -15872,
				// -14848 … 15872.
				for (fX = -fLargeDistance + fLargeLineSpacing; fX <= fLargeDistance - fLargeLineSpacing; fX += fLineSpacing)
				{
					//	same "don'ts" as above don't apply

					API.OpenGL32_glVertex3f(fX, 0.0f, -fLargeDistance);
					API.OpenGL32_glVertex3f(fX, 0.0f, fLargeDistance);
				}

				for (fZ = -fLargeDistance + fLargeLineSpacing; fZ <= fLargeDistance - fLargeLineSpacing; fZ += fLineSpacing)
				{
					//	same "don'ts" as above don't apply

					API.OpenGL32_glVertex3f(-fLargeDistance, 0.0f, fZ);
					API.OpenGL32_glVertex3f(fLargeDistance, 0.0f, fZ);
				}

				//	draw ever-smaller grids

				for (fX = -fSmallDistance + fSmallLineSpacing; fX <= fSmallDistance - fSmallLineSpacing; fX += fLargeLineSpacing)
				{
					API.OpenGL32_glVertex3f(fX, 0.0f, -fSmallDistance);
					API.OpenGL32_glVertex3f(fX, 0.0f, fSmallDistance);
				}

				for (fZ = -fSmallDistance + fSmallLineSpacing; fZ <= fSmallDistance - fSmallLineSpacing; fZ += fLargeLineSpacing)
				{
					API.OpenGL32_glVertex3f(-fSmallDistance, 0.0f, fZ);
					API.OpenGL32_glVertex3f(fSmallDistance, 0.0f, fZ);
				}

				//	end of multi-density grids
			}

			//	draw origin axis lines in the middle

			if (Grids.ColorOrigin == false)
			{
				API.OpenGL32_glColor3f(cOriginGridColor);
			}
			else
			{
				API.OpenGL32_glColor3f(InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX));
			}

			// The origin lines are emitted last within the same glBegin, in the origin color or,
			// when ColorOrigin is set, in the axis colors. glColor is allowed between vertices.
			API.OpenGL32_glVertex3f(-fDistance, 0.0f, 0.0f);
			API.OpenGL32_glVertex3f(fDistance, 0.0f, 0.0f);

			if (Grids.ColorOrigin == true)
			{
				API.OpenGL32_glColor3f(InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ));
			}

			// Unless ColorOrigin switched it to the Z-axis color above, this line keeps the color
			// set for the X line.
			API.OpenGL32_glVertex3f(0.0f, 0.0f, -fDistance);
			API.OpenGL32_glVertex3f(0.0f, 0.0f, fDistance);

			//	finish resource

			API.OpenGL32_glEnd();

			// Compiled with GL_COMPILE, so nothing is drawn here; Render replays the list through
			// glCallList.
			API.OpenGL32_glEndList();

			//	return reserved resource handle

			return (iDisplayList);
		}

		/// <summary>
		/// Clamping comes before ValidateSize, so spacing is at least 1 when it becomes the
		/// divisor. The two boolean fields need no checks.
		/// </summary>
		private void ValidateProperties()
		{
			//	validate and correct property values, as necessary

			m_iMajorLinesInterval =
				Numberx.Clamp(m_iMajorLinesInterval, HomeGrid.MAJORLINESINTERVAL_MINIMUM, HomeGrid.MAJORLINESINTERVAL_MAXIMUM);

			m_iSize =
				Numberx.Clamp(m_iSize, HomeGrid.SIZE_MINIMUM, HomeGrid.SIZE_MAXIMUM);

			m_iSpacing =
				Numberx.Clamp(m_iSpacing, HomeGrid.SPACING_MINIMUM, HomeGrid.SPACING_MAXIMUM);

			this.ValidateSize();
		}

		#endregion
	}
}
