namespace QUAMERA.HMES.DemSites
{
    /// <summary>
    /// One row of the elevation data sites grid. The grid makes a column of each property, in this
    /// order; Index is hidden and is the row's position in the list.
    /// </summary>
    internal class ListDemSiteItem
    {
        public ListDemSiteItem(int iIndex, string zSite, string zAccount, string zRegion, string zAccess, string zFormat, string zResolution, string zBulk, string zLink)
        {
            Index = iIndex;
            Site = zSite;
            Account = zAccount;
            Region = zRegion;
            Access = zAccess;
            Format = zFormat;
            Resolution = zResolution;
            Bulk = zBulk;
            Link = zLink;
        }

        public int Index { get; }

        public string Site { get; }

        /// <summary>
        /// Whether the site asks for an account before downloading.
        /// </summary>
        public string Account { get; }

        public string Region { get; }

        /// <summary>
        /// How the data is reached: a map, an FTP or HTML listing, or other.
        /// </summary>
        public string Access { get; }

        public string Format { get; }

        public string Resolution { get; }

        /// <summary>
        /// Whether whole areas can be downloaded at once.
        /// </summary>
        public string Bulk { get; }

        public string Link { get; }
    }
}
