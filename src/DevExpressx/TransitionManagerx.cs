using DevExpress.Utils.Animation;
using System.Windows.Forms;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.Utils.Animation.TransitionManager. Each function
	/// will maintain the name of the parent class, which was
	/// DevExpressx.Utils.Animation.TransitionManager, and the actual name
	/// of the desired function.
	/// </remarks>
	internal static class TransitionManagerx
	{
		/// <summary>
		/// Sets the properties for the fade in and fade out of a control's drawing.
		/// </summary>
		/// <param name="transitionManager">
		/// Pointer to the transition manager.
		/// </param>
		/// <param name="control">
		/// Pointer to the control.
		/// </param>
		public static void FadeProperties(this TransitionManager transitionManager, Control control)
		{
			// Each call adds a new transition, so calling this twice for one control registers it
			// twice.
			Transition transition = new()
			{
				Control = control,
				EasingMode = DevExpress.Data.Utils.EasingMode.EaseOut,
				ShowWaitingIndicator = DevExpress.Utils.DefaultBoolean.False,
				TransitionType = new FadeTransition()
			};

			// The transition only takes effect when the manager is told to start and end one for
			// this control.
			transitionManager.Transitions.Add(transition);
		}
	}
}
