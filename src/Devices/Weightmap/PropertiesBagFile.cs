/*
 * Holds the output format and file name for a mask image as two plain settable properties, and
 * their ComponentModel attributes let a property grid show them as editable entries under a "File"
 * category. SetToDefault restores the format and clears the name; nothing here checks the name or
 * writes a file.
 */
using System.ComponentModel;
using System.IO;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class PropertiesBagFile
    {
        private FileFormats.Common.EMaskFormat m_eFileFormat;
        private string m_zFileName;
        #region Properties
        [Category("File")]
        [DisplayName("Format")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The composite extractor final mask image file format.")]
        public FileFormats.Common.EMaskFormat FileFormat
        {
            get { return m_eFileFormat; }
            set { m_eFileFormat = value; }
        }

        [Category("File")]
        [DisplayName("Name")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The composite extractor final mask image file name.\r\n" +
            "Use the Browse button to select a folder and file name.")]
        public string FileName
        {
            get { return m_zFileName; }
            set { m_zFileName = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Assigns both fields directly rather than through the setters. After it runs, FileName is
        /// null until a caller assigns one, so code that reads the name must handle null.
        /// </summary>
        public void SetToDefault()
        {
            m_eFileFormat = FileFormats.Common.EMaskFormat.TIF_G8;
            m_zFileName = null;
        }
        #endregion
    }
}
