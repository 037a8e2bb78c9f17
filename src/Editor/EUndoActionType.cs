namespace QUAMERA.HMES.Editor
{
    /// <summary>
    /// Kind of state an undo entry holds, as reported by UndoManager.GetUndoActionType; None marks a
    /// stack position that holds no entry.
    /// </summary>
    internal enum EUndoActionType
    {
        None = 0,
        Datamap = 1
    }
}
