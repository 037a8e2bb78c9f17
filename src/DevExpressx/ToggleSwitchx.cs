using DevExpress.XtraEditors;

namespace QUAMERA.HMES.DevExpressx
{
	/// <summary>
	/// Helpers that apply common settings to stock ToggleSwitch controls.
	/// </summary>
	internal static class ToggleSwitchx
	{
		/// <summary>
		/// Do not show the ON or OFF text in the toggle switch.
		/// </summary>
		/// <param name="toggleSwitch">A pointer to the control.</param>
		public static void NoText(this ToggleSwitch toggleSwitch)
		{
			toggleSwitch.Properties.ShowText = false;
		}
	}
}
