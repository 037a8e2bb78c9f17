/*
 * Lets the user load a heightmap file as a tile, flip or rotate it, pick a column and row on a
 * grid of tile-sized cells laid over the terrain, and paste it into the first datamap of
 * TerrainStack. When the chosen cell lies just outside the terrain, the paste enlarges that
 * datamap by one tile width and/or length. SheetInitialize stores the main form and must run
 * before any other call; RefreshSheet then takes the terrain's current width and length as the
 * tile size, which stays fixed until the next refresh. The loaded tile lives in
 * m_cDatamapClipboard, resampled to that size, and the flips, rotation, terrain gizmo preview and
 * PasteTile all read it. Each row or column change moves the selection cube and terrain gizmo to
 * the chosen cell, and m_nDoBlockEvents keeps each paired track bar and spin edit from re-entering
 * each other's handlers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.LibPNG;
using QUAMERA.HMES.LibTIF;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using System;
using System.Collections.Generic;

using System.Drawing;

using System.IO;

using System.Windows.Forms;

using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using System.Xml.Linq;
using Extension = QUAMERA.HMES.FileSystem.Extension;

namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCTerrainTopologyExtend : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Constants"

        /// <summary>
        /// Index of the cell one step before the first column or row. Choosing it on either axis
        /// makes PasteTile grow the terrain and shift the old data away from the zero edge.
        /// </summary>
        private const int MINIMUM_COLUMNROW = -1;

        /// <summary>
        /// Indexes into the file ButtonEdit's Buttons collection that
        /// buttonEditTileFilespec_ButtonClick switches on.
        /// </summary>
        private const int BUTTONEDIT_BUTTON_BROWSE = 0;
        private const int BUTTONEDIT_BUTTON_LOAD = 1;

        #endregion
        #region "Attributes"

        /// <summary>
        /// Main form passed to SheetInitialize. It supplies the viewport, undo manager and status
        /// bar, so it must be set before any load, paste or gizmo call.
        /// </summary>
        private xformMain m_cFormMain;

        /// <summary>
        /// Tile width and length copied from the terrain by GetTileDimensions. While either is
        /// zero, loading and gizmo placement return early; the grid calculations divide the terrain
        /// size by these values.
        /// </summary>
        private int m_iTileWidth;
        private int m_iTileLength;

        /// <summary>
        /// The m_i column maximum
        /// </summary>
        private int m_iColumnMaximum;

        /// <summary>
        /// The m_i row maximum
        /// </summary>
        private int m_iRowMaximum;

        /// <summary>
        /// The nDoBlockEvents
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Loaded tile data, resampled to the tile size. Flips and rotation change it in place, and
        /// PasteTile copies it into the terrain.
        /// </summary>
        private Datamap m_cDatamapClipboard = new Datamap();
        /// <summary>
        /// Scratch datamap that receives the enlarged terrain in PasteTile before the terrain
        /// clones it. It is released after a successful paste and on clear.
        /// </summary>
        private Datamap m_cDatamapNew = new Datamap();

        /// <summary>
        /// Modifier instances reused for every flip, rotate and resample of the clipboard datamap.
        /// </summary>
        private FlipHorizontal m_cFlipHorizontal = new FlipHorizontal();
        private FlipVertical m_cFlipVertical = new FlipVertical();
        private Resample m_cResample = new Resample();
        private RotateClockwise m_cRotateClockwise = new RotateClockwise();

        #endregion
        #region "Constructors"

        public xUCTerrainTopologyExtend()
        {
            // Only builds the designer controls; the control is not usable until SheetInitialize
            // supplies the main form.
            InitializeComponent();
        }

        #endregion

        #region "Methods"

        /// <summary>Sheets the initialize.</summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_cFormMain = formMain;
            // Blocks the value-changed handlers while SetClearState zeroes the track bars and spin
            // edits below.
            m_nDoBlockEvents = true;

            //
            // Set the tilespec and row column limits for the parameters.
            //
            ButtonEditx.SetMaxLengthToFileSpecMaximum(this.buttonEditTileFilespec);

            // Adds the second button, used as BUTTONEDIT_BUTTON_LOAD; the designer's default
            // button stays at index 0 as browse.
            ButtonEditx.AddButtonOK(this.buttonEditTileFilespec);

            // The row and column spin edits get their ranges only later, in
            // SetTileRowColumnControlsBounds, once a tile size is known.
            SpinEditx.MaskNumericDecimal(this.spinEditTileRow);
            SpinEditx.MaskNumericDecimal(this.spinEditTileColumn);

            //
            // Set the clear state for the task.
            //
            SetClearState();

            m_nDoBlockEvents = false;
        }

        /// <summary>Refresh the form.</summary>
        public void RefreshSheet()
        {
            // Blocks the row and column handlers, since clearing and re-bounding the controls
            // change their values.
            m_nDoBlockEvents = true;

            // Order matters: the clear state first discards any previous tile, and then
            // GetTileDimensions records the terrain's current size. Only after that can the bounds
            // and gizmo methods run, because they return early while the tile size is zero.
            SetClearState();
            // For a 512 by 512 terrain the tile becomes 512 by 512, giving one column and one row
            // with indexes -1 to 1.
            GetTileDimensions();
            ShowTileDimensions();
            SetTileRowColumnControlsBounds();
            SetSelectionCubeGizmoToTileRowColumn();
            SetTerrainGizmoToTileRowColumn();
            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Undoes the sheet.
        /// </summary>
        public void UndoSheet()
        {
            // Re-applies bounds and gizmo positions after an undo, since the restored terrain may
            // have a different size. The tile size and the loaded tile are left as they are.
            m_nDoBlockEvents = true;

            SetTileRowColumnControlsBounds();
            SetSelectionCubeGizmoToTileRowColumn();
            SetTerrainGizmoToTileRowColumn();

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event handler. Called by buttonEditTileFilespec for button click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void buttonEditTileFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Nothing is loaded until the terrain datamap is valid, because the tile is sized from
            // it.
            if (!TerrainStack.Stack.Items[0].Datamap.IsValid) return;

            ButtonEdit cButtonEdit = (ButtonEdit)sender;

            EditorButton cButton = e.Button;
            // The pressed button's position in the collection selects the action, as set up in the
            // designer and SheetInitialize.
            int iIndex = cButtonEdit.Properties.Buttons.IndexOf(cButton);
            switch (iIndex)
            {
                case (BUTTONEDIT_BUTTON_BROWSE):
                    {
                        //
                        // Let user browse for a tile file to load and use for data.
                        //
                        string sFilespec = FileDialogx.GetHeightmapOpenFilespec();
                        if (string.IsNullOrEmpty(sFilespec)) break;

                        // The path is shown before loading, so it stays visible even when the load
                        // fails.
                        buttonEditTileFilespec.Text = sFilespec;

                        // On success the loaded tile is shown as a gizmo and the positioning and
                        // edit controls are enabled. On failure they keep their previous state.
                        if (LoadTileFile(sFilespec))
                        {
                            CreateTerrainGizmo();
                            SetControlsEnabled(true);
                        }

                        // Raised whether or not the load succeeded.
                        OnSheetPropertyChanged(new System.EventArgs());
                    }
                    break;
                // Loads whatever path is typed in the edit box, using the same steps as browsing.
                case (BUTTONEDIT_BUTTON_LOAD):
                    {
                        //
                        // Load the filespec from the edit box.
                        //
                        string sFilespec = buttonEditTileFilespec.Text;
                        if (string.IsNullOrEmpty(sFilespec)) break;

                        if (LoadTileFile(sFilespec))
                        {
                            CreateTerrainGizmo();
                            SetControlsEnabled(true);
                        }

                        OnSheetPropertyChanged(new System.EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Event handler. Called by trackBarControlTileRow for value changed events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void trackBarControlTileRow_ValueChanged(object sender, System.EventArgs e)
        {
            // Set while a handler or a bulk update is already changing values, so the echo from
            // the paired control is ignored.
            if (m_nDoBlockEvents) return;

            // Setting the spin edit below fires spinEditTileRow_ValueChanged, and the flag makes
            // that handler return at once. This way the gizmos move and the event is raised only
            // once per change.
            m_nDoBlockEvents = true;

            // Both controls hold the same row index, from -1 to m_iRowMaximum.
            spinEditTileRow.Value = (decimal)trackBarControlTileRow.Value;
            SetSelectionCubeGizmoToTileRowColumn();
            SetTerrainGizmoToTileRowColumn();

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event handler. Called by spinEditTileRow for value changed events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void spinEditTileRow_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // The cast truncates the decimal to a whole row index for the track bar. The gizmo
            // methods and PasteTile read the spin edit's value.
            trackBarControlTileRow.Value = (int)spinEditTileRow.Value;
            SetSelectionCubeGizmoToTileRowColumn();
            SetTerrainGizmoToTileRowColumn();

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event handler. Called by trackBarControlTileColumn for value changed events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void trackBarControlTileColumn_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Mirrors the column into the spin edit, which is the value CalculateGizmoXTransform
            // and PasteTile read.
            spinEditTileColumn.Value = (decimal)trackBarControlTileColumn.Value;
            SetSelectionCubeGizmoToTileRowColumn();
            SetTerrainGizmoToTileRowColumn();

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event handler. Called by spinEditTileColumn for value changed events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void spinEditTileColumn_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Same pairing as the row handlers, with the track bar as the echo target.
            trackBarControlTileColumn.Value = (int)spinEditTileColumn.Value;
            SetSelectionCubeGizmoToTileRowColumn();
            SetTerrainGizmoToTileRowColumn();

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event handler. Called by simpleButtonFlipHorizontal for click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void simpleButtonFlipHorizontal_Click(object sender, System.EventArgs e)
        {
            // Needs a loaded tile; the flip acts on the clipboard data in place.
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard)) return;

            m_cFlipHorizontal.Execute(m_cDatamapClipboard);

            // Rebuilds the terrain gizmo from the flipped data so the preview matches what a paste
            // would write.
            CreateTerrainGizmo();

            OnSheetPropertyChanged(new System.EventArgs());
        }

        /// <summary>
        /// Event handler. Called by simpleButtonFlipVertical for click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void simpleButtonFlipVertical_Click(object sender, System.EventArgs e)
        {
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard)) return;

            m_cFlipVertical.Execute(m_cDatamapClipboard);

            CreateTerrainGizmo();

            OnSheetPropertyChanged(new System.EventArgs());
        }

        /// <summary>
        /// Event handler. Called by simpleButtonRotate for click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void simpleButtonRotate_Click(object sender, System.EventArgs e)
        {
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard)) return;

            // Only square tiles are rotated, because a quarter turn of a non-square tile would
            // swap its width and length so it no longer matched the tile size. Otherwise the user
            // gets a message and nothing changes.
            if(!m_cDatamapClipboard.IsSquareAspect)
            {
                MessageBoxx.Information(Properties.Resources.zTerrainTopologyExtend_TileRotate_Message);
                return;
            }

            // Turns the clipboard data clockwise in place.
            m_cRotateClockwise.Execute(m_cDatamapClipboard, null);

            CreateTerrainGizmo();

            OnSheetPropertyChanged(new System.EventArgs());
        }

        /// <summary>
        /// Event handler. Called by simpleButtonClear for click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void simpleButtonClear_Click(object sender, System.EventArgs e)
        {
            // Blocks the handlers while SetClearState zeroes the row and column controls. The
            // Clear button itself stays enabled because SetControlsEnabled leaves it out.
            m_nDoBlockEvents = true;

            SetClearState();

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event handler. Called by simpleButtonPaste for click events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        private void simpleButtonPaste_Click(object sender, System.EventArgs e)
        {
            // The terrain is pushed onto the undo stack before PasteTile changes or replaces it,
            // and the main form's undo controls are refreshed.
            SplashScreenManagerx.ShowWaitForm(m_cFormMain, Properties.Resources.zFormWait_UndoSaving);
            m_cFormMain.dlgUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Topology Copy/Paste", TerrainStack.Stack.Items[0].Datamap);
            m_cFormMain.SetInterfaceUndo();
            SplashScreenManagerx.CloseWaitForm();

            // PasteTile returns false if either datamap is empty or any allocation or copy fails;
            // in that case the mesh and controls are left alone.
            if (PasteTile())
            {
                SplashScreenManagerx.ShowWaitForm(m_cFormMain, Properties.Resources.zFormWait_CreatingMesh);
                // The terrain mesh is rebuilt from the changed datamap, then the status bar shows
                // its new information.
                m_cFormMain.dlgViewportControl.CreateTerrainMesh();
                SplashScreenManagerx.CloseWaitForm();

                m_cFormMain.StatusbarMainShowDatamapInformation();

                // A paste on an edge cell enlarges the terrain, so the column and row ranges are
                // recomputed before the gizmos move. For example, a 512 wide terrain with 512 wide
                // tiles has column range -1 to 1, and -1 to 2 after a paste at column 1.
                SetTileRowColumnControlsBounds();
                SetSelectionCubeGizmoToTileRowColumn();
                SetTerrainGizmoToTileRowColumn();

                OnSheetPropertyChanged(new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets the sheet task property changed event handler.
        /// </summary>
        /// <value>The property task changed.</value>
        public event SheetPropertyChangedHandler SheetPropertyChanged;
        /// <summary>
        /// Delegate declaration for event handling by client.
        /// </summary>
        public delegate void SheetPropertyChangedHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Called when [task changed].
        /// </summary>
        /// <param name="e">Event information to send to registered event handlers.</param>
        protected virtual void OnSheetPropertyChanged(System.EventArgs e)
        {
            // Raised only when a listener is attached.
            if (SheetPropertyChanged != null)
                SheetPropertyChanged(this, e);
        }

        /// <summary>
        /// Calculates the gizmo x transform.
        /// </summary>
        /// <returns></returns>
        private float CalculateGizmoXTransform()
        {
            // Returns the X offset of the chosen column's cell, measured from the middle of the
            // column grid. With an odd column count the middle column sits at zero; with an even
            // count the middle falls on a tile border, hence the extra half-tile shift.
            float fXPosition;

            bool nEven = false;

            //
            // Determine X position for gizmo translation.
            //
            float fWidth = m_iTileWidth / 2f;
            // Whole tile columns in the terrain; integer division drops any partial column.
            int iColumns = TerrainStack.Stack.Items[0].Datamap.Width / m_iTileWidth;
            if (iColumns % 2 == 0) nEven = true;
            // Index of the middle column, or the lower of the two middle columns when the count is
            // even.
            int iColumn = (int)((iColumns - 1) * 0.5f);
            // Example with 512 wide tiles: 1 column gives middle 0, so column -1 maps to -512, 0
            // to 0 and 1 to 512. With 2 columns the middle is 0, so column 0 maps to 0 - 256 =
            // -256 and column 1 to 256.
            if (!nEven)
                fXPosition = ((int)(spinEditTileColumn.Value) - iColumn) * m_iTileWidth;
            else
                fXPosition = ((int)(spinEditTileColumn.Value) - iColumn) * m_iTileWidth - fWidth;

            return fXPosition;
        }

        /// <summary>
        /// Calculates the gizmo z transform.
        /// </summary>
        /// <returns></returns>
        private float CalculateGizmoZTransform()
        {
            float fZPosition;

            bool nEven = false;

            //
            // Determine Z position for gizmo translation.
            //
            float fLength = m_iTileLength / 2f;
            // Same calculation along Z with rows and tile length, as CalculateGizmoXTransform does
            // along X.
            int iRows = TerrainStack.Stack.Items[0].Datamap.Length / m_iTileLength;
            if (iRows % 2 == 0) nEven = true;
            int iRow = (int)((iRows - 1) * 0.5f);
            if (!nEven)
                fZPosition = ((int)(spinEditTileRow.Value) - iRow) * m_iTileLength;
            else
                fZPosition = ((int)(spinEditTileRow.Value) - iRow) * m_iTileLength - fLength;

            return fZPosition;
        }

        /// <summary>
        /// Create a terrain gizmo from the clipboard datamap.
        /// </summary>
        private void CreateTerrainGizmo()
        {
            // Builds the gizmo from the current clipboard data; called after every successful
            // load, flip or rotate.
            OpenGL.Topology.GizmoTerrain.Create(m_cDatamapClipboard, m_cFormMain.dlgViewportControl.Terrain);
        }

        /// <summary>Gets the tile dimensions.</summary>
        private void GetTileDimensions()
        {
            // With an empty terrain the previous tile size is kept, which is zero before the first
            // valid refresh.
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap)) return;

            // The tile size is the whole terrain at refresh time, so at first there is exactly one
            // column and one row.
            m_iTileWidth = TerrainStack.Stack.Items[0].Datamap.Width;
            m_iTileLength = TerrainStack.Stack.Items[0].Datamap.Length;
        }

        /// <summary>
        /// Loads the tile file.
        /// </summary>
        /// <param name="sFilespec">The s filespec.</param>
        /// <returns></returns>
        private bool LoadTileFile(string sFilespec)
        {
            // A zero tile size means RefreshSheet has not yet recorded a valid terrain, so nothing
            // is loaded.
            if (m_iTileWidth == 0 || m_iTileLength == 0) return false;

            SplashScreenManagerx.ShowWaitForm(m_cFormMain);

            //
            // Set method of import for when PNG or TIF is read.
            //
            string sExtension = Extension.GetExtension(sFilespec).ToLower();
            // Selects the Scale read method for PNG and TIF before loading. The comparison uses
            // the lower-cased extension, so ".PNG" matches too; other formats load without a
            // read-method change.
            if (sExtension == ".png")
                LibPNG.Image.ReadMethod = LibPNG.Image.EPngReadMethod.Scale;
            else if (sExtension == ".tif")
                LibTIF.Image.ReadMethod = LibTIF.Image.ETifReadMethod.Scale;

            // Loads straight into m_cDatamapClipboard. On failure the wait form is closed before
            // the message so it doesn't stay over it.
            if (!FileFormats.Common.HeightmapLoad(sFilespec, m_cDatamapClipboard))
            {
                SplashScreenManagerx.CloseWaitForm();
                MessageBoxx.Exclamation("An error occurred loading the tile file!");
                return false;
            }

            SplashScreenManagerx.CloseWaitForm();

            //
            // Resample the data only if the file dimensions do not match the tile dimensions.
            //
            if (m_cDatamapClipboard.Width != m_iTileWidth || m_cDatamapClipboard.Length != m_iTileLength)
            {
                // Example: a 1024 by 1024 file loaded for 512 by 512 tiles is resampled to 512 by
                // 512; a file already at the tile size skips this step.
                if (!m_cResample.Execute(m_cDatamapClipboard, m_iTileWidth, m_iTileLength, Resample.EQuality.Best))
                {
                    return false;
                }
            }

            // True means the clipboard now holds data at exactly the tile size.
            return true;
        }

        /// <summary>
        /// Pastes the tile.
        /// </summary>
        /// <returns></returns>
        private bool PasteTile()
        {
            // Both the terrain and a loaded tile are required.
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
                return false;

            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard))
                return false;

            //
            // Get the coordinates for the tile relative to the superimposed terrain tiles.
            //
            int iCopyToX;
            int iCopyToY;
            int iCopyToWidth;
            int iCopyToLength;
            int iNewWidth;
            int iNewLength;
            // Indexes run from -1 to the column or row maximum; only -1 and the maximum lie
            // outside the current terrain.
            int iColumn = (int)(spinEditTileColumn.Value);
            int iRow = (int)(spinEditTileRow.Value);

            //
            // Copy and resize terrain.
            //
            bool nValidTile = false;
            // nValidTile ends up true exactly when either index is on an outer edge (-1 or the
            // maximum), which selects the extend path.
            if (iColumn == MINIMUM_COLUMNROW)
                nValidTile = true;
            if (iRow == MINIMUM_COLUMNROW)
                nValidTile = true;
            if (iColumn == m_iColumnMaximum)
                nValidTile = true;
            if (iRow == m_iRowMaximum)
                nValidTile = true;

            if (!nValidTile)
            {
                //
                // Select an existing row/column tile.
                //
                iCopyToX = iColumn * m_iTileWidth;
                // Interior cell: the tile overwrites the cells at its grid position and the
                // terrain keeps its size. For example, column 1, row 0 with 512 by 512 tiles
                // writes at X 512, Y 0.
                iCopyToY = iRow * m_iTileLength;
                if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, TerrainStack.Stack.Items[0].Datamap))
                    return false;
            }
            else
            {
                //
                // Create an extended data set.
                //
                bool nValidColumn = false;
                bool nValidRow = false;
                // These flags mark an index inside the existing grid (0 to maximum minus one).
                // Together with the edge indexes they pick the branch below.
                if (iColumn >= 0 && iColumn < m_iColumnMaximum) nValidColumn = true;
                if (iRow >= 0 && iRow < m_iRowMaximum) nValidRow = true;

                //
                // Construct the rectangle that copies the new Tile datamap.
                //
                int iOldWidth = TerrainStack.Stack.Items[0].Datamap.Width;
                // Each of the eight branches below handles one combination of an edge index with
                // an edge or inside index. iCopyToWidth and iCopyToLength are the offset where the
                // old terrain lands in the enlarged datamap; iCopyToX and iCopyToY are where the
                // tile lands.
                int iOldLength = TerrainStack.Stack.Items[0].Datamap.Length;
                // Column -1 and row -1: the terrain grows by one tile each way, the old data moves
                // to (tile width, tile length) and the tile fills the corner at (0, 0). With 512
                // tiles on a 512 terrain the result is 1024 by 1024, with the old data at (512,
                // 512).
                if (iColumn == MINIMUM_COLUMNROW && iRow == MINIMUM_COLUMNROW)
                {
                    iNewWidth = iOldWidth + m_iTileWidth;
                    iNewLength = iOldLength + m_iTileLength;
                    iCopyToWidth = m_iTileWidth;
                    iCopyToLength = m_iTileLength;
                    iCopyToX = 0;
                    iCopyToY = 0;

                    // Allocates the enlarged datamap. The terrain itself is untouched until Clone,
                    // so a failure in any of these steps leaves it as it was.
                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    // The tile is written after the old data, so it wins wherever both reach the
                    // same cells.
                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    // The terrain becomes a copy of the enlarged datamap.
                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (iColumn == MINIMUM_COLUMNROW && nValidRow != false)
                {
                    // Column -1 inside the row range: the terrain gets one tile wider, the old
                    // data shifts along X by a tile width, and the tile goes at X 0 in its row.
                    iNewWidth = iOldWidth + m_iTileWidth;
                    iNewLength = iOldLength;
                    iCopyToWidth = m_iTileWidth;
                    iCopyToLength = 0;
                    iCopyToX = 0;
                    iCopyToY = iRow * m_iTileLength;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (iColumn == MINIMUM_COLUMNROW && iRow == m_iRowMaximum)
                {
                    // Column -1 and row at maximum: the terrain grows both ways, the old data
                    // shifts along X only, and the tile goes at X 0 and Y equal to the row maximum
                    // times the tile length.
                    iNewWidth = iOldWidth + m_iTileWidth;
                    iNewLength = iOldLength + m_iTileLength;
                    iCopyToWidth = m_iTileWidth;
                    iCopyToLength = 0;
                    iCopyToX = 0;
                    iCopyToY = iRow * m_iTileLength;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (nValidColumn && iRow == MINIMUM_COLUMNROW)
                {
                    // Row -1 inside the column range: the terrain gets one tile longer, the old
                    // data shifts along Y by a tile length, and the tile goes at its column in the
                    // new first row.
                    iNewWidth = iOldWidth;
                    iNewLength = iOldLength + m_iTileLength;
                    iCopyToWidth = 0;
                    iCopyToLength = m_iTileLength;
                    iCopyToX = iColumn * m_iTileWidth;
                    iCopyToY = 0;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (nValidColumn && iRow == m_iRowMaximum)
                {
                    // Row at maximum inside the column range: the terrain gets one tile longer,
                    // the old data stays at the origin, and the tile goes at its column in the
                    // added row.
                    iNewWidth = iOldWidth;
                    iNewLength = iOldLength + m_iTileLength;
                    iCopyToWidth = 0;
                    iCopyToLength = 0;
                    iCopyToX = iColumn * m_iTileWidth;
                    iCopyToY = iRow * m_iTileLength;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (iColumn == m_iColumnMaximum && iRow == MINIMUM_COLUMNROW)
                {
                    // Column at maximum and row -1: the terrain grows both ways, the old data
                    // shifts along Y only, and the tile goes in the added column at Y 0.
                    iNewWidth = iOldWidth + m_iTileWidth;
                    iNewLength = iOldLength + m_iTileLength;
                    iCopyToWidth = 0;
                    iCopyToLength = m_iTileLength;
                    iCopyToX = iColumn * m_iTileWidth;
                    iCopyToY = 0;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (iColumn == m_iColumnMaximum && nValidRow != false)
                {
                    // Column at maximum inside the row range: the terrain gets one tile wider, the
                    // old data stays at the origin, and the tile goes in the added column at its
                    // row.
                    iNewWidth = iOldWidth + m_iTileWidth;
                    iNewLength = iOldLength;
                    iCopyToWidth = 0;
                    iCopyToLength = 0;
                    iCopyToX = iColumn * m_iTileWidth;
                    iCopyToY = iRow * m_iTileLength;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
                else if (iColumn == m_iColumnMaximum && iRow == m_iRowMaximum)
                {
                    // Both at maximum: the terrain grows both ways, the old data stays at the
                    // origin, and the tile goes in the added far corner.
                    iNewWidth = iOldWidth + m_iTileWidth;
                    iNewLength = iOldLength + m_iTileLength;
                    iCopyToWidth = 0;
                    iCopyToLength = 0;
                    iCopyToX = iColumn * m_iTileWidth;
                    iCopyToY = iRow * m_iTileLength;

                    if (!m_cDatamapNew.Allocate(iNewWidth, iNewLength))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(0, 0, iOldWidth, iOldLength, iCopyToWidth, iCopyToLength, m_cDatamapNew))
                        return false;

                    if (!m_cDatamapClipboard.CopyRegion(0, 0, m_cDatamapClipboard.Width, m_cDatamapClipboard.Length, iCopyToX, iCopyToY, m_cDatamapNew))
                        return false;

                    if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapNew))
                        return false;
                }
            }
            // The scratch datamap is released once the terrain holds the result.
            m_cDatamapNew.Release();

            // Recomputes the terrain's derived properties after its data or size changed.
            TerrainStack.Stack.Items[0].Datamap.CalculateProperties();

            return true;
        }

        /// <summary>Sets the clear state.</summary>
        private void SetClearState()
        {
            // Hides the selection cube and drops the terrain gizmo and both datamaps, so Flip,
            // Rotate and Paste have nothing to act on until a new file is loaded.
            OpenGL.Topology.IsSelectionCubeVisible = false;
            OpenGL.Topology.GizmoTerrain.Release();

            m_cDatamapClipboard.Release();
            m_cDatamapNew.Release();

            // Resets the path, the info text and the row and column controls to zero. Callers
            // block events first because these assignments fire the value-changed handlers.
            buttonEditTileFilespec.Text = null;
            labelControlFileInformation.Text = null;
            trackBarControlTileColumn.Value = 0;
            spinEditTileColumn.Value = 0;
            trackBarControlTileRow.Value = 0;
            spinEditTileRow.Value = 0;
            // Disables the editing controls until a tile is loaded.
            SetControlsEnabled(false);
        }

        /// <summary>
        /// Sets the controls enabled.
        /// </summary>
        /// <param name="nEnabled">The n enabled.</param>
        private void SetControlsEnabled(bool nEnabled)
        {
            // The file edit box and Clear button are not in this list, so a file can be loaded or
            // the state cleared at any time.
            trackBarControlTileColumn.Enabled = nEnabled;
            spinEditTileColumn.Enabled = nEnabled;

            trackBarControlTileRow.Enabled = nEnabled;
            spinEditTileRow.Enabled = nEnabled;

            this.simpleButtonFlipHorizontal.Enabled = nEnabled;
            this.simpleButtonFlipVertical.Enabled = nEnabled;
            this.simpleButtonRotate.Enabled = nEnabled;
            this.simpleButtonPaste.Enabled = nEnabled;
        }

        /// <summary>Sets the selection cube gizmo to tile row column.</summary>
        private void SetSelectionCubeGizmoToTileRowColumn()
        {
            // A zero tile size would divide by zero in the transform calculations, and an empty
            // terrain has no grid; in either case the cube is left as it is.
            if (m_iTileWidth == 0 || m_iTileLength == 0) return;

            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap)) return;

            //
            // Determine the X,Z position.
            //
            float fXPosition = CalculateGizmoXTransform();
            float fZPosition = CalculateGizmoZTransform();

            //
            // Translate the selection cube gizmo to match the superimposed tile row column.
            //
            Topology.SelectionCubeX = fXPosition;
            // The cube covers exactly one tile cell at ground level, with a fixed height.
            Topology.SelectionCubeY = 0f;
            Topology.SelectionCubeZ = fZPosition;

            Topology.SelectionCubeWidth = m_iTileWidth;
            Topology.SelectionCubeLength = m_iTileLength;
            Topology.SelectionCubeHeight = 512f;

            // Made visible only after a position has been computed; SetClearState hides it again.
            OpenGL.Topology.IsSelectionCubeVisible = true;
        }

        /// <summary>
        /// Sets the terrain gizmo to tile row column.
        /// </summary>
        private void SetTerrainGizmoToTileRowColumn()
        {
            // Uses the same guards and transforms as the selection cube, so the previewed tile
            // sits inside the cube.
            if (m_iTileWidth == 0 || m_iTileLength == 0) return;

            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap)) return;

            //
            // Determine the X,Z position.
            //
            float fXPosition = CalculateGizmoXTransform();
            float fZPosition = CalculateGizmoZTransform();

            //
            // Translate the terrain gizmo to match the opaque tile row column.
            //
            OpenGL.Topology.GizmoTerrain.Translate(fXPosition, 0f, fZPosition);
        }

        /// <summary>
        /// Sets the panel tile row column controls bounds.
        /// </summary>
        private void SetTileRowColumnControlsBounds()
        {
            // Needs a tile size and a terrain to derive the grid.
            if (m_iTileWidth == 0 || m_iTileLength == 0) return;

            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap)) return;

            // Example: a 1024 by 512 terrain with 512 by 512 tiles gives column maximum 2 and row
            // maximum 1, so columns run -1 to 2 and rows -1 to 1.
            int iMapWidth = TerrainStack.Stack.Items[0].Datamap.Width;
            int iMapLength = TerrainStack.Stack.Items[0].Datamap.Length;

            //
            // Set column controls bounds.
            //
            m_iColumnMaximum = iMapWidth / m_iTileWidth;
            // Both controls for an axis get the same range, -1 to the maximum, so mirroring values
            // between them stays in range.
            TrackBarControlx.MinimumMaximum(trackBarControlTileColumn, MINIMUM_COLUMNROW, m_iColumnMaximum);
            TrackBarControlx.TickFrequency(trackBarControlTileColumn);
            SpinEditx.MinimumMaximum(spinEditTileColumn, -1, m_iColumnMaximum);

            //
            // Set row controls bounds.
            //
            m_iRowMaximum = iMapLength / m_iTileLength;
            TrackBarControlx.MinimumMaximum(trackBarControlTileRow, MINIMUM_COLUMNROW, m_iRowMaximum);
            TrackBarControlx.TickFrequency(trackBarControlTileRow);
            SpinEditx.MinimumMaximum(spinEditTileRow, -1, m_iRowMaximum);
        }

        /// <summary>Shows the tile dimensions.</summary>
        private void ShowTileDimensions()
        {
            // Set on each refresh; the size does not change until the next RefreshSheet.
            labelControlTileDimensions.Text = "The Tile Dimensions are fixed at " + Stringx.FormatDimensionsSpaced(m_iTileWidth, m_iTileLength);
        }

        #endregion
    }
}
