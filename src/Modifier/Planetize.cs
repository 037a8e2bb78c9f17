/*
 * Bends a heightmap by adding a precomputed curve to every cell. Execute clamps the arguments,
 * then hands off to a single-threaded pass or a multi-threaded pass, chosen from the map size.
 * Both passes fill a temporary map of the same size with a Gaussian or Radial gradient laid over a
 * square centred on the map. Each cell then becomes its height above the map's low point, plus the
 * gradient value, plus a level offset, clamped to 0..100. Whether any cell hit those limits is
 * kept in IsClipping for the caller to read after Execute returns.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    class Planetize
    {
        /// <summary>
        /// Inclusive ranges that Execute clamps its float arguments to before any work is done.
        /// </summary>
        public const float CURVESTRENGTH_MINIMUM = 0;
        public const float CURVESTRENGTH_MAXIMUM = 100;
        public const float CURVESTRENGTH_DEFAULT = 0;

        public const float GAUSSIANSIGMA_MINIMUM = 0.25f;
        public const float GAUSSIANSIGMA_MAXIMUM = 10;
        public const float GAUSSIANSIGMA_DEFAULT = 2;

        public const float LEVEL_MINIMUM = 0;
        public const float LEVEL_MAXIMUM = 100;
        public const float LEVEL_DEFAULT = 0;

        /// <summary>
        /// Order matters: Execute pulls an out-of-range value to the first or last member, and
        /// CurveStyleList is indexed in the same order.
        /// </summary>
        public enum ECurveStyle
        {
            Gaussian,
            Radial,
            GaussianInvert,
            RadialInvert
        }
        public const ECurveStyle CURVESTYLE_MINIMUM = ECurveStyle.Gaussian;
        public const ECurveStyle CURVESTYLE_MAXIMUM = ECurveStyle.RadialInvert;
        public const ECurveStyle CURVESTYLE_DEFAULT = ECurveStyle.Gaussian;
        public const int CURVESTYLE_COUNT = 4;
        /// <summary>
        /// Display names for the curve styles, one per ECurveStyle member in declaration order,
        /// read from the resources.
        /// </summary>
        public static string[] CurveStyleList = new string[CURVESTYLE_COUNT] {QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_Planetize_CurveStyle_Gaussian,
                                                                              QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_Planetize_CurveStyle_Radial,
                                                                              QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_Planetize_CurveStyle_GaussianInvert,
                                                                              QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_Planetize_CurveStyle_RadialInvert};

        /// <summary>
        /// Output range that every cell is clamped to after the curve and level are added, in both
        /// the single-threaded and multi-threaded passes.
        /// </summary>
        private const float MIN = 0;
        private const float MAX = 100;

        /// <summary>
        /// Set by the last pass that ran; a call that returns before a pass (empty map or zero
        /// strength) leaves the previous value in place.
        /// </summary>
        private bool m_nIsClipping;
        public bool IsClipping {
          get { return m_nIsClipping; }
        }

        /// <summary>
        /// Gradient generators reused across calls; each pass writes the chosen curve into a fresh
        /// temporary map through one of them.
        /// </summary>
        private QUAMERA.HMES.Generator.Gradient.Gaussian m_cGaussian = new Generator.Gradient.Gaussian();
        private QUAMERA.HMES.Generator.Gradient.Radial   m_cRadial   = new Generator.Gradient.Radial();

        /// <summary>
        /// Returns false for a null or empty map or a failed temporary allocation; a zero curve
        /// strength returns true without touching the map.
        /// </summary>
        public bool Execute(Datamap                cDatamap,
                            ECurveStyle            eCurveStyle,  
                            float                  fCurveStrength,
                            float                  fGaussianSigma,
                            float                  fLevel,          
                            BackgroundWorker       cBackgroundWorker) {

            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }
            
            // An integer cast to ECurveStyle can fall outside the declared members, so it is
            // pulled back to the nearest end instead of matching no switch case.
            if (eCurveStyle < ECurveStyle.Gaussian) { 
                eCurveStyle = ECurveStyle.Gaussian;
            }
            if (eCurveStyle > ECurveStyle.RadialInvert) { 
                eCurveStyle = ECurveStyle.RadialInvert;
            }

            if (fCurveStrength < CURVESTRENGTH_MINIMUM) { fCurveStrength = CURVESTRENGTH_MINIMUM; }
            if (fCurveStrength > CURVESTRENGTH_MAXIMUM) { fCurveStrength = CURVESTRENGTH_MAXIMUM; }
            if (fGaussianSigma < GAUSSIANSIGMA_MINIMUM) { fGaussianSigma = GAUSSIANSIGMA_MINIMUM; }
            if (fGaussianSigma > GAUSSIANSIGMA_MAXIMUM) { fGaussianSigma = GAUSSIANSIGMA_MAXIMUM; }
            if (fLevel          < LEVEL_MINIMUM) { fLevel          = LEVEL_MINIMUM; }
            if (fLevel          > LEVEL_MAXIMUM) { fLevel          = LEVEL_MAXIMUM; }

            // Checked after clamping, so a negative strength also ends here as a no-op.
            if (fCurveStrength == 0) { return true; }

            // Scaling decides from width and length whether the strip-threaded pass is used; both
            // passes apply the same per-cell formula.
            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false) {
              return Execute_S(cDatamap, eCurveStyle, fCurveStrength, fGaussianSigma, fLevel, cBackgroundWorker);
            }
            
            return Execute_T(cDatamap, eCurveStyle, fCurveStrength, fGaussianSigma, fLevel, cBackgroundWorker);
        }

        /// <summary>
        /// Single-threaded pass: builds the curve map, then walks every row in order and reports
        /// progress once per row.
        /// </summary>
        private bool Execute_S(Datamap           cDatamap,
                               ECurveStyle            eCurveStyle,  
                               float                  fCurveStrength,
                               float                  fGaussianSigma,
                               float                  fLevel,          
                               BackgroundWorker       cBackgroundWorker) {

            int    x, y;
            float  fZ;

            int    iXCentre, iYCentre;
            int    iX, iY;
            int    iSide;
               
            int iWidth  = cDatamap.Width;
            int iLength = cDatamap.Length;

            // Low is read once, before any cell is written, so every cell is shifted by the
            // original minimum and the lowest cell starts from 0 before the curve is added.
            float fLow       = cDatamap.Low;
            float[][] arrayz = cDatamap.Array;

            // Holds only the curve; it has the same width and length as the map, so tempz[y][x]
            // lines up with arrayz[y][x] cell for cell.
            Datamap cTempDatamap = new Datamap();
            if (cTempDatamap.Allocate(iWidth, iLength) == false) {
              ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
              return false;
            }
            float[][] tempz = cTempDatamap.Array;

            // The curve is generated over a square sized by Arrayx for the longest side rotated by
            // 45 degrees, and iSide takes the larger of the two sizes it returns.
            int iLongestDimension = (iWidth > iLength) ? iWidth : iLength;
            Arrayx.GetRotatedArrayDimensions(iLongestDimension, iLongestDimension, 45, out iXCentre, out iYCentre);
            iSide = (iXCentre > iYCentre) ? iXCentre : iYCentre;
            // Negative offsets place the square so the map sits in its middle. For example, a 100
            // by 50 map with iSide 142 gives iX = -(42 / 2) = -21 and iY = -(92 / 2) = -46, with
            // integer division dropping any odd remainder.
            iX = -((iSide - iWidth)  / 2);
            iY = -((iSide - iLength) / 2);
            switch (eCurveStyle) {
              case ECurveStyle.Gaussian:
                m_cGaussian.Execute(cTempDatamap, iX, iY, iSide, fGaussianSigma, fCurveStrength, 0, true, 0);
                break;
              case ECurveStyle.Radial:
                  m_cRadial.Execute(cTempDatamap, iX, iY, iSide, fCurveStrength, 0, true, 0);
                break;
              // The invert styles call the same generators with fCurveStrength and 0 swapped
              // between the two value arguments.
              case ECurveStyle.GaussianInvert:
                  m_cGaussian.Execute(cTempDatamap, iX, iY, iSide, fGaussianSigma, 0, fCurveStrength, true, 0);
                break;
              case ECurveStyle.RadialInvert:
                  m_cRadial.Execute(cTempDatamap, iX, iY, iSide, 0, fCurveStrength, true, 0);
                break;
            }

            // The interval is the row count, matching the one report per row below.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
            // Reset just before the loop so the flag reflects only this pass.
            m_nIsClipping = false;
            for (y = 0; y < iLength; y++) {
                for (x = 0; x < iWidth; x++) {
                    fZ = arrayz[y][x];
                    // Worked cell: with Low 20, a cell of 50, curve value 30 and level 10 gives 50
                    // - 20 + 30 + 10 = 70. A cell of 90 with curve 40 gives 120, which is clamped
                    // to 100 and sets the clipping flag.
                    fZ = fZ - fLow;
                    fZ = fZ + tempz[y][x];
                    fZ = fZ + fLevel;
                    if (fZ < MIN) { fZ = MIN; m_nIsClipping = true; }
                    if (fZ > MAX) { fZ = MAX; m_nIsClipping = true; }
                    arrayz[y][x] = fZ;
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }
            // Recomputes the map's stored properties, such as Low, from the new heights; the
            // temporary curve map is released afterwards.
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }

        /// <summary>
        /// Worker for one horizontal strip of rows. All workers share the same map and curve
        /// arrays, but each writes only the rows from StripLineStart up to, but not including,
        /// StripLineEnd, and keeps its own clipping flag.
        /// </summary>
        private class TPlanetize {
          private System.Threading.Thread m_oThread;

          private Datamap          m_cDatamap;
          private Datamap          m_cTempDatamap;
          private float            m_fLevel;
          private BackgroundWorker m_cBackgroundWorker;
          private int              m_iStripLineStart;
          private int              m_iStripLineEnd;
          private bool             m_nIsClipping;

          public System.Threading.Thread Thread {
            get {return m_oThread;}
          }

          public Datamap Datamap {
            set {m_cDatamap = value;}
          }

          public Datamap TempDatamap {
            set {m_cTempDatamap = value;}
          }

          public float Level {
            set {m_fLevel = value;}
          }

          public BackgroundWorker BackgroundWorker {
            set {m_cBackgroundWorker = value;}
          }

          public int StripLineStart {
            set {m_iStripLineStart = value;}
          }

          public int StripLineEnd {
            set {m_iStripLineEnd = value;}
          }

          public bool IsClipping {
            get {return m_nIsClipping;}
          }

          /// <summary>
          /// The thread is created here but not started; every property must be set before
          /// Thread.Start is called.
          /// </summary>
          public TPlanetize() {
            m_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Execute));
          }

          public void Execute() {
            int x, y;
            float z;
            int i = 0;
            
            int iWidth = m_cDatamap.Width;
            // Low is read when the thread runs. The caller recomputes properties only after every
            // thread has joined, so all strips shift by the same original minimum.
            float fLow = m_cDatamap.Low;
            float[][] arrayz = m_cDatamap.Array;
            float[][] tempz  = m_cTempDatamap.Array;
            m_nIsClipping = false;
            for (y = m_iStripLineStart; y < m_iStripLineEnd; y++) {
                for (x = 0; x < iWidth; x++) {
                    z = arrayz[y][x];
                    z = z - fLow;
                    z = z + tempz[y][x];
                    z = z + m_fLevel;
                    if (z < MIN) { z = MIN; m_nIsClipping = true; }
                    if (z > MAX) { z = MAX; m_nIsClipping = true; }
                    arrayz[y][x] = z;
                }
                // The counter starts at 0 in every strip, so progress counts rows within the strip
                // rather than absolute row numbers.
                BackgroundWorkerProgress.Report.ReportProgress(i++, m_cBackgroundWorker);
            }
          }

        }

        /// <summary>
        /// Multi-threaded pass: builds the same curve map as Execute_S, then splits the rows into
        /// strips with one TPlanetize per strip, runs them together and waits for all of them.
        /// </summary>
        private bool Execute_T(Datamap           cDatamap,
                               ECurveStyle            eCurveStyle,
                               float                  fCurveStrength,
                               float                  fGaussianSigma,
                               float                  fLevel,          
                               BackgroundWorker       cBackgroundWorker) {

            int x;

            int iXCentre, iYCentre;
            int iX, iY;
            int iSide;

            int iWidth  = cDatamap.Width;
            int iLength = cDatamap.Length;

            Datamap cTempDatamap = new Datamap();
            if (cTempDatamap.Allocate(iWidth, iLength) == false) {
              ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
              return false;
            }

            int iLongestDimension = (iWidth > iLength) ? iWidth : iLength;
            Arrayx.GetRotatedArrayDimensions(iLongestDimension, iLongestDimension, 45, out iXCentre, out iYCentre);
            iSide = (iXCentre > iYCentre) ? iXCentre : iYCentre;
            iX = -((iSide - iWidth)  / 2);
            iY = -((iSide - iLength) / 2);
            switch (eCurveStyle) {
              case ECurveStyle.Gaussian:
                m_cGaussian.Execute(cTempDatamap, iX, iY, iSide, fGaussianSigma, fCurveStrength, 0, true, 0);
                break;
              case ECurveStyle.Radial:
                  m_cRadial.Execute(cTempDatamap, iX, iY, iSide, fCurveStrength, 0, true, 0);
                break;
              case ECurveStyle.GaussianInvert:
                  m_cGaussian.Execute(cTempDatamap, iX, iY, iSide, fGaussianSigma, 0, fCurveStrength, true, 0);
                break;
              case ECurveStyle.RadialInvert:
                  m_cRadial.Execute(cTempDatamap, iX, iY, iSide, 0, fCurveStrength, true, 0);
                break;
            }

            // The strip count comes from Scaling, which also supplies each strip's start and end
            // row by index below.
            int iNoThreads = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // One strip's row count is used as the interval, since only the first strip is given
            // the progress reporter.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iNoThreads);
            TPlanetize[] oThreads = new TPlanetize[iNoThreads];
            for (x = 0; x < iNoThreads; x++) {
              oThreads[x] = new TPlanetize();
              oThreads[x].Datamap        = cDatamap;
              oThreads[x].TempDatamap    = cTempDatamap;
              oThreads[x].Level          = fLevel;
              oThreads[x].StripLineStart = Scaling.ArrayThreadStripLineStart(x);
              oThreads[x].StripLineEnd   = Scaling.ArrayThreadStripLineEnd(x);
            }
            // Only the first worker gets the BackgroundWorker; the others keep their default.
            oThreads[0].BackgroundWorker = cBackgroundWorker;
            for (x = 0; x < iNoThreads; x++) {
              oThreads[x].Thread.Start();
            }
            // Every thread is joined before the flags are merged or properties recalculated, so
            // all strips have finished writing first.
            for (x = 0; x < iNoThreads; x++) {
              oThreads[x].Thread.Join();
            }
            // The pass counts as clipping if any strip clipped.
            m_nIsClipping = false;
            for (x = 0; x < iNoThreads; x++) {
              if (oThreads[x].IsClipping) { m_nIsClipping = true; }
            }
            // Properties are recomputed only now, after all strips are written; the shared curve
            // map is released afterwards.
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }

    }
}
