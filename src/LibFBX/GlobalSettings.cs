/*
 * Writes the FBX GlobalSettings block from fixed values only: axis orientation, unit scale,
 * ambient colour, default camera and time settings. No input shapes the output, so every call
 * writes the same block.
 */
using System.IO;

namespace QUAMERA.HMES.LibFBX
{
	/// <summary>
	/// Writes the global settings: Z up, right handed, one unit per centimeter.
	/// </summary>
	internal static class GlobalSettings
	{
		public static void SaveChunk(StreamWriter streamWriter)
		{
			streamWriter.WriteLine("; Global Settings");
			streamWriter.WriteLine(";------------------------------------------------------------------");
			streamWriter.WriteLine("");
			streamWriter.WriteLine("GlobalSettings:  {");
			streamWriter.WriteLine("\tVersion: 1000");
			streamWriter.WriteLine("\tProperties70:  {");
			// Each axis is given as an index (0 X, 1 Y, 2 Z) and a sign. Z is up and X is the
			// coordinate axis, so the front axis is Y with sign -1.
			streamWriter.WriteLine("\t\tP: \"UpAxis\", \"int\", \"Integer\", \"\",2");
			streamWriter.WriteLine("\t\tP: \"UpAxisSign\", \"int\", \"Integer\", \"\",1");
			streamWriter.WriteLine("\t\tP: \"FrontAxis\", \"int\", \"Integer\", \"\",1");
			streamWriter.WriteLine("\t\tP: \"FrontAxisSign\", \"int\", \"Integer\", \"\",-1");
			streamWriter.WriteLine("\t\tP: \"CoordAxis\", \"int\", \"Integer\", \"\",0");
			streamWriter.WriteLine("\t\tP: \"CoordAxisSign\", \"int\", \"Integer\", \"\",1");
			// The original axis and unit scale values match the current ones, so the file records
			// no change of axes or units.
			streamWriter.WriteLine("\t\tP: \"OriginalUpAxis\", \"int\", \"Integer\", \"\",2");
			streamWriter.WriteLine("\t\tP: \"OriginalUpAxisSign\", \"int\", \"Integer\", \"\",1");
			streamWriter.WriteLine("\t\tP: \"UnitScaleFactor\", \"double\", \"Number\", \"\",1");
			streamWriter.WriteLine("\t\tP: \"OriginalUnitScaleFactor\", \"double\", \"Number\", \"\",1");
			streamWriter.WriteLine("\t\tP: \"AmbientColor\", \"ColorRGB\", \"Color\", \"\",0,0,0");
			streamWriter.WriteLine("\t\tP: \"DefaultCamera\", \"KString\", \"\", \"\", \"Producer Perspective\"");
			streamWriter.WriteLine("\t\tP: \"TimeMode\", \"enum\", \"\", \"\",6");
			streamWriter.WriteLine("\t\tP: \"TimeSpanStart\", \"KTime\", \"Time\", \"\",0");
			streamWriter.WriteLine("\t\tP: \"TimeSpanStop\", \"KTime\", \"Time\", \"\",46186158000");
			streamWriter.WriteLine("\t}");
			streamWriter.WriteLine("}");
		}
	}
}
