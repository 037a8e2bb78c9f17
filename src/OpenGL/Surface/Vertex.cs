namespace QUAMERA.HMES.OpenGL.Surface
{
    /// <summary>A surface vertex: position and texture coordinate.</summary>
    internal class Vertex
    {
        public float X;
        public float Y;
        public float Z;
        public float U;
        public float V;

        /// <summary>Takes the position and texture coordinate of another vertex.</summary>
        public void Copy(Vertex vertex)
        {
            X = vertex.X;
            Y = vertex.Y;
            Z = vertex.Z;
            U = vertex.U;
            V = vertex.V;
        }
    }
}
