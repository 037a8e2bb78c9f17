using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

#pragma warning disable 1591

namespace QUAMERA.HMES.FileFormats.Mesh
{
/// <summary>
/// Allows interactive import of STL stereolithography files.
/// </summary>
internal partial class xformImportSTL : XtraForm
	{
	/// <summary>
	/// This constructor leaves m_cSTL and m_zFilespec unset and does not fill the form content.
	/// </summary>
	public xformImportSTL()
		{
		InitializeComponent();
		}

	/// <summary>
	/// Constructs a default instance and initializes filename.
	/// </summary>
	public xformImportSTL(STL cSTL, string zFilespec) :
			this()
		{
		// Both fields must be assigned before InitializeFormContent, which reads them to fill the
		// labels and check boxes.
		m_cSTL			= cSTL;
		m_zFilespec		= zFilespec;

		InitializeFormContent();
		}

	#region Private

	private STL			m_cSTL;
	private string		m_zFilespec;

	/// <summary>
	/// Updates the contents of this form based on the object's current settings.
	/// </summary>
	private void InitializeFormContent()
	{
		// The busy cursor is set here during construction and is only restored in the Shown
		// handler, so any work added before the form appears stays under it.
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

		this.SetFixedDialogHelpProperties();
		this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
		SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

		//	STL format
		labelControlSTLFormatValue.Text	= STL.STLFormatList[(int)m_cSTL.STLFormat - 1];

		//	Solid name
		labelControlSolidNameValue.AlignTop();
		// Word wrap plus top alignment lets a long solid name use the label's 30-pixel height,
		// which is two rows where the other value labels have one.
		labelControlSolidNameValue.WordWrap();
		labelControlSolidNameValue.Text	= m_cSTL.ImportComment;

		//	Triangle count
		labelControlTrianglesValue.Text	= Convert.ToString(m_cSTL.ImportTriangleCount);

		//	Dimensions

		labelControlDimensionsValue.Text	= Stringx.FormatDimensionsSpaced(m_cSTL.Width,
															m_cSTL.Length);

		//	Flip Y axis

		checkEditRotateOrigin.Checked		= m_cSTL.ImportDoFlipYAxis;

		//	Swap YZ axis

		checkEditSwapYZAxis.Checked		= m_cSTL.ImportDoSwapYZAxis;

		//	File(s) to be processed.
		labelControlFilespecValue.Text	= Filespec.Compact(m_zFilespec, labelControlFilespecValue);
		// Filespec is compacted to fit the label width above, while the statistics come from the
		// file on disk.
		labelControlStatisticsValue.Text	= Filex.GetFileInformation(m_zFilespec);
	}

	#region Events

	/// <summary>
	/// Resets the cursor, after all controls are initialized.
	/// </summary>
	private void xformImportSTL_Shown(object sender, EventArgs e)
		{
		// Runs once the form is first displayed, after InitializeFormContent has filled every
		// control.
		Cursor.Current	= System.Windows.Forms.Cursors.Default;
		}


	private void simpleButtonOK_Click(			object sender, EventArgs e)
	{
		// The mesh settings are written back only here, so Cancel or closing the dialog leaves
		// m_cSTL unchanged. The "Rotate mesh origin" box maps to ImportDoFlipYAxis.
		m_cSTL.ImportDoFlipYAxis	= checkEditRotateOrigin.Checked;
		m_cSTL.ImportDoSwapYZAxis	= checkEditSwapYZAxis.Checked;

		// DialogResult is set explicitly before Close so the caller reads OK.
		DialogResult	= DialogResult.OK;
		Close();
	}

	/// <summary>
	/// Shows tooltip associated with this ButtonOK instance.
	/// </summary>
	private void simpleButtonOK_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		// The popup is placed at the mouse position rather than at the control.
		Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK,
				Cursor.Position);
		}


	/// <summary>
	/// Shows tooltip associated with this ButtonCancel instance.
	/// </summary>
	private void simpleButtonCancel_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel,
				Cursor.Position);
		}

	/// <summary>
	/// Shows tooltip associated with control.
	/// </summary>
	private void labelControlFormatValue_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(labelControlSTLFormatValue, Properties.Resources.zFormImport_ContextHelp_FileFormat,
				Cursor.Position);
		}

	/// <summary>
	/// Shows tooltip associated with control.
	/// </summary>
	private void labelControlSolidNameValue_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(labelControlSolidNameValue, Properties.Resources.zFormImport_ContextHelp_FileComment,
				Cursor.Position);
		}

	/// <summary>
	/// Shows tooltip associated with control.
	/// </summary>
	private void labelControlTrianglesValue_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(labelControlTrianglesValue, Properties.Resources.zFormImport_ContextHelp_TotalTriangles,
				Cursor.Position);
		}

	/// <summary>
	/// Shows tooltip associated with control.
	/// </summary>
	private void labelControlDimensionsValue_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(labelControlDimensionsValue, Properties.Resources.zFormImport_ContextHelp_Dimensions,
				Cursor.Position);
		}

	/// <summary>
	/// Shows tooltip associated with control.
	/// </summary>
	private void checkEditRotateOrigin_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(checkEditRotateOrigin, Properties.Resources.zFormImport_ContextHelp_MeshFlipYAxis,
				Cursor.Position);
		}

	/// <summary>
	/// Shows tooltip associated with control.
	/// </summary>
	private void checkEditSwapYZAxis_HelpRequested(			object sender, HelpEventArgs hlpevent)
		{
		Help.ShowPopup(checkEditSwapYZAxis, Properties.Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis,
				Cursor.Position);
		}

	#endregion
	#endregion
	}
}
