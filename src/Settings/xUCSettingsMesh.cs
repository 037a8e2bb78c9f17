/*
 * Shows and edits the mesh import and export settings in a WinForms user control built from
 * DevExpress editors. The constructor only builds the controls. SheetInitialize then sets up the
 * spin and combo editors and copies the current Import.Mesh and Export.Mesh values into them.
 * SheetSettingsSave writes every control back into those same settings objects, so it assumes
 * SheetInitialize has already run. Without that call, the controls still hold the designer's zero
 * values and the Z offset combo has no items. Each control's HelpRequested event opens a popup at
 * the cursor with its own help text from the project resources.
 */
using System;
using QUAMERA.HMES.DevExpressx;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Settings
{
    internal partial class xUCSettingsMesh : XtraUserControl
    {
        /// <summary>
        /// Creates an empty sheet; the stored settings are not read until SheetInitialize is
        /// called.
        /// </summary>
        public xUCSettingsMesh()
        {
            // Builds and lays out the controls from the designer part; every spin editor starts at
            // 0 and the Z offset combo starts with no items.
            InitializeComponent();
        }
        /// <summary>
        /// Configures the editors and loads the stored settings into them. Call it once per
        /// instance, because it appends the Z offset items to the combo each time it runs.
        /// </summary>
        public void SheetInitialize()
        {
            // Formats  "3DS ASE FBX OBJ STL T3D"
            LabelControlx.FontBold(labelControlImportTitle);
            // The Import and Export headings are made bold here in code rather than in the
            // designer.
            LabelControlx.FontBold(labelControlExportTitle);
            // Replaces the designer's "formats" placeholder text with the list of supported file
            // formats.
            labelControlFormats.Text = @"File Formats: 3DS ASE FBX OBJ STL T3D";
            //
            // Import
            //
            checkEditImportFlipYAxis.Checked = Import.Mesh.DoFlipYAxis;
            // The import checkboxes map one to one onto Import.Mesh flags, which SheetSettingsSave
            // writes back.
            checkEditImportSwapYZ.Checked = Import.Mesh.DoSwapYZAxis;
            //
            // Export.Mesh
            //
            // Vertex spacing
            SpinEditx.FiringModeDefault(spinEditExportVertexSpacing);
            // setting Mask Editing Numeric rules in the Properties panel 
            SpinEditx.MaskNumericDecimal(spinEditExportVertexSpacing);
            // setting min-max values in the Properties panel 
            SpinEditx.MinimumMaximum(spinEditExportVertexSpacing, 1, 65536);
            // sets value in the control when the dlg loads
            spinEditExportVertexSpacing.Value = Export.Mesh.VertexSpacing;
            // Center XY
            checkEditExportCenterXY.Checked = Export.Mesh.DoCenterXY;
            // X origin offset
            SpinEditx.FiringModeDefault(spinEditExportXOriginOffset);
            // The X and Y origin offsets use the same setup: default firing mode, decimal mask,
            // and the full int range.
            SpinEditx.MaskNumericDecimal(spinEditExportXOriginOffset);
            // The limits equal the int range so the (int) cast in SheetSettingsSave cannot
            // overflow. A fractional entry would be truncated toward zero, so 2.7 saves as 2 and
            // -2.7 as -2.
            SpinEditx.MinimumMaximum(spinEditExportXOriginOffset, int.MinValue, int.MaxValue);
            // The stored int widens to decimal without loss, so it always fits the editor's range.
            spinEditExportXOriginOffset.Value = Export.Mesh.XOriginOffset;
            // Y origin offset
            SpinEditx.FiringModeDefault(spinEditExportYOriginOffset);
            // Same setup as the X offset; the Y value is saved back through its own (int) cast.
            SpinEditx.MaskNumericDecimal(spinEditExportYOriginOffset);
            // Full int range, so the value can be negative as well as positive.
            SpinEditx.MinimumMaximum(spinEditExportYOriginOffset, int.MinValue, int.MaxValue);
            // Loads the stored Y offset; SheetSettingsSave reads it back as an int.
            spinEditExportYOriginOffset.Value = Export.Mesh.YOriginOffset;
            // comboBoxEditExportZOffset
            ComboBoxEditx.DisableTextEditor(comboBoxEditExportZOffset);
            // The combo is filled in code, so its items come only from FileLayout.MeshZOffsetList.
            comboBoxEditExportZOffset.Properties.Items.AddRange(FileLayout.MeshZOffsetList);
            // The enum's numeric value is used as the list index, and SheetSettingsSave casts the
            // index back to the enum. The order of MeshZOffsetList must therefore match the
            // ordinal values of EMeshZOffset.
            comboBoxEditExportZOffset.SelectedIndex = (int)Export.Mesh.ZOffset;
            // Z scale
            SpinEditx.FiringModeDefault(spinEditExportZScale);
            // The second argument is the string "4", so Z scale is edited with four fixed decimal
            // places.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditExportZScale, Convert.ToString(4));
            // The lower limit of 0.010 keeps Z scale above zero. The label next to this editor
            // shows the value as a percentage of the altitude range.
            SpinEditx.MinimumMaximum(spinEditExportZScale, 0.010m, 250000);
            // ZScale is stored as a float and widened to decimal for the editor. On save it is
            // narrowed back, so digits beyond float precision are not kept.
            spinEditExportZScale.Value = (decimal)Export.Mesh.ZScale;
            // Vertex accuracy
            SpinEditx.FiringModeDefault(spinEditExportVertexAccuracy);
            // Vertex accuracy is a count of decimal digits, matching the "decimal digits" label
            // beside it.
            SpinEditx.MaskNumericDecimal(spinEditExportVertexAccuracy);
            // Limits the digit count to between 1 and 8 inclusive.
            SpinEditx.MinimumMaximum(spinEditExportVertexAccuracy, 1, 8);
            // The stored int is loaded as the editor value; SheetSettingsSave casts it back to
            // int.
            spinEditExportVertexAccuracy.Value = Export.Mesh.VertexAccuracy;
            // checkEditExportReverseVertexOrder
            checkEditExportReverseVertexOrder.Checked = Export.Mesh.DoReverseVertexOrder;
            // checkEditExportFlipYAxis
            checkEditExportFlipYAxis.Checked = Export.Mesh.DoFlipYAxis;
            // checkEditExportSwapYZ
            checkEditExportSwapYZ.Checked = Export.Mesh.DoSwapYZAxis;
            // checkEditIncludeObjectName
            checkEditExportIncludeObjectName.Checked = Export.Mesh.DoIncludeObjectName;
            // checkEditIncludeSmoothingGroup
            checkEditExportIncludeSmoothingGroup.Checked = Export.Mesh.DoIncludeSmoothingGroup;
            // checkEditIncludeTextureCoordinates
            checkEditExportIncludeTextureCoordinates.Checked = Export.Mesh.DoIncludeTextureCoordinates;
            // checkEditIncludeVertexColors
            checkEditExportIncludeVertexColors.Checked = Export.Mesh.DoIncludeVertexColors;
            // checkEditCreateMaterial
            checkEditExportCreateMaterial.Checked = Export.Mesh.DoCreateMaterial;
            // checkEditSaveTextures
            checkEditExportSaveTextures.Checked = Export.Mesh.DoSaveTextures;
        }
        /// <summary>
        /// Writes every control into Import.Mesh and Export.Mesh, covering the same settings
        /// SheetInitialize loads. Spin values are cast to int or float, and the Z offset index is
        /// cast to the enum.
        /// </summary>
        public void SheetSettingsSave()
        {
            // checkEditImportFlipYAxis
            Import.Mesh.DoFlipYAxis = checkEditImportFlipYAxis.Checked;
            // checkEditImportSwapYZ
            Import.Mesh.DoSwapYZAxis = checkEditImportSwapYZ.Checked;
            // Vertex spacing
            Export.Mesh.VertexSpacing = (int)spinEditExportVertexSpacing.Value;
            // Center XY
            Export.Mesh.DoCenterXY = checkEditExportCenterXY.Checked;
            // X origin offset
            Export.Mesh.XOriginOffset = (int)spinEditExportXOriginOffset.Value;
            // Y origin offset
            Export.Mesh.YOriginOffset = (int)spinEditExportYOriginOffset.Value;
            // comboBoxEditExportZOffset
            Export.Mesh.ZOffset = (FileLayout.EMeshZOffset)comboBoxEditExportZOffset.SelectedIndex;
            // Z scale
            Export.Mesh.ZScale = (float)spinEditExportZScale.Value;
            // Vertex accuracy
            Export.Mesh.VertexAccuracy = (int)spinEditExportVertexAccuracy.Value;
            // checkEditExportReverseVertexOrder
            Export.Mesh.DoReverseVertexOrder = checkEditExportReverseVertexOrder.Checked;
            // checkEditExportFlipYAxis
            Export.Mesh.DoFlipYAxis = checkEditExportFlipYAxis.Checked;
            // checkEditExportSwapYZ
            Export.Mesh.DoSwapYZAxis = checkEditExportSwapYZ.Checked;
            // checkEditIncludeObjectName
            Export.Mesh.DoIncludeObjectName = checkEditExportIncludeObjectName.Checked;
            // checkEditIncludeSmoothingGroup
            Export.Mesh.DoIncludeSmoothingGroup = checkEditExportIncludeSmoothingGroup.Checked;
            // checkEditIncludeTextureCoordinates
            Export.Mesh.DoIncludeTextureCoordinates = checkEditExportIncludeTextureCoordinates.Checked;
            // checkEditIncludeVertexColors
            Export.Mesh.DoIncludeVertexColors = checkEditExportIncludeVertexColors.Checked;
            // checkEditCreateMaterial
            Export.Mesh.DoCreateMaterial = checkEditExportCreateMaterial.Checked;
            // checkEditSaveTextures
            Export.Mesh.DoSaveTextures = checkEditExportSaveTextures.Checked;
        }
        //
        // Form events
        //
        private void checkEditImportRotateOrigin_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Although the handler's name mentions rotating the origin, the designer wires it to
            // the import "Flip Y axis" checkbox, and it shows that checkbox's help text.
            System.Windows.Forms.Help.ShowPopup(checkEditImportFlipYAxis, Properties.Resources.zFormImport_ContextHelp_MeshFlipYAxis,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the import "Swap Y and Z axis" checkbox.
        /// </summary>
        private void checkEditImportSwapYZ_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Uses the same resource text as the export swap handler, so one string covers both
            // import and export.
            System.Windows.Forms.Help.ShowPopup(checkEditImportSwapYZ, Properties.Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the vertex spacing spin editor.
        /// </summary>
        private void spinEditExportVertexSpacing_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Anchoring the popup to the control and placing it at Cursor.Position makes it appear
            // where the user asked for help.
            System.Windows.Forms.Help.ShowPopup(spinEditExportVertexSpacing, Properties.Resources.zFormExport_ContextHelp_MeshVertexSpacing,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Center XY" checkbox.
        /// </summary>
        private void checkEditExportCenterXY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportCenterXY, Properties.Resources.zFormExport_ContextHelp_MeshCenterXY,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the X origin offset editor.
        /// </summary>
        private void spinEditExportXOriginOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditExportXOriginOffset, Properties.Resources.zFormExport_ContextHelp_MeshXOriginOffset,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the Y origin offset editor.
        /// </summary>
        private void spinEditExportYOriginOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditExportYOriginOffset, Properties.Resources.zFormExport_ContextHelp_MeshYOriginOffset,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the Z offset combo.
        /// </summary>
        private void comboBoxEditExportZOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Help text for the Z offset setting, whose choices come from MeshZOffsetList.
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportZOffset, Properties.Resources.zFormExport_ContextHelp_MeshZOffset,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the Z scale editor.
        /// </summary>
        private void spinEditExportZScale_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The only help resource here without "Mesh" in its name.
            System.Windows.Forms.Help.ShowPopup(spinEditExportZScale, Properties.Resources.zFormExport_ContextHelp_ZScale,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the vertex accuracy editor.
        /// </summary>
        private void spinEditExportVertexAccuracy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditExportVertexAccuracy, Properties.Resources.zFormExport_ContextHelp_MeshVertexAccuracy,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Reverse vertex order" checkbox.
        /// </summary>
        private void checkEditExportReverseVertexOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportReverseVertexOrder, Properties.Resources.zFormExport_ContextHelp_MeshReverseVertexOrder,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Despite its name, the designer wires this handler to the export "Flip Y axis" checkbox.
        /// </summary>
        private void checkEditExportRotateOrigin_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Uses the export text for flipping the Y axis, separate from the import text at the
            // import handler.
            System.Windows.Forms.Help.ShowPopup(checkEditExportFlipYAxis, Properties.Resources.zFormExport_ContextHelp_MeshFlipYAxis,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the export "Swap Y and Z axis" checkbox.
        /// </summary>
        private void checkEditExportSwapYZ_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportSwapYZ, Properties.Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Include object name" checkbox.
        /// </summary>
        private void checkEditExportIncludeObjectName_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportIncludeObjectName, Properties.Resources.zFormExport_ContextHelp_MeshIncludeObjectName,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Include smoothing group" checkbox.
        /// </summary>
        private void checkEditExportIncludeSmoothingGroup_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportIncludeSmoothingGroup, Properties.Resources.zFormExport_ContextHelp_MeshIncludeSmoothingGroup,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Include texture coordinates" checkbox.
        /// </summary>
        private void checkEditExportIncludeTextureCoordinates_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportIncludeTextureCoordinates, Properties.Resources.zFormExport_ContextHelp_MeshIncludeTextureCoordinates,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Include vertex colors" checkbox.
        /// </summary>
        private void checkEditExportIncludeVertexColors_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportIncludeVertexColors, Properties.Resources.zFormExport_ContextHelp_MeshIncludeVertexColors,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Create material" checkbox.
        /// </summary>
        private void checkEditExportCreateMaterial_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportCreateMaterial, Properties.Resources.zFormExport_ContextHelp_MeshCreateMaterial,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Handles help for the "Save textures" checkbox, which completes the set of mesh help
        /// popups.
        /// </summary>
        private void checkEditExportSaveTextures_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Like every other handler here, it ignores sender and hlpevent and always anchors the
            // popup to its one fixed control.
            System.Windows.Forms.Help.ShowPopup(checkEditExportSaveTextures, Properties.Resources.zFormExport_ContextHelp_MeshSaveTextures,
                System.Windows.Forms.Cursor.Position);
        }
    }
}
