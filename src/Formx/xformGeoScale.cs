/*
 * Lets the user choose how terrain spacing is rescaled, either from sizes typed in meters or from
 * GIS values read from Common. The caller sets dlgScaleHValue and may preset the three spacing
 * values, shows the dialog, and on OK reads the dlgSpacing values together with the two flags that
 * say whether XY and H should be applied. Load derives the GIS spacings and the coordinate system
 * notice. The checkbox handlers set the flags, and the spin and GIS handlers overwrite the spacing
 * fields, so the last control changed decides each value.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.GIS;

namespace QUAMERA.HMES.Formx
{
    public partial class xformGeoScale : XtraForm
    {

        #region members

        /// <summary>
        /// Divisor for every vertical spacing; set it before showing the dialog, because both Load
        /// and the elevation handler divide by it.
        /// </summary>
        int m_iScaleHValue;
        /// <summary>
        /// GIS-derived spacings, computed once in Load and copied into the value fields only when
        /// the GIS box is checked.
        /// </summary>
        float m_fSpacingXGIS;
        float m_fSpacingYGIS;
        float m_fSpacingHGIS;

        /// <summary>
        /// Result values, 100 unless the caller or a handler changes them; each handler stores its
        /// input multiplied by 100.
        /// </summary>
        float m_fSpacingXValue = 100;
        float m_fSpacingYValue = 100;
        float m_fSpacingHValue = 100;

        /// <summary>
        /// Flags the caller reads after OK to decide which spacings to apply; they stay false until
        /// a checkbox sets them.
        /// </summary>
        bool m_nDoUpdateSpacingXY;
        bool m_nDoUpdateSpacingH;

        #endregion

        #region constructor

        public xformGeoScale()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        #endregion

        #region initialize

        private void InitializeFormContent()
        {
            // The busy cursor stays until the Shown handler resets it.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            
            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            // Both spin editors get the same firing mode and numeric mask; only the bounds passed
            // differ, 1 and 1000 for size and 1 and 10000 for elevation.
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditSize, 1, 1000);

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditElevation);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditElevation);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditElevation, 1, 10000);

        }

        #endregion

        #region properties

        /// <summary>
        /// Write-only input; there is no getter.
        /// </summary>
        public int dlgScaleHValue
        {
            set
            {
                m_iScaleHValue = value;
            }
        }

        public float dlgSpacingXValue
        {
            get
            {
                return m_fSpacingXValue;
            }
            set
            {
                m_fSpacingXValue = value;
            }
        }

        public float dlgSpacingYValue
        {
            get
            {
                return m_fSpacingYValue;
            }
            set
            {
                m_fSpacingYValue = value;
            }
        }

        public float dlgSpacingHValue
        {
            get
            {
                return m_fSpacingHValue;
            }
            set
            {
                m_fSpacingHValue = value;
            }
        }

        /// <summary>
        /// Read-only; only the checkbox handlers write these flags.
        /// </summary>
        public bool dlgDoUpdateSpacingXY
        {
            get
            {
                return m_nDoUpdateSpacingXY;
            }
        }

        public bool dlgDoUpdateSpacingH
        {
            get
            {
                return m_nDoUpdateSpacingH;
            }
        }

        #endregion

        #region events

        private void xformGeoScale_Load(object sender, EventArgs e)
        {
            // A resolution of zero falls back to 100; any other value is multiplied by 100, so 0.5
            // gives 50.
            if (Common.EditorXResolution == 0)
            {
                m_fSpacingXGIS = 100;
            }
            else
            {
                m_fSpacingXGIS = (float)(Common.EditorXResolution * 100);
            }
            if (Common.EditorYResolution == 0)
            {
                m_fSpacingYGIS = 100;
            }
            else
            {
                m_fSpacingYGIS = (float)(Common.EditorYResolution * 100);
            }
            // A LowValue below -9000 falls back to 100 without using the elevation range.
            if (Common.LowValue < -9000)
            {
                m_fSpacingHGIS = 100;
            }
            else
            {
                // The elevation range is divided by the H scale and multiplied by 100: High 1200,
                // Low 200 and scale 1000 give 1000 / 1000 * 100 = 100. A result of zero or less is
                // raised to 0.1.
                double fDelta = Common.HighValue - Common.LowValue;
                m_fSpacingHGIS = (float)(fDelta / m_iScaleHValue * 100);
                if (m_fSpacingHGIS <= 0) m_fSpacingHGIS = (float)0.1;
            }
            // Degrees, Feet and Meters get a plain notice, and every other listed system gets the
            // re-projection warning; a value with no case leaves the designer's "-" in the label.
            switch (Common.CoordRefSystem)
            {
                case Common.ECoordRefSystem.None:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is None.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
                case Common.ECoordRefSystem.Unknown:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is Unknown.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
                case Common.ECoordRefSystem.DecimalDegrees:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is DD.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
                case Common.ECoordRefSystem.DecimalMinutes:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is DM.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
                case Common.ECoordRefSystem.DecimalSeconds:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is DS.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
                case Common.ECoordRefSystem.Degrees:
                    {
                        labelControlGISWarning.Text = "The GIS Coordinate Reference System is Degrees.";
                        break;
                    }
                case Common.ECoordRefSystem.DegreesMinutesSeconds:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is DMS.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
                case Common.ECoordRefSystem.Feet:
                    {
                        labelControlGISWarning.Text = "The GIS Coordinate Reference System is Feet.";
                        break;
                    }
                case Common.ECoordRefSystem.Meters:
                    {
                        labelControlGISWarning.Text = "The GIS Coordinate Reference System is Meters.";
                        break;
                    }
                case Common.ECoordRefSystem.Radians:
                    {
                        labelControlGISWarning.Text = "The GIS CRS is Radians.  The DEM file requires Re-Projection in GIS software.  The automatic Spacing may not work.";
                        break;
                    }
            }
        }

        private void xformGeoScale_Shown(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Sets the result explicitly before closing, so the caller sees OK and can read the
            // dlg properties.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void checkEditSize_CheckedChanged(object sender, EventArgs e)
        {
            // Only sets the flag; the spacing itself comes from the spin editor's handler.
            m_nDoUpdateSpacingXY = checkEditSize.Checked;
        }

        private void spinEditSize_ValueChanged(object sender, EventArgs e)
        {
            // X and Y both take the size multiplied by 100, so 25 gives 2500 for each.
            m_fSpacingXValue = (float)(Convert.ToDouble(spinEditSize.Value) * 100);
            m_fSpacingYValue = (float)(Convert.ToDouble(spinEditSize.Value) * 100);
        }

        private void checkEditElevation_CheckedChanged(object sender, EventArgs e)
        {
            m_nDoUpdateSpacingH = checkEditElevation.Checked;
        }

        private void spinEditElevation_ValueChanged(object sender, EventArgs e)
        {
            // The elevation is divided by the H scale and multiplied by 100, so 500 with a scale
            // of 1000 gives 50; a result of zero or less becomes 0.1.
            float fValue = (float)(Convert.ToDouble(spinEditElevation.Value) / m_iScaleHValue * 100);
            if (fValue <= 0) fValue = (float)0.1;
            m_fSpacingHValue = fValue;
        }

        private void checkEditGIS_CheckedChanged(object sender, EventArgs e)
        {
            // Overrides both flags, whatever the size and elevation boxes show. Checking copies
            // the GIS spacings over the value fields. Unchecking clears both flags but leaves the
            // values as they are.
            m_nDoUpdateSpacingXY = checkEditGIS.Checked;
            m_nDoUpdateSpacingH = checkEditGIS.Checked;
            if (m_nDoUpdateSpacingXY)
            {
                m_fSpacingXValue = m_fSpacingXGIS;
                m_fSpacingYValue = m_fSpacingYGIS;
            }
            if (m_nDoUpdateSpacingH)
            {
                m_fSpacingHValue = m_fSpacingHGIS;
            }
        }

        /// <summary>
        /// Each help handler shows a resource text as a popup at the mouse position for its own
        /// control.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditSize, Properties.Resources.zFormGeoScale_ContextHelp_SizeEnable, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditSize, Properties.Resources.zFormGeoScale_ContextHelp_SizeValue, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditElevation_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditElevation, Properties.Resources.zFormGeoScale_ContextHelp_ElevationEnable, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditElevation_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditElevation, Properties.Resources.zFormGeoScale_ContextHelp_ElevationValue, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditGIS_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditGIS, Properties.Resources.zFormGeoScale_ContextHelp_GIS, System.Windows.Forms.Cursor.Position);
        }
        #endregion

    }
}
