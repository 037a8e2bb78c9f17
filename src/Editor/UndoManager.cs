using System.IO;
using System.Reflection;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES
{
    /// <summary>
    /// Undo history of the editor and the mask editor. Each entry is a datamap state saved to a file
    /// in the undo folder (Settings.Undo). PushUndo stores a state and empties the redo stack;
    /// PopUndo restores the newest state into the given datamap and keeps the state it replaced on
    /// the redo stack. Index 0 of GetUndoActionType/GetUndoActionName is the top of the stack.
    /// </summary>
    internal class UndoManager
    {
        #region Types
        public enum EUndoOwner
        {
            Editor,
            MaskEditor
        }

        /// <summary>
        /// Kind of state pushed; same values as Editor.EUndoActionType.
        /// </summary>
        public enum EUndoActionType
        {
            None = 0,
            Datamap = 1
        }

        private class UndoEntry
        {
            public Editor.EUndoActionType Type;
            public string Name;
            public string Filespec;
        }
        #endregion

        #region Fields
        private readonly System.Collections.Generic.List<UndoEntry> m_cUndoStack = new System.Collections.Generic.List<UndoEntry>();
        private readonly System.Collections.Generic.List<UndoEntry> m_cRedoStack = new System.Collections.Generic.List<UndoEntry>();
        private EUndoOwner m_eOwner = EUndoOwner.Editor;
        private bool m_nDisableUndo;
        private string m_zUndoFolder;
        private int m_iFileCounter;
        #endregion

        #region Properties
        public EUndoOwner Owner
        {
            get { return m_eOwner; }
            set { m_eOwner = value; }
        }

        public bool DisableUndo
        {
            get { return m_nDisableUndo; }
        }

        public int UndoCount
        {
            get { return m_cUndoStack.Count; }
        }

        public int RedoCount
        {
            get { return m_cRedoStack.Count; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Takes the disable flag and the folder from Settings.Undo.
        /// </summary>
        public void LoadSettings()
        {
            m_nDisableUndo = Settings.Undo.UndoDisable;
            m_zUndoFolder = Settings.Undo.UndoFolder;
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), Properties.Resources.zUndoManager_EventLog_LoadSettings);
        }

        /// <summary>
        /// Saves the state of cDatamap as the newest undo entry and empties the redo stack. Nothing is
        /// stored while undo is disabled or when the datamap is empty.
        /// </summary>
        public bool PushUndo(EUndoActionType eUndoActionType, string zActionName, Datamap cDatamap)
        {
            if (m_nDisableUndo || eUndoActionType == EUndoActionType.None || Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            string zFilespec = NewFilespec();
            if (!cDatamap.Save(zFilespec))
            {
                DeleteFile(zFilespec);
                return false;
            }
            ClearStack(m_cRedoStack);
            m_cUndoStack.Add(new UndoEntry { Type = (Editor.EUndoActionType)eUndoActionType, Name = zActionName ?? string.Empty, Filespec = zFilespec });
            return true;
        }

        /// <summary>
        /// Restores the newest undo state into cDatamap (its size follows the stored state) and moves
        /// the state it replaces onto the redo stack.
        /// </summary>
        public bool PopUndo(Datamap cDatamap)
        {
            if (m_nDisableUndo || m_cUndoStack.Count == 0 || cDatamap == null)
            {
                return false;
            }
            UndoEntry cEntry = m_cUndoStack[m_cUndoStack.Count - 1];

            // The current state goes onto the redo stack under the name of the action it undoes.
            string zRedoFilespec = NewFilespec();
            bool nHaveRedo = !Datamap.IsNullOrEmpty(cDatamap) && cDatamap.Save(zRedoFilespec);

            if (!cDatamap.Load(cEntry.Filespec))
            {
                DeleteFile(zRedoFilespec);
                return false;
            }
            m_cUndoStack.RemoveAt(m_cUndoStack.Count - 1);
            DeleteFile(cEntry.Filespec);
            if (nHaveRedo)
            {
                m_cRedoStack.Add(new UndoEntry { Type = cEntry.Type, Name = cEntry.Name, Filespec = zRedoFilespec });
            }
            return true;
        }

        /// <summary>
        /// Empties both stacks and deletes their files.
        /// </summary>
        public void Clear()
        {
            ClearStack(m_cUndoStack);
            ClearStack(m_cRedoStack);
        }

        /// <summary>
        /// Type of the entry at iUndoStackIndex (0 = top); None when there is no entry there.
        /// </summary>
        public Editor.EUndoActionType GetUndoActionType(int iUndoStackIndex)
        {
            if (iUndoStackIndex < 0 || iUndoStackIndex >= m_cUndoStack.Count)
            {
                return Editor.EUndoActionType.None;
            }
            return m_cUndoStack[m_cUndoStack.Count - 1 - iUndoStackIndex].Type;
        }

        /// <summary>
        /// Name of the entry at iUndoStackIndex (0 = top); empty when there is no entry there.
        /// </summary>
        public string GetUndoActionName(int iUndoStackIndex)
        {
            if (iUndoStackIndex < 0 || iUndoStackIndex >= m_cUndoStack.Count)
            {
                return string.Empty;
            }
            return m_cUndoStack[m_cUndoStack.Count - 1 - iUndoStackIndex].Name;
        }

        private string NewFilespec()
        {
            string zFolder = string.IsNullOrEmpty(m_zUndoFolder) ? Path.GetTempPath() : m_zUndoFolder;
            m_iFileCounter++;
            return Path.Combine(zFolder, string.Format("HMES.Undo.{0}.{1}.{2}.{3}.tmp", m_eOwner, System.Diagnostics.Process.GetCurrentProcess().Id, GetHashCode(), m_iFileCounter));
        }

        private static void ClearStack(System.Collections.Generic.List<UndoEntry> cStack)
        {
            foreach (UndoEntry cEntry in cStack)
            {
                DeleteFile(cEntry.Filespec);
            }
            cStack.Clear();
        }

        private static void DeleteFile(string zFilespec)
        {
            try
            {
                if (File.Exists(zFilespec))
                {
                    File.Delete(zFilespec);
                }
            }
            catch (System.Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zUndoManager_EventLog_ClearWarning, ex.Message));
            }
        }
        #endregion
    }
}
