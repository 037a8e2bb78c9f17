/*
 * Holds one entry of a terrain stack: a device reference, a datamap, a mask, and two result masks.
 * Each map has a caption, and each map except the second result mask is paired with a save flag
 * and filename (the two result masks share one flag). Every property reads and writes its field
 * directly, with no checks. Logic lives only in Clear, Copy and Delete. Clear releases map data
 * but keeps the map objects, Delete drops the references, and Copy makes the two items share the
 * same map objects instead of duplicating them.
 */
namespace QUAMERA.HMES.TerrainStack
{
    internal class Item
    { 
        private long m_lItemGUID;
        private int m_iItemGroup;
        private bool m_nIsItemBuilt;
        /// <summary>
        /// Enabled by default. Clear sets this back to true, while Delete sets it to false, so a
        /// cleared item stays enabled but a deleted one does not.
        /// </summary>
        private bool m_nIsItemEnabled = true;
        /// <summary>
        /// Set by the second constructor or the Device property. Copy shares the same reference,
        /// and both Clear and Delete set it to null.
        /// </summary>
        private Devices.BDevice m_cBDevice;


        /// <summary>
        /// All four maps are created along with the item, so the map properties are non-null until
        /// Delete runs or null is assigned.
        /// </summary>
        private Datamap m_cDatamap = new Datamap();
        private string m_zDatamapCaption;
        private bool m_nDoSaveDatamap;
        private string m_zDatamapFilename;


        private Datamap m_cMask = new Datamap();
        private string m_zMaskCaption;
        /// <summary>
        /// Kept with the mask. Clear and Delete reset both the index and the GUID to 0, and nothing
        /// in this class reads them.
        /// </summary>
        private int m_iMaskItemIndex;
        private long m_lMaskItemGUID;
        private bool m_nIsMaskEnabled;
        private bool m_nDoSaveMask;
        private string m_zMaskFilename;


        private Datamap m_cResultMaskA = new Datamap();
        private string m_zResultMaskACaption;  

        private Datamap m_cResultMaskB = new Datamap();
        private string m_zResultMaskBCaption;

        private bool m_nDoSaveResultMasks;
        private string m_zResultMaskAFilename;  
        private string m_zResultMaskBFilename;


        public Item() { }

        /// <summary>
        /// base() chains to object rather than to Item(), but field initializers run for either
        /// constructor, so both create the four maps.
        /// </summary>
        public Item(Devices.BDevice cBDevice) : base() { m_cBDevice = cBDevice; }


        public long ItemGUID 
        {
            get { return m_lItemGUID; }
            set { m_lItemGUID = value; }
        }

        public int ItemGroup
        {
            get { return m_iItemGroup; }
            set { m_iItemGroup = value; }
        }

        public bool IsItemBuilt
        {
            get { return m_nIsItemBuilt; }
            set { m_nIsItemBuilt = value; }
        }

        public bool IsItemEnabled
        {
            get { return m_nIsItemEnabled; }
            set { m_nIsItemEnabled = value; }
        }

        public Devices.BDevice Device
        {
            get { return m_cBDevice; }
            set { m_cBDevice = value; }
        }

        public Datamap Datamap
        {
            get { return m_cDatamap; }
            set { m_cDatamap = value; }
        }

        public string DatamapCaption
        {
           get { return m_zDatamapCaption; }
           set { m_zDatamapCaption = value; }
        }

        public bool DoSaveDatamap
        {
            get { return m_nDoSaveDatamap; }
            set { m_nDoSaveDatamap = value; }
        }

        public string DatamapFilename
        {
            get { return m_zDatamapFilename; }
            set { m_zDatamapFilename = value; }
        }


        public Datamap Mask
        {
            get { return m_cMask; }
            set { m_cMask = value; }
        }

        public string MaskCaption
        {
            get { return m_zMaskCaption; }
            set { m_zMaskCaption = value; }
        }

        public int MaskItemIndex
        {
            get { return m_iMaskItemIndex; }
            set { m_iMaskItemIndex = value; }
        }

        public long MaskItemGUID
        {
            get { return m_lMaskItemGUID; }
            set { m_lMaskItemGUID = value; }
        }

        public bool IsMaskEnabled
        {
            get { return m_nIsMaskEnabled; }
            set { m_nIsMaskEnabled = value; }
        }

        public bool DoSaveMask
        {
            get { return m_nDoSaveMask; }
            set { m_nDoSaveMask = value; }
        }

        public string MaskFilename
        {
            get { return m_zMaskFilename; }
            set { m_zMaskFilename = value; }
        }


        public Datamap ResultMaskA
        {
            get { return m_cResultMaskA; }
            set { m_cResultMaskA = value; }
        }
        public string ResultMaskACaption
        {
            get { return m_zResultMaskACaption; }
            set { m_zResultMaskACaption = value; }
        }

        public Datamap ResultMaskB
        {
            get { return m_cResultMaskB; }
            set { m_cResultMaskB = value; }
        }
        public string ResultMaskBCaption
        {
            get { return m_zResultMaskBCaption; }
            set { m_zResultMaskBCaption = value; }
        }

        public bool DoSaveResultMasks
        {
            get { return m_nDoSaveResultMasks; }
            set { m_nDoSaveResultMasks = value; }
        }

        public string ResultMaskAFilename
        {
            get { return m_zResultMaskAFilename; }
            set { m_zResultMaskAFilename = value; }
        }
        public string ResultMaskBFilename
        {
            get { return m_zResultMaskBFilename; }
            set { m_zResultMaskBFilename = value; }
        }


        /// <summary>
        /// Clear the item
        /// </summary>
        public void Clear()
        {
          
            // m_lItemGUID is left unchanged, so a cleared item keeps its identity. The other
            // scalar fields return to their defaults, with IsItemEnabled back to true.
            m_iItemGroup = 0;
            m_nIsItemBuilt = false;
            m_nIsItemEnabled = true;
            m_cBDevice = null;
           
            // A map is released only when it is non-null and non-empty, and the Datamap object
            // itself is kept, so the property stays usable. Because Copy shares map objects,
            // clearing one item calls Release on maps that a copy still refers to.
            if (!Datamap.IsNullOrEmpty(m_cDatamap)) m_cDatamap.Release();
            m_zDatamapCaption = null;
            m_nDoSaveDatamap = false;
            m_zDatamapFilename = null;
          
            if (!Datamap.IsNullOrEmpty(m_cMask)) m_cMask.Release();
            m_zMaskCaption = null;
            m_iMaskItemIndex = 0;
            m_lMaskItemGUID = 0;
            m_nIsMaskEnabled = false;
            m_nDoSaveMask = false;
            m_zMaskFilename = null;
           
            if (!Datamap.IsNullOrEmpty(m_cResultMaskA)) m_cResultMaskA.Release();
            m_zResultMaskACaption = null;
            if (!Datamap.IsNullOrEmpty(m_cResultMaskB)) m_cResultMaskB.Release();
            m_zResultMaskBCaption = null;
            m_nDoSaveResultMasks = false;
            m_zResultMaskAFilename = null;
            m_zResultMaskBFilename = null;
        }


        /// <summary>
        /// Copy one item to another
        /// </summary>
        public void Copy(Item cSourceItem)
        {
            // Numbers, flags and strings take the source's values, including ItemGUID. The Datamap
            // and device fields take the source's references, so both items then point at the same
            // objects. A null source throws NullReferenceException here, before any field changes.
            m_lItemGUID = cSourceItem.ItemGUID;
            m_iItemGroup = cSourceItem.ItemGroup;
            m_nIsItemBuilt = cSourceItem.IsItemBuilt;
            m_nIsItemEnabled = cSourceItem.IsItemEnabled;
            m_cBDevice = cSourceItem.Device;

            m_cDatamap = cSourceItem.Datamap;
            m_zDatamapCaption = cSourceItem.DatamapCaption;
            m_nDoSaveDatamap = cSourceItem.DoSaveDatamap;
            m_zDatamapFilename = cSourceItem.DatamapFilename;
  
            m_cMask = cSourceItem.Mask;
            m_zMaskCaption = cSourceItem.MaskCaption;
            m_iMaskItemIndex = cSourceItem.MaskItemIndex;
            m_lMaskItemGUID = cSourceItem.MaskItemGUID;
            m_nIsMaskEnabled = cSourceItem.IsMaskEnabled;
            m_nDoSaveMask = cSourceItem.DoSaveMask;
            m_zMaskFilename = cSourceItem.MaskFilename;
            
            m_cResultMaskA = cSourceItem.ResultMaskA;
            m_zResultMaskACaption = cSourceItem.ResultMaskACaption;
            m_cResultMaskB = cSourceItem.ResultMaskB;
            m_zResultMaskBCaption = cSourceItem.ResultMaskBCaption;
            m_nDoSaveResultMasks = cSourceItem.DoSaveResultMasks;
            m_zResultMaskAFilename = cSourceItem.ResultMaskAFilename;
            m_zResultMaskBFilename = cSourceItem.ResultMaskBFilename;
        }


        /// <summary>
        /// Delete the item
        /// </summary>
        public void Delete()
        {
            // Unlike Clear, this resets ItemGUID to 0 and IsItemEnabled to false, and leaves every
            // map property null. Code that dereferences them needs new maps assigned first.
            m_lItemGUID = 0;
            m_iItemGroup = 0;
            m_nIsItemBuilt = false;
            m_nIsItemEnabled = false;
            m_cBDevice = null;
            // The datamap and mask references are dropped without calling Release, while the two
            // result masks below are released first.
            m_cDatamap = null;
            m_zDatamapCaption = null;
            m_nDoSaveDatamap = false;
            m_zDatamapFilename = null;
            
            m_cMask = null;
            m_zMaskCaption = null;
            m_iMaskItemIndex = 0;
            m_lMaskItemGUID = 0;
            m_nIsMaskEnabled = false;
            m_nDoSaveMask = false;
            m_zMaskFilename = null;

            // Uses the same non-empty guard as Clear before releasing, then nulls the reference.
            if (!Datamap.IsNullOrEmpty(m_cResultMaskA)) m_cResultMaskA.Release();
            m_cResultMaskA = null;
            m_zResultMaskACaption = null;
            if (!Datamap.IsNullOrEmpty(m_cResultMaskB)) m_cResultMaskB.Release();
            m_cResultMaskB = null;
            m_zResultMaskBCaption = null;
            m_nDoSaveResultMasks = false;
            m_zResultMaskAFilename = null;
            m_zResultMaskBFilename = null;
        }
    }
}
