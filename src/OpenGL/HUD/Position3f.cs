namespace QUAMERA.HMES.OpenGL.HUD
{
    /// <summary>A position in the scene at which a HUD item is drawn.</summary>
    internal class Position3f
    {
        public float X;
        public float Y;
        public float Z;

        public Position3f()
        {
        }

        public Position3f(float fX, float fY, float fZ)
        {
            X = fX;
            Y = fY;
            Z = fZ;
        }

        /// <summary>Whether the position is away from the origin.</summary>
        public bool IsNonZero()
        {
            return X != 0.0f || Y != 0.0f || Z != 0.0f;
        }
    }
}
