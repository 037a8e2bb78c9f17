/*
 * Writes the fixed Documents section of the ASCII FBX output, called by SaveFile between the
 * GlobalSettings and References chunks, declaring one scene with empty source and animation-stack
 * properties.
 */
using System.IO;

namespace QUAMERA.HMES.LibFBX
{
	internal static class Documents
	{
		#region Methods (1) 

		// Public Methods (1) 
		public static void SaveChunk(StreamWriter streamWriter)
		{
			streamWriter.WriteLine("; Documents Description");
			streamWriter.WriteLine(";------------------------------------------------------------------");
			streamWriter.WriteLine("");
			streamWriter.WriteLine("Documents:  {");
			// Count should match the number of Document blocks written below, here one.
			streamWriter.WriteLine("\tCount: 1");
			streamWriter.WriteLine("\tDocument: 1170109824, \"\", \"Scene\" {");
			streamWriter.WriteLine("\t\tProperties70:  {");
			streamWriter.WriteLine("\t\t\tP: \"SourceObject\", \"object\", \"\", \"\"");
			streamWriter.WriteLine("\t\t\tP: \"ActiveAnimStackName\", \"KString\", \"\", \"\", \"\"");
			streamWriter.WriteLine("\t\t}");
			// Root node ID 0 is the same ID that Connections links Model::Plane001 to.
			streamWriter.WriteLine("\t\tRootNode: 0");
			streamWriter.WriteLine("\t}");
			streamWriter.WriteLine("}");
		}
		#endregion Methods 
	}
}
