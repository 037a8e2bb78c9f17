/*
 * Holds the per-file import record: a file path, integer width and length, a bad-dimension flag, a
 * float low/high pair with an out-of-range flag, and a void count. Values reach it only through
 * its plain property setters, so nothing is checked or derived on assignment. Clear resets every
 * field to its default. Copy duplicates another record's values. Both Swap forms exchange all
 * eight values between two records, and Persist keeps a fixed list of these records.
 */
namespace QUAMERA.HMES.ImportTile
{
	internal class Item
	{
		private string m_zFilespec;
		private int m_iWidth;
		private int m_iLength;
		private bool m_nIsBadDimension;
		private float m_fLow;
		private float m_fHigh;
		private bool m_nIsOutOfRange;
		private long m_lVoidCount;

		public Item()
		{
		}

		public string Filespec
		{
			get { return m_zFilespec; }
			set { m_zFilespec = value; }
		}

		public int Width
		{
			get { return m_iWidth; }
			set { m_iWidth = value; }
		}

		public int Length
		{
			get { return m_iLength; }
			set { m_iLength = value; }
		}

		public bool IsBadDimension
		{
			get { return m_nIsBadDimension; }
			set { m_nIsBadDimension = value; }
		}

		public float Low
		{
			get { return m_fLow; }
			set { m_fLow = value; }
		}

		public float High
		{
			get { return m_fHigh; }
			set { m_fHigh = value; }
		}

		public bool IsOutOfRange
		{
			get { return m_nIsOutOfRange; }
			set { m_nIsOutOfRange = value; }
		}

		public long VoidCount
		{
			get { return m_lVoidCount; }
			set { m_lVoidCount = value; }
		}


		/// <summary>
		/// Resets every field to the same defaults a new instance starts with, so a cleared slot
		/// cannot be told apart from a fresh one.
		/// </summary>
		public void Clear()
		{
			m_zFilespec = null;
			m_iWidth = 0;
			m_iLength = 0;
			m_nIsBadDimension = false;
			m_fLow = 0;
			m_fHigh = 0;
			m_nIsOutOfRange = false;
			m_lVoidCount = 0;
		}

		/// <summary>
		/// Clear runs before the source is read, so a null source makes the first property access
		/// throw with this item already reset.
		/// </summary>
		public void Copy(Item cSourceItem)
		{
			Clear();
			m_zFilespec = cSourceItem.Filespec;
			m_iWidth = cSourceItem.Width;
			m_iLength = cSourceItem.Length;
			m_nIsBadDimension = cSourceItem.IsBadDimension;
			m_fLow = cSourceItem.Low;
			// Reads the private field directly, which is allowed because both objects share the
			// class; it yields the same value as the High property.
			m_fHigh = cSourceItem.m_fHigh;
			m_nIsOutOfRange = cSourceItem.IsOutOfRange;
			m_lVoidCount = cSourceItem.VoidCount;
		}

		/// <summary>
		/// Buffers the other item's values in locals before overwriting it, because writing first
		/// would lose them and leave both items equal. Swapping an item with itself leaves its
		/// values unchanged.
		/// </summary>
		public void Swap(Item cSwapItem)
		{
			//Copy
			string zFilespec = cSwapItem.Filespec;
			int iWidth = cSwapItem.Width;
			int iLength = cSwapItem.Length;
			bool nIsBadDimension = cSwapItem.IsBadDimension;
			float fLow = cSwapItem.Low;
			float fHigh = cSwapItem.High;
			bool nIsOutOfRange = cSwapItem.IsOutOfRange;
			long lVoidCount = cSwapItem.VoidCount;

			//Override
			cSwapItem.Filespec = m_zFilespec;
			cSwapItem.Width = m_iWidth;
			cSwapItem.Length = m_iLength;
			cSwapItem.IsBadDimension = m_nIsBadDimension;
			cSwapItem.Low = m_fLow;
			cSwapItem.High = m_fHigh;
			cSwapItem.IsOutOfRange = m_nIsOutOfRange;
			cSwapItem.VoidCount = m_lVoidCount;

			//Set this item with previously copied values;
			m_zFilespec = zFilespec;
			m_iWidth = iWidth;
			m_iLength = iLength;
			m_nIsBadDimension = nIsBadDimension;
			m_fLow = fLow;
			m_fHigh = fHigh;
			m_nIsOutOfRange = nIsOutOfRange;
			m_lVoidCount = lVoidCount;
		}

		/// <summary>
		/// Does the same three-step exchange through properties only: buffer cItem1, overwrite it
		/// from cItem2, then write the buffer into cItem2. Passing one object as both arguments
		/// leaves it unchanged.
		/// </summary>
		public static void Swap(Item cItem1, Item cItem2)
		{
			//Copy Item1
			string zFilespec = cItem1.Filespec;
			int iWidth = cItem1.Width;
			int iLength = cItem1.Length;
			bool nIsBadDimension = cItem1.IsBadDimension;
			float fLow = cItem1.Low;
			float fHigh = cItem1.High;
			bool nIsOutOfRange = cItem1.IsOutOfRange;
			long lVoidCount = cItem1.VoidCount;

			//Overwrite Item1 with Item2
			cItem1.Filespec = cItem2.Filespec;
			cItem1.Width = cItem2.Width;
			cItem1.Length = cItem2.Length;
			cItem1.IsBadDimension = cItem2.IsBadDimension;
			cItem1.Low = cItem2.Low;
			cItem1.High = cItem2.High;
			cItem1.IsOutOfRange = cItem2.IsOutOfRange;
			cItem1.VoidCount = cItem2.VoidCount;

			//Set Item2 with Item1 pervious values
			cItem2.Filespec = zFilespec;
			cItem2.Width = iWidth;
			cItem2.Length = iLength;
			cItem2.IsBadDimension = nIsBadDimension;
			cItem2.Low = fLow;
			cItem2.High = fHigh;
			cItem2.IsOutOfRange = nIsOutOfRange;
			cItem2.VoidCount = lVoidCount;
		}

	}
}
