/*
 * Resets, loads or saves all the settings sections at once by calling each section's Defaults,
 * Load or Save method. The three methods visit the same sections in the same alphabetical order.
 * Each ends by writing one Information entry to the event log, passing the reflection info of the
 * running method so the entry names which of the three ran. What each section holds, and where it
 * is stored, lives in the section classes.
 */
using System.Reflection;

namespace QUAMERA.HMES.Settings
{

    #region AllSettings

    internal static class AllSettings
    {

        #region Settings

        /// <summary>
        /// Puts every section back to its defaults. An exception from any section stops the
        /// remaining calls and the log entry, so earlier sections stay reset while later ones keep
        /// their current values.
        /// </summary>
        public static void Defaults()
        {
            Colors.Defaults();
            Dimensions.Defaults();
            Export.Dem.Defaults();
            Export.Heightmap.Defaults();
            Export.Image.Defaults();
            Export.Mesh.Defaults();
            File.Defaults();
            Forms.Defaults();
            General.Defaults();
            Grids.Defaults();
            Image.Defaults();
            Import.Dem.Defaults();
            Import.Heightmap.Defaults();
            Import.Image.Defaults();
            Import.Mesh.Defaults();
            Interface.Defaults();
            Modifiers.Defaults();
            Preferences.Defaults();
            Ruler.Defaults();
            Scale.Defaults();
            Scene.Defaults();
            Snap.Defaults();
            Systemx.Defaults();
            TerrainStack.Defaults();
            Theme.Defaults();
            Undo.Defaults();
            Units.Defaults();
            Viewer.Defaults();
            Viewport.Defaults();
            // GetCurrentMethod is evaluated inside Defaults, so the entry records this method
            // rather than its caller.
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_AllSettings_EntriesDefaults_EventLog);
        }

        /// <summary>
        /// Reads each section in the same order as Defaults and Save. A new section needs a line
        /// here and in the other two methods to keep the three lists in step.
        /// </summary>
        public static void Load()
        {
            Colors.Load();
            Dimensions.Load();
            Export.Dem.Load();
            Export.Heightmap.Load();
            Export.Image.Load();
            Export.Mesh.Load();
            File.Load();
            Forms.Load();
            General.Load();
            Grids.Load();
            Image.Load();
            Import.Dem.Load();
            Import.Heightmap.Load();
            Import.Image.Load();
            Import.Mesh.Load();
            Interface.Load();
            Modifiers.Load();
            Preferences.Load();
            Ruler.Load();
            Scale.Load();
            Scene.Load();
            Snap.Load();
            Systemx.Load();
            TerrainStack.Load();
            Theme.Load();
            Undo.Load();
            Units.Load();
            Viewer.Load();
            Viewport.Load();
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_AllSettings_EntriesLoad_EventLog);
        }

        /// <summary>
        /// Writes each section in turn; the log entry is written only after the last call,
        /// Viewport.Save, returns.
        /// </summary>
        public static void Save()
        {
            Colors.Save();
            Dimensions.Save();
            Export.Dem.Save();
            Export.Heightmap.Save();
            Export.Image.Save();
            Export.Mesh.Save();
            File.Save();
            Forms.Save();
            General.Save();
            Grids.Save();
            Image.Save();
            Import.Dem.Save();
            Import.Heightmap.Save();
            Import.Image.Save();
            Import.Mesh.Save();
            Interface.Save();
            Modifiers.Save();
            Preferences.Save();
            Ruler.Save();
            Scale.Save();
            Scene.Save();
            Snap.Save();
            Systemx.Save();
            TerrainStack.Save();
            Theme.Save();
            Undo.Save();
            Units.Save();
            Viewer.Save();
            Viewport.Save();
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_AllSettings_EntriesSave_EventLog);
        }

        #endregion

    }

    #endregion

}
