/*
 * Keeps the user's color presets, each a name plus five colors, in two parallel static lists and
 * mirrors them to a comma-separated file under the local application data folder. PresetsLoad
 * replaces both lists from the file. PresetsAdd, PresetsDelete, PresetsRename and PresetsSort
 * change the preset list, rewrite the whole file through PresetsSave, and keep the name list in
 * step. A fixed table of built-in presets sits beside them, matched by position to an enum and a
 * display-name array. Any edit made before PresetsLoad has run saves only what is in memory,
 * replacing the file's previous contents.
 */
using QUAMERA.HMES.Platform;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace QUAMERA.HMES.Material
{
    #pragma warning disable
    static internal class ColorPresets
    {
        /// <summary>
        /// The enum, ColorPresetsList and FixedColorPresets hold 17 entries each in the same order,
        /// so a cast value indexes both arrays: (int)EColorPresets.Mars is 16, which is "Mars" in
        /// each. A new built-in preset must go at the same position in all three.
        /// </summary>
        internal enum EColorPresets { Default, DarkDefault, LightDefault,
                     ArcticSea, ColdToHot, DesertStone, GrayRockSnow, MeadowLakeSnow, Overhead,
                     SandstonePeru, SandstoneTerraces, SatelliteDesert, SatelliteForest, SatelliteMap, Swampland,
                     VolcanoLava, Mars
        };

        internal static string[] ColorPresetsList = new string[]{
                              "Default", "Dark Default", "Light Default",
                              "Arctic Sea", "Cold to Hot", "Desert Stone", "Gray Rock Snow", "Meadow Lake Snow", "Overhead",
                              "Sandstone Peru", "Sandstone Terraces", "Satellite Desert", "Satellite Forest", "Satellite Map", "Swampland",
                              "Volcano Lava", "Mars"
                                                 };


        /// <summary>
        /// Built-in presets, kept apart from the user list: nothing in this class loads them into
        /// m_listPresets or writes them to the presets file.
        /// </summary>
        internal static ColorPreset[] FixedColorPresets =
        {
            new ColorPreset( "Default", Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Black ),
            new ColorPreset( "Dark Default", Color.DarkRed, Color.DarkGreen, Color.DarkBlue, Color.Olive, Color.Black ),
            new ColorPreset( "Light Default", Color.LightCoral, Color.LightGreen, Color.LightSkyBlue, Color.LightGoldenrodYellow, Color.Silver  ),

           new ColorPreset( "Arctic Sea", Color.FromArgb( 79, 129, 189 ), Color.FromArgb( 198, 217, 240 ), Color.White, Color.WhiteSmoke, Color.Silver ),
           new ColorPreset( "Cold to Hot", Color.SteelBlue, Color.Yellow, Color.Red, Color.Green, Color.DarkGreen  ),
           new ColorPreset( "Desert Stone", Color.Tan, Color.Peru, Color.Silver, Color.BurlyWood, Color.Moccasin ),
           new ColorPreset( "Gray Rock Snow", Color.FromArgb( 36, 64, 97 ), Color.FromArgb( 89, 91, 93 ), Color.LightGray, Color.FromArgb( 79, 97, 40 ), Color.FromArgb( 73, 68, 41 ) ),
           new ColorPreset( "Meadow Lake Snow", Color.FromArgb( 54, 96, 146 ), Color.FromArgb( 147, 137, 83 ), Color.LightGray, Color.FromArgb( 118, 146, 60 ), Color.FromArgb( 73, 68, 41 ) ),
           new ColorPreset( "Overhead", Color.MediumSlateBlue, Color.Khaki, Color.IndianRed, Color.PaleGreen, Color.DarkGray ),
           new ColorPreset( "Sandstone Peru", Color.Chocolate, Color.SaddleBrown, Color.LightGray, Color.SandyBrown, Color.Peru ),
           new ColorPreset( "Sandstone Terraces", Color.FromArgb( 36, 64, 97 ), Color.Tan, Color.Silver, Color.BurlyWood, Color.Peru ),
           new ColorPreset( "Satellite Desert", Color.FromArgb( 35, 62, 81 ), Color.FromArgb( 203, 122, 79 ), Color.FromArgb( 218, 218, 206 ), Color.FromArgb( 224, 176, 127 ), Color.FromArgb( 231, 225, 147 ) ),
           new ColorPreset( "Satellite Forest", Color.FromArgb( 35, 62, 81 ), Color.FromArgb( 74, 103, 75 ), Color.FromArgb( 218, 218, 206 ),  Color.FromArgb( 46, 84, 63 ), Color.FromArgb( 63, 74, 57 ) ),
           new ColorPreset( "Satellite Map", Color.DarkCyan,Color.DarkGreen,Color.LightGreen,Color.LimeGreen,Color.ForestGreen ),
           new ColorPreset( "Swampland", Color.FromArgb( 79, 97, 40 ), Color.FromArgb( 147, 137, 83 ), Color.LightGray, Color.OliveDrab, Color.FromArgb( 29, 27, 16 ) ),
           new ColorPreset( "Volcano Lava", Color.FromArgb( 240, 0, 0 ), Color.FromArgb( 32, 32, 32 ), Color.Silver, Color.FromArgb( 64, 64, 64 ), Color.Black ),
           new ColorPreset( "Mars", Color.Brown, Color.Salmon, Color.LightSalmon, Color.Chocolate, Color.Sienna )
        };


        /// <summary>
        /// Layout of one line in the presets file: six comma-separated fields, with the name first
        /// and then five colors. Each color is written as red, green and blue decimals separated by
        /// spaces, for example "Sky,10 20 30,0 128 0,..." with six fields in all.
        /// </summary>
        internal const int
            PRESET_NAME_FIELD_LENGTH = 30,

            PRESETS_NUM_FIELDS = 6,
            PRESETS_FIELD_NAME = 0,
            PRESETS_FIELD_RED = 1,
            PRESETS_FIELD_GREEN = 2,
            PRESETS_FIELD_BLUE = 3,
            PRESETS_FIELD_ALPHA = 4,
            PRESETS_FIELD_BLACK = 5;

        /// <summary>
        /// User presets in file order. The getter returns the live list, so changes made through it
        /// are not reflected in m_listPresetsName and reach the file only at the next PresetsSave.
        /// </summary>
        static private List<ColorPreset> m_listPresets = new List<ColorPreset>();
        static internal List<ColorPreset> PresetsList { get { return m_listPresets; } }
        
        /// <summary>
        /// Names parallel to m_listPresets, index for index. PresetsNameList returns a new array,
        /// so callers cannot alter this list.
        /// </summary>
        static private List<string> m_listPresetsName = new List<string>();
        static internal string[] PresetsNameList { get { return m_listPresetsName.ToArray(); } }

        /// <summary>
        /// Both PresetsLoad and PresetsSave use this single path. The folder and file names are
        /// appended with backslashes to the result of Folders.LocalApplicationDataFolder.
        /// </summary>
        static internal string ConstructPresetsFilespec() { return Folders.LocalApplicationDataFolder() +  @"\Demenzun Media\TerreSculptor\" + "Material Color Presets.csv"; }

        /// <summary>
        /// Appends the preset and its name at the end of both lists, then rewrites the whole file.
        /// The name is stored as given, with no length limit applied here.
        /// </summary>
        static internal void PresetsAdd( string zName, Color colorRed, Color colorGreen, Color colorBlue, Color colorAlpha, Color colorBlack )
        {
            m_listPresets.Add( new ColorPreset() );
            int iIndex = m_listPresets.Count - 1;

            m_listPresets[iIndex].Name = zName;
            m_listPresets[iIndex].Red = colorRed;
            m_listPresets[iIndex].Green = colorGreen;
            m_listPresets[iIndex].Blue = colorBlue;
            m_listPresets[iIndex].Alpha = colorAlpha;
            m_listPresets[iIndex].Black = colorBlack;

            m_listPresetsName.Add( zName );

            PresetsSave();
        }

        static internal void PresetsLoad()
        {
            string zField;

            string zPresetsFilespec = ConstructPresetsFilespec();

            // Both lists are cleared before the file check, so a missing file leaves no user
            // presets rather than keeping the older ones.
            m_listPresets.Clear();
            m_listPresetsName.Clear();

            if( !File.Exists( zPresetsFilespec ) )
            {
                return;
            }

            // Any exception ends the load silently, including a read error or a color value
            // outside 0-255. Presets read before it stay, and the preset being built may be left
            // with only some of its colors set.
            try
            {
                using( StreamReader sr = new StreamReader( zPresetsFilespec ) )
                {
                    while( !sr.EndOfStream )
                    {
                        string zLine = sr.ReadLine();
                        string[] fields = zLine.Split( ',' );
                        // Lines with any other field count are skipped, blank lines included. A
                        // name containing a comma splits into extra fields, so its line is skipped
                        // too.
                        if( fields.Length == PRESETS_NUM_FIELDS )
                        {
                            m_listPresets.Add( new ColorPreset() );
                            int iIndex = m_listPresets.Count - 1;

                            zField = fields[PRESETS_FIELD_NAME];
                            zField = Stringx.Left( zField, PRESET_NAME_FIELD_LENGTH );
                            m_listPresets[iIndex].Name = zField;
                            m_listPresetsName.Add( zField );

                            zField = fields[PRESETS_FIELD_RED];
                            m_listPresets[iIndex].Red = RGBStringToColor( zField );

                            zField = fields[PRESETS_FIELD_GREEN];
                            m_listPresets[iIndex].Green = RGBStringToColor( zField );

                            zField = fields[PRESETS_FIELD_BLUE];
                            m_listPresets[iIndex].Blue = RGBStringToColor( zField );

                            zField = fields[PRESETS_FIELD_ALPHA];
                            m_listPresets[iIndex].Alpha = RGBStringToColor( zField );

                            zField = fields[PRESETS_FIELD_BLACK];
                            m_listPresets[iIndex].Black = RGBStringToColor( zField );
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses one "R G B" field. Anything but exactly three space-separated tokens gives
        /// Color.Empty, which PresetsSave later writes as "0 0 0". A token that fails to parse
        /// becomes 0, because int.TryParse sets its out value to zero: "12 x 40" gives (12, 0, 40).
        /// A value outside 0-255 makes Color.FromArgb throw, and PresetsLoad's catch then ends the
        /// load. The result always has full alpha.
        /// </summary>
        static Color RGBStringToColor( string zRGB )
        {
            string[] fields = zRGB.Split( ' ' );
            if( fields.Length != 3 )
            {
                return Color.Empty;
            }

            int r; int.TryParse( fields[0], out r );
            int g; int.TryParse( fields[1], out g );
            int b; int.TryParse( fields[2], out b );

            return Color.FromArgb( r, g, b );
        }

        /// <summary>
        /// Rewrites the whole file from m_listPresets, one line per preset in list order. Only the
        /// R, G and B bytes are written, so any alpha in a color is lost and comes back as 255 on
        /// the next load.
        /// </summary>
        static void PresetsSave()
        {
            string zPresetsFilespec = ConstructPresetsFilespec();

            string zField;

            Filex.CreateFileBackup( zPresetsFilespec );

            // Write failures are swallowed: the list in memory stays changed, while the file keeps
            // whatever was written before the failure.
            try
            {
                using( FileStream fs = File.Create( zPresetsFilespec ) )
                {
                    using( StreamWriter sw = new StreamWriter( fs ) )
                    {
                        for( int iIndex = 0; iIndex < m_listPresets.Count; iIndex++ )
                        {
                            zField = m_listPresets[iIndex].Name;

                            string zRed = string.Join( " ", new string[] { m_listPresets[iIndex].Red.R.ToString(), m_listPresets[iIndex].Red.G.ToString(), m_listPresets[iIndex].Red.B.ToString() } );
                            string zGreen = string.Join( " ", new string[] { m_listPresets[iIndex].Green.R.ToString(), m_listPresets[iIndex].Green.G.ToString(), m_listPresets[iIndex].Green.B.ToString() } );
                            string zBlue = string.Join( " ", new string[] { m_listPresets[iIndex].Blue.R.ToString(), m_listPresets[iIndex].Blue.G.ToString(), m_listPresets[iIndex].Blue.B.ToString() } );
                            string zAlpha = string.Join( " ", new string[] { m_listPresets[iIndex].Alpha.R.ToString(), m_listPresets[iIndex].Alpha.G.ToString(), m_listPresets[iIndex].Alpha.B.ToString() } );
                            string zBlack = string.Join( " ", new string[] { m_listPresets[iIndex].Black.R.ToString(), m_listPresets[iIndex].Black.G.ToString(), m_listPresets[iIndex].Black.B.ToString() } );

                            string zOutput = string.Join( ",", new string[] { zField, zRed, zGreen, zBlue, zAlpha, zBlack } );
                            sw.WriteLine( zOutput );
                        }

                        sw.Close();
                    }
                }
            }
            catch { }
        }






        /// <summary>
        /// Removes one preset, saves, then rebuilds the name list from the presets. The index is
        /// clamped: -1, as from a list with no selection, becomes 0 and deletes the first preset,
        /// and 9 with five presets becomes 4. With no presets the clamp gives -1 and RemoveAt
        /// throws, so callers must check for an empty list first.
        /// </summary>
        static internal void PresetsDelete( int iPresetsIndex )
        {
            if( iPresetsIndex < 0 )
            {
                iPresetsIndex = 0;
            }
            if( iPresetsIndex >= m_listPresets.Count )
            {
                iPresetsIndex = m_listPresets.Count - 1;
            }

            m_listPresets.RemoveAt( iPresetsIndex );

            PresetsSave();

            m_listPresetsName.Clear();
            for( int iIndex = 0; iIndex < m_listPresets.Count; iIndex++ )
            {
                m_listPresetsName.Add( m_listPresets[iIndex].Name );
            }
        }

        /// <summary>
        /// Uses the same clamping as PresetsDelete, including the empty-list case. The new name is
        /// limited to PRESET_NAME_FIELD_LENGTH but commas are not removed here, so the caller
        /// strips them to keep the saved line at six fields.
        /// </summary>
        static internal void PresetsRename( int iPresetsIndex, string zNewName )
        {
            if( iPresetsIndex < 0 )
            {
                iPresetsIndex = 0;
            }
            if( iPresetsIndex >= m_listPresets.Count )
            {
                iPresetsIndex = m_listPresets.Count - 1;
            }

            zNewName = Stringx.Left( zNewName, PRESET_NAME_FIELD_LENGTH );

            m_listPresets[iPresetsIndex].Name = zNewName;

            PresetsSave();

            m_listPresetsName.Clear();
            for( int iIndex = 0; iIndex < m_listPresets.Count; iIndex++ )
            {
                m_listPresetsName.Add( m_listPresets[iIndex].Name );
            }
        }

        /// <summary>
        /// Orders presets by name with string.CompareTo, which compares by the current culture.
        /// List.Sort is not stable, so presets with equal names may swap places. The name list is
        /// rebuilt because sorting reorders only m_listPresets.
        /// </summary>
        static internal void PresetsSort()
        {
            m_listPresets.Sort( delegate( ColorPreset x, ColorPreset y )
            {
                return x.Name.CompareTo( y.Name );
            }
            );

            PresetsSave();

            m_listPresetsName.Clear();
            for( int iIndex = 0; iIndex < m_listPresets.Count; iIndex++ )
            {
                m_listPresetsName.Add( m_listPresets[iIndex].Name );
            }
        }
    }
    #pragma warning restore
}
