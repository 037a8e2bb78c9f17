/*
 * Dialog that edits the export settings stored in a T3D object: three DrawScale3D values and the
 * UnrealEd orientation flag. The full constructor keeps the T3D object, the target path and the
 * datamap, then fills the controls from the T3D object's current values and shows the path and the
 * vertex and triangle counts as status. Values are copied back to the T3D object only in the OK
 * click handler, which also closes the form with DialogResult.OK. A caller reads the chosen
 * settings from that same T3D object after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using QUAMERA.HMES;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Mesh {
    //--------------------------------------------------------------------------
    // Form class to export Epic T3D.
    //--------------------------------------------------------------------------
    internal partial class xformExportT3D : DevExpress.XtraEditors.XtraForm {
        //----------------------------------------------------------------------
        // Variables - T3D
        //----------------------------------------------------------------------
        private T3D m_cT3D;

        // Save parameters
        private string m_zFilespec;
        /// <summary>
        /// The path and the datamap only feed the status labels, and the form never changes either
        /// of them.
        /// </summary>
        private Datamap m_cDatamap;

        //----------------------------------------------------------------------
        // Constructors
        //----------------------------------------------------------------------
        public xformExportT3D() {
            InitializeComponent();
        }
        public xformExportT3D(T3D cT3D, string zFilespec, Datamap cDatamap) {
            // Must come first, because InitializeFormContent configures the controls that this
            // call creates.
            InitializeComponent();

            // Parameters
            m_cT3D = cT3D;

            // Save parameters
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;

            // Sets the busy AppStarting cursor while the controls are filled, and the Shown
            // handler puts the default cursor back once the form is visible.
            InitializeFormContent();
        }

        //----------------------------------------------------------------------
        /// Methods - Form - Initialize Form Content
        //----------------------------------------------------------------------
        private void InitializeFormContent() {
            // Cursor
            Cursor.Current = Cursors.AppStarting;

            // Form
            XtraFormx.SetFixedDialogHelpProperties(this);
            // Links OK and Cancel to the Enter and Escape keys of this fixed dialog.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // SimpleButton
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // SpinEdit
            SpinEditx.MaskNumericDecimal(spinEditDrawScale3DX);
            // The range of 1 to 65536 is set before Value is assigned, so the T3D object's value
            // is loaded into a spin edit that already has its limits.
            SpinEditx.MinimumMaximum(spinEditDrawScale3DX, 1, 65536);
            spinEditDrawScale3DX.Value = (decimal)m_cT3D.ExportDrawScale3DX;

            // SpinEdit
            SpinEditx.MaskNumericDecimal(spinEditDrawScale3DY);
            SpinEditx.MinimumMaximum(spinEditDrawScale3DY, 1, 65536);
            spinEditDrawScale3DY.Value = (decimal)m_cT3D.ExportDrawScale3DY;

            // SpinEdit
            SpinEditx.MaskNumericDecimal(spinEditDrawScale3DZ);
            SpinEditx.MinimumMaximum(spinEditDrawScale3DZ, 1, 65536);
            spinEditDrawScale3DZ.Value = (decimal)m_cT3D.ExportDrawScale3DZ;

            // CheckEdit
            checkEditUseUnrealEdOrientation.Checked = m_cT3D.DoUseUnrealEdOrientation;

            // Status
            labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            // Builds one line such as "Vertices: n    Triangles: m" from resource labels and the
            // datamap's formatted counts, separated by four spaces.
            labelControlStatisticsValue.Text = Resources.z_Vertices + ": " + m_cDatamap.FormattedVertices + "    " +
                                                   Resources.z_Triangles + ": " + m_cDatamap.FormattedTriangles; 
        }

        //----------------------------------------------------------------------
        /// Methods - Event Handling - Form - Shown
        //----------------------------------------------------------------------
        private void xformExportT3D_Shown(object sender, EventArgs e) {
            // Cursor
            Cursor.Current = Cursors.Default;
        }

        //----------------------------------------------------------------------
        /// Methods - Event Handling - Buttons - OK - Click
        //----------------------------------------------------------------------
        private void simpleButtonOK_Click(object sender, EventArgs e) {
            // The decimal to int cast truncates toward zero, so an entry of 2.7 is stored as 2.
            m_cT3D.ExportDrawScale3DX = (int)spinEditDrawScale3DX.Value;
            m_cT3D.ExportDrawScale3DY = (int)spinEditDrawScale3DY.Value;
            m_cT3D.ExportDrawScale3DZ = (int)spinEditDrawScale3DZ.Value;
            m_cT3D.DoUseUnrealEdOrientation = checkEditUseUnrealEdOrientation.Checked;

            // Setting DialogResult before Close makes ShowDialog return OK to the caller, after
            // the T3D object has been updated.
            DialogResult = DialogResult.OK;
            Close();
        }

        //----------------------------------------------------------------------
        // Methods - Event Handling - Buttons - HelpRequested
        //----------------------------------------------------------------------
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Context help appears as a popup at the current mouse position rather than at the
            // control's own location.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        //----------------------------------------------------------------------
        /// Methods - Event Handling - SpinEdits - HelpRequested
        //----------------------------------------------------------------------
        private void spinEditDrawScale3DX_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // All three DrawScale3D editors show the same help text.
            Help.ShowPopup(spinEditDrawScale3DX, Resources.zFormExportT3D_ContextHelp_DrawScale3D, Cursor.Position);
        }
        private void spinEditDrawScale3DY_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditDrawScale3DY, Resources.zFormExportT3D_ContextHelp_DrawScale3D, Cursor.Position);
        }
        private void spinEditDrawScale3DZ_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditDrawScale3DZ, Resources.zFormExportT3D_ContextHelp_DrawScale3D, Cursor.Position);
        }

        private void checkEditUseUnrealEdOrientation_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(checkEditUseUnrealEdOrientation, Resources.zFormExportT3D_ContextHelp_Orientation, Cursor.Position);
        }
    }
}
