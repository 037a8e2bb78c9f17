/*
 * Computes an edge map of a grayscale image as the gradient magnitude from one of three 3x3
 * kernels: Prewitt, Scharr or Sobel. The image is either a flat row-major float array or a jagged
 * array of rows. Each public Sobel overload checks its arguments and then takes a single-threaded
 * path or a threaded path, chosen by Scaling.DoUseThreadMethod. Both paths first convolve into two
 * temporary buffers, one for the horizontal gradient and one for the vertical, and then combine
 * them per pixel as sqrt(h² + v²). The threaded path runs the same two passes with worker objects
 * over strips and joins every convolution worker before any magnitude worker starts. The chosen
 * kernel is held in shared static fields that every pass reads.
 */
using System;
using System.Linq;
using System.Threading;

namespace QUAMERA.HMES.Filter
{
	internal static class EdgeDetection
	{
        public enum ESobelKernelType { Prewitt, Scharr, Sobel }
        public const ESobelKernelType SOBELKERNELTYPE_MINIMUM = ESobelKernelType.Prewitt;
        public const ESobelKernelType SOBELKERNELTYPE_MAXIMUM = ESobelKernelType.Sobel;
        public const ESobelKernelType SOBELKERNELTYPE_DEFAULT = ESobelKernelType.Sobel;

        public const int           SOBELKERNELTYPE_COUNT      = 3;
        /// <summary>
        /// Display names listed in the same order as the enum values Prewitt, Scharr and Sobel;
        /// SOBELKERNELTYPE_COUNT fixes the array length.
        /// </summary>
        public static string[]     SobelKernelTypeList        = new string[SOBELKERNELTYPE_COUNT] { Properties.Resources.zFilter_EdgeDetection_Sobel_Prewitt,
                                                                                                    Properties.Resources.zFilter_EdgeDetection_Sobel_Scharr,
                                                                                                    Properties.Resources.zFilter_EdgeDetection_Sobel_Sobel
                                                                                                  };

        /// <summary>
        /// Sample offsets for the horizontal gradient: six (x, y) pairs from the left (x -1) and
        /// right (x +1) columns of the 3x3 neighbourhood, row by row from y -1 to y +1; the centre
        /// column is never sampled.
        /// </summary>
        static int[]               xoh                        = new int[6] { -1,  1, -1, 1, -1, 1 };
        static int[]               yoh                        = new int[6] { -1, -1,  0, 0,  1, 1 };
        /// <summary>
        /// Sample offsets for the vertical gradient: the three pixels of the row above (y -1), then
        /// the three of the row below (y +1); the centre row is not sampled.
        /// </summary>
        static int[]               xov                        = new int[6] { -1,  0,  1,-1,  0, 1 };
        static int[]               yov                        = new int[6] { -1, -1, -1, 1,  1, 1 };
        /// <summary>
        /// Kernel weights picked by the latest call; every convolution loop reads these shared
        /// fields, including the worker threads, so they are assigned before any worker starts.
        /// </summary>
        static float[]             cellkrnlhorz;
        static float[]             cellkrnlvert;
        /// <summary>
        /// Each weight array lines up index by index with the offset tables. Horizontal weights are
        /// positive on the left and negative on the right, and vertical weights are positive above
        /// and negative below, so a gradient is left minus right or top minus bottom. The sign is
        /// lost in the magnitude.
        /// </summary>
        static float[]             prewittcellkrnlhorz        = new float[6]{  1.0f, -1.0f,  1.0f, -1.0f,  1.0f, -1.0f };
        static float[]             prewittcellkrnlvert        = new float[6]{  1.0f,  1.0f,  1.0f, -1.0f, -1.0f, -1.0f };
        /// <summary>
        /// Scharr weights 3, 10, 3 give the centre row or column more than three times the weight
        /// of the outer ones, and they yield much larger magnitudes than Sobel for the same edge.
        /// </summary>
        static float[]             scharrcellkrnlhorz         = new float[6]{  3.0f, -3.0f, 10.0f,-10.0f,  3.0f, -3.0f };
        static float[]             scharrcellkrnlvert         = new float[6]{  3.0f, 10.0f,  3.0f, -3.0f,-10.0f, -3.0f };
        /// <summary>
        /// Sobel weights 1, 2, 1. For a vertical step from 0 on the left to 10 on the right, the
        /// horizontal sum is 0 - (10 + 20 + 10) = -40, giving magnitude 40; Prewitt gives 30 and
        /// Scharr gives 160.
        /// </summary>
        static float[]             sobelcellkrnlhorz          = new float[6]{  1.0f, -1.0f,  2.0f, -2.0f,  1.0f, -1.0f };
        static float[]             sobelcellkrnlvert          = new float[6]{  1.0f,  2.0f,  1.0f, -1.0f, -2.0f, -1.0f };

		/// <summary>
		/// Returns false when an array is null or empty, when the lengths differ, when a dimension
		/// is zero, or when iWidth * iLength is not the element count; it also returns false if the
		/// temporary buffers cannot be allocated. On true, faSobel holds the magnitude of each
		/// pixel in the layout of faGrayscale, index = row * iWidth + column.
		/// </summary>
		public static bool Sobel(float[] faGrayscale, float[] faSobel, int iWidth, int iLength, ESobelKernelType eSobelKernelType)
		{
			if (faGrayscale == null)
				return false;
			if (faSobel == null)
				return false;
			if (faGrayscale.Length == 0)
				return false;
			if (faSobel.Length == 0)
				return false;
			if (faSobel.Length != faGrayscale.Length)
				return false;
			if (iWidth == 0)
				return false;
			if (iLength == 0)
				return false;
			if (iWidth * iLength != faGrayscale.Length)
				return false;
			
			// Scaling decides from the image size whether the strip-threaded path is used; both
			// paths apply the same per-pixel arithmetic.
			if (!Scaling.DoUseThreadMethod(iWidth, iLength))
				return Sobel_S(faGrayscale, faSobel, iWidth, iLength, eSobelKernelType);
			else
				return Sobel_T(faGrayscale, faSobel, iWidth, iLength, eSobelKernelType);
		}

		/// <summary>
		/// Convolves every pixel into the horizontal buffer s and the vertical buffer t, then fills
		/// faSobel with sqrt(s² + t²). Neighbour coordinates are clamped to columns 0..m and rows
		/// 0..n, so border pixels reuse their own edge row or column instead of reading outside the
		/// image.
		/// </summary>
		private static bool Sobel_S(float[] faGrayscale, float[] faSobel, int iWidth, int iLength, ESobelKernelType eSobelKernelType)
		{
			int a, b, c, d, e, f, g, h, i, m, n;
			int p = faGrayscale.Length;
			// m and n are the last valid column and row indexes, used for clamping.
			m = iWidth - 1;
			n = iLength - 1;

            // Any value other than Prewitt or Scharr falls back to the Sobel weights, including
            // values not defined in the enum.
            switch (eSobelKernelType)
            {
                case ESobelKernelType.Prewitt:
                    cellkrnlhorz = prewittcellkrnlhorz;
                    cellkrnlvert = prewittcellkrnlvert;
                break;
                case ESobelKernelType.Scharr:
                    cellkrnlhorz = scharrcellkrnlhorz;
                    cellkrnlvert = scharrcellkrnlvert;
                break;
                default:
                    cellkrnlhorz = sobelcellkrnlhorz;
                    cellkrnlvert = sobelcellkrnlvert;
                break;
            }

            float q, r;
            float[] s, t;

			// Allocation failure is reported through ErrorManager and becomes a false return
			// instead of an exception.
			try
			{
                s = new float[p];
                t = new float[p];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			for (c = 0; c < iLength; c++)
			{
				for (b = 0; b < iWidth; b++)
				{
					q = 0.0f;
					r = 0.0f;
					for (a = 0; a < 6; a++)
					{
						// Clamp example: at column b = 0 the left offset gives d = -1, which
						// becomes 0, so the left sample is the pixel itself; at b = m the right
						// sample likewise stays on column m.
						d = b + xoh[a];
						if (d < 0)
							d = 0;
						if (d > m)
							d = m;
						e = b + xov[a];
						if (e < 0)
							e = 0;
						if (e > m)
							e = m;
						f = c + yoh[a];
						if (f < 0)
							f = 0;
						if (f > n)
							f = n;
						g = c + yov[a];
						if (g < 0)
							g = 0;
						if (g > n)
							g = n;
						// Row-major index of the clamped neighbour: row f times the width, plus
						// column d.
						h = (f * iWidth) + d;
						q += faGrayscale[h] * cellkrnlhorz[a];
						i = (g * iWidth) + e;
						r += faGrayscale[i] * cellkrnlvert[a];
					}
					s[(c * iWidth) + b] = q;
					t[(c * iWidth) + b] = r;
				}
			}
			// The magnitude pass starts only after both gradient buffers are complete; Math.Pow
			// and Math.Sqrt work in double, and the result is narrowed to float.
			for (a = 0; a < p; a++)
				faSobel[a] = (float)System.Math.Sqrt(System.Math.Pow(s[a], 2.0) + System.Math.Pow(t[a], 2.0));
			return true;
		}

		/// <summary>
		/// Splits the rows into strips and runs one TSobelConvolution thread per strip to fill the
		/// shared gradient buffers e and f. After all of them finish, TSobelContour threads write
		/// faSobel over ranges of the flat arrays. Each worker writes only its own rows or indexes,
		/// while convolution workers may read source rows outside their strip.
		/// </summary>
		private static bool Sobel_T(float[] faGrayscale, float[] faSobel, int iWidth, int iLength, ESobelKernelType eSobelKernelType)
		{
			int a, b, c;
			int d = faGrayscale.Length;
			b = iWidth - 1;
			c = iLength - 1;

            switch (eSobelKernelType)
            {
                case ESobelKernelType.Prewitt:
                    cellkrnlhorz = prewittcellkrnlhorz;
                    cellkrnlvert = prewittcellkrnlvert;
                    break;
                case ESobelKernelType.Scharr:
                    cellkrnlhorz = scharrcellkrnlhorz;
                    cellkrnlvert = scharrcellkrnlvert;
                    break;
                default:
                    cellkrnlhorz = sobelcellkrnlhorz;
                    cellkrnlvert = sobelcellkrnlvert;
                    break;
            }

            float[] e, f;

			try
			{
                e = new float[d];
                f = new float[d];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			// The strip count for the convolution pass comes from the row count; each worker uses
			// its start and end as a half-open row range [start, end).
			int g = Scaling.CalculateArrayThreadStripProperties(iLength);
			TSobelConvolution[] h = new TSobelConvolution[g];
			for (a = 0; a < g; a++)
			{
				h[a] = new TSobelConvolution();
				h[a].SourceArray = faGrayscale;
				h[a].HorzConvArray = e;
				h[a].VertConvArray = f;
				h[a].Width = iWidth;
				h[a].Length = iLength;
				h[a].WidthMaximum = b;
				h[a].LengthMaximum = c;
				h[a].StripLineStart = Scaling.ArrayThreadStripLineStart(a);
				h[a].StripLineEnd = Scaling.ArrayThreadStripLineEnd(a);
			}
			// All threads are started before any is joined, so the strips run in parallel; each
			// worker's Thread is created in its constructor.
			for (a = 0; a < g; a++)
				h[a].Thread.Start();
			// Every convolution thread must be joined before the next pass, because a magnitude
			// range can read e and f entries written by another strip.
			for (a = 0; a < g; a++)
				h[a].Thread.Join();
			// The second pass is split over the total element count d instead of the row count, so
			// its strip bounds are flat indexes into the arrays.
			g = Scaling.CalculateArrayThreadStripProperties(d);
			TSobelContour[] i = new TSobelContour[g];
			for (a = 0; a < g; a++)
			{
				i[a] = new TSobelContour();
				i[a].SobelOutputArray = faSobel;
				i[a].HorzConvArray = e;
				i[a].VertConvArray = f;
				i[a].StripLineStart = Scaling.ArrayThreadStripLineStart(a);
				i[a].StripLineEnd = Scaling.ArrayThreadStripLineEnd(a);
			}
			for (a = 0; a < g; a++)
				i[a].Thread.Start();
			// Returns only after every magnitude thread has finished, so faSobel is complete when
			// the caller sees true.
			for (a = 0; a < g; a++)
				i[a].Thread.Join();
			return true;
		}


		/// <summary>
		/// Jagged overload: faGrayscale[row][column] with iLength rows and iWidth columns. The row
		/// count is checked against iLength, but only the first row's length is checked against
		/// iWidth; the other checks match the flat overload.
		/// </summary>
		public static bool Sobel(float[][] faGrayscale, float[][] faSobel, int iWidth, int iLength, ESobelKernelType eSobelKernelType)
		{
			if (faGrayscale == null)
				return false;
			if (faSobel == null)
				return false;
			if (faGrayscale.Length == 0)
				return false;
			if (faSobel.Length == 0)
				return false;
			if (faSobel.Length != faGrayscale.Length)
				return false;
			if (iWidth == 0)
				return false;
			if (iLength == 0)
				return false;
			if (iLength != faGrayscale.Length)
				return false;
			if (iWidth != faGrayscale[0].Length)
				return false;

			if (!Scaling.DoUseThreadMethod(iWidth, iLength))
				return Sobel_S(faGrayscale, faSobel, iWidth, iLength, eSobelKernelType);
			else
				return Sobel_T(faGrayscale, faSobel, iWidth, iLength, eSobelKernelType);
		}

		/// <summary>
		/// Same clamped six-sample convolution as the flat version, indexing [row][column] directly
		/// instead of computing row * width + column.
		/// </summary>
		private static bool Sobel_S(float[][] faGrayscale, float[][] faSobel, int iWidth, int iLength, ESobelKernelType eSobelKernelType)
		{
			int a, b, c, d, e, f, g;
			int h = iWidth - 1;
			int i = iLength - 1;

            switch (eSobelKernelType)
            {
                case ESobelKernelType.Prewitt:
                    cellkrnlhorz = prewittcellkrnlhorz;
                    cellkrnlvert = prewittcellkrnlvert;
                break;
                case ESobelKernelType.Scharr:
                    cellkrnlhorz = scharrcellkrnlhorz;
                    cellkrnlvert = scharrcellkrnlvert;
                break;
                default:
                    cellkrnlhorz = sobelcellkrnlhorz;
                    cellkrnlvert = sobelcellkrnlvert;
                break;
            }

            float m, n;
            float[][] p, q;

			try
			{
				// Each temporary row is allocated on its own; if any row fails to allocate, the
				// method returns false before any output is written.
				p = new float[iLength][];
				for (a = 0; a < iLength; a++)
					p[a] = new float[iWidth];
				q = new float[iLength][];
				for (a = 0; a < iLength; a++)
					q[a] = new float[iWidth];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			for (c = 0; c < iLength; c++)
			{
				for (b = 0; b < iWidth; b++)
				{
					m = 0.0f;
					n = 0.0f;
					for (a = 0; a < 6; a++)
					{
						d = b + xoh[a];
						if (d < 0)
							d = 0;
						if (d > h)
							d = h;
						e = b + xov[a];
						if (e < 0)
							e = 0;
						if (e > h)
							e = h;
						f = c + yoh[a];
						if (f < 0)
							f = 0;
						if (f > i)
							f = i;
						g = c + yov[a];
						if (g < 0)
							g = 0;
						if (g > i)
							g = i;
						m += faGrayscale[f][d] * cellkrnlhorz[a];
						n += faGrayscale[g][e] * cellkrnlvert[a];
					}
					p[c][b] = m;
					q[c][b] = n;
				}
			}
			// Walks rows, then columns, and writes into the caller's row arrays in place.
			for (c = 0; c < iLength; c++)
			{
				for (b = 0; b < iWidth; b++)
					faSobel[c][b] = (float)System.Math.Sqrt(System.Math.Pow(p[c][b], 2.0) + System.Math.Pow(q[c][b], 2.0));
			}
			return true;
		}

		/// <summary>
		/// Both passes are split by rows, so unlike the flat version the magnitude workers also
		/// receive Width and loop over whole rows.
		/// </summary>
		private static bool Sobel_T(float[][] faGrayscale, float[][] faSobel, int iWidth, int iLength, ESobelKernelType eSobelKernelType)
		{
			int a;
			int b = iWidth - 1;
			int c = iLength - 1;

            switch (eSobelKernelType)
            {
                case ESobelKernelType.Prewitt:
                    cellkrnlhorz = prewittcellkrnlhorz;
                    cellkrnlvert = prewittcellkrnlvert;
                break;
                case ESobelKernelType.Scharr:
                    cellkrnlhorz = scharrcellkrnlhorz;
                    cellkrnlvert = scharrcellkrnlvert;
                break;
                default:
                    cellkrnlhorz = sobelcellkrnlhorz;
                    cellkrnlvert = sobelcellkrnlvert;
                break;
            }

            float[][] d, e; 

			try
			{
				d = new float[iLength][];
				for (a = 0; a < iLength; a++)
					d[a] = new float[iWidth];
                e = new float[iLength][];
                for (a = 0; a < iLength; a++)
                    e[a] = new float[iWidth];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			int f = Scaling.CalculateArrayThreadStripProperties(iLength);
			TSobelJConvolution[] g = new TSobelJConvolution[f];
			for (a = 0; a < f; a++)
			{
				g[a] = new TSobelJConvolution();
				g[a].SourceArray = faGrayscale;
				g[a].HorzConvArray = d;
                g[a].VertConvArray = e;
				g[a].Width = iWidth;
				g[a].Length = iLength;
				g[a].WidthMaximum = b;
				g[a].LengthMaximum = c;
				g[a].StripLineStart = Scaling.ArrayThreadStripLineStart(a);
				g[a].StripLineEnd = Scaling.ArrayThreadStripLineEnd(a);
			}
			for (a = 0; a < f; a++)
				g[a].Thread.Start();
			for (a = 0; a < f; a++)
				g[a].Thread.Join();

			// Strip properties are computed again from the row count, so the magnitude bounds are
			// row ranges like the convolution ones.
			f = Scaling.CalculateArrayThreadStripProperties(iLength);
			TSobelJContour[] h = new TSobelJContour[f];
			for (a = 0; a < f; a++)
			{
				h[a] = new TSobelJContour();
				h[a].SobelOutputArray = faSobel;
				h[a].HorzConvArray = d;
				h[a].VertConvArray = e;
				h[a].Width = iWidth;
				h[a].StripLineStart = Scaling.ArrayThreadStripLineStart(a);
				h[a].StripLineEnd = Scaling.ArrayThreadStripLineEnd(a);
			}
			for (a = 0; a < f; a++)
				h[a].Thread.Start();
			for (a = 0; a < f; a++)
				h[a].Thread.Join();
			return true;
		}

        #region TSobelConvolution...............................................

		/// <summary>
		/// Worker for one row strip of the flat threaded path. It holds references to the shared
		/// source and gradient buffers plus its strip bounds, all set through write-only properties
		/// before Thread.Start. Execute repeats the single-threaded convolution for rows from
		/// m_iStripLineStart up to but not including m_iStripLineEnd.
		/// </summary>
		private class TSobelConvolution
		{
			private Thread m_oThread;
			private float[] m_faSourceArray;
			private float[] m_faHorzArray;
			private float[] m_faVertArray;
			private int m_iWidth;
			private int m_iLength;
			private int m_iWidthMax;
			private int m_iLengthMax;
			private int m_iStripLineStart;
			private int m_iStripLineEnd;
			public Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public float[] SourceArray
			{
				set
				{
					m_faSourceArray = value;
				}
			}
			public float[] HorzConvArray
			{
				set
				{
					m_faHorzArray = value;
				}
			}
			public float[] VertConvArray
			{
				set
				{
					m_faVertArray = value;
				}
			}
			public int Width
			{
				set
				{
					m_iWidth = value;
				}
			}
			public int Length
			{
				set
				{
					m_iLength = value;
				}
			}
			public int WidthMaximum
			{
				set
				{
					m_iWidthMax = value;
				}
			}
			public int LengthMaximum
			{
				set
				{
					m_iLengthMax = value;
				}
			}
			public int StripLineStart
			{
				set
				{
					m_iStripLineStart = value;
				}
			}
			public int StripLineEnd
			{
				set
				{
					m_iStripLineEnd = value;
				}
			}
			/// <summary>
			/// The thread is bound to Execute here; a Thread can be started only once, so each
			/// instance serves a single pass.
			/// </summary>
			public TSobelConvolution()
			{
				m_oThread = new Thread(Execute);
			}
			public void Execute()
			{
				int a, b, c, d, e, f, g, h, i;
				float j, k;
				// Rows outside the strip are read as neighbours but never written, so strips do
				// not overlap in the output buffers.
				for (c = m_iStripLineStart; c < m_iStripLineEnd; c++)
				{
					for (b = 0; b < m_iWidth; b++)
					{
						j = 0.0f;
						k = 0.0f;
						for (a = 0; a < 6; a++)
						{
							d = b + xoh[a];
							if (d < 0)
								d = 0;
							if (d > m_iWidthMax)
								d = m_iWidthMax;
							e = b + xov[a];
							if (e < 0)
								e = 0;
							if (e > m_iWidthMax)
								e = m_iWidthMax;
							f = c + yoh[a];
							if (f < 0)
								f = 0;
							if (f > m_iLengthMax)
								f = m_iLengthMax;
							g = c + yov[a];
							if (g < 0)
								g = 0;
							if (g > m_iLengthMax)
								g = m_iLengthMax;
							h = (f * m_iWidth) + d;
							j += m_faSourceArray[h] * cellkrnlhorz[a];
							i = (g * m_iWidth) + e;
							k += m_faSourceArray[i] * cellkrnlvert[a];
						}
						m_faHorzArray[(c * m_iWidth) + b] = j;
						m_faVertArray[(c * m_iWidth) + b] = k;
					}
				}
			}
		}

		/// <summary>
		/// Magnitude worker for the flat threaded path: for each flat index in its half-open range
		/// it writes sqrt(h² + v²) from the two gradient buffers, which the convolution pass must
		/// have finished.
		/// </summary>
		private class TSobelContour
		{
			private Thread m_oThread;
			private float[] m_faSobelArray;
			private float[] m_faHorzArray;
			private float[] m_faVertArray;
			private int m_iStripLineStart;
			private int m_iStripLineEnd;
			public Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public float[] SobelOutputArray
			{
				set
				{
					m_faSobelArray = value;
				}
			}
			public float[] HorzConvArray
			{
				set
				{
					m_faHorzArray = value;
				}
			}
			public float[] VertConvArray
			{
				set
				{
					m_faVertArray = value;
				}
			}
			public int StripLineStart
			{
				set
				{
					m_iStripLineStart = value;
				}
			}
			public int StripLineEnd
			{
				set
				{
					m_iStripLineEnd = value;
				}
			}
			public TSobelContour()
			{
				m_oThread = new Thread(Execute);
			}
			public void Execute()
			{
				for (int a = m_iStripLineStart; a < m_iStripLineEnd; a++)
					m_faSobelArray[a] = (float)System.Math.Sqrt(System.Math.Pow(m_faHorzArray[a], 2.0) + System.Math.Pow(m_faVertArray[a], 2.0));
			}
		}

        #endregion

        #region TSobelJConvolution..............................................

		/// <summary>
		/// Counterpart of TSobelConvolution for jagged arrays, with the same strip bounds and
		/// clamping; the source and gradient buffers are indexed [row][column].
		/// </summary>
		private class TSobelJConvolution
		{
			private Thread m_oThread;
			private float[][] m_faSourceArray;
			private float[][] m_faHorzArray;
			private float[][] m_faVertArray;
			private int m_iWidth;
			private int m_iLength;
			private int m_iWidthMax;
			private int m_iLengthMax;
			private int m_iStripLineStart;
			private int m_iStripLineEnd;
			public Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public float[][] SourceArray
			{
				set
				{
					m_faSourceArray = value;
				}
			}
			public float[][] HorzConvArray
			{
				set
				{
					m_faHorzArray = value;
				}
			}
			public float[][] VertConvArray
			{
				set
				{
					m_faVertArray = value;
				}
			}
			public int Width
			{
				set
				{
					m_iWidth = value;
				}
			}
			public int Length
			{
				set
				{
					m_iLength = value;
				}
			}
			public int WidthMaximum
			{
				set
				{
					m_iWidthMax = value;
				}
			}
			public int LengthMaximum
			{
				set
				{
					m_iLengthMax = value;
				}
			}
			public int StripLineStart
			{
				set
				{
					m_iStripLineStart = value;
				}
			}
			public int StripLineEnd
			{
				set
				{
					m_iStripLineEnd = value;
				}
			}
			public TSobelJConvolution()
			{
				m_oThread = new Thread(Execute);
			}
			public void Execute()
			{
				int a, b, c, d, e, f, g;
				float h, i;
				for (c = m_iStripLineStart; c < m_iStripLineEnd; c++)
				{
					for (b = 0; b < m_iWidth; b++)
					{
						h = 0.0f;
						i = 0.0f;
						for (a = 0; a < 6; a++)
						{
							d = b + xoh[a];
							if (d < 0)
								d = 0;
							if (d > m_iWidthMax)
								d = m_iWidthMax;
							e = b + xov[a];
							if (e < 0)
								e = 0;
							if (e > m_iWidthMax)
								e = m_iWidthMax;
							f = c + yoh[a];
							if (f < 0)
								f = 0;
							if (f > m_iLengthMax)
								f = m_iLengthMax;
							g = c + yov[a];
							if (g < 0)
								g = 0;
							if (g > m_iLengthMax)
								g = m_iLengthMax;
							h += m_faSourceArray[f][d] * cellkrnlhorz[a];
							i += m_faSourceArray[g][e] * cellkrnlvert[a];
						}
						m_faHorzArray[c][b] = h;
						m_faVertArray[c][b] = i;
					}
				}
			}
		}

		/// <summary>
		/// Counterpart of TSobelContour for jagged arrays: its bounds are rows, and it walks every
		/// column below m_iWidth in each row of the strip.
		/// </summary>
		private class TSobelJContour
		{
			private Thread m_oThread;
			private float[][] m_faSobelArray;
			private float[][] m_faHorzArray;
			private float[][] m_faVertArray;
			private int m_iWidth;
			private int m_iStripLineStart;
			private int m_iStripLineEnd;
			public Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public float[][] SobelOutputArray
			{
				set
				{
					m_faSobelArray = value;
				}
			}
			public float[][] HorzConvArray
			{
				set
				{
					m_faHorzArray = value;
				}
			}
			public float[][] VertConvArray
			{
				set
				{
					m_faVertArray = value;
				}
			}
			public int Width
			{
				set
				{
					m_iWidth = value;
				}
			}
			public int StripLineStart
			{
				set
				{
					m_iStripLineStart = value;
				}
			}
			public int StripLineEnd
			{
				set
				{
					m_iStripLineEnd = value;
				}
			}
			public TSobelJContour()
			{
				m_oThread = new Thread(Execute);
			}
			public void Execute()
			{
				int a, b;
				for (b = m_iStripLineStart; b < m_iStripLineEnd; b++)
				{
					for (a = 0; a < m_iWidth; a++)
						m_faSobelArray[b][a] = (float)System.Math.Sqrt(System.Math.Pow(m_faHorzArray[b][a], 2.0) + System.Math.Pow(m_faVertArray[b][a], 2.0));
				}
			}
        }

        #endregion
    }
}
