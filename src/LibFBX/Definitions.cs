/*
 * Writes the text Definitions block of an FBX file: a comment header, then a block declaring six
 * object types, each with a count of one.
 */
using System.IO;

namespace QUAMERA.HMES.LibFBX
{
	/// <summary>
	/// Writes the object definitions: how many objects of each type the Objects chunk holds.
	/// </summary>
	internal static class Definitions
	{
		public static void SaveChunk(StreamWriter streamWriter)
		{
			streamWriter.WriteLine("; Object definitions");
			streamWriter.WriteLine(";------------------------------------------------------------------");
			streamWriter.WriteLine("");
			streamWriter.WriteLine("Definitions:  {");
			streamWriter.WriteLine("\tVersion: 100");
			// This count must equal the length of the type array in the loop below; adding or
			// removing a type means changing both.
			streamWriter.WriteLine("\tCount: 6");
			foreach (string zObjectType in new[] { "GlobalSettings", "Geometry", "Model", "Material", "Texture", "Video" })
			{
				streamWriter.WriteLine("\tObjectType: \"" + zObjectType + "\" {");
				streamWriter.WriteLine("\t\tCount: 1");
				streamWriter.WriteLine("\t}");
			}
			streamWriter.WriteLine("}");
		}
	}
}
