using DevExpress.Utils;
using System.Drawing;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.XtraGrid.SuperToolTip. Each function will maintain the name of
	/// the parent class, which was XtraGrid.SuperToolTip, and the actual name of the
	/// desired function.
	/// </remarks>
	internal static class SuperToolTipx
	{
		/// <summary>
		/// Setup the SuperToolTip (ToolTip) contents.
		/// </summary>
		/// <param name="superToolTip">
		/// A reference to the SuperToolTip on the control.
		/// </param>
		/// <param name="zTitleText">
		/// The text that appears as the Title of the ToolTip balloon.
		/// </param>
		/// <param name="zContentsText">
		/// The text that appears in the body of the ToolTip balloon.
		/// </param>
		/// <param name="imageContents">
		/// The image that appears on the left of the ToolTip balloon.
		/// Typically an 18 x 18 icon.
		/// </param>
		public static void Setup(this SuperToolTip superToolTip, string zTitleText,
			string zContentsText, Image imageContents)
		{
			// Set the content for the SuperToolTip.
			SuperToolTipSetupArgs superToolTipSetupArgs = new SuperToolTipSetupArgs();
			// zContentsText is used as a format string: each {0} becomes a newline. Literal braces
			// in the text must be doubled, or Format throws.
			superToolTipSetupArgs.Title.Text = zTitleText;
			// For example "Line one{0}Line two" is shown as two lines.
			superToolTipSetupArgs.Contents.Text = string.Format(zContentsText,
				System.Environment.NewLine);	// Fix DevExpress line return process.
			superToolTipSetupArgs.Contents.Image = imageContents;

			// Setup applies the prepared title, contents and image to the tooltip in one call.
			superToolTip.Setup(superToolTipSetupArgs);
		}
	}
}
