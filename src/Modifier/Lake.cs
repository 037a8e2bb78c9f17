namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Holds no state and no operation.
    /// </summary>
    class Lake
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Lake() { }
    }
}
