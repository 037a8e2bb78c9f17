namespace QUAMERA.HMES.Math3D
{
    /// <summary>
    /// A 4x4 float matrix; Mrc is the element in row r, column c.
    /// </summary>
    internal struct Matrix4x4f
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        /// <summary>
        /// Sets the matrix to the identity.
        /// </summary>
        public void Identity()
        {
            M11 = 1.0f;
            M12 = 0.0f;
            M13 = 0.0f;
            M14 = 0.0f;
            M21 = 0.0f;
            M22 = 1.0f;
            M23 = 0.0f;
            M24 = 0.0f;
            M31 = 0.0f;
            M32 = 0.0f;
            M33 = 1.0f;
            M34 = 0.0f;
            M41 = 0.0f;
            M42 = 0.0f;
            M43 = 0.0f;
            M44 = 1.0f;
        }

        /// <summary>
        /// The 16 elements row by row (M11, M12, ..., M44). Read by OpenGL as a column-major
        /// matrix, rows 1 to 3 hold the axes and row 4 the translation, as glMultMatrixf wants
        /// for these view matrices.
        /// </summary>
        public float[] ToArray()
        {
            return new float[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44 };
        }
    }
}
