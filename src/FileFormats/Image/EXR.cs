/*
 * Wraps the LibEXR.Image reader and writer as an image file format, and runs modal dialogs for
 * import and export. Import goes through four steps in order: a parse-progress dialog, a dimension
 * check, the import dialog, then datamap allocation and a load-progress dialog. Export shows the
 * export dialog and then a save-progress dialog. Both dialogs receive this instance. The three
 * private fields are the settings that LoadFile and SaveFile pass on to the library.
 */
using QUAMERA.HMES.FileSystem;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.FileFormats.Image
{
    class EXR : BFileFormatImage
    {
        #region Private Fields

        /// <summary>
        /// Channel index handed to LibEXR.Image.Read in LoadFile.
        /// </summary>
        private int m_iImportChannel;
        /// <summary>
        /// SaveFile turns this into a flag: zero gives false and any other value gives true.
        /// </summary>
        private int m_iExportChannel;
        /// <summary>
        /// Scalar handed unchanged to LibEXR.Image.Write in SaveFile.
        /// </summary>
        private float m_fExportScalar;

        #endregion // Private Fields

        #region Constructors

        public EXR() : base() { }

        #endregion // Constructors

        #region Properties

        public int ImportChannel
        {
            get { return m_iImportChannel; }
            set { m_iImportChannel = value; }
        }

        public int ExportChannel
        {
            get { return m_iExportChannel; }
            set { m_iExportChannel = value; }
        }

        public float ExportScalar
        {
            get { return m_fExportScalar; }
            set { m_fExportScalar = value; }
        }

        #endregion // Properties

        #region Public Methods

        #region BFileFormat

        /// <summary>
        /// An empty file fails at once, without any library call. On success the width and length
        /// come from the library's shared Image state, so they must be copied before another file
        /// is queried. A failure records an error message and returns false.
        /// </summary>
        public override bool GetProperties(string zFilespec)
        {
            if (Filex.GetFileLength(zFilespec) == 0) { return false; }

            if (LibEXR.Image.GetProperties(zFilespec))
            {
                m_iWidth = LibEXR.Image.Width;
                m_iLength = LibEXR.Image.Length;

                return true;
            }

            ErrorManager.SetError("Error reading exr file properties.");
            return false;
        }

        /// <summary>
        /// Only Cancel counts as refusal; any other dialog result returns true.
        /// </summary>
        public bool ShowImportDialog(string zFilespec)
        {
            using (xformImportEXR cform = new xformImportEXR(this, zFilespec))
            {
                if (cform.ShowDialog() == DialogResult.Cancel) { return false; }
            }

            return true;
        }

        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportEXR cform = new xformExportEXR(this, zFilespec, cDatamap))
            {
                if (cform.ShowDialog() == DialogResult.Cancel) { return false; }
            }

            return true;
        }

        /// <summary>
        /// A cancelled export dialog returns before any progress dialog is created. After that,
        /// success depends only on the progress dialog closing with OK.
        /// </summary>
        public bool Export(string zFilespec, Datamap cDatamap, Material.Colorset cColorset)
        {
            if (!ShowExportDialog(zFilespec, cDatamap)) { return false; }

            using (xformFileProgress cform = new xformFileProgress())
            {
                cform.dlgMode = xformFileProgress.EMode.SaveFile;
                cform.dlgBFileFormat = this;
                cform.dlgFilespec = zFilespec;
                cform.dlgColorset = cColorset;
                cform.dlgDatamap = cDatamap;
                cform.dlgUseMarqueeLoadSave = false;
                if (cform.ShowDialog() == DialogResult.OK) { return true; }
            }

            return false;
        }

        /// <summary>
        /// The order matters: ValidateDimensions and Allocate both use Width and Length, so the
        /// parse step runs first. The user then confirms the import settings before any memory is
        /// allocated.
        /// </summary>
        public bool Import(string zFilespec, Datamap cDatamap)
        {
            using (xformFileProgress cform = new xformFileProgress())
            {
                cform.dlgMode = xformFileProgress.EMode.ParseFile;
                cform.dlgBFileFormat = this;
                cform.dlgFilespec = zFilespec;
                // Only Abort stops the import here; OK or Cancel from the parse dialog both carry
                // on.
                if (cform.ShowDialog() == DialogResult.Abort) { return false; }
            }

            if (!Dimensions.ValidateDimensions(Width, Length)) { return false; }
            if (!ShowImportDialog(zFilespec)) { return false; }
            // If allocation fails, the user sees a message and LoadFile is never reached.
            if (!cDatamap.Allocate(Width, Length))
            {
                DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            using (xformFileProgress cform = new xformFileProgress())
            {
                cform.dlgMode = xformFileProgress.EMode.LoadFile;
                cform.dlgBFileFormat = this;
                cform.dlgFilespec = zFilespec;
                cform.dlgDatamap = cDatamap;
                cform.dlgUseMarqueeLoadSave = false;
                if (cform.ShowDialog() == DialogResult.OK) { return true; }
            }

            return false;
        }

        /// <summary>
        /// A null or empty path or datamap returns false without touching the file. Otherwise the
        /// result is whatever the library read returns.
        /// </summary>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }

            return LibEXR.Image.Read(zFilespec, cDatamap, m_iImportChannel, cBackgroundWorker); 
        }

        public override bool SaveFile(string zFilespec, Datamap cDatamap, Material.Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }

            // The backup is made before writing, and a failed backup stops the save so the
            // existing file is left alone.
            if (!Filex.CreateFileBackup(zFilespec)) { return false; }

            // For example, an ExportChannel of 2 passes true, and 0 passes false.
            return LibEXR.Image.Write(zFilespec, cDatamap, m_fExportScalar, m_iExportChannel == 0 ? false : true, cBackgroundWorker);
        }

        #endregion // BFileFormat

        #endregion // Public Methods
    }
}
