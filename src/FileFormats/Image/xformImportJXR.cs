/*
 * Builds an import dialog around a JXR object passed in with its file path. The format combo shows
 * one entry, the JXR's ImportColorFormat. The source combo lists color components when that format
 * is color, or a single grayscale entry otherwise. OK writes the chosen source index back into the
 * JXR's ImportColorSource, so the caller reads the choice from the object it passed.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WICImage;

using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace QUAMERA.HMES.FileFormats.Image
{
    using Common = QUAMERA.HMES.WICImage.Common;
	/// <summary>
	/// Provides a form for controlling JXR/HDP/WDP file import functionality.
	/// </summary>
	internal partial class xformImportJXR : DevExpress.XtraEditors.XtraForm
	{
		public xformImportJXR( )
		{
			InitializeComponent( );
		}

		public xformImportJXR( JXR cJXR, string zFilespec )
		{
			InitializeComponent( );
			m_cJXR = cJXR;
			m_zFilespec = zFilespec;
			// InitializeFormContent reads m_cJXR and m_zFilespec, so both must be assigned first;
			// a null JXR throws when its ImportColorFormat is read.
			InitializeFormContent( );
		}


		private void InitializeFormContent( )
		{
			Cursor.Current = Cursors.AppStarting;

			XtraFormx.SetFixedDialogHelpProperties( this );

			XtraFormx.SetAcceptCancelButtons( this, simpleButtonOK, simpleButtonCancel );
			SimpleButtonx.DialogResult( simpleButtonOK, simpleButtonCancel );

			ComboBoxEditx.DisableTextEditor( comboBoxEditColorFormat );
			ComboBoxEditx.DisableTextEditor( comboBoxEditColorSource );

			ComboBoxEditx.AddItem( comboBoxEditColorFormat, Common.GetPixelFormatString( m_cJXR.ImportColorFormat ) );

			if ( Common.IsPixelFormatColor( m_cJXR.ImportColorFormat ) )
			{	SetComboBoxEditColorSourceToColor( );	}
			else
			{	SetComboBoxEditColorSourceToGrayscale( );	}

			comboBoxEditColorFormat.SelectedIndex = 0;

			labelControlFilespecValue.Text = Filespec.Compact( m_zFilespec, labelControlFilespecValue );
			labelControlStatisticsValue.Text = Stringx.JoinWithDash( Filex.GetFileInformation( m_zFilespec ), Stringx.FormatDimensions( m_cJXR.Width, m_cJXR.Length ) );
		}


		private void xformImportJXR_Shown( object sender, EventArgs e )
		{
			// Restores the cursor that InitializeFormContent set to AppStarting, once the form is
			// on screen.
			Cursor.Current = Cursors.Default;
		}

		
		private void simpleButtonOK_Click( object sender, EventArgs e )
		{
			// The combo position is cast straight to the enum, so the item order in
			// ColorComponentGRGBList must match EColorComponent numbering. In the grayscale case,
			// index 0 becomes the enum member whose value is 0.
			m_cJXR.ImportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
			DialogResult = DialogResult.OK;
			Close( );
		}

		private void simpleButtonOK_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent )
		{	Help.ShowPopup( simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position );	}

		private void simpleButtonCancel_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent )
		{	Help.ShowPopup( simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position );	}

		
		private void comboBoxEditColorFormat_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent )
		{	Help.ShowPopup( comboBoxEditColorFormat, Resources.zFormExportImport_ContextHelp_ColorFormat, Cursor.Position );	}

		private void comboBoxEditColorSource_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent )
		{	Help.ShowPopup( comboBoxEditColorSource, Resources.zFormImport_ContextHelp_ColorSource, Cursor.Position );	}


		private void SetComboBoxEditColorSourceToColor( )
		{
			ComboBoxEditx.AddRange( comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList );
			// This is the reverse of the cast in simpleButtonOK_Click: the stored enum value is
			// used as the list index, so the dialog opens on the previous source choice.
			comboBoxEditColorSource.SelectedIndex = (int)m_cJXR.ImportColorSource;
		}


		private void SetComboBoxEditColorSourceToGrayscale( )
		{
			ComboBoxEditx.AddItem( comboBoxEditColorSource, Resources.z_Color_Grayscale );
			comboBoxEditColorSource.SelectedIndex = 0;
		}



		private JXR m_cJXR;
		private string m_zFilespec;

	}
}
