namespace QUAMERA.HMES.Math3D
{
    /// <summary>
    /// A 2D vector of floats.
    /// </summary>
    internal struct Vector2f
    {
        public float X;
        public float Y;

        public Vector2f(float fX, float fY)
        {
            X = fX;
            Y = fY;
        }
    }
}
