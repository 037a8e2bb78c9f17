using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.XtraEditors.TextEdit. Each function will maintain the name of
	/// the parent class, which was XtraEditors.TextEdit, and the actual name of the
	/// desired function.
	/// </remarks>
	internal static class TextEditx
	{
		/// <summary>
		/// Set up the TextEdit control showing a masked numeric list.
		/// </summary>
		/// <param name="textEdit">A pointer to the control.</param>
		public static void MaskNumericDecimal(this TextEdit textEdit)
		{
			// Numeric mask with format "D" accepts whole numbers only.
			textEdit.Properties.Mask.MaskType = MaskType.Numeric;
			textEdit.Properties.Mask.EditMask = "D";
		}

		/// <summary>
		/// Sets the maximum length of the user entered string.
		/// </summary>
		/// <param name="textEdit">A pointer to the control.</param>
		/// <param name="iMaxLength">The number of allowed characters.</param>
		public static void MaxLength(this TextEdit textEdit, int iMaxLength)
		{
			textEdit.Properties.MaxLength = iMaxLength;
		}

		/// <summary>
		/// Sets the maximum length of the user entered string to 31 characters.
		/// This is the default filename length in HMES
		/// </summary>
		/// <param name="textEdit">A pointer to the control.</param>
		public static void MaxLengthToFileNameMaximum(this TextEdit textEdit)
		{
			// 31 characters is the filename length used throughout HMES.
			textEdit.Properties.MaxLength = 31;
		}

		public static void ReadOnly(this TextEdit textEdit)
		{
			textEdit.ReadOnly = true;
		}

		/// <summary>
		/// Set the text of the control to align to the right hand of the box.
		/// </summary>
		/// <param name="textEdit">A pointer to the control.</param>
		public static void TextRightAlign(this TextEdit textEdit)
		{
			// Right align the text.
			textEdit.Properties.Appearance.TextOptions.HAlignment
				= DevExpress.Utils.HorzAlignment.Far;
		}
	}
}
