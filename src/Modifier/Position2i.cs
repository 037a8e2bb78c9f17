namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// A grid position of two integers (column X, row Y).
    /// </summary>
    internal struct Position2i
    {
        public int X;
        public int Y;

        /// <summary>
        /// Both coordinates set to one value.
        /// </summary>
        public Position2i(int iValue)
        {
            X = iValue;
            Y = iValue;
        }

        public Position2i(int iX, int iY)
        {
            X = iX;
            Y = iY;
        }
    }
}
