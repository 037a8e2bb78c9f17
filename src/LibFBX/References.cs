using System.IO;

namespace QUAMERA.HMES.LibFBX {

    /// <summary>
    /// Handles exporting FBX Document References
    /// </summary>
    internal static class References {

        /// <summary>
        /// Exports the Document References category
        /// </summary>
        /// <param name="streamWriter">What stream are we writing chunk to?</param>
        public static void SaveChunk(StreamWriter streamWriter) {
            // Writes an empty References block. No external documents are referenced, but the
            // section header is still emitted.
            streamWriter.WriteLine("; Document References");
            streamWriter.WriteLine(";------------------------------------------------------------------");
            streamWriter.WriteLine("");
            streamWriter.WriteLine("References:  {");
            streamWriter.WriteLine("}");
        }
    }
}
