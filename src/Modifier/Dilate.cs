/*
 * Grey-scale dilation of a height map: each cell takes the highest value within a square of
 * CellSize cells around it, repeated for LoopCount passes so peaks spread outward. Execute clamps
 * the settings and hands off either to Execute_S, which sweeps the whole map on the calling
 * thread, or to Execute_T, which splits the rows into strips run by TDilate workers. Both paths
 * read the source array, write a temporary map of the same size, and copy it back after each pass,
 * so no pass reads its own output. The map's properties are recomputed once at the end.
 */
using System;
using System.ComponentModel;
using System.Threading;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
namespace QUAMERA.HMES.Modifier {

    internal class Dilate {

        #region  Constants

        public const int CELLSIZE_MINIMUM = 1;
        public const int CELLSIZE_MAXIMUM = 20;
        public const int CELLSIZE_DEFAULT = 1;
        public const int LOOPCOUNT_MINIMUM = 0;
        public const int LOOPCOUNT_MAXIMUM = 20;
        public const int LOOPCOUNT_DEFAULT = 5;

        #endregion

        #region  Types

        /// <summary>
        /// Worker for one horizontal strip of rows. All of its setters must be filled before Thread
        /// is started, since Execute reads the fields without checks.
        /// </summary>
        private class TDilate
        {
            #region  Declarations

            /// <summary>
            /// Created in the constructor with Execute as its entry point; a started thread cannot
            /// be started again, so each pass needs a fresh TDilate.
            /// </summary>
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private int m_iCellSize = CELLSIZE_DEFAULT;
            private int m_iLoopCount = LOOPCOUNT_DEFAULT;
            private BackgroundWorker m_cBackgroundWorker;
            /// <summary>
            /// Rows run from start up to but not including end. Strips write disjoint rows of the
            /// temp map but may read any source row within the window.
            /// </summary>
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            #endregion

            #region  Properties

            public Thread Thread
            {
                get {
					return m_oThread;
                }
            }

            public Datamap Datamap
            {
                set {
					m_cDatamap = value;
                }
            }

            public Datamap TempDatamap
            {
                set {
					m_cTempDatamap = value;
                }
            }

            public int CellSize
            {
                set {
					m_iCellSize = value;
                }
            }

            public int LoopCount
            {
                set {
					m_iLoopCount = value;
                }
            }

            public BackgroundWorker BackgroundWorker
            {
                set {
					m_cBackgroundWorker = value;
                }
            }

            public int StripLineStart
            {
                set {
					m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set {
					m_iStripLineEnd = value;
                }
            }
            #endregion

            #region Constructors

            public TDilate()
            {
                m_oThread = new Thread (Execute);
            }
            #endregion

            #region Functions

            /// <summary>
            /// Fills the strip's rows of the temp array with window maxima taken from the source
            /// array. Nothing is written to the source, so strips can run at the same time.
            /// </summary>
            public void Execute()
            {
				 int iPass = 0;
				 int iY = 0;
				 int iX = 0;
				 int iDX = 0;
				 int iDY = 0;
				 int iNewX = 0;
				 int iNewY = 0;
				 float fElevation = 0;
				 float fNewElevation = 0;
				 int iWidth = m_cDatamap.Width;
				 int iMaxWidth = iWidth-1;
				 int iLength = m_cDatamap.Length;
				 int iMaxLength = iLength-1;
				 float[][] faArray = m_cDatamap.Array;
				 float[][] faTempArray = m_cTempDatamap.Array;
				  // Execute_T runs one pass at a time and copies the temp map back between passes.
				  for (iPass = 0; iPass < m_iLoopCount; iPass++) {
					for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++) {
						 for (iX = 0; iX < iWidth; iX++) {
							// The running maximum starts at 0, so a window holding only negative
							// heights yields 0.
							fElevation = 0f;
							// Offsets past an edge are clamped to the border row or column, so
							// edge cells count repeatedly. With CellSize 1 the window is 3 by 3;
							// with 20 it is 41 by 41.
							for (iDY = -m_iCellSize; iDY <= m_iCellSize; iDY++) {
							 for (iDX = -m_iCellSize; iDX <= m_iCellSize; iDX++) {
								 iNewY = iY+iDY;
								 if (iNewY < 0) iNewY = 0;
								 if (iNewY > iMaxLength) iNewY = iMaxLength;
								 iNewX = iX+iDX;
								 if (iNewX < 0) iNewX = 0;
								 if (iNewX > iMaxWidth) iNewX = iMaxWidth;
								 fNewElevation = faArray[iNewY][iNewX];
								 if (fNewElevation > fElevation) {
								  fElevation = fNewElevation;
								 }
							   }
							  }
							 faTempArray[iY][iX] = fElevation;
							}
						  }
						// No strip is given a BackgroundWorker; Execute_T reports each pass.
						BackgroundWorkerProgress.Report.ReportProgress (iPass, m_cBackgroundWorker);
					 }	//for iPass
			   }
			#endregion
        }
        #endregion

        #region Functions

        /// <summary>
        /// Returns false for a map rejected by IsNullOrEmptyOrZeroAltitudeRange. A LoopCount of 0
        /// returns true and leaves the map as it is.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iCellSize, int iLoopCount, BackgroundWorker cBackgroundWorker) {

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            if (iCellSize < CELLSIZE_MINIMUM)
                iCellSize = CELLSIZE_MINIMUM;
            if (iCellSize > CELLSIZE_MAXIMUM)
                iCellSize = CELLSIZE_MAXIMUM;
            if (iLoopCount < LOOPCOUNT_MINIMUM)
                iLoopCount = LOOPCOUNT_MINIMUM;
            if (iLoopCount > LOOPCOUNT_MAXIMUM)
                iLoopCount = LOOPCOUNT_MAXIMUM;
            if (iLoopCount == 0)
                return true;
            // Scaling.DoUseThreadMethod picks the path from the map's width and length; both paths
            // apply the same per-pass window maximum.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
                return Execute_S(cDatamap, iCellSize, iLoopCount, cBackgroundWorker);
            else
                return Execute_T (cDatamap, iCellSize, iLoopCount, cBackgroundWorker);
        }

        /// <summary>
        /// Single-thread path. It repeats the checks of Execute before allocating its temp map.
        /// </summary>
        private bool Execute_S(Datamap cDatamap, int iCellSize, int iLoopCount, BackgroundWorker cBackgroundWorker) {

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            if (iCellSize < CELLSIZE_MINIMUM)
                iCellSize = CELLSIZE_MINIMUM;
            if (iCellSize > CELLSIZE_MAXIMUM)
                iCellSize = CELLSIZE_MAXIMUM;
            if (iLoopCount < LOOPCOUNT_MINIMUM)
                iLoopCount = LOOPCOUNT_MINIMUM;
            if (iLoopCount > LOOPCOUNT_MAXIMUM)
                iLoopCount = LOOPCOUNT_MAXIMUM;
            if (iLoopCount == 0)
                return true;
            int iPass = 0;
			int iY = 0;
			int iX = 0;
			int iDX = 0;
			int iDY = 0;
			int iNewX = 0;
			int iNewY = 0;
			float fElevation = 0;
			float fNewElevation = 0;
			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] faArray = cDatamap.Array;
			Datamap cTempDatamap = new Datamap();
			// If the temp map cannot be allocated, an error is recorded and false is returned with
			// the source untouched.
			if (!cTempDatamap.Allocate(iWidth, iLength)) {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			float[][] faTempArray = cTempDatamap.Array;
			int iMaxLength = iLength-1;
			int iMaxWidth = iWidth-1;
            // Progress is counted in passes, with one report per pass.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLoopCount);
            for (iPass = 0; iPass < iLoopCount; iPass++) {
				for (iY = 0; iY < iLength; iY++) {
		     		for (iX = 0; iX < iWidth; iX++) {
						fElevation = 0;
						for (iDY = -iCellSize; iDY <= iCellSize; iDY++) {
							 for (iDX = -iCellSize; iDX <= iCellSize; iDX++) {
								 iNewY = iY+iDY;
								 if (iNewY < 0)
									iNewY = 0;
								 if (iNewY > iMaxLength)
									iNewY = iMaxLength;
								 iNewX = iX+iDX;
								 if (iNewX < 0)
									iNewX = 0;
								 if (iNewX > iMaxWidth)
									iNewX = iMaxWidth;
								 fNewElevation = faArray[iNewY][iNewX];
								 if (fNewElevation > fElevation) {
									fElevation = fNewElevation;
								 }
							   }
						}
						faTempArray[iY][iX] = fElevation;
					}	//for iX
				}	//for iY
				// Copying the rows back before the next pass makes each pass read the previous
				// pass's result. Two passes with CellSize 1 spread a peak two cells outward.
				for (iY = 0; iY < iLength; iY++)
					Array.Copy(faTempArray[iY], faArray[iY], iWidth);
                BackgroundWorkerProgress.Report.ReportProgress (iPass, cBackgroundWorker);
            }	//for iPass
            // The source is overwritten after each pass, so each pass builds on the last.
            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();  
            // The temp map is released once its data has been copied into the source.
            cTempDatamap.Release();
            cTempDatamap = null;
        return true;
        }

        /// <summary>
        /// Threaded path. It does no range checks of its own and relies on Execute having clamped
        /// the values.
        /// </summary>
        private bool Execute_T (Datamap cDatamap, int iCellSize, int iLoopCount, BackgroundWorker cBackgroundWorker) {

            Datamap cTempDatamap = new Datamap ();
            if (!cTempDatamap.Allocate (cDatamap.Width, cDatamap.Length)) {
                ErrorManager.SetError (Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            // Returns the strip count. The start and end row of each strip are then read back from
            // Scaling by index, so those calls depend on this one running first.
            int iMaxStrips = Scaling.CalculateArrayThreadStripProperties (cDatamap.Length);
            BackgroundWorkerProgress.Report.SetReportProgressInterval (iLoopCount);
			// One pass per round of strips, so each pass builds on the last.
			for (int iPass = 0; iPass < iLoopCount; iPass++) {
				TDilate[] cDilateArray = new TDilate[iMaxStrips];
				for (int iStrip = 0; iStrip < iMaxStrips; iStrip++) {
					cDilateArray[iStrip] = new TDilate ();
					cDilateArray[iStrip].Datamap = cDatamap;
					cDilateArray[iStrip].TempDatamap = cTempDatamap;
					cDilateArray[iStrip].CellSize = iCellSize;
					// Each worker runs a single pass; the outer loop supplies the rest.
					cDilateArray[iStrip].LoopCount = 1;
					cDilateArray[iStrip].StripLineStart = Scaling.ArrayThreadStripLineStart (iStrip);
					cDilateArray[iStrip].StripLineEnd = Scaling.ArrayThreadStripLineEnd (iStrip);
				}
				for (int iStrip = 0; iStrip < iMaxStrips; iStrip++) {
					cDilateArray[iStrip].Thread.Start ();
				}
				// Join waits for every strip, so the temp map is complete before it is copied over
				// the source.
				for (int iStrip = 0; iStrip < iMaxStrips; iStrip++) {
					cDilateArray[iStrip].Thread.Join ();
				}
                // Copying only after all strips have finished makes the next round read this
                // pass's output.
                cDatamap.Copy(cTempDatamap);
                BackgroundWorkerProgress.Report.ReportProgress (iPass, cBackgroundWorker);
			}	//for iPass
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }
        #endregion

    }
}
