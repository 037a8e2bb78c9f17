/*
 * Holds a saved map position as tile coordinates, a zoom level and a description, and orders these
 * entries by description text so that a list of them can be sorted.
 */
using System;


// Favorite represents a favorite place for the Favorites list



namespace QUAMERA.HMES.MapperExplorer
{
	class Favorite: IComparable<Favorite>
	{
        private int m_iTileX;
        private int m_iTileY;
        /// <summary>
        /// Zoom starts at 1 unless it is set.
        /// </summary>
        private int m_iZoomLevel = 1;
        public int ZoomLevel
        {
            get { return m_iZoomLevel;}
            set { m_iZoomLevel = value;}
        }
        public int TileX
        {
	        get { return m_iTileX;}
	        set { m_iTileX = value; }
        }
        public int TileY
        {
	        get { return m_iTileY;}
            set { m_iTileY = value; }
        }
        private string m_zDescription;
        public string Description
        {
	        get { return m_zDescription;}
            set { m_zDescription = value; }
        }

      public int CompareTo(Favorite other)
      {
          // A null favorite sorts before any instance.
          if (other == null)
          {
              return 1;
          }

          // Only descriptions are compared: tile coordinates and zoom are ignored, so equal
          // descriptions give 0. This instance's description must be non-null.
          return m_zDescription.CompareTo(other.m_zDescription);
      }
      /// <summary>
      /// Each operator defers to CompareTo on the left operand, which therefore must be non-null; a
      /// null right operand counts as smaller.
      /// </summary>
      public static bool operator >(Favorite operand1, Favorite operand2)
      {
          return operand1.CompareTo(operand2) > 0;
      }

      public static bool operator <(Favorite operand1, Favorite operand2)
      {
          return operand1.CompareTo(operand2) < 0;
      }
      public static bool operator >=(Favorite operand1, Favorite operand2)
      {
          return operand1.CompareTo(operand2) >= 0;
      }
      public static bool operator <=(Favorite operand1, Favorite operand2)
      {
          return operand1.CompareTo(operand2) <= 0;
      }
    }

}
