/*
 * Holds three smoothing settings, a bypass flag, a kernel size and a strength, that a property
 * grid shows under a "Smooth" category. Every setter stores its value as given, and SetToDefault
 * restores fixed starting values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using static QUAMERA.HMES.Modifier.Smooth;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class PropertiesBagSmooth
    {
        private bool m_nSmoothBypass;
        private QUAMERA.HMES.Modifier.Smooth.ESmoothSize m_eSmoothSize;
        private int m_iSmoothStrength;
        #region Properties
        [Category("Smooth")]
        [DisplayName("Bypass")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("Enable or disable smoothing of the extractor mask image.")]
        public bool SmoothBypass
        {
            get { return m_nSmoothBypass; }
            set { m_nSmoothBypass = value; }
        }

        [Category("Smooth")]
        [DisplayName("Size")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("Specify the smooth kernel diameter size.")]
        public QUAMERA.HMES.Modifier.Smooth.ESmoothSize SmoothSize
        {
            get { return m_eSmoothSize; }
            set { m_eSmoothSize = value; }
        }

        [Category("Smooth")]
        [DisplayName("Strength")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("Specify the smooth strength.\r\n" +
            "Range: 0 to 100")]
        [Range(0, 100)]
        public int SmoothStrength
        {
            get { return m_iSmoothStrength; }
            set { m_iSmoothStrength = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// The bypass flag is set through its field, while size and strength go through their
        /// setters. Because those setters only assign, the result is the same either way. A
        /// strength of 0 is the lower bound of the declared range.
        /// </summary>
        public void SetToDefault()
        {
            m_nSmoothBypass = false;
            this.SmoothSize = QUAMERA.HMES.Modifier.Smooth.ESmoothSize.Size3x3;
            this.SmoothStrength = 0;

        }
        #endregion
    }
}
