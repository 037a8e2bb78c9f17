/*
 * Writes the FBX ASCII header extension block to the given writer. It emits a comment banner,
 * fixed format version numbers, the local creation time split into fields, the application name
 * from the resources as creator, and the target path as the scene's document URLs. The block's
 * braces are balanced when SaveChunk returns.
 */
using System;
using System.IO;

namespace QUAMERA.HMES.LibFBX
{
	/// <summary>
	/// Writes the FBX header extension: the file version and the creation time stamp and creator.
	/// </summary>
	internal static class FBXHeaderExtension
	{
		public static void SaveChunk(StreamWriter streamWriter, string zFilespec)
		{
			// Read once so that every time field comes from the same instant, since separate reads
			// of DateTime.Now could straddle a second or minute boundary.
			DateTime cNow = DateTime.Now;

			streamWriter.WriteLine("; Header Extension");
			streamWriter.WriteLine(";------------------------------------------------------------------");
			streamWriter.WriteLine("");
			streamWriter.WriteLine("FBXHeaderExtension:  {");
			streamWriter.WriteLine("\tFBXHeaderVersion: 1003");
			streamWriter.WriteLine("\tFBXVersion: 7400");
			streamWriter.WriteLine("\tCreationTimeStamp:  {");
			streamWriter.WriteLine("\t\tVersion: 1000");
			// Convert.ToString adds no zero padding, so March is written as 3, not 03.
			streamWriter.WriteLine("\t\tYear: " + Convert.ToString(cNow.Year));
			streamWriter.WriteLine("\t\tMonth: " + Convert.ToString(cNow.Month));
			streamWriter.WriteLine("\t\tDay: " + Convert.ToString(cNow.Day));
			streamWriter.WriteLine("\t\tHour: " + Convert.ToString(cNow.Hour));
			streamWriter.WriteLine("\t\tMinute: " + Convert.ToString(cNow.Minute));
			streamWriter.WriteLine("\t\tSecond: " + Convert.ToString(cNow.Second));
			streamWriter.WriteLine("\t\tMillisecond: " + Convert.ToString(cNow.Millisecond));
			streamWriter.WriteLine("\t}");
			streamWriter.WriteLine("\tCreator: \"" + Properties.Resources.z_ApplicationName + "\"");
			streamWriter.WriteLine("\tSceneInfo: \"SceneInfo::GlobalInfo\", \"UserData\" {");
			streamWriter.WriteLine("\t\tType: \"UserData\"");
			streamWriter.WriteLine("\t\tVersion: 100");
			streamWriter.WriteLine("\t\tProperties70:  {");
			// zFilespec must not be null, as Replace is called on it; backslashes become forward
			// slashes, so C:\maps\a.fbx is written as C:/maps/a.fbx.
			streamWriter.WriteLine("\t\t\tP: \"DocumentUrl\", \"KString\", \"Url\", \"\", \"" + zFilespec.Replace("\\", "/") + "\"");
			streamWriter.WriteLine("\t\t\tP: \"SrcDocumentUrl\", \"KString\", \"Url\", \"\", \"" + zFilespec.Replace("\\", "/") + "\"");
			streamWriter.WriteLine("\t\t}");
			streamWriter.WriteLine("\t}");
			streamWriter.WriteLine("}");
		}
	}
}
