using System.Drawing;
using System.Linq;

namespace QUAMERA.HMES.LayerCreator
{
    /// <summary>
    /// Provides item properties handling.
    /// </summary>
    internal class Item
    {
        #region Fields

        private string m_zFilespec;
        private Bitmap m_cBitmap;
        /// <summary>
        /// Both datamaps start out as empty instances rather than null.
        /// </summary>
        private Datamap m_cDatamap = new Datamap();
        private Datamap m_cDatamapOutput = new Datamap();

        #endregion

        #region Constructors

        public Item() { }

        #endregion

        #region Properties

        public string Filespec
        {
            get { return m_zFilespec; } set { m_zFilespec = value; }
        }

        public Bitmap Bitmap
        {
            get { return m_cBitmap; } set { m_cBitmap = value; }
        }

        public Datamap Datamap
        {
            get { return m_cDatamap; } set { m_cDatamap = value; }
        }

        public Datamap DatamapOutput
        {
            get { return m_cDatamapOutput; } set { m_cDatamapOutput = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears all item properties.
        /// </summary>
        public void Clear()
        {
            m_zFilespec = null;
            // The bitmap is disposed and the reference is cleared, so Bitmap returns null
            // after Clear.
            m_cBitmap?.Dispose();
            m_cBitmap = null;
            // Release is skipped for null or empty datamaps.
            if (!QUAMERA.HMES.Datamap.IsNullOrEmpty(m_cDatamap)) {
                m_cDatamap.Release();
            }

            if (!QUAMERA.HMES.Datamap.IsNullOrEmpty(m_cDatamapOutput)) {
                m_cDatamapOutput.Release();
            }
        }

        /// <summary>
        /// Copies all item properties to this item.
        /// </summary>
        /// <param name="cSourceItem">The item to copy from.</param>
        public void Copy(Item cSourceItem)
        {
            m_zFilespec = cSourceItem.Filespec;
            // The bitmap and datamaps are shared by reference, not duplicated; clearing or
            // deleting either item releases them for both.
            m_cBitmap = cSourceItem.Bitmap;
            m_cDatamap = cSourceItem.Datamap;
            m_cDatamapOutput = cSourceItem.DatamapOutput;
        }

        /// <summary>
        /// Deletes all item properties.
        /// </summary>
        public void Delete()
        {
            // Does the same work as Clear.
            m_zFilespec = null;
            m_cBitmap?.Dispose();
            m_cBitmap = null;
            if (!QUAMERA.HMES.Datamap.IsNullOrEmpty(m_cDatamap)) {
                m_cDatamap.Release();
            }

            if (!QUAMERA.HMES.Datamap.IsNullOrEmpty(m_cDatamapOutput)) {
                m_cDatamapOutput.Release();
            }
        }

        /// <summary>
        /// Swaps all item properties.
        /// </summary>
        /// <param name="cSourceItem">The item to swap this item with.</param>
        public void Swap(Item cSourceItem)
        {
            // Filespec
            string zFilespecTemp;

            // Each field is exchanged through the other item's public setters, so after the swap
            // each item owns the other's former resources.
            zFilespecTemp = m_zFilespec;
            m_zFilespec = cSourceItem.Filespec;
            cSourceItem.Filespec = zFilespecTemp;

            // Bitmap
            Bitmap cBitmapTemp;

            cBitmapTemp = m_cBitmap;
            m_cBitmap = cSourceItem.Bitmap;
            cSourceItem.Bitmap = cBitmapTemp;

            // Datamap
            Datamap cDatamapTemp;

            cDatamapTemp = m_cDatamap;
            m_cDatamap = cSourceItem.Datamap;
            cSourceItem.Datamap = cDatamapTemp;

            // DatamapOutput
            Datamap cDatamapOutputTemp;

            cDatamapOutputTemp = m_cDatamapOutput;
            m_cDatamapOutput = cSourceItem.DatamapOutput;
            cSourceItem.DatamapOutput = cDatamapOutputTemp;
        }

        #endregion
    }
}
