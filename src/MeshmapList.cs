namespace QUAMERA.HMES
{
    /// <summary>
    /// Holds the meshmap that the Meshmap menu works on. It is null until New Meshmap creates it.
    /// </summary>
    internal static class MeshmapList
    {
        public static Meshmap RefMeshmap { get; set; }
    }
}
