namespace QUAMERA.HMES.Generator.Filled
{
    /// <summary>
    /// Provides a way to write right angle triangle blobs to a datamap.
    /// </summary>
    class RightAngleTriangle
    {
    }
}
