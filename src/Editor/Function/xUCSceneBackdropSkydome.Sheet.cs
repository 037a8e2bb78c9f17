/*
 * Edits the skydome settings of the viewport's backdrop through a sheet of spin edits, track bars,
 * a color picker and a texture path box. SheetInitialize must run first: it fetches the shared
 * Backdrop, sets the control ranges and copies the current skydome values into the controls, and
 * GetClassProperties repeats that copy later. Each control handler writes its value into the
 * skydome, rebuilds the display list or texture list where the change needs it, and raises
 * SheetPropertyChanged. One flag, m_nDoBlockEvents, silences the handlers while values are pushed
 * into controls by code, so paired spin edits and track bars do not echo into each other.
 */
using System;

using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;


namespace QUAMERA.HMES.Editor.Function
{
    internal partial class xUCSceneBackdropSkydome : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Every handler and SetControlsToClassValues dereference this, and it stays null until
        /// SheetInitialize assigns it, so SheetInitialize must come before any of them.
        /// </summary>
        private Backdrop m_cBackdrop;
        /// <summary>
        /// When true, every value and color handler returns at once; it is raised around
        /// code-driven control updates and inside the paired handlers.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Positions in the ButtonEdit's button collection: index 0 is the button created in
        /// InitializeComponent, index 1 the ellipsis button added in SheetInitialize.
        /// </summary>
        private const int BUTTONEDIT_BUTTON_BROWSE = 0;
        private const int BUTTONEDIT_BUTTON_LOAD = 1;
        
        #region Public methods

        public xUCSceneBackdropSkydome()
        {
            InitializeComponent();
        }

        public void SheetInitialize( xformMain formMain )
        {
            // Setting control values below raises their change events, and these must not write
            // back into the backdrop while the sheet is being filled.
            m_nDoBlockEvents = true;

            m_cBackdrop = formMain.dlgViewportControl.Backdrop;

            // Setup SpinEdits and TrackBars
            SpinEditx.FiringModeDefault( spinEditRadius );
            SpinEditx.MaskNumericDecimal( spinEditRadius );
            // Range 10*1024*64 = 655,360 up to 20*1024*1024 = 20,971,520, the same limits the
            // track bar gets, so values copied between the two stay in range.
            SpinEditx.MinimumMaximum( spinEditRadius, (decimal)10 * (decimal)1024 * (decimal)64, ( decimal )20 * (decimal)1024 * (decimal)1024 );
            TrackBarControlx.MinimumMaximum( trackBarControlRadius, 10 * 1024 * 64, 20 * 1024 * 1024 );
            TrackBarControlx.TickFrequency( trackBarControlRadius );

            SpinEditx.FiringModeDefault( spinEditShape );
            SpinEditx.MaskNumericDecimal( spinEditShape );
            // Shape and resolution have no track bar, so only the spin edit gets limits.
            SpinEditx.MinimumMaximum( spinEditShape, 1, 20 );

            SpinEditx.FiringModeDefault( spinEditResolution );
            SpinEditx.MaskNumericDecimal( spinEditResolution );
            SpinEditx.MinimumMaximum( spinEditResolution, 1, 15 );

            SpinEditx.FiringModeDefault( spinEditYOffset );
            SpinEditx.MaskNumericDecimal( spinEditYOffset );
            // Range -5,242,880 to 5,242,880 for both the spin edit and its track bar.
            SpinEditx.MinimumMaximum( spinEditYOffset, (-5) * 1024 * 1024, 5 * 1024 * 1024 );
            TrackBarControlx.MinimumMaximum( trackBarControlYOffset, (-5) * 1024 * 1024, 5 * 1024 * 1024 );
            TrackBarControlx.TickFrequency( trackBarControlYOffset );

            SpinEditx.FiringModeDefault( spinEditRotation );
            SpinEditx.MaskNumericDecimal( spinEditRotation );
            SpinEditx.MinimumMaximum( spinEditRotation, 0, 360 );
            TrackBarControlx.MinimumMaximum( trackBarControlRotation, 0, 360 );
            TrackBarControlx.TickFrequency( trackBarControlRotation );

            // Setup ColorPickEdit (no automatic button, use websafe dialog)
            colorPickEditColor.Properties.ShowAutomaticButton = false;
            colorPickEditColor.Properties.ShowWebSafeColors = true;

            // Setup file names
            buttonEditTextureFilespec.Properties.MaxLength = 256;
            // This ellipsis button lands at index 1, after the designer's button, which is what
            // BUTTONEDIT_BUTTON_LOAD refers to.
            buttonEditTextureFilespec.Properties.Buttons.Add( new EditorButton( ButtonPredefines.Ellipsis ) );

            labelControlTextureInformation.Text = m_cBackdrop.TextureInformation;

            // Runs after the ranges are set and while events are still blocked.
            SetControlsToClassValues();

            m_nDoBlockEvents = false;
        }

        public void GetClassProperties()
        {
            // Blocking here means refreshing the controls raises no SheetPropertyChanged and
            // rebuilds no display list.
            m_nDoBlockEvents = true;

            SetControlsToClassValues();

            m_nDoBlockEvents = false;
        }

        public void ShowMeshTriangleCount()
        {
            // A count of 2048 gives "2048" joined by a space to the resource text.
            labelControlTriangleCount.Text = Stringx.JoinWithSpace( Convert.ToString( m_cBackdrop.BackdropSkydome.SkydomeTriangleCount ), Resources.z_triangles_lc );
        }

        public void ShowTextureInformation()
        {
            labelControlTextureInformation.Text = m_cBackdrop.TextureInformation;
        }

        private void spinEditRadius_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            // Set before writing the track bar so its handler returns at once instead of writing
            // the radius a second time and raising a second property-changed event.
            m_nDoBlockEvents = true;

            // The cast drops any fractional part of the decimal value.
            trackBarControlRadius.Value = ( int )spinEditRadius.Value;
            m_cBackdrop.BackdropSkydome.SkydomeRadius = ( int )spinEditRadius.Value;
            // Radius changes the geometry, so the display list is rebuilt; the Y offset and
            // rotation handlers skip this step.
            m_cBackdrop.UpdateDisplayList();

            OnSheetPropertyChanged( new EventArgs() );

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRadius_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            m_nDoBlockEvents = true;

            spinEditRadius.Value = ( decimal )trackBarControlRadius.Value;
            m_cBackdrop.BackdropSkydome.SkydomeRadius = trackBarControlRadius.Value;
            m_cBackdrop.UpdateDisplayList();

            OnSheetPropertyChanged( new EventArgs() );

            m_nDoBlockEvents = false;
        }

        private void spinEditShape_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            // No paired control here, so the flag is only checked, not set.
            m_cBackdrop.BackdropSkydome.SkydomeShape = ( int )spinEditShape.Value;
            m_cBackdrop.UpdateDisplayList();

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void spinEditResolution_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            m_cBackdrop.BackdropSkydome.SkydomeResolution = ( int )spinEditResolution.Value;
            m_cBackdrop.UpdateDisplayList();
            // Read after the display list is rebuilt so the count reflects the new resolution.
            ShowMeshTriangleCount();

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void spinEditYOffset_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            m_nDoBlockEvents = true;

            // Unlike radius, no display list rebuild follows a Y offset change.
            trackBarControlYOffset.Value = ( int )spinEditYOffset.Value;
            m_cBackdrop.BackdropSkydome.SkydomeYOffset = ( int )spinEditYOffset.Value;

            OnSheetPropertyChanged( new EventArgs() );

            m_nDoBlockEvents = false;
        }

        private void trackBarControlYOffset_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            m_nDoBlockEvents = true;

            // Mirror of the spin edit handler: the flag stops the spin edit's handler from running
            // again.
            spinEditYOffset.Value = ( decimal )trackBarControlYOffset.Value;
            m_cBackdrop.BackdropSkydome.SkydomeYOffset = trackBarControlYOffset.Value;

            OnSheetPropertyChanged( new EventArgs() );

            m_nDoBlockEvents = false;
        }

        private void spinEditRotation_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            m_nDoBlockEvents = true;

            // Rotation is kept within 0 to 360 by the ranges set in SheetInitialize.
            trackBarControlRotation.Value = ( int )spinEditRotation.Value;
            m_cBackdrop.BackdropSkydome.SkydomeRotation = ( int )spinEditRotation.Value;

            OnSheetPropertyChanged( new EventArgs() );

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRotation_ValueChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            m_nDoBlockEvents = true;

            spinEditRotation.Value = ( decimal )trackBarControlRotation.Value;
            m_cBackdrop.BackdropSkydome.SkydomeRotation = trackBarControlRotation.Value;

            OnSheetPropertyChanged( new EventArgs() );

            m_nDoBlockEvents = false;
        }

        private void colorPickEditColor_ColorChanged( object sender, EventArgs e )
        {
            if( m_nDoBlockEvents )
                return;

            // Only the color is stored; no list is rebuilt.
            m_cBackdrop.BackdropSkydome.SkydomeColor = colorPickEditColor.Color;

            OnSheetPropertyChanged( new EventArgs() );
        }

        private void buttonEditTextureFilespec_ButtonClick( object sender, ButtonPressedEventArgs e )
        {
            var asEdit = ( DevExpress.XtraEditors.ButtonEdit )sender;
            // The button's position in the collection, not its kind, selects the action.
            var nIndex = asEdit.Properties.Buttons.IndexOf( e.Button );

            switch( nIndex )
            {
                case BUTTONEDIT_BUTTON_BROWSE:
                    // The chosen path is written to the text box and then applied as the texture
                    // file spec; a cancelled dialog changes nothing.
                    string zFilespec = FileDialogx.GetSkyOpenFilespec();
                    if( string.IsNullOrEmpty( zFilespec ) )
                    {
                        break;
                    }
                    buttonEditTextureFilespec.Text = zFilespec;
                    // Read back from the text box just written, so the box and the skydome hold
                    // the same path.
                    m_cBackdrop.BackdropSkydome.SkydomeTextureFilespec = buttonEditTextureFilespec.Text;
                    m_cBackdrop.UpdateTextureList();
                    ShowTextureInformation();

                    OnSheetPropertyChanged( new EventArgs() );

                    break;

                case BUTTONEDIT_BUTTON_LOAD:
                    // Applies whatever path is currently typed in the box, without opening a
                    // dialog.
                    m_cBackdrop.BackdropSkydome.SkydomeTextureFilespec = buttonEditTextureFilespec.Text;
                    // The texture list is reloaded before the information label is refreshed, so
                    // the label shows the new texture.
                    m_cBackdrop.UpdateTextureList();
                    ShowTextureInformation();

                    OnSheetPropertyChanged( new EventArgs() );

                    break;


                // Any other button position does nothing.
                default:

                    break;
            }
        }

        #endregion

        #region Events and delegates

        public delegate void SheetPropertyChangedHandler( object sender, EventArgs e );
        public event SheetPropertyChangedHandler SheetPropertyChanged;
        protected virtual void OnSheetPropertyChanged( EventArgs e )
        {
            // Raised only when at least one subscriber is attached.
            if( SheetPropertyChanged != null )
            {
                SheetPropertyChanged( this, e );
            }
        }

        #endregion

        #region Private helper methods

        /// <summary>
        /// Setting each Value or Color raises the control's change event, so both callers set
        /// m_nDoBlockEvents before calling this and clear it afterwards.
        /// </summary>
        private void SetControlsToClassValues()
        {
            // The spin edit is set before its track bar; with events blocked, the order has no
            // effect on the skydome.
            spinEditRadius.Value = m_cBackdrop.BackdropSkydome.SkydomeRadius;
            trackBarControlRadius.Value = m_cBackdrop.BackdropSkydome.SkydomeRadius;
            spinEditShape.Value = m_cBackdrop.BackdropSkydome.SkydomeShape;
            spinEditResolution.Value = m_cBackdrop.BackdropSkydome.SkydomeResolution;
            spinEditYOffset.Value = m_cBackdrop.BackdropSkydome.SkydomeYOffset;
            trackBarControlYOffset.Value = m_cBackdrop.BackdropSkydome.SkydomeYOffset;
            spinEditRotation.Value = m_cBackdrop.BackdropSkydome.SkydomeRotation;
            trackBarControlRotation.Value = m_cBackdrop.BackdropSkydome.SkydomeRotation;
            colorPickEditColor.Color = m_cBackdrop.BackdropSkydome.SkydomeColor;
            buttonEditTextureFilespec.Text = m_cBackdrop.BackdropSkydome.SkydomeTextureFilespec;
        }

        #endregion
    }
}
