using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace QUAMERA.HMES.DevExpressx.Controls
{
	/// <summary>
	/// Settings of HToggleSwitch. Registering them ties the editor name that HToggleSwitch reports to
	/// this settings type, HToggleSwitchViewInfo (whose painter draws the thumb at half the width) and
	/// HToggleSwitchPainter, so every HToggleSwitch is built from these parts.
	/// </summary>
	public class RepositoryItemHToggleSwitch : RepositoryItemToggleSwitch
	{
		/// <summary>The editor name; HToggleSwitch.EditorTypeName returns the same.</summary>
		public const string CustomEditName = "CustomEdit";

		static RepositoryItemHToggleSwitch()
		{
			RegisterHToggleSwitch();
		}

		/// <summary>
		/// Set by the designer; the switch keeps the plain on/off behaviour either way.
		/// </summary>
		public bool UseDefaultMode { get; set; }

		public static void RegisterHToggleSwitch()
		{
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName,
				typeof(HToggleSwitch), typeof(RepositoryItemHToggleSwitch),
				typeof(HToggleSwitchViewInfo), new HToggleSwitchPainter(), true));
		}
	}
}
