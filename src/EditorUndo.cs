/*
 * An empty class that holds no state and has only a parameterless constructor.
 */
namespace QUAMERA.HMES
{
	class EditorUndo
	{
		#region Constructors (1) 

		public EditorUndo()
		{
		}

		#endregion Constructors
	}
}
