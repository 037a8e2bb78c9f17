/*
 * Defines three direction and style enums and a set of single-use worker classes. Each worker
 * applies one float operation to the half-open index range [StripLineStart, StripLineEnd) of an
 * array it is handed. Every worker builds its own Thread over Execute in its constructor, so a
 * caller sets the input properties, starts Thread, and reads any result property such as Low, High
 * or Sum only after that thread has ended. A Thread cannot be started twice, so each instance
 * serves one run. The scalar workers touch only indices inside their own range, so instances given
 * separate ranges of one array can run at the same time. Several workers clamp what they write to
 * the class constants FLOAT_MINIMUM and FLOAT_MAXIMUM.
 */
using System;
using System.Threading;

namespace QUAMERA.HMES
{
   #region Arrayx CLASS
   internal static partial class Arrayx
   {
      #region ENUMERATED TYPES
      /// <summary>
      /// Members take integer values in declaration order from 0, so Up is 0 and Right is 3;
      /// reordering them changes any stored or compared integer value.
      /// </summary>
      public enum ETriangleDirection
      {
         Up,
         Down,
         Left,
         Right,
      }
      public enum ETriangleStyle
      {
         Coordinate,
         Isosceles,
      }
      /// <summary>
      /// The four members are numbered 0 to 3 in the order shown, and each name lists a start
      /// corner and then an end corner.
      /// </summary>
      public enum EDiagonalDirection
      {
         TopLeftToBottomRight,
         TopRightToBottomLeft,
         BottomLeftToTopRight,
         BottomRightToTopLeft,
      }
      #endregion

      #region CLASS TClampFloat
      /// <summary>
      /// Clamps its range in place to the Minimum and Maximum set on this instance, not to the
      /// class constants.
      /// </summary>
      private class TClampFloat
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fMinimum;
         private float m_fMaximum;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Minimum { set { m_fMinimum = value; } }
         public float Maximum { set { m_fMaximum = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TClampFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            // The two tests run one after the other, so if Minimum is above Maximum every value
            // ends at Maximum: with Minimum 5 and Maximum 2, a 1 becomes 5 and then 2. A NaN fails
            // both comparisons and stays NaN.
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               if (m_faArray[i] < m_fMinimum) m_faArray[i] = m_fMinimum;
               if (m_faArray[i] > m_fMaximum) m_faArray[i] = m_fMaximum;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TCopyClampAdd
      /// <summary>
      /// Reads SourceArray and writes DestinationArray at the same index. The source is left
      /// unchanged unless both properties hold the same array, in which case the work happens in
      /// place.
      /// </summary>
      private class TCopyClampAdd
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faSourceArray;
         private float[] m_faDestinationArray;
         private float m_fAddValue;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] SourceArray { set { m_faSourceArray = value; } }
         public float[] DestinationArray { set { m_faDestinationArray = value; } }
         public float AddValue { set { m_fAddValue = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion
 
         #region INITIALIZATION/FOCAL POINT METHODS
         public TCopyClampAdd()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faSourceArray[i];
               l_fValue += m_fAddValue;
               // The clamp comes after the addition, so with AddValue 20 and a FLOAT_MAXIMUM of M,
               // any source value above M - 20 is written as M.
               if (l_fValue < FLOAT_MINIMUM) l_fValue = FLOAT_MINIMUM;
               if (l_fValue > FLOAT_MAXIMUM) l_fValue = FLOAT_MAXIMUM;
               m_faDestinationArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TCopyClampSubtract
      /// <summary>
      /// Works like TCopyClampAdd but takes SubtractValue away, so a negative SubtractValue raises
      /// values instead.
      /// </summary>
      private class TCopyClampSubtract
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faSourceArray;
         private float[] m_faDestinationArray;
         private float m_fSubtractValue;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] SourceArray { set { m_faSourceArray = value; } }
         public float[] DestinationArray { set { m_faDestinationArray = value; } }
         public float SubtractValue { set { m_fSubtractValue = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion
 
         #region INITIALIZATION/FOCAL POINT METHODS
         public TCopyClampSubtract()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faSourceArray[i];
               l_fValue -= m_fSubtractValue;
               // The clamp comes after the subtraction, so with SubtractValue 20 and a
               // FLOAT_MINIMUM of m, any source value below m + 20 is written as m.
               if (l_fValue < FLOAT_MINIMUM) l_fValue = FLOAT_MINIMUM;
               if (l_fValue > FLOAT_MAXIMUM) l_fValue = FLOAT_MAXIMUM;
               m_faDestinationArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TCopyClamp
      /// <summary>
      /// Copies its range from SourceArray to DestinationArray, with no offset, limiting each value
      /// to FLOAT_MINIMUM..FLOAT_MAXIMUM on the way.
      /// </summary>
      private class TCopyClamp
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faSourceArray;
         private float[] m_faDestinationArray;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] SourceArray { set { m_faSourceArray = value; } }
         public float[] DestinationArray { set { m_faDestinationArray = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion
 
         #region INITIALIZATION/FOCAL POINT METHODS
         public TCopyClamp()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faSourceArray[i];
               if (l_fValue < FLOAT_MINIMUM) l_fValue = FLOAT_MINIMUM;
               if (l_fValue > FLOAT_MAXIMUM) l_fValue = FLOAT_MAXIMUM;
               m_faDestinationArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TDeNormalize
      /// <summary>
      /// Works in place on the array set through SourceArray, computing value * Scalar + LowOffset
      /// and then clamping to the class constants.
      /// </summary>
      private class TDeNormalize
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fScalar;
         private float m_fLowOffset;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] SourceArray { set { m_faArray = value; } }
         public float Scalar { set { m_fScalar = value; } }
         public float LowOffset { set { m_fLowOffset = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion
 
         #region INITIALIZATION/FOCAL POINT METHODS
         public TDeNormalize()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               // Multiplying first and adding second undoes the mapping in TNormalizeFloat when
               // Minimum is 0. With Scalar 100 and LowOffset 10, 0.5 becomes 60, provided 60 lies
               // inside FLOAT_MINIMUM..FLOAT_MAXIMUM.
               l_fValue *= m_fScalar;
               l_fValue += m_fLowOffset;
               if (l_fValue < FLOAT_MINIMUM) l_fValue = FLOAT_MINIMUM;
               if (l_fValue > FLOAT_MAXIMUM) l_fValue = FLOAT_MAXIMUM;
               m_faArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TFillFloat
      /// <summary>
      /// Writes FillValue into every index of its range; no value outside the range is touched.
      /// </summary>
      private class TFillFloat
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fFillValue;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float FillValue { set { m_fFillValue = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TFillFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               m_faArray[i] = m_fFillValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TGetHighValue
      /// <summary>
      /// Finds the largest value in its range and leaves it in High for the caller to read after
      /// the thread ends.
      /// </summary>
      private class TGetHighValue
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fHigh;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float High { get { return m_fHigh; } set { m_fHigh = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TGetHighValue()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            // Starting from float.MinValue means an empty range (start not below end) leaves High
            // at float.MinValue. A NaN element never compares greater, so it is ignored.
            m_fHigh = float.MinValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               if (l_fValue > m_fHigh) m_fHigh = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TGetLowHighValues
      /// <summary>
      /// Finds both extremes of its range in a single pass, leaving them in Low and High.
      /// </summary>
      private class TGetLowHighValues
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fLow;
         private float m_fHigh;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Low { get { return m_fLow; } set { m_fLow = value; } }
         public float High { get { return m_fHigh; } set { m_fHigh = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TGetLowHighValues()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            // For an empty range Low stays float.MaxValue and High stays float.MinValue, so Low >
            // High marks a range with no values. The two tests are independent, so a range with
            // one element sets both Low and High to it.
            m_fLow = float.MaxValue;
            m_fHigh = float.MinValue;
            
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               if (l_fValue < m_fLow) m_fLow = l_fValue;
               if (l_fValue > m_fHigh) m_fHigh = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TGetLowHighValuesJagged
      /// <summary>
      /// Like TGetLowHighValues, but the range counts rows of a jagged array rather than single
      /// elements.
      /// </summary>
      private class TGetLowHighValuesJagged
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[][] m_faArray;
         private float m_fLow;
         private float m_fHigh;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[][] Array { set { m_faArray = value; } }
         public float Low { get { return m_fLow; } set { m_fLow = value; } }
         public float High { get { return m_fHigh; } set { m_fHigh = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TGetLowHighValuesJagged()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            m_fLow = float.MaxValue;
            m_fHigh = float.MinValue;
            // The width comes from row 0 only, and each row in the range is read from 0 up to that
            // width. With rows 2 to 4 and a width of 5, the strip reads 10 values, and every row
            // in it must be at least 5 long.
            int l_iWidth = m_faArray[0].Length;
            for (int y = m_iStripLineStart; y < m_iStripLineEnd; y++)
            for (int x = 0; x < l_iWidth; x++)
            {
               l_fValue = m_faArray[y][x];
               if (l_fValue < m_fLow) m_fLow = l_fValue;
               if (l_fValue > m_fHigh) m_fHigh = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TGetLowValue
      /// <summary>
      /// Finds the smallest value in its range and leaves it in Low.
      /// </summary>
      private class TGetLowValue
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fLow;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Low { get { return m_fLow; } set { m_fLow = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TGetLowValue()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            // Starting from float.MaxValue means an empty range leaves Low at float.MaxValue, and
            // NaN elements never replace it.
            m_fLow = float.MaxValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               if (l_fValue < m_fLow) m_fLow = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TGetMeanValue
      /// <summary>
      /// Execute only sums its range; no division happens here. The total is kept as a double so
      /// rounding stays smaller than it would with a float running sum.
      /// </summary>
      private class TGetMeanValue
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private double m_dSum;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public double Sum { get { return m_dSum; } set { m_dSum = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TGetMeanValue()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            // Values are added onto the current Sum, which is 0.0 for a new instance. A Sum set
            // before the thread starts is therefore carried into the total: a preset 10 plus
            // elements 1 and 2 gives 13.
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++) m_dSum += m_faArray[i];
         }
         #endregion
      }
      #endregion
      #region CLASS TInvertFloat
      private class TInvertFloat
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TInvertFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            // Each value v becomes FLOAT_MAXIMUM - v, so FLOAT_MAXIMUM maps to 0 and running the
            // inversion twice restores v, up to float rounding.
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++) m_faArray[i] = FLOAT_MAXIMUM - m_faArray[i];
         }
         #endregion
      }
      #endregion
      #region CLASS TVInvertFloat
      /// <summary>
      /// Vector form of TInvertFloat, processing Vector&lt;float&gt;.Count elements per step; Count
      /// depends on the hardware the code runs on.
      /// </summary>
      private class TVInvertFloat
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TVInvertFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            System.Numerics.Vector<float> l_vMax = new System.Numerics.Vector<float>(FLOAT_MAXIMUM);
            System.Numerics.Vector<float> l_vValue;
            // Each step loads, subtracts and stores a whole vector starting at i, and the loop
            // only ends once i reaches or passes StripLineEnd. With Count 8 and a range 0..20,
            // steps begin at 0, 8 and 16, and the last one covers 16..23. A range whose length is
            // a multiple of Count keeps every step inside it.
            int l_iStep = System.Numerics.Vector<float>.Count;
            int i = m_iStripLineStart;
            while (i < m_iStripLineEnd)
            {
               // The constructor needs Count elements from i to the end of the array and throws if
               // fewer remain.
               l_vValue = new System.Numerics.Vector<float>(m_faArray, i);
               l_vValue = System.Numerics.Vector.Subtract(l_vMax, l_vValue);
               l_vValue.CopyTo(m_faArray, i);
               i += l_iStep;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TMoveToZeroLow
      /// <summary>
      /// Shifts every value in the range by -Low, which moves a value equal to Low to 0.
      /// </summary>
      private class TMoveToZeroLow
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fLow;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Low { set { m_fLow = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TMoveToZeroLow()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            // Both branches give v - Low. With Low 4, 9 becomes 5; with Low -3, 3 is added, so -3
            // becomes 0.
            if (m_fLow > 0)
            {
               for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
               {
                  m_faArray[i] -= m_fLow;
               }
            }
            else
            {
               // This overwrites the stored Low with its absolute value, so the field no longer
               // holds the value that was set.
               m_fLow = Math.Abs(m_fLow);
               for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
               {
                  m_faArray[i] += m_fLow;
               }
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TMoveToZeroMid
      /// <summary>
      /// Shifts every value in the range by -Mid, which moves a value equal to Mid to 0.
      /// </summary>
      private class TMoveToZeroMid
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fMid;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Mid { set { m_fMid = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TMoveToZeroMid()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            // Both branches give v - Mid. With Mid 0.5, 0.75 becomes 0.25; with Mid -2, 2 is
            // added. The else branch also overwrites the stored Mid with its absolute value.
            if (m_fMid > 0)
            {
               for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
               {
                  m_faArray[i] -= m_fMid;
               }
            }
            else
            {
               m_fMid = Math.Abs(m_fMid);
               for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
               {
                  m_faArray[i] += m_fMid;
               }
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TNormalizeFloat
      /// <summary>
      /// Maps the range starting at Low onto Minimum..Maximum: (value - Low) * Scalar + Minimum,
      /// capped at Maximum. With Low 10, Scalar 0.01, Minimum 0 and Maximum 1, a value of 60 becomes 0.5.
      /// </summary>
      private class TNormalizeFloat
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fLow;
         private float m_fMinimum;
         private float m_fMaximum;
         private float m_fScalar;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Low { set { m_fLow = value; } }
         public float Minimum { set { m_fMinimum = value; } }
         public float Maximum { set { m_fMaximum = value; } }
         public float Scalar { set { m_fScalar = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TNormalizeFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            float fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               fValue = m_faArray[i];
               fValue -= m_fLow;
               // Low is removed before scaling, so a value equal to Low always maps to exactly
               // Minimum.
               fValue *= m_fScalar;
               fValue += m_fMinimum;
               // Only the top is capped; a value below Low gives a result below Minimum, which is kept.
               if (fValue > m_fMaximum) fValue = m_fMaximum;
               m_faArray[i] = fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TVNormalizeFloat
      /// <summary>
      /// Vector form of TNormalizeFloat with the same formula. Each step covers
      /// Vector&lt;float&gt;.Count elements, so the stepping and array-end rules described for
      /// TVInvertFloat also apply here.
      /// </summary>
      private class TVNormalizeFloat
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fLow;
         private float m_fMinimum;
         private float m_fMaximum;
         private float m_fScalar;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Low { set { m_fLow = value; } }
         public float Minimum { set { m_fMinimum = value; } }
         public float Maximum { set { m_fMaximum = value; } }
         public float Scalar { set { m_fScalar = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TVNormalizeFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            // Each parameter is spread across every lane once, before the loop, so each step needs
            // only four vector operations.
            System.Numerics.Vector<float> l_vLow = new System.Numerics.Vector<float>(m_fLow);
            System.Numerics.Vector<float> l_vMin = new System.Numerics.Vector<float>(m_fMinimum);
            System.Numerics.Vector<float> l_vMax = new System.Numerics.Vector<float>(m_fMaximum);
            System.Numerics.Vector<float> l_vScalar = new System.Numerics.Vector<float>(m_fScalar);
            System.Numerics.Vector<float> l_vValue;
            int l_iStep = System.Numerics.Vector<float>.Count;
            int i = m_iStripLineStart;
            while (i < m_iStripLineEnd)
            {
               l_vValue = new System.Numerics.Vector<float>(m_faArray, i);
               l_vValue = System.Numerics.Vector.Subtract(l_vValue, l_vLow);
               l_vValue = System.Numerics.Vector.Multiply(l_vValue, l_vScalar);
               l_vValue = System.Numerics.Vector.Add(l_vValue, l_vMin);
               // Vector.Min caps each lane at Maximum, and nothing limits the low end, matching
               // the scalar version: with Low 10, Scalar 0.01 and Minimum 0, a 5 becomes -0.05.
               l_vValue = System.Numerics.Vector.Min(l_vValue, l_vMax);
               l_vValue.CopyTo(m_faArray, i);
               i += l_iStep;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TReplaceValue
      /// <summary>
      /// Replaces every element in the range that equals ValueToReplace with NewValue.
      /// </summary>
      private class TReplaceValue
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fValueToReplace;
         private float m_fNewValue;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float ValueToReplace { set { m_fValueToReplace = value; } }
         public float NewValue { set { m_fNewValue = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TReplaceValue()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               // The test is exact float equality, so a value that differs only by rounding is not
               // replaced. A NaN never matches, not even when ValueToReplace is NaN, while 0 and
               // -0 compare equal.
               if (m_faArray[i] == m_fValueToReplace) m_faArray[i] = m_fNewValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TScale
      /// <summary>
      /// Multiplies each value in the range by Scalar and clamps the product to
      /// FLOAT_MINIMUM..FLOAT_MAXIMUM.
      /// </summary>
      private class TScale
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fScalar;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float Scalar { set { m_fScalar = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TScale()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               l_fValue *= m_fScalar;
               // The clamp follows the multiplication, so with Scalar 2 a value of 3 becomes 6
               // only if 6 lies inside the constant range; otherwise the nearer bound is stored.
               if (l_fValue < FLOAT_MINIMUM) l_fValue = FLOAT_MINIMUM;
               if (l_fValue > FLOAT_MAXIMUM) l_fValue = FLOAT_MAXIMUM;
               m_faArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TSubtractArrayFloat
      /// <summary>
      /// Subtracts ArrayToSubtract from Array element by element, in place, holding results at or
      /// above Minimum.
      /// </summary>
      private class TSubtractArrayFloat
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float[] m_faArrayToSubtract;
         private float m_fMinimum;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float[] ArrayToSubtract { set { m_faArrayToSubtract = value; } }
         public float Minimum { set { m_fMinimum = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TSubtractArrayFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               // Both arrays are indexed with the same i, so ArrayToSubtract must be at least
               // StripLineEnd long. Only a lower bound applies: with Minimum 0, 5 - 7 is stored as
               // 0 and 9 - 2 as 7.
               l_fValue -= m_faArrayToSubtract[i];
               if (l_fValue < m_fMinimum) l_fValue = m_fMinimum;
               m_faArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TSubtractValueFloat
      /// <summary>
      /// Subtracts one value from every element in the range, in place, holding results at or above
      /// Minimum.
      /// </summary>
      private class TSubtractValueFloat
      {
      #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fValueToSubtract;
         private float m_fMinimum;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] Array { set { m_faArray = value; } }
         public float ValueToSubtract { set { m_fValueToSubtract = value; } }
         public float Minimum { set { m_fMinimum = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TSubtractValueFloat()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion
         
         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               l_fValue = m_faArray[i];
               // With ValueToSubtract 3 and Minimum 0, 10 becomes 7 and 2 becomes 0. A negative
               // ValueToSubtract raises values, and no upper bound applies.
               l_fValue -= m_fValueToSubtract;
               if (l_fValue < m_fMinimum) l_fValue = m_fMinimum;
               m_faArray[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
      #region CLASS TSwap
      /// <summary>
      /// Exchanges ArrayA and ArrayB element by element over the range; indices outside it keep
      /// their values in both arrays.
      /// </summary>
      private class TSwap
      {
         #region PRIVATE MEMBERS
         private Thread m_oThread;
         private float[] m_faArrayA;
         private float[] m_faArrayB;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;
         #endregion

         #region PUBLIC PROPERTIES
         public Thread Thread { get { return m_oThread; } }
         public float[] ArrayA { set { m_faArrayA = value; } }
         public float[] ArrayB { set { m_faArrayB = value; } }
         public int StripLineStart { set { m_iStripLineStart = value; } }
         public int StripLineEnd { set { m_iStripLineEnd = value; } }
         #endregion

         #region INITIALIZATION/FOCAL POINT METHODS
         public TSwap()
         {
            m_oThread = new Thread(new ThreadStart(Execute));
         }
         #endregion

         #region DATA MODIFIERS
         public void Execute()
         {
            float l_fValue;
            for (int i = m_iStripLineStart; i < m_iStripLineEnd; i++)
            {
               // The temporary keeps A's old value while B's value is copied into A. If both
               // properties hold the same array, each element is written back unchanged.
               l_fValue = m_faArrayA[i];
               m_faArrayA[i] = m_faArrayB[i];
               m_faArrayB[i] = l_fValue;
            }
         }
         #endregion
      }
      #endregion
   }
   #endregion
}
