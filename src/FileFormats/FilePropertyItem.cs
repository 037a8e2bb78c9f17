namespace QUAMERA.HMES.FileFormats
{
	/// <summary>
	/// One row of a file's property list (name and value as text), in the order given by Index.
	/// </summary>
	internal class FilePropertyItem
	{
		public int Index { get; set; }

		public string Property { get; set; }

		public string Value { get; set; }
	}
}
