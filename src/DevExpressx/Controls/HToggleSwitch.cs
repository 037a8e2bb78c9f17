/*
 * ToggleSwitch subclass that runs a registration call once, from its static constructor, and
 * exposes its settings as RepositoryItemHToggleSwitch.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace QUAMERA.HMES.DevExpressx.Controls
{
	[ToolboxItem(true)]
	internal class HToggleSwitch : ToggleSwitch
	{
		static HToggleSwitch()
		{
			RepositoryItemHToggleSwitch.RegisterHToggleSwitch();
		}

		public HToggleSwitch()
			: base()
		{ }

		public override string EditorTypeName
		{
			get
			{
				return "CustomEdit";
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemHToggleSwitch Properties
		{
			get
			{
				// Yields null, not an exception, when the item is another type.
				return base.Properties as RepositoryItemHToggleSwitch;
			}
		}
	}
}
