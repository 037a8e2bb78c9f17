/*
 * Holds a mesh as three parallel X, Y and Z float arrays and turns it into a Datamap height grid.
 * A caller allocates the arrays, fills them with SetMeshVertex, then runs one of the Conform
 * methods. These take the extents and build sorted lists of the distinct X and Y values, whose
 * counts become the grid width and length; the Variant path first snaps X and Y to coarse whole
 * numbers so that nearby values merge. MeshPlaneToDatamapDirect then sorts the vertices into row
 * order and copies Z straight across when width times length equals the vertex count. Otherwise it
 * hands off to MeshPlaneToDatamapLookup, which splits the rows among up to eight worker objects
 * and stitches their slices into the Datamap. Every step reads and rewrites the same instance
 * arrays in place.
 */
namespace QUAMERA.HMES.MeshToDatamap
{
	/// <summary>
	/// Responsible for accessing the Mesh large XYZ vertex array, geometrically mapping the unstructured vertices to a structured format
	/// and writing the final Datamap height array. It can perform the mapping in a direct array allocation manner which is higher speed
	/// or in a lookup table mapping manner which is compatible with unstructured vertices. It also has vertex coordinate normalization
	/// and sorting methods built-in.
	/// </summary>
	/// <remarks>
	/// Date Created: 13 / 02 / 2023	Original version
	/// </remarks>
	internal class MeshGridPlane
	{
		#region Constants

		#region User Specified Maximum Dimensions

		public const	int					MANUALDIMENSION_MINIMUM			= 0;
		public const	int					MANUALDIMENSION_MAXIMUM			= 1000000;
		public const	int					MANUALDIMENSION_DEFAULT			= 0;

		#endregion

		#region Remove Vertex XYZ Jitter

		/// <summary>
		/// RemoveArrayJitter clamps its threshold into this 0 to 4 range. Threshold 0 rounds to
		/// whole numbers, and each step above 0 doubles the multiple that rounded values snap down
		/// to, reaching 16 at 4.
		/// </summary>
		public const	int					JITTERTHRESHOLD_MINIMUM			= 0;
		public const	int					JITTERTHRESHOLD_MAXIMUM			= 4;
		public const	int					JITTERTHRESHOLD_DEFAULT			= 0;

		#endregion

		#region Calculate Vertex XYZ Average Spacing

		/// <summary>
		/// CalculateAverageElementSpacing clamps its threshold into this range. A gap below the
		/// threshold is left out of the average, so the default of 0 counts every gap that is not
		/// negative.
		/// </summary>
		public const	float				SPACINGTHRESHOLD_MINIMUM		= 0.0f;
		public const	float				SPACINGTHRESHOLD_MAXIMUM		= 256.0f;
		public const	float				SPACINGTHRESHOLD_DEFAULT		= 0.0f;

		#endregion

		#region Mesh Dimension Types

		public const	MeshDimensionType	MESHDIMENSIONTYPE_DEFAULT		= MeshDimensionType.Manual;

		public const	int					MESHDIMENSIONTYPE_COUNT			= 4;

		/// <summary>
		/// Display names in the same order as the MeshDimensionType values, with
		/// MESHDIMENSIONTYPE_COUNT matching its four entries.
		/// </summary>
		public static string[]				MeshDimensionTypeList			= new string[] 
		{
			"Manual entry",
			"Square Root",
			"Aligned Vertex Sort",
			"Vertex Y ramp reset",
		};

		/// <summary>
		/// Numbered 0 to 3 without gaps, in the same order as MeshDimensionTypeList.
		/// </summary>
		public enum MeshDimensionType
		{
			Manual = 0,
			SquareRoot = 1,
			AlignedVertexSort = 2,
			VertexYRampReset = 3,
		}

		#endregion

		#region Mesh Plane Generation Types

		public const	EMeshPlaneType		MESHPLANETYPE_DEFAULT			= EMeshPlaneType.Direct;

		public const	int					MESHPLANETYPE_COUNT				= 3;

		/// <summary>
		/// Has one entry per EMeshPlaneType value, matching MESHPLANETYPE_COUNT.
		/// </summary>
		public static string[]				MeshPlaneTypeList				= new string[] 
		{
			"Direct Raw Z",
			"",
			"",
		};

		/// <summary>
		/// Numbered 0 to 2 in the order of MeshPlaneTypeList.
		/// </summary>
		public enum EMeshPlaneType
		{
			Direct = 0,
			Aligned = 1,
			Variant = 2,
		}

		#endregion

		#region Mesh Z Scaling Methods

		public const	EMeshZScaleMethod	MESHZSCALEMETHOD_DEFAULT		= EMeshZScaleMethod.None;

		public const	int					MESHZSCALEMETHOD_COUNT			= 3;

		/// <summary>
		/// Has one entry per EMeshZScaleMethod value, matching MESHZSCALEMETHOD_COUNT.
		/// </summary>
		public static string[]				MeshZScaleMethodList			= new string[] 
		{
			"",
			"",
			"",
		};

		/// <summary>
		/// Chooses how Z becomes Datamap heights in both conversion methods; their switches send
		/// any value not listed here to the same clamping branch as None.
		/// </summary>
		public enum EMeshZScaleMethod
		{
			/// <summary>
			/// Shifts a negative Z minimum up to 0, then clamps each value into 0 through 100.
			/// </summary>
			None,
			BestFit,	// scale Z to fit into Datamap Vertex Amplitude range
			Normalize,	// normalize Z between minimum and maximum
		}

		#endregion

		#endregion

		#region Variables

		/// <summary>
		/// 16,777,216 is 4096 times 4096, the largest square grid allowed; AllocateMeshVertexArray
		/// rejects any larger count.
		/// </summary>
		private int							MAX_VERTICES					= 16777216;		// limited to a 4096 dimension

		/// <summary>
		/// Set only after all three arrays have been created. Every public instance operation
		/// checks it and returns early while it is false.
		/// </summary>
		private bool						m_nVertexArrayIsAllocated		= false;
		/// <summary>
		/// Number of vertices, used as the bound by every loop over the vertex arrays in place of
		/// the array lengths.
		/// </summary>
		private int							m_iVertexArraySize				= 0;

		private float[]						m_faVertexArrayX				= null;
		private float[]						m_faVertexArrayY				= null;
		private float[]						m_faVertexArrayZ				= null;

		/// <summary>
		/// The extent fields are written only by GetMeshVertexExtents and stay 0 until it runs. The
		/// Z values feed the Z scaling in both conversion methods.
		/// </summary>
		private float						m_fMeshXMinimumValue			= 0.0f;
		private float						m_fMeshXMaximumValue			= 0.0f;
		private float						m_fMeshXExtent					= 0.0f;

		private float						m_fMeshYMinimumValue			= 0.0f;
		private float						m_fMeshYMaximumValue			= 0.0f;
		private float						m_fMeshYExtent					= 0.0f;

		private float						m_fMeshZMinimumValue			= 0.0f;
		private float						m_fMeshZMaximumValue			= 0.0f;
		private float						m_fMeshZExtent					= 0.0f;

		// new mesh dimensions
		private float[]						m_faXCoordinates				= null;
        /// <summary>
        /// The X and Y distinct-value lists are allocated at the full vertex count, which covers
        /// the worst case where every value differs. Only the first MeshGridPlaneWidth and
        /// MeshGridPlaneLength entries are meaningful, and the Conform methods sort them ascending.
        /// </summary>
        private float[]						m_faYCoordinates				= null;
		/// <summary>
		/// Width is the count of distinct X values and length the count of distinct Y values, both
		/// set by the Conform methods.
		/// </summary>
		private int							m_iMeshGridPlaneWidth			= 0;
		private int							m_iMeshGridPlaneLength			= 0;

		#endregion

		#region Properties

		public float MeshXExtentMinimumValue
		{ get { return m_fMeshXMinimumValue; } } 
		
		public float MeshXExtentMaximumValue
		{ get { return m_fMeshXMaximumValue; } }
		
		public float MeshXExtentSize
		{ get { return m_fMeshXExtent; } }

		public float MeshYExtentMinimumValue
		{ get { return m_fMeshYMinimumValue; } }
		
		public float MeshYExtentMaximumValue
		{ get { return m_fMeshYMaximumValue; } }
		
		public float MeshYExtentSize
		{ get { return m_fMeshYExtent; } }

		public float MeshZExtentMinimumValue
		{ get { return m_fMeshZMinimumValue; } }
		
		public float MeshZExtentMaximumValue
		{ get { return m_fMeshZMaximumValue; } }
		
		public float MeshZExtentSize
		{ get { return m_fMeshZExtent; } }

		public int MeshGridPlaneWidth
		{ get { return m_iMeshGridPlaneWidth; } }
		
		public int MeshGridPlaneLength
		{ get { return m_iMeshGridPlaneLength; } }

		/// <summary>
		/// These return the field arrays themselves. A caller's writes change the mesh, and any
		/// later sort or scaling here changes what the caller holds.
		/// </summary>
		public float[] VertexArrayX
		{ get { return m_faVertexArrayX; } } 
		
		public float[] VertexArrayY
		{ get { return m_faVertexArrayY; } }
		
		public float[] VertexArrayZ
		{ get { return m_faVertexArrayZ; } }

		#endregion

		#region Public Methods

		/// <summary>
		/// Sorts the three parallel arrays in place by ascending X and moves the Y and Z at each
		/// index along with it, so each vertex stays whole. It returns false without touching
		/// anything when an array is null or empty or the lengths differ, and true otherwise.
		/// Passes repeat until one makes no swap. Only a strictly greater X is swapped, so vertices
		/// with equal X keep their relative order.
		/// </summary>
		public static bool BubbleSortVertexX(float[] faVertexArrayX, float[] faVertexArrayY, float[] faVertexArrayZ)
		{
			int		ix1, ix2;
			float	fTemp;
			int		iElementCount;

			bool	nSwapped = true;

			if (Arrayx.IsNullOrEmpty(faVertexArrayX))
			{ return false; }

			if (Arrayx.IsNullOrEmpty(faVertexArrayY))
			{ return false; }

			if (Arrayx.IsNullOrEmpty(faVertexArrayZ))
			{ return false; }

			if (faVertexArrayX.Length != faVertexArrayY.Length)
			{ return false; }

			if (faVertexArrayX.Length != faVertexArrayZ.Length)
			{ return false; }

			iElementCount = faVertexArrayX.Length;

			if (iElementCount == 1)
			{ return true; } // already sorted

			// the code compares each element to the next one
			iElementCount--;

			// Starts true so that the first pass runs; a pass with no swaps proves the array
			// sorted and ends the loop.
			while (nSwapped)
			{
				nSwapped = false;

				// Because the count was lowered by one, the last pair compared is (n-2, n-1), so
				// ix2 never runs past the end.
				for (ix1 = 0; ix1 < iElementCount; ix1++)
				{
					ix2 = ix1 + 1;

					if (faVertexArrayX[ix1] > faVertexArrayX[ix2])
					{
						// Swap

						fTemp = faVertexArrayX[ix1];
						faVertexArrayX[ix1] = faVertexArrayX[ix2];
						faVertexArrayX[ix2] = fTemp;

						fTemp = faVertexArrayY[ix1];
						faVertexArrayY[ix1] = faVertexArrayY[ix2];
						faVertexArrayY[ix2] = fTemp;

						fTemp = faVertexArrayZ[ix1];
						faVertexArrayZ[ix1] = faVertexArrayZ[ix2];
						faVertexArrayZ[ix2] = fTemp;

						nSwapped = true;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// This sorts each consecutive block of iLength vertices by Y on its own. The last block
		/// stops at the array end when the count is not a multiple of iLength. An iLength of 0
		/// never advances the loop.
		/// </summary>
		public static bool BubbleSortVertexYLength(int iLength, float[] faVertexArrayX, float[] faVertexArrayY, float[] faVertexArrayZ)
		{
			int		ix1, ix2;
			int		iIndex;
			float	fTemp;
			int		iElementCount;

			bool	nSwapped = true;

			if (Arrayx.IsNullOrEmpty(faVertexArrayX))
			{ return false; }

			if (Arrayx.IsNullOrEmpty(faVertexArrayY))
			{ return false; }

			if (Arrayx.IsNullOrEmpty(faVertexArrayZ))
			{ return false; }

			if (faVertexArrayX.Length != faVertexArrayY.Length)
			{ return false; }

			if (faVertexArrayX.Length != faVertexArrayZ.Length)
			{ return false; }

			iElementCount = faVertexArrayY.Length;

			if (iElementCount == 1)
			{ return true; } // already sorted

			// the code compares each element to the next one
			iElementCount--;

			// Each block starts at a multiple of iLength. Example with iLength 3 and 8 vertices:
			// the lowered count is 7, blocks start at 0, 3 and 6, and they compare the pairs (0,1)
			// and (1,2), then (3,4) and (4,5), then (6,7). With 7 vertices the block at 6 holds
			// one element and compares nothing.
			for (iIndex = 0; iIndex < iElementCount; iIndex += iLength)
			{
				// Reset for each block, so each block gets its own run of passes until it is
				// sorted.
				nSwapped = true;

				while (nSwapped)
				{
					nSwapped = false;

					// The first bound keeps comparisons inside the block, and the second keeps ix2
					// inside the array.
					for (ix1 = iIndex; ix1 < iIndex+(iLength-1) && ix1 < iElementCount; ix1++)
					{
						ix2 = ix1 + 1;

						if (faVertexArrayY[ix1] > faVertexArrayY[ix2])
						{
							// Swap

							fTemp = faVertexArrayX[ix1];
							faVertexArrayX[ix1] = faVertexArrayX[ix2];
							faVertexArrayX[ix2] = fTemp;

							fTemp = faVertexArrayY[ix1];
							faVertexArrayY[ix1] = faVertexArrayY[ix2];
							faVertexArrayY[ix2] = fTemp;

							fTemp = faVertexArrayZ[ix1];
							faVertexArrayZ[ix1] = faVertexArrayZ[ix2];
							faVertexArrayZ[ix2] = fTemp;

							nSwapped = true;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Finds the first place where the whole-number part of Y falls below that of the previous
		/// vertex and returns that index, which equals the number of vertices before the drop. The
		/// int cast truncates toward zero, so a fall within the same whole number goes unseen. The
		/// loop checks indices 1 through Length-2. It returns 0 for null input, for fewer than two
		/// elements and when no drop is found. Example: Y values 0.2, 1.5, 2.9, 0.1, 1.3 truncate
		/// to 0, 1, 2, 0, so it returns 3.
		/// </summary>
		public static int GetVertexYRampCount(float[] faVertexArrayY)
		{
			int ix1;
			int iElementCount;
			int iVertexYInteger1, iVertexYInteger2;

			if (Arrayx.IsNullOrEmpty(faVertexArrayY))
			{ return 0; }

			if (faVertexArrayY.Length < 2)
			{ return 0; }

			iElementCount = faVertexArrayY.Length;

			iElementCount--;

			iVertexYInteger1 = (int)faVertexArrayY[0];

			for (ix1 = 1; ix1 < iElementCount; ix1++)
			{
				iVertexYInteger2 = (int)faVertexArrayY[ix1];

				if (iVertexYInteger2 < iVertexYInteger1)
				{
					// drop
					return ix1;
				}

				iVertexYInteger1 = iVertexYInteger2;
			}

			return 0;
		}

		/// <summary>
		/// Creates fresh X, Y and Z arrays of iVertexCount each, replacing any earlier ones, and
		/// only then records the size and sets the allocated flag. A count above MAX_VERTICES, or
		/// any exception while creating the arrays, records an error through ErrorManager and
		/// returns false. A negative count makes array creation throw, so it takes that same error
		/// path. A count of 0 succeeds, but the methods that check the size then return early.
		/// </summary>
		public bool AllocateMeshVertexArray(int iVertexCount)
		{
			try
			{
				////////////////////////////////
				if (iVertexCount > MAX_VERTICES)
				{
					ErrorManager.SetError(Properties.Resources.z_Error_UnsupportedVertexCountError, System.Reflection.MethodBase.GetCurrentMethod());
					return false;
				}
				////////////////////////////////

				m_faVertexArrayX = new float[iVertexCount];
				m_faVertexArrayY = new float[iVertexCount];
				m_faVertexArrayZ = new float[iVertexCount];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError, System.Reflection.MethodBase.GetCurrentMethod());
				return false;
			}

			m_iVertexArraySize = iVertexCount;

			m_nVertexArrayIsAllocated = true;

			return true;
		}

		/// <summary>
		/// Writes one vertex at iIndex. The call is ignored before allocation or when iIndex lies
		/// outside 0 to size-1, so the caller gets no signal that a vertex was dropped.
		/// </summary>
		public void SetMeshVertex(int iIndex, float fXValue, float fYValue, float fZValue)
		{
			if (!m_nVertexArrayIsAllocated)
			{ return; }
			if (iIndex < 0)
			{ return; }
			if (iIndex >= m_iVertexArraySize)
			{ return; }

			m_faVertexArrayX[iIndex] = fXValue;
			m_faVertexArrayY[iIndex] = fYValue;
			m_faVertexArrayZ[iIndex] = fZValue;
		}

		/// <summary>
		/// Scans every vertex once for the minimum and maximum on each axis and stores each extent
		/// as maximum minus minimum. Minimums start at float.MaxValue and maximums at
		/// float.MinValue, the most negative float, so the first vertex sets both. Example: X
		/// values 3, -1 and 7 give a minimum of -1, a maximum of 7 and an extent of 8. Nothing
		/// changes before allocation or with zero vertices.
		/// </summary>
		public void GetMeshVertexExtents()
		{
			int		ix1;

			if (!m_nVertexArrayIsAllocated)
			{ return; }
			if (m_iVertexArraySize == 0)
			{ return; }

			m_fMeshXMinimumValue = float.MaxValue;
			m_fMeshXMaximumValue = float.MinValue;

			m_fMeshYMinimumValue = float.MaxValue;
			m_fMeshYMaximumValue = float.MinValue;

			m_fMeshZMinimumValue = float.MaxValue;
			m_fMeshZMaximumValue = float.MinValue;

			for (ix1 = 0; ix1 < m_iVertexArraySize; ix1++)
			{
				if (m_faVertexArrayX[ix1] < m_fMeshXMinimumValue)
				{ m_fMeshXMinimumValue = m_faVertexArrayX[ix1]; }
				if (m_faVertexArrayX[ix1] > m_fMeshXMaximumValue)
				{ m_fMeshXMaximumValue = m_faVertexArrayX[ix1]; }

				if (m_faVertexArrayY[ix1] < m_fMeshYMinimumValue)
				{ m_fMeshYMinimumValue = m_faVertexArrayY[ix1]; }
				if (m_faVertexArrayY[ix1] > m_fMeshYMaximumValue)
				{ m_fMeshYMaximumValue = m_faVertexArrayY[ix1]; }

				if (m_faVertexArrayZ[ix1] < m_fMeshZMinimumValue)
				{ m_fMeshZMinimumValue = m_faVertexArrayZ[ix1]; }
				if (m_faVertexArrayZ[ix1] > m_fMeshZMaximumValue)
				{ m_fMeshZMaximumValue = m_faVertexArrayZ[ix1]; }
			}

			m_fMeshXExtent = m_fMeshXMaximumValue - m_fMeshXMinimumValue;
			m_fMeshYExtent = m_fMeshYMaximumValue - m_fMeshYMinimumValue;
			m_fMeshZExtent = m_fMeshZMaximumValue - m_fMeshZMinimumValue;
		}

		/// <summary>
		/// True only when the distinct X and Y counts multiply to the vertex count, the case where
		/// each grid cell holds exactly one vertex and MeshPlaneToDatamapDirect can copy Z without
		/// a lookup. Example: 4 distinct X values and 3 distinct Y values pass with 12 vertices and
		/// fail with 11. A zero count or a missing allocation gives false.
		/// </summary>
		public bool AreDimensionsEqualToSize()
		{
			if (!m_nVertexArrayIsAllocated)
			{ return false; }
			if (m_iVertexArraySize == 0)
			{ return false; }
			if (m_iMeshGridPlaneWidth == 0)
			{ return false; }
			if (m_iMeshGridPlaneLength == 0)
			{ return false; }

			if (m_iMeshGridPlaneWidth * m_iMeshGridPlaneLength == m_iVertexArraySize)
			{ return true; }

			return false;
		}

		#region Direct XY planes calculations

		/// <summary>
		/// Assumes the mesh is already aligned to a XY plane, not mangled in any way.
		/// This subroutine will simply get the total number of unique X coordinates into m_iMeshGridPlaneWidth and
		/// total number of unique Y coordinates into m_iMeshGridPlaneLength. Any missing vertex values are ignored and
		/// the set of vertices is assumed contiguous.
		/// </summary>
		/// <remarks>
		/// Date Created: 20 / 02 / 2023	Original version
		/// </remarks>
		public bool ConformMeshPlaneAligned(bool nSwapYZ, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// Returns false before allocation or with no vertices, and the grid dimensions from
			// any earlier run are left in place.
			if (!m_nVertexArrayIsAllocated)
			{ return false; }
			if (m_iVertexArraySize == 0)
			{ return false; }

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// UNIQUE X VALUES
			try
			{
				// Both lists take the full vertex count because, at worst, every vertex has a
				// different X or Y.
				m_faXCoordinates = new float[m_iVertexArraySize];
				m_faYCoordinates = new float[m_iVertexArraySize];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError, System.Reflection.MethodBase.GetCurrentMethod());
				return false;
			}

			// When requested, the Y and Z arrays go through Arrayx.Swap before extents are taken,
			// so the extents and distinct values below are computed from the arrays as they stand
			// after that call.
			if (nSwapYZ)
			{
// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

				Arrayx.Swap(m_faVertexArrayY, m_faVertexArrayZ);
			}

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// need to keep X and Y 'on the plane' as they are used
			// in the rendering to find the XY plane array indicies
			GetMeshVertexExtents();

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TGetUniqueElements	tGetUniqueElementsThread = new TGetUniqueElements();
			// The X scan runs on a worker object's thread while the calling thread scans Y. The
			// two read different source arrays and fill different lists.
			tGetUniqueElementsThread.SourceArray	= m_faVertexArrayX;
			tGetUniqueElementsThread.UniqueArray	= m_faXCoordinates;
			tGetUniqueElementsThread.ElementCount	= m_iVertexArraySize;
			// start the thread
			tGetUniqueElementsThread.Thread.Start();

			// main thread
			m_iMeshGridPlaneLength	= GetUniqueElements(m_faVertexArrayY,	m_faYCoordinates,	m_iVertexArraySize);

			// thread wait
			tGetUniqueElementsThread.Thread.Join();
			// UniqueCount is read only after Join, once the worker has finished. The X count
			// becomes the width and the Y count the length.
			m_iMeshGridPlaneWidth	= tGetUniqueElementsThread.UniqueCount;

			///////////////////
			///////////////////

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TBubbleSortArray	tBubbleSortArrayThread = new TBubbleSortArray();
			// The distinct lists come out in first-seen order, so both are sorted ascending here,
			// X on a worker thread and Y on the calling thread. The Join comes before returning,
			// so callers always see fully sorted lists.
			tBubbleSortArrayThread.Array		= m_faXCoordinates;
			tBubbleSortArrayThread.ElementCount	= m_iMeshGridPlaneWidth;
			// start the thread
			tBubbleSortArrayThread.Thread.Start();

			// main thread
			BubbleSortArray(m_faYCoordinates, m_iMeshGridPlaneLength);

			// thread wait
			tBubbleSortArrayThread.Thread.Join();

			// The vertex arrays are still in their original order; only the coordinate lists and
			// the grid dimensions are new.
			return true;
		}

		#endregion

		#region Predictive XY planes calculations

		/// <summary>
		/// Conforms the mesh so that it would be mappable into a Datamap using the unique vertex/spacing threshold method.
		/// </summary>
		/// <remarks>
		/// Date Created: 07 / 02 / 2023	Original version
		/// </remarks>
		public bool ConformMeshPlaneVariant(int iVertexJitterThreshold, float fVertexSpacingThreshold, bool nSwapYZ, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// Both spacing values end up as half the average gap between distinct values, and they
			// serve as the divisors that map coordinates onto whole-number grid steps.
			float fVertexXMinimumSpacing;
			float fVertexYMinimumSpacing;

			if (!m_nVertexArrayIsAllocated)
			{ return false; }
			if (m_iVertexArraySize == 0)
			{ return false; }

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// UNIQUE X VALUES
			try
			{
				m_faXCoordinates = new float[m_iVertexArraySize];
				m_faYCoordinates = new float[m_iVertexArraySize];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError, System.Reflection.MethodBase.GetCurrentMethod());
				return false;
			}

			if (nSwapYZ)
			{
// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

				Arrayx.Swap(m_faVertexArrayY, m_faVertexArrayZ);
			}

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// need to keep X and Y 'on the plane' as they are used
			// in the rendering to find the XY plane array indicies
			GetMeshVertexExtents();

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TRemoveArrayJitter tRemoveArrayJitterThread = new TRemoveArrayJitter();
			// Jitter removal rewrites the vertex X and Y arrays in place. It rounds each value
			// and, for thresholds 1 to 4, snaps it down to a multiple of 2, 4, 8 or 16, so that
			// nearby values become equal before they are counted. It runs after
			// GetMeshVertexExtents, so the extents keep the values from before rounding.
			tRemoveArrayJitterThread.Array				= m_faVertexArrayX;
			tRemoveArrayJitterThread.ElementCount		= m_iVertexArraySize;
			tRemoveArrayJitterThread.JitterThreshold	= iVertexJitterThreshold;
			// start the thread
			tRemoveArrayJitterThread.Thread.Start();

			// main thread
			RemoveArrayJitter(m_faVertexArrayY,	m_iVertexArraySize, iVertexJitterThreshold);

			// thread wait
			tRemoveArrayJitterThread.Thread.Join();

			///////////////////
			///////////////////

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TGetUniqueElements tGetUniqueElementsThread = new TGetUniqueElements();
			// This first distinct-value pass works on the rounded coordinates and gives the
			// spacing step its lists.
			tGetUniqueElementsThread.SourceArray		= m_faVertexArrayX;
			tGetUniqueElementsThread.UniqueArray		= m_faXCoordinates;
			tGetUniqueElementsThread.ElementCount		= m_iVertexArraySize;
			// start the thread
			tGetUniqueElementsThread.Thread.Start();

			// main thread
			m_iMeshGridPlaneLength	= GetUniqueElements(m_faVertexArrayY,	m_faYCoordinates,	m_iVertexArraySize);

			// thread wait
			tGetUniqueElementsThread.Thread.Join();
			m_iMeshGridPlaneWidth	= tGetUniqueElementsThread.UniqueCount;

			///////////////////
			///////////////////

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TBubbleSortArray	tBubbleSortArrayThread = new TBubbleSortArray();
			// Sorting has to come before the spacing step, which measures gaps between
			// neighbouring entries and would see negative gaps in an unsorted list.
			tBubbleSortArrayThread.Array				= m_faXCoordinates;
			tBubbleSortArrayThread.ElementCount			= m_iMeshGridPlaneWidth;
			// start the thread
			tBubbleSortArrayThread.Thread.Start();

			// main thread
			BubbleSortArray(m_faYCoordinates, m_iMeshGridPlaneLength);

			// thread wait
			tBubbleSortArrayThread.Thread.Join();

			///////////////////
			///////////////////

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TCalculateAverageElementSpacing tCalculateAverageElementSpacingThread	= new TCalculateAverageElementSpacing();
			// The average gap is taken over sorted distinct values and counts only gaps at or
			// above the spacing threshold; X runs on a worker thread and Y on the calling thread.
			tCalculateAverageElementSpacingThread.Array								= m_faXCoordinates;
			tCalculateAverageElementSpacingThread.ElementCount						= m_iMeshGridPlaneWidth;
			tCalculateAverageElementSpacingThread.SpacingThreshold					= fVertexSpacingThreshold;
			// start the thread
			tCalculateAverageElementSpacingThread.Thread.Start();

			// main thread
			fVertexYMinimumSpacing											= CalculateAverageElementSpacing(m_faYCoordinates,	m_iMeshGridPlaneLength,					fVertexSpacingThreshold);

			// thread wait
			tCalculateAverageElementSpacingThread.Thread.Join();
			// Read after Join, so the worker has finished its sum.
			fVertexXMinimumSpacing											= tCalculateAverageElementSpacingThread.AverageSpacing;

			///////////////////
			///////////////////

			// scaling and spacing
			fVertexXMinimumSpacing											= fVertexXMinimumSpacing * 0.5f;
			// Halving the average gap makes one average step come out at about two whole units
			// after division. Example: an average gap of 4.0 gives a divisor of 2.0, so
			// coordinates 10.0 and 14.0 become 5 and 7.
			fVertexYMinimumSpacing											= fVertexYMinimumSpacing * 0.5f;

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TDivideArrayToWhole tDivideArrayToWholeThread = new TDivideArrayToWhole();
			// Each vertex coordinate is divided by its axis divisor and rounded to the nearest
			// whole number. A divisor of exactly 0, as when no gap qualified, or of exactly 1
			// leaves the array untouched and unrounded.
			tDivideArrayToWholeThread.Array				= m_faVertexArrayX;
			tDivideArrayToWholeThread.ElementCount		= m_iVertexArraySize;
			tDivideArrayToWholeThread.Divisor			= fVertexXMinimumSpacing;
			// start the thread
			tDivideArrayToWholeThread.Thread.Start();

			// main thread
			DivideArrayToWhole(m_faVertexArrayY,	m_iVertexArraySize,	fVertexYMinimumSpacing);

			// thread wait
			tDivideArrayToWholeThread.Thread.Join();

			///////////////////
			///////////////////

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TGetUniqueElements tGetUniqueElementsThread2	= new TGetUniqueElements();
			// The distinct values are counted again on the divided coordinates, replacing the
			// width and length from the first pass. The lists now hold scaled values that match
			// the rewritten vertex arrays.
			tGetUniqueElementsThread2.SourceArray			= m_faVertexArrayX;
			tGetUniqueElementsThread2.UniqueArray			= m_faXCoordinates;
			tGetUniqueElementsThread2.ElementCount			= m_iVertexArraySize;
			// start the thread
			tGetUniqueElementsThread2.Thread.Start();

			// main thread
			m_iMeshGridPlaneLength	= GetUniqueElements(m_faVertexArrayY,	m_faYCoordinates,	m_iVertexArraySize);

			// thread wait
			tGetUniqueElementsThread2.Thread.Join();
			m_iMeshGridPlaneWidth	= tGetUniqueElementsThread2.UniqueCount;

			///////////////////
			///////////////////

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// thread setup
			TBubbleSortArray	tBubbleSortArrayThread2 = new TBubbleSortArray();
			// This final sort leaves both lists ascending for the renderer, which receives them
			// together with the vertex arrays.
			tBubbleSortArrayThread2.Array				= m_faXCoordinates;
			tBubbleSortArrayThread2.ElementCount		= m_iMeshGridPlaneWidth;
			// start thread
			tBubbleSortArrayThread2.Thread.Start();

			// main thread
			BubbleSortArray(m_faYCoordinates, m_iMeshGridPlaneLength);

			// thread wait
			tBubbleSortArrayThread2.Thread.Join();

			// Vertex Z, the extents and the vertex order are unchanged; X and Y are now in scaled
			// whole-number units.
			return true;
		}

		#endregion

		#region Convert Mesh To Datamap

		/// <summary>
		/// Turns the conformed mesh into Datamap heights when the vertices cannot be placed by
		/// position alone. It first rescales the Z array in place using the chosen method, reports
		/// the grid size and thread count as progress text, then passes the arrays to
		/// RenderArrayToDatamap. On success it calls CalculateProperties on the Datamap and, if
		/// asked, runs RotateClockwise on it. The scaling reads the stored extents, so a Conform
		/// method must run first. Because Z is changed in place, a second call scales values that
		/// were already scaled.
		/// </summary>
		public bool MeshPlaneToDatamapLookup(Datamap cDatamap, EMeshZScaleMethod eMeshZScaleMethod, bool nRotateOrigin, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			string strMeshGridPlaneWidth;
			string strMeshGridPlaneLength;
			string strMeshThreadCount;

			if (!m_nVertexArrayIsAllocated)
			{ return false; }
			if (m_iVertexArraySize == 0)
			{ return false; }

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// Every branch rewrites the Z array in place, and any value not listed falls to the
			// same clamp as None.
			switch(eMeshZScaleMethod)
			{
				case EMeshZScaleMethod.None:
				default:
				{
					ClampArrayToDatamap(m_faVertexArrayZ, m_iVertexArraySize, m_fMeshZMinimumValue);
					break;
				}

				case EMeshZScaleMethod.BestFit:
				{
					// Best fit also takes the X and Y extents, so the height scale follows the
					// narrower side of the mesh footprint as well as the Z range.
					FitArrayToDatamap(m_faVertexArrayZ, m_iVertexArraySize, m_fMeshZMinimumValue, m_fMeshXExtent, m_fMeshYExtent, m_fMeshZExtent);
					break;
				}

				case EMeshZScaleMethod.Normalize:
				{
					// Normalize passes the stored Z minimum and maximum, together with the same
					// 100 used as the top of the clamp in the other branches, to
					// Arrayx.ScaleUnsign.
					Arrayx.ScaleUnsign(m_faVertexArrayZ, m_fMeshZMinimumValue, m_fMeshZMaximumValue, 100.0f);
					break;
				}
			}

			// plane render
			strMeshGridPlaneWidth	= m_iMeshGridPlaneWidth.ToString();
			strMeshGridPlaneLength	= m_iMeshGridPlaneLength.ToString();
			strMeshThreadCount		= Scaling.GetThreadCount().ToString();
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, QUAMERA.HMES.Properties.Resources.z_Rendering + " " +
															strMeshGridPlaneWidth + QUAMERA.HMES.Properties.Resources.z_Symbol_Multiplication + strMeshGridPlaneLength + " " +
															"(" + strMeshThreadCount + " " + QUAMERA.HMES.Properties.Resources.z_threads + ")");

			// The vertex arrays, the sorted coordinate lists and the grid size go to the renderer
			// together. It returns false on a missing array, a zero size, an invalid Datamap or a
			// failed allocation.
			if (!RenderArrayToDatamap(	m_faVertexArrayX,
										m_faVertexArrayY,
										m_faVertexArrayZ,
										m_faXCoordinates,
										m_faYCoordinates,
										m_iVertexArraySize,
										cDatamap,
										m_iMeshGridPlaneWidth,
										m_iMeshGridPlaneLength,
										cBackgroundWorker))
			{
				return false;
			}

			// Runs only after every slice has been copied into the Datamap array.
			cDatamap.CalculateProperties();

			if (nRotateOrigin)
			{
				// Rotation runs last, on the finished Datamap.
				QUAMERA.HMES.Modifier.RotateClockwise cRotateDatamap = new QUAMERA.HMES.Modifier.RotateClockwise();
				cRotateDatamap.Execute(cDatamap, null);
			}

			return true;
		}

		/// <summary>
		/// This is the most direct path to getting the Datamap array.
		/// It only works if the m_iMeshGridPlaneWidth * m_iMeshGridPlaneLength == m_iVertexArraySize so requires calling
		/// AreDimensionsEqualToSize() before calling this method.
		/// It will fall back to using the MeshPlaneToDatamapLookup if it is detected that the Dimensions are not equal to size.
		/// </summary>
		/// <remarks>
		/// Date Created: 09 / 02 / 2023	Original version
		/// </remarks>
		public bool MeshPlaneToDatamapDirect(Datamap cDatamap, EMeshZScaleMethod eMeshZScaleMethod, bool nRotateOrigin, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int iX;

			if (!m_nVertexArrayIsAllocated)
			{ return false; }
			if (m_iVertexArraySize == 0)
			{ return false; }

			// fall back to the lookup mapping method when the
			// MeshGridPlaneWidth and MeshGridPlaneLength do not match the VertexArraySize
			if (m_iMeshGridPlaneWidth * m_iMeshGridPlaneLength != m_iVertexArraySize)
			{
				// The fallback passes on the same Z method, rotation flag and worker, so a caller
				// can use this method whether or not the sizes match.
				return MeshPlaneToDatamapLookup(cDatamap, eMeshZScaleMethod, nRotateOrigin, cBackgroundWorker);
			}

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// sort Y
			BubbleSortArraysSection(m_faVertexArrayY, m_faVertexArrayX, m_faVertexArrayZ,
									0, m_iVertexArraySize);

			// After the full sort by Y, each consecutive run of MeshGridPlaneWidth vertices holds
			// one row. This loop, with iX as the row number, sorts each run by X, which leaves Z
			// in row-major order. Rows come out right when exactly MeshGridPlaneWidth vertices
			// share each Y value. Example with width 3 and length 2: indices 0 to 2 hold the three
			// lowest Y values, now ordered by X, and indices 3 to 5 hold the next row.
			for (iX = 0; iX < m_iMeshGridPlaneLength; iX++)
			{
// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, Stringx.ConcatWithParentheses(null, System.Convert.ToString(iX)));

				// sort each row of m_iMeshGridPlaneWidth elements by X, carrying Y and Z along
				BubbleSortArraysSection(m_faVertexArrayX, m_faVertexArrayY, m_faVertexArrayZ,
										(m_iMeshGridPlaneWidth * iX), m_iMeshGridPlaneWidth);
			}

// Progress Complete
if (cBackgroundWorker != null) cBackgroundWorker.ReportProgress(0, null);

			// Scaling happens after the sort and changes only Z, so the row-major order is kept.
			switch(eMeshZScaleMethod)
			{
				case EMeshZScaleMethod.None:
				default:
				{
					ClampArrayToDatamap(m_faVertexArrayZ, m_iVertexArraySize, m_fMeshZMinimumValue);
					break;
				}

				case EMeshZScaleMethod.BestFit:
				{
					FitArrayToDatamap(m_faVertexArrayZ, m_iVertexArraySize, m_fMeshZMinimumValue, m_fMeshXExtent, m_fMeshYExtent, m_fMeshZExtent);
					break;
				}

				case EMeshZScaleMethod.Normalize:
				{
					Arrayx.ScaleUnsign(m_faVertexArrayZ, m_fMeshZMinimumValue, m_fMeshZMaximumValue, 100.0f);
					break;
				}
			}

			// FromFloatArray receives Z in the row-major order set up above.
			cDatamap.FromFloatArray(m_faVertexArrayZ);

			if (nRotateOrigin)
			{
				QUAMERA.HMES.Modifier.RotateClockwise cRotateDatamap = new QUAMERA.HMES.Modifier.RotateClockwise();
				cRotateDatamap.Execute(cDatamap, null);
			}

			return true;
		}

		#endregion

		#endregion

		#region Private Methods

		#region Vertex Sorting

		// returns the amount of times we swapped, to get a measure of the sortedness of the set
		private int BubbleSortArray(float[] faArray, int iElementCount)
		{
			int		ix1;
			bool	nSwapped;
			float	fTemp;

			int		iSwaps = 0;

			if (faArray == null)
			{ return 0; }
			// A count of 0 returns at once; a count of 1 runs one pass with nothing to compare.
			if (iElementCount == 0)
			{ return 0; }

			nSwapped = true;

			// Passes repeat until one makes no swap, so an already sorted array costs one pass and
			// returns 0. Only the first iElementCount entries are touched, which lets callers sort
			// just the filled part of an oversized list.
			while (nSwapped)
			{
				nSwapped = false;

				for (ix1 = 0; ix1 < iElementCount-1; ix1++)
				{
					if (faArray[ix1] > faArray[ix1+1])
					{
						// Swap

						fTemp = faArray[ix1];
						faArray[ix1] = faArray[ix1+1];
						faArray[ix1+1] = fTemp;

						iSwaps++;

						nSwapped = true;
					}
				}
			}

			return iSwaps;
		}

		/// <summary>
		/// Sorts the window of iElementCount entries starting at iStartIndex by the values in
		/// faArrayA and applies each swap to B and C at the same index, so the three arrays stay
		/// aligned. Only strictly larger values move, so ties keep their order. It returns the
		/// number of swaps, or 0 when any array is null or the count is 0. The caller must keep the
		/// window inside all three arrays. Example: start 3 and count 3 compare only the pairs
		/// (3,4) and (4,5).
		/// </summary>
		private int BubbleSortArraysSection(float[] faArrayA, float[] faArrayB, float[] faArrayC, int iStartIndex, int iElementCount)
		{
			int		ix1;
			bool	nSwapped;
			float	fTemp;

			int		iSwaps = 0;

			if (faArrayA == null)
			{ return 0; }
			if (faArrayB == null)
			{ return 0; }
			if (faArrayC == null)
			{ return 0; }
			if (iElementCount == 0)
			{ return 0; }

			nSwapped = true;

			while (nSwapped)
			{
				nSwapped = false;

				for (ix1 = iStartIndex; ix1 < iStartIndex + iElementCount - 1; ix1++)
				{
					if (faArrayA[ix1] > faArrayA[ix1+1])
					{
						// Swap

						fTemp = faArrayA[ix1];
						faArrayA[ix1] = faArrayA[ix1+1];
						faArrayA[ix1+1] = fTemp;

						fTemp = faArrayB[ix1];
						faArrayB[ix1] = faArrayB[ix1+1];
						faArrayB[ix1+1] = fTemp;

						fTemp = faArrayC[ix1];
						faArrayC[ix1] = faArrayC[ix1+1];
						faArrayC[ix1+1] = fTemp;

						iSwaps++;

						nSwapped = true;
					}
				}
			}

			return iSwaps;
		}

		#endregion

		#region Datamap Manipulation

		/// <summary>
		/// This is the average gap between consecutive entries, counting only gaps at or above the
		/// threshold. The array must be sorted. With one element, or when no gap qualifies, it
		/// returns 0.
		/// </summary>
		private float CalculateAverageElementSpacing(float[] faArray, int iElementCount, float fSpacingThreshold)
		{
			int ix1;
			int iCount = 0;
			float fSpacingDistance;
			float fTotalDistance = 0.0f;

			if (faArray == null)
			{ return 0.0f; }
			if (iElementCount == 0)
			{ return 0.0f; }

			// Out-of-range thresholds are clamped into 0 through 256 rather than rejected.
			if (fSpacingThreshold < SPACINGTHRESHOLD_MINIMUM)
			{ fSpacingThreshold = SPACINGTHRESHOLD_MINIMUM; }
			if (fSpacingThreshold > SPACINGTHRESHOLD_MAXIMUM)
			{ fSpacingThreshold = SPACINGTHRESHOLD_MAXIMUM; }

			for (ix1 = 0; ix1 < iElementCount - 1; ix1++)
			{
				fSpacingDistance = faArray[ix1 + 1] - faArray[ix1];

				// Example with sorted values 0, 1, 1.2 and 4 and a threshold of 0.5: the gaps are
				// 1, 0.2 and 2.8, the 0.2 gap is skipped, and the result is 3.8 / 2 = 1.9.
				if (fSpacingDistance >= fSpacingThreshold)
				{
					fTotalDistance += fSpacingDistance;
					iCount++;
				}
			}

			if (iCount == 0)
			{ return 0.0f; }

			return fTotalDistance / iCount;
		}

		/// <summary>
		/// Returns the smallest positive gap between neighbouring entries of a sorted array and
		/// skips the zero or negative gaps left by repeated or out-of-order values. The result
		/// starts at float.MaxValue, so that value comes back when no positive gap exists. Null
		/// input or a count of 0 gives 0. Example: 2, 2, 5, 6 has gaps of 0, 3 and 1 and returns 1.
		/// </summary>
		private float CalculateMinimumElementSpacing(float[] faArray, int iElementCount)
		{
			int ix1;
			float fSpacingDistance;
			float fSmallestDistance = float.MaxValue;

			if (faArray == null)
			{ return 0.0f; }
			if (iElementCount == 0)
			{ return 0.0f; }

			// Array is purposefully lowest to highest value sorted, i.e. 0 is closest to camera

			for (ix1 = 0; ix1 < iElementCount-1; ix1++)
			{
				fSpacingDistance = faArray[ix1+1] - faArray[ix1];

				if (fSpacingDistance > 0.0f)
				{
					if (fSpacingDistance < fSmallestDistance)
					{
						fSmallestDistance = fSpacingDistance;
					}
				}
			}

			if (fSmallestDistance <= 0.0f)
			{
				fSmallestDistance = 1.0f;
			}

			return fSmallestDistance;
		}

		/// <summary>
		/// Shifts every value up by the magnitude of a negative low value, so the minimum lands on
		/// 0, then clamps each result into 0 through 100. A low value of 0 or above shifts nothing,
		/// so positive data keeps its offset and anything above 100 is cut. Example: with a low of
		/// -5, a value of 3 becomes 8 and -5 becomes 0; with a low of 10, a value of 150 becomes
		/// 100.
		/// </summary>
		private void ClampArrayToDatamap(float[] faArray, int iElementCount, float fArrayLowValue)
		{
			bool nSubtract;
			float fValue;
			float fSubtraction;

			if (faArray == null)
			{ return; }
			if (iElementCount == 0)
			{ return; }

			if (fArrayLowValue < 0.0f)
			{ nSubtract = true; }
			else
			{ nSubtract = false; }

			fSubtraction = System.Math.Abs(fArrayLowValue);

			for (int ix1 = 0; ix1 < iElementCount; ix1++)
			{
				fValue = faArray[ix1];

				if (nSubtract)
				{
					fValue += fSubtraction;
				}

				if (fValue < 0.0f)
				{ fValue = 0.0f; }
				if (fValue > 100.0f)
				{ fValue = 100.0f; }

				faArray[ix1] = fValue;
			}
		}

		/// <summary>
		/// Copies the first iElementCount entries only when both arrays exist and have the same
		/// length, and otherwise does nothing. The count must not exceed that length.
		/// </summary>
		private void CopyArray(float[] faSourceArray, float[] faTargetArray, int iElementCount)
		{
			if (faSourceArray == null)
			{ return; }
			if (faTargetArray == null)
			{ return; }
			if (iElementCount == 0)
			{ return; }

			if (faSourceArray.Length != faTargetArray.Length)
			{ return; }

			for (int ix1 = 0; ix1 < iElementCount; ix1++)
			{
				faTargetArray[ix1] = faSourceArray[ix1];
			}
		}

		/// <summary>
		/// Divides the first iElementCount entries in place. It returns early for a divisor of 0,
		/// which would give infinities, and for 1, which would change nothing.
		/// </summary>
		private void DivideArray(float[] faArray, int iElementCount, float fDivisor)
		{
			if (faArray == null)
			{ return; }
			if (iElementCount == 0)
			{ return; }
			if (fDivisor == 0.0f)
			{ return; }
			if (fDivisor == 1.0f)
			{ return; }

			for (int ix1 = 0; ix1< iElementCount; ix1++)
			{
				faArray[ix1] /= fDivisor;
			}
		}

		/// <summary>
		/// Divides each of the first iElementCount entries by fDivisor in place and rounds the
		/// result to a whole number. Example: a divisor of 2.5 turns 7.4 into 2.96 and then 3, and
		/// turns -3.75 into -1.5 and then -1. The early returns come before the loop, so a divisor
		/// of 0 or 1 leaves the values as they are, fractions included.
		/// </summary>
		private void DivideArrayToWhole(float[] faArray, int iElementCount, float fDivisor)
		{
			if (faArray == null)
			{ return; }
			if (iElementCount == 0)
			{ return; }
			if (fDivisor == 0.0f)
			{ return; }
			if (fDivisor == 1.0f)
			{ return; }

			for (int ix1 = 0; ix1< iElementCount; ix1++)
			{
				faArray[ix1] /= fDivisor;
				// Values round to the nearest whole number with halves rounding up, for negative
				// values as well as positive ones.
				faArray[ix1] = (float)System.Math.Floor(faArray[ix1] + 0.5f);
			}
		}

		/// <summary>
		/// Maps Z into the 0 to 100 height range, centred on 50 and scaled by the narrower of the X
		/// and Y extents. Both shift branches subtract the Z minimum, because adding the magnitude
		/// of a negative minimum is the same subtraction. The scale starts at 100 over the Z
		/// extent, is multiplied by the narrower extent over 16384, and is capped so the Z range
		/// spans at most 100. Example: Z extent 20, X 4096 and Y 8192 give a scale of 5 and then
		/// 1.25, and an offset of 37.5, so Z runs from 37.5 to 62.5.
		/// </summary>
		private void FitArrayToDatamap(float[] faArrayZ, int iElementCount, float fZMinimum, float fXExtent, float fYExtent, float fZExtent)
		{
			int ix1;
			bool nSubtract;
			float fValue;
			float fSubtraction;
			float fScale;
			float fOffset;
			float fWidth;


			if (faArrayZ == null)
			{ return; }
			if (iElementCount == 0)
			{ return; }

			if (fZMinimum < 0.0f)
			{ nSubtract = true; }
			else
			{ nSubtract = false; }

			fSubtraction = System.Math.Abs(fZMinimum);

			// compute scale
			if (fZExtent != 0.0f)
			{ fScale = 100.0f / fZExtent; }
			else
			{ fScale = 0.0f; }

			// width
			if (fXExtent < fYExtent)
			{ fWidth = fXExtent; }
			else
			{ fWidth = fYExtent; }

			// scale relative to the smaller horizontal extent
			fScale *= (fWidth / 16384.0f);

			// make sure it renders into the Datamap's amplitude range
			if (fScale * fZExtent > 100.0f)
			{
				// With the cap, the scaled range is exactly 100 and the offset exactly 0.
				fScale = 100.0f / fZExtent;
			}

			// compute offset
			fOffset =  50.0f - ((fZExtent * fScale) * 0.5f);

			// For a flat mesh the scale is 0, so every value becomes the offset, 50. The final
			// clamp keeps each result inside 0 to 100.
			for (ix1 = 0; ix1 < iElementCount; ix1++)
			{
				fValue = faArrayZ[ix1];

				if (nSubtract)
				{
					fValue += fSubtraction;
				}
				else
				{
					fValue -= fZMinimum;
				}

				fValue *= fScale;

				fValue += fOffset;

				// bounds
				if (fValue < 0.0f)
				{ fValue = 0.0f; }
				if (fValue > 100.0f)
				{ fValue = 100.0f; }

				faArrayZ[ix1] = fValue;
			}
		}

		/// <summary>
		/// Copies each distinct value among the first iElementCount source entries into
		/// faUniqueArray in first-seen order and returns how many it wrote. Each value is compared
		/// by exact float equality against every distinct value found so far, so the cost grows
		/// with vertices times distinct values. Values that differ in the last bit count as
		/// different, and a NaN never equals itself, so it is appended every time. The two arrays
		/// must have equal lengths, which covers the case where every value differs; otherwise the
		/// method returns 0 and writes nothing.
		/// </summary>
		private int GetUniqueElements(float[] faSourceArray, float[] faUniqueArray, int iElementCount)
		{
			int		ix1, ix2;
			bool	nFoundValue;
			float	fValue;

			int		iUniqueCount = 0;

			if (faSourceArray == null)
			{ return 0; }
			if (faUniqueArray == null)
			{ return 0; }
			if (iElementCount == 0)
			{ return 0; }

			if (faSourceArray.Length != faUniqueArray.Length)
			{ return 0; }

			// loop through entire incoming array
			for (ix1 = 0; ix1 < iElementCount; ix1++)
			{
				fValue = faSourceArray[ix1];

				// loop through unique array...
				nFoundValue = false;

				// ... already existing elements
				for (ix2 = 0; ix2 < iUniqueCount; ix2++)
				{
					if (faUniqueArray[ix2] == fValue)
					{
						nFoundValue = true;
						break;
					}
				}

				// ... if not found append to unique if no match for value
				if (!nFoundValue)
				{
					faUniqueArray[iUniqueCount] = fValue;
					iUniqueCount++;
				}
			}

			return iUniqueCount;
		}

		/// <summary>
		/// Linear search of the first iElementCount entries by exact float equality. Null input or
		/// a count of 0 gives false.
		/// </summary>
		private bool IsValueInArray(float fValue, float[] faArray, int iElementCount)
		{
			bool nFoundValue = false;

			if (faArray == null)
			{ return false; }
			if (iElementCount == 0)
			{ return false; }

			for (int ix2 = 0; ix2 < iElementCount; ix2++)
			{
				if (faArray[ix2] == fValue)
				{
					nFoundValue = true;
					break;
				}
			}

			return nFoundValue;
		}

		/// <summary>
		/// Rounds each of the first iElementCount values to the nearest whole number and, for
		/// thresholds 1 to 4, clears the lowest 1 to 4 bits of that integer, snapping it down to a
		/// multiple of 2, 4, 8 or 16. Because the integers are two's complement, the mask moves
		/// negative values further from zero. Example at threshold 2: 13.6 rounds to 14, and 14
		/// &amp; -4 gives 12; -5.2 rounds to -5, and -5 &amp; -4 gives -8. Thresholds outside 0 to
		/// 4 are clamped first.
		/// </summary>
		private void RemoveArrayJitter(float[] faArray, int iElementCount, int iJitterThreshold)
		{
			if (faArray == null)
			{ return; }
			if (iElementCount == 0)
			{ return; }

			if (iJitterThreshold < JITTERTHRESHOLD_MINIMUM)
			{ iJitterThreshold = JITTERTHRESHOLD_MINIMUM; }
			if (iJitterThreshold > JITTERTHRESHOLD_MAXIMUM)
			{ iJitterThreshold = JITTERTHRESHOLD_MAXIMUM; }

			for (int ix1 = 0; ix1 < iElementCount; ix1++)
			{
				// remove least significant jitter that is over the threshold allowed

				switch (iJitterThreshold)
				{
					case 0:
					{
						// Adding 0.5 and flooring rounds to nearest, negative values included, so
						// -2.7 becomes -3.
						faArray[ix1] = (int)System.Math.Floor(faArray[ix1] + 0.5f);
						break;
					}

					case 1:
					{
						faArray[ix1] = (int)System.Math.Floor(faArray[ix1] + 0.5f) & -2;		// -2 or 1111 _111_111_111_111_111_111_111_111_111_110
						break;
					}

					case 2:
					{
						faArray[ix1] = (int)System.Math.Floor(faArray[ix1] + 0.5f) & -4;		// -4 or 1111 _111_111_111_111_111_111_111_111_111_100
						break;
					}

					case 3:
					{
						faArray[ix1] = (int)System.Math.Floor(faArray[ix1] + 0.5f) & -8;		// -8 or 1111 _111_111_111_111_111_111_111_111_111_000
						break;
					}

					case 4:
					{
						faArray[ix1] = (int)System.Math.Floor(faArray[ix1] + 0.5f) & -16;	// -16 or 1111 _111_111_111_111_111_111_111_111_110_000
						break;
					}
				}
			}
		}

		#region Renderer

		/// <summary>
		/// Splits the iLength grid rows into consecutive slices and hands each slice to a
		/// TVertexArrayToDatamapArray object with its own buffer of width times slice-length
		/// floats. The buffers are then copied into cDatamap.Array in slice order. Up to seven
		/// slices run on worker threads, while the last slice, the only one given the
		/// BackgroundWorker, runs on the calling thread through Execute. Every slice object
		/// receives the same vertex and coordinate arrays, and only the calling thread writes the
		/// Datamap, after every Join.
		/// </summary>
		private bool RenderArrayToDatamap(	float[]						faVertexArrayX,
											float[]						faVertexArrayY,
											float[]						faVertexArrayZ,
											float[]						faXCoordArray,
											float[]						faYCoordArray,
											int							iVertexArraySize,
											Datamap						cDatamap,
											int							iWidth,
											int							iLength,
											System.ComponentModel.BackgroundWorker cBackgroundWorker )
		{
			int ix1;

			// Buffers for slices that go unused stay zero-length; only the slices that exist are
			// given real buffers below.
			float [] faArray1 = new float[0];
			float [] faArray2 = new float[0];
			float [] faArray3 = new float[0];
			float [] faArray4 = new float[0];
			float [] faArray5 = new float[0];
			float [] faArray6 = new float[0];
			float [] faArray7 = new float[0];
			float [] faArray8 = new float[0];

			int iArray1Offset	= 0;
			int iArray1Length	= 0;
			int iArray1Size		= 0;
			int iArray2Offset	= 0;
			int iArray2Length	= 0;
			int iArray2Size		= 0;
			int iArray3Offset	= 0;
			int iArray3Length	= 0;
			int iArray3Size		= 0;
			int iArray4Offset	= 0;
			int iArray4Length	= 0;
			int iArray4Size		= 0;
			int iArray5Offset	= 0;
			int iArray5Length	= 0;
			int iArray5Size		= 0;
			int iArray6Offset	= 0;
			int iArray6Length	= 0;
			int iArray6Size		= 0;
			int iArray7Offset	= 0;
			int iArray7Length	= 0;
			int iArray7Size		= 0;
			int iLastOffset		= 0;
			int iLastLength		= 0;
			int iLastSize		= 0;
			int iThreadCount, iRemainder, iDivide;

			int iDatamapWidthIncrement;
			int iDatamapLengthIncrement;

			if (faVertexArrayX == null)
			{ return false; }
			if (faVertexArrayY == null)
			{ return false; }
			if (faVertexArrayZ == null)
			{ return false; }
			if (faXCoordArray == null)
			{ return false; }
			if (faYCoordArray == null)
			{ return false; }
			if (iVertexArraySize == 0)
			{ return false; }

			if (cDatamap == null)
			{ return false; }
			if (!cDatamap.IsValid)
			{ return false; }

			if (iWidth == 0)
			{ return false; }
			if (iLength == 0)
			{ return false; }

			// Thread Setup
			// since there is no actual array index for the incoming
			// data in linear mode, have to modify some inputs in order
			// to get proper mapping across threads
			iThreadCount = Scaling.GetThreadCount();
			// There are at most eight slices and never more slices than rows, so every slice holds
			// at least one row.
			if (iThreadCount > 8)
			{ iThreadCount = 8; }

            if (iLength < iThreadCount)
            {
                iThreadCount = iLength;
            }

            // Each early slice gets iDivide rows, and the last slice gets iDivide plus whatever
            // the division left over. Example: 10 rows and 4 threads give an iDivide of 2 and an
            // iRemainder of 2 + 2 = 4, so the slices start at rows 0, 2, 4 and 6 and hold 2, 2, 2
            // and 4 rows.
            iDivide = (int)((float)iLength / (float)iThreadCount);
			iRemainder = iLength - (iDivide * iThreadCount);
			iRemainder += iDivide;
			// With one thread the whole grid becomes the last slice.
			if (iThreadCount == 1)
			{
				iLastOffset		= 0;
				iLastLength		= iLength;
				iLastSize		= iWidth * iLength;
			}
			else
			{
				// All seven offsets are computed, but only slices 1 to iThreadCount-1 are used.
				// The last slice starts right after them, at iDivide times (iThreadCount-1).
				iArray1Offset	= 0;
				iArray1Length	= iDivide;
				iArray1Size		= iWidth * iDivide;
				iArray2Offset	= iDivide;
				iArray2Length	= iDivide;
				iArray2Size		= iWidth * iDivide;
				iArray3Offset	= (iDivide * 2);
				iArray3Length	= iDivide;
				iArray3Size		= iWidth * iDivide;
				iArray4Offset	= (iDivide * 3);
				iArray4Length	= iDivide;
				iArray4Size		= iWidth * iDivide;
				iArray5Offset	= (iDivide * 4);
				iArray5Length	= iDivide;
				iArray5Size		= iWidth * iDivide;
				iArray6Offset	= (iDivide * 5);
				iArray6Length	= iDivide;
				iArray6Size		= iWidth * iDivide;
				iArray7Offset	= (iDivide * 6);
				iArray7Length	= iDivide;
				iArray7Size		= iWidth * iDivide;
				iLastOffset		= (iDivide * (iThreadCount - 1));
				// the one and only left over count
				iLastLength		= iRemainder;
				iLastSize		= iWidth * iRemainder;
			}

			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread1 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread2 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread3 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread4 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread5 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread6 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread7 = new TVertexArrayToDatamapArray();
			TVertexArrayToDatamapArray tVertexArrayToDatamapArrayThread8 = new TVertexArrayToDatamapArray();
			// Every buffer is created before any thread starts, so an allocation failure returns
			// false before anything is written to the Datamap.
			try
			{
				// AUTO ALLOCATION
				////////////////////////////
				if (iThreadCount >= 2)
				{
					// arrays
					faArray1 = new float[iArray1Size];
				}
				if (iThreadCount >= 3)
				{
					// arrays
					faArray2 = new float[iArray2Size];
				}
				if (iThreadCount >= 4)
				{
					// arrays
					faArray3 = new float[iArray3Size];
				}
				if (iThreadCount >= 5)
				{
					// arrays
					faArray4 = new float[iArray4Size];
				}
				if (iThreadCount >= 6)
				{
					// arrays
					faArray5 = new float[iArray5Size];
				}
				if (iThreadCount >= 7)
				{
					// arrays
					faArray6 = new float[iArray6Size];
				}
				if (iThreadCount == 8)
				{
					// arrays
					faArray7 = new float[iArray7Size];
				}

				// arrays
				faArray8 = new float[iLastSize];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError, System.Reflection.MethodBase.GetCurrentMethod());
				return false;
			}

			//////////////////////
			if (iThreadCount >= 2)
			{
				// Each slice object gets the full vertex and coordinate arrays, its starting row
				// in YCoordinateOffset and its row count in Length; worker slices get no
				// BackgroundWorker.
				tVertexArrayToDatamapArrayThread1.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread1.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread1.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread1.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread1.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread1.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread1.TargetArray			= faArray1;
				tVertexArrayToDatamapArrayThread1.YCoordinateOffset		= iArray1Offset;
				tVertexArrayToDatamapArrayThread1.Width					= iWidth;
				tVertexArrayToDatamapArrayThread1.Length				= iArray1Length;
				tVertexArrayToDatamapArrayThread1.BackgroundWorker		= null;
			}

			if (iThreadCount >= 3)
			{
				tVertexArrayToDatamapArrayThread2.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread2.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread2.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread2.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread2.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread2.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread2.TargetArray			= faArray2;
				tVertexArrayToDatamapArrayThread2.YCoordinateOffset		= iArray2Offset;
				tVertexArrayToDatamapArrayThread2.Width					= iWidth;
				tVertexArrayToDatamapArrayThread2.Length				= iArray2Length;
				tVertexArrayToDatamapArrayThread2.BackgroundWorker		= null;
			}

			if (iThreadCount >= 4)
			{
				tVertexArrayToDatamapArrayThread3.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread3.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread3.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread3.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread3.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread3.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread3.TargetArray			= faArray3;
				tVertexArrayToDatamapArrayThread3.YCoordinateOffset		= iArray3Offset;
				tVertexArrayToDatamapArrayThread3.Width					= iWidth;
				tVertexArrayToDatamapArrayThread3.Length				= iArray3Length;
				tVertexArrayToDatamapArrayThread3.BackgroundWorker		= null;
			}

			if (iThreadCount >= 5)
			{
				tVertexArrayToDatamapArrayThread4.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread4.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread4.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread4.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread4.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread4.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread4.TargetArray			= faArray4;
				tVertexArrayToDatamapArrayThread4.YCoordinateOffset		= iArray4Offset;
				tVertexArrayToDatamapArrayThread4.Width					= iWidth;
				tVertexArrayToDatamapArrayThread4.Length				= iArray4Length;
				tVertexArrayToDatamapArrayThread4.BackgroundWorker		= null;
			}

			if (iThreadCount >= 6)
			{
				tVertexArrayToDatamapArrayThread5.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread5.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread5.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread5.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread5.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread5.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread5.TargetArray			= faArray5;
				tVertexArrayToDatamapArrayThread5.YCoordinateOffset		= iArray5Offset;
				tVertexArrayToDatamapArrayThread5.Width					= iWidth;
				tVertexArrayToDatamapArrayThread5.Length				= iArray5Length;
				tVertexArrayToDatamapArrayThread5.BackgroundWorker		= null;
			}

			if (iThreadCount >= 7)
			{
				tVertexArrayToDatamapArrayThread6.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread6.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread6.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread6.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread6.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread6.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread6.TargetArray			= faArray6;
				tVertexArrayToDatamapArrayThread6.YCoordinateOffset		= iArray6Offset;
				tVertexArrayToDatamapArrayThread6.Width					= iWidth;
				tVertexArrayToDatamapArrayThread6.Length				= iArray6Length;
				tVertexArrayToDatamapArrayThread6.BackgroundWorker		= null;
			}

			if (iThreadCount == 8)
			{
				tVertexArrayToDatamapArrayThread7.VertexArrayX			= faVertexArrayX;
				tVertexArrayToDatamapArrayThread7.VertexArrayY			= faVertexArrayY;
				tVertexArrayToDatamapArrayThread7.VertexArrayZ			= faVertexArrayZ;
				tVertexArrayToDatamapArrayThread7.XCoordinateArray		= faXCoordArray;
				tVertexArrayToDatamapArrayThread7.YCoordinateArray		= faYCoordArray;
				tVertexArrayToDatamapArrayThread7.VertexArraySize		= iVertexArraySize;
				tVertexArrayToDatamapArrayThread7.TargetArray			= faArray7;
				tVertexArrayToDatamapArrayThread7.YCoordinateOffset		= iArray7Offset;
				tVertexArrayToDatamapArrayThread7.Width					= iWidth;
				tVertexArrayToDatamapArrayThread7.Length				= iArray7Length;
				tVertexArrayToDatamapArrayThread7.BackgroundWorker		= null;
			}

			// The last slice always exists and covers the remainder rows. It carries the caller's
			// BackgroundWorker because it runs on the calling thread.
			tVertexArrayToDatamapArrayThread8.VertexArrayX		= faVertexArrayX;
			tVertexArrayToDatamapArrayThread8.VertexArrayY		= faVertexArrayY;
			tVertexArrayToDatamapArrayThread8.VertexArrayZ		= faVertexArrayZ;
			tVertexArrayToDatamapArrayThread8.XCoordinateArray	= faXCoordArray;
			tVertexArrayToDatamapArrayThread8.YCoordinateArray	= faYCoordArray;
			tVertexArrayToDatamapArrayThread8.VertexArraySize	= iVertexArraySize;
			tVertexArrayToDatamapArrayThread8.TargetArray		= faArray8;
			tVertexArrayToDatamapArrayThread8.YCoordinateOffset	= iLastOffset;
			tVertexArrayToDatamapArrayThread8.Width				= iWidth;
			tVertexArrayToDatamapArrayThread8.Length			= iLastLength;
			tVertexArrayToDatamapArrayThread8.BackgroundWorker	= cBackgroundWorker;
			//////////////////////

			// start threads
			if (iThreadCount >= 2)
			{ tVertexArrayToDatamapArrayThread1.Thread.Start(); }
			// A worker thread starts only when its slice exists; the calling thread then runs the
			// last slice itself before waiting on the others.
			if (iThreadCount >= 3)
			{ tVertexArrayToDatamapArrayThread2.Thread.Start(); }
			if (iThreadCount >= 4)
			{ tVertexArrayToDatamapArrayThread3.Thread.Start(); }
			if (iThreadCount >= 5)
			{ tVertexArrayToDatamapArrayThread4.Thread.Start(); }
			if (iThreadCount >= 6)
			{ tVertexArrayToDatamapArrayThread5.Thread.Start(); }
			if (iThreadCount >= 7)
			{ tVertexArrayToDatamapArrayThread6.Thread.Start(); }
			if (iThreadCount == 8)
			{ tVertexArrayToDatamapArrayThread7.Thread.Start(); }

			// the last part runs on the calling thread
			tVertexArrayToDatamapArrayThread8.Execute();

			// wait them
			if (iThreadCount >= 2)
			{ tVertexArrayToDatamapArrayThread1.Thread.Join(); }
			if (iThreadCount >= 3)
			{ tVertexArrayToDatamapArrayThread2.Thread.Join(); }
			if (iThreadCount >= 4)
			{ tVertexArrayToDatamapArrayThread3.Thread.Join(); }
			if (iThreadCount >= 5)
			{ tVertexArrayToDatamapArrayThread4.Thread.Join(); }
			if (iThreadCount >= 6)
			{ tVertexArrayToDatamapArrayThread5.Thread.Join(); }
			if (iThreadCount >= 7)
			{ tVertexArrayToDatamapArrayThread6.Thread.Join(); }
			if (iThreadCount == 8)
			{ tVertexArrayToDatamapArrayThread7.Thread.Join(); }

			/////////////////////////
			// recombination

			iDatamapWidthIncrement	= 0;
			// Recombination starts only after every Join, so every buffer is complete. Buffers are
			// copied in slice order, which is row order, filling cDatamap.Array row by row and
			// wrapping at cDatamap.Width. Rows line up with the grid only when the Datamap width
			// equals iWidth and the Datamap has at least iLength rows.
			iDatamapLengthIncrement	= 0;

			// Slice 1 exists only with two or more threads, matching the conditions used for
			// allocation and thread start.
			if (iThreadCount >= 2)
			{
				for (ix1 = 0; ix1 < iArray1Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray1[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			if (iThreadCount >= 3)
			{
				for (ix1 = 0; ix1 < iArray2Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray2[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			if (iThreadCount >= 4)
			{
				for (ix1 = 0; ix1 < iArray3Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray3[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			if (iThreadCount >= 5)
			{
				for (ix1 = 0; ix1 < iArray4Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray4[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			if (iThreadCount >= 6)
			{
				for (ix1 = 0; ix1 < iArray5Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray5[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			if (iThreadCount >= 7)
			{	
				for (ix1 = 0; ix1 < iArray6Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray6[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			if (iThreadCount == 8)
			{
				for (ix1 = 0; ix1 < iArray7Size; ix1++)
				{
					cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray7[ix1];

					// increment
					iDatamapWidthIncrement++;
					if (iDatamapWidthIncrement >= cDatamap.Width)
					{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
				}
			}

			// now for the final, always done part
			for (ix1 = 0; ix1 < iLastSize; ix1++)
			{
				// The last slice is copied after all the others, finishing the grid.
				cDatamap.Array[iDatamapLengthIncrement][iDatamapWidthIncrement] = faArray8[ix1];

				// increment
				iDatamapWidthIncrement++;
				if (iDatamapWidthIncrement >= cDatamap.Width)
				{ iDatamapLengthIncrement++; iDatamapWidthIncrement = 0; }
			}

			return true;
		}

		#endregion

		#endregion

		#endregion
	}
}
