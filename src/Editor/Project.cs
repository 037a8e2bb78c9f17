namespace QUAMERA.HMES
{
    /// <summary>
    /// State of the project open in the editor: the project and terrain file names and whether a
    /// project is open and has unsaved changes. Name gives the main window title.
    /// </summary>
    internal class Project
    {
        #region Fields
        private string m_zName = string.Empty;
        private string m_zProjectFilespec = string.Empty;
        private string m_zTerrainFilespec = string.Empty;
        private bool m_nIsOpen;
        private bool m_nIsChanged;
        #endregion

        #region Constructor
        public Project()
        {
            New();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set: the application name the title starts with. Get: the window title, which adds the
        /// project file name while a project is open and a '*' while it has unsaved changes.
        /// </summary>
        public string Name
        {
            get
            {
                if (!m_nIsOpen)
                {
                    return m_zName;
                }
                string zTitle = string.IsNullOrEmpty(m_zName) ? ProjectFileName : m_zName + " - " + ProjectFileName;
                return m_nIsChanged ? zTitle + " *" : zTitle;
            }
            set { m_zName = value ?? string.Empty; }
        }

        public bool IsOpen
        {
            get { return m_nIsOpen; }
            set { m_nIsOpen = value; }
        }

        public bool IsChanged
        {
            get { return m_nIsChanged; }
            set { m_nIsChanged = value; }
        }

        public string ProjectFilespec
        {
            get { return m_zProjectFilespec; }
            set { m_zProjectFilespec = value ?? string.Empty; }
        }

        /// <summary>
        /// File name with extension of the project file.
        /// </summary>
        public string ProjectFileName
        {
            get { return string.IsNullOrEmpty(m_zProjectFilespec) ? string.Empty : System.IO.Path.GetFileName(m_zProjectFilespec); }
        }

        /// <summary>
        /// Folder of the project file; empty while the project has no file.
        /// </summary>
        public string ProjectFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(m_zProjectFilespec))
                {
                    return string.Empty;
                }
                return System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(m_zProjectFilespec)) ?? string.Empty;
            }
        }

        public string TerrainFileSpec
        {
            get { return m_zTerrainFilespec; }
            set { m_zTerrainFilespec = value ?? string.Empty; }
        }

        /// <summary>
        /// File name without folder and extension of the terrain file, the default name offered when
        /// the terrain is saved or exported; "Untitled" while there is none.
        /// </summary>
        public string TerrainFileTitle
        {
            get
            {
                string zTitle = string.IsNullOrEmpty(m_zTerrainFilespec) ? string.Empty : System.IO.Path.GetFileNameWithoutExtension(m_zTerrainFilespec);
                return string.IsNullOrEmpty(zTitle) ? Properties.Resources.z_Untitled : zTitle;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Back to the state of no project: closed, unchanged, no file names. The application name
        /// stays.
        /// </summary>
        public void New()
        {
            m_nIsOpen = false;
            m_nIsChanged = false;
            m_zProjectFilespec = string.Empty;
            m_zTerrainFilespec = string.Empty;
        }
        #endregion
    }
}
