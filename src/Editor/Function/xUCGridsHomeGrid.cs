/*
 * Binds a settings sheet to the home grid object that SheetInitialize takes from the main form's
 * viewport control, so SheetInitialize must run before any other member touches the grid. Edits in
 * the check box and spin boxes are written into the grid, which is then rebuilt with Create and
 * announced through SheetPropertyChanged. When code rather than the user sets control values,
 * m_nDoBlockEvents is raised so the change handlers return early instead of writing back and
 * rebuilding. Toolbar buttons load, save or reset against the stored settings copy, or resize the
 * grid to fit terrain or the whole world.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Editor;

namespace QUAMERA.HMES.Editor.Function
{
    internal partial class xUCGridsHomeGrid : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until SheetInitialize runs; every handler and SheetSetGridSize dereference it.
        /// </summary>
        private QUAMERA.HMES.OpenGL.Scene.HomeGrid m_cHomeGrid;
        /// <summary>
        /// While true, the check and spin change handlers ignore value changes made by code.
        /// SetControlsToClassValues clears it at its own end, so callers that use it run their
        /// later steps with events unblocked.
        /// </summary>
        private bool m_nDoBlockEvents;
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        public delegate void SheetSizeToTerrainHandler(object sender, EventArgs e);
        public delegate void HomeGridSpacingChangedHandler(object sender, int gridspacing);


        /// <summary>
        /// Indexes into m_imageCollectionMain; they hold only because SheetInitialize adds the five
        /// images in this same order.
        /// </summary>
        const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;
        const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;
        const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;
        const int IMAGE_INDEX_TOOLBAR_SIZETOTERRAIN = 3;
        const int IMAGE_INDEX_TOOLBAR_SIZETOWORLD = 4;

        private DevExpress.Utils.ImageCollection m_imageCollectionMain = null;

        /// <summary>
        /// Item identifiers handed to AddBarButtonItem, one per toolbar button.
        /// </summary>
        const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";
        const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";
        const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";
        const string TOOLBAR_ID_SIZETOTERRAIN = "ID_ToolbarSizeToTerrain";
        const string TOOLBAR_ID_SIZETOWORLD = "ID_ToolbarSizeToWorld";

        public xUCGridsHomeGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unhooks the global look-and-feel event, whose static handler list would otherwise keep a
        /// reference to this control after disposal.
        /// </summary>
        private void DisposeCore()
        {
            if (m_imageCollectionMain != null)
            {
                m_imageCollectionMain.Dispose();
            }

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
        }

        /// <summary>
        /// Order matters here: the image collection is filled and assigned before the buttons that
        /// refer to its indexes are added, and the spin ranges are set before
        /// SetControlsToClassValues copies the grid values into them.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_nDoBlockEvents = true;
            m_cHomeGrid = formMain.dlgViewportControl.HomeGrid;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;
            CustomSkinControls();
            m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsLoad);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsSave);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgResetButton);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSizeToTerrain);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSizeToWorld);
            barManagerMain.Images = m_imageCollectionMain;
            QUAMERA.HMES.DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
            QUAMERA.HMES.DevExpressx.Toolbarx.DefaultStandaloneProperties(barToolbarMain);
            // Batches the five button additions into one toolbar update.
            barManagerMain.BeginUpdate();
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSLOAD, IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, QUAMERA.HMES.Properties.Resources.z_ToolTip_LoadOriginalSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSettingsLoad_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSSAVE, IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, QUAMERA.HMES.Properties.Resources.z_ToolTip_SaveSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSettingsSave_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSRESET, IMAGE_INDEX_TOOLBAR_SETTINGSRESET, QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSettingsReset_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SIZETOTERRAIN, IMAGE_INDEX_TOOLBAR_SIZETOTERRAIN, QUAMERA.HMES.Properties.Resources.z_ToolTip_SizeToTerrain, true, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSizeToTerrain_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SIZETOWORLD, IMAGE_INDEX_TOOLBAR_SIZETOWORLD, QUAMERA.HMES.Properties.Resources.z_ToolTip_SizeToWorld, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSizeToWorld_ItemClick));
            barManagerMain.EndUpdate();
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditMajorLines);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditMajorLines);
            // Major lines and size accept 1 to 512; spacing accepts 1 to 131072.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditMajorLines, 1, 512);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 1, 512);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditSpacing);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSpacing);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditSpacing, 1, 131072);
            SetControlsToClassValues();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Picks a spacing so that the grid's shown extent, size times two times spacing, matches
        /// the larger of the two sides. Example: width 1000, length 4000, grid size 100 gives
        /// maximum 4000 and spacing 4000 * 0.5 / 100 = 20, so the extent is 100 * 2 * 20 = 4000.
        /// </summary>
        public void SheetSetGridSize(Int32 iWidth, Int32 iLength)
        {
            m_nDoBlockEvents = true;
            Int32 iMaximum = iWidth;
            if (iLength > iWidth)
            {
                iMaximum = iLength;
            }
            // Caps the side at the same value the size-to-world button passes in.
            if (iMaximum > 10485760)
            {
                iMaximum = 10485760;
            }
            Int32 iSpacing = Numberx.ToIntRound(iMaximum * 0.5 / m_cHomeGrid.Size);
            // Keeps the result within the spacing spin box's upper bound of 131072.
            if (iSpacing > 131072)
            {
                iSpacing = 131072;
            }
            // Setting the spin box fires its change handler, which still raises
            // HomeGridSpacingChanged but then returns because events are blocked; the grid is
            // updated directly on the next line instead.
            spinEditSpacing.Value = iSpacing;
            m_cHomeGrid.Spacing = iSpacing;
            m_cHomeGrid.Create();
            ShowHomeGridDimensions();
            OnSheetPropertyChanged(new EventArgs());
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only copies grid values back into the controls; it neither rebuilds the grid nor raises
        /// an event.
        /// </summary>
        public void RefreshSheet()
        {
            SetControlsToClassValues();
        }

        public event SheetPropertyChangedHandler SheetPropertyChanged;
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (this.SheetPropertyChanged != null)
            {
                this.SheetPropertyChanged(this, e);
            }
        }

        public event SheetSizeToTerrainHandler SheetSizeToTerrain;
        protected virtual void OnSheetSizeToTerrain(EventArgs e)
        {
            if (this.SheetSizeToTerrain != null)
            {
                this.SheetSizeToTerrain(this, e);
            }
        }

        public event HomeGridSpacingChangedHandler HomeGridSpacingChanged;
        /// <summary>
        /// Raised on every spacing spin change, including those made by code while events are
        /// blocked.
        /// </summary>
        protected virtual void OnHomeGridSpacingChanged(int gridspacing)
        {
            if (this.HomeGridSpacingChanged != null)
            {
                this.HomeGridSpacingChanged(this, gridspacing);
            }
        }

        /// <summary>
        /// Copies the stored settings into the live grid, rebuilds it and refreshes the controls to
        /// match.
        /// </summary>
        private void toolbarButtonSettingsLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cHomeGrid.Copy(QUAMERA.HMES.Settings.Grids.HomeGrid);
            m_cHomeGrid.Create();
            SetControlsToClassValues();
            OnSheetPropertyChanged(new EventArgs());
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Copies the live grid into the stored settings; the grid itself and the controls are left
        /// unchanged.
        /// </summary>
        private void toolbarButtonSettingsSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QUAMERA.HMES.Settings.Grids.HomeGrid.Copy(m_cHomeGrid);
        }

        /// <summary>
        /// Restores the grid's default properties, then rebuilds and refreshes like the load
        /// button.
        /// </summary>
        private void toolbarButtonSettingsReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cHomeGrid.ResetProperties();
            m_cHomeGrid.Create();
            SetControlsToClassValues();
            OnSheetPropertyChanged(new EventArgs());
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The control does not resize anything here; it only raises SheetSizeToTerrain for a
        /// listener to act on.
        /// </summary>
        private void toolbarButtonSizeToTerrain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnSheetSizeToTerrain(new EventArgs());
        }

        /// <summary>
        /// Uses the cap for both sides. With grid size 512 the spacing is 10485760 * 0.5 / 512 =
        /// 10240; with size 1 it would be 5242880 and is clamped to 131072.
        /// </summary>
        private void toolbarButtonSizeToWorld_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SheetSetGridSize(10485760, 10485760);
        }

        private void checkEditMultiDensity_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_cHomeGrid.IsMultiDensity = checkEditMultiDensity.Checked;
            m_cHomeGrid.Create();
            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditMajorLines_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_cHomeGrid.MajorLinesInterval = (int)spinEditMajorLines.Value;
            m_cHomeGrid.Create();
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Writes all three spin values, not just size, so the grid matches every control before
        /// Create rebuilds it.
        /// </summary>
        private void spinEditSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_cHomeGrid.Size = (int)spinEditSize.Value;
            m_cHomeGrid.Spacing = (int)spinEditSpacing.Value;
            m_cHomeGrid.MajorLinesInterval = (int)spinEditMajorLines.Value;
            m_cHomeGrid.Create();
            ShowHomeGridDimensions();
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// The spacing event is raised before the block check, so listeners hear about spacing set
        /// by code too.
        /// </summary>
        private void spinEditSpacing_ValueChanged(object sender, EventArgs e)
        {
            OnHomeGridSpacingChanged((int)spinEditSpacing.Value);
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_cHomeGrid.Spacing = (int)spinEditSpacing.Value;
            m_cHomeGrid.Size = (int)spinEditSize.Value;
            m_cHomeGrid.MajorLinesInterval = (int)spinEditMajorLines.Value;
            m_cHomeGrid.Create();
            ShowHomeGridDimensions();
            OnSheetPropertyChanged(new EventArgs());
        }

        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        private void CustomSkinControls()
        {
            QUAMERA.HMES.DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        /// <summary>
        /// Blocks events while assigning, so none of these assignments writes back into the grid or
        /// triggers a rebuild.
        /// </summary>
        private void SetControlsToClassValues()
        {
            m_nDoBlockEvents = true;
            checkEditMultiDensity.Checked = m_cHomeGrid.IsMultiDensity;
            spinEditMajorLines.Value = m_cHomeGrid.MajorLinesInterval;
            spinEditSize.Value = m_cHomeGrid.Size;
            spinEditSpacing.Value = m_cHomeGrid.Spacing;
            ShowHomeGridDimensions();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Reads the spin boxes, not the grid, so callers must set the spin values first. Example:
        /// size 10 and spacing 64 show 10 * 2 * 64 = 1280; the arithmetic is decimal.
        /// </summary>
        private void ShowHomeGridDimensions()
        {
            labelControlDimensions.Text = Convert.ToString(spinEditSize.Value * 2 * spinEditSpacing.Value);
        }

        /// <summary>
        /// DisposeCore runs only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                DisposeCore();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
