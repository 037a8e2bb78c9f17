/*
 * An empty class that holds no state and has only a parameterless constructor.
 */
namespace QUAMERA.HMES
{
	class EditorClipboard
	{
		#region Constructors (1) 

		public EditorClipboard()
		{
		}

		#endregion Constructors
	}
}
