using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES
{
	/// <summary>
	/// One row of the terrace list: a terrace that Modifier.Terrace applies when it is active.
	/// The dialog's grid shows the properties as columns in this order (Index hidden, Name read
	/// only, then IsActive, Shape, Start, Height, Strength), so the order must stay.
	/// </summary>
	internal class TerraceItem
	{
		public int Index { get; set; }
		public string Name { get; set; }
		public bool IsActive { get; set; }
		public Terrace.ETerraceShape Shape { get; set; }
		/// <summary>Altitude where the terrace begins, 0 to 100.</summary>
		public float Start { get; set; }
		/// <summary>Height of each step, 0 to 100.</summary>
		public float Height { get; set; }
		/// <summary>How flat each step becomes, 0 to 100.</summary>
		public int Strength { get; set; }
	}
}
