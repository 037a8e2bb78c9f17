/*
 * Links a settings page to the dimension settings. SheetInitialize fills the two range combo boxes
 * from the QUAMERA.HMES.Dimensions.PowerOfTwo array and copies the stored range and flags into the
 * controls. SheetSettingsSave reads them back into the settings. Combo items are added in array
 * order, so a combo's SelectedIndex is used directly as an index into that array in both
 * directions. SheetInitialize must run before SheetSettingsSave, because saving indexes the array
 * with the combos' selections.
 */
using System;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;


namespace QUAMERA.HMES.Settings {
    internal partial class xUCSettingsDimensions : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Builds the controls and attaches the HelpRequested handlers; the combo boxes have no
        /// items until SheetInitialize runs.
        /// </summary>
        public xUCSettingsDimensions() {
            InitializeComponent();
        }

        public void SheetInitialize() {
            LabelControlx.FontBold( labelControlDimensionsTitle );

            ComboBoxEditx.DisableTextEditor( comboBoxEditDimensionsRangeStart );
            ComboBoxEditx.DisableTextEditor( comboBoxEditDimensionsRangeEnd );
            // Both lists get the same items in the same order, so index i in either combo stands
            // for PowerOfTwo[i].
            for ( int i = 0; i < QUAMERA.HMES.Dimensions.PowerOfTwo.Length; i++ ) {
                comboBoxEditDimensionsRangeStart.Properties.Items.Add( Convert.ToString( QUAMERA.HMES.Dimensions.PowerOfTwo[i] ) );
                comboBoxEditDimensionsRangeEnd  .Properties.Items.Add( Convert.ToString( QUAMERA.HMES.Dimensions.PowerOfTwo[i] ) );
            }
            // The unqualified Dimensions is a different type from QUAMERA.HMES.Dimensions: its
            // PowerOfTwo is a bool assigned to a check box, while the qualified one is an indexed
            // array. GetIndexOf gets 0 as its third argument here and the last array index for the
            // end combo.
            comboBoxEditDimensionsRangeStart.SelectedIndex = Arrayx.GetIndexOf( Dimensions.RangeStart, QUAMERA.HMES.Dimensions.PowerOfTwo, 0 );
            comboBoxEditDimensionsRangeEnd  .SelectedIndex = Arrayx.GetIndexOf( Dimensions.RangeEnd  , QUAMERA.HMES.Dimensions.PowerOfTwo, QUAMERA.HMES.Dimensions.PowerOfTwo.Length - 1 );

            checkEditDimensionsPowerOfTwo.Checked           = Dimensions.PowerOfTwo;
            checkEditDimensionsPowerOfTwoIntermediate.Checked = Dimensions.PowerOfTwoIntermediate;
            checkEditDimensionsPowerOfTwoPlus1.Checked          = Dimensions.PowerOfTwoPlus1;
            checkEditDimensionsPowerOfTwoPlus1Intermediate.Checked= Dimensions.PowerOfTwoPlus1Intermediate;
            checkEditDimensionsCryEngine.Checked            = Dimensions.CryEngine;
            checkEditDimensionsUE.Checked                   = Dimensions.ShowUnrealEngine;
            checkEditDimensionsUnity.Checked                = Dimensions.UnityEngine;
            
        }

        public void SheetSettingsSave() {
            // Maps each selection back to its value. For example, start index 2 and end index 5
            // give PowerOfTwo[2] and PowerOfTwo[5]. A SelectedIndex of -1, from a combo with no
            // selection, would throw on this array access.
            int dimRangeStart = QUAMERA.HMES.Dimensions.PowerOfTwo[comboBoxEditDimensionsRangeStart.SelectedIndex];
            int dimRangeEnd   = QUAMERA.HMES.Dimensions.PowerOfTwo[comboBoxEditDimensionsRangeEnd  .SelectedIndex];
            // Both values are passed by ref, so NumericalOrder can rewrite them before they are
            // stored as RangeStart and RangeEnd.
            Numberx.NumericalOrder( ref dimRangeStart, ref dimRangeEnd );
            Dimensions.RangeStart = dimRangeStart;
            Dimensions.RangeEnd   = dimRangeEnd;

            // Each flag is written back to the same property SheetInitialize read it from;
            // checkEditDimensionsUE pairs with ShowUnrealEngine.
            Dimensions.PowerOfTwo               = checkEditDimensionsPowerOfTwo.Checked;
            Dimensions.PowerOfTwoIntermediate   = checkEditDimensionsPowerOfTwoIntermediate.Checked;
            Dimensions.PowerOfTwoPlus1          = checkEditDimensionsPowerOfTwoPlus1.Checked;
            Dimensions.PowerOfTwoPlus1Intermediate = checkEditDimensionsPowerOfTwoPlus1Intermediate.Checked;
            Dimensions.CryEngine                = checkEditDimensionsCryEngine.Checked;
            Dimensions.ShowUnrealEngine         = checkEditDimensionsUE.Checked;
            Dimensions.UnityEngine              = checkEditDimensionsUnity.Checked;
        }



        #region Show Context Help



        /// <summary>
        /// Shows the RangeStart help text as a popup at the mouse pointer, not at the control's
        /// location. Every handler below follows this pattern with its own resource string.
        /// </summary>
        private void comboBoxEditDimensionsRangeStart_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( comboBoxEditDimensionsRangeStart, Properties.Resources.zUCSettingsDimensions_ContextHelp_RangeStart, Cursor.Position );
        }

        /// <summary>
        /// This name lacks "Edit", unlike the control it serves; InitializeComponent subscribes it
        /// by this exact name, so renaming it means changing that += line too.
        /// </summary>
        private void comboBoxDimensionsRangeEnd_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( comboBoxEditDimensionsRangeEnd, Properties.Resources.zUCSettingsDimensions_ContextHelp_RangeEnd, Cursor.Position );
        }

        private void checkEditDimensionsPowerOfTwo_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsPowerOfTwo, Properties.Resources.zUCSettingsDimensions_ContextHelp_PowerOfTwo, Cursor.Position );
        }

        private void checkEditDimensionsPowerOfTwoIntermediate_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsPowerOfTwoIntermediate, Properties.Resources.zUCSettingsDimensions_ContextHelp_PowerOfTwoIntermediate, Cursor.Position );
        }

        private void checkEditDimensionsPowerOfTwoPlus1_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsPowerOfTwoPlus1, Properties.Resources.zUCSettingsDimensions_ContextHelp_PowerOfTwoPlus1, Cursor.Position );
        }

        private void checkEditDimensionsPowerOfTwoPlus1Intermediate_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsPowerOfTwoPlus1Intermediate, Properties.Resources.zUCSettingsDimensions_ContextHelp_PowerOfTwoPlus1Intermediate, Cursor.Position );
        }

        private void checkEditDimensionsCryEngine_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsCryEngine, Properties.Resources.zUCSettingsDimensions_ContextHelp_CryEngine, Cursor.Position );
        }


        private void checkEditDimensionsUE_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsUE, Properties.Resources.zUCSettingsDimensions_ContextHelp_UE, Cursor.Position );
        }

        /// <summary>
        /// Anchors the popup to the Unity check box, whose state is saved as
        /// Dimensions.UnityEngine.
        /// </summary>
        private void checkEditDimensionsUnity_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            Help.ShowPopup( checkEditDimensionsUnity, Properties.Resources.zUCSettingsDimensions_ContextHelp_Unity, Cursor.Position );
        }



        #endregion Show Context Help
    }
}
