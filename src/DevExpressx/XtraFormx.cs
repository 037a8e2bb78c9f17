using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.XtraEditors.XtraForm. Each function will maintain the name
	/// of the parent class, which was XtraEditors.XtraForm, and the actual name
	/// of the desired function.
	/// </remarks>
	internal static class XtraFormx
	{
		/// <summary>
		/// Center a form around the button that creates it.
		/// </summary>
		/// <param name="parentForm">
		/// A pointer to the ParentForm.
		/// </param>
		/// <param name="buttonToCenterOn">
		/// The button control on the ParentForm on which we want to center the form.
		/// </param>
		/// <param name="formToCenter">
		/// The new form to be centered around the button.
		/// </param>
		public static void CenterFormOnButton(this XtraForm parentForm,
			SimpleButton buttonToCenterOn, XtraForm formToCenter)
		{
			// The border is added to move from screen coordinates to the client area; the extra 2
			// and 4 pixels are fixed offsets.
			int iLocationX = parentForm.Left + buttonToCenterOn.Left + buttonToCenterOn.Width/2
				// How much the border width is.
				+ SystemInformation.BorderSize.Width + 2;

			// The form's top-left corner, not its center, is placed at the button's middle.
			int iLocationY = parentForm.Top + buttonToCenterOn.Top + buttonToCenterOn.Height/2
				// How tall the title bar area is.
				+ SystemInformation.CaptionHeight
				// How much the border height is.
				+ SystemInformation.BorderSize.Height + 4;

			// The form only stays at this location if its StartPosition is Manual when it is
			// shown.
			formToCenter.Location = new(iLocationX, iLocationY);
		}

		/// <summary>
		/// Center a form on the screen.
		/// </summary>
		/// <param name="form">The form to center on screen.</param>
		public static void CenterFormOnScreen(this XtraForm form)
		{
			int iScreenTopEdge, iScreenLeftEdge, iWidthLocation, iHeightLocation;
			int iMonitorWidth, iMonitorHeight, iScreenNumber;

			Screen[] allScreens = Screen.AllScreens;
			// GetUpperBound(0) is the last index, so 0 means a single monitor.
			iScreenNumber = allScreens.GetUpperBound(0);

			// These hold the form's size, not the monitor's size.
			iMonitorWidth = form.Width;
			iMonitorHeight = form.Height;

			if (iScreenNumber == 0)
			{
				iScreenLeftEdge = allScreens[0].WorkingArea.Width;		// Width
				iScreenTopEdge = allScreens[0].WorkingArea.Height;		// Height

				// Find left edge
				iWidthLocation = (iScreenLeftEdge / 2) - (iMonitorWidth / 2);
				// A form larger than the screen is pinned to the left edge instead of getting a
				// negative position.
				if (iWidthLocation < 0)
				{
					// Must be a smaller monitor than Form
					iWidthLocation = 0;
				}

				// Find center of height
				iHeightLocation = (iScreenTopEdge / 2) - (iMonitorHeight / 2);
				if (iHeightLocation < 0)
				{
					// Must be a smaller monitor than Form
					iHeightLocation = 0;
				}

				form.Location = new(iWidthLocation, iHeightLocation);
			}
			else
			{
				iWidthLocation = form.Location.X;

				// The screen is chosen by the form's current X only; if no screen matches, the
				// last screen is used.
				for (int i = 0; i <= iScreenNumber; i++)
				{
					if (iWidthLocation >= allScreens[i].WorkingArea.X)
					{
						if (iWidthLocation <= allScreens[i].WorkingArea.X + allScreens[i].WorkingArea.Width)
						{
							iScreenNumber = i;
							break;
						}
					}
				}

				iScreenLeftEdge = allScreens[iScreenNumber].WorkingArea.Width;
				iScreenTopEdge = allScreens[iScreenNumber].WorkingArea.Height;

				// Find left edge
				iWidthLocation = (iScreenLeftEdge / 2) - (iMonitorWidth / 2);
				// A form wider than the chosen screen is pinned to that screen's left edge.
				if (iWidthLocation < 0)
				{	// Must be a smaller monitor than Form
					iWidthLocation = 0;
				}

				// Find center of height
				iHeightLocation = (iScreenTopEdge / 2) - (iMonitorHeight / 2);
				if (iHeightLocation < 0)
				{	// Must be a smaller monitor than Form
					iHeightLocation = 0;
				}

				// Relocate to new monitor.
				iWidthLocation = iWidthLocation + allScreens[iScreenNumber].WorkingArea.X;
				iHeightLocation = iHeightLocation + allScreens[iScreenNumber].WorkingArea.Y;

				// This only sticks if StartPosition is Manual when the form is shown.
				form.Location = new(iWidthLocation, iHeightLocation);
			}
		}

		/// <summary>
		/// Sets the acceptable buttons of the xtra form. One button will
		/// become the AcceptButton on the Enter key, the other will become
		/// the CancelButton on the Escape key.
		/// </summary>
		/// <param name="xtraForm">The xtra form it will apply to.</param>
		/// <param name="simpleButtonOK">The simple button to make the Enter key.</param>
		/// <param name="simpleButtonCancel">The simple button to make the Escape key.</param>
		public static void SetAcceptCancelButtons(this XtraForm xtraForm,
			SimpleButton simpleButtonOK, SimpleButton simpleButtonCancel)
		{
			// With these set, Enter clicks OK and Escape clicks Cancel.
			xtraForm.AcceptButton = simpleButtonOK;
			xtraForm.CancelButton = simpleButtonCancel;
		}

		/// <summary>
		/// Set the form's location to being the center of the screen.
		/// </summary>
		/// <param name="xtraForm">A pointer to the form.</param>
		public static void SetCenterScreen(this XtraForm xtraForm)
		{
			xtraForm.StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Configure the default dialog box for a form. No resizing or client changing.
		/// </summary>
		/// <param name="xtraForm">Pointer to the XtraForm.</param>
		public static void SetFixedDialogHelpProperties(this XtraForm xtraForm)
		{
			xtraForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			// The help button only shows because both maximize and minimize are off.
			xtraForm.HelpButton = true;
			xtraForm.MaximizeBox = false;
			xtraForm.MinimizeBox = false;
			xtraForm.ShowIcon = false;
			xtraForm.ShowInTaskbar = false;
			// CenterParent applies to forms shown modally with an owner.
			xtraForm.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Configure the default dialog box for a form. No resizing or client changing.
		/// </summary>
		/// <param name="xtraForm">Pointer to the XtraForm.</param>
		public static void SetFixedDialogProperties(this XtraForm xtraForm)
		{
			xtraForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			xtraForm.HelpButton = false;
			xtraForm.MaximizeBox = false;
			xtraForm.MinimizeBox = false;
			xtraForm.ShowIcon = false;
			xtraForm.ShowInTaskbar = false;
			xtraForm.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Sets the form controlling any keypress events. A Key event is fired
		/// only for the focused control.
		/// </summary>
		/// <param name="xtraForm">Pointer to the XtraForm.</param>
		public static void SetKeyPreview(this XtraForm xtraForm)
		{
			// KeyPreview lets the form see key events before the focused control does.
			xtraForm.KeyPreview = true;
		}

		/// <summary>
		/// Configure the default dialog box for a form. No resizing or client changing.
		/// </summary>
		/// <param name="xtraForm">Pointer to the XtraForm.</param>
		public static void SetModelessFixedDialogHelpProperties(this XtraForm xtraForm)
		{
			// This is a non-modal dialog form.
			xtraForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			xtraForm.HelpButton = true;
			xtraForm.MaximizeBox = false;
			xtraForm.MinimizeBox = false;
			xtraForm.ShowIcon = false;
			xtraForm.ShowInTaskbar = false;
			// CenterScreen is used because a modeless form is not centered over a parent.
			xtraForm.StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Configure the default dialog box for a form. No resizing or client changing.
		/// </summary>
		/// <param name="xtraForm">Pointer to the XtraForm.</param>
		public static void SetSizableDialogProperties(this XtraForm xtraForm)
		{
			xtraForm.FormBorderStyle = FormBorderStyle.Sizable;
			xtraForm.HelpButton = false;
			xtraForm.MaximizeBox = true;
			// The form can be maximized but not minimized.
			xtraForm.MinimizeBox = false;
			xtraForm.ShowIcon = false;
			xtraForm.ShowInTaskbar = false;
			xtraForm.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Configure the default dialog box for a form with minimum size. No client changing.
		/// </summary>
		/// <param name="xtraForm">Pointer to the XtraForm.</param>
		/// <param name="iMinimumWidth">The minimum width of the form.</param>
		/// <param name="iMinimumHeight">The minimum height of the form.</param>
		public static void SetSizableDialogProperties(this XtraForm xtraForm, int iMinimumWidth, int iMinimumHeight)
		{
			xtraForm.FormBorderStyle = FormBorderStyle.Sizable;
			xtraForm.HelpButton = false;
			xtraForm.MaximizeBox = true;
			xtraForm.MinimizeBox = false;
			// MinimumSize keeps the user from shrinking the form below these sizes.
			xtraForm.MinimumSize = new(iMinimumWidth, iMinimumHeight);
			xtraForm.ShowIcon = false;
			xtraForm.ShowInTaskbar = false;
			xtraForm.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
