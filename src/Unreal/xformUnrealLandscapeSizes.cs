/*
 * Lets the user pick a landscape heightmap width and length from one of four size catalogues,
 * shows the resolution, component and memory figures derived from the chosen pair, and exposes the
 * chosen sizes through read-only properties or copies them to the clipboard. The constructor
 * builds each catalogue once into a pair of width and length lists with identical content and
 * order, then binds the pair chosen by the radio buttons to the two grids. Clicking a width row
 * filters the length grid to compatible rows, or to the single matching row when the aspect ratio
 * is locked. Clicking a length row, or locking, computes the figures in UpdateSizeAndInfo and
 * enables OK. A boolean flag makes the grid and lock handlers return early while data sources are
 * being swapped. SetInterfaceToNoSizeSelection resets the selection to zero whenever the width
 * choice or the catalogue changes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;                         // control utilities
using QUAMERA.HMES.Properties;                          // application support

using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Unreal
{
    internal partial class xformUnrealLandscapeSizes : XtraForm
    {
        // https://dev.epicgames.com/documentation/en-us/unreal-engine/landscape-technical-guide-in-unreal-engine

        #region Public Constants
        #endregion Public Constants

        #region Private Constants

        private const int MAX_WORLDCOMPOSITION_TILES = 52;
        /// <summary>
        /// Number of entries in each world partition list. Entry N, for N from 1 to 128, has
        /// resolution 510 × N + 1, so the largest is 65281. m_zaWorldPartitionTileList must hold at
        /// least this many entries.
        /// </summary>
        private const int MAX_WORLDPARTITION_SIZES = 128;

        #endregion Private Constants

        #region Private Data Members

        /// <summary>
        /// Each catalogue is kept twice, once per grid, as separately constructed items with
        /// identical values in identical order. UpdateSizeAndInfo relies on this: it reads both the
        /// width and the length selection through the width list, using data source row indexes
        /// taken from each grid.
        /// </summary>
        private List<LandscapeSizeItem> m_listAllSizesWidth;
        private List<LandscapeSizeItem> m_listAllSizesLength;
        private List<LandscapeSizeItem> m_listRecommendedSizesWidth;
        private List<LandscapeSizeItem> m_listRecommendedSizesLength;
        private List<WorldCompositionSizeItem> m_listWorldCompositionSizesWidth;
        private List<WorldCompositionSizeItem> m_listWorldCompositionSizesLength;
        private List<WorldPartitionSizeItem> m_listWorldPartitionSizesWidth;
        private List<WorldPartitionSizeItem> m_listWorldPartitionSizesLength;

        /// <summary>
        /// Text shown before the word tiles for world partition sizes, read by position. Entry i
        /// goes to the size with N = i + 1 components. CreateListUESizesWorldPartition indexes it
        /// for i from 0 to MAX_WORLDPARTITION_SIZES - 1, so a shorter table makes that loop throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static string[] m_zaWorldPartitionTileList =
        {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "Prime Number",  //   1
            "13 × 667",      //   2
            "Prime Number",  //   3
            "11 × 881",      //   4
            "101 × 101",     //   5
            "Prime Number",  //   6
            "7 × 1603",      //   7
            "Prime Number",  //   8
            "Prime Number",  //   9
            "41 × 311",      //  10
            "89 × 149",      //  11
            "47 × 293",      //  12
            "Prime Number",  //  13
            "7 × 2113",      //  14
            "11 × 1391",     //  15
            "97 × 163",      //  16
            "19 × 859",      //  17
            "Prime Number",  //  18
            "Prime Number",  //  19
            "Prime Number",  //  20
            "7 × 2623",      //  21
            "113 × 167",     //  22
            "Prime Number",  //  23
            "Prime Number",  //  24
            "23 × 887",      //  25
            "11 × 1901",     //  26
            "31 × 691",      //  27
            "13 × 1687",     //  28
            "Prime Number",  //  29
            "59 × 389",      //  30
            "29 × 809",      //  31
            "Prime Number",  //  32
            "Prime Number",  //  33
            "67 × 373",      //  34
            "7 × 3643",      //  35
            "19 × 1369",     //  36
            "11 × 2411",     //  37
            "Prime Number",  //  38
            "Prime Number",  //  39
            "Prime Number",  //  40

            "13 × 2197",     //  41
            "7 × 4153",      //  42
            "Prime Number",  //  43
            "Prime Number",  //  44
            "71 × 431",      //  45
            "53 × 587",      //  46
            "103 × 307",     //  47
            "11 × 2921",     //  48
            "7 × 4663",      //  49
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };

        #endregion Private Data Members

        #region Private Enums
        /// <summary>
        /// Chooses three things: which catalogue pair feeds the grids, which filter links the
        /// length grid to the width row, and how UpdateSizeAndInfo fills the info labels. Only the
        /// constructor and the radio button handlers change it.
        /// </summary>
        private enum EResolutionMode
        {
            All,
            Recommended,
            WorldComposition,
            WorldPartition
        };
        #endregion Private Enums

        #region Private Structs
        #endregion Private Structs

        #region Private Translated Strings

        #endregion Private Translated Strings

        #region Construction

        /// <summary>
        /// Form constructor
        /// </summary>
        public xformUnrealLandscapeSizes()
        {
            // InitializeComponent has to run first, because InitializeFormContent configures and
            // fills the controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Initialize the form content
        /// </summary>
        private void InitializeFormContent()
        {
            #region Begin Load

            // block events
            Cursor.Current = Cursors.AppStarting;
            // The flag stays set until the end of this method, so the grid and lock handlers
            // ignore any events raised while the lists and grids are set up. The wait cursor set
            // just above is restored in OnShown.
            m_nDoBlockEvents = true;

            #endregion Begin Load

            #region Initialize Form Defaults

            // set form defaults
            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
            simpleButtonOK.DialogResult(simpleButtonCancel);
            simpleButtonClose.DialogResultCancel();

            // set default button set
            m_eDialogButtonSet = WinForms.Formx.EDialogButtonSet.OKCancel;

            #endregion Initialize Form Defaults

            #region Initialize Controls

            // grids
            gridViewWidth.SetGridViewDefaultProperties();
            gridViewLength.SetGridViewDefaultProperties();

            // search
            searchControlWidth.Client(gridControlWidth);

            #endregion Initialize Controls

            #region Initialize Grid Values

            // initialize lists
            m_listAllSizesWidth = new List<LandscapeSizeItem>();
            // All eight lists must exist before the CreateListUESizes methods below run, since
            // those methods only append to them.
            m_listAllSizesLength = new List<LandscapeSizeItem>();
            m_listRecommendedSizesWidth = new List<LandscapeSizeItem>();
            m_listRecommendedSizesLength = new List<LandscapeSizeItem>();
            m_listWorldCompositionSizesWidth = new List<WorldCompositionSizeItem>();
            m_listWorldCompositionSizesLength = new List<WorldCompositionSizeItem>();
            m_listWorldPartitionSizesWidth = new List<WorldPartitionSizeItem>();
            m_listWorldPartitionSizesLength = new List<WorldPartitionSizeItem>();

            // populate lists
            CreateListUESizesAll();
            // The four catalogues are independent of each other, but all of them must be filled
            // before SetGridDataSourceForResolutionMode binds one pair to the grids.
            CreateListUESizesRecommended();
            CreateListUESizesWorldComposition();
            CreateListUESizesWorldPartition();

            #endregion Initialize Grid Values

            #region Initialize Grid Defaults

            // default to the recommended sizes
            m_eResolutionMode = EResolutionMode.Recommended;
            // The mode is set before SetInterfaceForMode and SetGridDataSourceForResolutionMode
            // are called, because both of them switch on it.
            checkEditSizesRecommended.Checked = true;
            SetInterfaceForMode();
            SetGridDataSourceForResolutionMode();

            #endregion Initialize Grid Defaults

            #region End Load

            // unblock events
            m_nDoBlockEvents = false;

            #endregion End Load
        }

        #endregion Construction

        #region Public Properties

        /// <summary>
        /// Set the desired dialog button configuration
        /// </summary>
        public WinForms.Formx.EDialogButtonSet dlgDialogButtonSet
        {
            // OnLoad reads this to choose between the OK/Cancel pair and a single Close button, so
            // it takes effect only if it is set before the form loads. The constructor sets it to
            // OKCancel.
            set
            {
                m_eDialogButtonSet = value;
            }
            get
            {
                return m_eDialogButtonSet;
            }
        }

        /// <summary>
        /// Returns the selected heightmap width
        /// </summary>
        public int dlgSelectedWidth
        {
            // Holds the chosen width resolution once UpdateSizeAndInfo has run for a complete
            // width and length pair. It is 0 whenever nothing is selected, because
            // SetInterfaceToNoSizeSelection resets it on load, on reset, on every mode change and
            // on each width click.
            get
            {
                return m_iSelectedWidth;
            }
        }

        /// <summary>
        /// Returns the selected heightmap length
        /// </summary>
        public int dlgSelectedLength
        {
            // Chosen length resolution, kept under the same rules as dlgSelectedWidth and also 0
            // without a complete selection.
            get
            {
                return m_iSelectedLength;
            }
        }

        #endregion Public Properties

        #region Private Data Members
        /// <summary>
        /// Current catalogue. The constructor sets it, and the radio handlers change it.
        /// </summary>
        private EResolutionMode m_eResolutionMode;
        /// <summary>
        /// Resolutions of the current width and length choice. A value of 0 means the pair is not
        /// complete.
        /// </summary>
        private int m_iSelectedWidth;
        private int m_iSelectedLength;

        private WinForms.Formx.EDialogButtonSet m_eDialogButtonSet;
        /// <summary>
        /// Re-entrancy guard. It is set while a handler empties and rebinds the length grid, so the
        /// row-click and lock handlers return at once instead of acting on a half-updated grid.
        /// </summary>
        private bool m_nDoBlockEvents;

        #endregion Private Data Members

        #region Private Event Handlers

        #region Form Events

        /// <summary>
        /// Perform additional form load tasks
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // block events
            m_nDoBlockEvents = true;

            // remove close button if dialog is Cancel/OK
            if (m_eDialogButtonSet == WinForms.Formx.EDialogButtonSet.OKCancel)
            {
                // With OK/Cancel, the Close button is hidden and Reset moves 6 pixels below
                // Close's place. From the designer position of 76 for Close, Reset ends up at 82.
                simpleButtonClose.Visible = false;
                simpleButtonReset.Top = simpleButtonClose.Top + 6;
            }
            else
            {
                // Otherwise only Close remains. It takes OK's position at 18, and Reset sits at
                // Cancel's 47 + 6 = 53. Close becomes both the accept and the cancel button, so
                // Enter and Escape both close the form.
                simpleButtonOK.Visible = false;
                simpleButtonCancel.Visible = false;
                simpleButtonReset.Top = simpleButtonCancel.Top + 6;
                simpleButtonClose.Top = simpleButtonOK.Top;
                this.AcceptButton = simpleButtonClose;
                this.CancelButton = simpleButtonClose;
            }

            // initialize interface to no selection
            SetInterfaceToNoSizeSelection();

            // unblock events
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Perform loading tasks once form is shown for better visual
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            // Restores the cursor that InitializeFormContent set to AppStarting, once the form is
            // visible.
            Cursor.Current = Cursors.Default;
        }

        #endregion Form Events

        #region Button Events

        /// <summary>
        /// Clears the width search filter and both grid views, then drops the selection. The
        /// catalogue and the lock state are left unchanged.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            searchControlWidth.ClearFilter();
            this.gridViewWidth.ResetGridView();
            this.gridViewLength.ResetGridView();
            SetInterfaceToNoSizeSelection();
        }

        /// <summary>
        /// Copies the current width and length as one string built by Stringx.JoinWithMultiply.
        /// With no complete selection both values are 0.
        /// </summary>
        private void OnCopyClick(object sender, EventArgs e)
        {
            string zValues = Stringx.JoinWithMultiply(this.m_iSelectedWidth, this.m_iSelectedLength);

            Clipboard.SetText(zValues);
        }

        #endregion Button Events

        #region Radio Button Events

        /// <summary>
        /// Each radio handler switches the catalogue in three steps: it updates the captions for
        /// the mode, clears the selection, then rebinds both grids. Unlike the grid and lock
        /// handlers, these handlers do not consult m_nDoBlockEvents.
        /// </summary>
        private void OnSizesAllCheckedChanged(object sender, EventArgs e)
        {
            m_eResolutionMode = EResolutionMode.All;
            SetInterfaceForMode();
            SetInterfaceToNoSizeSelection();
            SetGridDataSourceForResolutionMode();
        }

        private void OnSizesRecommendedCheckedChanged(object sender, EventArgs e)
        {
            m_eResolutionMode = EResolutionMode.Recommended;
            SetInterfaceForMode();
            SetInterfaceToNoSizeSelection();
            SetGridDataSourceForResolutionMode();
        }

        private void OnSizesWorldCompositionCheckedChanged(object sender, EventArgs e)
        {
            m_eResolutionMode = EResolutionMode.WorldComposition;
            SetInterfaceForMode();
            SetInterfaceToNoSizeSelection();
            SetGridDataSourceForResolutionMode();
        }

        /// <summary>
        /// World partition follows the same steps. When the lock is off, its length grid is left
        /// unfiltered; see ShowCompatibleLengthSizes.
        /// </summary>
        private void OnSizesWorldPartitionCheckedChanged(object sender, EventArgs e)
        {
            m_eResolutionMode = EResolutionMode.WorldPartition;
            SetInterfaceForMode();
            SetInterfaceToNoSizeSelection();
            SetGridDataSourceForResolutionMode();
        }

        #endregion Radio Button Events

        #region Grid Events

        /// <summary>
        /// A width click invalidates any earlier length choice. So the length grid is emptied and
        /// the selection cleared before SyncWidthLengthContent rebinds and filters it. The flag is
        /// held across these steps, so a length click raised in the meantime is ignored.
        /// </summary>
        private void OnGridViewWidthRowClick(object sender, RowClickEventArgs e)
        {
            // check if event blocked
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // block events
            m_nDoBlockEvents = true;

            // clear length grid
            gridControlLength.ClearDataSource(gridViewLength);

            // update user guidance
            SetInterfaceToNoSizeSelection();

            // sync up length grid content to the width grid selection
            SyncWidthLengthContent();

            // unblock events
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A length click completes the pair. UpdateSizeAndInfo reads the focused rows of both
        /// grids, and OK becomes usable. The click is ignored while another handler is rebuilding
        /// the grids.
        /// </summary>
        private void OnGridViewLengthRowClick(object sender, RowClickEventArgs e)
        {
            // check if event blocked
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // update display size and enable proceed button
            UpdateSizeAndInfo();
            simpleButtonOK.Enabled = true;
        }

        #endregion Grid Events

        #region Check Box Events

        /// <summary>
        /// Toggling the lock reapplies the current width row the same way a width click does. The
        /// length grid then switches between the compatible set and the single matching row, and
        /// any earlier selection is cleared.
        /// </summary>
        private void OnLockedCheckedChanged(object sender, EventArgs e)
        {
            // check if event blocked
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // block events
            m_nDoBlockEvents = true;

            // clear length grid
            gridControlLength.ClearDataSource(gridViewLength);

            // update user guidance
            SetInterfaceToNoSizeSelection();

            // sync up length grid content to the width grid selection
            SyncWidthLengthContent();

            // unblock events
            m_nDoBlockEvents = false;
        }

        #endregion Check Box Events

        #region Help Tooltips

        /// <summary>
        /// Each help handler shows a popup at the mouse position, next to the control whose help
        /// was requested, holding that control's resource text.
        /// </summary>
        private void OnHelpRequestedOK(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void OnHelpRequestedCancel(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void OnHelpRequestedClose(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }

        private void OnHelpRequestedReset(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void OnHelpRequestedSearch(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(searchControlWidth, Resources.zFormUnrealLandscapeSizes_ContextHelp_Search, Cursor.Position);
        }

        private void OnHelpRequestedSizesAll(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSizesAll, Resources.zFormUnrealLandscapeSizes_ContextHelp_SizesAll, Cursor.Position);
        }

        private void OnHelpRequestedSizesRecommended(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSizesRecommended, Resources.zFormUnrealLandscapeSizes_ContextHelp_SizesRecommended, Cursor.Position);
        }

        private void OnHelpRequestedSizesWorldComposition(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSizesWorldComposition, Resources.zFormUnrealLandscapeSizes_ContextHelp_SizesWorldComposition, Cursor.Position);
        }

        private void OnHelpRequestedSizesWorldPartition(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSizesWorldPartition, Resources.zFormUnrealLandscapeSizes_ContextHelp_SizesWorldPartition, Cursor.Position);
        }

        private void OnHelpRequestedWidth(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(gridControlWidth, Resources.zFormUnrealLandscapeSizes_ContextHelp_Width, Cursor.Position);
        }

        private void OnHelpRequestedLength(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(gridControlLength, Resources.zFormUnrealLandscapeSizes_ContextHelp_Length, Cursor.Position);
        }

        private void OnHelpRequestedLocked(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditLocked, Resources.zFormUnrealLandscapeSizes_ContextHelp_Locked, Cursor.Position);
        }

        private void OnHelpRequestedResolution(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(labelControlInfoResolutionValue, Resources.zFormUnrealLandscapeSizes_ContextHelp_Resolution, Cursor.Position);
        }

        private void OnHelpRequestedComponentSize(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(labelControlInfoComponentSizeValue, Resources.zFormUnrealLandscapeSizes_ContextHelp_ComponentSize, Cursor.Position);
        }

        private void OnHelpRequestedTotalComponents(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(labelControlInfoTotalComponentsValue, Resources.zFormUnrealLandscapeSizes_ContextHelp_TotalComponents, Cursor.Position);
        }
        #endregion Help Tooltips

        #endregion Private Event Handlers

        #region Private Procedures

        /// <summary>
        /// Create the all resolution sizes list
        /// </summary>
        private void CreateListUESizesAll()
        {
            // Builds every width from 2 to 8161 that splits into whole components. There are
            // twelve component layouts: 7, 15, 31, 63, 127 or 255 quads per section, with 1 or 2
            // sections each. For each layout it tests whether resolution - 1 is a multiple of
            // quads × sections, and records one row for each match. A single resolution can
            // therefore appear several times, each time with a different layout.
            int i, iValue, iComponents;
            int iCount = 0;
            int iStart = 2;
            // iEndOriginal is larger than 8161, so the clamp below always applies and the loop
            // stops at 8161.
            int iEndOriginal = 1000000;
            int iEndActual = iEndOriginal;

            // get all valid values
            if (iEndActual > 8161)
            {
                iEndActual = 8161; // largest value on separate calc (at iEnd = 1000000) - avoids recalc for verification
            }

            // estimate for maximum possible values in arrays
            int[] iaResolution = new int[iEndActual];
            // The arrays have 8161 slots. The loop records 3294 rows in all, from 8160 / 7 = 1165
            // rows for the first test down to 8160 / 510 = 16 for the last, so iCount stays in
            // bounds.
            int[] iaQuads = new int[iEndActual];
            int[] iaSections = new int[iEndActual];
            int[] iaComponents = new int[iEndActual];

            for (i = iStart; i <= iEndActual; i++)
            {
                // The tests divide resolution - 1, so every recorded row satisfies resolution =
                // quads × sections × components + 1.
                iValue = i - 1;

                // Example for i = 127: iValue 126 is a multiple of 7, 14, 63 and 126, so four rows
                // are added, (7,1,18), (7,2,9), (63,1,2) and (63,2,1). On these whole numbers,
                // IEEERemainder is exactly 0 only for multiples.
                if (Math.IEEERemainder(iValue, 7) == 0)
                {
                    iComponents = iValue / 7;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 7;
                    iaSections[iCount] = 1;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                // The second test of each pair uses twice the quad count. It records 2 sections
                // per component and half as many components as the one-section row.
                if (Math.IEEERemainder(iValue, 14) == 0)
                {
                    iComponents = iValue / 14;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 7;
                    iaSections[iCount] = 2;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 15) == 0)
                {
                    iComponents = iValue / 15;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 15;
                    iaSections[iCount] = 1;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 30) == 0)
                {
                    iComponents = iValue / 30;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 15;
                    iaSections[iCount] = 2;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 31) == 0)
                {
                    iComponents = iValue / 31;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 31;
                    iaSections[iCount] = 1;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 62) == 0)
                {
                    iComponents = iValue / 62;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 31;
                    iaSections[iCount] = 2;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 63) == 0)
                {
                    iComponents = iValue / 63;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 63;
                    iaSections[iCount] = 1;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 126) == 0)
                {
                    iComponents = iValue / 126;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 63;
                    iaSections[iCount] = 2;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 127) == 0)
                {
                    iComponents = iValue / 127;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 127;
                    iaSections[iCount] = 1;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 254) == 0)
                {
                    iComponents = iValue / 254;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 127;
                    iaSections[iCount] = 2;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 255) == 0)
                {
                    iComponents = iValue / 255;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 255;
                    iaSections[iCount] = 1;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
                if (Math.IEEERemainder(iValue, 510) == 0)
                {
                    iComponents = iValue / 510;
                    iaResolution[iCount] = i;
                    iaQuads[iCount] = 255;
                    iaSections[iCount] = 2;
                    iaComponents[iCount] = iComponents;
                    iCount++;
                }
            }

            // copy to compact array
            for (iValue = 0; iValue < iCount; iValue++)
            {
                // Width and length each get their own item objects built from the same four
                // values, which keeps both lists identical in content and order. Rows are ordered
                // by resolution, and within one resolution by the order of the tests above.
                m_listAllSizesWidth.Add(new LandscapeSizeItem(iaResolution[iValue], iaQuads[iValue], iaSections[iValue], iaComponents[iValue]));
                m_listAllSizesLength.Add(new LandscapeSizeItem(iaResolution[iValue], iaQuads[iValue], iaSections[iValue], iaComponents[iValue]));
            }

            iaResolution = null;
            iaQuads = null;
            iaSections = null;
            iaComponents = null;
            return;
        }

        /// <summary>
        /// Create the recommended resolution sizes list
        /// </summary>
        private void CreateListUESizesRecommended()
        {
            // Fixed list of 14 rows in ascending resolution. The values are written out here
            // rather than computed. For example, 253 with 63 quads, 2 sections and 2 components
            // satisfies 63 × 2 × 2 + 1 = 253.
            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(127, 63, 1, 2));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(127, 63, 1, 2));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(127, 63, 4, 1));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(127, 63, 4, 1));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(253, 63, 1, 4));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(253, 63, 1, 4));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(253, 63, 2, 2));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(253, 63, 2, 2));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(505, 63, 1, 8));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(505, 63, 1, 8));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(505, 63, 2, 4));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(505, 63, 2, 4));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(1009, 63, 1, 16));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(1009, 63, 1, 16));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(1009, 63, 2, 8));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(1009, 63, 2, 8));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(1513, 63, 2, 12));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(1513, 63, 2, 12));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(2017, 63, 2, 16));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(2017, 63, 2, 16));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(3025, 63, 2, 24));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(3025, 63, 2, 24));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(4033, 63, 2, 32));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(4033, 63, 2, 32));

            // The last two rows use 127 quads: 127 × 2 × 24 + 1 = 6097 and 127 × 2 × 32 + 1 =
            // 8129.
            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(6097, 127, 2, 24));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(6097, 127, 2, 24));

            m_listRecommendedSizesWidth.Add(new LandscapeSizeItem(8129, 127, 2, 32));
            m_listRecommendedSizesLength.Add(new LandscapeSizeItem(8129, 127, 2, 32));

            return;
        }

        /// <summary>
        /// Create the world composite resolution sizes list
        /// </summary>
        private void CreateListUESizesWorldComposition()
        {
            // Ten tile sizes, each expanded into MAX_WORLDCOMPOSITION_TILES rows. That gives 520
            // rows per list, grouped by tile size in the order of these calls.
            CalculateWorldCompositionResolutionSet(127);
            CalculateWorldCompositionResolutionSet(253);
            CalculateWorldCompositionResolutionSet(505);
            CalculateWorldCompositionResolutionSet(1009);
            CalculateWorldCompositionResolutionSet(1513);
            CalculateWorldCompositionResolutionSet(2017);
            CalculateWorldCompositionResolutionSet(3025);
            CalculateWorldCompositionResolutionSet(4033);
            CalculateWorldCompositionResolutionSet(6097);
            CalculateWorldCompositionResolutionSet(8129);
        }

        /// <summary>
        /// Loop to create individual sizes for each Tilesize
        /// </summary>
        /// <param name="iTileSize"></param>
        private void CalculateWorldCompositionResolutionSet(int iTileSize)
        {
            // Row i stands for i + 1 tiles in a line with i shared edges, and one is subtracted
            // per shared edge. So resolution = tile size × count - i. Example: tile size 127 with
            // i = 2 gives 3 tiles and 381 - 2 = 379.
            for (int i = 0; i < MAX_WORLDCOMPOSITION_TILES; i++)
            {
                m_listWorldCompositionSizesWidth.Add(new WorldCompositionSizeItem(iTileSize, (i + 1), i, ((iTileSize * (i + 1)) - i)));
                m_listWorldCompositionSizesLength.Add(new WorldCompositionSizeItem(iTileSize, (i + 1), i, ((iTileSize * (i + 1)) - i)));
            }
        }

        /// <summary>
        /// Create the world partition resolution sizes list
        /// </summary>
        private void CreateListUESizesWorldPartition()
        {
            // N runs from 1 to 128, and the resolution 511 × N - (N - 1) equals 510 × N + 1. For
            // example, N = 1 gives 511, N = 2 gives 1021 and N = 128 gives 65281. The tile text
            // for each N comes from m_zaWorldPartitionTileList at index N - 1.
            for (int i = 0; i < MAX_WORLDPARTITION_SIZES; i++)
            {
                int iValue = i +1;
                int iResolution = (511 * iValue) - (iValue - 1);
                m_listWorldPartitionSizesWidth.Add(new WorldPartitionSizeItem(iResolution, iValue, m_zaWorldPartitionTileList[i]));
                m_listWorldPartitionSizesLength.Add(new WorldPartitionSizeItem(iResolution, iValue, m_zaWorldPartitionTileList[i]));
            }
        }
        /// <summary>
        /// Set resolution grid data source based on the selected resolution mode
        /// </summary>
        private void SetGridDataSourceForResolutionMode()
        {
            // clear existing grids
            gridControlWidth.ClearDataSource(gridViewWidth);
            // Both grids are emptied before the new pair is bound. The column defaults and the
            // read-only setting below are reapplied after every bind.
            gridControlLength.ClearDataSource(gridViewLength);

            // assign new data sources
            switch (m_eResolutionMode)
            {
                case EResolutionMode.All:
                    {
                        gridControlWidth.DataSource = m_listAllSizesWidth;
                        gridControlLength.DataSource = m_listAllSizesLength;
                        break;
                    }
                case EResolutionMode.Recommended:
                    {
                        gridControlWidth.DataSource = m_listRecommendedSizesWidth;
                        gridControlLength.DataSource = m_listRecommendedSizesLength;
                        break;
                    }
                case EResolutionMode.WorldComposition:
                    {
                        gridControlWidth.DataSource = m_listWorldCompositionSizesWidth;
                        gridControlLength.DataSource = m_listWorldCompositionSizesLength;
                        break;
                    }
                case EResolutionMode.WorldPartition:
                    {
                        gridControlWidth.DataSource = m_listWorldPartitionSizesWidth;
                        gridControlLength.DataSource = m_listWorldPartitionSizesLength;
                        break;
                    }
            }

            // set column defaults
            gridViewWidth.SetColumnDefaultProperties();
            gridViewWidth.SetGridViewReadOnlyNoCellFocus();
            gridViewLength.SetColumnDefaultProperties();
            gridViewLength.SetGridViewReadOnlyNoCellFocus();
        }

        /// <summary>
        /// Set interface based on the selected resolution mode
        /// </summary>
        private void SetInterfaceForMode()
        {
            // Only world composition hides the lock box and renames both info captions, because
            // UpdateSizeAndInfo fills those labels with tile counts and the world resolution in
            // that mode. World partition renames only the second caption, which then shows the
            // tile text. The formula label states how resolution is derived in each catalogue.
            switch (m_eResolutionMode)
            {
                case EResolutionMode.All:
                    {
                        checkEditLocked.Visible = true;
                        labelControlInfoComponentSize.Text = "Component size:";
                        labelControlInfoTotalComponents.Text = "Total components:";
                        labelControlFormulaText.Text = "Quads per Section, Sections per Component";
                        break;
                    }
                case EResolutionMode.Recommended:
                    {
                        checkEditLocked.Visible = true;
                        labelControlInfoComponentSize.Text = "Component size:";
                        labelControlInfoTotalComponents.Text = "Total components:";
                        labelControlFormulaText.Text = "Quads per Section, Sections per Component";
                        break;
                    }
                case EResolutionMode.WorldComposition:
                    {
                        checkEditLocked.Visible = false;
                        labelControlInfoComponentSize.Text = "Total tiles:";
                        labelControlInfoTotalComponents.Text = "World resolution:";
                        labelControlFormulaText.Text = "(TileSize x TileCount) - (TileCount - 1)";
                        break;
                    }
                case EResolutionMode.WorldPartition:
                    {
                        checkEditLocked.Visible = true;
                        labelControlInfoComponentSize.Text = "Component size:";
                        labelControlInfoTotalComponents.Text = "Real world km:";
                        labelControlFormulaText.Text = "(511 x N) - (N - 1)";
                        break;
                    }
            }

        }
        /// <summary>
        /// Set interface for no resolution size selection
        /// </summary>
        private void SetInterfaceToNoSizeSelection()
        {
            // Returns the form to the no-selection state: OK disabled, the prompt shown, the info
            // values cleared and both selected sizes set to 0.
            simpleButtonOK.Enabled = false;
            labelControlInfoResolutionValue.Text = Resources.zFormUnrealLandscapeSizes_PleaseChoose;
            labelControlInfoComponentSizeValue.Text = string.Empty;
            labelControlInfoTotalComponentsValue.Text = string.Empty;
            m_iSelectedWidth = 0;
            m_iSelectedLength = 0;
        }

        /// <summary>
        /// Sync length grid content to current input width grid selection
        /// </summary>
        private void SyncWidthLengthContent()
        {
            // The focused row handle is a position in the view, and it shifts with sorting and
            // with the search filter. It is converted to an index in the bound list before that
            // list is indexed.
            int iRowHandle = gridViewWidth.FocusedRowHandle;
            int iRow = gridViewWidth.GetDataSourceRowIndex(iRowHandle);

            // check if editing as free form or locked
            if (checkEditLocked.Checked == false)
            {
                // apply compatible rows to length grid
                ShowCompatibleLengthSizes(iRow);
            }
            else
            {
                // apply one tile size to length grid
                ShowLockedLengthSize(iRow);

                // update size and info, allow processing
                UpdateSizeAndInfo();
                // In locked mode the length grid is filtered down to one row. The pair is
                // therefore complete at once, and OK is enabled without a length click.
                simpleButtonOK.Enabled = true;
            }
        }

        /// <summary>
        /// Show compatible length sizes based on input width size index
        /// </summary>
        /// <param name="iIndex"></param>
        private void ShowCompatibleLengthSizes(int iIndex)
        {
            // Rebinds the full length list of the current mode and filters it to rows that share
            // the width row's layout. All and recommended sizes match on quads and sections, world
            // composition matches on tile size, and world partition is not filtered, so any length
            // N may pair with any width. Example: a recommended width of 253 (63 quads, 2
            // sections) leaves the seven 63-quad, 2-section lengths from 253 to 4033.
            string zQuads;
            string zSections;
            string zTileSize;

            switch (m_eResolutionMode)
            {
                case EResolutionMode.All:
                    {
                        // initialize to all length values
                        gridControlLength.DataSource = m_listAllSizesLength;

                        zQuads = Convert.ToString(m_listAllSizesWidth[iIndex].Quads);
                        zSections = Convert.ToString(m_listAllSizesWidth[iIndex].Sections);
                        // Filter strings name item properties such as [Quads], [Sections],
                        // [TileSize] and [Resolution]. Renaming a property of the item classes
                        // would break these filters without a compile error.
                        gridViewLength.ActiveFilterString = "[Quads] = " + zQuads + " AND [Sections] = " + zSections;
                        break;
                    }
                case EResolutionMode.Recommended:
                    {
                        // initialize to all recommended length values
                        gridControlLength.DataSource = m_listRecommendedSizesLength;

                        zQuads = Convert.ToString(m_listRecommendedSizesWidth[iIndex].Quads);
                        zSections = Convert.ToString(m_listRecommendedSizesWidth[iIndex].Sections);
                        gridViewLength.ActiveFilterString = "[Quads] = " + zQuads + " AND [Sections] = " + zSections;
                        break;
                    }
                case EResolutionMode.WorldComposition:
                    {

                        // initialize to all world composition length values
                        gridControlLength.DataSource = m_listWorldCompositionSizesLength;

                        // set length to match
                        zTileSize = Convert.ToString(m_listWorldCompositionSizesWidth[iIndex].TileSize);
                        gridViewLength.ActiveFilterString = "[TileSize] = " + zTileSize;
                        break;
                    }
                case EResolutionMode.WorldPartition:
                    {
                        // initialize to all world partition length values
                        gridControlLength.DataSource = m_listWorldPartitionSizesLength;
                        break;
                    }
            }

            // set column defaults
            gridViewLength.SetColumnDefaultProperties();
            gridViewLength.SetGridViewReadOnlyNoCellFocus();
        }

        /// <summary>
        /// Show length size based on locked input width size index
        /// </summary>
        /// <param name="iIndex"></param>
        private void ShowLockedLengthSize(int iIndex)
        {
            // Filters the length list to the single row whose values all equal the width row's
            // values, which makes length equal to width. Each filter names enough fields to leave
            // exactly one row.
            string zResolution;
            string zQuads;
            string zSections;
            string zComponents;

            switch (m_eResolutionMode)
            {
                case EResolutionMode.All:
                    {
                        // initialize to all length values
                        gridControlLength.DataSource = m_listAllSizesLength;

                        // set length to match
                        zResolution = Convert.ToString(m_listAllSizesWidth[iIndex].Resolution);
                        zQuads = Convert.ToString(m_listAllSizesWidth[iIndex].Quads);
                        zSections = Convert.ToString(m_listAllSizesWidth[iIndex].Sections);
                        zComponents = Convert.ToString(m_listAllSizesWidth[iIndex].Components);
                        // Resolution alone would match several rows in this list; for example, 127
                        // appears four times. Matching all four fields singles out one.
                        gridViewLength.ActiveFilterString = "[Resolution] = " + zResolution + " AND [Quads] = " + zQuads + " AND [Sections] = " + zSections + " AND [Components] = " + zComponents;
                        break;
                    }
                case EResolutionMode.Recommended:
                    {
                        // initialize to all recommended length values
                        gridControlLength.DataSource = m_listRecommendedSizesLength;

                        // set length to match
                        zResolution = Convert.ToString(m_listRecommendedSizesWidth[iIndex].Resolution);
                        zQuads = Convert.ToString(m_listRecommendedSizesWidth[iIndex].Quads);
                        zSections = Convert.ToString(m_listRecommendedSizesWidth[iIndex].Sections);
                        zComponents = Convert.ToString(m_listRecommendedSizesWidth[iIndex].Components);
                        gridViewLength.ActiveFilterString = "[Resolution] = " + zResolution + " AND [Quads] = " + zQuads + " AND [Sections] = " + zSections + " AND [Components] = " + zComponents;
                        break;
                    }
                case EResolutionMode.WorldComposition:
                    {
                        // initialize to all world composition length values
                        gridControlLength.DataSource = m_listWorldCompositionSizesLength;

                        // set length to match
                        string zTileSize = Convert.ToString(m_listWorldCompositionSizesWidth[iIndex].TileSize);
                        string zTileCount = Convert.ToString(m_listWorldCompositionSizesWidth[iIndex].TileCount);
                        string zSharedEdges = Convert.ToString(m_listWorldCompositionSizesWidth[iIndex].SharedEdges);
                        zResolution = Convert.ToString(m_listWorldCompositionSizesWidth[iIndex].Resolution);
                        // Tile size and count already pick out a single row, and shared edges and
                        // resolution follow from those two.
                        gridViewLength.ActiveFilterString = "[TileSize] = " + zTileSize +
                                                            " AND [TileCount] = " + zTileCount +
                                                            " AND [SharedEdges] = " + zSharedEdges +
                                                            " AND [Resolution] = " + zResolution;
                        break;
                    }
                case EResolutionMode.WorldPartition:
                    {
                        // initialize to all world partition length values
                        gridControlLength.DataSource = m_listWorldPartitionSizesLength;

                        // set length to match
                        zResolution = Convert.ToString(m_listWorldPartitionSizesWidth[iIndex].Resolution);
                        // World partition resolutions differ for every N, so matching on
                        // resolution alone leaves one row.
                        gridViewLength.ActiveFilterString = "[Resolution] = " + zResolution;
                        break;
                    }
            }

            // set column defaults
            gridViewLength.SetColumnDefaultProperties();
            gridViewLength.SetGridViewReadOnlyNoCellFocus();
        }
        /// <summary>
        /// Perform final validation of data and set final size and info values
        /// </summary>
        private void UpdateSizeAndInfo()
        {
            // Reads the focused row of both grids and fills in the selected sizes and the three
            // info labels. Both rows are looked up in the width list of the current mode. This
            // works because each length list matches its width list row for row.
            int RowHandleWidth;
            int RowWidth;
            int RowHandleLength;
            int RowLength;
            int iDimension1W;
            int iDimension1L;
            int iQuads;
            int iSections;
            int iSectionsL;
            int iComponentsQuads;
            int iComponentsSections;
            int iComponentsQuadsTotal;
            int iComponentsSectionsTotal;
            int iTileCountsW;
            int iTileCountsL;
            int iResolutionW;
            int iResolutionL;
            string zTiles;
            string zInfoTotalComponents;
            zInfoTotalComponents = "";

            // Row handles are converted to data source indexes because both grids may be filtered.
            // A length grid filtered to one row still reports that row's index in the full list.
            RowHandleWidth = gridViewWidth.FocusedRowHandle;
            RowWidth = gridViewWidth.GetDataSourceRowIndex(RowHandleWidth);

            RowHandleLength = gridViewLength.FocusedRowHandle;
            RowLength = gridViewLength.GetDataSourceRowIndex(RowHandleLength);


            switch (m_eResolutionMode)
            {
                case EResolutionMode.All:
                // Any mode other than the three below falls back to the all-sizes list.
                default:
                    {
                        m_iSelectedWidth = m_listAllSizesWidth[RowWidth].Resolution;
                        m_iSelectedLength = m_listAllSizesWidth[RowLength].Resolution;

                        iDimension1W = m_listAllSizesWidth[RowWidth].Resolution;
                        iDimension1L = m_listAllSizesWidth[RowLength].Resolution;
                        iQuads = m_listAllSizesWidth[RowWidth].Quads;
                        iSections = m_listAllSizesWidth[RowWidth].Sections;
                        iSectionsL = m_listAllSizesWidth[RowLength].Sections;
                        iComponentsQuads = m_listAllSizesWidth[RowWidth].Components;
                        iComponentsSections = m_listAllSizesWidth[RowLength].Components;
                        // Fields that a mode does not use are set to 0 or to an empty string, so
                        // every local is assigned before the second switch reads it.
                        iTileCountsW = 0;
                        iTileCountsL = 0;
                        iResolutionW = 0;
                        iResolutionL = 0;
                        zTiles = "";
                        break;
                    }
                case EResolutionMode.Recommended:
                    {
                        m_iSelectedWidth = m_listRecommendedSizesWidth[RowWidth].Resolution;
                        m_iSelectedLength = m_listRecommendedSizesWidth[RowLength].Resolution;

                        iDimension1W = m_listRecommendedSizesWidth[RowWidth].Resolution;
                        iDimension1L = m_listRecommendedSizesWidth[RowLength].Resolution;
                        iQuads = m_listRecommendedSizesWidth[RowWidth].Quads;
                        iSections = m_listRecommendedSizesWidth[RowWidth].Sections;
                        iSectionsL = m_listRecommendedSizesWidth[RowLength].Sections;
                        iComponentsQuads = m_listRecommendedSizesWidth[RowWidth].Components;
                        iComponentsSections = m_listRecommendedSizesWidth[RowLength].Components;
                        iTileCountsW = 0;
                        iTileCountsL = 0;
                        iResolutionW = 0;
                        iResolutionL = 0;
                        zTiles = "";
                        break;
                    }
                case EResolutionMode.WorldComposition:
                    {

                        // In world composition the selected sizes are the full world resolutions,
                        // while iDimension1W and iDimension1L hold the per-tile size shown in the
                        // resolution label.
                        m_iSelectedWidth = m_listWorldCompositionSizesWidth[RowWidth].Resolution;
                        m_iSelectedLength = m_listWorldCompositionSizesWidth[RowLength].Resolution;

                        iDimension1W = m_listWorldCompositionSizesWidth[RowWidth].TileSize;
                        iDimension1L = m_listWorldCompositionSizesWidth[RowLength].TileSize;
                        iQuads = 0;
                        iSections = 0;
                        iSectionsL = 0;
                        iComponentsQuads = 0;
                        iComponentsSections = 0;
                        iTileCountsW = m_listWorldCompositionSizesWidth[RowWidth].TileCount;
                        iTileCountsL = m_listWorldCompositionSizesWidth[RowLength].TileCount;

                        iResolutionW = m_listWorldCompositionSizesWidth[RowWidth].Resolution;
                        iResolutionL = m_listWorldCompositionSizesWidth[RowLength].Resolution;
                        zTiles = "";
                        break;
                    }
                case EResolutionMode.WorldPartition:
                    {
                        m_iSelectedWidth = m_listWorldPartitionSizesWidth[RowWidth].Resolution;
                        m_iSelectedLength = m_listWorldPartitionSizesWidth[RowLength].Resolution;

                        iDimension1W = m_listWorldPartitionSizesWidth[RowWidth].Resolution;
                        iDimension1L = m_listWorldPartitionSizesWidth[RowLength].Resolution;
                        iQuads = 0;
                        iSections = 0;
                        iSectionsL = 0;
                        iComponentsQuads = m_listWorldPartitionSizesWidth[RowWidth].Components;
                        iComponentsSections = m_listWorldPartitionSizesWidth[RowLength].Components;
                        iTileCountsW = 0;
                        iTileCountsL = 0;
                        iResolutionW = 0;
                        iResolutionL = 0;
                        // Only the width row's tile text is shown; the length row's text is not
                        // used.
                        zTiles = m_listWorldPartitionSizesWidth[RowWidth].Tiles;
                        break;
                    }
            }

            switch (m_eResolutionMode)
            {
                case EResolutionMode.All:
                case EResolutionMode.Recommended:
                    {
                        // resolution
                        labelControlInfoResolutionValue.Text = Stringx.FormatDimensionsSpaced(iDimension1W, iDimension1L);

                        // component size
                        iComponentsQuadsTotal = iSections * iSectionsL;
                        // Sections per component are shown as the product of width sections and
                        // length sections; for example, 2 × 2 gives 4.
                        labelControlInfoComponentSizeValue.Text = Convert.ToString(iQuads) +
                                                               " " + Resources.zFormUnrealLandscapeSizes_QuadsPerSection +
                                                               ", " + Convert.ToString(iComponentsQuadsTotal) + " " +
                                                               Resources.zFormUnrealLandscapeSizes_SectionsPerComponent;

                        // total components
                        iComponentsSectionsTotal = iComponentsQuads * iComponentsSections;
                        // Total components are width components times length components. For
                        // example, 32 × 32 = 1024, the largest total that shows no warning. 48 ×
                        // 32 = 1536 shows as 1,536, with the culture's group separator, followed
                        // by the warning.
                        zInfoTotalComponents = iComponentsSectionsTotal.ToString("###,##0");
                        if (iComponentsSectionsTotal > 1024)
                        {
                            zInfoTotalComponents = zInfoTotalComponents + "  - " + Resources.zFormUnrealLandscapeSizes_WarningExceeds1024;
                        }

                        labelControlInfoTotalComponentsValue.Text = zInfoTotalComponents;
                        break;
                    }
                // In this mode the captions were renamed by SetInterfaceForMode. The second label
                // shows the tile counts and their product, and the third shows the world
                // resolution with its size at two bytes per sample. The product is computed in
                // long because it overflows int for large worlds: 52 tiles of 8129 give 422657 per
                // side, about 1.79 × 10^11 samples.
                case EResolutionMode.WorldComposition:
                    {
                        // resolution
                        labelControlInfoResolutionValue.Text = Stringx.FormatDimensionsSpaced(iDimension1W, iDimension1L) + " each tile";

                        // component size
                        labelControlInfoComponentSizeValue.Text = "(" + Stringx.FormatDimensionsSpaced(iTileCountsW, iTileCountsL) + ") = " + Convert.ToString(iTileCountsW * iTileCountsL);

                        // total components
                        labelControlInfoTotalComponentsValue.Text = Stringx.FormatDimensionsSpaced(iResolutionW, iResolutionL) + "  (" +
                                                                        Stringx.FormatMemorySize((long)iResolutionW * (long)iResolutionL * sizeof(System.UInt16), 2) + ")";
                        break;
                    }
                // The resolution label carries the memory size at two bytes per sample, computed
                // in long. For N = 128, 65281 × 65281 × 2 is about 8.5 × 10^9 bytes. The component
                // size is fixed text, and the third label shows the width row's tile text.
                case EResolutionMode.WorldPartition:
                    {
                        // resolution
                        labelControlInfoResolutionValue.Text = Stringx.FormatDimensionsSpaced(iDimension1W, iDimension1L) + "  (" +
                                                                        Stringx.FormatMemorySize((long)iDimension1W * (long)iDimension1L * sizeof(System.UInt16), 2) + ")";

                        // component size
                        labelControlInfoComponentSizeValue.Text = "511 × 511";

                        // total components
                        labelControlInfoTotalComponentsValue.Text = zTiles + " tiles";
                        break;
                    }
            }
        }
        #endregion Private Procedures

        #region Private Structs and Members

        /// <summary>
        /// Row type for the all and recommended catalogues. Its property names are the grid columns
        /// and the field names used in the filter strings. Equality and hashing use Resolution
        /// only, so two rows with the same resolution but different layouts compare equal.
        /// </summary>
        internal class LandscapeSizeItem : IEquatable<LandscapeSizeItem>
        {
            public int Resolution { get; set; }
            public int Quads { get; set; }
            public int Sections { get; set; }
            public int Components { get; set; }
            public LandscapeSizeItem(int iResolution, int iQuads, int iSections, int iComponents)
            {
                this.Resolution = iResolution;
                this.Quads = iQuads;
                this.Sections = iSections;
                this.Components = iComponents;
            }

            public override string ToString()
            {
                return "Resolution: " + this.Resolution +
                       " QuadsPerSection: " + this.Quads +
                       " Sections: " + this.Sections +
                       " Components: " + this.Components;
            }
            /// <summary>
            /// Returns false for null or for any other type, and otherwise defers to the typed
            /// Equals.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                LandscapeSizeItem landscapeSizeItemObj = obj as LandscapeSizeItem;
                if (landscapeSizeItemObj == null)
                {
                    return false;
                }
                else
                {
                    return Equals(landscapeSizeItemObj);
                }
            }
            public bool Equals(LandscapeSizeItem other)
            {
                if (other == null)
                {
                    return false;
                }
                return (this.Resolution.Equals(other.Resolution));
            }
            /// <summary>
            /// The hash code is the resolution itself, which is consistent with Equals comparing
            /// resolution alone.
            /// </summary>
            public override int GetHashCode()
            {
                return Resolution;
            }

        };

        /// <summary>
        /// Row type for world composition. As built, SharedEdges is the tile count minus one.
        /// Equality uses Resolution only, and the same resolution can arise from different tile
        /// sizes: 127 with 2 tiles and 253 with 1 tile both give 253 and compare equal.
        /// </summary>
        internal class WorldCompositionSizeItem : IEquatable<WorldCompositionSizeItem>
        {
            public int TileSize { get; set; }
            public int TileCount { get; set; }
            public int SharedEdges { get; set; }
            public int Resolution { get; set; }
            public WorldCompositionSizeItem()
            {
            }

            public WorldCompositionSizeItem(int iTileSize, int iTileCount, int iSharedEdges, int iResolution)
            {
                this.TileSize = iTileSize;
                this.TileCount = iTileCount;
                this.SharedEdges = iSharedEdges;
                this.Resolution = iResolution;
            }

            public override string ToString()
            {
                return "TileSize: " + this.TileSize +
                       " TileCount: " + this.TileCount +
                       " SharedEdges: " + this.SharedEdges +
                       " Resolution: " + this.Resolution;
            }
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                WorldCompositionSizeItem worldCompositionSizeItemObj = obj as WorldCompositionSizeItem;
                if (worldCompositionSizeItemObj == null)
                {
                    return false;
                }
                else
                {
                    return Equals(worldCompositionSizeItemObj);
                }
            }
            public bool Equals(WorldCompositionSizeItem other)
            {
                if (other == null)
                {
                    return false;
                }
                return (this.Resolution.Equals(other.Resolution));
            }
            public override int GetHashCode()
            {
                return Resolution;
            }

        };

        /// <summary>
        /// Row type for world partition. Components holds N, and Tiles holds the text from
        /// m_zaWorldPartitionTileList. Equality uses Resolution only, and in the built list that
        /// value is different for each N.
        /// </summary>
        internal class WorldPartitionSizeItem : IEquatable<WorldPartitionSizeItem>
        {
            public int Resolution { get; set; }
            public int Components { get; set; }
            public string Tiles { get; set; }
            public WorldPartitionSizeItem()
            {
            }

            public WorldPartitionSizeItem(int iResolution, int iComponents, string zTiles)
            {
                this.Resolution = iResolution;
                this.Components = iComponents;
                this.Tiles = zTiles;
            }

            public override string ToString()
            {
                return "Resolution: " + this.Resolution +
                       " Components: " + this.Components +
                       " Tiles: " + this.Tiles;
            }
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                WorldPartitionSizeItem worldPartitionSizeItemObj = obj as WorldPartitionSizeItem;
                if (worldPartitionSizeItemObj == null)
                {
                    return false;
                }
                else
                {
                    return Equals(worldPartitionSizeItemObj);
                }
            }
            public bool Equals(WorldPartitionSizeItem other)
            {
                if (other == null)
                {
                    return false;
                }
                return (this.Resolution.Equals(other.Resolution));
            }
            public override int GetHashCode()
            {
                return Resolution;
            }
        };

        #endregion Private Structs and Members
    }
}
