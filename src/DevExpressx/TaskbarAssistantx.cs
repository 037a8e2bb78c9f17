using DevExpress.Utils.Taskbar;
using DevExpress.Utils.Taskbar.Core;
using HMES = QUAMERA.HMES;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.Utils.Taskbar.TaskbarAssistant. Each function will
	/// maintain the name of the parent class, which was
	/// DevExpressx.Utils.Taskbar.TaskbarAssistant, and the actual name of the
	/// desired function.
	/// </remarks>
	internal static class TaskbarAssistantx
	{
		/// <summary>
		/// Initializes the DevExpress taskbar menu.
		/// </summary>
		/// <param name="taskbarAssistant">
		/// Pointer to the TaskBar Assistant object.
		/// </param>
		public static void Initialize(this TaskbarAssistant taskbarAssistant)
		{
			// A null assistant is ignored, so callers need not check for one.
			if (taskbarAssistant != null)
			{
				// When the setting is off, the progress is reset and hidden so no stale value
				// shows on the taskbar button.
				if (!HMES.Settings.Interface.DoShowProgressInTaskbar)
				{
					taskbarAssistant.ProgressCurrentValue = 0;
					taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.NoProgress;
				}
				else
				{
					taskbarAssistant.ProgressCurrentValue = 0;
					// The maximum of 100 lets SetProgressCurrentValue take a percentage directly.
					taskbarAssistant.ProgressMaximumValue = 100;
					taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Normal;
				}
			}
		}

		/// <summary>
		/// Turn off and hide Windows 7 taskbar progress indicator. Typically used
		/// when processing ends.
		/// </summary>
		/// <param name="taskbarAssistant">
		/// Pointer to the TaskBar Assistant object.
		/// </param>
		public static void NoProgress(this TaskbarAssistant taskbarAssistant)
		{
			if (taskbarAssistant != null)
			{
				// The value is reset before the mode is switched off, so a later Normal mode
				// starts from zero.
				taskbarAssistant.ProgressCurrentValue = 0;
				taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.NoProgress;
			}
		}

		/// <summary>
		/// Sets the taskbar's progress indicator's percent complete value.
		/// </summary>
		/// <param name="taskbarAssistant">
		/// Pointer to the TaskBar Assistant object.
		/// </param>
		/// <param name="iProgressValue">
		/// A value between 0 and 100 that represents the percent complete.
		/// </param>
		public static void SetProgressCurrentValue(this TaskbarAssistant taskbarAssistant, int iProgressValue)
		{
			if (taskbarAssistant != null)
			{
				// The value is not clamped; it is meant to stay within 0 and the maximum set in
				// Initialize.
				taskbarAssistant.ProgressCurrentValue = iProgressValue;
			}
		}

		/// <summary>
		/// Sets the progress indicator mode as necessary.
		/// </summary>
		/// <param name="taskbarAssistant">
		/// Pointer to the TaskBar Assistant object.
		/// </param>
		public static void SetProgressMode(this TaskbarAssistant taskbarAssistant)
		{
			if (taskbarAssistant != null)
			{
				// This repeats Initialize but leaves the maximum unchanged, so Initialize must
				// have run first for percentages to be right.
				if (!HMES.Settings.Interface.DoShowProgressInTaskbar)
				{
					taskbarAssistant.ProgressCurrentValue = 0;
					taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.NoProgress;
				}
				else
				{
					taskbarAssistant.ProgressCurrentValue = 0;
					taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Normal;
				}
			}
		}
	}
}
