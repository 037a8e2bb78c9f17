/*
 * Declares a class with no fields and a constructor that does nothing.
 */
namespace QUAMERA.HMES
{
	internal class BatchScript
	{
		#region Methods

		/// <summary>
		/// Instances carry no state, so construction has nothing to set up.
		/// </summary>
		public BatchScript()
		{
		}

		#endregion
	}
}
