using System.IO;

namespace QUAMERA.HMES.LibFBX
{
	/// <summary>
	/// Writes the fixed object links that tie the model, geometry and animation objects together.
	/// </summary>
	internal static class Connections
	{
		#region Methods (1) 

		// Public Methods (1) 
		/// <summary>
		/// This chunk describes how the other elements are connected. For example connect models, materials, textures, etc.
		/// </summary>
		public static void SaveChunk(StreamWriter streamWriter)
		{
			streamWriter.WriteLine("; Object connections");
			streamWriter.WriteLine(";------------------------------------------------------------------");
			streamWriter.WriteLine("");
			streamWriter.WriteLine("Connections:  {");
			streamWriter.WriteLine("");
			// Each C entry links a child object ID to a parent ID, and 0 is the root node.
			streamWriter.WriteLine("\t;Model::Plane001, Model::RootNode");
			// No value for Object ID's we are using for Model::Plane001 as string name is already unique.
			streamWriter.WriteLine("\tC: \"OO\",2256439984," + "0");
			streamWriter.WriteLine("");
			streamWriter.WriteLine("\t;AnimLayer::BaseLayer, AnimStack::Take 001");
			// No value for animation layer in this file.
			streamWriter.WriteLine("\tC: \"OO\"," + "1322702608" + "," + "1573105744");
			streamWriter.WriteLine("");
			// "" for GeometryObject1::d_slash, "Model::Plane001" for Geometry Name
			streamWriter.WriteLine("\t;Geometry::, Model::Plane001");
			// Links the geometry to the model; both IDs must match those used when the objects
			// were written.
			streamWriter.WriteLine("\tC: \"OO\"," + "2249307344" + "," + "2256439984");
			streamWriter.WriteLine("}");
		}
		#endregion Methods 
	}
}
